using System;
using SoftwareDriven.PdfJs.Blazor;

namespace Alea.Client.Shared.Components;

/// <summary>
///     Benachrichtigt über den Fortschritt beim Drucken eines PDFs.
/// </summary>
public class PdfPrintProgressNotification {
    /// <summary>
    ///     Zuletzt empfangener Wert.
    /// </summary>
    public PdfVM PdfVM { get; private set; } = new();

    /// <summary>
    ///     Ereignis, wenn der Fortschritt geändert wurde.
    /// </summary>
    public event EventHandler? ProgressUpdated;

    /// <summary>
    ///     Setzt einen neuen Wert.
    /// </summary>
    public void Set(PdfVM pdfVM) {
        // The value is stored before the event fires, so handlers that read PdfVM see the new
        // value.
        PdfVM = pdfVM;
        ProgressUpdated?.Invoke(this, EventArgs.Empty);
    }
}
