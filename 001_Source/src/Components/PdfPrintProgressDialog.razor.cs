/*
 * Shows a modal while a PDF print is being prepared, with "page X of Y" text and a linear progress
 * bar, both read from a shared progress object. It subscribes to that object's update event during
 * initialization, re-renders on each update and closes its hosting dialog once the current page
 * equals the total.
 */
using MudBlazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System;

namespace Alea.Client.Shared.Components;

public class PdfPrintProgressDialog : ComponentBase
{
    /// <summary>
    /// Supplied by MudBlazor's dialog host when shown through the dialog service; it is null if the
    /// component is rendered elsewhere, which is why Close is called with ?..
    /// </summary>
    [CascadingParameter] 
    MudDialogInstance MudDialog { get; set; }

    /// <summary>
    /// The default instance lets OnInitialized subscribe without a null check; a caller-supplied
    /// value is assigned before OnInitialized runs and replaces it.
    /// </summary>
    [Parameter] 
    public PdfPrintProgressNotification Progress { get; set; } = new PdfPrintProgressNotification();

    protected override void OnInitialized()
    {
        // Removing the handler before adding it keeps it attached to this object at most once.
        Progress.ProgressUpdated -= OnProgressUpdated;
        Progress.ProgressUpdated += OnProgressUpdated;
    }

    private void OnProgressUpdated(object sender, EventArgs args)
    {
        // Re-renders so the page text and the bar pick up the new values.
        StateHasChanged();

        // Schließe den Dialog, wenn der Fortschritt 100 % erreicht
        if (Progress.PdfVM.CurrentPage == Progress.PdfVM.TotalPages)
        {
            // Example: with TotalPages 12, updates for pages 1 to 11 only re-render, and the
            // update reporting page 12 closes the dialog.
            MudDialog?.Close();
        }
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudDialog>(0);
        builder.AddAttribute(1, "TitleContent", (RenderFragment)(title =>
        {
            title.OpenComponent<MudText>(2);
            title.AddComponentParameter(3, "Typo", Typo.h6);
            title.AddAttribute(4, "ChildContent", (RenderFragment)(text =>
            {
                text.OpenComponent<MudIcon>(5);
                // Icon receives raw SVG child markup rather than an icon name.
                text.AddComponentParameter(6, "Icon", "<g><rect fill=\"none\" height=\"24\" width=\"24\"/></g><g><path d=\"M6,2l0.01,6L10,12l-3.99,4.01L6,22h12v-6l-4-4l4-3.99V2H6z M16,16.5V20H8v-3.5l4-4L16,16.5z\"/></g>");
                text.AddComponentParameter(7, "Class", "mr-3");
                text.CloseComponent();
                text.AddMarkupContent(8, " Bereite Druck vor\r\n        ");
            }));
            title.CloseComponent();
        }));
        builder.AddAttribute(9, "DialogContent", (RenderFragment)(content =>
        {
            content.OpenComponent<MudText>(10);
            content.AddAttribute(11, "ChildContent", (RenderFragment)(text =>
            {
                text.AddMarkupContent(12, "\r\n            Seite ");
                text.AddContent(13, Progress.PdfVM.CurrentPage);
                text.AddContent(14, " von ");
                text.AddContent(15, Progress.PdfVM.TotalPages);
                text.AddMarkupContent(16, "...\r\n        ");
            }));
            content.CloseComponent();
            content.AddMarkupContent(17, "\r\n        ");
            content.OpenComponent<MudProgressLinear>(18);
            // Both values are cast to double because the bar's parameters are double; the fill is
            // Value over Max, so page 3 of 12 fills 25%.
            content.AddComponentParameter(19, "Value", (double)Progress.PdfVM.CurrentPage);
            content.AddComponentParameter(20, "Max", (double)Progress.PdfVM.TotalPages);
            content.AddComponentParameter(21, "Class", "my-4");
            content.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
