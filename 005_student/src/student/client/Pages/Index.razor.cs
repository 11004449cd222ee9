/*
 * Runs the sign-in page where a student types a run name, which is matched against their runs or,
 * for a VIDIS account, used to create a student. OnInitializedAsync reads the auth state and query
 * string, sets the static VIDIS flag on AppService, loads the student's runs unless the account is
 * a new VIDIS one, and submits a run-name query parameter at once through OnCommitRunName. That
 * method either registers a known run and moves on to the player, or creates a student and reloads
 * this page with new query parameters. BuildRenderTree shows a waiting card while IsBusy is set
 * and the entry card afterwards, where HasError marks a failed submit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using Alea.Shared.Configuration;
using Alea.Shared.Model;
using Alea.Student.Client.Services;
using Alea.Student.Client.Shared;
using Blazored.LocalStorage;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.WebUtilities;
using MudBlazor;

namespace Alea.Student.Client.Pages
{
    [Authorize(Policy = "Student")]
    [Route("/")]
    public class Index : ComponentBase
    {
        /// <summary>
        /// Inline CSS given to both the card header and the card content sections, so each section
        /// gets the same bottom border.
        /// </summary>
        private const string CardSectionStyle = "border-bottom: 1px solid rgba(0,0,0,.1);";
        /// <summary>
        /// Raw SVG element markup passed as the Icon value of the MudIcon in the shared card
        /// header.
        /// </summary>
        private const string LoginIcon = "<g><rect fill=\"none\" height=\"24\" width=\"24\"/></g><g><path d=\"M11,7L9.6,8.4l2.6,2.6H2v2h10.2l-2.6,2.6L11,17l5-5L11,7z M20,19h-8v2h8c1.1,0,2-0.9,2-2V5c0-1.1-0.9-2-2-2h-8v2h8V19z\"/></g>";
        /// <summary>
        /// Raw SVG markup used twice, beside the text field and inline in the instruction text, so
        /// both places show the same icon.
        /// </summary>
        private const string KeyIcon = "<g><rect fill=\"none\" height=\"24\" width=\"24\"/></g><g><path d=\"M21,10h-8.35C11.83,7.67,9.61,6,7,6c-3.31,0-6,2.69-6,6s2.69,6,6,6c2.61,0,4.83-1.67,5.65-4H13l2,2l2-2l2,2l4-4.04L21,10z M7,15c-1.65,0-3-1.35-3-3c0-1.65,1.35-3,3-3s3,1.35,3,3C10,13.65,8.65,15,7,15z\"/></g>";

        /// <summary>
        /// Awaited once in OnInitializedAsync to read the "studentId" claim.
        /// </summary>
        [CascadingParameter] protected Task<AuthenticationState> authenticationStateTask { get; set; }
        [Inject] public AppService AppService { get; set; }
        [Inject] public RunService RunService { get; set; }
        [Inject] public StudyService StudyService { get; set; }
        [Inject] public NavigationManager NavigationManager { get; set; }
        [Inject] public AleaServicesConfig Config { get; set; }
        [Inject] public ILocalStorageService LocalStorageService { get; set; }

        /// <summary>
        /// Holds the text field's current value and is read when the button is clicked.
        /// </summary>
        public string RunName { get; set; } = string.Empty;
        /// <summary>
        /// Comes from the "studentId" claim or, if that is blank, from the "studentId" query
        /// parameter.
        /// </summary>
        public string StudentId { get; set; } = string.Empty;
        /// <summary>
        /// Starts true so that the first render, which happens before OnInitializedAsync finishes,
        /// shows the waiting card.
        /// </summary>
        public bool IsBusy { get; set; } = true;
        /// <summary>
        /// True for a VIDIS account that has no student id yet; in that case the runs are not
        /// loaded.
        /// </summary>
        public bool IsNewVidisStudent { get; set; } 
        /// <summary>
        /// Starts as an empty list so the lookup in OnCommitRunName works even when GetMyRuns is
        /// skipped.
        /// </summary>
        public List<Run> MyRuns { get; set; } = new List<Run>();
        /// <summary>
        /// Drives the text field's Error flag. It is set by each failed submit and cleared only
        /// when the next submit starts.
        /// </summary>
        private bool HasError { get; set; }

        protected override async Task OnInitializedAsync()
        {
            // The query string of this absolute URI is parsed separately for "studentId" and for
            // "run-name".
            var url = NavigationManager.ToAbsoluteUri(NavigationManager.Uri);
            var authState = await authenticationStateTask;
            // Stored in a static property, so the value is shared by every AppService instance;
            // OnCommitRunName reads it later to choose its branch.
            AppService.IsVidisStudent = await AppService.IsVidisAccount();
            StudentId = authState.User.FindFirst("studentId")?.Value ?? string.Empty;
            // The claim takes precedence. The query value is used only when the claim is missing
            // or blank, which is how the reload after AddVidisStudent passes on the new id.
            if (string.IsNullOrWhiteSpace(StudentId) && QueryHelpers.ParseQuery(url.Query).TryGetValue("studentId", out var studentId))
            {
                // The parsed value may hold several entries; only the first one is used, and it is
                // null when there are none.
                var id = studentId.FirstOrDefault();
                if (id != null)
                {
                    StudentId = id;
                }
            }
            // Example: a VIDIS account with no claim and no query id gives true, so MyRuns stays
            // empty and any submitted name takes the AddVidisStudent branch.
            IsNewVidisStudent = AppService.IsVidisStudent && string.IsNullOrWhiteSpace(StudentId);
            if (!IsNewVidisStudent)
            {
                MyRuns = await RunService.GetMyRuns();
            }
            // A run-name parameter makes the page submit that name without user input, both for
            // direct links and for the reload after a student is created.
            if (QueryHelpers.ParseQuery(url.Query).TryGetValue("run-name", out var runName))
            {
                var name = runName.FirstOrDefault();
                if (name != null)
                {
                    // OnCommitRunName is async void and is not awaited, so the lines below run as
                    // soon as it reaches its first await. Any error it finds is shown later
                    // through its own StateHasChanged calls.
                    OnCommitRunName(name);
                }
            }
            IsBusy = false;
            StateHasChanged();
        }

        /// <summary>
        /// Registers a run or creates a VIDIS student for the given name. Every failure sets
        /// HasError and re-renders instead of throwing, and each success ends in a navigation.
        /// </summary>
        private async void OnCommitRunName(string runName)
        {
            // A blank or whitespace name is ignored and does not set HasError.
            if (string.IsNullOrWhiteSpace(runName))
            {
                return;
            }
            HasError = false;
            // The match is an exact, case-sensitive comparison of names; if two runs share a name,
            // the first one is used.
            var run = MyRuns.FirstOrDefault(r => r.Name == runName);
            if (run != null)
            {
                // The run must be registered to the account before leaving for the player. If that
                // fails, the page stays here and shows the error text.
                if (!await RunService.RegisterRunToStudentAccount(run.Id, run.StudyId))
                {
                    HasError = true;
                    StateHasChanged();
                    return;
                }
                // forceLoad and replace are both false, so the navigation to the configured player
                // URL adds a history entry.
                NavigationManager.NavigateTo(Config.PlayerUrl, false, false);
            }
            else
            {
                // A name that matches none of the student's runs may create a student only for a
                // VIDIS account; any other account gets the error.
                if (AppService.IsVidisStudent)
                {
                    var studentId = await RunService.AddVidisStudent(runName);
                    // Null means RunService caught and logged an ApiException.
                    if (studentId == null)
                    {
                        HasError = true;
                        StateHasChanged();
                        return;
                    }
                    // Removes every local storage entry before the page reloads.
                    await LocalStorageService.ClearAsync();
                    // Example: run name "ab 1" and id "s7" give "/?run-name=ab%201&studentId=s7".
                    // forceLoad true reloads the app, and OnInitializedAsync then takes the id
                    // from the query, loads the runs and submits the name again.
                    NavigationManager.NavigateTo("/?run-name=" + Uri.EscapeDataString(runName) + "&studentId=" + Uri.EscapeDataString(studentId), true);
                }
                else
                {
                    // A non-VIDIS student typed a name that is not among their runs.
                    HasError = true;
                    StateHasChanged();
                }
            }
        }

        /// <summary>
        /// Sequence numbers are fixed literals that Blazor uses to match positions between renders.
        /// A new element needs its own constant number that is unique within the same builder or
        /// lambda.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<PageTitle>(0);
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(title => title.AddContent(2, "Alea.schule | Anmeldung für Lernende")));
            builder.CloseComponent();

            builder.OpenComponent<LayoutSetter>(3);
            builder.AddAttribute(4, "Title", "Anmeldung für Lernende");
            // An empty fragment, so LayoutSetter gets no site actions for this page.
            builder.AddAttribute(5, "SiteActions", (RenderFragment)(actions => { }));
            builder.CloseComponent();

            builder.OpenComponent<MudContainer>(6);
            builder.AddAttribute(7, "MaxWidth", MaxWidth.ExtraLarge);
            builder.AddAttribute(8, "Style", "min-width: 960px;");
            builder.AddAttribute(9, "Class", "mb-6");
            // IsBusy decides which card fragment is rendered, and it switches once
            // OnInitializedAsync clears it.
            builder.AddAttribute(10, "ChildContent", IsBusy ? new RenderFragment(RenderBusyCard) : new RenderFragment(RenderRunNameCard));
            builder.CloseComponent();
        }

        /// <summary>
        /// Builds the header that both cards share: a row with the heading text on one side and the
        /// icon on the other.
        /// </summary>
        private void RenderCardHeader(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudCardHeader>(0);
            builder.AddAttribute(1, "Style", CardSectionStyle);
            builder.AddAttribute(2, "CardHeaderContent", (RenderFragment)(header =>
            {
                header.OpenComponent<MudStack>(3);
                header.AddAttribute(4, "Row", true);
                header.AddAttribute(5, "Justify", (Justify?)Justify.SpaceBetween);
                header.AddAttribute(6, "AlignItems", (AlignItems?)AlignItems.Center);
                header.AddAttribute(7, "ChildContent", (RenderFragment)(stack =>
                {
                    stack.OpenComponent<MudText>(8);
                    stack.AddAttribute(9, "Typo", Typo.h2);
                    stack.AddAttribute(10, "ChildContent", (RenderFragment)(text => text.AddContent(11, "Anmeldung für Lernende")));
                    stack.CloseComponent();
                    stack.OpenComponent<MudIcon>(12);
                    stack.AddAttribute(13, "Icon", LoginIcon);
                    stack.AddAttribute(14, "Color", Color.Default);
                    stack.CloseComponent();
                }));
                header.CloseComponent();
            }));
            builder.CloseComponent();
        }

        private void RenderBusyCard(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudCard>(0);
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(card =>
            {
                // The shared header fragment is inserted as the first child of the card.
                card.AddContent(2, new RenderFragment(RenderCardHeader));
                card.OpenComponent<MudCardContent>(3);
                card.AddAttribute(4, "Style", CardSectionStyle);
                card.AddAttribute(5, "ChildContent", (RenderFragment)(content =>
                {
                    content.OpenComponent<MudAlert>(6);
                    content.AddAttribute(7, "Severity", Severity.Info);
                    content.AddAttribute(8, "Class", "ma-4");
                    content.AddAttribute(9, "ChildContent", (RenderFragment)(alert =>
                    {
                        alert.OpenComponent<MudText>(10);
                        alert.AddAttribute(11, "Typo", Typo.body1);
                        alert.AddAttribute(12, "ChildContent", (RenderFragment)(text => text.AddContent(13, "Bitte warten...")));
                        alert.CloseComponent();
                    }));
                    content.CloseComponent();
                }));
                card.CloseComponent();
            }));
            builder.CloseComponent();
        }

        private void RenderRunNameCard(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudCard>(0);
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(card =>
            {
                card.AddContent(2, new RenderFragment(RenderCardHeader));

                card.OpenComponent<MudCardContent>(3);
                card.AddAttribute(4, "Style", CardSectionStyle);
                card.AddAttribute(5, "ChildContent", (RenderFragment)(content =>
                {
                    // The flex row keeps the icon and the text field side by side on a shared
                    // baseline.
                    content.OpenElement(6, "div");
                    content.AddAttribute(7, "class", "d-flex flex-grow-1 gap-2 align-baseline");
                    content.OpenComponent<MudIcon>(8);
                    content.AddAttribute(9, "Size", Size.Medium);
                    content.AddAttribute(10, "Icon", KeyIcon);
                    content.CloseComponent();
                    content.OpenComponent<MudTextField<string>>(11);
                    content.AddAttribute(12, "AutoFocus", true);
                    content.AddAttribute(13, "Margin", Margin.Dense);
                    content.AddAttribute(14, "Style", "font-family: 'Courier New', Courier, monospace; font-size: 42px;");
                    content.AddAttribute(15, "HelperText", "Bitte schreibe alle Zeichen genauso ab, wie Sie Dir von der Lehrkraft mitgeteilt wurden.");
                    // HasError shows ErrorText under the field after a failed submit; typing does
                    // not clear it.
                    content.AddAttribute(16, "Error", HasError);
                    content.AddAttribute(17, "ErrorText", "Das eingegebene Test-Kennwort ist ungültig.");
                    content.AddAttribute(18, "Label", "Test-Kennwort");
                    content.AddAttribute(19, "Value", RunName);
                    // Value and ValueChanged together form the two-way binding. Creating the
                    // callback with this as receiver makes the page re-render after RunName is
                    // updated.
                    content.AddAttribute(20, "ValueChanged", EventCallback.Factory.Create<string>(this, (string value) => { RunName = value; }));
                    content.CloseComponent();
                    content.CloseElement();

                    content.OpenComponent<MudText>(21);
                    content.AddAttribute(22, "Class", "ma-4");
                    content.AddAttribute(23, "ChildContent", (RenderFragment)(text =>
                    {
                        // AddMarkupContent inserts raw HTML, so the br and b tags in the following
                        // markup become elements rather than visible text.
                        text.AddMarkupContent(24, "Tippe das Kennwort Deines Tests in das Feld unter „Test-Kennwort“ (neben dem ");
                        text.OpenComponent<MudIcon>(25);
                        text.AddAttribute(26, "Size", Size.Small);
                        text.AddAttribute(27, "Icon", KeyIcon);
                        text.AddAttribute(28, "Class", "pt-1");
                        text.CloseComponent();
                        text.AddMarkupContent(29, "-Zeichen).<br><br>\r\n                    Wenn Du damit fertig bist, klicke auf „<b>Weiter</b>“.");
                    }));
                    content.CloseComponent();
                }));
                card.CloseComponent();

                card.OpenComponent<MudCardActions>(30);
                card.AddAttribute(31, "ChildContent", (RenderFragment)(actions =>
                {
                    actions.OpenComponent<MudSpacer>(32);
                    actions.CloseComponent();
                    actions.OpenComponent<MudButton>(33);
                    // The lambda reads RunName when the click happens, so it submits whatever the
                    // field holds at that moment.
                    actions.AddAttribute(34, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnCommitRunName(RunName)));
                    actions.AddAttribute(35, "Color", Color.Secondary);
                    actions.AddAttribute(36, "Variant", Variant.Filled);
                    actions.AddAttribute(37, "ChildContent", (RenderFragment)(button => button.AddContent(38, "Weiter")));
                    actions.CloseComponent();
                }));
                card.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
