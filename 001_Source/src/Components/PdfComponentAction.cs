namespace Alea.Client.Shared.Components;

/// <summary>
/// The user actions that <see cref="PdfComponent"/> reports through its Event callback.
/// </summary>
public enum PdfComponentAction
{
    Print,
    Download,
    /// <summary>
    /// Find, Zoom and Page are reported with a string value; Print and Download are reported
    /// without one.
    /// </summary>
    Find,
    Zoom,
    Page
}
