using System;
using System.Xml.Serialization;

namespace WelteLin
{
    /// <summary>
    /// Abbild eines Flash-Speichers (Firmware) mit seiner Prüfsumme.
    /// </summary>
    public class FlashSpeicher
    {
        /// <summary>
        /// Inhalt des Flash ab Adresse 0.
        /// </summary>
        public byte[] Daten { get; set; }

        /// <summary>
        /// Prüfsumme über Daten, belegt durch Checksum().
        /// </summary>
        [XmlAttribute]
        public uint Pruefsumme { get; set; }

        public FlashSpeicher()
        {
            Daten = new byte[0];
        }

        /// <summary>
        /// Prüfsumme berechnen und ablegen.
        /// </summary>
        /// <returns>Summe aller Bytes.</returns>
        public uint Checksum()
        {
            // Plain sum of all bytes; it wraps around silently on very large images.
            uint summe = 0;
            foreach (byte b in Daten)
            {
                summe += b;
            }
            Pruefsumme = summe;
            return summe;
        }
    }
}
