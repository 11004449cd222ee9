/*
 * Code-behind for a Blazor component that wraps a PdfViewer. Toolbar handlers forward navigation,
 * rotation, zoom, search, print and download calls to the viewer. Viewer callbacks update local
 * fields, call StateHasChanged and report to the parent through Event as an action plus a string
 * value. currentPdfPage holds the page the viewer last reported, and currentPage holds the page
 * the user may edit.
 */
using Microsoft.AspNetCore.Components;
using MudBlazor;
using SoftwareDriven.PdfJs.Blazor;

namespace Alea.Client.Shared.Components;

public partial class PdfComponent
{
    [Parameter]
    public string Url { get; set; } = string.Empty;

    [Parameter]
    public string FileName { get; set; } = string.Empty;

    [Parameter]
    public Size Size { get; set; } = Size.Medium;

    [Parameter]
    public bool HasPrint { get; set; } = true;

    [Parameter]
    public string Height { get; set; } = "100%";

    [Inject]
    public IDialogService DialogService { get; set; } = default!;

    [Parameter]
    public EventCallback<(PdfComponentAction Action, string Value)> Event { get; set; }

    private PdfViewer? pdfViewer;

    /// <summary>
    /// Must stay in ascending order, because CanZoomIn, CanZoomOut, ZoomIn and ZoomOut treat First
    /// and Last as the bounds and search for the next preset in order.
    /// </summary>
    private double[] scales = [.5, .75, 1, 1.25, 1.5, 2, 3, 4];
    private double scale = 1;

    private int totalPages = 1;
    private int currentPage = 1;
    private int currentPdfPage = 1;

    private string searchString = string.Empty;
    private bool isLoading = true;
    private bool isSearching = false;
    private bool showProgress = false;

    private PdfPrintProgressNotification progressNotification = new();

    private bool CanZoomIn => scale < scales.Last();
    private bool CanZoomOut => scale > scales.First();

    private void FirstPage() => pdfViewer?.FirstPage();
    private void LastPage() => pdfViewer?.LastPage();
    private void PreviousPage() => pdfViewer?.PreviousPage();
    private void NextPage() => pdfViewer?.NextPage();
    private void RotateLeft() => pdfViewer?.RotateLeft();
    private void RotateRight() => pdfViewer?.RotateRight();

    private void ZoomIn()
    {
        // Picks the next preset above the current scale. For example, a scale of 1.1 reported
        // through OnScaleChanged becomes 1.25, and a scale already at 4 stays at 4 through the
        // default.
        scale = scales.FirstOrDefault(x => x > scale, scales.Last());
        pdfViewer?.ZoomToScale(scale);
    }

    private void ZoomOut()
    {
        // Picks the next preset below the current scale. For example, 1.1 becomes 1, and a scale
        // of .5 stays at .5.
        scale = scales.LastOrDefault(x => x < scale, scales.First());
        pdfViewer?.ZoomToScale(scale);
    }

    private async void ZoomTo(Zoom zoom)
    {
        if (pdfViewer is not null)
        {
            await pdfViewer.ZoomTo(zoom);
        }
    }

    private async Task OnDocumentChanged(PdfVM vm)
    {
        // Both page fields take the reported page, so OnPageChanged sees them equal and does not
        // send the same page back to the viewer.
        currentPdfPage = vm.CurrentPage;
        currentPage = vm.CurrentPage;
        totalPages = vm.TotalPages;

        StateHasChanged();

        await Event.InvokeAsync((PdfComponentAction.Page, vm.CurrentPage.ToString()));
    }

    private Task OnPreparePrint(PdfVM vm)
    {
        // Page 0 marks the start of a print run, so a new notification and dialog are created.
        // Later calls update that same notification object.
        if (vm.CurrentPage == 0)
        {
            progressNotification = new PdfPrintProgressNotification();

            DialogService.Show<PdfPrintProgressDialog>(string.Empty, new DialogParameters<PdfPrintProgressDialog>
            {
                { x => x.Progress, progressNotification }
            },
            new DialogOptions()
            {
                FullWidth = true,
                MaxWidth = MaxWidth.Small,
                CloseButton = false
            });
        }

        progressNotification.Set(vm);

        StateHasChanged();

        return Task.CompletedTask;
    }

    private async Task OnScaleChanged(double scale)
    {
        this.scale = scale;

        StateHasChanged();

        // P0 formats the scale as a whole percentage for the current culture, so 1.25 gives 125
        // with a percent sign.
        await Event.InvokeAsync((PdfComponentAction.Zoom, scale.ToString("P0")));
    }

    private Task OnStateChanged(ViewerState state)
    {
        // Other state changes leave the loading flag as it is, so it is cleared only once the
        // document has loaded.
        if (state.IsDocumentLoaded)
        {
            isLoading = false;
            StateHasChanged();
        }

        return Task.CompletedTask;
    }

    private async void Find()
    {
        await pdfViewer!.Find(searchString);

        await Event.InvokeAsync((PdfComponentAction.Find, searchString));

        isSearching = false;

        StateHasChanged();
    }

    private async Task OnPageChanged()
    {
        // Sends the page only when the user's value differs from the page the viewer last
        // reported.
        if (pdfViewer is not null && currentPdfPage != currentPage)
        {
            await pdfViewer.SetPage(currentPage);
        }
    }

    public async void Print()
    {
        await pdfViewer!.Print();

        await Event.InvokeAsync((PdfComponentAction.Print, string.Empty));
    }

    public async void Download()
    {
        await pdfViewer!.Download(FileName, FileName, "PDF teilen");

        await Event.InvokeAsync((PdfComponentAction.Download, string.Empty));
    }

    public async void SetPage(int page)
    {
        await pdfViewer!.SetPage(page);
    }
}
