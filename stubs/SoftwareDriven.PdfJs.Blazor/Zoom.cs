// Stand-in for the maker's pdf.js viewer package (SoftwareDriven.PdfJs.Blazor, not served): the named zoom modes.
namespace SoftwareDriven.PdfJs.Blazor;

/// <summary>
/// Zoom modes that fit the page into the viewer.
/// </summary>
public enum Zoom
{
    PageWidth,
    PageFit,
    PageHeight
}
