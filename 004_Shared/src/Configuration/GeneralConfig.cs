namespace Alea.Shared.Configuration;

/// <summary>
/// General settings, read from the section 'General'.
/// </summary>
public class GeneralConfig
{
}
