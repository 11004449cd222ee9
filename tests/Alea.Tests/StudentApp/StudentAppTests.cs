/*
 * Drives the student app's Blazor pages and client services under bUnit against an in-process
 * Backend, with a named user signed in first. SignInAsync fetches tokens from the backend and
 * builds the user from the id_token payload through KeycloakAccountFactory. It feeds that user's
 * name, roles and other claims into bUnit's fake authorization and registers the services the
 * pages need, so it must run before any render. Pages render inside MainLayout. Results are read
 * from the markup, from the NavigationManager's address, and from the backend's /player page,
 * which lists registered runs as table rows.
 */
using System.Linq;
using System.Net.Http;
using System.Security.Claims;
using System.Text.Json;
using System.Threading.Tasks;
using Alea.Client.Shared.Security;
using Alea.Shared.Configuration;
using Alea.Student.Client.Pages;
using Alea.Student.Client.Services;
using Alea.Student.Client.Shared;
using Blazored.LocalStorage;
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.WebAssembly.Authentication;
using Microsoft.AspNetCore.Components.WebAssembly.Authentication.Internal;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.IdentityModel.Tokens;
using MudBlazor;
using MudBlazor.Services;
using Xunit;

namespace Alea.Tests.StudentApp;

using Backend = Alea.Tests.Services.Backend;
using Index = Alea.Student.Client.Pages.Index;

/// <summary>
/// The student app's pages and services, signed in at the back-end stand-in and talking to it.
/// </summary>
public class StudentAppTests : BunitContext, IAsyncLifetime
{
    /// <summary>
    /// A constant, because the logout theory passes it through InlineData, which only takes
    /// compile-time values.
    /// </summary>
    private const string VidisLoginUrl = "http://localhost/vidis-login";

    /// <summary>
    /// xUnit creates a new test class instance for each test, so every test gets its own backend,
    /// which DisposeAsync shuts down.
    /// </summary>
    private readonly Backend backend = new();

    /// <summary>
    /// This is built anew on each read. All three API URLs point at the one backend, and the player
    /// address is its /player page, so tests can compare Navigation.Uri with it and also fetch it.
    /// </summary>
    private AleaServicesConfig Config => new()
    {
        AssessmentManagementApiUrl = backend.Url,
        StudentManagementApiUrl = backend.Url,
        StudyManagementApiUrl = backend.Url,
        PlayerUrl = backend.Url + "/player",
        VidisLoginUrl = VidisLoginUrl
    };

    private NavigationManager Navigation => Services.GetRequiredService<NavigationManager>();

    public Task InitializeAsync() => Task.CompletedTask;

    /// <summary>
    /// The bUnit context and its services are disposed before the backend stops.
    /// </summary>
    async Task IAsyncLifetime.DisposeAsync()
    {
        await base.DisposeAsync();
        await backend.DisposeAsync();
    }

    /// <summary>
    /// This fills the KeycloakAccountFactory constructor with an accessor whose provider is null,
    /// so the factory gets no token source from it.
    /// </summary>
    private class NoTokenProvider : IAccessTokenProviderAccessor
    {
        public IAccessTokenProvider TokenProvider => null!;
    }

    /// <summary>
    /// Signs the user in at the stand-in and sets up the app's services the way Program does:
    /// an HttpClient with the access token, the user from the id_token through KeycloakAccountFactory.
    /// </summary>
    private async Task SignInAsync(string username)
    {
        var (accessToken, idToken) = await backend.SignInAsync(username);
        var client = backend.CreateClient();
        client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);

