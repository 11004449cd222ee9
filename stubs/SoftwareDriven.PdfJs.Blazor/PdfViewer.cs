// Stand-in for the maker's pdf.js viewer package (SoftwareDriven.PdfJs.Blazor, not served; a renderer): shows the PDF at
// Url in the browser's own PDF view, counts its pages, keeps page and scale and raises the callbacks the way the pdf.js
// viewer does. Only the members that Alea.Client.Shared calls.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.JSInterop;

namespace SoftwareDriven.PdfJs.Blazor;

public class PdfViewer : ComponentBase
{
    [Inject]
    private IJSRuntime JS { get; set; } = default!;

    [Inject]
    private IServiceProvider Services { get; set; } = default!;

    [Parameter]
    public string Url { get; set; } = string.Empty;

    [Parameter]
    public string Style { get; set; } = string.Empty;

    [Parameter]
    public string Class { get; set; } = string.Empty;

    [Parameter]
    public bool SupportPrint { get; set; }

    [Parameter]
    public EventCallback<PdfVM> DocumentChanged { get; set; }

    [Parameter]
    public EventCallback<PdfVM> PreparePrint { get; set; }

    [Parameter]
    public EventCallback<ViewerState> StateChanged { get; set; }

    [Parameter]
    public EventCallback<double> ScaleChanged { get; set; }

    private ElementReference frame;
    private IJSObjectReference? module;
    private string loadedUrl = string.Empty;
    private string shownFragment = string.Empty;
    private int currentPage = 1;
    private int totalPages = 1;
    private double scale = 1;
    private string view = string.Empty;
    private string search = string.Empty;
    private int rotation;

    private PdfVM State => new() { CurrentPage = currentPage, TotalPages = totalPages };

    private string Fragment => "page=" + currentPage +
                               (view.Length > 0 ? "&view=" + view : "&zoom=" + (scale * 100).ToString(CultureInfo.InvariantCulture)) +
                               (search.Length > 0 ? "&search=" + Uri.EscapeDataString(search) : string.Empty);

    protected override async Task OnParametersSetAsync()
    {
        if (string.IsNullOrWhiteSpace(Url) || Url == loadedUrl)
            return;

        loadedUrl = Url;
        totalPages = CountPages(await LoadAsync(Url));
        currentPage = 1;
        await StateChanged.InvokeAsync(new ViewerState { IsDocumentLoaded = true });
        await DocumentChanged.InvokeAsync(State);
    }

    private async Task<byte[]> LoadAsync(string url)
    {
        if (url.StartsWith("data:", StringComparison.OrdinalIgnoreCase))
        {
            var data = url[(url.IndexOf(',') + 1)..];
            return url[..url.IndexOf(',')].EndsWith(";base64") ? Convert.FromBase64String(data) : Encoding.Latin1.GetBytes(Uri.UnescapeDataString(data));
        }
        var http = Services.GetService<HttpClient>() ?? new HttpClient();
        return await http.GetByteArrayAsync(url);
    }

    /// <summary>
    /// Counts the page objects of a PDF; a document whose pages it cannot see has one page.
    /// </summary>
    private static int CountPages(byte[] pdf) =>
        Math.Max(1, Regex.Matches(Encoding.Latin1.GetString(pdf), @"/Type\s*/Page(?![A-Za-z])").Count);

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "iframe");
        builder.AddAttribute(1, "title", "PDF");
        builder.AddAttribute(2, "class", Class);
        builder.AddAttribute(3, "style", $"border: none; transform: rotate({rotation}deg); {Style}");
        builder.AddAttribute(4, "data-page", currentPage);
        builder.AddAttribute(5, "data-pages", totalPages);
        builder.AddElementReferenceCapture(6, reference => frame = reference);
        builder.CloseElement();
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if (string.IsNullOrWhiteSpace(loadedUrl) || shownFragment == loadedUrl + Fragment)
            return;

        shownFragment = loadedUrl + Fragment;
        module ??= await JS.InvokeAsync<IJSObjectReference>("import", "./_content/SoftwareDriven.PdfJs.Blazor/pdfViewer.js");
        await module.InvokeVoidAsync("show", frame, loadedUrl, Fragment);
    }

    private async Task GoTo(int page)
    {
        page = Math.Clamp(page, 1, totalPages);
        if (page == currentPage)
            return;

        currentPage = page;
        await DocumentChanged.InvokeAsync(State);
        StateHasChanged();
    }

    public Task FirstPage() => GoTo(1);

    public Task LastPage() => GoTo(totalPages);

    public Task PreviousPage() => GoTo(currentPage - 1);

    public Task NextPage() => GoTo(currentPage + 1);

    public Task SetPage(int page) => GoTo(page);

    public void RotateLeft()
    {
        rotation = (rotation + 270) % 360;
        StateHasChanged();
    }

    public void RotateRight()
    {
        rotation = (rotation + 90) % 360;
        StateHasChanged();
    }

    public async Task ZoomToScale(double scale)
    {
        this.scale = scale;
        view = string.Empty;
        await ScaleChanged.InvokeAsync(scale);
        StateHasChanged();
    }

    public async Task ZoomTo(Zoom zoom)
    {
        view = zoom switch
        {
            Zoom.PageWidth => "FitH",
            Zoom.PageHeight => "FitV",
            _ => "Fit"
        };
        await ScaleChanged.InvokeAsync(scale);
        StateHasChanged();
    }

    public Task Find(string text)
    {
        search = text ?? string.Empty;
        StateHasChanged();
        return Task.CompletedTask;
    }

    /// <summary>
    /// Raises PreparePrint for every page (0 before the first) and then prints with the browser.
    /// </summary>
    public async Task Print()
    {
        for (var page = 0; page <= totalPages; page++)
        {
            await PreparePrint.InvokeAsync(new PdfVM { CurrentPage = page, TotalPages = totalPages });
            // pdf.js renders each page in a turn of its own, so the page shows the progress in between
            await Task.Yield();
        }

        if (module != null)
            await module.InvokeVoidAsync("print", frame);
    }

    /// <summary>
    /// Saves the document under the file name; title and text are those of the share dialog the pdf.js viewer offers.
    /// </summary>
    public async Task Download(string fileName, string title, string text)
    {
        module ??= await JS.InvokeAsync<IJSObjectReference>("import", "./_content/SoftwareDriven.PdfJs.Blazor/pdfViewer.js");
        await module.InvokeVoidAsync("download", loadedUrl, fileName);
    }
}
