namespace Alea.Shared.Configuration;

/// <summary>
/// Print settings, read from the section 'PrintSettings'.
/// </summary>
public class PrintSettings
{
}
