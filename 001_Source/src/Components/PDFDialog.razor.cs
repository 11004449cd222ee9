/*
 * Shows a PDF in a dialog with a title, a cancel button, a print button and an optional action
 * button supplied by the caller. OnInitialized turns PdfData into a base64 data URL when no Url is
 * given and cleans FileName; BuildRenderTree passes both to a PdfComponent and captures it so
 * Print can call into it. Viewer events become backend log entries suffixed with LogSuffix. While
 * Action runs, isRunningAction swaps the viewer for a skeleton and disables the buttons; Action
 * receives this dialog, so it can call UpdateUrlFromPdfData to show a new document once the flag
 * clears.
 */
using Alea.Client.Shared.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using MudBlazor;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http.Headers;

namespace Alea.Client.Shared.Components;

[SuppressMessage("Style", "MUD0002:Use set params instead of on param set override",
	Justification = "<Ausstehend>")]
public class PDFDialog: DialogBase
{
	private const string PdfIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M20 2H8c-1.1 0-2 .9-2 2v12c0 1.1.9 2 2 2h12c1.1 0 2-.9 2-2V4c0-1.1-.9-2-2-2zm-8.5 7.5c0 .83-.67 1.5-1.5 1.5H9v2H7.5V7H10c.83 0 1.5.67 1.5 1.5v1zm5 2c0 .83-.67 1.5-1.5 1.5h-2.5V7H15c.83 0 1.5.67 1.5 1.5v3zm4-3H19v1h1.5V11H19v2h-1.5V7h3v1.5zM9 9.5h1v-1H9v1zM4 6H2v14c0 1.1.9 2 2 2h14v-2H4V6zm10 5.5h1v-3h-1v3z\"/>";

	/// <summary>
	/// True only while OnActionClick awaits Action; BuildRenderTree reads it.
	/// </summary>
	private bool isRunningAction = false;
	/// <summary>
	/// Set by the reference capture in BuildRenderTree, so it stays null until the viewer has
	/// rendered once.
	/// </summary>
	private PdfComponent pdfComponent = default!;

	[Inject]
	private IJSRuntime Runtime { get; set; } = default!;

	[Inject]
	private HttpClient HttpClient { get; set; } = default!;

	[Parameter]
    public string Title { get; set; } = string.Empty;

	[Parameter]
	public string Url { get; set; } = string.Empty;

	[Parameter]
	public byte[] PdfData { get; set; } = Array.Empty<byte>();

	[Parameter]
	public string FileName { get; set; } = string.Empty;

	[Parameter]
	public string LogSuffix { get; set; } = string.Empty;

	[Parameter]
	public Func<PDFDialog, Task>? Action { get; set; }

	[Parameter]
	public string ActionIcon { get; set; } = string.Empty;

	[Parameter]
	public string ActionText { get; set; } = string.Empty;

	[Parameter]
	public Color ActionColor { get; set; }

	/// <summary>
	/// Runs once per instance, so a later change to PdfData alone does not rebuild Url.
	/// </summary>
	protected override void OnInitialized()
	{
		if (string.IsNullOrWhiteSpace(Url))
		{
			UpdateUrlFromPdfData(PdfData);
		}

		// Each character invalid in a file name becomes an underscore, e.g. "a/b.pdf" becomes
		// "a_b.pdf".
		foreach (var invalid in Path.GetInvalidFileNameChars())
            {
                FileName = FileName.Replace(invalid, '_');
            }
	}

	/// <summary>
	/// Base64 turns every three bytes into four characters, so a 3 MB file gives a Url of about 4
	/// MB. Setting Url does not re-render by itself.
	/// </summary>
	public void UpdateUrlFromPdfData(byte[] pdfData)
	{
		Url = "data:application/pdf;base64," + Convert.ToBase64String(pdfData);
	}

	/// <summary>
	/// Item1 picks the log event; Print and Download log no detail, while Find, Zoom and Page
	/// forward Item2. Other actions are not logged.
	/// </summary>
	private void OnPdfComponentEvent((PdfComponentAction, string) arg)
	{
		switch (arg.Item1)
		{
			case PdfComponentAction.Print:
				logger.LogToBackend("RequestPrint" + LogSuffix, string.Empty);
				break;
			case PdfComponentAction.Download:
				logger.LogToBackend("RequestDownload" + LogSuffix, string.Empty);
				break;
			case PdfComponentAction.Find:
				logger.LogToBackend("RequestFind" + LogSuffix, arg.Item2);
				break;

			case PdfComponentAction.Zoom:
				logger.LogToBackend("RequestZoom" + LogSuffix, arg.Item2);
				break;

			case PdfComponentAction.Page:
				logger.LogToBackend("RequestPage" + LogSuffix, arg.Item2);
				break;
		}
	}

