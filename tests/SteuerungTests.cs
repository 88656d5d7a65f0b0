using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;
using WelteLin.Properties;

namespace WelteLin.Tests
{
    /// <summary>
    /// Auslesen, Beschreiben und Firmware-Update gegen den Stand-in der Steuerung.
    /// </summary>
    [TestFixture]
    public class SteuerungTests
    {
        /// <summary>
        /// Replaced for every test by Vorher, so no test sees another's window or files.
        /// </summary>
        string ordner;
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
            Hilfen.Schliessen(form);
            Directory.Delete(ordner, true);
        }

        /// <summary>
        /// Copies werte to speicher at offset + adresse; for example, Setze(speicher, SlaveFram,
        /// 100, 0x34, 0x12) writes indexes 73828 and 73829. Array.Copy throws if this runs past
        /// Groesse.
        /// </summary>
        static void Setze(byte[] speicher, int offset, int adresse, params byte[] werte)
        {
            Array.Copy(werte, 0, speicher, offset + adresse, werte.Length);
        }

        /// <summary>
        /// Step condition for Dialoge, polled on every tick: the form enables FertigButton when its
        /// transfer is done.
        /// </summary>
        static bool Fertig(Form f)
        {
            return Hilfen.Control<Button>(f, "FertigButton").Enabled;
        }

        [Test]
        public void AuslesenFuelltEinenNeuenUngespeichertenDatensatz()
        {
            byte[] speicher = new byte[Steuerung.Groesse];
            Setze(speicher, Steuerung.MasterEeprom, 0, 7);
            Setze(speicher, Steuerung.SlaveEeprom, 0, 8);
            // The last byte of each area is marked, so the asserts below fail if the read stops
            // short of the end.
            Setze(speicher, Steuerung.MasterEeprom, 4095, 0x5A);
            Setze(speicher, Steuerung.SlaveEeprom, 4095, 0xA5);
            Setze(speicher, Steuerung.SlaveFram, 17, 9);
            Setze(speicher, Steuerung.SlaveFram, 100, 0x34, 0x12);
            Setze(speicher, Steuerung.SlaveFram, 2047, 0x77);

            using (Steuerung steuerung = new Steuerung(ordner, speicher, 7, 8))
            using (Dialoge dialoge = new Dialoge())
            {
                Settings.Default.Schnittstelle = steuerung.Link;
                dialoge.Fenster<AuslesenForm>(f => Hilfen.Knopf(f, "StartButton"));
                // The second press waits for Fertig, because the read runs after Start.
                dialoge.Fenster<AuslesenForm>(Fertig, f => Hilfen.Knopf(f, "FertigButton"));
                Hilfen.Klick(form, "OnAuslesen_Click");
                // Offen is 0 only if both queued steps ran before the handler returned.
                Assert.AreEqual(0, dialoge.Offen);
                CollectionAssert.IsEmpty(dialoge.Meldungen);
            }

            DatenSet ds = form.dsFile;
            Assert.IsTrue(form.FileOpen);
            // A read-out gives an open but unsaved dataset.
            Assert.IsTrue(form.FileHasToSave);
            Assert.AreEqual(7, ds.MasterVersion);
            Assert.AreEqual(8, ds.SlaveVersion);
            Assert.AreEqual(DateTime.Today.ToString("dd.MM.yyyy"), ds.Gelesen);
            Assert.AreEqual(0x5A, ds.MasterEeprom[4095]);
            Assert.AreEqual(0xA5, ds.SlaveEeprom[4095]);
            Assert.AreEqual(0x77, ds.SlaveFram[2047]);
            // Parameters are taken from version 8, the slave version set above.
            ParameterSet ps = form.General.versions[form.General.FindVersionIndex(8)].Parameter;
            // ds is set before Value is read, because the parameter reads its value from this
            // dataset.
            ps["_StreuerStopGeschwindigkeit"].ds = ds;
            // Bytes 0x34 at 100 and 0x12 at 101 read as 0x1234: the low byte comes first.
            Assert.AreEqual(0x1234, ps["_StreuerStopGeschwindigkeit"].Value);
            ps["_AnzeigenHelligkeit"].ds = ds;
            Assert.AreEqual(9, ps["_AnzeigenHelligkeit"].Value);
        }

