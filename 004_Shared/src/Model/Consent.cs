namespace Alea.Shared.Model;

/// <summary>
/// A consent listed by a <see cref="ConsentGroup"/>.
/// </summary>
public class Consent
{
}
