/*
 * Lays out an ordered list of child elements in rows, either as one continuous sheet or split into
 * pages, and records the size the layout took. Rows are made only by LineFeed control entries:
 * every other entry is painted at the set's X plus its own X, the row's height is the tallest
 * entry since the last LineFeed, and a LineFeed moves the shared paint-argument Y down by that
 * height plus its own Height. Paged output keeps a cursor across calls, so a print job must rewind
 * it first and then request pages until the paging method returns false, each call resuming just
 * after the PageFeed where the last one stopped. Both painting paths overwrite the inherited Width
 * and Height with the size of what they painted. A fixed report of headed sections, labelled
 * values, tables and page breaks can be appended to the list in one call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace WelteLin
{
    /// <summary>
    /// A composite element: it owns an ordered list of child entries and is itself an Element, so
    /// its Paint override both draws the children and then sets its own Width and Height from where
    /// they ended up. The list order is the layout: nothing is sorted, and position in the list
    /// alone decides which row an entry lands on and, for paged output, which page.
    /// </summary>
    public class ElementSet : Element
    {
        /// <summary>
        /// Index of the next entry PrintPage takes from Elements. It persists between calls, moves
        /// past each entry as soon as that entry is read, and goes back to zero only in BeginPrint;
        /// as a field it also starts at zero, so the very first print job of a new instance starts
        /// at the top even without BeginPrint.
        /// </summary>
        private int printPageElement;

        /// <summary>
        /// XmlSerializer writes this as an XML attribute on the set's element instead of a child
        /// element; painting and paging never read it.
        /// </summary>
        [XmlAttribute]
        public string Bezeichung { get; set; }
        /// <summary>
        /// Entries are painted strictly in list order. Entries whose runtime type is exactly ECtrl
        /// are layout commands and are never drawn; all others are painted. As a public read-write
        /// list it can be filled by XmlSerializer, and Init appends to whatever it already holds.
        /// </summary>
        public List<Element> Elements { get; set; }

        /// <summary>
        /// Creates the list up front so Init can Add to it and both painting loops can iterate it
        /// without a null check; XmlSerializer also needs a public parameterless constructor like
        /// this one. An empty set paints nothing and reports Width 2·X and Height 2·Y, since both
        /// final formulas add X or Y to a value that started at X or Y.
        /// </summary>
        public ElementSet()
        {
            Elements = new List<Element>();
        }

        /// <summary>
        /// Paints every entry in a single pass as one continuous sheet, ignoring page feeds, and
        /// measures the result. The running row height, the shared epa.Y and the running Width are
        /// all updated entry by entry, so moving entries within the list changes both what is drawn
        /// where and the measured size. Width and Height are overwritten on every call, never
        /// accumulated.
        /// </summary>
        public override void Paint(ElementPaintArgs epa)
        {
            // Layout always starts at the set's own Y, discarding any Y the caller left in epa;
            // epa.X is not reset here and is only set once the first non-command entry is reached.
            epa.Y = Y;
            // Width is reused as a running maximum of right edges while the loop runs, seeded with
            // X so that a set whose entries never reach beyond X still reports at least X before
            // the final addition.
            Width = X;
            // Height of the tallest painted entry on the current row. It is reset at each
            // LineFeed, so a row that holds only command entries adds nothing beyond the
            // LineFeed's own Height.
            float lineHeight = 0;
            foreach (Element element in Elements)
            {
                // Exact runtime-type test: only entries whose type is ECtrl itself are treated as
                // commands. An object of a type derived from ECtrl would not match and would be
                // painted like any ordinary entry.
                if (element.GetType() == typeof(ECtrl))
                {
                    switch (((ECtrl)element).Ctrl)
                    {
                        // A None command changes no position here, but it still takes part in the
                        // Width check at the bottom of the loop with its own Width.
                        case ECtrl.Control.None:
                            break;
                        // Page feeds are ignored in this continuous pass; only PrintPage breaks at
                        // them. The same list therefore reads as one long sheet here and as
                        // several pages there, with only the spacing of the LineFeed before each
                        // PageFeed between the sections.
                        case ECtrl.Control.PageFeed:
                            break;
                        case ECtrl.Control.LineFeed:
                            // Moves down by the tallest entry on the row just finished plus the
                            // LineFeed's own Height, which acts as extra spacing. Example: a row
                            // holding entries 20 and 24 high, followed by a LineFeed whose Height
                            // is 5, takes epa.Y from 100 to 129. Entries after the last LineFeed
                            // never get their row added, which is why the list Init builds ends
                            // with a LineFeed.
                            epa.Y += lineHeight + element.Height;
                            lineHeight = 0;
                            break;
                    }
                }
                else
                {
                    // Horizontal position is the set's X plus the entry's own X, recomputed for
                    // every entry, so entries do not flow left to right: two entries on one row
                    // with the same X are painted at the same place. Example: set X 10 and entry X
                    // 350 give epa.X 360.
                    epa.X = X + element.X;

                    // Every child is handed the same epa, whose Y is the top of the current row.
                    // The child's Height and Width are read only after this call, so a child that
                    // sizes itself while painting is measured with its final values.
                    element.Paint(epa);

                    // Running maximum for the row: with entries 18, 24 and 20 high on one row,
                    // lineHeight ends at 24 and that is what the next LineFeed adds.
                    if (lineHeight < element.Height)
                    {
                        lineHeight = element.Height;
                    }
                }

                // Runs for command entries too, using the epa.X left by the last painted entry
                // plus the command's own Width. Example: epa.X 360 after painting an entry and an
                // entry Width of 120 raise Width from 300 to 480; a later, narrower row leaves it
                // at 480.
                if (Width < epa.X + element.Width)
                {
                    Width = epa.X + element.Width;
                }
            }

            // Adds the set's X once more after the maximum is taken. Example: X 10 and a
            // right-most edge at epa.X 360 plus Width 120 give 480 in the loop and 490 here.
            Width += X;
            // Height is the final epa.Y plus Y. Because epa.Y started at Y, a set at Y 20 whose
            // LineFeeds advanced 480 in total reports 20 + 480 + 20 = 520. Entries after the last
            // LineFeed do not contribute.
            Height = epa.Y + Y;
        }

        /// <summary>
        /// Rewinds the page cursor so the next PrintPage starts at the first entry. Call it once
        /// before the first page of every print job; calling it between pages restarts the job from
        /// the top.
        /// </summary>
        public void BeginPrint()
        {
            printPageElement = 0;
        }

        /// <summary>
        /// Paints one page per call, starting where the previous call stopped, and returns true
        /// when it stopped at a PageFeed, even if that PageFeed was the last entry, or false once
        /// the list is used up. Row and width handling match Paint, but Width and Height describe
        /// only the entries painted in this call. Callers repeat it while it returns true; with the
        /// list Init builds on an empty set, a job takes six calls: five return true and the sixth
        /// returns false.
        /// </summary>
        public bool PrintPage(ElementPaintArgs epa)
        {
            // Each page restarts at the set's Y, so the first row after a PageFeed is placed at
            // the top of the next page instead of below the previous page's last row.
            epa.Y = Y;
            Width = X;
            // Row height is local to the call, so a row cut off by a PageFeed does not carry its
            // height onto the next page.
            float lineHeight = 0;
            // Count is checked on every pass, so entries appended to Elements between calls are
            // picked up by the next call, and a cursor already at Count paints nothing at all.
            while (printPageElement < Elements.Count)
            {
                // The cursor moves on as the entry is read, before it is handled, so a PageFeed
                // that ends this call is already used up and the next call begins with the entry
                // after it.
                Element element = Elements[printPageElement++];
                if (element.GetType() == typeof(ECtrl))
                {
                    switch (((ECtrl)element).Ctrl)
                    {
                        case ECtrl.Control.None:
                            break;
                        case ECtrl.Control.LineFeed:
                            // Same advance as in Paint: tallest entry on the finished row plus the
                            // LineFeed's own Height. The spacing LineFeed that Init places just
                            // before every PageFeed is therefore added to the page it closes, not
                            // to the page that follows.
                            epa.Y += lineHeight + element.Height;
                            lineHeight = 0;
                            break;
                        // Ends the page. The return below skips the Width check at the bottom of
                        // the loop, so that check is repeated here for the PageFeed entry itself
                        // before the size is finalized; entries after the last LineFeed on this
                        // page do not count towards Height, as in Paint.
                        case ECtrl.Control.PageFeed:
                            if (Width < epa.X + element.Width)
                            {
                                Width = epa.X + element.Width;
                            }

                            // Finalized with the same formulas as at the end of Paint and of this
                            // method, so every page's Width and Height are comparable.
                            Width += X;
                            Height = epa.Y + Y;
                            // The cursor now points just past this PageFeed, ready for the next
                            // call to continue the job.
                            return true;
                    }
                }
                else
                {
                    // Same placement as in Paint: the set's X plus the entry's X, recomputed for
                    // every entry.
                    epa.X = X + element.X;

                    // Height and Width are read only after this call, matching Paint, so a child
                    // measures the same in both passes.
                    element.Paint(epa);

                    if (lineHeight < element.Height)
                    {
                        lineHeight = element.Height;
                    }
                }

                // For a PageFeed this point is never reached, because that case returns first and
                // repeats this check itself.
                if (Width < epa.X + element.Width)
                {
                    Width = epa.X + element.Width;
                }
            }

            // Reached once every entry has been consumed; Width and Height are finalized as at a
            // page feed. A further call with no BeginPrint in between paints nothing and returns
            // false again.
            Width += X;
            Height = epa.Y + Y;
            return false;
        }

        /// <summary>
        /// Appends a fixed report layout to Elements: sections, each opened by a header entry and a
        /// LineFeed built with 5, then rows of a label followed by value entries, with a plain
        /// LineFeed between rows. Nothing is cleared first, so calling it twice, or after
        /// XmlSerializer has filled the list, leaves the layout in the list twice. A LineFeed built
        /// with 50 stands before each section header after the first, and five PageFeed entries
        /// split the report into six pages for PrintPage.
        /// </summary>
        public void Init()
        {
          
            // First section header. Every header in this method passes 700, the same number the
            // ELine(700, ...) separators use, so a change to one should be checked against the
            // others.
            Elements.Add(new EBkgText("Benutzerdaten", 700));
            // A LineFeed built with a trailing 5 follows every header; it ends the header's row,
            // and whatever Height it carries is added on top of the header's height by the
            // LineFeed advance in Paint and PrintPage.
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Name"));
            // Label and value share a row because no LineFeed stands between them. Every value
            // entry in this section is built with 350 and every label with no number; keep such
            // numbers equal across rows so the rows stay uniform.
            Elements.Add(new EVar("_Name", 350));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Bearbeiter"));
            Elements.Add(new EVar("_Bearbeiter", 350));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Seriennummer"));
            Elements.Add(new EVar("_Seriennummer", 350));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Beschreibung"));
            Elements.Add(new EVar("_Beschreibung", 350));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Datum"));
            Elements.Add(new EVar("_Datum", 350));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Version Master"));
            Elements.Add(new EVar("_MasterVersion", 350));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Version Slave"));
            Elements.Add(new EVar("_SlaveVersion", 350));

            //-------------------------------------------------------------

            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 50));
            // The LineFeed built with 50 just before this header both closes the previous
            // section's last row and adds the section gap; without it the header would join the
            // last value row above on the same row.
            Elements.Add(new EBkgText("Allgemeine Einstellungen", 700));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Anzeigenhelligkeit"));
            // Each row here pairs a label with a single value entry; the rows differ only in the
            // kind of value entry, all built with 350.
            Elements.Add(new EVarDef("_AnzeigenHelligkeit", 350));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Tastenton"));
            // Two display strings, Aus then Ein. Every two-string list made of Aus and Ein in this
            // method lists Aus first, so keep that order when adding another one.
            Elements.Add(new EVarDefStringlist("_TastenTon", 350, "Aus", "Ein"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Sprache"));
            // A four-string list, unlike the two-string lists around it; the strings are passed in
            // the order given here.
            Elements.Add(new EVarStringlist("_Sprache", 350, "Deutsch", "English", "Französisch", "Italienisch"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Temperaturanzeige"));
            Elements.Add(new EVarDefStringlist("_TemperaturAnzeige", 350, "Aus", "Ein"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Geschwindigkeitsanzeige"));
            Elements.Add(new EVarDefStringlist("_GeschwindigkeitsAnzeige", 350, "Aus", "Ein"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Tellerhalt bei Pause"));
            Elements.Add(new EVarDefStringlist("_TellerhaltBeiPause", 350, "Aus", "Ein"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Tellerhalt im Stand"));
            Elements.Add(new EVarDefStringlist("_TellerhaltImStand", 350, "Aus", "Ein"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Streuerstopgeschwindigkeit"));
            // An EVarDef built with a format and a float factor. F1 is the standard .NET numeric
            // format for one decimal place; 0.0036f is a float literal, while the EVar entries
            // pass double literals such as 0.01.
            Elements.Add(new EVarDef("_StreuerStopGeschwindigkeit", "F1", 0.0036f, 350));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Simulationsgeschwindigkeit"));
            // F0 is the standard numeric format with no decimal places; the factor is the same
            // 0.0036f as in the row above.
            Elements.Add(new EVarDef("_SimulationsGeschwindigkeit", "F0", 0.0036f, 350));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Rundumkennleuchte (RKL) an Bordnetz"));
            Elements.Add(new EVarDefStringlist("_RundumkennleuchteAnBordnetz", 350, "Aus", "Ein"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Arbeitsscheinwerfer (ASW) an Bordnetz"));
            Elements.Add(new EVarDefStringlist("_ArbeitsscheinwerferAnBordnetz", 350, "Aus", "Ein"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Tachosignal"));
            // F2 with 0.01. Across this method the format's decimal count usually matches the
            // factor's: F1 with 0.1, F2 with 0.01, F3 with 0.001; the EVarDef entries with 0.0036f
            // and 0.01f do not follow that pairing.
            Elements.Add(new EVar("_Tachosignal", "F2", 0.01, 350));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Streugutname sichtbar"));
            Elements.Add(new EVarDefStringlist("_StreugutnameSichtbar", 350, "Aus", "Ein"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Automatische Verriegelung"));
            Elements.Add(new EVarDefStringlist("_AutomatischeVerriegelung", 350, "Aus", "Ein"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Doppeldosierung"));
            // Last row of this section; the next LineFeed, built with 50, ends it and separates
            // the section.
            Elements.Add(new EVarDefStringlist("_DoppelDosierung", 350, "Aus", "Ein"));

            //-------------------------------------------------------------

            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 50));
            // Statistics section with two tables: a header row of column titles, a separator row,
            // then one row per material with values built with the same numbers as the titles
            // above them.
            Elements.Add(new EBkgText("Statistik", 700));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            // Title and two column titles on one row; the titles are built with 250 and 450 and
            // the value entries below use the same two numbers.
            Elements.Add(new EText("Tonnage"));
            Elements.Add(new EText("Tag", 250));
            Elements.Add(new EText("Gesamt", 450));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            // A separator on its own row: the plain LineFeed before it ends the title row and the
            // LineFeed built with 5 after it ends the separator's row, so the separator's height
            // plus that LineFeed's Height set the gap to the first data row.
            Elements.Add(new ELine(700, 1));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Sole"));
            // Day and total values for one material, both F2 with 0.01, built with 250 and 450 to
            // match the titles.
            Elements.Add(new EVar("_StatistikTagSole", "F2", 0.01, 250));
            Elements.Add(new EVar("_StatistikGesamtSole", "F2", 0.01, 450));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Salz"));
            Elements.Add(new EVar("_StatistikTagSalz", "F2", 0.01, 250));
            Elements.Add(new EVar("_StatistikGesamtSalz", "F2", 0.01, 450));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Salisalz"));
            Elements.Add(new EVar("_StatistikTagSalisalz", "F2", 0.01, 250));
            Elements.Add(new EVar("_StatistikGesamtSalisalz", "F2", 0.01, 450));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Splitt"));
            Elements.Add(new EVar("_StatistikTagSplitt", "F2", 0.01, 250));
            Elements.Add(new EVar("_StatistikGesamtSplitt", "F2", 0.01, 450));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Sägemehl"));
            Elements.Add(new EVar("_StatistikTagSägemehl", "F2", 0.01, 250));
            Elements.Add(new EVar("_StatistikGesamtSägemehl", "F2", 0.01, 450));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Sezial1"));
            Elements.Add(new EVar("_StatistikTagSpezial1", "F2", 0.01, 250));
            Elements.Add(new EVar("_StatistikGesamtSpezial1", "F2", 0.01, 450));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Sezial2"));
            Elements.Add(new EVar("_StatistikTagSpezial2", "F2", 0.01, 250));
            // Last material row. No plain LineFeed follows it; the LineFeed built with 5 below
            // ends it and opens the counter table with a small gap, so both tables stay under one
            // header.
            Elements.Add(new EVar("_StatistikGesamtSpezial2", "F2", 0.01, 450));

            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            // Counter table: four value columns built with 250, 350, 450 and 550 under titles
            // built with the same numbers.
            Elements.Add(new EText("Zähler"));
            Elements.Add(new EText("Zeit", 250));
            Elements.Add(new EText("Weg", 350));
            Elements.Add(new EText("Zeit", 450));
            Elements.Add(new EText("Weg", 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new ELine(700, 1));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Steuerung"));
            // Four F2 values on one row, each built with the number of the title above it.
            Elements.Add(new EVar("_StatistikTagZeitSteuerung", "F2", 0.01, 250));
            Elements.Add(new EVar("_StatistikTagWegSteuerung", "F2", 0.01, 350));
            Elements.Add(new EVar("_StatistikGesamtZeitSteuerung", "F2", 0.01, 450));
            Elements.Add(new EVar("_StatistikGesamtWegSteuerung", "F2", 0.01, 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Antriebe"));
            Elements.Add(new EVar("_StatistikTagZeitAntriebe", "F2", 0.01, 250));
            Elements.Add(new EVar("_StatistikTagWegAntriebe", "F2", 0.01, 350));
            Elements.Add(new EVar("_StatistikGesamtZeitAntriebe", "F2", 0.01, 450));
            // Last row of the statistics section; the LineFeed built with 50 that follows ends it.
            Elements.Add(new EVar("_StatistikGesamtWegAntriebe", "F2", 0.01, 550));

            //-------------------------------------------------------------

            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 50));
            // Display-step section: one single value, then a three-column table.
            Elements.Add(new EBkgText("Streubreite", 700));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Imp/m Faktor"));
            // F3 with 0.001; the LineFeed built with 5 after it ends this row and separates it
            // from the table.
            Elements.Add(new EVar("_StreubreiteImpm", "F3", 0.001, 350));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Anzeigeschritte"));
            Elements.Add(new EText("Minimal", 350));
            Elements.Add(new EText("Schritt", 450));
            Elements.Add(new EText("Maximal", 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new ELine(700, 1));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Streubreite"));
            // Minimum, step and maximum values, each F1 with 0.1, built with 350, 450 and 550 like
            // the titles above.
            Elements.Add(new EVar("_StreubreiteAnzeigeschrittMinimal", "F1", 0.1, 350));
            Elements.Add(new EVar("_StreubreiteAnzeigeschrittSchritt", "F1", 0.1, 450));
            Elements.Add(new EVar("_StreubreiteAnzeigeschrittMaximal", "F1", 0.1, 550));

            //-------------------------------------------------------------

            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 50));
            // First PageFeed, ending the page that runs from the first header to the display-step
            // section. It comes after the section-gap LineFeed, so PrintPage adds that gap to the
            // page it closes and starts the next page at epa.Y = Y with the header below; Paint
            // skips it.
            Elements.Add(new ECtrl(ECtrl.Control.PageFeed));
            // Current-values section: a per-level block of four sub-tables, repeated further down
            // for the second level, then a counter table.
            Elements.Add(new EBkgText("Aktuelle Werte", 700));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Ebene 1"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new ELine(700, 1));
            Elements.Add(new ECtrl(0, 0, 0, 5));
            // Sub-table titles are built with 30 and their separators with ELine(30, 0, 670, 1),
            // whereas section-level titles use no number and ELine(700, 1); 30 plus 670 equals the
            // 700 of the section-level separators.
            Elements.Add(new EText("Sole", 30));
            Elements.Add(new EText("Aktiviert", 350));
            Elements.Add(new EText("Prozent", 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            // No LineFeed follows this separator, so it shares a row with the values after it and
            // that row's height is the tallest of them; in the Thermographie blocks a LineFeed
            // puts each inner separator on its own row instead.
            Elements.Add(new ELine(30, 0, 670, 1));
            // A two-string list, Inaktiv then Aktiv; the other entry on this row carries no format
            // or factor.
            Elements.Add(new EVarStringlist("_SoleAktivEbene1", 350, "Inaktiv", "Aktiv"));
            Elements.Add(new EVar("_SoleProzentEbene1", 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Streugut", 30));
            Elements.Add(new EText("Links", 350));
            Elements.Add(new EText("Rechts", 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new ELine(30, 0, 670, 1));
            // Six material names; the left and right entries use identical lists in the same
            // order, and the Thermographie material list uses the same order.
            Elements.Add(new EVarStringlist("_StreugutLinksEbene1", 350, "Salz", "Salisalz", "Splitt", "Sägemehl", "Spezial1", "Spezial2"));
            Elements.Add(new EVarStringlist("_StreugutRechtsEbene1", 550, "Salz", "Salisalz", "Splitt", "Sägemehl", "Spezial1", "Spezial2"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Streudichte", 30));
            Elements.Add(new EText("Links", 350));
            Elements.Add(new EText("Summe", 450));
            Elements.Add(new EText("Rechts", 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new ELine(30, 0, 670, 1));
            // Three values on the separator's row, built with 350, 450 and 550 to match the titles
            // above.
            Elements.Add(new EVar("_StreudichteLinksEbene1", 350));
            Elements.Add(new EVar("_StreudichteSummeEbene1", 450));
            Elements.Add(new EVar("_StreudichteRechtsEbene1", 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Streubreite", 30));
            Elements.Add(new EText("Meter", 450));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new ELine(30, 0, 670, 1));
            // F1 with 0.1, alone on its row with the separator, built with 450 like its title.
            Elements.Add(new EVar("_StreubreiteEbene1", "F1", 0.1, 450));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Streubild", 30));
            Elements.Add(new EText("Raste", 450));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new ELine(30, 0, 670, 1));
            Elements.Add(new EVar("_StreubildEbene1", 450));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            // Second-level block: the same layout as the first level entry for entry, with every
            // name ending in Ebene2; a structural change to one block should be mirrored in the
            // other so both levels print alike.
            Elements.Add(new EText("Ebene 2"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new ELine(700, 1));
            Elements.Add(new ECtrl(0, 0, 0, 5));
            Elements.Add(new EText("Sole", 30));
            Elements.Add(new EText("Aktiviert", 350));
            Elements.Add(new EText("Prozent", 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new ELine(30, 0, 670, 1));
            Elements.Add(new EVarStringlist("_SoleAktivEbene2", 350, "Inaktiv", "Aktiv"));
            Elements.Add(new EVar("_SoleProzentEbene2", 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Streugut", 30));
            Elements.Add(new EText("Links", 350));
            Elements.Add(new EText("Rechts", 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new ELine(30, 0, 670, 1));
            Elements.Add(new EVarStringlist("_StreugutLinksEbene2", 350, "Salz", "Salisalz", "Splitt", "Sägemehl", "Spezial1", "Spezial2"));
            Elements.Add(new EVarStringlist("_StreugutRechtsEbene2", 550, "Salz", "Salisalz", "Splitt", "Sägemehl", "Spezial1", "Spezial2"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Streudichte", 30));
            Elements.Add(new EText("Links", 350));
            Elements.Add(new EText("Summe", 450));
            Elements.Add(new EText("Rechts", 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new ELine(30, 0, 670, 1));
            Elements.Add(new EVar("_StreudichteLinksEbene2", 350));
            Elements.Add(new EVar("_StreudichteSummeEbene2", 450));
            Elements.Add(new EVar("_StreudichteRechtsEbene2", 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Streubreite", 30));
            Elements.Add(new EText("Meter", 450));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new ELine(30, 0, 670, 1));
            Elements.Add(new EVar("_StreubreiteEbene2", "F1", 0.1, 450));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Streubild", 30));
            Elements.Add(new EText("Raste", 450));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new ELine(30, 0, 670, 1));
            Elements.Add(new EVar("_StreubildEbene2", 450));
            // A LineFeed built with 10, not 5, ends the second level and opens the counter table,
            // a gap between the 5 used inside tables and the 50 used between sections.
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 10));
            Elements.Add(new EText("Ausbringzähler"));
            Elements.Add(new EText("Links", 350));
            Elements.Add(new EText("Sole", 450));
            Elements.Add(new EText("Rechts", 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            // This separator shares its row with the three values that follow, because no LineFeed
            // stands between them.
            Elements.Add(new ELine(700, 1));
            Elements.Add(new EVar("_AusbringzählerLinks", 350));
            Elements.Add(new EVar("_AusbringzählerSole", 450));
            // Last entry before the section gap; the LineFeed built with 50 ends this row.
            Elements.Add(new EVar("_AusbringzählerRechts", 550));

            //-------------------------------------------------------------

            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 50));
            // Materials section: a four-column table of an on/off entry and two factors per
            // material, then a three-column display-step table.
            Elements.Add(new EBkgText("Streugüter", 700));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Streugut"));
            Elements.Add(new EText("Aktiv", 250));
            Elements.Add(new EText("Imp/kg Links", 350));
            Elements.Add(new EText("Imp/kg Rechts", 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new ELine(700, 1));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Salz"));
            // Materials appear in the same order as in the statistics table, without the Sole row;
            // the active flag uses the Aus/Ein pair and is built with 250 like its title.
            Elements.Add(new EVarDefStringlist("_StreugutAktivSalz", 250, "Aus", "Ein"));
            // Left and right factors, F2 with 0.01, built with 350 and 550 to match the titles.
            Elements.Add(new EVar("_StreugutImpkgLinksSalz", "F2", 0.01, 350));
            Elements.Add(new EVar("_StreugutImpkgRechtsSalz", "F2", 0.01, 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Salisalz"));
            Elements.Add(new EVarDefStringlist("_StreugutAktivSalisalz", 250, "Aus", "Ein"));
            Elements.Add(new EVar("_StreugutImpkgLinksSalisalz", "F2", 0.01, 350));
            Elements.Add(new EVar("_StreugutImpkgRechtsSalisalz", "F2", 0.01, 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Splitt"));
            Elements.Add(new EVarDefStringlist("_StreugutAktivSplitt", 250, "Aus", "Ein"));
            Elements.Add(new EVar("_StreugutImpkgLinksSplitt", "F2", 0.01, 350));
            Elements.Add(new EVar("_StreugutImpkgRechtsSplitt", "F2", 0.01, 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Sägemehl"));
            Elements.Add(new EVarDefStringlist("_StreugutAktivSägemehl", 250, "Aus", "Ein"));
            Elements.Add(new EVar("_StreugutImpkgLinksSägemehl", "F2", 0.01, 350));
            Elements.Add(new EVar("_StreugutImpkgRechtsSägemehl", "F2", 0.01, 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Sezial1"));
            Elements.Add(new EVarDefStringlist("_StreugutAktivSpezial1", 250, "Aus", "Ein"));
            Elements.Add(new EVar("_StreugutImpkgLinksSpezial1", "F2", 0.01, 350));
            Elements.Add(new EVar("_StreugutImpkgRechtsSpezial1", "F2", 0.01, 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Sezial2"));
            Elements.Add(new EVarDefStringlist("_StreugutAktivSpezial2", 250, "Aus", "Ein"));
            Elements.Add(new EVar("_StreugutImpkgLinksSpezial2", "F2", 0.01, 350));
            Elements.Add(new EVar("_StreugutImpkgRechtsSpezial2", "F2", 0.01, 550));
            // A LineFeed built with 5 ends the last material row and opens the display-step table
            // without a new header, so both tables print under the same section.
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Anzeigeschritte"));
            Elements.Add(new EText("Minimal", 350));
            Elements.Add(new EText("Schritt", 450));
            Elements.Add(new EText("Maximal", 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new ELine(700, 1));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Salz"));
            // Step values are built with no format or factor, unlike the factor entries above
            // them.
            Elements.Add(new EVar("_StreugutAnzeigeschrittMinimalSalz", 350));
            Elements.Add(new EVar("_StreugutAnzeigeschrittSchrittSalz", 450));
            Elements.Add(new EVar("_StreugutAnzeigeschrittMaximalSalz", 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Salisalz"));
            Elements.Add(new EVar("_StreugutAnzeigeschrittMinimalSalisalz", 350));
            Elements.Add(new EVar("_StreugutAnzeigeschrittSchrittSalisalz", 450));
            Elements.Add(new EVar("_StreugutAnzeigeschrittMaximalSalisalz", 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Splitt"));
            Elements.Add(new EVar("_StreugutAnzeigeschrittMinimalSplitt", 350));
            Elements.Add(new EVar("_StreugutAnzeigeschrittSchrittSplitt", 450));
            Elements.Add(new EVar("_StreugutAnzeigeschrittMaximalSplitt", 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Sägemehl"));
            Elements.Add(new EVar("_StreugutAnzeigeschrittMinimalSägemehl", 350));
            Elements.Add(new EVar("_StreugutAnzeigeschrittSchrittSägemehl", 450));
            Elements.Add(new EVar("_StreugutAnzeigeschrittMaximalSägemehl", 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Sezial1"));
            Elements.Add(new EVar("_StreugutAnzeigeschrittMinimalSpezial1", 350));
            Elements.Add(new EVar("_StreugutAnzeigeschrittSchrittSpezial1", 450));
            Elements.Add(new EVar("_StreugutAnzeigeschrittMaximalSpezial1", 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Sezial2"));
            Elements.Add(new EVar("_StreugutAnzeigeschrittMinimalSpezial2", 350));
            Elements.Add(new EVar("_StreugutAnzeigeschrittSchrittSpezial2", 450));
            Elements.Add(new EVar("_StreugutAnzeigeschrittMaximalSpezial2", 550));

            //-------------------------------------------------------------

            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 50));
            // Second PageFeed, ending the page with the current values and the materials; Sole
            // starts the third page.
            Elements.Add(new ECtrl(ECtrl.Control.PageFeed));
            // Sole section: three single settings, a display-step table and a two-value table.
            Elements.Add(new EBkgText("Sole", 700));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Sole vorhanden"));
            Elements.Add(new EVarDefStringlist("_StreugutVorhandenSole", 350, "Aus", "Ein"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Imp/kg"));
            // F3 with 0.001, the same pairing as the other Imp factors in this method.
            Elements.Add(new EVar("_StreugutImpkgSole", "F3", 0.001, 350));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Leckage Drehzahl"));
            Elements.Add(new EVar("_StreugutLeckageDrehzahlSole", "F1", 0.1, 350));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Anzeigeschritte"));
            Elements.Add(new EText("Minimal", 350));
            Elements.Add(new EText("Schritt", 450));
            Elements.Add(new EText("Maximal", 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new ELine(700, 1));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Sole"));
            Elements.Add(new EVar("_StreugutAnzeigeschrittMinimalSole", 350));
            Elements.Add(new EVar("_StreugutAnzeigeschrittSchrittSole", 450));
            Elements.Add(new EVar("_StreugutAnzeigeschrittMaximalSole", 550));
            // The LineFeed built with 5 ends the Sole step row and opens the next table under the
            // same header.
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Warnung Trockenlauf"));
            Elements.Add(new EText("Ein", 350));
            Elements.Add(new EText("Aus", 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new ELine(700, 1));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Sole"));
            // F1 with 0.1 values built with 350 and 550, under the Ein and Aus titles built with
            // the same numbers.
            Elements.Add(new EVar("_StreugutWarnungTrockenlaufEinSole", "F1", 0.1, 350));
            Elements.Add(new EVar("_StreugutWarnungTrockenlaufAusSole", "F1", 0.1, 550));

            //-------------------------------------------------------------

            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 50));
            // Three single settings, then a two-column table and a three-column table, each table
            // with its own title row and separator.
            Elements.Add(new EBkgText("Streubildverstellung", 700));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Vorhanden"));
            Elements.Add(new EVarDefStringlist("_StreubildVorhanden", 350, "Aus", "Ein"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Stromgrenze"));
            Elements.Add(new EVar("_StreubildStromgrenze", "F1", 0.1, 350));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Fährt bei Entleeren"));
            Elements.Add(new EVarDefStringlist("_StreubildFährtBeiEntleeren", 350, "Aus", "Ein"));
            // A LineFeed built with 5 ends the last single setting and opens the first table.
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Mechanische Grenzen"));
            Elements.Add(new EText("Minimal", 350));
            Elements.Add(new EText("Maximal", 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new ELine(700, 1));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Position"));
            // Two values with no format or factor, built with 350 and 550 like the Minimal and
            // Maximal titles.
            Elements.Add(new EVar("_StreubildMinimal", 350));
            Elements.Add(new EVar("_StreubildMaximal", 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Arbeitsbereich"));
            Elements.Add(new EText("Links", 350));
            Elements.Add(new EText("Mitte", 450));
            Elements.Add(new EText("Rechts", 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new ELine(700, 1));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Position"));
            // Three values built with 350, 450 and 550, matching the three titles above.
            Elements.Add(new EVar("_StreubildLinks", 350));
            Elements.Add(new EVar("_StreubildMitte", 450));
            Elements.Add(new EVar("_StreubildRechts", 550));

            //-------------------------------------------------------------

            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 50));
            // Two on/off settings, then a table with one factor and one unit entry per material,
            // Sole included as the last row.
            Elements.Add(new EBkgText("Ausbringzähler", 700));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Vorhanden"));
            Elements.Add(new EVarDefStringlist("_AusbringzählerVorhanden", 350, "Aus", "Ein"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Anzeigen"));
            Elements.Add(new EVarDefStringlist("_AusbringzählerAnzeigen", 350, "Aus", "Ein"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Streugut"));
            Elements.Add(new EText("Faktor", 350));
            Elements.Add(new EText("Einheit", 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new ELine(700, 1));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Salz"));
            Elements.Add(new EVar("_AusbringzählerFaktorSalz", "F2", 0.01, 350));
            // Three unit strings per material row; every unit list in this table passes the same
            // three strings in the same order.
            Elements.Add(new EVarDefStringlist("_AusbringzählerEinheitSalz", 550, "ohne", "kg", "l"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Salisalz"));
            Elements.Add(new EVar("_AusbringzählerFaktorSalisalz", "F2", 0.01, 350));
            Elements.Add(new EVarDefStringlist("_AusbringzählerEinheitSalisalz", 550, "ohne", "kg", "l"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Splitt"));
            Elements.Add(new EVar("_AusbringzählerFaktorSplitt", "F2", 0.01, 350));
            Elements.Add(new EVarDefStringlist("_AusbringzählerEinheitSplitt", 550, "ohne", "kg", "l"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Sägemehl"));
            Elements.Add(new EVar("_AusbringzählerFaktorSägemehl", "F2", 0.01, 350));
            Elements.Add(new EVarDefStringlist("_AusbringzählerEinheitSägemehl", 550, "ohne", "kg", "l"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Sezial1"));
            Elements.Add(new EVar("_AusbringzählerFaktorSpezial1", "F2", 0.01, 350));
            Elements.Add(new EVarDefStringlist("_AusbringzählerEinheitSpezial1", 550, "ohne", "kg", "l"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Sezial2"));
            Elements.Add(new EVar("_AusbringzählerFaktorSpezial2", "F2", 0.01, 350));
            Elements.Add(new EVarDefStringlist("_AusbringzählerEinheitSpezial2", 550, "ohne", "kg", "l"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Sole"));
            Elements.Add(new EVar("_AusbringzählerFaktorSole", "F2", 0.01, 350));
            Elements.Add(new EVarDefStringlist("_AusbringzählerEinheitSole", 550, "ohne", "kg", "l"));

            //-------------------------------------------------------------

            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 50));
            // Two single rows: an on/off entry and a plain value, both built with 350.
            Elements.Add(new EBkgText("GPS Protokoll", 700));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Vorhanden"));
            Elements.Add(new EVarDefStringlist("_ProtokollVorhanden", 350, "Aus", "Ein"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Nummer"));
            Elements.Add(new EVar("_ProtokollNummer", 350));

            //-------------------------------------------------------------

            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 50));
            // Three EVarDef rows, each F1 with the float factor 0.01f.
            Elements.Add(new EBkgText("Fehler Verzögerung", 700));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Überversorgung"));
            Elements.Add(new EVarDef("_FehlerVerzögerungÜberversorgung", "F1", 0.01f, 350));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Sensor Fehler"));
            Elements.Add(new EVarDef("_FehlerVerzögerungSensorFehler", "F1", 0.01f, 350));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Unterversorgung"));
            Elements.Add(new EVarDef("_FehlerVerzögerungUnterversorgung", "F1", 0.01f, 350));

            //-------------------------------------------------------------

            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 50));
            // Third PageFeed, ending the page that runs from Sole to Fehler Verzögerung.
            Elements.Add(new ECtrl(ECtrl.Control.PageFeed));
            // Three on/off settings, then a two-column table with a single row.
            Elements.Add(new EBkgText("Zusatzebene", 700));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Taste MAX"));
            Elements.Add(new EVarDefStringlist("_ZusatzebeneMax", 350, "Aus", "Ein"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Taste X2"));
            Elements.Add(new EVarDefStringlist("_ZusatzebeneX2", 350, "Aus", "Ein"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Ebene 2"));
            Elements.Add(new EVarDefStringlist("_ZusatzebeneEbene2", 350, "Aus", "Ein"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("MAX"));
            Elements.Add(new EText("Links", 350));
            Elements.Add(new EText("Rechts", 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new ELine(700, 1));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Ventil Wert"));
            // Two values with no format or factor, built with 350 and 550 under the Links and
            // Rechts titles.
            Elements.Add(new EVar("_ZusatzebeneMaxLinks", 350));
            Elements.Add(new EVar("_ZusatzebeneMaxRechts", 550));

            //-------------------------------------------------------------

            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 50));
            // Three on/off settings and two two-column tables, each with its own title row,
            // separator and one value row.
            Elements.Add(new EBkgText("Aggregat", 700));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Vorhanden"));
            Elements.Add(new EVarDefStringlist("_AggregatVorhanden", 350, "Aus", "Ein"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Benzin Motor"));
            Elements.Add(new EVarDefStringlist("_AggregatBenzin", 350, "Aus", "Ein"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Diesel Motor"));
            Elements.Add(new EVarDefStringlist("_AggregatDiesel", 350, "Aus", "Ein"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Diesel"));
            Elements.Add(new EText("Ruhe", 350));
            Elements.Add(new EText("Arbeit", 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new ELine(700, 1));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Drehzahl"));
            Elements.Add(new EVar("_AggregatDieselDrehzahlRuhe", 350));
            Elements.Add(new EVar("_AggregatDieselDrehzahlArbeit", 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Hydrauliköl Lüfter"));
            Elements.Add(new EText("Aus", 350));
            Elements.Add(new EText("Ein", 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new ELine(700, 1));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Temperatur"));
            // Temperature pair built with 350 and 550 under the Aus and Ein titles above.
            Elements.Add(new EVar("_AggregatDieselÖlKühlerAus", 350));
            Elements.Add(new EVar("_AggregatDieselÖlKühlerEin", 550));

            //-------------------------------------------------------------

            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 50));
            // A single on/off setting, then a two-column table with one value row.
            Elements.Add(new EBkgText("Kammertrennwand", 700));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Vorhanden"));
            Elements.Add(new EVarDefStringlist("_TrennwandVorhanden", 350, "Aus", "Ein"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Kammer"));
            Elements.Add(new EText("Links", 350));
            Elements.Add(new EText("Rechts", 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new ELine(700, 1));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Verhältnis"));
            Elements.Add(new EVar("_TrennwandLinks", 350));
            Elements.Add(new EVar("_TrennwandRechts", 550));

            //-------------------------------------------------------------

            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 50));
            // A single on/off setting, then a two-column table of F1 values.
            Elements.Add(new EBkgText("Streukontrolle", 700));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Vorhanden"));
            Elements.Add(new EVarDefStringlist("_StreukontrolleVorhanden", 350, "Aus", "Ein"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Verzögerung"));
            Elements.Add(new EText("Ein-Zeit", 350));
            Elements.Add(new EText("Aus-Zeit", 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new ELine(700, 1));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Zeit"));
            // F1 with 0.1 for both columns, built with 350 and 550 like the titles.
            Elements.Add(new EVar("_StreukontrolleZeitEin", "F1", 0.1, 350));
            Elements.Add(new EVar("_StreukontrolleZeitAus", "F1", 0.1, 550));

            //-------------------------------------------------------------

            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 50));
            // Two single rows under their own header, the second a plain value with no format.
            Elements.Add(new EBkgText("Geschwindigkeitsmeldung", 700));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Vorhanden"));
            Elements.Add(new EVarDefStringlist("_GeschwindigkeitsmeldungVorhanden", 350, "Aus", "Ein"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Geschwindigkeit"));
            Elements.Add(new EVar("_GeschwindigkeitsmeldungGeschwindigkeit", 350));

            //-------------------------------------------------------------

            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 50));
            // Same shape as the section above, but the value is F1 with 0.1.
            Elements.Add(new EBkgText("Stillstandsmeldung", 700));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Vorhanden"));
            Elements.Add(new EVarDefStringlist("_StillstandsmeldungVorhanden", 350, "Aus", "Ein"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Geschwindigkeit"));
            Elements.Add(new EVar("_StillstandsmeldungGeschwindigkeit", "F1", 0.1, 350));

            //-------------------------------------------------------------

            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 50));
            // Fourth PageFeed, ending the page that runs from Zusatzebene to Stillstandsmeldung.
            Elements.Add(new ECtrl(ECtrl.Control.PageFeed));
            Elements.Add(new EBkgText("Ventilregler", 700));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            // The title row starts with the first column title built with 250; nothing is placed
            // at the row start, so the label column of this table has no title.
            Elements.Add(new EText("Solepumpe", 250));
            Elements.Add(new EText("Links", 350));
            Elements.Add(new EText("Teller", 450));
            Elements.Add(new EText("Rechts", 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new ELine(700, 1));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            // Dämpfung and Rampe rows use EVarDef built with a number only; the rows below use
            // EVar with F2 and 0.01.
            Elements.Add(new EText("Dämpfung"));
            Elements.Add(new EVarDef("_VentilDämpfungSole", 250));
            Elements.Add(new EVarDef("_VentilDämpfungLinks", 350));
            Elements.Add(new EVarDef("_VentilDämpfungTeller", 450));
            Elements.Add(new EVarDef("_VentilDämpfungRechts", 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Rampe"));
            Elements.Add(new EVarDef("_VentilRampeSole", 250));
            Elements.Add(new EVarDef("_VentilRampeLinks", 350));
            Elements.Add(new EVarDef("_VentilRampeTeller", 450));
            Elements.Add(new EVarDef("_VentilRampeRechts", 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Frequenz"));
            // Four F2 values per row, built with 250, 350, 450 and 550 to match the four titles.
            Elements.Add(new EVar("_VentilFrequenzSole", "F2", 0.01, 250));
            Elements.Add(new EVar("_VentilFrequenzLinks", "F2", 0.01, 350));
            Elements.Add(new EVar("_VentilFrequenzTeller", "F2", 0.01, 450));
            Elements.Add(new EVar("_VentilFrequenzRechts", "F2", 0.01, 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            // Eleven rows follow, labelled Zeile 10 down to Zeile 0 in descending order, each with
            // the same four columns.
            Elements.Add(new EText("Zeile 10"));
            Elements.Add(new EVar("_VentilZeile10Sole", "F2", 0.01, 250));
            Elements.Add(new EVar("_VentilZeile10Links", "F2", 0.01, 350));
            Elements.Add(new EVar("_VentilZeile10Teller", "F2", 0.01, 450));
            Elements.Add(new EVar("_VentilZeile10Rechts", "F2", 0.01, 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Zeile 9"));
            Elements.Add(new EVar("_VentilZeile9Sole", "F2", 0.01, 250));
            Elements.Add(new EVar("_VentilZeile9Links", "F2", 0.01, 350));
            Elements.Add(new EVar("_VentilZeile9Teller", "F2", 0.01, 450));
            Elements.Add(new EVar("_VentilZeile9Rechts", "F2", 0.01, 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Zeile 8"));
            Elements.Add(new EVar("_VentilZeile8Sole", "F2", 0.01, 250));
            Elements.Add(new EVar("_VentilZeile8Links", "F2", 0.01, 350));
            Elements.Add(new EVar("_VentilZeile8Teller", "F2", 0.01, 450));
            Elements.Add(new EVar("_VentilZeile8Rechts", "F2", 0.01, 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Zeile 7"));
            Elements.Add(new EVar("_VentilZeile7Sole", "F2", 0.01, 250));
            Elements.Add(new EVar("_VentilZeile7Links", "F2", 0.01, 350));
            Elements.Add(new EVar("_VentilZeile7Teller", "F2", 0.01, 450));
            Elements.Add(new EVar("_VentilZeile7Rechts", "F2", 0.01, 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Zeile 6"));
            Elements.Add(new EVar("_VentilZeile6Sole", "F2", 0.01, 250));
            Elements.Add(new EVar("_VentilZeile6Links", "F2", 0.01, 350));
            Elements.Add(new EVar("_VentilZeile6Teller", "F2", 0.01, 450));
            Elements.Add(new EVar("_VentilZeile6Rechts", "F2", 0.01, 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Zeile 5"));
            Elements.Add(new EVar("_VentilZeile5Sole", "F2", 0.01, 250));
            Elements.Add(new EVar("_VentilZeile5Links", "F2", 0.01, 350));
            Elements.Add(new EVar("_VentilZeile5Teller", "F2", 0.01, 450));
            Elements.Add(new EVar("_VentilZeile5Rechts", "F2", 0.01, 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Zeile 4"));
            Elements.Add(new EVar("_VentilZeile4Sole", "F2", 0.01, 250));
            Elements.Add(new EVar("_VentilZeile4Links", "F2", 0.01, 350));
            Elements.Add(new EVar("_VentilZeile4Teller", "F2", 0.01, 450));
            Elements.Add(new EVar("_VentilZeile4Rechts", "F2", 0.01, 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Zeile 3"));
            Elements.Add(new EVar("_VentilZeile3Sole", "F2", 0.01, 250));
            Elements.Add(new EVar("_VentilZeile3Links", "F2", 0.01, 350));
            Elements.Add(new EVar("_VentilZeile3Teller", "F2", 0.01, 450));
            Elements.Add(new EVar("_VentilZeile3Rechts", "F2", 0.01, 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Zeile 2"));
            Elements.Add(new EVar("_VentilZeile2Sole", "F2", 0.01, 250));
            Elements.Add(new EVar("_VentilZeile2Links", "F2", 0.01, 350));
            Elements.Add(new EVar("_VentilZeile2Teller", "F2", 0.01, 450));
            Elements.Add(new EVar("_VentilZeile2Rechts", "F2", 0.01, 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Zeile 1"));
            Elements.Add(new EVar("_VentilZeile1Sole", "F2", 0.01, 250));
            Elements.Add(new EVar("_VentilZeile1Links", "F2", 0.01, 350));
            Elements.Add(new EVar("_VentilZeile1Teller", "F2", 0.01, 450));
            Elements.Add(new EVar("_VentilZeile1Rechts", "F2", 0.01, 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Zeile 0"));
            Elements.Add(new EVar("_VentilZeile0Sole", "F2", 0.01, 250));
            Elements.Add(new EVar("_VentilZeile0Links", "F2", 0.01, 350));
            Elements.Add(new EVar("_VentilZeile0Teller", "F2", 0.01, 450));
            // Last valve row; the LineFeed built with 50 that follows ends it before
            // Thermographie.
            Elements.Add(new EVar("_VentilZeile0Rechts", "F2", 0.01, 550));

            //-------------------------------------------------------------

            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 50));
            // Seven single settings, then a five-column table with one block per level: an enable
            // row, an inner separator row, a density row and a temperature row.
            Elements.Add(new EBkgText("Thermographie", 700));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Vorhanden"));
            Elements.Add(new EVarDefStringlist("_ThermographieVorhanden", 350, "Aus", "Ein"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Aktiv"));
            Elements.Add(new EVarDefStringlist("_ThermographieAktiv", 350, "Aus", "Ein"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Stufe"));
            // Five strings, one for each of the five level blocks below.
            Elements.Add(new EVarStringlist("_ThermographieStufe", 350, "Stufe 1", "Stufe 2", "Stufe 3", "Stufe 4", "Stufe 5"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Streugut festlegen"));
            Elements.Add(new EVarDefStringlist("_ThermographieStreugutFestlegen", 350, "Aus", "Ein"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Festgelegtes Streugut"));
            // Same six material names in the same order as the material lists of the
            // current-values section.
            Elements.Add(new EVarStringlist("_ThermographieStreugut", 350, "Salz", "Salisalz", "Splitt", "Sägemehl", "Spezial1", "Spezial2"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Streudichte anzeigen"));
            Elements.Add(new EVarDefStringlist("_ThermographieDichteAnzeigen", 350, "Aus", "Ein"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Temperatur anzeigen"));
            Elements.Add(new EVarDefStringlist("_ThermographieTemperaturAnzeigen", 350, "Aus", "Ein"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            // Five column titles built with 250, 350, 450, 550 and 650; the density and
            // temperature rows below are built with the same five numbers.
            Elements.Add(new EText("Stützpunkt"));
            Elements.Add(new EText("0", 250));
            Elements.Add(new EText("1", 350));
            Elements.Add(new EText("2", 450));
            Elements.Add(new EText("3", 550));
            Elements.Add(new EText("4", 650));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            // This separator passes 2 where the other ELine(700, ...) separators pass 1.
            Elements.Add(new ELine(700, 2));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            // Level title built with 10 and its enable entry built with 150 share a row.
            Elements.Add(new EText("Stufe 1", 10));
            Elements.Add(new EVarDefStringlist("_ThermographieEnableStufe1", 150, "Aus", "Ein"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            // Inner separator on its own row, with a plain LineFeed on each side.
            Elements.Add(new ELine(10, 0, 670, 1));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Streudichte", 10));
            // Five density values, one per column title.
            Elements.Add(new EVar("_ThermographieDichteStufe1Punkt0", 250));
            Elements.Add(new EVar("_ThermographieDichteStufe1Punkt1", 350));
            Elements.Add(new EVar("_ThermographieDichteStufe1Punkt2", 450));
            Elements.Add(new EVar("_ThermographieDichteStufe1Punkt3", 550));
            Elements.Add(new EVar("_ThermographieDichteStufe1Punkt4", 650));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Temperatur", 10));
            // Five temperature values, one per column title; the LineFeed built with 5 after the
            // last one separates this block from the next level.
            Elements.Add(new EVar("_ThermographieTemperaturStufe1Punkt0", 250));
            Elements.Add(new EVar("_ThermographieTemperaturStufe1Punkt1", 350));
            Elements.Add(new EVar("_ThermographieTemperaturStufe1Punkt2", 450));
            Elements.Add(new EVar("_ThermographieTemperaturStufe1Punkt3", 550));
            Elements.Add(new EVar("_ThermographieTemperaturStufe1Punkt4", 650));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            // Second level block, identical in shape to the first with Stufe2 in every name; the
            // three blocks after it follow the same pattern.
            Elements.Add(new EText("Stufe 2", 10));
            Elements.Add(new EVarDefStringlist("_ThermographieEnableStufe2", 150, "Aus", "Ein"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new ELine(10, 0, 670, 1));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Streudichte", 10));
            Elements.Add(new EVar("_ThermographieDichteStufe2Punkt0", 250));
            Elements.Add(new EVar("_ThermographieDichteStufe2Punkt1", 350));
            Elements.Add(new EVar("_ThermographieDichteStufe2Punkt2", 450));
            Elements.Add(new EVar("_ThermographieDichteStufe2Punkt3", 550));
            Elements.Add(new EVar("_ThermographieDichteStufe2Punkt4", 650));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Temperatur", 10));
            Elements.Add(new EVar("_ThermographieTemperaturStufe2Punkt0", 250));
            Elements.Add(new EVar("_ThermographieTemperaturStufe2Punkt1", 350));
            Elements.Add(new EVar("_ThermographieTemperaturStufe2Punkt2", 450));
            Elements.Add(new EVar("_ThermographieTemperaturStufe2Punkt3", 550));
            Elements.Add(new EVar("_ThermographieTemperaturStufe2Punkt4", 650));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Stufe 3", 10));
            Elements.Add(new EVarDefStringlist("_ThermographieEnableStufe3", 150, "Aus", "Ein"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new ELine(10, 0, 670, 1));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Streudichte", 10));
            Elements.Add(new EVar("_ThermographieDichteStufe3Punkt0", 250));
            Elements.Add(new EVar("_ThermographieDichteStufe3Punkt1", 350));
            Elements.Add(new EVar("_ThermographieDichteStufe3Punkt2", 450));
            Elements.Add(new EVar("_ThermographieDichteStufe3Punkt3", 550));
            Elements.Add(new EVar("_ThermographieDichteStufe3Punkt4", 650));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Temperatur", 10));
            Elements.Add(new EVar("_ThermographieTemperaturStufe3Punkt0", 250));
            Elements.Add(new EVar("_ThermographieTemperaturStufe3Punkt1", 350));
            Elements.Add(new EVar("_ThermographieTemperaturStufe3Punkt2", 450));
            Elements.Add(new EVar("_ThermographieTemperaturStufe3Punkt3", 550));
            Elements.Add(new EVar("_ThermographieTemperaturStufe3Punkt4", 650));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Stufe 4", 10));
            Elements.Add(new EVarDefStringlist("_ThermographieEnableStufe4", 150, "Aus", "Ein"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new ELine(10, 0, 670, 1));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Streudichte", 10));
            Elements.Add(new EVar("_ThermographieDichteStufe4Punkt0", 250));
            Elements.Add(new EVar("_ThermographieDichteStufe4Punkt1", 350));
            Elements.Add(new EVar("_ThermographieDichteStufe4Punkt2", 450));
            Elements.Add(new EVar("_ThermographieDichteStufe4Punkt3", 550));
            Elements.Add(new EVar("_ThermographieDichteStufe4Punkt4", 650));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Temperatur", 10));
            Elements.Add(new EVar("_ThermographieTemperaturStufe4Punkt0", 250));
            Elements.Add(new EVar("_ThermographieTemperaturStufe4Punkt1", 350));
            Elements.Add(new EVar("_ThermographieTemperaturStufe4Punkt2", 450));
            Elements.Add(new EVar("_ThermographieTemperaturStufe4Punkt3", 550));
            Elements.Add(new EVar("_ThermographieTemperaturStufe4Punkt4", 650));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Stufe 5", 10));
            Elements.Add(new EVarDefStringlist("_ThermographieEnableStufe5", 150, "Aus", "Ein"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new ELine(10, 0, 670, 1));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Streudichte", 10));
            Elements.Add(new EVar("_ThermographieDichteStufe5Punkt0", 250));
            Elements.Add(new EVar("_ThermographieDichteStufe5Punkt1", 350));
            Elements.Add(new EVar("_ThermographieDichteStufe5Punkt2", 450));
            Elements.Add(new EVar("_ThermographieDichteStufe5Punkt3", 550));
            Elements.Add(new EVar("_ThermographieDichteStufe5Punkt4", 650));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Temperatur", 10));
            Elements.Add(new EVar("_ThermographieTemperaturStufe5Punkt0", 250));
            Elements.Add(new EVar("_ThermographieTemperaturStufe5Punkt1", 350));
            Elements.Add(new EVar("_ThermographieTemperaturStufe5Punkt2", 450));
            Elements.Add(new EVar("_ThermographieTemperaturStufe5Punkt3", 550));
            // Last temperature value of the fifth level; the LineFeed built with 50 that follows
            // closes the section.
            Elements.Add(new EVar("_ThermographieTemperaturStufe5Punkt4", 650));

            //-------------------------------------------------------------

            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 50));
            // Fifth and last PageFeed, ending the page with Ventilregler and Thermographie; the
            // last page holds the input functions and the two lists.
            Elements.Add(new ECtrl(ECtrl.Control.PageFeed));
            Elements.Add(new EBkgText("Eingangsfunktionen", 700));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            // Input table: a label, an on/off entry built with 350 and a function list built with
            // 550 per row.
            Elements.Add(new EText("Eingang"));
            Elements.Add(new EText("Aktiv", 350));
            Elements.Add(new EText("Funktion", 550));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new ELine(700, 1));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Eingang 1"));
            Elements.Add(new EVarDefStringlist("_Eingang1Aktiv", 350, "Aus", "Ein"));
            // Sixteen strings, each starting with its own zero-based position in the list, from 0
            // to 15; all six input rows pass the same list, so adding a string means updating all
            // six and keeping the prefixes in step with positions.
            Elements.Add(new EVarStringlist("_Eingang1Funktion", 550, "0:Pause", "1:Geschw. 0km/h", "2:Zusatzebene", "3:Sole", "4:Aggregat", "5:Rundumlicht", "6:Scheinwerfer", "7:Streubild links", "8:Streubild rechts", "9:Streubild-3", "10:Streubild-2", "11:Streubild-1", "12:Streubild 0", "13:Streubild+1", "14:Streubild+2", "15:Streubild+3"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Eingang 2"));
            Elements.Add(new EVarDefStringlist("_Eingang2Aktiv", 350, "Aus", "Ein"));
            Elements.Add(new EVarStringlist("_Eingang2Funktion", 550, "0:Pause", "1:Geschw. 0km/h", "2:Zusatzebene", "3:Sole", "4:Aggregat", "5:Rundumlicht", "6:Scheinwerfer", "7:Streubild links", "8:Streubild rechts", "9:Streubild-3", "10:Streubild-2", "11:Streubild-1", "12:Streubild 0", "13:Streubild+1", "14:Streubild+2", "15:Streubild+3"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Eingang 3"));
            Elements.Add(new EVarDefStringlist("_Eingang3Aktiv", 350, "Aus", "Ein"));
            Elements.Add(new EVarStringlist("_Eingang3Funktion", 550, "0:Pause", "1:Geschw. 0km/h", "2:Zusatzebene", "3:Sole", "4:Aggregat", "5:Rundumlicht", "6:Scheinwerfer", "7:Streubild links", "8:Streubild rechts", "9:Streubild-3", "10:Streubild-2", "11:Streubild-1", "12:Streubild 0", "13:Streubild+1", "14:Streubild+2", "15:Streubild+3"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Eingang 4"));
            Elements.Add(new EVarDefStringlist("_Eingang4Aktiv", 350, "Aus", "Ein"));
            Elements.Add(new EVarStringlist("_Eingang4Funktion", 550, "0:Pause", "1:Geschw. 0km/h", "2:Zusatzebene", "3:Sole", "4:Aggregat", "5:Rundumlicht", "6:Scheinwerfer", "7:Streubild links", "8:Streubild rechts", "9:Streubild-3", "10:Streubild-2", "11:Streubild-1", "12:Streubild 0", "13:Streubild+1", "14:Streubild+2", "15:Streubild+3"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Eingang 5"));
            Elements.Add(new EVarDefStringlist("_Eingang5Aktiv", 350, "Aus", "Ein"));
            Elements.Add(new EVarStringlist("_Eingang5Funktion", 550, "0:Pause", "1:Geschw. 0km/h", "2:Zusatzebene", "3:Sole", "4:Aggregat", "5:Rundumlicht", "6:Scheinwerfer", "7:Streubild links", "8:Streubild rechts", "9:Streubild-3", "10:Streubild-2", "11:Streubild-1", "12:Streubild 0", "13:Streubild+1", "14:Streubild+2", "15:Streubild+3"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EText("Eingang 6"));
            Elements.Add(new EVarDefStringlist("_Eingang6Aktiv", 350, "Aus", "Ein"));
            Elements.Add(new EVarStringlist("_Eingang6Funktion", 550, "0:Pause", "1:Geschw. 0km/h", "2:Zusatzebene", "3:Sole", "4:Aggregat", "5:Rundumlicht", "6:Scheinwerfer", "7:Streubild links", "8:Streubild rechts", "9:Streubild-3", "10:Streubild-2", "11:Streubild-1", "12:Streubild 0", "13:Streubild+1", "14:Streubild+2", "15:Streubild+3"));

            //-------------------------------------------------------------

            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 50));
            // Error list: a title row with titles built with 0, 100 and 200, a separator, then
            // fifteen rows.
            Elements.Add(new EBkgText("Fehlerliste", 700));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Anzahl", 0));
            Elements.Add(new EText("Nummer", 100));
            Elements.Add(new EText("Bezeichung", 200));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new ELine(700, 1));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            // Each row has three entries built with the same three underscore names, placed with
            // 0, 100 and 200 like the titles; only the final argument changes from row to row, 0
            // through 14.
            Elements.Add(new EErrWarnCount("_FehlerTop", "_FehlerAnzeige", "_FehlerNummerAnzahl", 0, 0));
            Elements.Add(new EErrWarnNumber("_FehlerTop", "_FehlerAnzeige", "_FehlerNummerAnzahl", 100, 0));
            // Eighteen strings starting with ---; every row of this list passes the same strings
            // in the same order, so a change has to be made in all fifteen rows.
            Elements.Add(new EErrWarnTextStringlist("_FehlerTop", "_FehlerAnzeige", "_FehlerNummerAnzahl", 200, 0, "---", "Bordspannung zu niedrig", "Aggregat aus", "Fehler Reversieren", "Sensor Teller Fehler", "Sensor rechts Fehler", "Sensor links Fehler", "Sensor Solepumpe Fehler", "Unterversorgung Schnecken", "Unterversorgung Teller", "Unterversorgung Solepumpe", "Überversorgung Solepumpe", "Überversorgung rechts", "Überversorgung links", "Überversorgung Teller", "Verstellmotor blockiert", "Pause wegen Schütte", "Allgemeiner Fehler"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EErrWarnCount("_FehlerTop", "_FehlerAnzeige", "_FehlerNummerAnzahl", 0, 1));
            Elements.Add(new EErrWarnNumber("_FehlerTop", "_FehlerAnzeige", "_FehlerNummerAnzahl", 100, 1));
            Elements.Add(new EErrWarnTextStringlist("_FehlerTop", "_FehlerAnzeige", "_FehlerNummerAnzahl", 200, 1, "---", "Bordspannung zu niedrig", "Aggregat aus", "Fehler Reversieren", "Sensor Teller Fehler", "Sensor rechts Fehler", "Sensor links Fehler", "Sensor Solepumpe Fehler", "Unterversorgung Schnecken", "Unterversorgung Teller", "Unterversorgung Solepumpe", "Überversorgung Solepumpe", "Überversorgung rechts", "Überversorgung links", "Überversorgung Teller", "Verstellmotor blockiert", "Pause wegen Schütte", "Allgemeiner Fehler"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EErrWarnCount("_FehlerTop", "_FehlerAnzeige", "_FehlerNummerAnzahl", 0, 2));
            Elements.Add(new EErrWarnNumber("_FehlerTop", "_FehlerAnzeige", "_FehlerNummerAnzahl", 100, 2));
            Elements.Add(new EErrWarnTextStringlist("_FehlerTop", "_FehlerAnzeige", "_FehlerNummerAnzahl", 200, 2, "---", "Bordspannung zu niedrig", "Aggregat aus", "Fehler Reversieren", "Sensor Teller Fehler", "Sensor rechts Fehler", "Sensor links Fehler", "Sensor Solepumpe Fehler", "Unterversorgung Schnecken", "Unterversorgung Teller", "Unterversorgung Solepumpe", "Überversorgung Solepumpe", "Überversorgung rechts", "Überversorgung links", "Überversorgung Teller", "Verstellmotor blockiert", "Pause wegen Schütte", "Allgemeiner Fehler"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EErrWarnCount("_FehlerTop", "_FehlerAnzeige", "_FehlerNummerAnzahl", 0, 3));
            Elements.Add(new EErrWarnNumber("_FehlerTop", "_FehlerAnzeige", "_FehlerNummerAnzahl", 100, 3));
            Elements.Add(new EErrWarnTextStringlist("_FehlerTop", "_FehlerAnzeige", "_FehlerNummerAnzahl", 200, 3, "---", "Bordspannung zu niedrig", "Aggregat aus", "Fehler Reversieren", "Sensor Teller Fehler", "Sensor rechts Fehler", "Sensor links Fehler", "Sensor Solepumpe Fehler", "Unterversorgung Schnecken", "Unterversorgung Teller", "Unterversorgung Solepumpe", "Überversorgung Solepumpe", "Überversorgung rechts", "Überversorgung links", "Überversorgung Teller", "Verstellmotor blockiert", "Pause wegen Schütte", "Allgemeiner Fehler"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EErrWarnCount("_FehlerTop", "_FehlerAnzeige", "_FehlerNummerAnzahl", 0, 4));
            Elements.Add(new EErrWarnNumber("_FehlerTop", "_FehlerAnzeige", "_FehlerNummerAnzahl", 100, 4));
            Elements.Add(new EErrWarnTextStringlist("_FehlerTop", "_FehlerAnzeige", "_FehlerNummerAnzahl", 200, 4, "---", "Bordspannung zu niedrig", "Aggregat aus", "Fehler Reversieren", "Sensor Teller Fehler", "Sensor rechts Fehler", "Sensor links Fehler", "Sensor Solepumpe Fehler", "Unterversorgung Schnecken", "Unterversorgung Teller", "Unterversorgung Solepumpe", "Überversorgung Solepumpe", "Überversorgung rechts", "Überversorgung links", "Überversorgung Teller", "Verstellmotor blockiert", "Pause wegen Schütte", "Allgemeiner Fehler"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EErrWarnCount("_FehlerTop", "_FehlerAnzeige", "_FehlerNummerAnzahl", 0, 5));
            Elements.Add(new EErrWarnNumber("_FehlerTop", "_FehlerAnzeige", "_FehlerNummerAnzahl", 100, 5));
            Elements.Add(new EErrWarnTextStringlist("_FehlerTop", "_FehlerAnzeige", "_FehlerNummerAnzahl", 200, 5, "---", "Bordspannung zu niedrig", "Aggregat aus", "Fehler Reversieren", "Sensor Teller Fehler", "Sensor rechts Fehler", "Sensor links Fehler", "Sensor Solepumpe Fehler", "Unterversorgung Schnecken", "Unterversorgung Teller", "Unterversorgung Solepumpe", "Überversorgung Solepumpe", "Überversorgung rechts", "Überversorgung links", "Überversorgung Teller", "Verstellmotor blockiert", "Pause wegen Schütte", "Allgemeiner Fehler"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EErrWarnCount("_FehlerTop", "_FehlerAnzeige", "_FehlerNummerAnzahl", 0, 6));
            Elements.Add(new EErrWarnNumber("_FehlerTop", "_FehlerAnzeige", "_FehlerNummerAnzahl", 100, 6));
            Elements.Add(new EErrWarnTextStringlist("_FehlerTop", "_FehlerAnzeige", "_FehlerNummerAnzahl", 200, 6, "---", "Bordspannung zu niedrig", "Aggregat aus", "Fehler Reversieren", "Sensor Teller Fehler", "Sensor rechts Fehler", "Sensor links Fehler", "Sensor Solepumpe Fehler", "Unterversorgung Schnecken", "Unterversorgung Teller", "Unterversorgung Solepumpe", "Überversorgung Solepumpe", "Überversorgung rechts", "Überversorgung links", "Überversorgung Teller", "Verstellmotor blockiert", "Pause wegen Schütte", "Allgemeiner Fehler"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EErrWarnCount("_FehlerTop", "_FehlerAnzeige", "_FehlerNummerAnzahl", 0, 7));
            Elements.Add(new EErrWarnNumber("_FehlerTop", "_FehlerAnzeige", "_FehlerNummerAnzahl", 100, 7));
            Elements.Add(new EErrWarnTextStringlist("_FehlerTop", "_FehlerAnzeige", "_FehlerNummerAnzahl", 200, 7, "---", "Bordspannung zu niedrig", "Aggregat aus", "Fehler Reversieren", "Sensor Teller Fehler", "Sensor rechts Fehler", "Sensor links Fehler", "Sensor Solepumpe Fehler", "Unterversorgung Schnecken", "Unterversorgung Teller", "Unterversorgung Solepumpe", "Überversorgung Solepumpe", "Überversorgung rechts", "Überversorgung links", "Überversorgung Teller", "Verstellmotor blockiert", "Pause wegen Schütte", "Allgemeiner Fehler"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EErrWarnCount("_FehlerTop", "_FehlerAnzeige", "_FehlerNummerAnzahl", 0, 8));
            Elements.Add(new EErrWarnNumber("_FehlerTop", "_FehlerAnzeige", "_FehlerNummerAnzahl", 100, 8));
            Elements.Add(new EErrWarnTextStringlist("_FehlerTop", "_FehlerAnzeige", "_FehlerNummerAnzahl", 200, 8, "---", "Bordspannung zu niedrig", "Aggregat aus", "Fehler Reversieren", "Sensor Teller Fehler", "Sensor rechts Fehler", "Sensor links Fehler", "Sensor Solepumpe Fehler", "Unterversorgung Schnecken", "Unterversorgung Teller", "Unterversorgung Solepumpe", "Überversorgung Solepumpe", "Überversorgung rechts", "Überversorgung links", "Überversorgung Teller", "Verstellmotor blockiert", "Pause wegen Schütte", "Allgemeiner Fehler"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EErrWarnCount("_FehlerTop", "_FehlerAnzeige", "_FehlerNummerAnzahl", 0, 9));
            Elements.Add(new EErrWarnNumber("_FehlerTop", "_FehlerAnzeige", "_FehlerNummerAnzahl", 100, 9));
            Elements.Add(new EErrWarnTextStringlist("_FehlerTop", "_FehlerAnzeige", "_FehlerNummerAnzahl", 200, 9, "---", "Bordspannung zu niedrig", "Aggregat aus", "Fehler Reversieren", "Sensor Teller Fehler", "Sensor rechts Fehler", "Sensor links Fehler", "Sensor Solepumpe Fehler", "Unterversorgung Schnecken", "Unterversorgung Teller", "Unterversorgung Solepumpe", "Überversorgung Solepumpe", "Überversorgung rechts", "Überversorgung links", "Überversorgung Teller", "Verstellmotor blockiert", "Pause wegen Schütte", "Allgemeiner Fehler"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EErrWarnCount("_FehlerTop", "_FehlerAnzeige", "_FehlerNummerAnzahl", 0, 10));
            Elements.Add(new EErrWarnNumber("_FehlerTop", "_FehlerAnzeige", "_FehlerNummerAnzahl", 100, 10));
            Elements.Add(new EErrWarnTextStringlist("_FehlerTop", "_FehlerAnzeige", "_FehlerNummerAnzahl", 200, 10, "---", "Bordspannung zu niedrig", "Aggregat aus", "Fehler Reversieren", "Sensor Teller Fehler", "Sensor rechts Fehler", "Sensor links Fehler", "Sensor Solepumpe Fehler", "Unterversorgung Schnecken", "Unterversorgung Teller", "Unterversorgung Solepumpe", "Überversorgung Solepumpe", "Überversorgung rechts", "Überversorgung links", "Überversorgung Teller", "Verstellmotor blockiert", "Pause wegen Schütte", "Allgemeiner Fehler"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EErrWarnCount("_FehlerTop", "_FehlerAnzeige", "_FehlerNummerAnzahl", 0, 11));
            Elements.Add(new EErrWarnNumber("_FehlerTop", "_FehlerAnzeige", "_FehlerNummerAnzahl", 100, 11));
            Elements.Add(new EErrWarnTextStringlist("_FehlerTop", "_FehlerAnzeige", "_FehlerNummerAnzahl", 200, 11, "---", "Bordspannung zu niedrig", "Aggregat aus", "Fehler Reversieren", "Sensor Teller Fehler", "Sensor rechts Fehler", "Sensor links Fehler", "Sensor Solepumpe Fehler", "Unterversorgung Schnecken", "Unterversorgung Teller", "Unterversorgung Solepumpe", "Überversorgung Solepumpe", "Überversorgung rechts", "Überversorgung links", "Überversorgung Teller", "Verstellmotor blockiert", "Pause wegen Schütte", "Allgemeiner Fehler"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EErrWarnCount("_FehlerTop", "_FehlerAnzeige", "_FehlerNummerAnzahl", 0, 12));
            Elements.Add(new EErrWarnNumber("_FehlerTop", "_FehlerAnzeige", "_FehlerNummerAnzahl", 100, 12));
            Elements.Add(new EErrWarnTextStringlist("_FehlerTop", "_FehlerAnzeige", "_FehlerNummerAnzahl", 200, 12, "---", "Bordspannung zu niedrig", "Aggregat aus", "Fehler Reversieren", "Sensor Teller Fehler", "Sensor rechts Fehler", "Sensor links Fehler", "Sensor Solepumpe Fehler", "Unterversorgung Schnecken", "Unterversorgung Teller", "Unterversorgung Solepumpe", "Überversorgung Solepumpe", "Überversorgung rechts", "Überversorgung links", "Überversorgung Teller", "Verstellmotor blockiert", "Pause wegen Schütte", "Allgemeiner Fehler"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EErrWarnCount("_FehlerTop", "_FehlerAnzeige", "_FehlerNummerAnzahl", 0, 13));
            Elements.Add(new EErrWarnNumber("_FehlerTop", "_FehlerAnzeige", "_FehlerNummerAnzahl", 100, 13));
            Elements.Add(new EErrWarnTextStringlist("_FehlerTop", "_FehlerAnzeige", "_FehlerNummerAnzahl", 200, 13, "---", "Bordspannung zu niedrig", "Aggregat aus", "Fehler Reversieren", "Sensor Teller Fehler", "Sensor rechts Fehler", "Sensor links Fehler", "Sensor Solepumpe Fehler", "Unterversorgung Schnecken", "Unterversorgung Teller", "Unterversorgung Solepumpe", "Überversorgung Solepumpe", "Überversorgung rechts", "Überversorgung links", "Überversorgung Teller", "Verstellmotor blockiert", "Pause wegen Schütte", "Allgemeiner Fehler"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EErrWarnCount("_FehlerTop", "_FehlerAnzeige", "_FehlerNummerAnzahl", 0, 14));
            Elements.Add(new EErrWarnNumber("_FehlerTop", "_FehlerAnzeige", "_FehlerNummerAnzahl", 100, 14));
            // Last of the fifteen error rows, with final argument 14; the LineFeed built with 50
            // after it ends the row and opens the warning list.
            Elements.Add(new EErrWarnTextStringlist("_FehlerTop", "_FehlerAnzeige", "_FehlerNummerAnzahl", 200, 14, "---", "Bordspannung zu niedrig", "Aggregat aus", "Fehler Reversieren", "Sensor Teller Fehler", "Sensor rechts Fehler", "Sensor links Fehler", "Sensor Solepumpe Fehler", "Unterversorgung Schnecken", "Unterversorgung Teller", "Unterversorgung Solepumpe", "Überversorgung Solepumpe", "Überversorgung rechts", "Überversorgung links", "Überversorgung Teller", "Verstellmotor blockiert", "Pause wegen Schütte", "Allgemeiner Fehler"));

            //----------------------------------
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 50));
            // Warning list with the same shape as the error list, built from the Warnung names
            // instead.
            Elements.Add(new EBkgText("Warnungsliste", 700));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            Elements.Add(new EText("Anzahl", 0));
            Elements.Add(new EText("Nummer", 100));
            Elements.Add(new EText("Bezeichung", 200));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new ELine(700, 1));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 5));
            // As in the error list, the three entries per row share the three underscore names and
            // differ by 0, 100 and 200 and by the row number, 0 through 14.
            Elements.Add(new EErrWarnCount("_WarnungTop", "_WarnungAnzeige", "_WarnungNummerAnzahl", 0, 0));
            Elements.Add(new EErrWarnNumber("_WarnungTop", "_WarnungAnzeige", "_WarnungNummerAnzahl", 100, 0));
            // Nine strings starting with ---, repeated unchanged in all fifteen rows of this list.
            Elements.Add(new EErrWarnTextStringlist("_WarnungTop", "_WarnungAnzeige", "_WarnungNummerAnzahl", 200, 0, "---", "Aggregat startet nicht", "Aggregat stoppt nicht", "Trockenlauf Solepumpe", "Elektrische Streukontrolle", "Pause wegen Schütte", "Aggregat Tank fast leer", "Aggregat Störung", "Allgemeine Warnung"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EErrWarnCount("_WarnungTop", "_WarnungAnzeige", "_WarnungNummerAnzahl", 0, 1));
            Elements.Add(new EErrWarnNumber("_WarnungTop", "_WarnungAnzeige", "_WarnungNummerAnzahl", 100, 1));
            Elements.Add(new EErrWarnTextStringlist("_WarnungTop", "_WarnungAnzeige", "_WarnungNummerAnzahl", 200, 1, "---", "Aggregat startet nicht", "Aggregat stoppt nicht", "Trockenlauf Solepumpe", "Elektrische Streukontrolle", "Pause wegen Schütte", "Aggregat Tank fast leer", "Aggregat Störung", "Allgemeine Warnung"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EErrWarnCount("_WarnungTop", "_WarnungAnzeige", "_WarnungNummerAnzahl", 0, 2));
            Elements.Add(new EErrWarnNumber("_WarnungTop", "_WarnungAnzeige", "_WarnungNummerAnzahl", 100, 2));
            Elements.Add(new EErrWarnTextStringlist("_WarnungTop", "_WarnungAnzeige", "_WarnungNummerAnzahl", 200, 2, "---", "Aggregat startet nicht", "Aggregat stoppt nicht", "Trockenlauf Solepumpe", "Elektrische Streukontrolle", "Pause wegen Schütte", "Aggregat Tank fast leer", "Aggregat Störung", "Allgemeine Warnung"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EErrWarnCount("_WarnungTop", "_WarnungAnzeige", "_WarnungNummerAnzahl", 0, 3));
            Elements.Add(new EErrWarnNumber("_WarnungTop", "_WarnungAnzeige", "_WarnungNummerAnzahl", 100, 3));
            Elements.Add(new EErrWarnTextStringlist("_WarnungTop", "_WarnungAnzeige", "_WarnungNummerAnzahl", 200, 3, "---", "Aggregat startet nicht", "Aggregat stoppt nicht", "Trockenlauf Solepumpe", "Elektrische Streukontrolle", "Pause wegen Schütte", "Aggregat Tank fast leer", "Aggregat Störung", "Allgemeine Warnung"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EErrWarnCount("_WarnungTop", "_WarnungAnzeige", "_WarnungNummerAnzahl", 0, 4));
            Elements.Add(new EErrWarnNumber("_WarnungTop", "_WarnungAnzeige", "_WarnungNummerAnzahl", 100, 4));
            Elements.Add(new EErrWarnTextStringlist("_WarnungTop", "_WarnungAnzeige", "_WarnungNummerAnzahl", 200, 4, "---", "Aggregat startet nicht", "Aggregat stoppt nicht", "Trockenlauf Solepumpe", "Elektrische Streukontrolle", "Pause wegen Schütte", "Aggregat Tank fast leer", "Aggregat Störung", "Allgemeine Warnung"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EErrWarnCount("_WarnungTop", "_WarnungAnzeige", "_WarnungNummerAnzahl", 0, 5));
            Elements.Add(new EErrWarnNumber("_WarnungTop", "_WarnungAnzeige", "_WarnungNummerAnzahl", 100, 5));
            Elements.Add(new EErrWarnTextStringlist("_WarnungTop", "_WarnungAnzeige", "_WarnungNummerAnzahl", 200, 5, "---", "Aggregat startet nicht", "Aggregat stoppt nicht", "Trockenlauf Solepumpe", "Elektrische Streukontrolle", "Pause wegen Schütte", "Aggregat Tank fast leer", "Aggregat Störung", "Allgemeine Warnung"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EErrWarnCount("_WarnungTop", "_WarnungAnzeige", "_WarnungNummerAnzahl", 0, 6));
            Elements.Add(new EErrWarnNumber("_WarnungTop", "_WarnungAnzeige", "_WarnungNummerAnzahl", 100, 6));
            Elements.Add(new EErrWarnTextStringlist("_WarnungTop", "_WarnungAnzeige", "_WarnungNummerAnzahl", 200, 6, "---", "Aggregat startet nicht", "Aggregat stoppt nicht", "Trockenlauf Solepumpe", "Elektrische Streukontrolle", "Pause wegen Schütte", "Aggregat Tank fast leer", "Aggregat Störung", "Allgemeine Warnung"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EErrWarnCount("_WarnungTop", "_WarnungAnzeige", "_WarnungNummerAnzahl", 0, 7));
            Elements.Add(new EErrWarnNumber("_WarnungTop", "_WarnungAnzeige", "_WarnungNummerAnzahl", 100, 7));
            Elements.Add(new EErrWarnTextStringlist("_WarnungTop", "_WarnungAnzeige", "_WarnungNummerAnzahl", 200, 7, "---", "Aggregat startet nicht", "Aggregat stoppt nicht", "Trockenlauf Solepumpe", "Elektrische Streukontrolle", "Pause wegen Schütte", "Aggregat Tank fast leer", "Aggregat Störung", "Allgemeine Warnung"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EErrWarnCount("_WarnungTop", "_WarnungAnzeige", "_WarnungNummerAnzahl", 0, 8));
            Elements.Add(new EErrWarnNumber("_WarnungTop", "_WarnungAnzeige", "_WarnungNummerAnzahl", 100, 8));
            Elements.Add(new EErrWarnTextStringlist("_WarnungTop", "_WarnungAnzeige", "_WarnungNummerAnzahl", 200, 8, "---", "Aggregat startet nicht", "Aggregat stoppt nicht", "Trockenlauf Solepumpe", "Elektrische Streukontrolle", "Pause wegen Schütte", "Aggregat Tank fast leer", "Aggregat Störung", "Allgemeine Warnung"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EErrWarnCount("_WarnungTop", "_WarnungAnzeige", "_WarnungNummerAnzahl", 0, 9));
            Elements.Add(new EErrWarnNumber("_WarnungTop", "_WarnungAnzeige", "_WarnungNummerAnzahl", 100, 9));
            Elements.Add(new EErrWarnTextStringlist("_WarnungTop", "_WarnungAnzeige", "_WarnungNummerAnzahl", 200, 9, "---", "Aggregat startet nicht", "Aggregat stoppt nicht", "Trockenlauf Solepumpe", "Elektrische Streukontrolle", "Pause wegen Schütte", "Aggregat Tank fast leer", "Aggregat Störung", "Allgemeine Warnung"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EErrWarnCount("_WarnungTop", "_WarnungAnzeige", "_WarnungNummerAnzahl", 0, 10));
            Elements.Add(new EErrWarnNumber("_WarnungTop", "_WarnungAnzeige", "_WarnungNummerAnzahl", 100, 10));
            Elements.Add(new EErrWarnTextStringlist("_WarnungTop", "_WarnungAnzeige", "_WarnungNummerAnzahl", 200, 10, "---", "Aggregat startet nicht", "Aggregat stoppt nicht", "Trockenlauf Solepumpe", "Elektrische Streukontrolle", "Pause wegen Schütte", "Aggregat Tank fast leer", "Aggregat Störung", "Allgemeine Warnung"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EErrWarnCount("_WarnungTop", "_WarnungAnzeige", "_WarnungNummerAnzahl", 0, 11));
            Elements.Add(new EErrWarnNumber("_WarnungTop", "_WarnungAnzeige", "_WarnungNummerAnzahl", 100, 11));
            Elements.Add(new EErrWarnTextStringlist("_WarnungTop", "_WarnungAnzeige", "_WarnungNummerAnzahl", 200, 11, "---", "Aggregat startet nicht", "Aggregat stoppt nicht", "Trockenlauf Solepumpe", "Elektrische Streukontrolle", "Pause wegen Schütte", "Aggregat Tank fast leer", "Aggregat Störung", "Allgemeine Warnung"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EErrWarnCount("_WarnungTop", "_WarnungAnzeige", "_WarnungNummerAnzahl", 0, 12));
            Elements.Add(new EErrWarnNumber("_WarnungTop", "_WarnungAnzeige", "_WarnungNummerAnzahl", 100, 12));
            Elements.Add(new EErrWarnTextStringlist("_WarnungTop", "_WarnungAnzeige", "_WarnungNummerAnzahl", 200, 12, "---", "Aggregat startet nicht", "Aggregat stoppt nicht", "Trockenlauf Solepumpe", "Elektrische Streukontrolle", "Pause wegen Schütte", "Aggregat Tank fast leer", "Aggregat Störung", "Allgemeine Warnung"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EErrWarnCount("_WarnungTop", "_WarnungAnzeige", "_WarnungNummerAnzahl", 0, 13));
            Elements.Add(new EErrWarnNumber("_WarnungTop", "_WarnungAnzeige", "_WarnungNummerAnzahl", 100, 13));
            Elements.Add(new EErrWarnTextStringlist("_WarnungTop", "_WarnungAnzeige", "_WarnungNummerAnzahl", 200, 13, "---", "Aggregat startet nicht", "Aggregat stoppt nicht", "Trockenlauf Solepumpe", "Elektrische Streukontrolle", "Pause wegen Schütte", "Aggregat Tank fast leer", "Aggregat Störung", "Allgemeine Warnung"));
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed));
            Elements.Add(new EErrWarnCount("_WarnungTop", "_WarnungAnzeige", "_WarnungNummerAnzahl", 0, 14));
            Elements.Add(new EErrWarnNumber("_WarnungTop", "_WarnungAnzeige", "_WarnungNummerAnzahl", 100, 14));
            // Last warning row. The LineFeed appended after it is the list's final entry; it ends
            // this row so its height counts in Height, and PrintPage's last page closes on a row
            // boundary before returning false.
            Elements.Add(new EErrWarnTextStringlist("_WarnungTop", "_WarnungAnzeige", "_WarnungNummerAnzahl", 200, 14, "---", "Aggregat startet nicht", "Aggregat stoppt nicht", "Trockenlauf Solepumpe", "Elektrische Streukontrolle", "Pause wegen Schütte", "Aggregat Tank fast leer", "Aggregat Störung", "Allgemeine Warnung"));

            //-------------------------------------------------------------
            Elements.Add(new ECtrl(ECtrl.Control.LineFeed, 0, 0, 0, 50));
        }
    }
}
