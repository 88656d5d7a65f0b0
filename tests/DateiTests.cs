/*
 * Tests MainForm's file handling: opening a .k-center data set and showing it, closing, saving
 * under a new name, quitting with unsaved data, importing a .k-tronic file and editing the header
 * data. SetUp gives each test a fresh folder and main window, and TearDown closes the window
 * unless the test disposed it, then deletes the folder. Handlers are called by name through
 * Hilfen.Klick and private fields read through Hilfen.Feld, so renaming them in MainForm breaks
 * these tests only at run time. Modal dialogs are answered through a Dialoge object, and the tests
 * assert that its Offen count is zero once the clicks that show them are done.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using NUnit.Framework;

namespace WelteLin.Tests
{
    /// <summary>
    /// Öffnen, Anzeigen, Import, Schließen, Speichern unter, Beenden und Kopfdaten.
    /// </summary>
    [TestFixture]
    public class DateiTests
    {
        /// <summary>
        /// Scratch folder for one test's files; TearDown deletes it recursively, so saved copies go
        /// with it.
        /// </summary>
        string ordner;
        /// <summary>
        /// Main window under test; the quit test disposes it itself.
        /// </summary>
        MainForm form;

        [SetUp]
        public void Vorher()
        {
            ordner = Hilfen.NeuerOrdner();
            form = Hilfen.Hauptfenster();
        }

        [TearDown]
        public void Nachher()
        {
            // Closing an already disposed window would fail, so TearDown skips it after the quit
            // test.
            if (!form.IsDisposed)
                Hilfen.Schliessen(form);
            Directory.Delete(ordner, true);
        }

        [Test]
        public void OeffnenZeigtDenDatensatzMitDemLayoutSeinerVersion()
        {
            string pfad = Path.Combine(ordner, "streuer.k-center");
            Hilfen.Schreibe(pfad, Hilfen.Beispiel());

            // Opening an unchanged file leaves it unmodified, and the title shows its full path.
            Hilfen.Oeffnen(form, pfad);

            Assert.IsTrue(form.FileOpen);
            Assert.IsFalse(form.FileHasToSave);
            Assert.AreEqual(pfad, form.Text);
            Assert.AreEqual("Streuer 12", form.dsFile.Name);
            // Samples the slave FRAM at index 100 to check that the bytes from Beispiel arrive
            // unchanged.
            Assert.AreEqual(0x34, form.dsFile.SlaveFram[100]);
            // While a file is open, Close is enabled and Open is disabled.
            Assert.IsTrue(Hilfen.Menue(form, "schliessenToolStripMenuItem").Enabled);
            Assert.IsFalse(Hilfen.Menue(form, "oeffnenToolStripMenuItem").Enabled);

            // Painting lays out the version's display; its size becomes the scroll area.
            Panel panel = (Panel)Hilfen.Feld(form, "panel");
            // Refresh paints at once, and painting is what sets AutoScrollMinSize.
            panel.Refresh();
            // The layout must be taller than the panel, or the wheel below could not scroll.
            Assert.Greater(panel.AutoScrollMinSize.Height, panel.ClientSize.Height);
            Assert.AreEqual(Color.White, panel.BackColor);

            // One wheel notch down scrolls the panel by the wheel's delta.
            form.GetType().GetMethod("MainForm_MouseWheel", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(form, new object[] { form, new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120) });
            // AutoScrollPosition is negative once scrolled, so a delta of -120 gives Y = -120.
            Assert.AreEqual(-120, panel.AutoScrollPosition.Y);
        }

        [Test]
        public void SchliessenSchreibtZurueckUndSpeichernUnterSchreibtNeueDatei()
        {
            string pfad = Path.Combine(ordner, "streuer.k-center");
            Hilfen.Schreibe(pfad, Hilfen.Beispiel());
            // Bytes exactly as Schreibe wrote them, with LF endings, kept for comparison after
            // Close.
            byte[] vorher = File.ReadAllBytes(pfad);
            // With CRLF line endings the file is longer than what Close writes back.
            File.WriteAllText(pfad, File.ReadAllText(pfad).Replace("\n", "\r\n"));

            Hilfen.Oeffnen(form, pfad);
            Hilfen.Klick(form, "OnSchliessen_Click");
            Assert.IsFalse(form.FileOpen);
            // Close rewrites the file, and the shorter rewrite must leave none of the longer CRLF
            // file's tail behind.
            CollectionAssert.AreEqual(vorher, File.ReadAllBytes(pfad));

            string neu = Path.Combine(ordner, "kopie.k-center");
            Hilfen.Oeffnen(form, pfad);
            using (Dialoge dialoge = new Dialoge())
            {
                // Queues the new path as the answer for the Save As dialog.
                dialoge.Datei((FileDialog)Hilfen.Feld(form, "speichernUnterFileDialog"), neu);
                Hilfen.Klick(form, "OnSpeichernUnter_Click");
                Assert.AreEqual(0, dialoge.Offen);
            }
            // Save As also closes the data set.
            Assert.IsFalse(form.FileOpen);
            // The dialogs offer the saved file next, and the title no longer names the closed one.
            Assert.AreEqual(neu, ((FileDialog)Hilfen.Feld(form, "oeffnenFileDialog")).FileName);
            Assert.AreEqual("K-Center v2.0", form.Text);
            // Reads the copy from disk to check that header, versions and memory images were all
            // written.
            DatenSet kopie = Hilfen.Lies(neu);
            Assert.AreEqual("SN-4711", kopie.Seriennummer);
            Assert.AreEqual(7, kopie.SlaveVersion);
            CollectionAssert.AreEqual(Hilfen.Beispiel().SlaveFram, kopie.SlaveFram);
            CollectionAssert.AreEqual(Hilfen.Beispiel().MasterEeprom, kopie.MasterEeprom);
        }

        [Test]
        public void BeendenMitUngespeichertenDatenFragtSpeichernUnter()
        {
            string pfad = Path.Combine(ordner, "streuer.k-center");
            Hilfen.Schreibe(pfad, Hilfen.Beispiel());
            Hilfen.Oeffnen(form, pfad);
            // Marks the data as unsaved directly, without editing anything.
            form.FileHasToSave = true;

            string neu = Path.Combine(ordner, "beim-beenden.k-center");
            using (Dialoge dialoge = new Dialoge())
            {
                // Dismissing the dialog keeps the window open.
                FileDialog speichern = (FileDialog)Hilfen.Feld(form, "speichernUnterFileDialog");
                // Once the save dialog is visible, presses its cancel button, reached through the
                // dialog's private cancelButton field.
                dialoge.Dann(() => Hilfen.Sichtbar(speichern), () => ((Button)Hilfen.Feld(speichern, "cancelButton")).PerformClick());
                Hilfen.Klick(form, "beenden_Click");
                Assert.IsFalse(form.IsDisposed);
                Assert.IsTrue(form.Visible);

                dialoge.Datei((FileDialog)Hilfen.Feld(form, "speichernUnterFileDialog"), neu);
                // Given a file name this time, quitting saves the data and then disposes the
                // window.
                Hilfen.Klick(form, "beenden_Click");
                Assert.AreEqual(0, dialoge.Offen);
            }
            Assert.IsTrue(form.IsDisposed);
            // The name read back proves the data was written before the window closed.
            Assert.AreEqual("Streuer 12", Hilfen.Lies(neu).Name);
        }

        /// <summary>
        /// Eine .k-tronic Datei im Format, das Import_priletra liest.
        /// </summary>
        static byte[] KTronic()
        {
            // Builds the whole file in memory and returns it as one array.
            MemoryStream datei = new MemoryStream();
            datei.WriteByte(0);
            foreach (string s in new[] { "Alt", "Huber", "Import", "SN-1", "01.02.2009" })
            {
                // Each string is written as one length byte followed by its ASCII bytes, so
                // lengths must stay below 256.
                datei.WriteByte((byte)s.Length);
                datei.Write(Encoding.ASCII.GetBytes(s), 0, s.Length);
            }
            datei.WriteByte(7);    // master version
            datei.WriteByte(8);    // slave version
            datei.WriteByte(12);   // _AnzeigenHelligkeit
            datei.WriteByte(0);    // _TastenTon
            datei.WriteByte(1);    // _Sprache
            // All further fields read as zero, but for two words.
            datei.Write(new byte[1000], 0, 1000);
            byte[] bytes = datei.ToArray();
            // These are absolute offsets. The header ends at byte 39 (1 lead byte, 4+6+7+5+11
            // string bytes, 5 version and setting bytes), so both words land in the zero padding.
            // BitConverter writes them in the machine's byte order.
            BitConverter.GetBytes((ushort)1234).CopyTo(bytes, 114);    // _StreugutImpkgSole
            BitConverter.GetBytes((ushort)2500).CopyTo(bytes, 125);    // _StreubreiteImpm
            return bytes;
        }

        [Test]
        public void ImportEinerKTronicDateiIstUngespeichert()
        {
            string pfad = Path.Combine(ordner, "alt.k-tronic");
            File.WriteAllBytes(pfad, KTronic());

            // A file that may only be read (immutable, even for root) is imported all the same.
            Hilfen.Ausfuehren("chattr", "+i " + pfad);
            try
            {
                Hilfen.Oeffnen(form, pfad);
            }
            finally
            {
                // The flag is cleared in finally, because an immutable file could not be deleted
                // by TearDown.
                Hilfen.Ausfuehren("chattr", "-i " + pfad);
            }

            DatenSet ds = form.dsFile;
            Assert.AreEqual("Alt", ds.Name);
            Assert.AreEqual(7, ds.MasterVersion);
            Assert.AreEqual(8, ds.SlaveVersion);
            // Takes the parameter set of the layout for version 7, matching the imported master
            // version.
            ParameterSet ps = form.General.versions[form.General.FindVersionIndex(7)].Parameter;
            // Each parameter is pointed at the imported set before its Value is read.
            ps["_AnzeigenHelligkeit"].ds = ds;
            Assert.AreEqual(12, ps["_AnzeigenHelligkeit"].Value);
            ps["_Sprache"].ds = ds;
            Assert.AreEqual(1, ps["_Sprache"].Value);
            // Fields after the header take the file's zeros instead of their defaults.
            ps["_TastenTon"].ds = ds;
            // The zero byte written for _TastenTon reads back as false.
            Assert.AreEqual(false, ps["_TastenTon"].Value);
            ps["_StreugutImpkgSole"].ds = ps["_StreubreiteImpm"].ds = ds;
            Assert.AreEqual(1234, ps["_StreugutImpkgSole"].Value);
            Assert.AreEqual(2500, ps["_StreubreiteImpm"].Value);

            Assert.IsTrue(form.FileOpen);
            // An import counts as unsaved, and its name gets the .k-center extension in place of
            // .k-tronic.
            Assert.IsTrue(form.FileHasToSave);
            Assert.AreEqual("alt.k-center", form.FileName);
        }

        [Test]
        public void KopfdatenAendernMarkiertUngespeichertAbbrechenNicht()
        {
            string pfad = Path.Combine(ordner, "streuer.k-center");
            Hilfen.Schreibe(pfad, Hilfen.Beispiel());
            Hilfen.Oeffnen(form, pfad);

            using (Dialoge dialoge = new Dialoge())
            {
                // The callback fills in the header form once it shows.
                dialoge.Fenster<AuslesenKopfdatenForm>(f =>
                {
                    f.NameTextBox.Text = "Geändert";
                    Hilfen.Knopf(f, "AbbruchButton");
                });
                Hilfen.Klick(form, "OnKopfdaten_Click");
                // Cancelling discards the edited name and leaves the file unmodified.
                Assert.AreEqual("Streuer 12", form.dsFile.Name);
                Assert.IsFalse(form.FileHasToSave);

                dialoge.Fenster<AuslesenKopfdatenForm>(f =>
                {
                    // The form starts with the data set's current serial number.
                    Assert.AreEqual("SN-4711", f.SeriennummerTextBox.Text);
                    f.BearbeiterTextBox.Text = "Schulz";
                    Hilfen.Knopf(f, "OkButton");
                });
                Hilfen.Klick(form, "OnKopfdaten_Click");
                Assert.AreEqual(0, dialoge.Offen);
            }
            Assert.AreEqual("Schulz", form.dsFile.Bearbeiter);
            // OK applies only this dialog's edits; the name cancelled earlier stays unchanged.
            Assert.AreEqual("Streuer 12", form.dsFile.Name);
            Assert.IsTrue(form.FileHasToSave);
        }
    }
}
