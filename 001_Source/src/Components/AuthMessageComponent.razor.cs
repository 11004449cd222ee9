/*
 * Shows a card with a fixed authentication heading and icon above a MudAlert whose severity and
 * text come from parameters, and can also send the browser elsewhere. When NavigateTo is not
 * blank, OnParametersSet hands it to the injected NavigationManager. The card is still built
 * either way. BuildRenderTree writes the render tree by hand instead of from markup.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace Alea.Client.Shared.Components;

public class AuthMessageComponent: ComponentBase
{
    /// <summary>
    /// SVG path markup passed to MudIcon as its Icon value.
    /// </summary>
    private const string SecurityIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M12 1L3 5v6c0 5.55 3.84 10.74 9 12 5.16-1.26 9-6.45 9-12V5l-9-4zm0 10.99h7c-.53 4.12-3.28 7.79-7 8.94V12H5V6.3l7-3.11v8.8z\"/>";

    [Inject]
    public NavigationManager NavigationManager { get; set; } = default!;

    [Parameter]
    public string Text { get; set; } = string.Empty;

    [Parameter]
    public Severity Severity { get; set; } = Severity.Info;

    [Parameter]
    public string NavigateTo { get; set; } = string.Empty;

    /// <summary>
    /// Runs on first render and again each time the parent supplies parameters, so a non-blank
    /// NavigateTo navigates every time, not only once; whitespace-only values count as blank.
    /// </summary>
    protected override void OnParametersSet()
    {
        if(!string.IsNullOrWhiteSpace(NavigateTo))
        {
            NavigationManager.NavigateTo(NavigateTo);
        }
    }

    /// <summary>
    /// Sequence numbers are tied to source position, and Blazor uses them to diff one render
    /// against the next, so they must stay constant and unique across the tree, nested fragments
    /// included.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudCard>(0);
        builder.AddComponentParameter(1, "Elevation", 0);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(card =>
        {
            card.OpenComponent<MudCardHeader>(3);
            card.AddComponentParameter(4, "Style", "border-bottom: 1px solid rgba(0,0,0,.1);");
            card.AddAttribute(5, "CardHeaderContent", (RenderFragment)(header =>
            {
                header.OpenComponent<MudStack>(6);
                header.AddComponentParameter(7, "Row", true);
                header.AddComponentParameter(8, "Justify", (Justify?)Justify.SpaceBetween);
                header.AddComponentParameter(9, "AlignItems", (AlignItems?)AlignItems.Center);
                header.AddAttribute(10, "ChildContent", (RenderFragment)(stack =>
                {
                    stack.OpenComponent<MudText>(11);
                    stack.AddComponentParameter(12, "Typo", Typo.h6);
                    stack.AddAttribute(13, "ChildContent", (RenderFragment)(text => text.AddContent(14, "Authentifizierung")));
                    stack.CloseComponent();
                    // Only whitespace between the heading and the icon.
                    stack.AddMarkupContent(15, "\r\n                ");
                    stack.OpenComponent<MudIcon>(16);
                    stack.AddComponentParameter(17, "Icon", SecurityIcon);
                    stack.AddComponentParameter(18, "Color", Color.Default);
                    stack.CloseComponent();
                }));
                header.CloseComponent();
            }));
            card.CloseComponent();
            card.AddMarkupContent(19, "\r\n    ");
            card.OpenComponent<MudCardContent>(20);
            card.AddAttribute(21, "ChildContent", (RenderFragment)(content =>
            {
                content.OpenComponent<MudAlert>(22);
                // Severity picks the alert style; Text goes in through AddContent, so it renders
                // as encoded text, not markup.
                content.AddComponentParameter(23, "Severity", Severity);
                content.AddComponentParameter(24, "Class", "ma-4");
                content.AddAttribute(25, "ChildContent", (RenderFragment)(alert =>
                {
                    alert.OpenComponent<MudText>(26);
                    alert.AddComponentParameter(27, "Typo", Typo.body1);
                    alert.AddAttribute(28, "ChildContent", (RenderFragment)(text => text.AddContent(29, Text)));
                    alert.CloseComponent();
                }));
                content.CloseComponent();
            }));
            card.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
