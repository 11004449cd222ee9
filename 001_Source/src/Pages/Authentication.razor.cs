/*
 * Page at /authentication/{action} that hosts the WebAssembly remote authenticator inside an
 * extra-large MudContainer. The route segment fills Action, and the authenticator uses it to pick
 * the step of the login or logout flow. For each step the page supplies a German status message
 * through AuthMessageComponent. It uses info severity while a step is in progress, error severity
 * on failure and success severity after logout. The registration and profile steps get empty
 * content.
 */
using Alea.Client.Shared.Components;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.WebAssembly.Authentication;
using MudBlazor;

namespace Alea.Client.Shared.Pages {
    [Route("/authentication/{action}")]
    public class Authentication : ComponentBase {
        /// <summary>
        /// Filled from the {action} route segment; for example, /authentication/login sets it to
        /// login.
        /// </summary>
        [Parameter]
        public string Action { get; set; }

        /// <summary>
        /// Sequence numbers 0 to 35 are fixed literals, unique within this method, so the renderer
        /// can match frames between renders. Reusing or reordering them would break that matching.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder) {
            builder.AddMarkupContent(0, "\r\n\uFEFF");
            builder.OpenComponent<MudContainer>(1);
            builder.AddComponentParameter(2, "MaxWidth", MaxWidth.ExtraLarge);
            // ChildContent is a RenderFragment, so the authenticator is built into the container's
            // own builder only when MudContainer renders its content.
            builder.AddAttribute(3, "ChildContent", (RenderFragment)(container => {
                container.OpenComponent<RemoteAuthenticatorView>(4);
                container.AddComponentParameter(5, "Action", Action);
                container.AddAttribute(6, "CompletingLoggingIn", (RenderFragment)(message => {
                    message.OpenComponent<AuthMessageComponent>(7);
                    message.AddComponentParameter(8, "Severity", Severity.Info);
                    message.AddComponentParameter(9, "Text", "Anmeldung wird abgeschlossen...");
                    message.CloseComponent();
                }
                ));
                container.AddAttribute(10, "CompletingLogOut", (RenderFragment)(message => {
                    message.OpenComponent<AuthMessageComponent>(11);
                    message.AddComponentParameter(12, "Severity", Severity.Info);
                    message.AddComponentParameter(13, "Text", "Abmeldung wird abgeschlossen...");
                    message.CloseComponent();
                }
                ));
                container.AddAttribute(14, "LoggingIn", (RenderFragment)(message => {
                    message.OpenComponent<AuthMessageComponent>(15);
                    message.AddComponentParameter(16, "Severity", Severity.Info);
                    message.AddComponentParameter(17, "Text", "Sie werden zur Anmeldung weitergeleitet.");
                    message.CloseComponent();
                }
                ));
                // The failure fragments are RenderFragment<string> because the authenticator
                // passes the error message as context. Here that context is not used, and a fixed
                // text is shown instead.
                container.AddAttribute(18, "LogInFailed", (RenderFragment<string>)(context => message => {
                    message.OpenComponent<AuthMessageComponent>(19);
                    message.AddComponentParameter(20, "Severity", Severity.Error);
                    message.AddComponentParameter(21, "Text", "Die Anmeldung ist fehlgeschlagen.");
                    message.CloseComponent();
                }
                ));
                container.AddAttribute(22, "LogOut", (RenderFragment)(message => {
                    message.OpenComponent<AuthMessageComponent>(23);
                    message.AddComponentParameter(24, "Severity", Severity.Info);
                    message.AddComponentParameter(25, "Text", "Abmeldung wird abgeschlossen...");
                    message.CloseComponent();
                }
                ));
                container.AddAttribute(26, "LogOutFailed", (RenderFragment<string>)(context => message => {
                    message.OpenComponent<AuthMessageComponent>(27);
                    message.AddComponentParameter(28, "Severity", Severity.Error);
                    message.AddComponentParameter(29, "Text", "Die Abmeldung ist fehlgeschlagen.");
                    message.CloseComponent();
                }
                ));
                // Uses success severity, unlike the other steps that are not failures.
                container.AddAttribute(30, "LogOutSucceeded", (RenderFragment)(message => {
                    message.OpenComponent<AuthMessageComponent>(31);
                    message.AddComponentParameter(32, "Severity", Severity.Success);
                    message.AddComponentParameter(33, "Text", "Abmeldung wird abgeschlossen...");
                    message.CloseComponent();
                }
                ));
                // These empty fragments make the registration and profile steps render nothing
                // instead of the authenticator's default content.
                container.AddAttribute(34, "Registering", (RenderFragment)(message => {
                }
                ));
                container.AddAttribute(35, "UserProfile", (RenderFragment)(message => {
                }
                ));
                // Closes the RemoteAuthenticatorView inside the fragment; the outer builder closes
                // the MudContainer afterwards.
                container.CloseComponent();
            }
            ));
            builder.CloseComponent();
        }
    }
}
