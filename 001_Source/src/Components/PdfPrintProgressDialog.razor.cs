using MudBlazor;
using Microsoft.AspNetCore.Components;
using System;

namespace Alea.Client.Shared.Components;

public class PdfPrintProgressDialog : ComponentBase
{
    [CascadingParameter] 
    MudDialogInstance MudDialog { get; set; }

    [Parameter] 
    public PdfPrintProgressNotification Progress { get; set; } = new PdfPrintProgressNotification();

    protected override void OnInitialized()
    {
        Progress.ProgressUpdated -= OnProgressUpdated;
        Progress.ProgressUpdated += OnProgressUpdated;
    }

    private void OnProgressUpdated(object sender, EventArgs args)
    {
        StateHasChanged();

        // Schließe den Dialog, wenn der Fortschritt 100 % erreicht
        if (Progress.PdfVM.CurrentPage == Progress.PdfVM.TotalPages)
        {
            MudDialog?.Close();
        }
    }

    protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
    {
        __builder.OpenComponent<MudBlazor.MudDialog>(0);
        __builder.AddAttribute(1, "TitleContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder2 =>
        {
            __builder2.OpenComponent<MudBlazor.MudText>(2);
            __builder2.AddComponentParameter(3, "Typo", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Typo>(MudBlazor.Typo.h6));
            __builder2.AddAttribute(4, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder3 =>
            {
                __builder3.OpenComponent<MudBlazor.MudIcon>(5);
                __builder3.AddComponentParameter(6, "Icon", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>("<g><rect fill=\"none\" height=\"24\" width=\"24\"/></g><g><path d=\"M6,2l0.01,6L10,12l-3.99,4.01L6,22h12v-6l-4-4l4-3.99V2H6z M16,16.5V20H8v-3.5l4-4L16,16.5z\"/></g>"));
                __builder3.AddComponentParameter(7, "Class", (object)"mr-3");
                __builder3.CloseComponent();
                __builder3.AddMarkupContent(8, " Bereite Druck vor\r\n        ");
            }));
            __builder2.CloseComponent();
        }));
        __builder.AddAttribute(9, "DialogContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder2 =>
        {
            __builder2.OpenComponent<MudBlazor.MudText>(10);
            __builder2.AddAttribute(11, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder3 =>
            {
                __builder3.AddMarkupContent(12, "\r\n            Seite ");
                __builder3.AddContent(13, Progress.PdfVM.CurrentPage);
                __builder3.AddContent(14, " von ");
                __builder3.AddContent(15, Progress.PdfVM.TotalPages);
                __builder3.AddMarkupContent(16, "...\r\n        ");
            }));
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(17, "\r\n        ");
            __builder2.OpenComponent<MudBlazor.MudProgressLinear>(18);
            __builder2.AddComponentParameter(19, "Value", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Double>((double)Progress.PdfVM.CurrentPage));
            __builder2.AddComponentParameter(20, "Max", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Double>((double)Progress.PdfVM.TotalPages));
            __builder2.AddComponentParameter(21, "Class", (object)"my-4");
            __builder2.CloseComponent();
        }));
        __builder.CloseComponent();
    }
}
