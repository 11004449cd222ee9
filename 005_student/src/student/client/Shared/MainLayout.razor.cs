/*
 * Builds the application-wide Blazor layout in code: theme, dialog and snackbar providers, then
 * either a loading card or the full layout with app bar, optional navigation drawer, page body and
 * footer. On first initialization it awaits AppService.Init and shows the loading card until that
 * finishes; when the service already reports itself initialized, this step is skipped. The layout
 * passes itself to all pages as a cascading value, so a page can set Title, MenuEnabled,
 * HeaderActions or Search and then call Update to re-render. The drawer's open state is held in
 * drawerOpen and is changed only through SetDrawer, which is called from the menu button, the
 * drawer itself and clicks on its links.
 */
using Alea.Student.Client.Services;
using Alea.Student.Client.Shared.Component;
using Alea.Shared.Configuration;
using Alea.Shared.Model.Player;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Logging;
using MudBlazor;
using System;
using System.Security.Claims;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components.WebAssembly.Authentication;

namespace Alea.Student.Client.Shared {

    /// <summary>
    /// Layout für die gesamte Anwendung
    /// </summary>
    public class MainLayout : LayoutComponentBase {

        /// <summary>
        /// SVG markup strings given to MudIconButton and MudNavLink as their Icon parameter; they
        /// are inline SVG elements, not icon names.
        /// </summary>
        private const string MenuIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M3 18h18v-2H3v2zm0-5h18v-2H3v2zm0-7v2h18V6H3z\"/>";
        private const string HomeIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M10 20v-6h4v6h5v-8h3L12 3 2 12h3v8z\"/>";
        private const string LogoutIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M17 7l-1.41 1.41L18.17 11H8v2h10.17l-2.58 2.58L17 17l5-5zM4 5h8V3H4c-1.1 0-2 .9-2 2v14c0 1.1.9 2 2 2h8v-2H4V5z\"/>";
        private const string LoginIcon = "<g><rect fill=\"none\" height=\"24\" width=\"24\"/></g><g><path d=\"M11,7L9.6,8.4l2.6,2.6H2v2h10.2l-2.6,2.6L11,17l5-5L11,7z M20,19h-8v2h8c1.1,0,2-0.9,2-2V5c0-1.1-0.9-2-2-2h-8v2h8V19z\"/></g>";
        private const string PrivacyIcon = "<g><rect fill=\"none\" height=\"24\" width=\"24\"/><path d=\"M12,1L3,5v6c0,5.55,3.84,10.74,9,12c5.16-1.26,9-6.45,9-12V5L12,1L12,1z M11,7h2v2h-2V7z M11,11h2v6h-2V11z\"/></g>";
        private const string InfoIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M12 2C6.48 2 2 6.48 2 12s4.48 10 10 10 10-4.48 10-10S17.52 2 12 2zm1 15h-2v-6h2v6zm0-8h-2V7h2v2z\"/>";
        /// <summary>
        /// Shared by both footer links; !important lets this color take precedence over any
        /// non-important color rule applied to the link.
        /// </summary>
        private const string FooterLinkStyle = "color:#9e9e9e !important;";

        #region Dependancy Injection
        /// <summary>
        /// Filled by the Blazor dependency injection container before OnInitializedAsync runs, so
        /// the lifecycle methods can use these services directly.
        /// </summary>
        [Inject]
        NavigationManager NavigationManager { get; set; }
        
        [Inject]
        public AppService AppService { get; set; }

        [Inject]
        public RunService RunService { get; set; }

        [Inject]
        ISnackbar Snackbar { get; set; }

        [Inject]
        IDialogService dialogService { get; set; }

        [Inject]
        AleaServicesConfig servicesConfig { get; set; }

        [Inject]
        public ILogger<Index> logger { get; set; }
        #endregion

        /// <summary>
        /// Starts false, so the drawer is closed. RenderLayoutContent reads it on each render, and
        /// only SetDrawer writes it.
        /// </summary>
        private bool drawerOpen;