        [Test]
        public void AuslesenMitComAutoUebergehtSchnittstellenDieNichtAufgehen()
        {
            // Ports that cannot be opened, listed before and after the controller's.
            string[] tot = { "/dev/ttyACM77", "/dev/ttyACM78" };
            // The link points to a path that does not exist, so opening this port fails.
            Hilfen.Ausfuehren("ln", "-sf /nicht-da " + tot[0]);
            try
            {
                using (Steuerung steuerung = new Steuerung(ordner, null, 7, 7, "/dev/ttyUSB77"))
                using (Dialoge dialoge = new Dialoge())
                {
                    Hilfen.Ausfuehren("ln", "-sf /nicht-da " + tot[1]);
                    Settings.Default.Schnittstelle = "COM AUTO";
                    dialoge.Fenster<AuslesenForm>(f => Hilfen.Knopf(f, "StartButton"));
                    dialoge.Fenster<AuslesenForm>(Fertig, f => Hilfen.Knopf(f, "FertigButton"));
                    Hilfen.Klick(form, "OnAuslesen_Click");
                    Assert.AreEqual(0, dialoge.Offen);
                    CollectionAssert.IsEmpty(dialoge.Meldungen);
                }
            }
            finally
            {
                // Runs in finally, so the links in /dev are removed even when an assert fails.
                File.Delete(tot[0]);
                File.Delete(tot[1]);
            }
            Assert.IsTrue(form.FileOpen);
            Assert.AreEqual(7, form.dsFile.SlaveVersion);
        }

        [Test]
        public void AuslesenOhneSteuerungMeldetFehler()
        {
            Settings.Default.Schnittstelle = Path.Combine(ordner, "keine-steuerung");
            using (Dialoge dialoge = new Dialoge())
            {
                dialoge.Fenster<AuslesenForm>(f => Hilfen.Knopf(f, "StartButton"));
                // After the message the form is ready to start again.
                dialoge.Fenster<AuslesenForm>(f => Hilfen.Control<Button>(f, "StartButton").Enabled, f => Hilfen.Knopf(f, "AbbruchButton"));
                Hilfen.Klick(form, "OnAuslesen_Click");
                Assert.AreEqual(0, dialoge.Offen);
                // Exactly one message box was seen and closed by Dialoge.
                Assert.AreEqual(1, dialoge.Meldungen.Count);
                StringAssert.StartsWith("Fehler: ", dialoge.Meldungen[0]);
            }
            // A failed read opens no dataset.
            Assert.IsFalse(form.FileOpen);
        }

        /// <summary>
        /// Runs once with each state of the valve-controller checkbox.
        /// </summary>
        [TestCase(false)]
        [TestCase(true)]
        public void BeschreibenUebertraegtDieDateiwerteUndBehaeltStatistik(bool ventilregler)
        {
            // The controller: its own statistics and valve-controller values.
            byte[] speicher = new byte[Steuerung.Groesse];
            Setze(speicher, Steuerung.MasterEeprom, 0, 7);
            Setze(speicher, Steuerung.SlaveEeprom, 0, 7);
            // 0xD2, 0x04, 0, 0 is 0x000004D2 with the low byte first, which is 1234.
            Setze(speicher, Steuerung.SlaveFram, 204, 0xD2, 0x04, 0, 0);   // _StatistikTagSole 1234
            Setze(speicher, Steuerung.SlaveFram, 51, 33);                   // _VentilRampeTeller

            // The file: other values for all three.
            DatenSet datei = Hilfen.Beispiel();
            datei.SlaveFram[17] = 9;                                        // _AnzeigenHelligkeit
            datei.SlaveFram[204] = 5;
            datei.SlaveFram[51] = 77;
            string pfad = Path.Combine(ordner, "streuer.k-center");
            Hilfen.Schreibe(pfad, datei);
            // Opens the file through the menu and its file dialog, so the form holds this dataset.
            Hilfen.Oeffnen(form, pfad);

            using (Steuerung steuerung = new Steuerung(ordner, speicher, 7, 7))
            {
                using (Dialoge dialoge = new Dialoge())
                {
                    Settings.Default.Schnittstelle = steuerung.Link;
                    dialoge.Fenster<BeschreibenForm>(f => Hilfen.Knopf(f, "StartButton"));
                    dialoge.Fenster<BeschreibenEinstellungenForm>(f =>
                    {
                        // The checkbox is set before FertigButton, so the choice is in place when
                        // the settings form closes.
                        f.VentilreglerCheckBox.Checked = ventilregler;
                        Hilfen.Knopf(f, "FertigButton");
                    });
                    dialoge.Fenster<BeschreibenForm>(Fertig, f => Hilfen.Knopf(f, "FertigButton"));
                    Hilfen.Klick(form, "OnBeschreiben_Click");
                    Assert.AreEqual(0, dialoge.Offen);
                    CollectionAssert.IsEmpty(dialoge.Meldungen);
                }
                byte[] danach = steuerung.Speicher();
                // The brightness value comes from the file and overwrites the controller's 0.
                Assert.AreEqual(9, danach[Steuerung.SlaveFram + 17]);
                Assert.AreEqual(0x34, danach[Steuerung.SlaveFram + 100]);
                // The statistic keeps the controller's 1234, not the file's 5.
                Assert.AreEqual(0xD2, danach[Steuerung.SlaveFram + 204]);
                Assert.AreEqual(0x04, danach[Steuerung.SlaveFram + 205]);
                // The valve value is copied from the file (77) only when the checkbox was ticked;
                // otherwise the controller keeps 33.
                Assert.AreEqual(ventilregler ? 77 : 33, danach[Steuerung.SlaveFram + 51]);
                // The checkbox choice is also stored in the settings.
                Assert.AreEqual(ventilregler, Settings.Default.VentilReglerUebertragen);
            }
        }

