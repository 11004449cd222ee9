/*
 * Renders the shared client components with bUnit and checks both what they show and what they
 * log. The constructor builds a logger factory whose backend provider posts through an HttpClient
 * running on the LogRecorder, so each log event a component sends ends up in log.Events, where the
 * tests check URL, type and data. The PDF dialog tests share ShowPdfDialog, which opens the dialog
 * on a three-page PDF and waits for the page count to appear. The account factory and logger tests
 * need no rendering.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Security.Claims;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using Alea.Client.Shared.Components;
using Alea.Client.Shared.Security;
using Alea.Client.Shared.Services;
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.WebAssembly.Authentication;
using Microsoft.AspNetCore.Components.WebAssembly.Authentication.Internal;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using MudBlazor;
using MudBlazor.Services;
using SoftwareDriven.PdfJs.Blazor;
using Xunit;

namespace Alea.Tests.ClientShared;

public class ComponentTests : BunitContext, IAsyncLifetime
{
    // the viewer toolbar's icon buttons in their order
    private const int NextPageButton = 3, ZoomInButton = 6;

    /// <summary>
    /// Captures each request the backend logger provider sends; xunit builds a new class instance
    /// per test, so every test starts with an empty list.
    /// </summary>
    private readonly LogRecorder log = new();

    public ComponentTests()
    {
        // Loose mode answers JS interop calls that no test has set up with default results instead
        // of throwing on each one.
        JSInterop.Mode = JSRuntimeMode.Loose;
        Services.AddMudServices();
        Services.AddSingleton(new HttpClient());
        Services.AddSingleton<ILoggerFactory>(LoggerFactory.Create(builder => builder
            .AddProvider(new BackendLoggerProvider(new HttpClient(log), "http://log.test"))
            .AddFilter<BackendLoggerProvider>(null, LogLevel.Trace)));
        // Registers the open generic logger, so an ILogger<T> injected into a component resolves
        // against the factory above.
        Services.AddSingleton(typeof(ILogger<>), typeof(Logger<>));
    }

    // MudBlazor's services dispose only asynchronously, and xunit disposes the test class through IAsyncLifetime first
    public Task InitializeAsync() => Task.CompletedTask;

    async Task IAsyncLifetime.DisposeAsync() => await base.DisposeAsync();

    /// <summary>A PDF whose page tree holds the given number of pages.</summary>
    private static byte[] Pdf(int pages) => Encoding.ASCII.GetBytes("%PDF-1.4\n1 0 obj << /Type /Pages /Count " + pages + " >> endobj\n" +
        string.Concat(Enumerable.Range(2, pages).Select(n => $"{n} 0 obj << /Type /Page /Parent 1 0 R >> endobj\n")) + "%%EOF\n");

    /// <summary>
    /// Dialogs render inside the dialog provider's markup, so callers search that component; the
    /// popover provider is rendered alongside it first.
    /// </summary>
    private IRenderedComponent<MudDialogProvider> RenderDialogProvider()
    {
        Render<MudPopoverProvider>();
        return Render<MudDialogProvider>();
    }

    private async Task<IRenderedComponent<MudDialogProvider>> ShowPdfDialog(Func<PDFDialog, Task>? action = null)
    {
        var provider = RenderDialogProvider();
        // Pdf(3) writes a page tree with /Count 3 and page objects 2, 3 and 4, which the viewer is
        // expected to report as three pages.
        var parameters = new DialogParameters<PDFDialog>
        {
            { x => x.Title, "Rückmeldung" },
            { x => x.PdfData, Pdf(3) },
            { x => x.FileName, "Rückmeldung.pdf" },
            { x => x.ActionText, "Bestätigen" },
            { x => x.Action, action }
        };
        // ShowAsync has to run on the renderer's dispatcher, which is why it goes through
        // InvokeAsync.
        await provider.InvokeAsync(() => Services.GetRequiredService<IDialogService>().ShowAsync<PDFDialog>(string.Empty, parameters));
        // The page count only appears after the viewer has loaded the PDF, so the assertion is
        // retried until the markup shows "von 3" or bUnit's wait times out.
        provider.WaitForAssertion(() => Assert.Contains("von 3", provider.Markup));
        return provider;
    }

    /// <summary>
    /// Picks the first button in the dialog whose trimmed text equals the label; First throws if no
    /// button matches.
    /// </summary>
    private static void Click(IRenderedComponent<MudDialogProvider> provider, string text) =>
        provider.FindAll(".mud-dialog button").First(b => b.TextContent.Trim() == text).Click();

    [Fact]
    public async Task PdfDialog_ShowsThePageCountAndLogsPagingAndZoom()
    {
        var provider = await ShowPdfDialog();

        // Index 3 is next page and index 6 is zoom in. The list is queried again before the second
        // click so it uses the markup as re-rendered after the first.
        provider.FindAll(".mud-dialog .mud-icon-button")[NextPageButton].Click();
        provider.FindAll(".mud-dialog .mud-icon-button")[ZoomInButton].Click();

        provider.WaitForAssertion(() => Assert.Equal("2", provider.Find(".mud-dialog input").GetAttribute("value")));
        // The markup and the logged zoom are both expected in the current culture's P0 form of
        // 1.25, for example 125%.
        Assert.Contains(1.25.ToString("P0"), provider.Markup);
        Assert.Contains(("http://log.test/api/log", "RequestPage", "2"), log.Events);
        Assert.Contains(("http://log.test/api/log", "RequestZoom", 1.25.ToString("P0")), log.Events);
    }

    [Fact]
    public async Task PdfDialog_RunsTheActionAndClosesOnAbbrechen()
    {
        var ran = false;
        var provider = await ShowPdfDialog(_ =>
        {
            ran = true;
            return Task.CompletedTask;
        });

        // The action finishes synchronously, so ran is already set when the click returns.
        Click(provider, "Bestätigen");
        Assert.True(ran);

        Click(provider, "Abbrechen");
        // Closing does not happen immediately, so the test waits until no dialog markup is left.
        provider.WaitForAssertion(() => Assert.Empty(provider.FindAll(".mud-dialog")));
        Assert.Contains(("http://log.test/api/log", "DialogPageClose", "PDFDialog/OK"), log.Events);
    }

    [Fact]
    public async Task PdfDialog_ShowsThePdfAgainWhenTheActionFails()
    {
        var provider = await ShowPdfDialog(_ => Task.FromException(new InvalidOperationException("Senden fehlgeschlagen")));

        // ClickAsync lets the action's exception reach the test, where Record captures it instead
        // of letting the test fail.
        var error = await Record.ExceptionAsync(() =>
            provider.FindAll(".mud-dialog button").First(b => b.TextContent.Trim() == "Bestätigen").ClickAsync(new()));

        Assert.IsType<InvalidOperationException>(error);
        Assert.Contains("von 3", provider.Markup);
        // After the failure, the action buttons are expected to be enabled again.
        Assert.All(provider.FindAll(".mud-dialog-actions button"), b => Assert.False(b.HasAttribute("disabled")));
    }

    [Fact]
    public async Task PdfPrintProgressDialog_ClosesWhenTheLastPageIsReached()
    {
        var provider = RenderDialogProvider();
        var progress = new PdfPrintProgressNotification();
        await provider.InvokeAsync(() => Services.GetRequiredService<IDialogService>().ShowAsync<PdfPrintProgressDialog>(string.Empty,
            new DialogParameters<PdfPrintProgressDialog> { { x => x.Progress, progress } }));

        // Progress is set on the dispatcher so the dialog re-renders with the new page.
        await provider.InvokeAsync(() => progress.Set(new PdfVM { CurrentPage = 1, TotalPages = 2 }));
        Assert.Contains("Seite 1 von 2", provider.Markup);

        await provider.InvokeAsync(() => progress.Set(new PdfVM { CurrentPage = 2, TotalPages = 2 }));
        // Reaching page 2 of 2 is expected to close the dialog.
        provider.WaitForAssertion(() => Assert.Empty(provider.FindAll(".mud-dialog")));
    }

    [Fact]
    public void AuthMessageComponent_ShowsItsTextAndNavigatesWhenAsked()
    {
        var navigation = Services.GetRequiredService<NavigationManager>();

        var stay = Render<AuthMessageComponent>(p => p.Add(x => x.Text, "Anmeldung wird abgeschlossen..."));
        Assert.Contains("Anmeldung wird abgeschlossen...", stay.Markup);
        // Without NavigateTo, the navigation manager stays at its base URI.
        Assert.Equal(navigation.BaseUri, navigation.Uri);

        Render<AuthMessageComponent>(p => p.Add(x => x.Text, "Weiter").Add(x => x.NavigateTo, "/ziel"));
        // The relative "/ziel" is expected to resolve against the base URI, giving the base plus
        // "ziel".
        Assert.Equal(navigation.BaseUri + "ziel", navigation.Uri);
    }

    /// <summary>
    /// Gives the account factory a null token provider; the role mapping tested below is expected
    /// to work without one.
    /// </summary>
    private class NoTokenProvider : IAccessTokenProviderAccessor
    {
        public IAccessTokenProvider TokenProvider => null!;
    }

    [Fact]
    public async Task KeycloakAccountFactory_TurnsRealmAccessRolesIntoRoleClaims()
    {
        var account = JsonSerializer.Deserialize<RemoteUserAccount>("{\"sub\":\"mia\",\"name\":\"Mia\",\"realm_access\":{\"roles\":[\"Student\"]}}")!;
        // RoleClaim is ClaimTypes.Role, so IsInRole looks for claims of that type, which the
        // factory is expected to build from realm_access.roles.
        var options = new RemoteAuthenticationUserOptions { AuthenticationType = "oidc", NameClaim = "name", RoleClaim = ClaimTypes.Role };

        var user = await new KeycloakAccountFactory(new NoTokenProvider()).CreateUserAsync(account, options);

        Assert.True(user.IsInRole("Student"));
        Assert.Equal("Mia", user.Identity!.Name);
    }

    [Fact]
    public void BackendLoggerProvider_PostsLogEventsAndDropsPlainLogLines()
    {
        var logger = Services.GetRequiredService<ILogger<ComponentTests>>();

        logger.LogToBackend("RequestPrint", "x");
        logger.LogWarning("plain line");

        // Only the LogToBackend call is posted. The plain warning also reaches the provider but
        // adds no event.
        Assert.Equal([("http://log.test/api/log", "RequestPrint", "x")], log.Events);
    }
}