        /// <summary>
        /// Passed as the Theme parameter to MudThemeProvider on every render.
        /// </summary>
        private MudTheme currentTheme;

        /// <summary>
        /// Ist die Anwendung am Laden (z.B. Anfrage an den Server)
        /// </summary>
        public bool IsLoading { get; set; }

        /// <summary>
        /// Überschrift der Seite, kann aus den Seiten heraus gesetzt werden
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Ist das Navigationsmenü (Hamburger-Menü links oben) aktiv
        /// </summary>
        public bool MenuEnabled { get; set; }

        public RenderFragment SiteActions { get; set; }

        /// <summary>
        /// Inhalt von HeaderActions wird im Header links neben der Suchleiste angezeigt
        /// </summary>
        public RenderFragment HeaderActions { get; set; }

        /// <summary>
        /// Inhalt von Search wird in der Appbar rechts des Titels angezeigt
        /// </summary>
        public RenderFragment Search { get; set; }

        /// <summary>
        /// Aktuell in der UI gewählte Darstellungsform bzgl. des Themes
        /// </summary>
        public ThemeMode SelectedTheme { get; set; }

        /// <summary>
        /// Initialisiert den Nutzer versteckt im Hintergrund, der Teilnehmer wird nach dem Laden der Seite nicht mehr danach gefragt
        /// </summary>
        protected override async Task OnInitializedAsync() {
            // Returning here leaves IsLoading false, so the layout renders the pages at once
            // without showing the loading card again.
            if (AppService.IsInitialized) {
                return;
            }
            // Must be set before the first await. Blazor renders once when OnInitializedAsync
            // yields at an incomplete await, so the loading card is what appears while Init runs.
            // Blazor renders again automatically after the task completes.
            IsLoading = true;
            await base.OnInitializedAsync();

            // If Init throws, the next line is not reached and IsLoading stays true.
            await AppService.Init();
            IsLoading = false;
        }

        /// <summary>
        /// Anzeigename des aktuell eingeloggten Nutzers auslesen
        /// </summary>
        private string GetAcronym(ClaimsIdentity identity) {
            if (identity != null) {
                // A missing claim becomes an empty string, so the interpolation below never
                // inserts null.
                string acronym = identity.FindFirst("akronym")?.Value ?? string.Empty;
                string distinguishHelper = identity.FindFirst("distinguishHelper")?.Value ?? string.Empty;
                string source = identity.FindFirst("source")?.Value ?? string.Empty;
                // Only a non-blank source gets square brackets; a blank or missing one contributes
                // nothing.
                source = string.IsNullOrWhiteSpace(source) ? string.Empty : $"[{source}]";
                // Example: claims "AB", "2" and "X" give "AB 2 [X]". With only akronym "AB" the
                // result is "AB" followed by two spaces, because both separators are always
                // inserted.
                return $"{acronym} {distinguishHelper} {source}";
            }
            // Reached when the caller's "as ClaimsIdentity" cast yields null, so the header then
            // shows empty text.
            return string.Empty;
        }

        /// <summary>
        /// Logout des Nutzers
        /// </summary>
        private async Task OnLogout() {
            // Post-logout target for ordinary accounts.
            string returnUrl = "/";
            // For accounts that AppService reports as Vidis accounts, the post-logout target
            // becomes the configured VidisLoginUrl instead of the root.
            if (await AppService.IsVidisAccount()) {
                returnUrl = servicesConfig.VidisLoginUrl;
            }

            // NavigateToLogout from the WebAssembly authentication library navigates to the given
            // logout route and carries returnUrl as the address to open after sign-out completes.
            NavigationManager.NavigateToLogout("authentication/logout", returnUrl);
        }

        /// <summary>
        /// Bound to the hamburger button in the header.
        /// </summary>
        private void ToggleDrawer() {
            SetDrawer(!drawerOpen);
        }

        private void SetDrawer(bool isOpen, bool byUser = true) {
            // Skips the write when nothing changes, for example when a link click closes a drawer
            // that is already closed.
            if (drawerOpen == isOpen) {
                return;
            }

            drawerOpen = isOpen;
        }

