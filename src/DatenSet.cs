using System;
using System.Xml.Serialization;

namespace WelteLin
{
    /// <summary>
    /// Datensatz einer Steuerung: Kopfdaten und die Speicherabbilder von Master und Slave.
    /// Wird als .k-center Datei und in Central.xml mit dem XmlSerializer gespeichert.
    /// </summary>
    public class DatenSet
    {
        /// <summary>
        /// Größe der EEPROM-Abbilder von Master und Slave.
        /// </summary>
        public const int EepromGroesse = 4096;
        /// <summary>
        /// Größe des FRAM-Abbilds vom Slave.
        /// </summary>
        public const int FramGroesse = 2048;

        #region Kopfdaten
        public string Name { get; set; }
        public string Bearbeiter { get; set; }
        public string Seriennummer { get; set; }
        public string Datum { get; set; }
        public string Gelesen { get; set; }
        public string Geschrieben { get; set; }
        public string Beschreibung { get; set; }

        public byte MasterVersion { get; set; }
        public byte SlaveVersion { get; set; }
        #endregion

        #region Speicherabbilder
        public byte[] MasterEeprom { get; set; }
        public byte[] SlaveEeprom { get; set; }
        public byte[] SlaveFram { get; set; }

        /// <summary>
        /// Firmware von Master und Slave, nur in Central.xml belegt.
        /// </summary>
        public FlashSpeicher MasterFlash { get; set; }
        public FlashSpeicher SlaveFlash { get; set; }
        #endregion

        public DatenSet()
        {
            // Header texts start empty, not null: the display prints every value it finds.
            Name = Bearbeiter = Seriennummer = Datum = Gelesen = Geschrieben = Beschreibung = "";

            // The images have the full size of the device memories, so every parameter address
            // can be read and written without a check.
            MasterEeprom = new byte[EepromGroesse];
            SlaveEeprom = new byte[EepromGroesse];
            SlaveFram = new byte[FramGroesse];

            MasterFlash = new FlashSpeicher();
            SlaveFlash = new FlashSpeicher();
        }
    }
}
