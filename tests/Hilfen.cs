using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using NUnit.Framework;

namespace WelteLin.Tests
{
    /// <summary>
    /// Beantwortet modale Fenster, während der Test in einem ShowDialog des Programms steht:
    /// die Schritte laufen der Reihe nach auf dem Timer des Fensters, Meldungen werden notiert und
    /// geschlossen.
    /// </summary>
    internal class Dialoge : IDisposable
    {
        private readonly Queue<KeyValuePair<Func<bool>, Action>> schritte = new Queue<KeyValuePair<Func<bool>, Action>>();
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        public readonly List<string> Meldungen = new List<string>();
        private DateTime frist = DateTime.Now.AddSeconds(60);

        public Dialoge()
        {
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.Visible && form.GetType().Name == "MessageBoxForm")
                    {
                        Meldungen.Add((string)Hilfen.Feld(form, "msgbox_text"));
                        form.Close();
                        return;
                    }
                }
                // The step acts after the tick: Mono fires no tick while one is still running, and
                // a step may open the next modal window.
                if (schritte.Count > 0 && schritte.Peek().Key())
                {
                    frist = DateTime.Now.AddSeconds(60);
                    Application.OpenForms[0].BeginInvoke(schritte.Dequeue().Value);
                }
                else if (DateTime.Now > frist)
                {
                    // A step that never comes closes every dialog, so the test fails instead of hanging.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                        form.Close();
                }
            };
            timer.Start();
        }

        public int Offen { get { return schritte.Count; } }

        public void Dann(Func<bool> bereit, Action aktion)
        {
            schritte.Enqueue(new KeyValuePair<Func<bool>, Action>(bereit, aktion));
        }

        /// <summary>
        /// Wählt im Datei-Dialog (Mono) den Pfad und bestätigt.
        /// </summary>
        public void Datei(FileDialog dialog, string pfad)
        {
            Dann(() => Hilfen.Sichtbar(dialog), () =>
            {
                ((ComboBox)Hilfen.Feld(dialog, "fileNameComboBox")).Text = pfad;
                ((Button)Hilfen.Feld(dialog, "openSaveButton")).PerformClick();
            });
        }

        /// <summary>
        /// Handelt im ersten sichtbaren Fenster des Typs T, sobald die Bedingung gilt.
        /// </summary>
        public void Fenster<T>(Func<T, bool> bereit, Action<T> aktion) where T : Form
        {
            Func<T> fenster = () => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
            Dann(() => fenster() != null && bereit(fenster()), () => aktion(fenster()));
        }

        public void Fenster<T>(Action<T> aktion) where T : Form
        {
            Fenster<T>(f => true, aktion);
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    internal static class Hilfen
    {
        /// <summary>
        /// Ordner des Programms mit Central.xml (die Tests laufen mit dem Runner in diesem Ordner).
        /// </summary>
        public static string Programmordner { get { return Application.StartupPath; } }

        public static string NeuerOrdner()
        {
            string pfad = Path.Combine(Path.GetTempPath(), "weltelin-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(pfad);
            return pfad;
        }

        public static bool Sichtbar(FileDialog dialog)
        {
            Form form = (Form)Feld(dialog, "form");
            return form != null && form.Visible;
        }

        public static object Feld(object objekt, string name)
        {
            for (Type t = objekt.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo feld = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (feld != null)
                    return feld.GetValue(objekt);
            }
            throw new ArgumentException(name);
        }

        /// <summary>
        /// Ruft einen (privaten) Ereignis-Handler des Fensters, wie ein Klick ins Menü.
        /// </summary>
        public static void Klick(Form form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { form, EventArgs.Empty });
        }

        public static T Control<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public static void Knopf(Form form, string name)
        {
            Control<Button>(form, name).PerformClick();
        }

        public static ToolStripMenuItem Menue(MainForm form, string name)
        {
            return (ToolStripMenuItem)Feld(form, name);
        }

        /// <summary>
        /// Hauptfenster wie beim Programmstart (Load liest Central.xml).
        /// </summary>
        public static MainForm Hauptfenster()
        {
            MainForm form = new MainForm();
            form.Show();
            Application.DoEvents();
            Assert.IsNotNull(form.General, "Central.xml nicht geladen");
            return form;
        }

        /// <summary>
        /// Schließt das Hauptfenster ohne Rückfrage.
        /// </summary>
        public static void Schliessen(MainForm form)
        {
            form.FileHasToSave = false;
            form.Close();
            form.Dispose();
        }

        /// <summary>
        /// Führt ein Programm aus und erwartet Erfolg.
        /// </summary>
        public static void Ausfuehren(string programm, string argumente)
        {
            Process prozess = Process.Start(programm, argumente);
            prozess.WaitForExit();
            Assert.AreEqual(0, prozess.ExitCode, programm + " " + argumente);
        }

        public static void Schreibe(string pfad, DatenSet ds)
        {
            using (Stream stream = File.Create(pfad))
            {
                new XmlSerializer(typeof(DatenSet)).Serialize(stream, ds);
            }
        }

        public static DatenSet Lies(string pfad)
        {
            using (Stream stream = File.OpenRead(pfad))
            {
                return (DatenSet)new XmlSerializer(typeof(DatenSet)).Deserialize(stream);
            }
        }

        /// <summary>
        /// Ein Datensatz, wie die Steuerung ihn hat: Kopfdaten, Versionen, Speicherbytes.
        /// </summary>
        public static DatenSet Beispiel()
        {
            DatenSet ds = new DatenSet();
            ds.Name = "Streuer 12";
            ds.Bearbeiter = "Meier";
            ds.Seriennummer = "SN-4711";
            ds.Beschreibung = "Winterdienst";
            ds.MasterVersion = 7;
            ds.SlaveVersion = 7;
            ds.MasterEeprom[0] = 7;
            ds.SlaveEeprom[0] = 7;
            ds.SlaveFram[17] = 9;
            ds.SlaveFram[100] = 0x34;
            ds.SlaveFram[101] = 0x12;
            return ds;
        }

        /// <summary>
        /// Öffnet eine Datei über Datei > Öffnen.
        /// </summary>
        public static void Oeffnen(MainForm form, string pfad)
        {
            using (Dialoge dialoge = new Dialoge())
            {
                dialoge.Datei((FileDialog)Feld(form, "oeffnenFileDialog"), pfad);
                Klick(form, "OnOeffnen_Click");
                Assert.AreEqual(0, dialoge.Offen);
                CollectionAssert.IsEmpty(dialoge.Meldungen);
            }
        }
    }

    /// <summary>
    /// Die Steuerung als Stand-in (stubs/steuerung.py) an einem Pseudo-Terminal.
    /// </summary>
    internal class Steuerung : IDisposable
    {
        // Offsets in the stand-in's memory file.
        public const int MasterFlash = 0;
        public const int MasterEeprom = 32768;
        public const int SlaveFlash = 36864;
        public const int SlaveEeprom = 69632;
        public const int SlaveFram = 73728;
        public const int Groesse = 75776;

        private readonly Process prozess;
        public readonly string Link;
        public readonly string Datei;

        /// <summary>
        /// Startet den Stand-in; speicher belegt die Speicherdatei vorher (null: neue Datei), link
        /// ist die Schnittstelle (null: im Ordner).
        /// </summary>
        public Steuerung(string ordner, byte[] speicher, int masterVersion, int slaveVersion, string link = null)
        {
            Link = link ?? Path.Combine(ordner, "tty");
            Datei = Path.Combine(ordner, "speicher.bin");
            if (speicher != null)
                File.WriteAllBytes(Datei, speicher);
            string skript = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../stubs/steuerung.py"));
            ProcessStartInfo info = new ProcessStartInfo("python3",
                string.Format("\"{0}\" \"{1}\" \"{2}\" {3} {4}", skript, Link, Datei, masterVersion, slaveVersion));
            info.UseShellExecute = false;
            prozess = Process.Start(info);
            for (int i = 0; i < 100 && !File.Exists(Link); i++)
                Thread.Sleep(50);
            Assert.IsTrue(File.Exists(Link), "Stand-in der Steuerung startet nicht");
        }

        public byte[] Speicher()
        {
            return File.ReadAllBytes(Datei);
        }

        public void Dispose()
        {
            if (!prozess.HasExited)
            {
                // SIGTERM lets the stand-in write its memory file and remove the link.
                Process.Start("kill", prozess.Id.ToString()).WaitForExit();
                prozess.WaitForExit(5000);
            }
        }
    }
}