        /// <summary>
        /// UI von außerhalb synchronisieren.
        /// </summary>
        public void Update() {
            // Setting this layout's properties from a page does not trigger a render by itself.
            // StateHasChanged queues a re-render of the layout and of the cascading subtree below
            // it.
            StateHasChanged();
        }

        /// <summary>
        /// Aufbau der Oberfläche: Provider, Ladehinweis oder das eigentliche Layout
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder) {
            // The three providers are emitted before the IsLoading branch, so they exist in both
            // states. Sequence numbers are fixed literals per source position, which the
            // render-tree diff relies on; they only need to increase within one builder method,
            // and gaps are allowed.
            builder.OpenComponent<MudThemeProvider>(0);
            builder.AddAttribute(1, "Theme", currentTheme);
            builder.CloseComponent();

            builder.OpenComponent<MudDialogProvider>(2);
            builder.AddAttribute(3, "CloseButton", (bool?)true);
            builder.AddAttribute(4, "BackdropClick", (bool?)false);
            builder.AddAttribute(5, "CloseOnEscapeKey", (bool?)true);
            builder.AddAttribute(6, "FullWidth", (bool?)true);
            builder.AddAttribute(7, "MaxWidth", (MaxWidth?)MaxWidth.Medium);
            builder.CloseComponent();

            builder.OpenComponent<MudSnackbarProvider>(8);
            builder.CloseComponent();

            // Returning here skips the cascading value, so Body and the page it contains are not
            // rendered until initialization has finished.
            if (IsLoading) {
                builder.OpenElement(10, "div");
                builder.AddAttribute(11, "class", "card-container");
                builder.OpenComponent<MudCard>(12);
                builder.AddAttribute(13, "Class", "card");
                builder.AddAttribute(14, "ChildContent", (RenderFragment)RenderLoadingCard);
                builder.CloseComponent();
                builder.CloseElement();
                return;
            }

            // Components that declare a cascading parameter of type MainLayout receive this
            // instance, which is how pages reach Title, MenuEnabled and Update.
            builder.OpenComponent<CascadingValue<MainLayout>>(20);
            builder.AddAttribute(21, "Value", this);
            builder.AddAttribute(22, "ChildContent", (RenderFragment)RenderLayout);
            builder.CloseComponent();
        }

