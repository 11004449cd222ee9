/*
 * Renders a fixed German-language privacy statement as a Blazor component whose render tree is
 * built by hand in BuildRenderTree rather than from Razor markup. BuildRenderTree makes one call
 * per block. Each call goes through AddHeading, AddParagraph or AddParagraphWithLink and then
 * AddText, which wraps the block in its own render-tree region and a MudText component. Block text
 * is passed as markup, so embedded italics, line breaks and lists render as HTML. Link blocks
 * place a MudLink between two pieces of markup. Block sequence numbers start at 0 and rise by one
 * per call, and AddText relies on sequence 0 to decide which block gets no leading line break.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace Alea.Client.Shared.Components;

/// <summary>
/// Has no parameters, fields or injected services, and every helper is static. Each render
/// therefore produces the same tree, and a re-render's diff finds no changes.
/// </summary>
public class PrivacyPolicy : ComponentBase
{
    /// <summary>
    /// Each block gets a literal sequence number from 0 to 49 in source order. Blazor's diff
    /// matches frames by these numbers, so they must stay fixed per call site, increase within this
    /// builder and never repeat. A new block needs a number that keeps that order. Because every
    /// block opens its own region, the numbers 0 to 4 used inside AddText and the link helper do
    /// not clash with these outer numbers.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Sequence 0 makes this the first block, so AddText emits no line-break markup before it.
        // Every later block gets one.
        AddParagraph(builder, 0, "gem. Art. 13, 14 DSGVO");
        // Headings share the same running sequence numbers as paragraphs. Only the heading flag
        // passed down to AddText, not the position, decides that this block gets heading
        // typography and spacing.
        AddHeading(builder, 1, "Verantwortlicher");
        // The strings are markup, so the <i> tags render as italics. The embedded \r\n sequences
        // are plain whitespace in HTML, so visible line breaks come only from the <br> tags.
        AddParagraph(builder, 2,
            "Die Plattform <i>alea.schule</i> wird im Auftrag der Musterforschung e. V. vom\r\n" +
            "    Diensteanbieter Musterbetrieb GmbH betrieben.");
        AddParagraph(builder, 3,
            "Musterforschung e. V.<br>\r\n" +
            "    Musterstraße 1<br>\r\n" +
            "    12345 Musterstadt");
        // A link block with no trailing text. The optional after argument stays null, so
        // AddParagraphWithLink adds nothing after the MudLink, and the link closes the paragraph.
        AddParagraphWithLink(builder, 4,
            "Tel. +49 (0)00 0000000-0<br>\r\n" +
            "    Fax +49 (0)00 0000000-444<br>\r\n" +
            "    E-Mail: info@research-institute.example<br>\r\n" +
            "    Internet: ",
            "https://www.research-institute.example", "www.research-institute.example");
        AddParagraph(builder, 5,
            "Im Falle des Einsatzes des Angebots in der Schule verarbeiten wir als Auftragsverarbeiter Ihre Daten. Die verantwortliche Stelle ist Ihre Schule bzw. der Schulträger.");
        AddHeading(builder, 6, "Datenschutzbeauftragter");
        AddParagraph(builder, 7,
            "Die/den schulischen Datenschutzbeauftragte/n erreichen Sie über die Dienst-E-Mail oder die Postadresse des für Sie zuständigen Schulamtes.");
        AddParagraph(builder, 8, "Datenschutzbeauftragter der Musterforschung e. V.:");
        AddParagraph(builder, 9,
            "Hans Beispiel<br>\r\n" +
            "    Beispiel Compliance GmbH<br>\r\n" +
            "    Beispielallee 3, 12345 Musterstadt<br>\r\n" +
            "    Telefon: +49 000 0000000<br>\r\n" +
            "    E-Mail: privacy@compliance.example<br>\r\n" +
            "    Ansprechpartnerin: Erika Beispiel (Ass. jur.)");
        AddParagraph(builder, 10, "Datenschutzbeauftragter des Diensteanbieter Musterbetrieb GmbH:");
        AddParagraph(builder, 11,
            "Peter Probe<br>\r\n" +
            "    Probe Datenschutzdienste GmbH<br>\r\n" +
            "    Probestraße 4<br>\r\n" +
            "    12345 Musterstadt<br>\r\n" +
            "    Telefon: +49 000 00 00 00 00<br>\r\n" +
            "    E-Mail: contact@dpo-services.example");
        AddParagraph(builder, 12,
            "Der Betreiber des vorliegenden Angebotes nimmt den Datenschutz ernst. Soweit dabei personenbezogene Daten, z. B. Name, Adresse, Telefonnummer, E-Mail-Adresse, verarbeitet werden,\r\n" +
            "    klärt der Betreiber im Rahmen der nachfolgenden Datenschutzerklärung über die Datenverarbeitung nach Art. 13, 14 DSGVO auf.");
        AddParagraph(builder, 13,
            "Trotz der ergriffenen technischen und organisatorischen Maßnahmen zur Sicherheit der verarbeiteten Daten nach dem Stand der Technik ist ein lückenloser Schutz bei einer Datenübertragung\r\n" +
            "    über das Internet, z. B. bei der Kommunikation per E-Mail oder der Nutzung freier, ungeschützter WLAN-Hot-Spots, und dadurch ggf. ein unrechtmäßiger Zugriff durch unberechtigte Dritte,\r\n" +
            "    nicht möglich.");
        AddHeading(builder, 14, "Verarbeitung personenbezogener Daten, Zwecke und Rechtsgrundlagen");
        AddParagraph(builder, 15,
            "Im Rahmen der Zurverfügungstellung von der Assessmentplattform <i>alea.schule</i> werden folgende Daten verarbeitet:");
        // The bulleted list is a single markup string with an inline style for indentation and
        // disc bullets. It becomes one markup frame inside the MudText, so the diff treats the
        // whole list as one unit.
        AddParagraph(builder, 16,
            "<ul style=\"padding-inline-start:40px; list-style-type: disc;\"><li>Schulname und -nummer der Schülerinnen und Schüler, Lehrerkräfte und Mitglieder von Schulleitungen, Lizenzschlüssel,</li>\r\n" +
            "        <li>von Lehrkräften eingegebener Nutzername der Schülerinnen und Schüler,</li>\r\n" +
            "        <li>Name und Vorname, E-Mail-Adresse, Login-Daten (Nutzername, Passwort) der Lehrkräfte,</li>\r\n" +
            "        <li>IP-Adressen, Zugriffszeitpunkt, Dauer der Nutzung und ähnliche technische Daten zur Protokollierung der Nutzung der Software durch die verschiedenen Nutzerinnen und Nutzer,</li>\r\n" +
            "        <li>Klassen-/Kurs-/Gruppenzugehörigkeit der Schülerinnen und Schüler, Fachbereichszugehörigkeit der Lehrkräfte,</li>\r\n" +
            "        <li>Inhalts- und Nutzungsdaten, z.B. Daten über den Bearbeitungsverlauf der Aufgaben mit Zeitstempeln (z.B. Mausklicks, Scrollen), Ergebnis der Aufgabenbearbeitung, Aufgabenauswahl, Texteingabe der Schülerinnen und Schüler und Lehrkräfte,</li>\r\n" +
            "        <li>Daten zum Zweck der Weiterentwicklung der Assessmentinhalte (Geschlecht, Sprachgebrauch, Anzahl der Bücher zu Hause, Geburtsort der Eltern/Erziehungsberechtigten und der Kinder).</li>\r\n" +
            "        <li>Information über erteilte Einwilligung (von Eltern/Erziehungsberechtigten)</li>\r\n" +
            "        <li>Technische Supportdaten, z.B. Fehlerbeschreibungen, Ticketnummer, etc. der Schülerinnen und Schüler und Lehrkräfte, sofern sie den Support kontaktieren.</li></ul>");
        AddParagraph(builder, 17,
            "Diese Daten werden zum Zwecke der Bereitstellung des Diagnose-Tools, zur Einrichtung von Lerngruppen, der Anmeldung von Schülerinnen und Schülern und Lehrkräften und der Nutzung der\r\n" +
            "    Assessmentplattform <i>alea.schule</i> durch die Schule und in deren Auftrag durch den eingebundenen Auftragsverarbeitern verarbeitet. Schulen dürfen diese personenbezogenen Daten verarbeiten,\r\n" +
            "    soweit dies zur Erfüllung der ihnen durch Rechtsvorschrift übertragenen Aufgaben erforderlich ist. Soweit die Assessmentplattform <i>alea.schule</i> im Unterricht oder für unterrichtsbegleitende\r\n" +
            "    Diagnosen genutzt wird, ist die Verarbeitung der Daten also für die Erfüllung der den Schulen per Rechtsvorschrift übertragenen Aufgaben erforderlich.");
        AddParagraph(builder, 18,
            "Bei der Nutzung über den „Vermittlungsdienst für das digitale Identitätsmanagement in Schulen“ (VIDIS)  können sich Lehrkräfte und Schüler über ihre Login-Daten aus VIDIS an der Plattform\r\n" +
            "    <i>alea.schule</i> anmelden. In diesem Fall erfolgt die Anmeldung über die operative Schnittstelle des VIDIS Systems des Anbieters FWU, dem Institut für Film und Bild in Wissenschaft und\r\n" +
            "    Unterricht gemeinnützige GmbH, Bavariafilmplatz 3, 82031 Grünewald. Wird die <i>alea.schule</i> Plattform ohne VIDIS genutzt, erfolgt die Anmeldung über die vom Verantwortlichen beauftragten\r\n" +
            "    Auftragsverarbeiter Musterbetrieb GmbH, Beispielweg 2, 12345 Musterstadt. Die Verarbeitung auf den Servern des technischen Dienstleisters geschieht auf Weisung des\r\n" +
            "    Verantwortlichen gemäß Art. 28 DSGVO (Datenverarbeitung im Auftrag). Der Anmeldeprozess für Lehrkräfte erfolgt, nach dem Anlegen einer Schule, als eine Selbstregistrierung von Lehrkräften\r\n" +
            "    zu angelegten Schulen. Lehrkräfte können dann nach erfolgter Anmeldung in der <i>alea.schule</i> Plattform Login-Daten für Schüler erstellen.");
        AddHeading(builder, 19, "Datenverarbeitung bei der technischen Bereitstellung der Assessmentplattform");
        AddParagraph(builder, 20,
            "Bei der Nutzung des vorliegenden Angebotes werden Informationen verarbeitet, die der verwendete Internetbrowser automatisch übermittelt. Dabei handelt es sich insbesondere um folgende Daten:");
        AddParagraph(builder, 21,
            "<ul style=\"padding-inline-start:40px; list-style-type: disc;\"><li>Browsertyp und Browserversion</li>\r\n" +
            "        <li>verwendetes Betriebssystem</li>\r\n" +
            "        <li>Referrer URL (Adresse der Seite, von der aus verwiesen wurde)</li>\r\n" +
            "        <li>Uhrzeit der Serveranfrage</li>\r\n" +
            "        <li>übertragene Datenmenge</li></ul>");
        AddParagraph(builder, 22,
            "Diese Daten dienen der technischen Bereitstellung des Angebotes und sie werden bis zu sieben Tage direkt und ausschließlich für Administratorinnen und Administratoren des technischen Dienstleisters zugänglich aufbewahrt.\r\n" +
            "    Die Daten sind bestimmten Personen nicht zuordenbar. Eine Zusammenführung dieser Daten mit anderen Datenquellen wird nicht vorgenommen.");
        AddHeading(builder, 23, "Login-Daten");
        AddParagraph(builder, 24,
            "Für die Nutzung über die VIDIS-Schnittstelle erfolgt die Authentifizierung von Lehrkräften und Schülern über VIDIS und die Login-Daten werden nicht in die Plattform <i>alea.schule</i> übertragen.\r\n" +
            "    Für die Nutzung ohne die VIDIS-Schnittstelle verbleiben die Login-Daten der Schülerinnen und Schüler sowie der Lehrkräfte bei der Firma Musterbetrieb GmbH,\r\n" +
            "    vertreten durch die Geschäftsführung (Max Mustermann und Erika Musterfrau), Beispielweg 2, 12345 Musterstadt, als Auftragsverarbeiter (externer Dienstleister) im Sinne von Art. 28 DSGVO.\r\n" +
            "    Der Zugriff des Landes als Dienstherr bzw. Arbeitgeber auf die personenbezogenen Daten der Lehrkräfte sowie Schülerinnen und Schüler ist in diesem Fall ausgeschlossen.");
        AddHeading(builder, 25, "Cookies");
        AddParagraph(builder, 26,
            "Bei der Bereitstellung des vorliegenden Angebotes werden Cookies verwendet und auf Ihrem System abgelegt. Dabei handelt es sich ausschließlich um Cookies, die für die Funktion des vorliegenden Angebots\r\n" +
            "    technisch erforderlich sind.");
        AddParagraph(builder, 27,
            "Die Verarbeitung der durch die im Rahmen des Setzens von Cookies verarbeiteten Daten erfolgt auf Grundlage von § 25 Abs. 2 Nr. 2 TDDDG sowie Art. 6 (1) lit. f DSGVO aus dem berechtigten Interesse,\r\n" +
            "    eine Website mit ansprechenden Funktionen zur Verfügung zu stellen. Die erhobenen Daten lassen sich nicht zu Ihrer Person zuordnen, erlauben es aber, Ihr Endgerät (z.B. PC, Smartphone oder Tablet)\r\n" +
            "    wiederzuerkennen.");
        AddParagraph(builder, 28,
            "Durch entsprechende Einstellungen in dem für die Nutzung des Angebotes eingesetzten Internetbrowsers können die Speicherung von Cookies verhindert und bereits abgelegte Cookies gelöscht werden.\r\n" +
            "    Dies kann jedoch zur Folge haben, dass nicht sämtliche Funktionen des Angebots vollumfänglich genutzt werden können.");
        // The label and the list that follows are separate blocks. Each has its own sequence
        // number, region and mb-4 spacing.
        AddParagraph(builder, 29, "Es werden die folgenden Cookies für die Dauer der Session gesetzt");
        AddParagraph(builder, 30,
            "<ul style=\"padding-inline-start:40px; list-style-type: disc;\"><li>AUTH_SESSION_ID - ID der aktuellen Authentifizierungssitzung</li>\r\n" +
            "        <li>AUTH_SESSION_ID_LEGACY - ID der aktuellen Authentifizierungssitzung</li>\r\n" +
            "        <li>KC_RESTART - Enthält ein Token, damit im Falle eines Verbindungsabbruchs, die Autorisierung neu gestartet werden kann.</li>\r\n" +
            "        <li>KEYCLOAK_IDENTITY - Enthält ein Token mit der authentifizierten Benutzer-ID.</li>\r\n" +
            "        <li>KEYCLOAK_IDENTITY_LEGACY - Enthält ein Token mit der authentifizierten Benutzer-ID.</li>\r\n" +
            "        <li>token_storage - JWT-Token mit Anmelde-Informationen </li></ul>");
        AddParagraph(builder, 31, "Die folgenden Cookies werden zeitbasiert gesetzt");
        AddParagraph(builder, 32,
            "<ul style=\"padding-inline-start:40px; list-style-type: disc;\"><li>KEYCLOAK_SESSION - ID der aktuellen Browsersitzung - 10 Stunden</li>\r\n" +
            "        <li>KEYCLOAK_SESSION_LEGACY - ID der aktuellen Browsersitzung - 10 Stunden</li></ul>");
        AddHeading(builder, 33, "Nutzung pseudonymisierter Nutzungsdaten");
        // This is the only call that passes trailing text. The before markup comes first, then a
        // MudLink whose href is a relative path while its visible text is a full address, then the
        // trailing markup. AddParagraphWithLink adds that trailing markup at inner sequence 4
        // because the argument is non-null.
        AddParagraphWithLink(builder, 34,
            "Die aus der vom Diensteanbieter Musterbetrieb betriebenen Plattform <i>alea.schule</i> generierten pseudonymisierten Nutzungsdaten werden den Projektmitarbeitenden der Projekte zur Verfügung gestellt,\r\n" +
            "    welche Instrumente für die Plattform <i>alea.schule</i> bereitstellen. Projektbeteiligte sind derzeit die Musterforschung e. V., die TU Dortmund und\r\n" +
            "    das Deutschen Zentrum für Lehrkräftebildung Mathematik (DZLM). Eine aktuelle Auflistung der beteiligten Forschungsinstitute und Stellen ist unter folgendem Link abrufbar:\r\n" +
            "    ",
            "/projektbeteiligte", "https://live.alea.example/projektbeteiligte",
            ".  Dabei werden vom Diensteanbieter und dem Verantwortlichen alle identifizierenden Daten\r\n" +
            "    (z.B. Namen, persönliche Merkmale) markiert und entfernt, sodass die Empfänger nicht auf einzelne Personen zurückschließen können. Diese Nutzungsdaten zu Nutzungsdauer,\r\n" +
            "    Bearbeitungszeit einzelner Aufgaben, anonymisierte Antworten und ähnliche Daten nutzen die beteiligten Projektmitarbeitenden für die quantitative und qualitative Analyse des Nutzungsverhaltens\r\n" +
            "    von Lehrkräften und Schülerinnen und Schülern zum Zwecke der wissenschaftlichen Auswertung der Daten. Die Analyse von Nutzungsdaten der Plattform aus der Bildungspraxis werden verwendet,\r\n" +
            "    um die Nutzungsfreundlichkeit (für Schüler*innen und Lehrer*innen) und den Wert des erstellten Feedbacks zu verbessern.\r\n" +
            "    Besonderer Schwerpunkt der Entwicklung liegt auf den folgenden Aspekten: (a) Optimierung der Integration der <i>alea.schule</i> Plattform in die Arbeitsabläufe der Lehrkräfte in der Schule,\r\n" +
            "    (b) Einsatz von maschinellem Lernen und künstlicher Intelligenz sowie natürlicher Sprachverarbeitung, um Lehrkräfte bei der Kodierung von offenen Antworten zu entlasten und ihre Zeit für die Interpretation des Feedbacks zu erhöhen,\r\n" +
            "    (c) Einsatz innovativer technologiegestützter Interaktionsformate, die in den CBA ItemBuilder eingebettet sind, um das Engagement zu fördern und die Validität der Antworten zu erhöhen,\r\n" +
            "    (d) die Verwendung von Log-Daten und Prozessindikatoren, um die Interpretation von formativem Assessment zu verbessern, und (e) die Transparenz der digitalen Aufgabenbearbeitung, z. B. indem Lehrkräfte die Möglichkeit haben,\r\n" +
            "    die Antworten der Lernenden im Lehrer-Dashboard im Detail einzusehen. Die zur Analyse bereitgestellten Nutzungsdaten werden nach dem Stand der Technik angemessen geschützt.\r\n" +
            "    Nach Zweckerreichung bei den Projektpartnern werden die anonymisierten und pseudonymisierten Forschungsdaten, die aus den o. g. pseudonymisierten Nutzungsdaten generiert sind, in ein Forschungsdatenzentrum des\r\n" +
            "    <i>Verbund Forschungsdaten Bildung (VerbundFDB)</i> übermittelt.");
        AddParagraph(builder, 35,
            "Rechtsgrundlage für die Pseudonymisierung ist das berechtigte Interesse der beteiligten Projektmitarbeitenden und des Forschungsdatenzentrums nach Art. 6 (1) f) DSGVO an der Analyse der Nutzung von\r\n" +
            "    <i>alea.schule</i> zum Zwecke der Forschung und Verbesserung sowie Weiterentwicklung der Assessmentinhalte. Da die beteiligten Projektmitarbeitenden aus den Daten keine Rückschlüsse auf einzelne Personen ziehen kann,\r\n" +
            "    ist ein der Übertragung pseudonymisierter personenbezogener Daten entgegenstehendes Interesse nicht erkennbar.");
        AddHeading(builder, 36, "Anfrage per E-Mail");
        AddParagraph(builder, 37,
            "Wenn Sie uns per E-Mail kontaktieren, wird Ihre Anfrage inklusive aller daraus hervorgehenden personenbezogenen Daten (Name, Anfrage) zum Zwecke der Bearbeitung Ihres Anliegens bei uns gespeichert und verarbeitet.\r\n" +
            "    Diese Daten geben wir nicht ohne Ihre Einwilligung weiter.");
        AddParagraph(builder, 38,
            "Die Verarbeitung dieser Daten erfolgt auf Grundlage von Art. 6 Abs. 1 lit. b DSGVO, sofern Ihre Anfrage mit der Erfüllung eines Vertrags zusammenhängt oder zur Durchführung vorvertraglicher Maßnahmen erforderlich ist.\r\n" +
            "    In allen übrigen Fällen beruht die Verarbeitung auf unserem berechtigten Interesse an der effektiven Bearbeitung der an uns gerichteten Anfragen (Art. 6 Abs. 1 lit. f DSGVO) oder auf Ihrer Einwilligung\r\n" +
            "    (Art. 6 Abs. 1 lit. a DSGVO) sofern diese abgefragt wurde; die Einwilligung ist jederzeit widerrufbar.");
        AddParagraph(builder, 39,
            "Die von Ihnen an uns per Kontaktanfragen übersandten Daten verbleiben bei uns, bis Sie uns zur Löschung auffordern, Ihre Einwilligung zur Speicherung widerrufen oder der Zweck für die Datenspeicherung entfällt\r\n" +
            "    (z.B. nach abgeschlossener Bearbeitung Ihres Anliegens und des Nachweises der Bearbeitung). Zwingende gesetzliche Bestimmungen – insbesondere gesetzliche Aufbewahrungsfristen – bleiben unberührt.");
        AddHeading(builder, 40, "Löschung und Sperrung von personenbezogenen Daten");
        AddParagraph(builder, 41,
            "Personenbezogene Daten werden nur für den Zeitraum gespeichert und verarbeitet, wie es die bei der Erhebung angegebenen Zwecke erfordern, oder soweit Gesetze und Vorschriften dies vorsehen,\r\n" +
            "    denen der Verantwortliche unterworfen ist.");
        AddParagraph(builder, 42,
            "Entfällt der bei der Erhebung angegebene Zweck, oder laufen gesetzmäßige Speicherfristen ab, werden die gespeicherten Daten gelöscht.");
        AddParagraph(builder, 43,
            "Die in der Assessmentplattform <i>alea.schule</i> verarbeiteten Daten werden mit Löschung der Nutzerkonten gelöscht. Im Falle von Lehrkräften geschieht dies mit Löschung des Kontos durch die Lehrkraft selbst.\r\n" +
            "    Im Falle von Schülerinnen und Schülern geschieht das mit Löschung der Klasse durch die Lehrkraft.");
        AddParagraph(builder, 44,
            "Die zur Analyse von Nutzungsdaten verwendeten pseudonymisierten Daten werden bis zur Zweckerreichung, längstens jedoch 3 Jahre bei den Projektbeteiligten gespeichert und anschließend gelöscht.\r\n" +
            "    Die ins Forschungsdatenzentrum übertragenen anonymisierten und pseudonymisierten Forschungsdaten, die aus den o. g. pseudonymisierten Nutzungsdaten generiert sind, werden unbefristet aufbewahrt.");
        AddHeading(builder, 45, "Ihre Rechte als Nutzerinnen und Nutzer");
        AddParagraph(builder, 46,
            "Sie haben nach Maßgabe der Artikel 15, 16, 17, 18 und 21 DSGVO gegenüber uns folgende Rechte hinsichtlich der Sie betreffenden personenbezogenen Daten:");
        AddParagraph(builder, 47,
            "<ul style=\"padding-inline-start:40px; list-style-type: disc;\"><li>Recht auf Auskunft,</li>\r\n" +
            "        <li>Recht auf Berichtigung oder Löschung,</li>\r\n" +
            "        <li>Recht auf Einschränkung der Verarbeitung,</li>\r\n" +
            "        <li>Recht auf Widerspruch gegen die Verarbeitung,</li>\r\n" +
            "        <li>Recht auf Datenübertragbarkeit</li>\r\n" +
            "        <li>Widerspruchsrecht nach Art. 21 DSGVO</li></ul>");
        AddParagraph(builder, 48,
            "Aus Gründen, die sich aus Ihrer besonderen Situation ergeben, können Sie der Verarbeitung personenbezogener Daten jederzeit widersprechen (Art. 21 DSGVO).\r\n" +
            "    Sofern die gesetzlichen Voraussetzungen vorliegen, werden Ihre personenbezogenen Daten in der Folge nicht mehr verarbeitet.");
        // This is the last block, sequence 49. The href and the visible link text are the same
        // string, and no trailing text follows, so the paragraph ends with the link.
        AddParagraphWithLink(builder, 49,
            "Wenn Sie der Auffassung sind, dass eine Verarbeitung Ihrer personenbezogenen Daten gegen Datenschutzrecht verstößt, haben Sie das Recht, sich bei einer zuständigen\r\n" +
            "    Aufsichtsbehörde zu beschweren. Zuständige Aufsichtsbehörde in datenschutzrechtlichen Fragen ist der Landesdatenschutzbeauftragte des Bundeslandes, in dem unser Unternehmen seinen Sitz hat.\r\n" +
            "    Eine Liste der Datenschutzbeauftragten sowie deren Kontaktdaten können folgendem Link entnommen werden:\r\n" +
            "    ",
            "https://www.bfdi.bund.de/DE/Infothek/Anschriften_Links/anschriften_links-node.html",
            "https://www.bfdi.bund.de/DE/Infothek/Anschriften_Links/anschriften_links-node.html");
    }

    /// <summary>
    /// Renders the title in italics inside a MudText with h6 typography and extra top margin, by
    /// passing true as the heading flag. The title is concatenated into markup, so any tags in it
    /// are interpreted as HTML, as paragraph text is.
    /// </summary>
    private static void AddHeading(RenderTreeBuilder builder, int sequence, string title)
    {
        // The inner sequence 0 belongs to the child-content fragment, which runs in MudText's own
        // builder scope, so it does not depend on the outer block number.
        AddText(builder, sequence, true, content => content.AddMarkupContent(0, "<i>" + title + "</i>"));
    }

    /// <summary>
    /// Renders the markup as a body paragraph. With the heading flag false, AddText sets no Typo
    /// parameter and gives only the mb-4 class.
    /// </summary>
    private static void AddParagraph(RenderTreeBuilder builder, int sequence, string markup)
    {
        // AddMarkupContent inserts the string as raw HTML rather than encoding it, which is why
        // the tags inside the callers' strings take effect.
        AddText(builder, sequence, false, content => content.AddMarkupContent(0, markup));
    }

    /// <summary>
    /// Builds a paragraph containing leading markup, a MudLink and optional trailing markup, all
    /// inside one MudText. The link text is added with AddContent, so unlike before and after it is
    /// rendered as encoded text, not markup.
    /// </summary>
    private static void AddParagraphWithLink(RenderTreeBuilder builder, int sequence, string before, string href, string linkText, string? after = null)
    {
        AddText(builder, sequence, false, content =>
        {
            content.AddMarkupContent(0, before);
            // Component parameters must be added directly after OpenComponent and before
            // CloseComponent. Adding the trailing markup before CloseComponent would make it part
            // of the link component's frame instead of a sibling.
            content.OpenComponent<MudLink>(1);
            content.AddComponentParameter(2, nameof(MudLink.Href), href);
            // The cast gives the lambda the RenderFragment delegate type. AddComponentParameter
            // accepts an object, so without the cast the lambda would have no matching delegate
            // type for the child-content parameter. The lambda captures linkText and adds it as
            // text at the fragment's own sequence 0.
            content.AddComponentParameter(3, nameof(MudLink.ChildContent), (RenderFragment)(link => link.AddContent(0, linkText)));
            content.CloseComponent();
            // Trailing text is added only when it is non-null. With null, the frame at sequence 4
            // is simply absent, which the diff accepts because sequence numbers only need to
            // increase, not be contiguous. An empty string would still add an empty markup frame.
            if (after != null)
            {
                content.AddMarkupContent(4, after);
            }
        });
    }

    /// <summary>
    /// Shared path for every block. It opens a region, adds an optional separator, then a MudText
    /// with typography, a spacing class and the caller's content fragment.
    /// </summary>
    private static void AddText(RenderTreeBuilder builder, int sequence, bool heading, RenderFragment content)
    {
        // The region gives each block its own sequence-number scope. The fixed inner numbers 1 to
        // 4 can therefore repeat in all 50 blocks without conflicting in the diff.
        builder.OpenRegion(sequence);
        // The check is on the value, not on position. Block 0 yields only its MudText, while block
        // 1 yields a \r\n markup frame and then its MudText. A block numbered 0 placed elsewhere
        // would lose its separator, and a first block with another number would gain one.
        if (sequence > 0)
        {
            builder.AddMarkupContent(0, "\r\n");
        }
        builder.OpenComponent<MudText>(1);
        // Typo is set to h6 only for headings, and paragraphs keep MudText's default typography.
        // Paragraphs skip sequence 2 entirely, which Blazor allows because the numbers still
        // increase.
        if (heading)
        {
            builder.AddComponentParameter(2, nameof(MudText.Typo), Typo.h6);
        }
        // Headings get "mt-6 mb-4", adding top space to separate sections, while paragraphs get
        // only "mb-4". For example, AddHeading for the cookie section passes true, yielding Typo
        // h6 and "mt-6 mb-4".
        builder.AddComponentParameter(3, nameof(MudText.Class), heading ? "mt-6 mb-4" : "mb-4");
        // The content fragment is not run here. It runs when MudText renders its child content,
        // using MudText's builder, which is why the helpers' lambdas start their own sequences at
        // 0.
        builder.AddComponentParameter(4, nameof(MudText.ChildContent), content);
        // CloseComponent and then CloseRegion must match OpenComponent and OpenRegion in reverse
        // order. Otherwise the frames of the next block would nest inside this one.
        builder.CloseComponent();
        builder.CloseRegion();
    }
}
