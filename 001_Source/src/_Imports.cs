/*
 * Component whose render tree only calls the base implementation, so it renders nothing of its
 * own.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Alea.Client.Shared {
    public class _Imports : ComponentBase {
        protected override void BuildRenderTree(RenderTreeBuilder builder) {
            base.BuildRenderTree(builder);
        }
    }
}
