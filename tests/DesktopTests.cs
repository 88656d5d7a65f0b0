/*
 * Tests printing, language choice, the settings dialog and the help menu of MainForm. SetUp only
 * makes a scratch folder, and each test builds its own window, because settings such as Sprache
 * and HilfePfad must be set before the window is built. Printed pages are captured as images by a
 * preview controller and checked for dark pixels with Beschriftet. Settings.Default is changed,
 * saved and reloaded to check what was stored, and the help test points the desktop's XDG opener
 * at a temporary handler to see which file it opens.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;
using WelteLin.Properties;

namespace WelteLin.Tests
{
    /// <summary>
    /// Drucken, Sprache, Einstellungen und Hilfe.
    /// </summary>
    [TestFixture]
    public class DesktopTests
    {
        string ordner;
        MainForm form;

        [SetUp]
        public void Vorher()
        {
            ordner = Hilfen.NeuerOrdner();
        }

        [TearDown]
        public void Nachher()
        {
            // form stays null until a test creates the window.
            if (form != null && !form.IsDisposed)
                Hilfen.Schliessen(form);
            Directory.Delete(ordner, true);
        }

        /// <summary>
        /// Needs form assigned first, since it opens the example file in it.
        /// </summary>
        void OeffneBeispiel()
        {
            string pfad = Path.Combine(ordner, "streuer.k-center");
            Hilfen.Schreibe(pfad, Hilfen.Beispiel());
            Hilfen.Oeffnen(form, pfad);
        }

        /// <summary>
        /// Dunkle Punkte in den Zeilen von oben bis unten der Seite.
        /// </summary>
        internal static bool Beschriftet(Bitmap seite, int oben, int unten)
        {
            // Scans rows from oben up to, but not including, unten across the whole width, and
            // stops at the first pixel with brightness below 0.5. An empty range returns false.
            for (int y = oben; y < unten; y++)
                for (int x = 0; x < seite.Width; x++)
                    if (seite.GetPixel(x, y).GetBrightness() < 0.5)
                        return true;
            return false;
        }

        [Test]
        public void DruckenEndetSeitenAnSeitenvorschueben()
        {
            form = Hilfen.Hauptfenster();
            OeffneBeispiel();
            ElementSet elemente = form.General.versions[form.General.FindVersionIndex(7)].Elemente;
            // Each PageFeed control element in version 7's layout ends a page.
            int vorschuebe = elemente.Elements.Count(e => e is ECtrl && ((ECtrl)e).Ctrl == ECtrl.Control.PageFeed);

            PrintDocument dokument = (PrintDocument)Hilfen.Feld(form, "printDocument");
            // The preview controller keeps the pages as images instead of sending them to a
            // printer.
            PreviewPrintController vorschau = new PreviewPrintController();
            dokument.PrintController = vorschau;
            // Printed twice: each run starts again at page 1.
            dokument.Print();
            dokument.Print();

            // The controller keeps only the pages of the last run.
            PreviewPageInfo[] seiten = vorschau.GetPreviewPageInfo();
            // With, for example, 3 page feeds the second run must give 4 pages, not 8.
            Assert.AreEqual(vorschuebe + 1, seiten.Length);
            // The page counter ends at the number of pages printed.
            Assert.AreEqual(seiten.Length, (int)Hilfen.Feld(form, "PrintPageCurrent"));
            foreach (PreviewPageInfo seite in seiten)
            {
                // File name above the content (which starts 35 below the top), page number at the
                // bottom.
                Bitmap bild = (Bitmap)seite.Image;
                // The top 30 rows hold the file name, and the last 15 the page number.
                Assert.IsTrue(Beschriftet(bild, 0, 30));
                Assert.IsTrue(Beschriftet(bild, bild.Height - 15, bild.Height));
            }
        }

        [Test]
        public void SpracheDeutschUndWechselNachEnglisch()
        {
            // Saved before the window is built, because the window reads the language when it
            // starts.
            Settings.Default.Sprache = new CultureInfo("de");
            Settings.Default.Save();
            form = Hilfen.Hauptfenster();

            ToolStripMenuItem deutsch = Hilfen.Menue(form, "spracheDeutschToolStripMenuItem");
            ToolStripMenuItem englisch = Hilfen.Menue(form, "spracheEnglischToolStripMenuItem");
            Assert.IsTrue(deutsch.Checked);
            Assert.IsFalse(englisch.Checked);
            Assert.AreEqual("de", Element.Culture);
            ComponentResourceManager texte = new ComponentResourceManager(typeof(MainForm));
            string datei = texte.GetString("toolStripMenuItem1.Text", new CultureInfo("de"));
            // Checks that the German resource text really differs, so the menu check that follows
            // means something.
            Assert.AreNotEqual(texte.GetString("toolStripMenuItem1.Text", CultureInfo.InvariantCulture), datei);
            Assert.AreEqual(datei, Hilfen.Menue(form, "toolStripMenuItem1").Text);

            // The display paints the German texts of the version's layout.
            OeffneBeispiel();
            Panel panel = (Panel)Hilfen.Feld(form, "panel");
            panel.Refresh();
            Assert.Greater(panel.AutoScrollMinSize.Height, 0);
            // So does the layout as Init builds it, whose lists have no German texts yet.
            ElementSammlung sammlung = new ElementSammlung();
            // Painting this freshly built first set must not throw; no result is checked.
            sammlung.Init();
            using (Bitmap bild = new Bitmap(800, 600))
            using (Graphics grafik = Graphics.FromImage(bild))
            {
                ElementPaintArgs args = new ElementPaintArgs();
                args.ds = form.dsFile;
                args.ps = form.General.versions[form.General.FindVersionIndex(7)].Parameter;
                args.Graph = grafik;
                sammlung.sets[0].Paint(args);
            }

            // The restart itself is not possible inside the test runner; the choice is saved first.
            TargetInvocationException neustart = Assert.Throws<TargetInvocationException>(() => Hilfen.Klick(form, "SpracheEnglisch_Click"));
            Assert.IsInstanceOf<NotSupportedException>(neustart.InnerException);
            Assert.IsTrue(englisch.Checked);
            Assert.IsFalse(deutsch.Checked);
            // Reload reads the stored value, showing that the choice was saved before the restart
            // failed.
            Settings.Default.Reload();
            // English is stored as the invariant culture.
            Assert.AreEqual(CultureInfo.InvariantCulture.Name, Settings.Default.Sprache.Name);
        }

        [Test]
        public void EinstellungenWerdenUebernommenAbbrechenAendertNichts()
        {
            form = Hilfen.Hauptfenster();
            string daten = Path.Combine(ordner, "daten");
            string hilfe = Path.Combine(ordner, "hilfe");
            Directory.CreateDirectory(daten);
            Directory.CreateDirectory(hilfe);
            File.WriteAllText(Path.Combine(hilfe, "Anleitung.txt"), "Hilfe");
            // A device that doesn't exist, so selecting COM AUTO is a visible change.
            Settings.Default.Schnittstelle = "/dev/nicht-da";

            using (Dialoge dialoge = new Dialoge())
            {
                dialoge.Fenster<EinstellungenForm>(f =>
                {
                    f.DatenPfadTextBox.Text = daten;
                    f.HilfePfadTextBox.Text = hilfe;
                    f.SchnittstelleComboBox.SelectedItem = "COM AUTO";
                    Hilfen.Knopf(f, "OkButton");
                });
                Hilfen.Klick(form, "einstellungenToolStripMenuItem_Click");

                dialoge.Fenster<EinstellungenForm>(f =>
                {
                    // The second dialog starts from the values saved by the first.
                    Assert.AreEqual("COM AUTO", f.SchnittstelleComboBox.SelectedItem);
                    f.DatenPfadTextBox.Text = ordner;
                    Hilfen.Knopf(f, "AbbruchButton");
                });
                Hilfen.Klick(form, "einstellungenToolStripMenuItem_Click");
                Assert.AreEqual(0, dialoge.Offen);
            }

            Settings.Default.Reload();
            // The folder entered before Cancel was discarded.
            Assert.AreEqual(daten, Settings.Default.DatenPfad);
            Assert.AreEqual(hilfe, Settings.Default.HilfePfad);
            Assert.AreEqual("COM AUTO", Settings.Default.Schnittstelle);
            // The help menu is rebuilt from the new folder.
            Assert.AreEqual(new[] { "Anleitung" }, Hilfen.Menue(form, "hilfeToolStripMenuItem").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
        }

        [Test]
        public void HilfeMenueZeigtDokumenteUndNichtLeereUnterordner()
        {
            string hilfe = Path.Combine(ordner, "hilfe");
            // Builds a help tree with a two-level subfolder, an empty folder and a top-level file.
            Directory.CreateDirectory(Path.Combine(hilfe, "Service", "Tiefer"));
            Directory.CreateDirectory(Path.Combine(hilfe, "Leer"));
            File.WriteAllText(Path.Combine(hilfe, "Bedienung.txt"), "Hilfe");
            File.WriteAllText(Path.Combine(hilfe, "Service", "Wartung.txt"), "Hilfe");
            File.WriteAllText(Path.Combine(hilfe, "Service", "Tiefer", "Zu tief.txt"), "Hilfe");
            // Set before the window is built, since the help menu is filled then.
            Settings.Default.HilfePfad = hilfe;

            form = Hilfen.Hauptfenster();

            ToolStripItemCollection eintraege = Hilfen.Menue(form, "hilfeToolStripMenuItem").DropDownItems;
            // Subfolders come before files and extensions are dropped. The empty folder is left
            // out, and so is the second level, since Service lists only Wartung.
            Assert.AreEqual(new[] { "Service", "Bedienung" }, eintraege.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
            ToolStripMenuItem service = (ToolStripMenuItem)eintraege[0];
            Assert.AreEqual(new[] { "Wartung" }, service.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
            // Each document entry's Tag holds the full path the click opens.
            Assert.AreEqual(Path.Combine(hilfe, "Bedienung.txt"), eintraege[1].Tag);

            // The desktop's opener, set up with an entry for text files that copies what it gets.
            string xdg = Path.Combine(ordner, "xdg");
            string geoeffnet = Path.Combine(ordner, "geoeffnet.txt");
            Directory.CreateDirectory(Path.Combine(xdg, "applications"));
            File.WriteAllText(Path.Combine(xdg, "applications", "kopie.desktop"),
                "[Desktop Entry]\nType=Application\nName=Kopie\nExec=cp %f " + geoeffnet + "\nMimeType=text/plain;\n");
            File.WriteAllText(Path.Combine(xdg, "mimeapps.list"), "[Default Applications]\ntext/plain=kopie.desktop\n");
            // Points the desktop's lookup of handlers at the temporary folder.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", xdg);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", xdg);
            eintraege[1].PerformClick();
            // The opener runs on its own, so the test polls up to 100 × 50 ms, about 5 seconds,
            // for the copy to appear.
            for (int i = 0; i < 100 && !File.Exists(geoeffnet); i++)
                System.Threading.Thread.Sleep(50);
            Assert.AreEqual("Hilfe", File.ReadAllText(geoeffnet));
        }
    }
}
