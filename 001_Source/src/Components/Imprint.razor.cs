/*
 * Renders a fixed German legal notice page as a column of MudText blocks. Each block is either an
 * italic heading in h6 style or a body paragraph, and some paragraphs hold bulleted lists,
 * line-broken contact blocks or two in-app links. All text is literal markup in the code, with no
 * parameters, injected services or state, so every render produces the same output. The only
 * ordering rule comes from Blazor's render tree: every component opened must be closed in order,
 * and sequence numbers rise in source order across the outer builder and the nested child-content
 * builders.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace Alea.Client.Shared.Components;
/// <summary>
/// Derives straight from ComponentBase and overrides only BuildRenderTree, so there are no
/// lifecycle hooks, parameters or events. Changing the page means editing the string literals and
/// block calls below.
/// </summary>
public class Imprint : ComponentBase 
{
    /// <summary>
    /// Every block follows the same four steps: open a MudText, set its parameters, attach a
    /// ChildContent fragment, then close it. A whitespace markup frame follows each block, and the
    /// next block repeats the pattern.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Sequence numbers are hard-coded constants. The renderer pairs frames between renders by
        // these numbers, so they must stay literal and rise in source order; a number computed at
        // runtime or reused for a different frame would mismatch frames during diffing.
        builder.OpenComponent<MudText>(0);
        // Typo.h6 marks section headings; body paragraphs leave Typo unset and get MudText's
        // default body style.
        builder.AddComponentParameter(1, "Typo", Typo.h6);
        // MudBlazor spacing utility classes: mb-4 adds bottom margin, and mt-6 on some headings
        // adds extra space above a new major section.
        builder.AddComponentParameter(2, "Class", "mb-4");
        // The cast to RenderFragment gives the lambda a delegate type. MudText invokes it with its
        // own builder, here named text, when it renders its body, and numbering continues from the
        // outer builder (4 follows 3).
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(text =>
        {
            // AddMarkupContent inserts the string as raw HTML, so the tags become elements rather
            // than visible text. Any literal angle bracket or ampersand added here must therefore
            // be escaped by hand.
            text.AddMarkupContent(4, "<i>Verantwortlich für die Plattform alea.schule</i>");
        }));
        // Each CloseComponent pairs with the nearest open component; leaving one out would nest
        // every following block inside this heading.
        builder.CloseComponent();
        // Whitespace-only markup between sibling blocks yields text nodes that have no visible
        // effect between these block-level elements.
        builder.AddMarkupContent(5, "\r\n");
        builder.OpenComponent<MudText>(6);
        builder.AddComponentParameter(7, "Class", "mb-4");
        builder.AddAttribute(8, "ChildContent", (RenderFragment)(text =>
        {
            // One paragraph is built from two consecutive markup frames, with the italic group
            // name falling in the middle of the sentence where the second frame starts.
            text.AddMarkupContent(9, "\r\n    Für die Konzeption und Gestaltung der alea.schule Plattform und die Integration von Assessmentinstrumenten ist der Arbeitsbereich \r\n    ");
            text.AddMarkupContent(10, "<i>„Psychometrie, Bildungsdatenwissenschaften und KI“</i> (Leitung PD Dr. Max Beispiel) am Zentrum für technologiebasiertes Assessment \r\n    (TBA) des Institut Nordlicht verantwortlich.\r\n");
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(11, "\r\n");
        builder.OpenComponent<MudText>(12);
        builder.AddComponentParameter(13, "Class", "mb-4");
        builder.AddAttribute(14, "ChildContent", (RenderFragment)(text =>
        {
            text.AddMarkupContent(15, "\r\n    Institut Nordlicht, Stiftung des öffentlichen Rechts\r\n");
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(16, "\r\n");
        builder.OpenComponent<MudText>(17);
        builder.AddComponentParameter(18, "Class", "mb-4");
        builder.AddAttribute(19, "ChildContent", (RenderFragment)(text =>
        {
        // The list sets its indent and disc bullets inline, so its look does not rely on whatever
        // stylesheet rules apply to ul elements. Each item's label is bold markup inside the same
        // raw string.
        text.AddMarkupContent(20, "<ul style=\"padding-inline-start:40px; list-style-type: disc;\"><li><b>Vertreten jeweils durch:</b> Geschäftsführender Direktor Prof. Dr. Erik Muster, in Stellvertretung Direktorin Prof. Dr. Erika Muster und Geschäftsführerin Clara Platzhalter</li>\r\n        <li><b>Zuständige Aufsichtsbehörde:</b> Aufsichtsbehörde ist das Hessische Ministerium für Wissenschaft und Kunst (HMWK).</li>\r\n        <li><b>Umsatzsteuer-Identifikationsnummer gemäß §27a Umsatzsteuergesetz:</b> DE 123456789 </li></ul>");
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(21, "\r\n");
        builder.OpenComponent<MudText>(22);
        builder.AddComponentParameter(23, "Typo", Typo.h6);
        // This heading opens a second responsible-party section, so it adds a top margin as well
        // as the usual bottom margin.
        builder.AddComponentParameter(24, "Class", "mt-6 mb-4");
        builder.AddAttribute(25, "ChildContent", (RenderFragment)(text =>
        {
            text.AddMarkupContent(26, "<i>Verantwortlich für den Inhalt des „Mathe sicher können – Online-Check“</i>");
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(27, "\r\n");
        builder.OpenComponent<MudText>(28);
        builder.AddComponentParameter(29, "Class", "mb-4");
        builder.AddAttribute(30, "ChildContent", (RenderFragment)(text =>
        {
            // The line breaks inside this literal are source formatting only; the browser
            // collapses them to spaces within the paragraph.
            text.AddMarkupContent(31, "\r\n    Für den Inhalt des „Mathe sicher können – Online-Check“ ist das Zentrum Sonnenberg \r\n    (ZSB, Standort Beispielstadt unter der Leitung von Prof. Dr. Anna Beispiel) verantwortlich. Das ZSB an der Abteilung Fachbezogener Erkenntnistransfer des \r\n    Instituts Südwind (ISW).\r\n");
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(32, "\r\n");
        builder.OpenComponent<MudText>(33);
        builder.AddComponentParameter(34, "Class", "mb-4");
        builder.AddAttribute(35, "ChildContent", (RenderFragment)(text =>
        {
            text.AddMarkupContent(36, "\r\n    ISW - Institut Südwind, Stiftung des öffentlichen Rechts\r\n");
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(37, "\r\n");
        builder.OpenComponent<MudText>(38);
        builder.AddComponentParameter(39, "Class", "mb-4");
        builder.AddAttribute(40, "ChildContent", (RenderFragment)(text =>
        {
            // Same inline list styling as the first list, so both bullet lists render with
            // identical indent and markers.
            text.AddMarkupContent(41, "<ul style=\"padding-inline-start:40px; list-style-type: disc;\"><li><b>Geschäftsführender Wissenschaftlicher Direktor</b>: Prof. Dr. Peter Probe </li>\r\n        <li><b>Geschäftsführende Administrative Direktorin</b>:  Maria Platzhalter </li>\r\n        <li><b>Zuständige Aufsichtsbehörde</b>: Aufsichtsbehörde ist das für Wissenschaft zuständige Ministerium des Landes Schleswig-Holstein.</li>\r\n        <li><b>Umsatzsteuer-Identifikationsnummer gemäß §27a Umsatzsteuergesetz:</b>DE 987654321 </li></ul>");
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(42, "\r\n");
        builder.OpenComponent<MudText>(43);
        builder.AddComponentParameter(44, "Class", "mb-4");
        builder.AddAttribute(45, "ChildContent", (RenderFragment)(text =>
        {
            // The opening parenthesis is plain markup; the two links and the comma between them
            // follow inside the same paragraph, and the closing parenthesis arrives in a later
            // frame.
            text.AddMarkupContent(46, "\r\n    Informationen zum Datenschutz finden Sie in der Datenschutzerklärung (");
            // The link components are opened on the paragraph's builder (text), not the outer one,
            // so they render inline inside that paragraph.
            text.OpenComponent<MudLink>(47);
            // Href is a root-relative path, so Blazor's navigation handles the click as in-app
            // routing rather than a full page load.
            text.AddComponentParameter(48, "Href", "/datenschutz-website");
            // Each link gets its own child fragment with a further nested builder (link), which
            // carries on the same numbering.
            text.AddAttribute(49, "ChildContent", (RenderFragment)(link =>
            {
                link.AddContent(50, "Datenschutz Website");
            }));
            text.CloseComponent();
            // AddContent, unlike AddMarkupContent, HTML-encodes its string, so the separator is
            // emitted as plain text.
            text.AddContent(51, ", ");
            text.OpenComponent<MudLink>(52);
            text.AddComponentParameter(53, "Href", "/datenschutz-plattform");
            text.AddAttribute(54, "ChildContent", (RenderFragment)(link =>
            {
                link.AddContent(55, "Datenschutz Plattform");
            }));
            text.CloseComponent();
            // Closes the parenthesis opened at the start of this paragraph and ends the sentence.
            text.AddMarkupContent(56, ").\r\n");
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(57, "\r\n");
        builder.OpenComponent<MudText>(58);
        builder.AddComponentParameter(59, "Typo", Typo.h6);
        builder.AddComponentParameter(60, "Class", "mt-6 mb-4");
        builder.AddAttribute(61, "ChildContent", (RenderFragment)(text =>
        {
            // Third major heading, with the same top margin as the second for section separation.
            text.AddMarkupContent(62, "<i>Verantwortlich für den Betrieb (Diensteanbieter):</i>");
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(63, "\r\n");
        builder.OpenComponent<MudText>(64);
        builder.AddComponentParameter(65, "Class", "mb-4");
        builder.AddAttribute(66, "ChildContent", (RenderFragment)(text =>
        {
            text.AddMarkupContent(67, "\r\n    Für den Betrieb der alea.schule Plattform ist die Firma Musterbetrieb UG (haftungsbeschränkt) verantwortlich.\r\n");
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(68, "\r\n");
        builder.OpenComponent<MudText>(69);
        builder.AddComponentParameter(70, "Class", "mb-4");
        builder.AddAttribute(71, "ChildContent", (RenderFragment)(text =>
        {
            text.AddMarkupContent(72, "\r\n    Angaben gemäß § 5 TMG:\r\n");
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(73, "\r\n");
        builder.OpenComponent<MudText>(74);
        builder.AddComponentParameter(75, "Class", "mb-4");
        builder.AddAttribute(76, "ChildContent", (RenderFragment)(text =>
        {
            // The br tags give separate lines within one paragraph; without them the \r\n
            // sequences would collapse into spaces and run the lines together.
            text.AddMarkupContent(77, "\r\n    Musterbetrieb UG (haftungsbeschränkt)<br>\r\n    Musterstraße 1<br>\r\n    00000 Beispielstadt<br>\r\n    Deutschland\r\n");
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(78, "\r\n");
        builder.OpenComponent<MudText>(79);
        builder.AddComponentParameter(80, "Class", "mb-4");
        builder.AddAttribute(81, "ChildContent", (RenderFragment)(text =>
        {
            // The pipe character is literal text inside the markup and keeps both contact items on
            // one visual line.
            text.AddMarkupContent(82, "\r\n    Vertreten durch: Dr.-Ing. Hans Muster, Jan Beispiel<br>\r\n    Kontakt: Telefon +49 000 0000000 | E-Mail info@musterbetrieb.example\r\n");
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(83, "\r\n");
        builder.OpenComponent<MudText>(84);
        builder.AddComponentParameter(85, "Class", "mb-4");
        builder.AddAttribute(86, "ChildContent", (RenderFragment)(text =>
        {
            // Uses the same br pattern as the postal block: one paragraph with three stacked
            // lines.
            text.AddMarkupContent(87, "\r\n    Registergericht: Amtsgericht Beispielstadt<br>\r\n    Registernummer: HRB 00000<br>\r\n    Umsatzsteuer-ID: DE000000000\r\n");
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(88, "\r\n");
        builder.OpenComponent<MudText>(89);
        builder.AddComponentParameter(90, "Class", "mb-4");
        builder.AddAttribute(91, "ChildContent", (RenderFragment)(text =>
        {
            text.AddMarkupContent(92, "\r\n    Verantwortlich für den Inhalt nach §55 Abs. 2 RStV: Jan Beispiel\r\n");
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(93, "\r\n");
        builder.OpenComponent<MudText>(94);
        builder.AddComponentParameter(95, "Class", "mb-4");
        builder.AddAttribute(96, "ChildContent", (RenderFragment)(text =>
        {
            text.AddMarkupContent(97, "\r\n    Streitschlichtung: Wir sind nicht bereit oder verpflichtet, an Streitbeilegungsverfahren vor einer Verbraucherschlichtungsstelle teilzunehmen.\r\n");
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(98, "\r\n");
        builder.OpenComponent<MudText>(99);
        // The headings from here on use only mb-4, so their spacing above comes from the previous
        // paragraph's bottom margin.
        builder.AddComponentParameter(100, "Typo", Typo.h6);
        builder.AddComponentParameter(101, "Class", "mb-4");
        builder.AddAttribute(102, "ChildContent", (RenderFragment)(text =>
        {
            text.AddMarkupContent(103, "<i>Haftung für Inhalte</i>");
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(104, "\r\n");
        builder.OpenComponent<MudText>(105);
        builder.AddComponentParameter(106, "Class", "mb-4");
        builder.AddAttribute(107, "ChildContent", (RenderFragment)(text =>
        {
            // Long legal paragraphs are split across source lines inside a single literal; the
            // browser renders each as one continuous paragraph.
            text.AddMarkupContent(108, "\r\n    Als Diensteanbieter sind wir gemäß § 7 Abs.1 TMG für eigene Inhalte auf diesen Seiten nach den allgemeinen Gesetzen verantwortlich. Nach §§ 8 bis 10 TMG sind wir als Diensteanbieter jedoch nicht verpflichtet, \r\n    übermittelte oder gespeicherte fremde Informationen zu überwachen oder nach Umständen zu forschen, die auf eine rechtswidrige Tätigkeit hinweisen.\r\n");
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(109, "\r\n");
        builder.OpenComponent<MudText>(110);
        builder.AddComponentParameter(111, "Class", "mb-4");
        builder.AddAttribute(112, "ChildContent", (RenderFragment)(text =>
        {
            text.AddMarkupContent(113, "\r\n    Verpflichtungen zur Entfernung oder Sperrung der Nutzung von Informationen nach den allgemeinen Gesetzen bleiben hiervon unberührt. Eine diesbezügliche Haftung ist jedoch erst ab dem Zeitpunkt der Kenntnis \r\n    einer konkreten Rechtsverletzung möglich. Bei Bekanntwerden von entsprechenden Rechtsverletzungen werden wir diese Inhalte umgehend entfernen.\r\n");
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(114, "\r\n");
        builder.OpenComponent<MudText>(115);
        builder.AddComponentParameter(116, "Typo", Typo.h6);
        builder.AddComponentParameter(117, "Class", "mb-4");
        builder.AddAttribute(118, "ChildContent", (RenderFragment)(text =>
        {
            text.AddMarkupContent(119, "<i>Haftung für Links</i>");
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(120, "\r\n");
        builder.OpenComponent<MudText>(121);
        builder.AddComponentParameter(122, "Class", "mb-4");
        builder.AddAttribute(123, "ChildContent", (RenderFragment)(text =>
        {
            // The three sentences form one paragraph; their line splits in the source do not
            // appear on the page.
            text.AddMarkupContent(124, "\r\n    Unser Angebot enthält Links zu externen Websites Dritter, auf deren Inhalte wir keinen Einfluss haben. Deshalb können wir für diese fremden Inhalte auch keine Gewähr übernehmen. \r\n    Für die Inhalte der verlinkten Seiten ist stets der jeweilige Anbieter oder Betreiber der Seiten verantwortlich. Die verlinkten Seiten wurden zum Zeitpunkt der Verlinkung auf mögliche Rechtsverstöße überprüft. \r\n    Rechtswidrige Inhalte waren zum Zeitpunkt der Verlinkung nicht erkennbar.\r\n");
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(125, "\r\n");
        builder.OpenComponent<MudText>(126);
        builder.AddComponentParameter(127, "Class", "mb-4");
        builder.AddAttribute(128, "ChildContent", (RenderFragment)(text =>
        {
            text.AddMarkupContent(129, "\r\n    Eine permanente inhaltliche Kontrolle der verlinkten Seiten ist jedoch ohne konkrete Anhaltspunkte einer Rechtsverletzung nicht zumutbar. \r\n    Bei Bekanntwerden von Rechtsverletzungen werden wir derartige Links umgehend entfernen.\r\n");
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(130, "\r\n");
        builder.OpenComponent<MudText>(131);
        builder.AddComponentParameter(132, "Typo", Typo.h6);
        builder.AddComponentParameter(133, "Class", "mb-4");
        builder.AddAttribute(134, "ChildContent", (RenderFragment)(text =>
        {
            // Last heading; its two following paragraphs close out the page.
            text.AddMarkupContent(135, "<i>Urheberrecht</i>");
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(136, "\r\n");
        builder.OpenComponent<MudText>(137);
        builder.AddComponentParameter(138, "Class", "mb-4");
        builder.AddAttribute(139, "ChildContent", (RenderFragment)(text =>
        {
            text.AddMarkupContent(140, "\r\n    Die durch die Seitenbetreiber erstellten Inhalte und Werke auf diesen Seiten unterliegen dem deutschen Urheberrecht. Die Vervielfältigung, Bearbeitung, Verbreitung und jede Art der Verwertung außerhalb der \r\n    Grenzen des Urheberrechtes bedürfen der schriftlichen Zustimmung des jeweiligen Autors bzw. Erstellers. Downloads und Kopien dieser Seite sind nur für den privaten, nicht kommerziellen Gebrauch gestattet.\r\n");
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(141, "\r\n");
        builder.OpenComponent<MudText>(142);
        builder.AddComponentParameter(143, "Class", "mb-4");
        builder.AddAttribute(144, "ChildContent", (RenderFragment)(text =>
        {
            // Final block. No whitespace frame follows it, so the tree ends with this component.
            text.AddMarkupContent(145, "\r\n    Soweit die Inhalte auf dieser Seite nicht vom Betreiber erstellt wurden, werden die Urheberrechte Dritter beachtet. Insbesondere werden Inhalte Dritter als solche gekennzeichnet. Sollten Sie trotzdem \r\n    auf eine Urheberrechtsverletzung aufmerksam werden, bitten wir um einen entsprechenden Hinweis. Bei Bekanntwerden von Rechtsverletzungen werden wir derartige Inhalte umgehend entfernen.\r\n");
        }));
        // Closes the last MudText, leaving the outer builder balanced.
        builder.CloseComponent();
    }
}
