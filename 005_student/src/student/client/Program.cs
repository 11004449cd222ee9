/*
 * Builds and runs the student Blazor WebAssembly client. It mounts App and HeadOutlet and
 * registers the services configuration, the app's scoped services, MudBlazor and local storage. It
 * also registers a scoped HttpClient whose handler attaches the signed-in user's access token to
 * requests for the non-empty service URLs. Sign-in uses OpenID Connect with the Oidc configuration
 * section, and a Student policy requires the Student role.
 */
using System.Security.Claims;
using Alea.Client.Shared.Security;
using Alea.Shared.Helper;
using Alea.Student.Client;
using Alea.Student.Client.Services;
using Blazored.LocalStorage;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.WebAssembly.Authentication;
using Microsoft.AspNetCore.Components.WebAssembly.Hosting;
using MudBlazor.Services;

var builder = WebAssemblyHostBuilder.CreateDefault(args);
builder.RootComponents.Add<App>("#app");
builder.RootComponents.Add<HeadOutlet>("head::after");

var servicesConfig = builder.Configuration.GetServicesConfig();
builder.Services.AddSingleton(servicesConfig);

// the services get the access token of the signed-in user
var serviceUrls = new[] { servicesConfig.AssessmentManagementApiUrl, servicesConfig.StudentManagementApiUrl, servicesConfig.StudyManagementApiUrl }
    .Where(url => !string.IsNullOrWhiteSpace(url)).Distinct().ToArray();
builder.Services.AddScoped(services =>
{
    var handler = services.GetRequiredService<AuthorizationMessageHandler>().ConfigureHandler(serviceUrls);
    // AuthorizationMessageHandler is a delegating handler, so it needs an inner handler to
    // actually send the request; without one, sending throws.
    handler.InnerHandler = new HttpClientHandler();
    return new HttpClient(handler) { BaseAddress = new Uri(builder.HostEnvironment.BaseAddress) };
});

builder.Services.AddScoped<AppService>();
builder.Services.AddScoped<RunService>();
builder.Services.AddScoped<StudyService>();
builder.Services.AddMudServices();
builder.Services.AddBlazoredLocalStorage();

builder.Services.AddOidcAuthentication(options =>
{
    builder.Configuration.Bind("Oidc", options.ProviderOptions);
    // Role claims are given the type ClaimTypes.Role so that the role check of the Student policy
    // below matches them.
    options.UserOptions.RoleClaim = ClaimTypes.Role;
}).AddAccountClaimsPrincipalFactory<KeycloakAccountFactory>();
builder.Services.AddAuthorizationCore(options => options.AddPolicy("Student", policy => policy.RequireRole("Student")));

await builder.Build().RunAsync();
