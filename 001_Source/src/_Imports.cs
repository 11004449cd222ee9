namespace Alea.Client.Shared {
    public class _Imports : Microsoft.AspNetCore.Components.ComponentBase {
        protected override void BuildRenderTree(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder) {
            base.BuildRenderTree(__builder);
        }
    }
}