	/// <summary>
	/// The null-conditional covers a click before the reference has been captured.
	/// </summary>
	private void Print()
	{
		pdfComponent?.Print();
	}

	/// <summary>
	/// Does nothing without an Action. StateHasChanged before the await shows the skeleton and
	/// disabled buttons during the action; the finally block clears the flag and re-renders even if
	/// the action throws, and the exception still propagates.
	/// </summary>
	private async Task OnActionClick()
	{
		if(Action is not null)
		{
			isRunningAction = true;
			StateHasChanged();
			try
			{
				await Action.Invoke(this);
			}
			finally
			{
				isRunningAction = false;
				StateHasChanged();
			}
		}
	}

	protected override void BuildRenderTree(RenderTreeBuilder builder)
	{
		builder.OpenComponent<MudDialog>(0);
		builder.AddAttribute(1, "TitleContent", (RenderFragment)(title =>
		{
			title.OpenComponent<MudText>(2);
			title.AddComponentParameter(3, "Typo", Typo.h6);
			title.AddAttribute(4, "ChildContent", (RenderFragment)(text =>
			{
				text.OpenComponent<MudIcon>(5);
				text.AddComponentParameter(6, "Icon", PdfIcon);
				text.AddComponentParameter(7, "Class", "mr-3 mb-n1");
				text.CloseComponent();
				text.AddMarkupContent(8, "\r\n            ");
				text.AddContent(9, Title);
			}));
			title.CloseComponent();
		}));
		builder.AddAttribute(10, "DialogContent", (RenderFragment)(content =>
		{
			// Returning here leaves the PdfComponent out of the tree, so it is disposed and a new
			// one is built, and captured again, after the action ends.
			if (isRunningAction)
			{
				content.OpenComponent<MudSkeleton>(11);
				content.AddComponentParameter(12, "Height", "75vh");
				content.AddComponentParameter(13, "Animation", Animation.Pulse);
				content.AddComponentParameter(14, "SkeletonType", SkeletonType.Rectangle);
				content.CloseComponent();
				return;
			}

			content.OpenComponent<PdfComponent>(15);
			content.AddComponentParameter(16, "Size", Size.Medium);
			content.AddComponentParameter(17, "FileName", FileName);
			content.AddComponentParameter(18, "Url", Url);
			content.AddComponentParameter(19, "Height", "75vh");
			// Created with this as receiver, so the dialog re-renders after each viewer event.
			content.AddComponentParameter(20, "Event",
				EventCallback.Factory.Create<(PdfComponentAction, string)>(this, OnPdfComponentEvent));
			content.AddComponentReferenceCapture(21, component => pdfComponent = (PdfComponent)component);
			content.CloseComponent();
		}));
		builder.AddAttribute(22, "DialogActions", (RenderFragment)(actions =>
		{
			actions.OpenComponent<MudButton>(23);
			actions.AddComponentParameter(24, "Color", Color.Default);
			actions.AddComponentParameter(25, "Variant", Variant.Outlined);
			actions.AddComponentParameter(26, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Ok(null)));
			actions.AddComponentParameter(27, "Class", "my-2");
			actions.AddComponentParameter(28, "Disabled", isRunningAction);
			actions.AddAttribute(29, "ChildContent", (RenderFragment)(text => text.AddContent(30, "Abbrechen")));
			actions.CloseComponent();
			actions.AddMarkupContent(31, "\r\n        ");
			actions.OpenComponent<MudSpacer>(32);
			actions.CloseComponent();

			// The action button appears only when Action is set.
			if (Action is not null)
			{
				actions.OpenComponent<MudButton>(33);
				actions.AddComponentParameter(34, "Color", ActionColor);
				actions.AddComponentParameter(35, "StartIcon", ActionIcon);
				actions.AddComponentParameter(36, "Variant", Variant.Filled);
				actions.AddComponentParameter(37, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, OnActionClick));
				actions.AddComponentParameter(38, "Disabled", isRunningAction);
				actions.AddAttribute(39, "ChildContent", (RenderFragment)(text => text.AddContent(40, ActionText)));
				actions.CloseComponent();
			}

			actions.OpenComponent<MudButton>(41);
			actions.AddComponentParameter(42, "Color", Color.Secondary);
			actions.AddComponentParameter(43, "Variant", Variant.Filled);
			actions.AddComponentParameter(44, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Print));
			actions.AddComponentParameter(45, "Disabled", isRunningAction);
			actions.AddAttribute(46, "ChildContent", (RenderFragment)(text => text.AddContent(47, "Drucken")));
			actions.CloseComponent();
		}));
		builder.CloseComponent();
	}
}
