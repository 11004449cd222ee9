using Alea.Client.Shared.Components;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.WebAssembly.Authentication;
using MudBlazor;

namespace Alea.Client.Shared.Pages {
    [Route("/authentication/{action}")]
    public class Authentication : ComponentBase {
        [Parameter]
        public string Action { get; set; }

        protected override void BuildRenderTree(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder) {
            __builder.AddMarkupContent(0, "\r\n\uFEFF");
            __builder.OpenComponent<global::MudBlazor.MudContainer>(1);
            __builder.AddComponentParameter(2, "MaxWidth", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::MudBlazor.MaxWidth>(global::MudBlazor.MaxWidth.ExtraLarge));
            __builder.AddAttribute(3, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.OpenComponent<global::Microsoft.AspNetCore.Components.WebAssembly.Authentication.RemoteAuthenticatorView>(4);
                __builder2.AddComponentParameter(5, "Action", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>(Action));
                __builder2.AddAttribute(6, "CompletingLoggingIn", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.OpenComponent<global::Alea.Client.Shared.Components.AuthMessageComponent>(7);
                    __builder3.AddComponentParameter(8, "Severity", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::MudBlazor.Severity>(global::MudBlazor.Severity.Info));
                    __builder3.AddComponentParameter(9, "Text", "Anmeldung wird abgeschlossen...");
                    __builder3.CloseComponent();
                }
                ));
                __builder2.AddAttribute(10, "CompletingLogOut", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.OpenComponent<global::Alea.Client.Shared.Components.AuthMessageComponent>(11);
                    __builder3.AddComponentParameter(12, "Severity", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::MudBlazor.Severity>(global::MudBlazor.Severity.Info));
                    __builder3.AddComponentParameter(13, "Text", "Abmeldung wird abgeschlossen...");
                    __builder3.CloseComponent();
                }
                ));
                __builder2.AddAttribute(14, "LoggingIn", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.OpenComponent<global::Alea.Client.Shared.Components.AuthMessageComponent>(15);
                    __builder3.AddComponentParameter(16, "Severity", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::MudBlazor.Severity>(global::MudBlazor.Severity.Info));
                    __builder3.AddComponentParameter(17, "Text", "Sie werden zur Anmeldung weitergeleitet.");
                    __builder3.CloseComponent();
                }
                ));
                __builder2.AddAttribute(18, "LogInFailed", (global::Microsoft.AspNetCore.Components.RenderFragment<global::System.String>)((context) => (__builder3) => {
                    __builder3.OpenComponent<global::Alea.Client.Shared.Components.AuthMessageComponent>(19);
                    __builder3.AddComponentParameter(20, "Severity", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::MudBlazor.Severity>(global::MudBlazor.Severity.Error));
                    __builder3.AddComponentParameter(21, "Text", "Die Anmeldung ist fehlgeschlagen.");
                    __builder3.CloseComponent();
                }
                ));
                __builder2.AddAttribute(22, "LogOut", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.OpenComponent<global::Alea.Client.Shared.Components.AuthMessageComponent>(23);
                    __builder3.AddComponentParameter(24, "Severity", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::MudBlazor.Severity>(global::MudBlazor.Severity.Info));
                    __builder3.AddComponentParameter(25, "Text", "Abmeldung wird abgeschlossen...");
                    __builder3.CloseComponent();
                }
                ));
                __builder2.AddAttribute(26, "LogOutFailed", (global::Microsoft.AspNetCore.Components.RenderFragment<global::System.String>)((context) => (__builder3) => {
                    __builder3.OpenComponent<global::Alea.Client.Shared.Components.AuthMessageComponent>(27);
                    __builder3.AddComponentParameter(28, "Severity", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::MudBlazor.Severity>(global::MudBlazor.Severity.Error));
                    __builder3.AddComponentParameter(29, "Text", "Die Abmeldung ist fehlgeschlagen.");
                    __builder3.CloseComponent();
                }
                ));
                __builder2.AddAttribute(30, "LogOutSucceeded", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.OpenComponent<global::Alea.Client.Shared.Components.AuthMessageComponent>(31);
                    __builder3.AddComponentParameter(32, "Severity", global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::MudBlazor.Severity>(global::MudBlazor.Severity.Success));
                    __builder3.AddComponentParameter(33, "Text", "Abmeldung wird abgeschlossen...");
                    __builder3.CloseComponent();
                }
                ));
                __builder2.AddAttribute(34, "Registering", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                }
                ));
                __builder2.AddAttribute(35, "UserProfile", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                }
                ));
                __builder2.CloseComponent();
            }
            ));
            __builder.CloseComponent();
        }
    }
}