        /// <summary>
        /// Hinweis, solange die Anwendung geladen wird
        /// </summary>
        private void RenderLoadingCard(RenderTreeBuilder builder) {
            // Each nested RenderFragment gets its own builder, so its sequence numbers start again
            // at 0.
            builder.OpenComponent<MudCardHeader>(0);
            builder.AddAttribute(1, "Class", "px-4 pt-4 pb-0");
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(header => {
                header.OpenComponent<MudText>(0);
                header.AddAttribute(1, "Typo", Typo.h6);
                header.AddAttribute(2, "ChildContent", (RenderFragment)(text => text.AddContent(0, "Hinweis")));
                header.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<MudCardContent>(3);
            builder.AddAttribute(4, "ChildContent", (RenderFragment)(content => {
                content.OpenComponent<MudText>(0);
                content.AddAttribute(1, "Typo", Typo.body1);
                content.AddAttribute(2, "ChildContent", (RenderFragment)(text => text.AddContent(0, "Die Anwendung wird geladen...")));
                content.CloseComponent();

                // Indeterminate because Init reports no progress that could be shown.
                content.OpenComponent<MudProgressLinear>(3);
                content.AddAttribute(4, "Indeterminate", true);
                content.AddAttribute(5, "Color", Color.Primary);
                content.AddAttribute(6, "Class", "mt-4");
                content.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// MudLayout wraps the app bars, drawer and main content so MudBlazor can position them
        /// relative to each other.
        /// </summary>
        private void RenderLayout(RenderTreeBuilder builder) {
            builder.OpenComponent<MudLayout>(0);
            builder.AddAttribute(1, "ChildContent", (RenderFragment)RenderLayoutContent);
            builder.CloseComponent();
        }

        /// <summary>
        /// Appbar, Navigationsmenü, Inhalt und Fußzeile
        /// </summary>
        private void RenderLayoutContent(RenderTreeBuilder builder) {
            builder.OpenComponent<MudAppBar>(0);
            builder.AddAttribute(1, "Fixed", true);
            builder.AddAttribute(2, "Color", Color.Primary);
            builder.AddAttribute(3, "ChildContent", (RenderFragment)(appBar => {
                appBar.OpenComponent<MudContainer>(0);
                appBar.AddAttribute(1, "MaxWidth", MaxWidth.ExtraLarge);
                appBar.AddAttribute(2, "Class", "d-flex align-center");
                appBar.AddAttribute(3, "ChildContent", (RenderFragment)RenderHeader);
                appBar.CloseComponent();
            }));
            builder.CloseComponent();

            // The drawer exists only while MenuEnabled is true; drawerOpen keeps its value while
            // the drawer is hidden.
            if (MenuEnabled) {
                builder.OpenComponent<MudDrawer>(10);
                builder.AddAttribute(11, "Open", drawerOpen);
                // OpenChanged fires when the drawer changes its own state. Routing it through
                // SetDrawer keeps drawerOpen in step, so the next render passes the drawer's
                // current state back in.
                builder.AddAttribute(12, "OpenChanged", EventCallback.Factory.Create<bool>(this, isOpen => SetDrawer(isOpen, false)));
                builder.AddAttribute(13, "ClipMode", DrawerClipMode.Always);
                builder.AddAttribute(14, "Elevation", 1);
                builder.AddAttribute(15, "Variant", DrawerVariant.Persistent);
                builder.AddAttribute(16, "Width", "320px");
                builder.AddAttribute(17, "ChildContent", (RenderFragment)RenderDrawer);
                builder.CloseComponent();
            }

            // The routed page is placed between the fixed top bar and the fixed bottom bar.
            builder.OpenComponent<MudMainContent>(20);
            builder.AddAttribute(21, "ChildContent", (RenderFragment)(main => {
                main.OpenComponent<MudContainer>(0);
                main.AddAttribute(1, "MaxWidth", MaxWidth.ExtraLarge);
                main.AddAttribute(2, "Class", "mud-height-full mud-width-full py-8");
                // Body is the routed page supplied through LayoutComponentBase.
                main.AddAttribute(3, "ChildContent", (RenderFragment)(content => content.AddContent(0, Body)));
                main.CloseComponent();
            }));
            builder.CloseComponent();

            // A second app bar with Bottom and Fixed serves as the footer.
            builder.OpenComponent<MudAppBar>(30);
            builder.AddAttribute(31, "Bottom", true);
            builder.AddAttribute(32, "Fixed", true);
            builder.AddAttribute(33, "Color", Color.Default);
            builder.AddAttribute(34, "Elevation", 1);
            builder.AddAttribute(35, "ChildContent", (RenderFragment)(footer => {
                footer.OpenComponent<MudContainer>(0);
                footer.AddAttribute(1, "MaxWidth", MaxWidth.ExtraLarge);
                footer.AddAttribute(2, "Class", "d-flex align-center");
                footer.AddAttribute(3, "ChildContent", (RenderFragment)RenderFooter);
                footer.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Kopfzeile mit Menü-Button, Titel, Aktionen, Suche und Nutzerbereich
        /// </summary>
        private void RenderHeader(RenderTreeBuilder builder) {
            // The toggle button appears under the same condition as the drawer it controls.
            if (MenuEnabled) {
                builder.OpenComponent<MudIconButton>(0);
                builder.AddAttribute(1, "Icon", MenuIcon);
                builder.AddAttribute(2, "Color", Color.Inherit);
                builder.AddAttribute(3, "Edge", Edge.Start);
                builder.AddAttribute(4, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ToggleDrawer));
                builder.CloseComponent();
            }

            builder.OpenComponent<MudText>(10);
            builder.AddAttribute(11, "Typo", Typo.h6);
            // AddMarkupContent inserts the constant string as HTML, so the i tag renders as italic
            // text rather than as literal characters.
            builder.AddAttribute(12, "ChildContent", (RenderFragment)(title => title.AddMarkupContent(0, "alea.schule | <i>Lernbegleitende Diagnostik</i>")));
            builder.CloseComponent();

            builder.OpenComponent<MudSpacer>(20);
            builder.CloseComponent();

            builder.OpenElement(21, "div");
            builder.AddAttribute(22, "class", "mr-4");
            // A null HeaderActions fragment adds nothing, but the wrapping div with its margin is
            // still emitted.
            builder.AddContent(23, HeaderActions);
            builder.CloseElement();

            // Added without a wrapper, so a null Search leaves no element behind.
            builder.AddContent(24, Search);

            // AuthorizeView renders ChildContent only for authenticated users in the role Student;
            // with no NotAuthorized content, other users see nothing here.
            builder.OpenComponent<AuthorizeView>(30);
            builder.AddAttribute(31, "Roles", "Student");
            // Curried lambda: AuthorizeView supplies its AuthenticationState, and the returned
            // fragment renders the user actions for it.
            builder.AddAttribute(32, "ChildContent", (RenderFragment<AuthenticationState>)(context => userActions => RenderUserActions(userActions, context)));
            builder.CloseComponent();
        }

        /// <summary>
        /// Anzeigename, Home- und Logout-Button des angemeldeten Nutzers
        /// </summary>
        private void RenderUserActions(RenderTreeBuilder builder, AuthenticationState context) {
            builder.OpenComponent<MudText>(0);
            builder.AddAttribute(1, "Typo", Typo.h6);
            builder.AddAttribute(2, "Class", "ml-10 mr-10");
            // The "as" cast yields null for identities that are not a ClaimsIdentity, and
            // GetAcronym then returns an empty string.
            builder.AddAttribute(3, "ChildContent", (RenderFragment)(acronym => acronym.AddContent(0, GetAcronym(context.User.Identity as ClaimsIdentity))));
            builder.CloseComponent();

            // The home button is shown only together with the navigation menu.
            if (MenuEnabled) {
                builder.OpenComponent<MudIconButton>(10);
                builder.AddAttribute(11, "Icon", HomeIcon);
                builder.AddAttribute(12, "Color", Color.Inherit);
                builder.AddAttribute(13, "Href", "/");
                builder.CloseComponent();
            }

            builder.OpenComponent<MudTooltip>(20);
            builder.AddAttribute(21, "Text", "Abmelden");
            builder.AddAttribute(22, "ChildContent", (RenderFragment)(tooltip => {
                tooltip.OpenComponent<MudIconButton>(0);
                tooltip.AddAttribute(1, "Icon", LogoutIcon);
                tooltip.AddAttribute(2, "Color", Color.Inherit);
                // OnLogout returns a Task, and the EventCallback awaits it before the component
                // re-renders.
                tooltip.AddAttribute(3, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, OnLogout));
                tooltip.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Inhalt des Navigationsmenüs
        /// </summary>
        private void RenderDrawer(RenderTreeBuilder builder) {
            // The column flex container stacks the drawer header above the navigation menu.
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "d-flex flex-column");

            builder.OpenComponent<MudDrawerHeader>(2);
            builder.AddAttribute(3, "ChildContent", (RenderFragment)(header => {
                header.OpenComponent<MudText>(0);
                header.AddAttribute(1, "Typo", Typo.h6);
                header.AddAttribute(2, "ChildContent", (RenderFragment)(text => text.AddContent(0, "alea.schule")));
                header.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<MudNavMenu>(4);
            builder.AddAttribute(5, "ChildContent", (RenderFragment)RenderNavMenu);
            builder.CloseComponent();

            builder.CloseElement();
        }

        private void RenderNavMenu(RenderTreeBuilder builder) {
            builder.OpenElement(0, "div");
            // A click anywhere inside this div, including on the link it wraps, closes the drawer
            // through SetDrawer.
            builder.AddAttribute(1, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => SetDrawer(false)));
            builder.OpenComponent<MudNavLink>(2);
            builder.AddAttribute(3, "Icon", LoginIcon);
            builder.AddAttribute(4, "IconColor", Color.Dark);
            // With NavLinkMatch.All the root link is highlighted only on "/" itself; the links
            // below use Prefix, so they also stay highlighted on deeper paths.
            builder.AddAttribute(5, "Match", NavLinkMatch.All);
            builder.AddAttribute(6, "Href", "/");
            builder.AddAttribute(7, "ChildContent", (RenderFragment)(link => link.AddMarkupContent(0, "Anmeldung für Lernende")));
            builder.CloseComponent();
            builder.CloseElement();

            builder.OpenComponent<MudDivider>(10);
            builder.AddAttribute(11, "Class", "my-2");
            builder.CloseComponent();

            // One wrapper div covers both legal links, so clicking either one closes the drawer.
            builder.OpenElement(20, "div");
            builder.AddAttribute(21, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => SetDrawer(false)));

            builder.OpenComponent<MudNavLink>(22);
            builder.AddAttribute(23, "Icon", PrivacyIcon);
            builder.AddAttribute(24, "IconColor", Color.Dark);
            builder.AddAttribute(25, "Match", NavLinkMatch.Prefix);
            builder.AddAttribute(26, "Href", "/datenschutz");
            builder.AddAttribute(27, "ChildContent", (RenderFragment)(link => link.AddMarkupContent(0, "Datenschutzerklärung")));
            builder.CloseComponent();

            builder.OpenComponent<MudNavLink>(30);
            builder.AddAttribute(31, "Icon", InfoIcon);
            builder.AddAttribute(32, "IconColor", Color.Dark);
            builder.AddAttribute(33, "Match", NavLinkMatch.Prefix);
            builder.AddAttribute(34, "Href", "/impressum");
            builder.AddAttribute(35, "ChildContent", (RenderFragment)(link => link.AddContent(0, "Impressum")));
            builder.CloseComponent();

            builder.CloseElement();
        }

        /// <summary>
        /// Fußzeile mit Seitentitel und rechtlichen Links
        /// </summary>
        private void RenderFooter(RenderTreeBuilder builder) {
            builder.OpenComponent<MudText>(0);
            builder.AddAttribute(1, "Typo", Typo.h6);
            // Title is whatever a page last set; when it is null, the text is empty.
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(title => title.AddContent(0, Title)));
            builder.CloseComponent();

            builder.OpenComponent<MudSpacer>(3);
            builder.CloseComponent();

            // The same legal pages as in the drawer are linked here, so they stay reachable even
            // when MenuEnabled is false.
            builder.OpenComponent<MudLink>(10);
            builder.AddAttribute(11, "Typo", Typo.h6);
            builder.AddAttribute(12, "Class", "pl-8");
            builder.AddAttribute(13, "Style", FooterLinkStyle);
            builder.AddAttribute(14, "Underline", Underline.None);
            builder.AddAttribute(15, "Href", "/datenschutz");
            builder.AddAttribute(16, "ChildContent", (RenderFragment)(link => link.AddMarkupContent(0, "Datenschutzerklärung")));
            builder.CloseComponent();

            builder.OpenComponent<MudLink>(20);
            builder.AddAttribute(21, "Typo", Typo.h6);
            builder.AddAttribute(22, "Class", "pl-8");
            builder.AddAttribute(23, "Style", FooterLinkStyle);
            builder.AddAttribute(24, "Underline", Underline.None);
            builder.AddAttribute(25, "Href", "/impressum");
            builder.AddAttribute(26, "ChildContent", (RenderFragment)(link => link.AddContent(0, "Impressum")));
            builder.CloseComponent();
        }
    }
}