        [Test]
        public void BeschreibenAbbrechenStopptDieUebertragung()
        {
            byte[] speicher = new byte[Steuerung.Groesse];
            Setze(speicher, Steuerung.SlaveEeprom, 0, 7);
            Setze(speicher, Steuerung.SlaveEeprom, 4095, 0x5A);
            Setze(speicher, Steuerung.SlaveFram, 2047, 0x77);
            string pfad = Path.Combine(ordner, "streuer.k-center");
            Hilfen.Schreibe(pfad, Hilfen.Beispiel());
            Hilfen.Oeffnen(form, pfad);

            using (Steuerung steuerung = new Steuerung(ordner, speicher, 7, 7))
            {
                // Captured in the step so that its port can be reached after the dialogs have
                // closed.
                BeschreibenForm beschreiben = null;
                using (Dialoge dialoge = new Dialoge())
                {
                    Settings.Default.Schnittstelle = steuerung.Link;
                    dialoge.Fenster<BeschreibenForm>(f =>
                    {
                        // Cancelled while the controller is being read.
                        beschreiben = f;
                        ((System.ComponentModel.BackgroundWorker)Hilfen.Feld(f, "DatenLesenWorker")).ProgressChanged += (o, e) =>
                        {
                            // Progress 100 from the read worker triggers the cancel.
                            if (e.ProgressPercentage == 100)
                                Hilfen.Knopf(f, "AbbruchButton");
                        };
                        Hilfen.Knopf(f, "StartButton");
                    });
                    // The settings form may still appear after Start, and its step must run for
                    // Offen to reach 0.
                    dialoge.Fenster<BeschreibenEinstellungenForm>(f => Hilfen.Knopf(f, "FertigButton"));
                    Hilfen.Klick(form, "OnBeschreiben_Click");
                    Assert.AreEqual(0, dialoge.Offen);
                }
                // The transfer ends, one way or the other, by closing the port.
                BootLoaderPort port = (BootLoaderPort)Hilfen.Feld(beschreiben, "bld");
                // Polls for up to 200 × 50 ms = 10 s. DoEvents lets the UI thread handle the
                // closing of the port.
                for (int i = 0; i < 200 && port.IsOpen; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                Assert.IsFalse(port.IsOpen);
                steuerung.Dispose();
                byte[] danach = steuerung.Speicher();
                // The last EEPROM and FRAM bytes keep the controller's values, so nothing was
                // written there.
                Assert.AreEqual(0x5A, danach[Steuerung.SlaveEeprom + 4095]);
                Assert.AreEqual(0x77, danach[Steuerung.SlaveFram + 2047]);
            }
        }

        [Test]
        public void BeschreibenEinstellungenOhneVerbindungBrechenAb()
        {
            // The message loop reports what the dialog throws here.
            System.Collections.Generic.List<Exception> fehler = new System.Collections.Generic.List<Exception>();
            // Collects exceptions from the message loop, which are not thrown through ShowDialog.
            System.Threading.ThreadExceptionEventHandler melden = (o, e) => fehler.Add(e.Exception);
            Application.ThreadException += melden;
            try
            {
                using (BeschreibenEinstellungenForm einstellungen = new BeschreibenEinstellungenForm())
                {
                    // The port is never opened, so the form has no connection.
                    einstellungen.bld = new BootLoaderPort();
                    Assert.AreEqual(DialogResult.Cancel, einstellungen.ShowDialog());
                }
            }
            finally
            {
                // Removed in finally so that later tests are not affected by this handler.
                Application.ThreadException -= melden;
            }
            CollectionAssert.IsEmpty(fehler);
        }

        [Test]
        public void ParameterImEepromLiestZurueckWasGeschriebenWurde()
        {
            DatenSet ds = new DatenSet();
            // Stores a bool in the master EEPROM at 20 and an sbyte in the slave EEPROM at 21,
            // both in the same new dataset.
            Parameter schalter = new Parameter("_Schalter", Parameter.Mem.MasterEeprom, 20, false, Parameter.Category.Neutral);
            Parameter versatz = new Parameter("_Versatz", Parameter.Mem.SlaveEeprom, 21, (sbyte)0, Parameter.Category.Neutral);
            schalter.ds = versatz.ds = ds;
            schalter.Value = true;
            // A negative value checks that the sign survives the round trip through the stored
            // byte.
            versatz.Value = (sbyte)-3;
            Assert.AreEqual(true, schalter.Value);
            Assert.AreEqual((sbyte)-3, versatz.Value);
        }

        /// <summary>
        /// Queues the two steps both update tests share. The caller adds the rest before it clicks.
        /// </summary>
        static void Update(MainForm form, Dialoge dialoge)
        {
            dialoge.Fenster<NeueVersionForm>(f => Hilfen.Knopf(f, "StartButton"));
            dialoge.Fenster<NeueVersionEinstellungenForm>(f => Hilfen.Knopf(f, "FertigButton"));
        }

        [Test]
        public void UpdateSchreibtDieFirmwareDerZielversion()
        {
            Version ziel = form.General.versions[form.General.FindVersionIndexHighest()];
            Assert.AreNotEqual(7, ziel.Nummer);
            using (Steuerung steuerung = new Steuerung(ordner, null, 7, 7))
            {
                using (Dialoge dialoge = new Dialoge())
                {
                    Settings.Default.Schnittstelle = steuerung.Link;
                    // Set inside the step and checked after the handler has returned.
                    string zusammenfassung = null;
                    PreviewPageInfo[] seiten = null;
                    Update(form, dialoge);
                    dialoge.Fenster<NeueVersionZusammenfassungForm>(f =>
                    {
                        TextBox text = Hilfen.Control<TextBox>(f, "ZusammenfassungTextBox");
                        zusammenfassung = text.Text;
                        // Printed, a summary longer than one page.
                        text.Text = string.Join(Environment.NewLine, Enumerable.Range(1, 100).Select(i => "Zeile " + i));
                        PrintDocument dokument = (PrintDocument)Hilfen.Feld(f, "printDocument1");
                        // Renders the pages to images instead of a printer, so GetPreviewPageInfo
                        // can return them.
                        PreviewPrintController vorschau = new PreviewPrintController();
                        dokument.PrintController = vorschau;
                        dokument.Print();
                        seiten = vorschau.GetPreviewPageInfo();
                        Hilfen.Knopf(f, "FertigButton");
                    });
                    dialoge.Fenster<NeueVersionForm>(Fertig, f => Hilfen.Knopf(f, "FertigButton"));
                    Hilfen.Klick(form, "OnNeueVersion_Click");
                    Assert.AreEqual(0, dialoge.Offen);
                    CollectionAssert.IsEmpty(dialoge.Meldungen);
                    StringAssert.Contains(">Version 7", zusammenfassung);
                    StringAssert.Contains(">" + ziel.Name + "<", zusammenfassung);
                    Assert.Greater(seiten.Length, 1);
                    // The first page's top band must be free of print.
                    Assert.IsFalse(DesktopTests.Beschriftet((Bitmap)seiten[0].Image, 0, 90), "Rand oben");
                }
                byte[] danach = steuerung.Speicher();
                CollectionAssert.AreEqual(ziel.Daten.MasterFlash.Daten, danach.Skip(Steuerung.MasterFlash).Take(ziel.Daten.MasterFlash.Daten.Length).ToArray());
                CollectionAssert.AreEqual(ziel.Daten.SlaveFlash.Daten, danach.Skip(Steuerung.SlaveFlash).Take(ziel.Daten.SlaveFlash.Daten.Length).ToArray());
            }
        }

        [Test]
        public void UpdateMitFalscherPruefsummeScheitert()
        {
            Version ziel = form.General.versions[form.General.FindVersionIndexHighest()];
            // Changes the checksum in this test's own General, so other tests, which load a new
            // window, are not affected.
            ziel.Daten.SlaveFlash.Pruefsumme += 1;
            using (Steuerung steuerung = new Steuerung(ordner, null, 7, 7))
            using (Dialoge dialoge = new Dialoge())
            {
                Settings.Default.Schnittstelle = steuerung.Link;
                Update(form, dialoge);
                // After the error the form enables Start again, and the step then cancels the
                // update.
                dialoge.Fenster<NeueVersionForm>(f => Hilfen.Control<Button>(f, "StartButton").Enabled, f => Hilfen.Knopf(f, "AbbruchButton"));
                Hilfen.Klick(form, "OnNeueVersion_Click");
                Assert.AreEqual(0, dialoge.Offen);
                Assert.AreEqual(1, dialoge.Meldungen.Count);
                StringAssert.StartsWith("Fehler: ", dialoge.Meldungen[0]);
            }
        }
    }
}
