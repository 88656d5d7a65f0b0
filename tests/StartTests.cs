using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;
using WelteLin.Properties;

namespace WelteLin.Tests
{
    [TestFixture]
    public class StartTests
    {
        [Test]
        public void StartLaedtCentralXmlUndLegtOrdnerAn()
        {
            Settings.Default.DatenPfad = "";
            Settings.Default.HilfePfad = "";
            MainForm form = Hilfen.Hauptfenster();
            try
            {
                // Central.xml made by the build: versions 7 and higher, each with its layouts,
                // notes and firmware images whose checksums the start computed.
                Assert.GreaterOrEqual(form.General.versions.Count, 2);
                Version v7 = form.General.versions[form.General.FindVersionIndexExakt(7)];
                Assert.IsNotNull(v7.Parameter["_SlaveVersion"]);
                Assert.IsNotEmpty(v7.Elemente.Elements);
                Assert.IsNotEmpty(v7.ToDos_de);
                Assert.Greater(v7.Daten.MasterFlash.Daten.Length, 0);
                Assert.AreEqual(v7.Daten.MasterFlash.Daten.Aggregate(0u, (s, b) => s + b), v7.Daten.MasterFlash.Pruefsumme);

                // Data and help folders beside the program are made and stored in the settings.
                Assert.IsTrue(Directory.Exists(Settings.Default.DatenPfad));
                Assert.IsTrue(Directory.Exists(Settings.Default.HilfePfad));
                Assert.IsNotNull(((Panel)Hilfen.Feld(form, "panel")).BackgroundImage);
                Assert.IsFalse(Hilfen.Menue(form, "schliessenToolStripMenuItem").Enabled);
                Assert.IsTrue(Hilfen.Menue(form, "oeffnenToolStripMenuItem").Enabled);
            }
            finally
            {
                Hilfen.Schliessen(form);
            }
        }
    }
}
