using Microsoft.AspNetCore.Components;
using MudBlazor;

namespace Alea.Client.Shared.Components;
public class Imprint : ComponentBase 
{
    protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
    {
        __builder.OpenComponent<MudBlazor.MudText>(0);
        __builder.AddComponentParameter(1, "Typo", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Typo>(MudBlazor.Typo.h6));
        __builder.AddComponentParameter(2, "Class", (object)"mb-4");
        __builder.AddAttribute(3, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder2 =>
        {
            __builder2.AddMarkupContent(4, "<i>Verantwortlich für die Plattform alea.schule</i>");
        }));
        __builder.CloseComponent();
        __builder.AddMarkupContent(5, "\r\n");
        __builder.OpenComponent<MudBlazor.MudText>(6);
        __builder.AddComponentParameter(7, "Class", (object)"mb-4");
        __builder.AddAttribute(8, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder2 =>
        {
            __builder2.AddMarkupContent(9, "\r\n    Für die Konzeption und Gestaltung der alea.schule Plattform und die Integration von Assessmentinstrumenten ist der Arbeitsbereich \r\n    ");
            __builder2.AddMarkupContent(10, "<i>„Psychometrie, Bildungsdatenwissenschaften und KI“</i> (Leitung PD Dr. Max Beispiel) am Zentrum für technologiebasiertes Assessment \r\n    (TBA) des Institut Nordlicht verantwortlich.\r\n");
        }));
        __builder.CloseComponent();
        __builder.AddMarkupContent(11, "\r\n");
        __builder.OpenComponent<MudBlazor.MudText>(12);
        __builder.AddComponentParameter(13, "Class", (object)"mb-4");
        __builder.AddAttribute(14, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder2 =>
        {
            __builder2.AddMarkupContent(15, "\r\n    Institut Nordlicht, Stiftung des öffentlichen Rechts\r\n");
        }));
        __builder.CloseComponent();
        __builder.AddMarkupContent(16, "\r\n");
        __builder.OpenComponent<MudBlazor.MudText>(17);
        __builder.AddComponentParameter(18, "Class", (object)"mb-4");
        __builder.AddAttribute(19, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder2 =>
        {
        __builder2.AddMarkupContent(20, "<ul style=\"padding-inline-start:40px; list-style-type: disc;\"><li><b>Vertreten jeweils durch:</b> Geschäftsführender Direktor Prof. Dr. Erik Muster, in Stellvertretung Direktorin Prof. Dr. Erika Muster und Geschäftsführerin Clara Platzhalter</li>\r\n        <li><b>Zuständige Aufsichtsbehörde:</b> Aufsichtsbehörde ist das Hessische Ministerium für Wissenschaft und Kunst (HMWK).</li>\r\n        <li><b>Umsatzsteuer-Identifikationsnummer gemäß §27a Umsatzsteuergesetz:</b> DE 123456789 </li></ul>");
        }));
        __builder.CloseComponent();
        __builder.AddMarkupContent(21, "\r\n");
        __builder.OpenComponent<MudBlazor.MudText>(22);
        __builder.AddComponentParameter(23, "Typo", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Typo>(MudBlazor.Typo.h6));
        __builder.AddComponentParameter(24, "Class", (object)"mt-6 mb-4");
        __builder.AddAttribute(25, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder2 =>
        {
            __builder2.AddMarkupContent(26, "<i>Verantwortlich für den Inhalt des „Mathe sicher können – Online-Check“</i>");
        }));
        __builder.CloseComponent();
        __builder.AddMarkupContent(27, "\r\n");
        __builder.OpenComponent<MudBlazor.MudText>(28);
        __builder.AddComponentParameter(29, "Class", (object)"mb-4");
        __builder.AddAttribute(30, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder2 =>
        {
            __builder2.AddMarkupContent(31, "\r\n    Für den Inhalt des „Mathe sicher können – Online-Check“ ist das Zentrum Sonnenberg \r\n    (ZSB, Standort Beispielstadt unter der Leitung von Prof. Dr. Anna Beispiel) verantwortlich. Das ZSB an der Abteilung Fachbezogener Erkenntnistransfer des \r\n    Instituts Südwind (ISW).\r\n");
        }));
        __builder.CloseComponent();
        __builder.AddMarkupContent(32, "\r\n");
        __builder.OpenComponent<MudBlazor.MudText>(33);
        __builder.AddComponentParameter(34, "Class", (object)"mb-4");
        __builder.AddAttribute(35, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder2 =>
        {
            __builder2.AddMarkupContent(36, "\r\n    ISW - Institut Südwind, Stiftung des öffentlichen Rechts\r\n");
        }));
        __builder.CloseComponent();
        __builder.AddMarkupContent(37, "\r\n");
        __builder.OpenComponent<MudBlazor.MudText>(38);
        __builder.AddComponentParameter(39, "Class", (object)"mb-4");
        __builder.AddAttribute(40, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder2 =>
        {
            __builder2.AddMarkupContent(41, "<ul style=\"padding-inline-start:40px; list-style-type: disc;\"><li><b>Geschäftsführender Wissenschaftlicher Direktor</b>: Prof. Dr. Peter Probe </li>\r\n        <li><b>Geschäftsführende Administrative Direktorin</b>:  Maria Platzhalter </li>\r\n        <li><b>Zuständige Aufsichtsbehörde</b>: Aufsichtsbehörde ist das für Wissenschaft zuständige Ministerium des Landes Schleswig-Holstein.</li>\r\n        <li><b>Umsatzsteuer-Identifikationsnummer gemäß §27a Umsatzsteuergesetz:</b>DE 987654321 </li></ul>");
        }));
        __builder.CloseComponent();
        __builder.AddMarkupContent(42, "\r\n");
        __builder.OpenComponent<MudBlazor.MudText>(43);
        __builder.AddComponentParameter(44, "Class", (object)"mb-4");
        __builder.AddAttribute(45, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder2 =>
        {
            __builder2.AddMarkupContent(46, "\r\n    Informationen zum Datenschutz finden Sie in der Datenschutzerklärung (");
            __builder2.OpenComponent<MudBlazor.MudLink>(47);
            __builder2.AddComponentParameter(48, "Href", (object)"/datenschutz-website");
            __builder2.AddAttribute(49, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder3 =>
            {
                __builder3.AddContent(50, "Datenschutz Website");
            }));
            __builder2.CloseComponent();
            __builder2.AddContent(51, ", ");
            __builder2.OpenComponent<MudBlazor.MudLink>(52);
            __builder2.AddComponentParameter(53, "Href", (object)"/datenschutz-plattform");
            __builder2.AddAttribute(54, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder3 =>
            {
                __builder3.AddContent(55, "Datenschutz Plattform");
            }));
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(56, ").\r\n");
        }));
        __builder.CloseComponent();
        __builder.AddMarkupContent(57, "\r\n");
        __builder.OpenComponent<MudBlazor.MudText>(58);
        __builder.AddComponentParameter(59, "Typo", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Typo>(MudBlazor.Typo.h6));
        __builder.AddComponentParameter(60, "Class", (object)"mt-6 mb-4");
        __builder.AddAttribute(61, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder2 =>
        {
            __builder2.AddMarkupContent(62, "<i>Verantwortlich für den Betrieb (Diensteanbieter):</i>");
        }));
        __builder.CloseComponent();
        __builder.AddMarkupContent(63, "\r\n");
        __builder.OpenComponent<MudBlazor.MudText>(64);
        __builder.AddComponentParameter(65, "Class", (object)"mb-4");
        __builder.AddAttribute(66, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder2 =>
        {
            __builder2.AddMarkupContent(67, "\r\n    Für den Betrieb der alea.schule Plattform ist die Firma Musterbetrieb UG (haftungsbeschränkt) verantwortlich.\r\n");
        }));
        __builder.CloseComponent();
        __builder.AddMarkupContent(68, "\r\n");
        __builder.OpenComponent<MudBlazor.MudText>(69);
        __builder.AddComponentParameter(70, "Class", (object)"mb-4");
        __builder.AddAttribute(71, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder2 =>
        {
            __builder2.AddMarkupContent(72, "\r\n    Angaben gemäß § 5 TMG:\r\n");
        }));
        __builder.CloseComponent();
        __builder.AddMarkupContent(73, "\r\n");
        __builder.OpenComponent<MudBlazor.MudText>(74);
        __builder.AddComponentParameter(75, "Class", (object)"mb-4");
        __builder.AddAttribute(76, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder2 =>
        {
            __builder2.AddMarkupContent(77, "\r\n    Musterbetrieb UG (haftungsbeschränkt)<br>\r\n    Musterstraße 1<br>\r\n    00000 Beispielstadt<br>\r\n    Deutschland\r\n");
        }));
        __builder.CloseComponent();
        __builder.AddMarkupContent(78, "\r\n");
        __builder.OpenComponent<MudBlazor.MudText>(79);
        __builder.AddComponentParameter(80, "Class", (object)"mb-4");
        __builder.AddAttribute(81, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder2 =>
        {
            __builder2.AddMarkupContent(82, "\r\n    Vertreten durch: Dr.-Ing. Hans Muster, Jan Beispiel<br>\r\n    Kontakt: Telefon +49 000 0000000 | E-Mail info@musterbetrieb.example\r\n");
        }));
        __builder.CloseComponent();
        __builder.AddMarkupContent(83, "\r\n");
        __builder.OpenComponent<MudBlazor.MudText>(84);
        __builder.AddComponentParameter(85, "Class", (object)"mb-4");
        __builder.AddAttribute(86, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder2 =>
        {
            __builder2.AddMarkupContent(87, "\r\n    Registergericht: Amtsgericht Beispielstadt<br>\r\n    Registernummer: HRB 00000<br>\r\n    Umsatzsteuer-ID: DE000000000\r\n");
        }));
        __builder.CloseComponent();
        __builder.AddMarkupContent(88, "\r\n");
        __builder.OpenComponent<MudBlazor.MudText>(89);
        __builder.AddComponentParameter(90, "Class", (object)"mb-4");
        __builder.AddAttribute(91, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder2 =>
        {
            __builder2.AddMarkupContent(92, "\r\n    Verantwortlich für den Inhalt nach §55 Abs. 2 RStV: Jan Beispiel\r\n");
        }));
        __builder.CloseComponent();
        __builder.AddMarkupContent(93, "\r\n");
        __builder.OpenComponent<MudBlazor.MudText>(94);
        __builder.AddComponentParameter(95, "Class", (object)"mb-4");
        __builder.AddAttribute(96, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder2 =>
        {
            __builder2.AddMarkupContent(97, "\r\n    Streitschlichtung: Wir sind nicht bereit oder verpflichtet, an Streitbeilegungsverfahren vor einer Verbraucherschlichtungsstelle teilzunehmen.\r\n");
        }));
        __builder.CloseComponent();
        __builder.AddMarkupContent(98, "\r\n");
        __builder.OpenComponent<MudBlazor.MudText>(99);
        __builder.AddComponentParameter(100, "Typo", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Typo>(MudBlazor.Typo.h6));
        __builder.AddComponentParameter(101, "Class", (object)"mb-4");
        __builder.AddAttribute(102, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder2 =>
        {
            __builder2.AddMarkupContent(103, "<i>Haftung für Inhalte</i>");
        }));
        __builder.CloseComponent();
        __builder.AddMarkupContent(104, "\r\n");
        __builder.OpenComponent<MudBlazor.MudText>(105);
        __builder.AddComponentParameter(106, "Class", (object)"mb-4");
        __builder.AddAttribute(107, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder2 =>
        {
            __builder2.AddMarkupContent(108, "\r\n    Als Diensteanbieter sind wir gemäß § 7 Abs.1 TMG für eigene Inhalte auf diesen Seiten nach den allgemeinen Gesetzen verantwortlich. Nach §§ 8 bis 10 TMG sind wir als Diensteanbieter jedoch nicht verpflichtet, \r\n    übermittelte oder gespeicherte fremde Informationen zu überwachen oder nach Umständen zu forschen, die auf eine rechtswidrige Tätigkeit hinweisen.\r\n");
        }));
        __builder.CloseComponent();
        __builder.AddMarkupContent(109, "\r\n");
        __builder.OpenComponent<MudBlazor.MudText>(110);
        __builder.AddComponentParameter(111, "Class", (object)"mb-4");
        __builder.AddAttribute(112, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder2 =>
        {
            __builder2.AddMarkupContent(113, "\r\n    Verpflichtungen zur Entfernung oder Sperrung der Nutzung von Informationen nach den allgemeinen Gesetzen bleiben hiervon unberührt. Eine diesbezügliche Haftung ist jedoch erst ab dem Zeitpunkt der Kenntnis \r\n    einer konkreten Rechtsverletzung möglich. Bei Bekanntwerden von entsprechenden Rechtsverletzungen werden wir diese Inhalte umgehend entfernen.\r\n");
        }));
        __builder.CloseComponent();
        __builder.AddMarkupContent(114, "\r\n");
        __builder.OpenComponent<MudBlazor.MudText>(115);
        __builder.AddComponentParameter(116, "Typo", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Typo>(MudBlazor.Typo.h6));
        __builder.AddComponentParameter(117, "Class", (object)"mb-4");
        __builder.AddAttribute(118, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder2 =>
        {
            __builder2.AddMarkupContent(119, "<i>Haftung für Links</i>");
        }));
        __builder.CloseComponent();
        __builder.AddMarkupContent(120, "\r\n");
        __builder.OpenComponent<MudBlazor.MudText>(121);
        __builder.AddComponentParameter(122, "Class", (object)"mb-4");
        __builder.AddAttribute(123, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder2 =>
        {
            __builder2.AddMarkupContent(124, "\r\n    Unser Angebot enthält Links zu externen Websites Dritter, auf deren Inhalte wir keinen Einfluss haben. Deshalb können wir für diese fremden Inhalte auch keine Gewähr übernehmen. \r\n    Für die Inhalte der verlinkten Seiten ist stets der jeweilige Anbieter oder Betreiber der Seiten verantwortlich. Die verlinkten Seiten wurden zum Zeitpunkt der Verlinkung auf mögliche Rechtsverstöße überprüft. \r\n    Rechtswidrige Inhalte waren zum Zeitpunkt der Verlinkung nicht erkennbar.\r\n");
        }));
        __builder.CloseComponent();
        __builder.AddMarkupContent(125, "\r\n");
        __builder.OpenComponent<MudBlazor.MudText>(126);
        __builder.AddComponentParameter(127, "Class", (object)"mb-4");
        __builder.AddAttribute(128, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder2 =>
        {
            __builder2.AddMarkupContent(129, "\r\n    Eine permanente inhaltliche Kontrolle der verlinkten Seiten ist jedoch ohne konkrete Anhaltspunkte einer Rechtsverletzung nicht zumutbar. \r\n    Bei Bekanntwerden von Rechtsverletzungen werden wir derartige Links umgehend entfernen.\r\n");
        }));
        __builder.CloseComponent();
        __builder.AddMarkupContent(130, "\r\n");
        __builder.OpenComponent<MudBlazor.MudText>(131);
        __builder.AddComponentParameter(132, "Typo", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Typo>(MudBlazor.Typo.h6));
        __builder.AddComponentParameter(133, "Class", (object)"mb-4");
        __builder.AddAttribute(134, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder2 =>
        {
            __builder2.AddMarkupContent(135, "<i>Urheberrecht</i>");
        }));
        __builder.CloseComponent();
        __builder.AddMarkupContent(136, "\r\n");
        __builder.OpenComponent<MudBlazor.MudText>(137);
        __builder.AddComponentParameter(138, "Class", (object)"mb-4");
        __builder.AddAttribute(139, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder2 =>
        {
            __builder2.AddMarkupContent(140, "\r\n    Die durch die Seitenbetreiber erstellten Inhalte und Werke auf diesen Seiten unterliegen dem deutschen Urheberrecht. Die Vervielfältigung, Bearbeitung, Verbreitung und jede Art der Verwertung außerhalb der \r\n    Grenzen des Urheberrechtes bedürfen der schriftlichen Zustimmung des jeweiligen Autors bzw. Erstellers. Downloads und Kopien dieser Seite sind nur für den privaten, nicht kommerziellen Gebrauch gestattet.\r\n");
        }));
        __builder.CloseComponent();
        __builder.AddMarkupContent(141, "\r\n");
        __builder.OpenComponent<MudBlazor.MudText>(142);
        __builder.AddComponentParameter(143, "Class", (object)"mb-4");
        __builder.AddAttribute(144, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)(__builder2 =>
        {
            __builder2.AddMarkupContent(145, "\r\n    Soweit die Inhalte auf dieser Seite nicht vom Betreiber erstellt wurden, werden die Urheberrechte Dritter beachtet. Insbesondere werden Inhalte Dritter als solche gekennzeichnet. Sollten Sie trotzdem \r\n    auf eine Urheberrechtsverletzung aufmerksam werden, bitten wir um einen entsprechenden Hinweis. Bei Bekanntwerden von Rechtsverletzungen werden wir derartige Inhalte umgehend entfernen.\r\n");
        }));
        __builder.CloseComponent();
    }
}
