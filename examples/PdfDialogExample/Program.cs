/*
 * Starts a small Blazor WebAssembly example with MudBlazor, an HttpClient based at the host
 * address, and logging to the log API URL of the services configuration.
 */
using Alea.Client.Shared.Services;
using Alea.Shared.Helper;
using Microsoft.AspNetCore.Components.WebAssembly.Hosting;
using MudBlazor.Services;
using PdfDialogExample;

var builder = WebAssemblyHostBuilder.CreateDefault(args);
builder.RootComponents.Add<App>("#app");
builder.Services.AddScoped(_ => new HttpClient { BaseAddress = new Uri(builder.HostEnvironment.BaseAddress) });
builder.Services.AddMudServices();
builder.Logging.AddBackendLogging(builder.Configuration.GetServicesConfig().LogApiUrl);
await builder.Build().RunAsync();
