/*
 * Decodes a binary settings file into a DatenSet by reading fixed fields in one hard-coded order.
 * FileToDatenSet creates the DatenSet, lets the given ParameterSet fill it with defaults, loads
 * the whole file into importBuffer and walks it with the Imp readers, which share the
 * importBufferPos cursor and each advance it by the bytes they consume. Each decoded value goes
 * through SetParameterInDatenSet, which finds the Parameter by name and sets its Value. The
 * sequence of calls is the file format: inserting, removing or retyping one read shifts every
 * later field. Read errors are shown in a message box rather than thrown.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization; 



namespace WelteLin
{
    public class Import_priletra
    {
        /// <summary>
        /// Whole file contents; importBufferPos is the read cursor into it, moved only by the Imp
        /// readers, so the order of reads fixes the file layout.
        /// </summary>
        byte[] importBuffer;
        int importBufferPos;

        /// <summary>
        /// The DatenSet being filled and the ParameterSet used for name lookups; both are replaced
        /// at the start of each FileToDatenSet call.
        /// </summary>
        DatenSet ds
        {
            get;
            set;
        }

        ParameterSet ps
        {
            get;
            set;
        }
        
        /// <summary>
        /// value arrives boxed with the type of the reader that produced it (byte, ushort, bool,
        /// sbyte or string), so the Parameter receives exactly that runtime type.
        /// </summary>
        private void SetParameterInDatenSet(string parName, object value)
        
        {
            // If the lookup yields null the value is dropped, but the Imp reader in the argument
            // has already moved the cursor, so the fields that follow stay aligned.
            Parameter cur = ps[parName];
            if (cur != null)
            {
                // The Parameter instances belong to the shared ParameterSet, so ds is pointed at
                // this import's DatenSet on every call, right before Value is set.
                cur.ds = ds;
                cur.Value = value;
            }
        }

        /// <summary>
        /// Reads one byte; 0 gives false and any value from 1 to 255 gives true.
        /// </summary>
        private bool ImpBool()
        {
            if (ImpByte() != 0)
            { return true; }
            else
            { return false; }        
        }

        /// <summary>
        /// Returns the byte at the cursor and advances by one; past the end of the buffer the array
        /// access throws IndexOutOfRangeException, which FileToDatenSet catches.
        /// </summary>
        private byte ImpByte()
        {
            byte rv = importBuffer[importBufferPos];
            importBufferPos++;
            return rv;
        }

        /// <summary>
        /// Reads two bytes as a ushort via BitConverter, low byte first on a little-endian host:
        /// bytes 34 12 give 0x1234 (4660). The cursor moves by 2; with fewer than two bytes left
        /// BitConverter throws.
        /// </summary>
        private ushort ImpWord()
        {
            ushort rv = BitConverter.ToUInt16(importBuffer, importBufferPos);
            importBufferPos += 2;
            return rv;
        }

        /// <summary>
        /// Length-prefixed string: one count byte (0 to 255) followed by that many bytes, each cast
        /// straight to char, so each byte becomes the code point of the same value. Example: 03 41
        /// 42 43 yields "ABC" and moves the cursor by 4; a count of 0 yields an empty string after
        /// consuming one byte.
        /// </summary>
        private string ImpString()
        {
            byte charCount = ImpByte();
            string rv = "";
            for (int i = 0; i < charCount; i++)
            {
                rv += (char)ImpByte();
            }
            return rv;
        }

        public DatenSet FileToDatenSet(string filename, ParameterSet paraSet)
        {
            ds = new DatenSet();
            ps = paraSet;
            // Defaults go in first, so any parameter the read never reaches because it stopped
            // early keeps its default value.
            ps.FillDefault(ds);

            try
            {
                Stream stm = new FileStream(filename, FileMode.Open, FileAccess.Read);
                if (stm == null)
                { throw new Exception("Kann datei nicht öffnen"); }

                using (stm)
                {

                    // The buffer is sized to the whole file and the cursor reset to 0, so each
                    // call decodes a fresh buffer from its start.
                    importBuffer = new byte[stm.Length];
                    stm.Read(importBuffer, 0, importBuffer.Count());
                    importBufferPos = 0;
                    stm.Close();

                }
                // Offset 0 holds one byte read ahead of the strings and devVer is reassigned
                // below, so the strings start at offset 1: a _Name of "AB" takes offsets 1 to 3
                // (02 41 42) and _Bearbeiter's count byte sits at offset 4.
                byte devVer = ImpByte();
                SetParameterInDatenSet("_Name", ImpString());
                SetParameterInDatenSet("_Bearbeiter", ImpString());
                SetParameterInDatenSet("_Beschreibung", ImpString());
                SetParameterInDatenSet("_Seriennummer", ImpString());
                SetParameterInDatenSet("_Datum", ImpString());
                // One version byte each for master and slave, each stored under two parameter
                // names with the same value.
                devVer = ImpByte();
                SetParameterInDatenSet("_MasterVersion", devVer);
                SetParameterInDatenSet("_VersionMaster", devVer);
                devVer = ImpByte();
                SetParameterInDatenSet("_SlaveVersion", devVer);
                SetParameterInDatenSet("_VersionSlave", devVer);

                // From here every field is fixed-size: ImpBool and ImpByte take one byte and
                // ImpWord two, so a field's offset depends on the reader used for every field
                // before it.
                SetParameterInDatenSet("_AnzeigenHelligkeit", ImpByte());
                SetParameterInDatenSet("_TastenTon", ImpBool());
                SetParameterInDatenSet("_Sprache", ImpByte());
                SetParameterInDatenSet("_TemperaturAnzeige", ImpBool());
                SetParameterInDatenSet("_GeschwindigkeitsAnzeige", ImpBool());
                SetParameterInDatenSet("_AggregatVorhanden", ImpBool());
                SetParameterInDatenSet("_TellerhaltBeiPause", ImpBool());
                SetParameterInDatenSet("_TellerhaltImStand", ImpBool());
                // Two-byte fields inside a run of one-byte values; reading one of them with
                // ImpByte would shift every later field by one byte.
                SetParameterInDatenSet("_StreuerStopGeschwindigkeit", ImpWord());
                SetParameterInDatenSet("_SimulationsGeschwindigkeit", ImpWord());
                SetParameterInDatenSet("_RundumkennleuchteAnBordnetz", ImpBool());
                SetParameterInDatenSet("_ArbeitsscheinwerferAnBordnetz", ImpBool());
                SetParameterInDatenSet("_Tachosignal", ImpWord());
                SetParameterInDatenSet("_StreugutLinksEbene1", ImpByte());
                SetParameterInDatenSet("_StreugutLinksEbene2", ImpByte());
                SetParameterInDatenSet("_StreugutRechtsEbene1", ImpByte());
                SetParameterInDatenSet("_StreugutRechtsEbene2", ImpByte());
                SetParameterInDatenSet("_StreudichteLinksEbene1", ImpByte());
                SetParameterInDatenSet("_StreudichteLinksEbene2", ImpByte());
                // The sum densities are words while the left and right densities around them are
                // single bytes.
                SetParameterInDatenSet("_StreudichteSummeEbene1", ImpWord());
                SetParameterInDatenSet("_StreudichteSummeEbene2", ImpWord());
                SetParameterInDatenSet("_StreudichteRechtsEbene1", ImpByte());
                SetParameterInDatenSet("_StreudichteRechtsEbene2", ImpByte());

                // The material blocks all follow the same order: Salz, Salisalz, Splitt, Sägemehl,
                // Spezial1, Spezial2; each block has one byte per material except the Impkg
                // blocks, which hold words (12 bytes each).
                SetParameterInDatenSet("_StreugutAktivSalz", ImpBool());
                SetParameterInDatenSet("_StreugutAktivSalisalz", ImpBool());
                SetParameterInDatenSet("_StreugutAktivSplitt", ImpBool());
                SetParameterInDatenSet("_StreugutAktivSägemehl", ImpBool());
                SetParameterInDatenSet("_StreugutAktivSpezial1", ImpBool());
                SetParameterInDatenSet("_StreugutAktivSpezial2", ImpBool());

                SetParameterInDatenSet("_StreugutImpkgLinksSalz", ImpWord());
                SetParameterInDatenSet("_StreugutImpkgLinksSalisalz", ImpWord());
                SetParameterInDatenSet("_StreugutImpkgLinksSplitt", ImpWord());
                SetParameterInDatenSet("_StreugutImpkgLinksSägemehl", ImpWord());
                SetParameterInDatenSet("_StreugutImpkgLinksSpezial1", ImpWord());
                SetParameterInDatenSet("_StreugutImpkgLinksSpezial2", ImpWord());

                SetParameterInDatenSet("_StreugutImpkgRechtsSalz", ImpWord());
                SetParameterInDatenSet("_StreugutImpkgRechtsSalisalz", ImpWord());
                SetParameterInDatenSet("_StreugutImpkgRechtsSplitt", ImpWord());
                SetParameterInDatenSet("_StreugutImpkgRechtsSägemehl", ImpWord());
                SetParameterInDatenSet("_StreugutImpkgRechtsSpezial1", ImpWord());
                SetParameterInDatenSet("_StreugutImpkgRechtsSpezial2", ImpWord());

                SetParameterInDatenSet("_StreugutAnzeigeschrittMinimalSalz", ImpByte());
                SetParameterInDatenSet("_StreugutAnzeigeschrittMinimalSalisalz", ImpByte());
                SetParameterInDatenSet("_StreugutAnzeigeschrittMinimalSplitt", ImpByte());
                SetParameterInDatenSet("_StreugutAnzeigeschrittMinimalSägemehl", ImpByte());
                SetParameterInDatenSet("_StreugutAnzeigeschrittMinimalSpezial1", ImpByte());
                SetParameterInDatenSet("_StreugutAnzeigeschrittMinimalSpezial2", ImpByte());

                SetParameterInDatenSet("_StreugutAnzeigeschrittSchrittSalz", ImpByte());
                SetParameterInDatenSet("_StreugutAnzeigeschrittSchrittSalisalz", ImpByte());
                SetParameterInDatenSet("_StreugutAnzeigeschrittSchrittSplitt", ImpByte());
                SetParameterInDatenSet("_StreugutAnzeigeschrittSchrittSägemehl", ImpByte());
                SetParameterInDatenSet("_StreugutAnzeigeschrittSchrittSpezial1", ImpByte());
                SetParameterInDatenSet("_StreugutAnzeigeschrittSchrittSpezial2", ImpByte());

                SetParameterInDatenSet("_StreugutAnzeigeschrittMaximalSalz", ImpByte());
                SetParameterInDatenSet("_StreugutAnzeigeschrittMaximalSalisalz", ImpByte());
                SetParameterInDatenSet("_StreugutAnzeigeschrittMaximalSplitt", ImpByte());
                SetParameterInDatenSet("_StreugutAnzeigeschrittMaximalSägemehl", ImpByte());
                SetParameterInDatenSet("_StreugutAnzeigeschrittMaximalSpezial1", ImpByte());
                SetParameterInDatenSet("_StreugutAnzeigeschrittMaximalSpezial2", ImpByte());

                // Sole has its own block here rather than a seventh entry in the material groups
                // above.
                SetParameterInDatenSet("_StreugutVorhandenSole", ImpBool());
                SetParameterInDatenSet("_StreugutEinstellbarSole", ImpBool());
                SetParameterInDatenSet("_StreugutImpkgSole", ImpWord());
                SetParameterInDatenSet("_SoleProzentEbene1", ImpByte());
                SetParameterInDatenSet("_SoleProzentEbene2", ImpByte());
                SetParameterInDatenSet("_SoleAktivEbene1", ImpBool());
                SetParameterInDatenSet("_SoleAktivEbene2", ImpBool());

                SetParameterInDatenSet("_StreugutAnzeigeschrittMinimalSole", ImpByte());
                SetParameterInDatenSet("_StreugutAnzeigeschrittSchrittSole", ImpByte());
                SetParameterInDatenSet("_StreugutAnzeigeschrittMaximalSole", ImpByte());
                SetParameterInDatenSet("_StreugutWarnungTrockenlaufEinSole", ImpByte());
                SetParameterInDatenSet("_StreugutWarnungTrockenlaufAusSole", ImpByte());

                SetParameterInDatenSet("_StreubreiteImpm", ImpWord());
                SetParameterInDatenSet("_StreubreiteEbene1", ImpByte());
                SetParameterInDatenSet("_StreubreiteEbene2", ImpByte());
                SetParameterInDatenSet("_StreubreiteAnzeigeschrittMinimal", ImpByte());
                SetParameterInDatenSet("_StreubreiteAnzeigeschrittSchritt", ImpByte());
                SetParameterInDatenSet("_StreubreiteAnzeigeschrittMaximal", ImpByte());

                // The Faktor and Einheit lists have seven entries each: the six materials in the
                // usual order, then Sole.
                SetParameterInDatenSet("_AusbringzählerVorhanden", ImpBool());
                SetParameterInDatenSet("_AusbringzählerAnzeigen", ImpBool());
                SetParameterInDatenSet("_AusbringzählerLinks", ImpWord());
                SetParameterInDatenSet("_AusbringzählerSole", ImpWord());
                SetParameterInDatenSet("_AusbringzählerRechts", ImpWord());
                SetParameterInDatenSet("_AusbringzählerFaktorSalz", ImpByte());
                SetParameterInDatenSet("_AusbringzählerFaktorSalisalz", ImpByte());
                SetParameterInDatenSet("_AusbringzählerFaktorSplitt", ImpByte());
                SetParameterInDatenSet("_AusbringzählerFaktorSägemehl", ImpByte());
                SetParameterInDatenSet("_AusbringzählerFaktorSpezial1", ImpByte());
                SetParameterInDatenSet("_AusbringzählerFaktorSpezial2", ImpByte());
                SetParameterInDatenSet("_AusbringzählerFaktorSole", ImpByte());
                SetParameterInDatenSet("_AusbringzählerEinheitSalz", ImpByte());
                SetParameterInDatenSet("_AusbringzählerEinheitSalisalz", ImpByte());
                SetParameterInDatenSet("_AusbringzählerEinheitSplitt", ImpByte());
                SetParameterInDatenSet("_AusbringzählerEinheitSägemehl", ImpByte());
                SetParameterInDatenSet("_AusbringzählerEinheitSpezial1", ImpByte());
                SetParameterInDatenSet("_AusbringzählerEinheitSpezial2", ImpByte());
                SetParameterInDatenSet("_AusbringzählerEinheitSole", ImpByte());

                SetParameterInDatenSet("_ZusatzebeneMax", ImpBool());
                SetParameterInDatenSet("_ZusatzebeneMaxLinks", ImpByte());
                SetParameterInDatenSet("_ZusatzebeneMaxRechts", ImpByte());
                SetParameterInDatenSet("_ZusatzebeneX2", ImpBool());
                SetParameterInDatenSet("_ZusatzebeneEbene2", ImpBool());

                SetParameterInDatenSet("_VerriegelungAktivEbene1", ImpBool());
                SetParameterInDatenSet("_VerriegelungAktivEbene2", ImpBool());
                SetParameterInDatenSet("_VerriegelungLinksEbene1", ImpByte());
                SetParameterInDatenSet("_VerriegelungRechtsEbene1", ImpByte());
                SetParameterInDatenSet("_VerriegelungLinksEbene2", ImpByte());
                SetParameterInDatenSet("_VerriegelungRechtsEbene2", ImpByte());
                SetParameterInDatenSet("_VerriegelungMinimalEbene1", ImpByte());
                SetParameterInDatenSet("_VerriegelungSchrittEbene1", ImpByte());
                // Maximal is a word while the matching Minimal and Schritt are bytes, for both
                // Ebene1 and Ebene2.
                SetParameterInDatenSet("_VerriegelungMaximalEbene1", ImpWord());
                SetParameterInDatenSet("_VerriegelungMinimalEbene2", ImpByte());
                SetParameterInDatenSet("_VerriegelungSchrittEbene2", ImpByte());
                SetParameterInDatenSet("_VerriegelungMaximalEbene2", ImpWord());

                SetParameterInDatenSet("_StreubildVorhanden", ImpBool());
                // The raw byte is taken as signed: 0x05 stays 5, 0xFF becomes -1 and 0x80 becomes
                // -128, and the boxed value passed on is an sbyte.
                SetParameterInDatenSet("_StreubildEbene1", (sbyte)ImpByte());
                SetParameterInDatenSet("_StreubildEbene2", (sbyte)ImpByte());
                SetParameterInDatenSet("_StreubildMinimal", ImpByte());
                SetParameterInDatenSet("_StreubildLinks", ImpByte());
                SetParameterInDatenSet("_StreubildMitte", ImpByte());
                SetParameterInDatenSet("_StreubildRechts", ImpByte());
                SetParameterInDatenSet("_StreubildMaximal", ImpByte());

                SetParameterInDatenSet("_StreukontrolleVorhanden", ImpBool());
                SetParameterInDatenSet("_StreukontrolleZeitEin", ImpWord());
                SetParameterInDatenSet("_StreukontrolleZeitAus", ImpWord());

                SetParameterInDatenSet("_ProtokollVorhanden", ImpBool());
                SetParameterInDatenSet("_ProtokollNummer", ImpByte());

                SetParameterInDatenSet("_GeschwindigkeitsmeldungVorhanden", ImpBool());
                SetParameterInDatenSet("_GeschwindigkeitsmeldungGeschwindigkeit", ImpByte());

                SetParameterInDatenSet("_StillstandsmeldungVorhanden", ImpBool());
                SetParameterInDatenSet("_StillstandsmeldungGeschwindigkeit", ImpByte());

                // All six Aktiv flags come first, then the six Funktion bytes, rather than a pair
                // for each input.
                SetParameterInDatenSet("_Eingang1Aktiv", ImpBool());
                SetParameterInDatenSet("_Eingang2Aktiv", ImpBool());
                SetParameterInDatenSet("_Eingang3Aktiv", ImpBool());
                SetParameterInDatenSet("_Eingang4Aktiv", ImpBool());
                SetParameterInDatenSet("_Eingang5Aktiv", ImpBool());
                SetParameterInDatenSet("_Eingang6Aktiv", ImpBool());
                SetParameterInDatenSet("_Eingang1Funktion", ImpByte());
                SetParameterInDatenSet("_Eingang2Funktion", ImpByte());
                SetParameterInDatenSet("_Eingang3Funktion", ImpByte());
                SetParameterInDatenSet("_Eingang4Funktion", ImpByte());
                SetParameterInDatenSet("_Eingang5Funktion", ImpByte());
                SetParameterInDatenSet("_Eingang6Funktion", ImpByte());
                // Valve settings per channel in the order Teller, Links, Rechts, Sole: Dämpfung
                // and Frequenz are words, Rampe is a byte.
                SetParameterInDatenSet("_VentilDämpfungTeller", ImpWord());
                SetParameterInDatenSet("_VentilDämpfungLinks", ImpWord());
                SetParameterInDatenSet("_VentilDämpfungRechts", ImpWord());
                SetParameterInDatenSet("_VentilDämpfungSole", ImpWord());
                SetParameterInDatenSet("_VentilRampeTeller", ImpByte());
                SetParameterInDatenSet("_VentilRampeLinks", ImpByte());
                SetParameterInDatenSet("_VentilRampeRechts", ImpByte());
                SetParameterInDatenSet("_VentilRampeSole", ImpByte());
                SetParameterInDatenSet("_VentilFrequenzTeller", ImpWord());
                SetParameterInDatenSet("_VentilFrequenzLinks", ImpWord());
                SetParameterInDatenSet("_VentilFrequenzRechts", ImpWord());
                SetParameterInDatenSet("_VentilFrequenzSole", ImpWord());
                // Eleven Zeile rows (0 to 10) per channel, all words, stored channel by channel:
                // 11 rows × 4 channels × 2 bytes = 88 bytes.
                SetParameterInDatenSet("_VentilZeile0Teller", ImpWord());
                SetParameterInDatenSet("_VentilZeile1Teller", ImpWord());
                SetParameterInDatenSet("_VentilZeile2Teller", ImpWord());
                SetParameterInDatenSet("_VentilZeile3Teller", ImpWord());
                SetParameterInDatenSet("_VentilZeile4Teller", ImpWord());
                SetParameterInDatenSet("_VentilZeile5Teller", ImpWord());
                SetParameterInDatenSet("_VentilZeile6Teller", ImpWord());
                SetParameterInDatenSet("_VentilZeile7Teller", ImpWord());
                SetParameterInDatenSet("_VentilZeile8Teller", ImpWord());
                SetParameterInDatenSet("_VentilZeile9Teller", ImpWord());
                SetParameterInDatenSet("_VentilZeile10Teller", ImpWord());
                SetParameterInDatenSet("_VentilZeile0Links", ImpWord());
                SetParameterInDatenSet("_VentilZeile1Links", ImpWord());
                SetParameterInDatenSet("_VentilZeile2Links", ImpWord());
                SetParameterInDatenSet("_VentilZeile3Links", ImpWord());
                SetParameterInDatenSet("_VentilZeile4Links", ImpWord());
                SetParameterInDatenSet("_VentilZeile5Links", ImpWord());
                SetParameterInDatenSet("_VentilZeile6Links", ImpWord());
                SetParameterInDatenSet("_VentilZeile7Links", ImpWord());
                SetParameterInDatenSet("_VentilZeile8Links", ImpWord());
                SetParameterInDatenSet("_VentilZeile9Links", ImpWord());
                SetParameterInDatenSet("_VentilZeile10Links", ImpWord());
                SetParameterInDatenSet("_VentilZeile0Rechts", ImpWord());
                SetParameterInDatenSet("_VentilZeile1Rechts", ImpWord());
                SetParameterInDatenSet("_VentilZeile2Rechts", ImpWord());
                SetParameterInDatenSet("_VentilZeile3Rechts", ImpWord());
                SetParameterInDatenSet("_VentilZeile4Rechts", ImpWord());
                SetParameterInDatenSet("_VentilZeile5Rechts", ImpWord());
                SetParameterInDatenSet("_VentilZeile6Rechts", ImpWord());
                SetParameterInDatenSet("_VentilZeile7Rechts", ImpWord());
                SetParameterInDatenSet("_VentilZeile8Rechts", ImpWord());
                SetParameterInDatenSet("_VentilZeile9Rechts", ImpWord());
                SetParameterInDatenSet("_VentilZeile10Rechts", ImpWord());
                SetParameterInDatenSet("_VentilZeile0Sole", ImpWord());
                SetParameterInDatenSet("_VentilZeile1Sole", ImpWord());
                SetParameterInDatenSet("_VentilZeile2Sole", ImpWord());
                SetParameterInDatenSet("_VentilZeile3Sole", ImpWord());
                SetParameterInDatenSet("_VentilZeile4Sole", ImpWord());
                SetParameterInDatenSet("_VentilZeile5Sole", ImpWord());
                SetParameterInDatenSet("_VentilZeile6Sole", ImpWord());
                SetParameterInDatenSet("_VentilZeile7Sole", ImpWord());
                SetParameterInDatenSet("_VentilZeile8Sole", ImpWord());
                SetParameterInDatenSet("_VentilZeile9Sole", ImpWord());
                SetParameterInDatenSet("_VentilZeile10Sole", ImpWord());
                // The three error delays are the last fields read from the file; any bytes after
                // them are not read.
                SetParameterInDatenSet("_FehlerVerzögerungSensorFehler", ImpWord());
                SetParameterInDatenSet("_FehlerVerzögerungUnterversorgung", ImpWord());
                SetParameterInDatenSet("_FehlerVerzögerungÜberversorgung", ImpWord());
                // These two are not read from the file and leave the cursor where it is; both
                // always get the byte value 165 from this import.
                SetParameterInDatenSet("_SlaveEepromPasswort", (byte)165);
                SetParameterInDatenSet("_SlaveFramPasswort", (byte)165);

             }
            catch (Exception e)
            {
                // Any exception, including a missing file or reading past the end of a short file,
                // is shown in a message box and swallowed, and the caller still receives ds with
                // defaults plus whatever was read before the error.
                MessageBox.Show(e.Message);
            }
 
            return ds;
        }
    }
}
