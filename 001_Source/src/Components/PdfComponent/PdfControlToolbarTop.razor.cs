/*
 * Helpers that render a MudBlazor MudTextField<T> into a render tree, with T inferred from the
 * value and callback arguments so one call works for any value type. Each helper opens the
 * component, adds its parameters in a fixed order using the sequence number passed for each one,
 * and then closes it. The first helper sets typography, variant, label and margin. The second sets
 * variant, margin, full width, CSS class and inline style.
 */
using System.Net.Http;
using System.Web;
using System.Linq.Expressions;
using Alea.Client.Shared.Services;
using Alea.Shared.Model;
using Alea.Shared.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Logging;
using MudBlazor;
using SoftwareDriven.PdfJs.Blazor;


namespace __Blazor.Alea.Client.Shared.Components.PdfComponent {
    #pragma warning disable 219, 612, 618
    #line hidden
    internal static class TypeInference {
        /// <summary>
        /// Value and ValueChanged share T, so the callback's type must match the value's type for
        /// inference to succeed. The sequence numbers passed in must stay the same across renders
        /// so the renderer can diff the frames.
        /// </summary>
        public static void CreateMudTextField_0<T>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, int __seq0, object __arg0, int __seq1, global::MudBlazor.Variant __arg1, int __seq2, string __arg2, int __seq3, global::MudBlazor.Margin __arg3, int __seq4, T __arg4, int __seq5, global::Microsoft.AspNetCore.Components.EventCallback<T> __arg5)
        {
        __builder.OpenComponent<global::MudBlazor.MudTextField<T>>(seq);
        __builder.AddComponentParameter(__seq0, "Typo", __arg0);
        __builder.AddComponentParameter(__seq1, "Variant", (object)__arg1);
        __builder.AddComponentParameter(__seq2, "Label", (object)__arg2);
        __builder.AddComponentParameter(__seq3, "Margin", (object)__arg3);
        __builder.AddComponentParameter(__seq4, "Value", (object)__arg4);
        __builder.AddComponentParameter(__seq5, "ValueChanged", (object)__arg5);
        // Every OpenComponent needs a matching CloseComponent, or the frames added after it would
        // be nested inside this text field.
        __builder.CloseComponent();
        }
        public static void CreateMudTextField_1<T>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, int __seq0, global::MudBlazor.Variant __arg0, int __seq1, global::MudBlazor.Margin __arg1, int __seq2, bool __arg2, int __seq3, string __arg3, int __seq4, string __arg4, int __seq5, T __arg5, int __seq6, global::Microsoft.AspNetCore.Components.EventCallback<T> __arg6)
        {
        __builder.OpenComponent<global::MudBlazor.MudTextField<T>>(seq);
        __builder.AddComponentParameter(__seq0, "Variant", (object)__arg0);
        __builder.AddComponentParameter(__seq1, "Margin", (object)__arg1);
        __builder.AddComponentParameter(__seq2, "FullWidth", (object)__arg2);
        __builder.AddComponentParameter(__seq3, "Class", (object)__arg3);
        __builder.AddComponentParameter(__seq4, "Style", (object)__arg4);
        __builder.AddComponentParameter(__seq5, "Value", (object)__arg5);
        __builder.AddComponentParameter(__seq6, "ValueChanged", (object)__arg6);
        __builder.CloseComponent();
        }
    }
}
#pragma warning restore 219, 612, 618
