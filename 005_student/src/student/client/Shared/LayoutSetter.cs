using Microsoft.AspNetCore.Components;

namespace Alea.Student.Client.Shared
{
    /// <summary>
    /// Setzt Titel und Aktionen der Seite im <see cref="MainLayout"/>
    /// </summary>
    public class LayoutSetter : ComponentBase
    {
        [CascadingParameter]
        public MainLayout Layout { get; set; }

        [Parameter]
        public string Title { get; set; }

        [Parameter]
        public RenderFragment SiteActions { get; set; }

        protected override void OnParametersSet()
        {
            // das Layout gibt sich bei jedem Aufbau neu weiter: nur Änderungen übernehmen, sonst baut es sich endlos neu auf
            if (Layout.Title == Title && Layout.SiteActions == SiteActions)
            {
                return;
            }
            Layout.Title = Title;
            Layout.SiteActions = SiteActions;
            Layout.Update();
        }
    }
}