        // An id_token has the form header.payload.signature. The middle part, base64url-decoded,
        // is the JSON claim set deserialized into the account.
        var account = JsonSerializer.Deserialize<RemoteUserAccount>(Base64UrlEncoder.Decode(idToken.Split('.')[1]))!;
        var user = await new KeycloakAccountFactory(new NoTokenProvider()).CreateUserAsync(account,
            new RemoteAuthenticationUserOptions { AuthenticationType = "oidc", NameClaim = "name", RoleClaim = ClaimTypes.Role });
        var authorization = AddAuthorization();
        authorization.SetAuthorized(user.Identity!.Name!);
        // Roles go to SetRoles and are filtered out of SetClaims, so each role appears only once
        // on the fake signed-in user.
        authorization.SetRoles(user.FindAll(ClaimTypes.Role).Select(c => c.Value).ToArray());
        authorization.SetClaims(user.Claims.Where(c => c.Type != ClaimTypes.Role).ToArray());
        AddAppServices(client);
    }

    private void AddAppServices(HttpClient client)
    {
        // Loose mode answers unplanned JS interop calls with default values, so MudBlazor and
        // local storage calls do not fail a render.
        JSInterop.Mode = JSRuntimeMode.Loose;
        Services.AddSingleton(client);
        Services.AddSingleton(Config);
        Services.AddScoped<AppService>();
        Services.AddScoped<RunService>();
        Services.AddScoped<StudyService>();
        Services.AddMudServices();
        Services.AddBlazoredLocalStorage();
    }

    private IRenderedComponent<MainLayout> RenderLayout(RenderFragment body)
    {
        // MudBlazor components that open popovers need a MudPopoverProvider rendered in the same
        // context.
        Render<MudPopoverProvider>();
        return Render<MainLayout>(p => p.Add(x => x.Body, body));
    }

    private IRenderedComponent<Index> RenderIndex(string uri = "/")
    {
        // The app navigates first, so Index can read query values such as run-name from the
        // address on its first render.
        Navigation.NavigateTo(uri);
        return RenderLayout(b => { b.OpenComponent<Index>(0); b.CloseComponent(); }).FindComponent<Index>();
    }

    private static void CommitRunName(IRenderedComponent<Index> index, string runName)
    {
        // The input may not exist on the first render, so the lookup is retried until it appears.
        index.WaitForAssertion(() => index.Find("input"));
        index.Find("input").Change(runName);
        // Weiter is the label of the button that commits the run name.
        index.FindAll("button").First(b => b.TextContent.Contains("Weiter")).Click();
    }

    /// <summary>Waits until the condition holds: navigation does not render the component, so it is polled.</summary>
    private static async Task Eventually(System.Func<bool> condition)
    {
        // It makes at most 100 checks 50 ms apart, about 5 seconds, and then one last check so
        // that a timeout shows up as an assertion failure.
        for (var i = 0; i < 100 && !condition(); i++)
            await Task.Delay(50);
        Assert.True(condition());
    }

    /// <summary>
    /// A fresh client without a token reads the page where the backend lists each registered run as
    /// acronym and run name cells.
    /// </summary>
    private async Task<string> PlayerPage() => await backend.CreateClient().GetStringAsync("/player");

    [Fact]
    public async Task Index_TheRightRunNameRegistersTheRunAndGoesToThePlayer()
    {
        await SignInAsync("mia");
        var index = RenderIndex();

        CommitRunName(index, "MOND");

        // For mia, MOND is valid: the app moves to the player and the run appears under her
        // acronym.
        await Eventually(() => Navigation.Uri == Config.PlayerUrl);
        Assert.Contains("<td>MiMu 1</td><td>MOND</td>", await PlayerPage());
    }

    [Fact]
    public async Task Index_AWrongRunNameShowsTheErrorAndAnEmptyOneDoesNothing()
    {
        await SignInAsync("mia");
        var index = RenderIndex();

        // An empty name must neither show the error nor navigate.
        CommitRunName(index, "");
        Assert.DoesNotContain("ungültig", index.Markup);

        CommitRunName(index, "STERN");
        index.WaitForAssertion(() => Assert.Contains("Das eingegebene Test-Kennwort ist ungültig.", index.Markup));
        // The address is still the base URI, so the app did not move on to the player.
        Assert.Equal(Navigation.BaseUri, Navigation.Uri);
        Assert.DoesNotContain("STERN", await PlayerPage());
    }

    [Fact]
    public async Task Index_CommitsTheRunNameOfTheAddressOnLoad()
    {
        await SignInAsync("mia");

        // There is no CommitRunName call here; the run-name in the query string alone must commit
        // the run on load.
        RenderIndex("/?run-name=SONNE");

        await Eventually(() => Navigation.Uri == Config.PlayerUrl);
        Assert.Contains("<td>MiMu 1</td><td>SONNE</td>", await PlayerPage());
    }

    [Fact]
    public async Task Index_ANewVidisStudentGetsAStudentAndReloadsWithIt()
    {
        await SignInAsync("vidis");
        var index = RenderIndex();

        CommitRunName(index, "STERN");

        // For a new student the first commit does not reach the player. It moves to an address
        // carrying run-name and a fresh studentId.
        await Eventually(() => Navigation.Uri.Contains("/?run-name=STERN&studentId="));
        var studentId = Navigation.Uri.Split("studentId=")[1];
        // Index is rendered again at that address, as after a reload, and committing a second time
        // then registers the run under the new student.
        var reloaded = RenderIndex(Navigation.Uri);
        CommitRunName(reloaded, "STERN");
        await Eventually(() => Navigation.Uri == Config.PlayerUrl);
        Assert.False(string.IsNullOrWhiteSpace(studentId));
        Assert.Contains("<td>VeVi 3</td><td>STERN</td>", await PlayerPage());
    }

    /// <summary>Takes the sign-in that RemoteAuthenticatorView starts, in place of the browser's oidc-client.</summary>
    private class SignInRecorder : IRemoteAuthenticationService<RemoteAuthenticationState>
    {
        /// <summary>
        /// This stays null until RemoteAuthenticatorView starts a sign-in.
        /// </summary>
        public string ReturnUrl { get; private set; }

        public Task<RemoteAuthenticationResult<RemoteAuthenticationState>> SignInAsync(RemoteAuthenticationContext<RemoteAuthenticationState> context)
        {
            ReturnUrl = context.State.ReturnUrl;
            // It reports Redirect and signs nobody in, so the user stays signed out and only the
            // return URL is recorded.
            return Task.FromResult(new RemoteAuthenticationResult<RemoteAuthenticationState> { Status = RemoteAuthenticationStatus.Redirect });
        }

        /// <summary>
        /// Only sign-in is expected here, so any other call throws.
        /// </summary>
        public Task<RemoteAuthenticationResult<RemoteAuthenticationState>> CompleteSignInAsync(RemoteAuthenticationContext<RemoteAuthenticationState> context) => throw new System.NotSupportedException();
        public Task<RemoteAuthenticationResult<RemoteAuthenticationState>> SignOutAsync(RemoteAuthenticationContext<RemoteAuthenticationState> context) => throw new System.NotSupportedException();
        public Task<RemoteAuthenticationResult<RemoteAuthenticationState>> CompleteSignOutAsync(RemoteAuthenticationContext<RemoteAuthenticationState> context) => throw new System.NotSupportedException();
    }

    [Fact]
    public void App_SendsASignedOutUserToTheSignInWithTheAddressAsReturnUrl()
    {
        var signIn = new SignInRecorder();
        Services.AddSingleton<IRemoteAuthenticationService<RemoteAuthenticationState>>(signIn);
        // Without SetAuthorized the user stays signed out, which is what leads App to start the
        // sign-in.
        AddAuthorization();
        Services.AddOidcAuthentication(_ => { });
        AddAppServices(backend.CreateClient());
        Navigation.NavigateTo("/?run-name=MOND");

        var app = Render<Alea.Student.Client.App>();

        // The return URL is the full address with its query, so the run name survives the sign-in.
        app.WaitForAssertion(() => Assert.Equal(Navigation.BaseUri + "?run-name=MOND", signIn.ReturnUrl));
    }

    [Theory]
    [InlineData("mia", "MiMu 1 [ALEA]", "/")]
    [InlineData("vidis", "VeVi 3 [VIDIS]", VidisLoginUrl)]
    public async Task MainLayout_ShowsTheAcronymAndLogsOutToTheRightPage(string username, string acronym, string returnUrl)
    {
        await SignInAsync(username);
        var layout = RenderLayout(b => b.AddContent(0, "Inhalt"));

        Assert.Contains(acronym, layout.Markup);
        // The last button in the header is treated as the logout button.
        layout.FindAll("header button").Last().Click();

        await Eventually(() => Navigation.Uri == Navigation.BaseUri + "authentication/logout");
        // Logout passes the page to return to as JSON in the history entry state. For mia that
        // page is /, and for the vidis user it is VidisLoginUrl.
        var state = Navigation.HistoryEntryState!;
        Assert.Equal(returnUrl, JsonDocument.Parse(state).RootElement.GetProperty("returnUrl").GetString());
    }

    [Fact]
    public async Task LegalPages_RenderWithTheirTitleInTheLayout()
    {
        await SignInAsync("mia");

        // Each legal page is rendered in its own layout, so its title in the layout header can be
        // checked on its own markup.
        var imprint = RenderLayout(b => { b.OpenComponent<Impressum>(0); b.CloseComponent(); });
        var privacy = RenderLayout(b => { b.OpenComponent<Datenschutz>(0); b.CloseComponent(); });

        Assert.Contains("Verantwortlich für die Plattform alea.schule", imprint.Markup);
        Assert.Contains("<h6 class=\"mud-typography mud-typography-h6\">Impressum</h6>", imprint.Markup);
        Assert.Contains("Datenschutzerklärung</h6>", privacy.Markup);
    }

    [Fact]
    public async Task Services_ReturnTheirFallbackWhenTheServiceRefuses()
    {
        // The backend refuses these requests for lehrer, so each service must answer with its
        // fallback: an empty list, null or false.
        await SignInAsync("lehrer");

        Assert.Empty(await Services.GetRequiredService<RunService>().GetMyRuns());
        Assert.Null(await Services.GetRequiredService<StudyService>().Get("nope"));
        Assert.False(await Services.GetRequiredService<RunService>().RegisterRunToStudentAccount("run-lesen-4a", "study-lesen"));
        // The services share this singleton client, so dropping the token here makes
        // IsVidisAccount's request go out unauthenticated, and it must then answer false.
        Services.GetRequiredService<HttpClient>().DefaultRequestHeaders.Authorization = null;
        Assert.False(await Services.GetRequiredService<AppService>().IsVidisAccount());
    }
}
