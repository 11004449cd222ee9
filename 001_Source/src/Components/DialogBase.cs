/*
 * Base for MudBlazor dialog components. It logs an open event with the concrete dialog's type name
 * on initialization, and a close event tagged OK or Cancel just before it closes or cancels the
 * cascaded dialog instance.
 */
using Alea.Client.Shared.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Logging;
using MudBlazor;

namespace Alea.Client.Shared.Components;

public class DialogBase : ComponentBase {
    [CascadingParameter]
    protected MudDialogInstance? MudDialog { get; set; }

    [Inject]
    public ILogger<DialogBase>? logger { get; set; }

    protected override void OnInitialized() {
        base.OnInitialized();
        logger.LogToBackend("DialogPageOpen", GetType().Name);
    }

    /// <summary>
    /// With no result given, the parameterless Close overload is used instead of passing null.
    /// </summary>
    public void Ok(DialogResult? result = null) {
        logger.LogToBackend("DialogPageClose", GetType().Name + "/OK");
        if (result != null)
            MudDialog?.Close(result);
        else
            MudDialog?.Close();
    }

    public void Cancel() {
        logger.LogToBackend("DialogPageClose", GetType().Name + "/Cancel");
        MudDialog?.Cancel();
    }
}
