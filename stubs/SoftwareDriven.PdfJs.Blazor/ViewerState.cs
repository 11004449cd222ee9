// Stand-in for the maker's pdf.js viewer package (SoftwareDriven.PdfJs.Blazor, not served): the viewer's load state.
namespace SoftwareDriven.PdfJs.Blazor;

/// <summary>
/// The state of the viewer.
/// </summary>
public class ViewerState
{
    public bool IsDocumentLoaded { get; set; }
}
