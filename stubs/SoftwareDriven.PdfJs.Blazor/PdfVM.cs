// Stand-in for the maker's pdf.js viewer package (SoftwareDriven.PdfJs.Blazor, not served): the page state it reports.
namespace SoftwareDriven.PdfJs.Blazor;

/// <summary>
/// The page the viewer shows and the page count of its document.
/// </summary>
public class PdfVM
{
    public int CurrentPage { get; set; }

    public int TotalPages { get; set; }
}
