/*
 * Keeps the parameter list for a spreader in one public List<Parameter>, Paras, shared by all
 * members. The constructor leaves the list empty. Init sets Version and appends every entry with a
 * name, an integer and a typed default. FillDefault then walks the same list, binding each entry
 * to a DatenSet and resetting it to its default. The string indexer finds entries by name with a
 * linear scan, so it can only find entries that Init (or other code touching Paras) has already
 * added.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace WelteLin
{
    /// <summary>
    /// alle Parameter zur Steuerung des Streuers
    /// sowohl im K-Center selber, als auch im Steuergerät
    /// sollen auf verschiedenen unterschiedlichen Speichern im Backup gelagert werden
    /// </summary>
    public class ParameterSet
    {
        // Version muss gesetzt werden beim
        //  Streuer zusammen bauen
        //  Steuergerätesoftware muss gleiche enthalten
        // wird gelesen
        //  um die Kompatibilität von Backup sicher zu stellen
        /// <summary>
        /// Version muss gleich sein bei K-Center und Steuergerätesoftware
        /// wird gelesen um die Kompatibilität von Backup sicher zu stellen
        /// </summary>
        public int Version { get; set; }
        /// <summary>
        /// Liste mit allen Parametern
        /// </summary>
        public    List<Parameter> Paras;


        /// <summary>
        /// Only creates the empty list, so a new instance has no parameters and Version is 0 until
        /// Init runs. Calling the indexer or FillDefault before Init finds nothing: the indexer
        /// returns null for every name and FillDefault does no work.
        /// </summary>
        public ParameterSet()
        {
            // The list is created here and never replaced by this class, but Paras is a public
            // field, so outside code can swap or edit it and the indexer and FillDefault will then
            // see that list instead.
            Paras = new List<Parameter>();
        }


        /// <summary>
        /// Parameter suchen anhand des Names
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public Parameter this[string name]
        {
            // The cost of each lookup grows with the list length, because every call compares
            // names from the start. Code that reads many parameters in a loop pays a full scan per
            // name.
            get
            {

                // Entries are checked in list order, which is the order Init added them. If a name
                // appears twice, for example after Init has run twice on the same instance, the
                // earlier entry always wins and the later one can't be reached through the
                // indexer.
                foreach (Parameter p in Paras)
                {
                    // String == compares by exact characters, so case and umlauts must match:
                    // "_tastenton" does not find "_TastenTon". A null name matches only an entry
                    // whose Name is also null.
                    if (name == p.Name) return p;
                }
                // A missing name is reported as null rather than as an exception. Callers must
                // check the result before using it, or a misspelled name turns into a
                // NullReferenceException at the point of use.
                return null;
            }

        }


        /// <summary>
        /// Standartwerte für alle Parameter setzen, in Abhängigkeit der Buchse in der die Elektronik steckt
        /// </summary>
        /// <param name="ds"></param>
        public void FillDefault(DatenSet ds)
        { 
            // Runs over the list as it stands, so it must follow Init. On an empty list the loop
            // body never executes and ds is not stored anywhere.
            foreach (Parameter p in Paras)
            {
                // The same DatenSet reference is given to every entry. It is assigned before
                // Value, so by the time the default is written each parameter already holds the
                // passed set.
                p.ds = ds;
                // Each entry takes its own Default, the value passed to its constructor in Init.
                // Values read earlier, for example from a device or backup, are overwritten for
                // every entry in the list.
                p.Value = p.Default;
            }
        }


        /// <summary>
        /// Version setzen und alle Parameter mit Adresse und Standartwert anlegen
        /// </summary>
        public void Init()
        {
            // Version is fixed here, not read from anywhere, so every set built with Init reports
            // 9. A set that is only constructed, and never passed through Init, keeps 0.
            Version = 9;

            // The entries from here to _Beschreibung are created with a name only and get no
            // address from this method. They are meant to be found by name through the indexer,
            // alongside the addressed entries. The two version bytes live in the General area as
            // well, with a byte default.
            Paras.Add(new Parameter("_Name"));
            Paras.Add(new Parameter("_Bearbeiter"));
            Paras.Add(new Parameter("_Seriennummer"));
            Paras.Add(new Parameter("_Datum"));
            Paras.Add(new Parameter("_Gelesen"));
            Paras.Add(new Parameter("_Geschrieben"));
            Paras.Add(new Parameter("_Beschreibung"));
            // These two lines are the only ones in Init that pass a Mem value, and the only ones
            // with Category.Neutral. Every later entry uses overloads that take just a name, an
            // integer and a default, optionally with a category.
            Paras.Add(new Parameter("_MasterVersion", Parameter.Mem.General, 0, (byte)0, Parameter.Category.Neutral));
            Paras.Add(new Parameter("_SlaveVersion", Parameter.Mem.General, 0, (byte)0, Parameter.Category.Neutral));

            // The cast on each literal selects the constructor overload and so the type the
            // default carries. Without (byte), the literal 2 would be an int and C# would pick a
            // different overload, or none. In this byte run the integer rises by 1 per entry: 10,
            // 11, 12 and so on.
            Paras.Add(new Parameter("EbeneMax", 10, (byte)2));
            Paras.Add(new Parameter("_StreugutAnzeigeschrittMinimalSole", 11, (byte)20));
            Paras.Add(new Parameter("_StreugutAnzeigeschrittSchrittSole", 12, (byte)5));
            Paras.Add(new Parameter("_StreugutAnzeigeschrittMaximalSole", 13, (byte)40));
            Paras.Add(new Parameter("_StreubreiteAnzeigeschrittMinimal", 14, (byte)0));
            Paras.Add(new Parameter("_StreubreiteAnzeigeschrittSchritt", 15, (byte)0));
            Paras.Add(new Parameter("_StreubreiteAnzeigeschrittMaximal", 16, (byte)0));
            Paras.Add(new Parameter("_AnzeigenHelligkeit", 17, (byte)10));
            // A bool literal selects the bool overload. Like the byte entries, it advances the
            // integer by one: _TastenTon is 18 and the next entry is 19.
            Paras.Add(new Parameter("_TastenTon", 18, true));
            Paras.Add(new Parameter("_AusbringzählerVorhanden", 19, false));
            Paras.Add(new Parameter("_TemperaturAnzeige", 20, false));
            Paras.Add(new Parameter("_GeschwindigkeitsAnzeige", 21, true));
            Paras.Add(new Parameter("_AusbringzählerAnzeigen", 22, false));
            Paras.Add(new Parameter("_AggregatVorhanden", 23, false));
            Paras.Add(new Parameter("_StreugutVorhandenSole", 24, true));
            Paras.Add(new Parameter("_StreubildVorhanden", 25, false));
            // The integers 26 and 29 are not used in this run, so the sequence skips from 25 to 27
            // and from 28 to 30.
            Paras.Add(new Parameter("_TellerhaltBeiPause", 27, false));
            Paras.Add(new Parameter("_TellerhaltImStand", 28, false));
            // The five defaults rise from 0 through 10, 120 and 200 to 255. 255 is the largest
            // value a byte default can hold.
            Paras.Add(new Parameter("_StreubildMinimal", 30, (byte)0));
            Paras.Add(new Parameter("_StreubildLinks", 31, (byte)10));
            Paras.Add(new Parameter("_StreubildMitte", 32, (byte)120));
            Paras.Add(new Parameter("_StreubildRechts", 33, (byte)200));
            Paras.Add(new Parameter("_StreubildMaximal", 34, (byte)255));
            Paras.Add(new Parameter("_ZusatzebeneEbene2", 35, true));
            Paras.Add(new Parameter("_ZusatzebeneMax", 36, false));
            Paras.Add(new Parameter("_ZusatzebeneX2", 37, false));
            // Nothing is added for 38 to 42, so _Sprache follows _ZusatzebeneX2 at 37 directly
            // with 43.
            Paras.Add(new Parameter("_Sprache", 43, (byte)0));
            // The four-argument overload attaches a Category. Fehler entries sit at 44 and 45 and
            // Warnung entries at 47 and 48, with 46 left free. The same two categories appear
            // again on the two large arrays at the end of Init.
            Paras.Add(new Parameter("_FehlerTop", 44, (byte)0, Parameter.Category.Fehler));
            Paras.Add(new Parameter("_FehlerAnzeige", 45, (byte)0, Parameter.Category.Fehler));
            Paras.Add(new Parameter("_WarnungTop", 47, (byte)0, Parameter.Category.Warnung));
            Paras.Add(new Parameter("_WarnungAnzeige", 48, (byte)0, Parameter.Category.Warnung));
            // Four ramp values, one each for Rechts, Teller, Links and Sole, all tagged
            // VentilRegler. The Teller default of 15 differs from the 100 of the other three.
            Paras.Add(new Parameter("_VentilRampeRechts", 50, (byte)100, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilRampeTeller", 51, (byte)15, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilRampeLinks", 52, (byte)100, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilRampeSole", 53, (byte)100, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_StreugutWarnungTrockenlaufEinSole", 54, (byte)3));
            Paras.Add(new Parameter("_StreugutWarnungTrockenlaufAusSole", 55, (byte)3));
            Paras.Add(new Parameter("_StreukontrolleVorhanden", 56, false));
            Paras.Add(new Parameter("_ProtokollVorhanden", 57, false));
            Paras.Add(new Parameter("_ProtokollNummer", 58, (byte)0));
            // The integers 59 to 64 are skipped between _ProtokollNummer at 58 and this entry at
            // 65.
            Paras.Add(new Parameter("_AusbringzählerFaktorSole", 65, (byte)1));
            Paras.Add(new Parameter("_AusbringzählerEinheitSole", 66, (byte)0));
            Paras.Add(new Parameter("_ZusatzebeneMaxRechts", 67, (byte)10));
            Paras.Add(new Parameter("_ZusatzebeneMaxLinks", 68, (byte)10));
            Paras.Add(new Parameter("_GeschwindigkeitsmeldungVorhanden", 69, false));
            Paras.Add(new Parameter("_GeschwindigkeitsmeldungGeschwindigkeit", 70, (byte)50));
            Paras.Add(new Parameter("_StillstandsmeldungVorhanden", 71, false));
            Paras.Add(new Parameter("_StillstandsmeldungGeschwindigkeit", 72, (byte)1));
            Paras.Add(new Parameter("_Eingang1Aktiv", 73, false));
            Paras.Add(new Parameter("_Eingang2Aktiv", 74, false));
            Paras.Add(new Parameter("_Eingang3Aktiv", 75, false));
            Paras.Add(new Parameter("_Eingang4Aktiv", 76, false));
            Paras.Add(new Parameter("_Eingang5Aktiv", 77, false));
            Paras.Add(new Parameter("_Eingang6Aktiv", 78, false));
            Paras.Add(new Parameter("_Eingang1Funktion", 79, (byte)0));
            Paras.Add(new Parameter("_Eingang2Funktion", 80, (byte)0));
            Paras.Add(new Parameter("_Eingang3Funktion", 81, (byte)0));
            Paras.Add(new Parameter("_Eingang4Funktion", 82, (byte)0));
            Paras.Add(new Parameter("_Eingang5Funktion", 83, (byte)0));
            Paras.Add(new Parameter("_Eingang6Funktion", 84, (byte)0));
            Paras.Add(new Parameter("_RundumkennleuchteAnBordnetz", 85, false));
            Paras.Add(new Parameter("_ArbeitsscheinwerferAnBordnetz", 86, false));
            Paras.Add(new Parameter("_StreugutnameSichtbar", 87, false));
            Paras.Add(new Parameter("_AggregatBenzin", 88, false));
            Paras.Add(new Parameter("_AggregatDiesel", 89, false));
            Paras.Add(new Parameter("_AggregatDieselÖlKühlerAus", 90, (byte)50));
            Paras.Add(new Parameter("_AggregatDieselÖlKühlerEin", 91, (byte)60));
            Paras.Add(new Parameter("_StreugutLeckageDrehzahlSole", 92, (byte)3));
            Paras.Add(new Parameter("_AutomatischeVerriegelung", 93, false));
            Paras.Add(new Parameter("_TrennwandVorhanden", 94, false));
            Paras.Add(new Parameter("_TrennwandLinks", 95, (byte)1));
            Paras.Add(new Parameter("_TrennwandRechts", 96, (byte)1));
            Paras.Add(new Parameter("_DoppelDosierung", 97, true));
            Paras.Add(new Parameter("_StreubildStromgrenze", 98, (byte)14));
            Paras.Add(new Parameter("_StreubildFährtBeiEntleeren", 99, false));

            // From here the defaults are ushort, and the integer steps by 2, the size of a ushort:
            // 100, 102, 104, 106, 108. Keeping that spacing means a new ushort entry placed at an
            // odd step would overlap its neighbour's range.
            Paras.Add(new Parameter("_StreuerStopGeschwindigkeit", 100, (ushort)83));
            Paras.Add(new Parameter("_Tachosignal", 102, (ushort)1200));
            Paras.Add(new Parameter("_SimulationsGeschwindigkeit", 104, (ushort)8333));
            Paras.Add(new Parameter("_StreugutImpkgSole", 106, (ushort)0));
            Paras.Add(new Parameter("_StreubreiteImpm", 108, (ushort)0));
            // After 108 the integers jump to 122, leaving 110 to 121 unused. The four damping
            // values follow at 122, 124, 126 and 128, in the order Rechts, Teller, Links, Sole,
            // each tagged VentilRegler.
            Paras.Add(new Parameter("_VentilDämpfungRechts", 122, (ushort)29, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilDämpfungTeller", 124, (ushort)25, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilDämpfungLinks", 126, (ushort)29, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilDämpfungSole", 128, (ushort)29, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_StreukontrolleZeitEin", 130, (ushort)0));
            Paras.Add(new Parameter("_StreukontrolleZeitAus", 132, (ushort)0));
            Paras.Add(new Parameter("_FehlerVerzögerungSensorFehler", 134, (ushort)0));
            Paras.Add(new Parameter("_FehlerVerzögerungÜberversorgung", 136, (ushort)0));
            Paras.Add(new Parameter("_FehlerVerzögerungUnterversorgung", 138, (ushort)0));
            Paras.Add(new Parameter("_AusbringzählerLinks", 140, (ushort)0));
            Paras.Add(new Parameter("_AusbringzählerSole", 142, (ushort)0));
            Paras.Add(new Parameter("_AusbringzählerRechts", 144, (ushort)0));
            // These two entries continue the two-step ushort run up to 148. That makes 150 the
            // next free integer, which the following bool entry takes.
            Paras.Add(new Parameter("_AggregatDieselDrehzahlRuhe", 146, (ushort)0));
            Paras.Add(new Parameter("_AggregatDieselDrehzahlArbeit", 148, (ushort)0));
            // The run returns to one-step entries (bool and byte) at 150 to 153. The integers 154
            // to 158 are skipped before 159.
            Paras.Add(new Parameter("_ThermographieVorhanden", 150, false));
            Paras.Add(new Parameter("_ThermographieStufe", 151, (byte)0));
            Paras.Add(new Parameter("_ThermographieStreugutFestlegen", 152, false));
            Paras.Add(new Parameter("_ThermographieStreugut", 153, (byte)0));
            Paras.Add(new Parameter("_ThermographieTemperaturAnzeigen", 159, false));
            Paras.Add(new Parameter("_ThermographieDichteAnzeigen", 160, false));
            Paras.Add(new Parameter("_ThermographieAktiv", 161, false));

            // The literal 0u is a uint and picks the uint overload, so the integer steps by 4:
            // 204, 208, 212, 216, 220. Only these Tag entries pass Category.Tagesstatistik; the
            // matching Gesamt entries use the three-argument overload.
            Paras.Add(new Parameter("_StatistikTagSole", 204, 0u, Parameter.Category.Tagesstatistik));
            Paras.Add(new Parameter("_StatistikTagZeitSteuerung", 208, 0u, Parameter.Category.Tagesstatistik));
            Paras.Add(new Parameter("_StatistikTagWegSteuerung", 212, 0u, Parameter.Category.Tagesstatistik));
            Paras.Add(new Parameter("_StatistikTagZeitAntriebe", 216, 0u, Parameter.Category.Tagesstatistik));
            Paras.Add(new Parameter("_StatistikTagWegAntriebe", 220, 0u, Parameter.Category.Tagesstatistik));
            // The Gesamt totals continue the four-step spacing from 224 to 240 in the same order
            // as the Tag entries above: Sole, ZeitSteuerung, WegSteuerung, ZeitAntriebe,
            // WegAntriebe.
            Paras.Add(new Parameter("_StatistikGesamtSole", 224, 0u));
            Paras.Add(new Parameter("_StatistikGesamtZeitSteuerung", 228, 0u));
            Paras.Add(new Parameter("_StatistikGesamtWegSteuerung", 232, 0u));
            Paras.Add(new Parameter("_StatistikGesamtZeitAntriebe", 236, 0u));
            Paras.Add(new Parameter("_StatistikGesamtWegAntriebe", 240, 0u));

            // Five bool flags at 280 to 284, one per Stufe. Unlike most bool entries here, they
            // all default to true.
            Paras.Add(new Parameter("_ThermographieEnableStufe1", 280, true));
            Paras.Add(new Parameter("_ThermographieEnableStufe2", 281, true));
            Paras.Add(new Parameter("_ThermographieEnableStufe3", 282, true));
            Paras.Add(new Parameter("_ThermographieEnableStufe4", 283, true));
            Paras.Add(new Parameter("_ThermographieEnableStufe5", 284, true));

            // Each Ebene group holds six consecutive one-step entries, so group k starts six above
            // group k-1: Aktiv at 300, Prozent at 306, StreudichteLinks at 312, StreudichteRechts
            // at 318. After 323 the integers jump to 354, leaving 324 to 353 unused.
            Paras.Add(new Parameter("_SoleAktivEbene1", 300, false));
            Paras.Add(new Parameter("_SoleAktivEbene2", 301, false));
            Paras.Add(new Parameter("_SoleAktivEbene3", 302, false));
            Paras.Add(new Parameter("_SoleAktivEbene4", 303, false));
            Paras.Add(new Parameter("_SoleAktivEbene5", 304, false));
            Paras.Add(new Parameter("_SoleAktivEbene6", 305, false));
            Paras.Add(new Parameter("_SoleProzentEbene1", 306, (byte)30));
            Paras.Add(new Parameter("_SoleProzentEbene2", 307, (byte)30));
            Paras.Add(new Parameter("_SoleProzentEbene3", 308, (byte)30));
            Paras.Add(new Parameter("_SoleProzentEbene4", 309, (byte)30));
            Paras.Add(new Parameter("_SoleProzentEbene5", 310, (byte)30));
            Paras.Add(new Parameter("_SoleProzentEbene6", 311, (byte)30));
            Paras.Add(new Parameter("_StreudichteLinksEbene1", 312, (byte)0));
            Paras.Add(new Parameter("_StreudichteLinksEbene2", 313, (byte)0));
            Paras.Add(new Parameter("_StreudichteLinksEbene3", 314, (byte)0));
            Paras.Add(new Parameter("_StreudichteLinksEbene4", 315, (byte)0));
            Paras.Add(new Parameter("_StreudichteLinksEbene5", 316, (byte)0));
            Paras.Add(new Parameter("_StreudichteLinksEbene6", 317, (byte)0));
            Paras.Add(new Parameter("_StreudichteRechtsEbene1", 318, (byte)0));
            Paras.Add(new Parameter("_StreudichteRechtsEbene2", 319, (byte)0));
            Paras.Add(new Parameter("_StreudichteRechtsEbene3", 320, (byte)0));
            Paras.Add(new Parameter("_StreudichteRechtsEbene4", 321, (byte)0));
            Paras.Add(new Parameter("_StreudichteRechtsEbene5", 322, (byte)0));
            Paras.Add(new Parameter("_StreudichteRechtsEbene6", 323, (byte)0));
            // The Ebene pattern resumes at 354: Streubreite 354 to 359, StreugutLinks 360 to 365,
            // StreugutRechts 366 to 371.
            Paras.Add(new Parameter("_StreubreiteEbene1", 354, (byte)0));
            Paras.Add(new Parameter("_StreubreiteEbene2", 355, (byte)0));
            Paras.Add(new Parameter("_StreubreiteEbene3", 356, (byte)0));
            Paras.Add(new Parameter("_StreubreiteEbene4", 357, (byte)0));
            Paras.Add(new Parameter("_StreubreiteEbene5", 358, (byte)0));
            Paras.Add(new Parameter("_StreubreiteEbene6", 359, (byte)0));
            Paras.Add(new Parameter("_StreugutLinksEbene1", 360, (byte)0));
            Paras.Add(new Parameter("_StreugutLinksEbene2", 361, (byte)0));
            Paras.Add(new Parameter("_StreugutLinksEbene3", 362, (byte)0));
            Paras.Add(new Parameter("_StreugutLinksEbene4", 363, (byte)0));
            Paras.Add(new Parameter("_StreugutLinksEbene5", 364, (byte)0));
            Paras.Add(new Parameter("_StreugutLinksEbene6", 365, (byte)0));
            Paras.Add(new Parameter("_StreugutRechtsEbene1", 366, (byte)0));
            Paras.Add(new Parameter("_StreugutRechtsEbene2", 367, (byte)0));
            Paras.Add(new Parameter("_StreugutRechtsEbene3", 368, (byte)0));
            Paras.Add(new Parameter("_StreugutRechtsEbene4", 369, (byte)0));
            Paras.Add(new Parameter("_StreugutRechtsEbene5", 370, (byte)0));
            Paras.Add(new Parameter("_StreugutRechtsEbene6", 371, (byte)0));
            // The Streugut groups list their six kinds in a fixed order: Salz, Salisalz, Splitt,
            // Sägemehl, Spezial1, Spezial2. The Sole variants of the same settings sit apart at 11
            // to 13, with their own defaults. Minimal, Schritt and Maximal follow each other in
            // blocks of six: 372, 378 and 384.
            Paras.Add(new Parameter("_StreugutAnzeigeschrittMinimalSalz", 372, (byte)0));
            Paras.Add(new Parameter("_StreugutAnzeigeschrittMinimalSalisalz", 373, (byte)0));
            Paras.Add(new Parameter("_StreugutAnzeigeschrittMinimalSplitt", 374, (byte)0));
            Paras.Add(new Parameter("_StreugutAnzeigeschrittMinimalSägemehl", 375, (byte)0));
            Paras.Add(new Parameter("_StreugutAnzeigeschrittMinimalSpezial1", 376, (byte)0));
            Paras.Add(new Parameter("_StreugutAnzeigeschrittMinimalSpezial2", 377, (byte)0));
            Paras.Add(new Parameter("_StreugutAnzeigeschrittSchrittSalz", 378, (byte)0));
            Paras.Add(new Parameter("_StreugutAnzeigeschrittSchrittSalisalz", 379, (byte)0));
            Paras.Add(new Parameter("_StreugutAnzeigeschrittSchrittSplitt", 380, (byte)0));
            Paras.Add(new Parameter("_StreugutAnzeigeschrittSchrittSägemehl", 381, (byte)0));
            Paras.Add(new Parameter("_StreugutAnzeigeschrittSchrittSpezial1", 382, (byte)0));
            Paras.Add(new Parameter("_StreugutAnzeigeschrittSchrittSpezial2", 383, (byte)0));
            Paras.Add(new Parameter("_StreugutAnzeigeschrittMaximalSalz", 384, (byte)0));
            Paras.Add(new Parameter("_StreugutAnzeigeschrittMaximalSalisalz", 385, (byte)0));
            Paras.Add(new Parameter("_StreugutAnzeigeschrittMaximalSplitt", 386, (byte)0));
            Paras.Add(new Parameter("_StreugutAnzeigeschrittMaximalSägemehl", 387, (byte)0));
            Paras.Add(new Parameter("_StreugutAnzeigeschrittMaximalSpezial1", 388, (byte)0));
            Paras.Add(new Parameter("_StreugutAnzeigeschrittMaximalSpezial2", 389, (byte)0));
            // The six Aktiv flags at 390 to 395 use the same kind order and all default to true.
            Paras.Add(new Parameter("_StreugutAktivSalz", 390, true));
            Paras.Add(new Parameter("_StreugutAktivSalisalz", 391, true));
            Paras.Add(new Parameter("_StreugutAktivSplitt", 392, true));
            Paras.Add(new Parameter("_StreugutAktivSägemehl", 393, true));
            Paras.Add(new Parameter("_StreugutAktivSpezial1", 394, true));
            Paras.Add(new Parameter("_StreugutAktivSpezial2", 395, true));
            // (sbyte) selects the signed-byte overload, so these defaults can later hold negative
            // values. They still take one step each: 396 to 401.
            Paras.Add(new Parameter("_StreubildEbene1", 396, (sbyte)0));
            Paras.Add(new Parameter("_StreubildEbene2", 397, (sbyte)0));
            Paras.Add(new Parameter("_StreubildEbene3", 398, (sbyte)0));
            Paras.Add(new Parameter("_StreubildEbene4", 399, (sbyte)0));
            Paras.Add(new Parameter("_StreubildEbene5", 400, (sbyte)0));
            Paras.Add(new Parameter("_StreubildEbene6", 401, (sbyte)0));
            // Faktor at 402 to 407 and Einheit at 408 to 413 repeat the six-kind order. These
            // defaults are 0, whereas the Sole counterparts at 65 and 66 default to 1 and 0.
            Paras.Add(new Parameter("_AusbringzählerFaktorSalz", 402, (byte)0));
            Paras.Add(new Parameter("_AusbringzählerFaktorSalisalz", 403, (byte)0));
            Paras.Add(new Parameter("_AusbringzählerFaktorSplitt", 404, (byte)0));
            Paras.Add(new Parameter("_AusbringzählerFaktorSägemehl", 405, (byte)0));
            Paras.Add(new Parameter("_AusbringzählerFaktorSpezial1", 406, (byte)0));
            Paras.Add(new Parameter("_AusbringzählerFaktorSpezial2", 407, (byte)0));
            Paras.Add(new Parameter("_AusbringzählerEinheitSalz", 408, (byte)0));
            Paras.Add(new Parameter("_AusbringzählerEinheitSalisalz", 409, (byte)0));
            Paras.Add(new Parameter("_AusbringzählerEinheitSplitt", 410, (byte)0));
            Paras.Add(new Parameter("_AusbringzählerEinheitSägemehl", 411, (byte)0));
            Paras.Add(new Parameter("_AusbringzählerEinheitSpezial1", 412, (byte)0));
            Paras.Add(new Parameter("_AusbringzählerEinheitSpezial2", 413, (byte)0));
            // A five-by-five grid of signed-byte entries. The integer is 414 + (Stufe − 1) × 5 +
            // Punkt. For example, Stufe3Punkt2 gives 414 + 10 + 2 = 426, which is the value on
            // that line, and Stufe5Punkt4 gives 438, the last entry.
            Paras.Add(new Parameter("_ThermographieTemperaturStufe1Punkt0", 414, (sbyte)0));
            Paras.Add(new Parameter("_ThermographieTemperaturStufe1Punkt1", 415, (sbyte)0));
            Paras.Add(new Parameter("_ThermographieTemperaturStufe1Punkt2", 416, (sbyte)0));
            Paras.Add(new Parameter("_ThermographieTemperaturStufe1Punkt3", 417, (sbyte)0));
            Paras.Add(new Parameter("_ThermographieTemperaturStufe1Punkt4", 418, (sbyte)0));
            Paras.Add(new Parameter("_ThermographieTemperaturStufe2Punkt0", 419, (sbyte)0));
            Paras.Add(new Parameter("_ThermographieTemperaturStufe2Punkt1", 420, (sbyte)0));
            Paras.Add(new Parameter("_ThermographieTemperaturStufe2Punkt2", 421, (sbyte)0));
            Paras.Add(new Parameter("_ThermographieTemperaturStufe2Punkt3", 422, (sbyte)0));
            Paras.Add(new Parameter("_ThermographieTemperaturStufe2Punkt4", 423, (sbyte)0));
            Paras.Add(new Parameter("_ThermographieTemperaturStufe3Punkt0", 424, (sbyte)0));
            Paras.Add(new Parameter("_ThermographieTemperaturStufe3Punkt1", 425, (sbyte)0));
            Paras.Add(new Parameter("_ThermographieTemperaturStufe3Punkt2", 426, (sbyte)0));
            Paras.Add(new Parameter("_ThermographieTemperaturStufe3Punkt3", 427, (sbyte)0));
            Paras.Add(new Parameter("_ThermographieTemperaturStufe3Punkt4", 428, (sbyte)0));
            Paras.Add(new Parameter("_ThermographieTemperaturStufe4Punkt0", 429, (sbyte)0));
            Paras.Add(new Parameter("_ThermographieTemperaturStufe4Punkt1", 430, (sbyte)0));
            Paras.Add(new Parameter("_ThermographieTemperaturStufe4Punkt2", 431, (sbyte)0));
            Paras.Add(new Parameter("_ThermographieTemperaturStufe4Punkt3", 432, (sbyte)0));
            Paras.Add(new Parameter("_ThermographieTemperaturStufe4Punkt4", 433, (sbyte)0));
            Paras.Add(new Parameter("_ThermographieTemperaturStufe5Punkt0", 434, (sbyte)0));
            Paras.Add(new Parameter("_ThermographieTemperaturStufe5Punkt1", 435, (sbyte)0));
            Paras.Add(new Parameter("_ThermographieTemperaturStufe5Punkt2", 436, (sbyte)0));
            Paras.Add(new Parameter("_ThermographieTemperaturStufe5Punkt3", 437, (sbyte)0));
            Paras.Add(new Parameter("_ThermographieTemperaturStufe5Punkt4", 438, (sbyte)0));

            // The ushort run resumes at 512 with two steps per entry. All six Links kinds (512 to
            // 522) come before all six Rechts kinds (524 to 534). The kind order matches the
            // Salz…Spezial2 order used above.
            Paras.Add(new Parameter("_StreugutImpkgLinksSalz", 512, (ushort)0));
            Paras.Add(new Parameter("_StreugutImpkgLinksSalisalz", 514, (ushort)0));
            Paras.Add(new Parameter("_StreugutImpkgLinksSplitt", 516, (ushort)0));
            Paras.Add(new Parameter("_StreugutImpkgLinksSägemehl", 518, (ushort)0));
            Paras.Add(new Parameter("_StreugutImpkgLinksSpezial1", 520, (ushort)0));
            Paras.Add(new Parameter("_StreugutImpkgLinksSpezial2", 522, (ushort)0));
            Paras.Add(new Parameter("_StreugutImpkgRechtsSalz", 524, (ushort)0));
            Paras.Add(new Parameter("_StreugutImpkgRechtsSalisalz", 526, (ushort)0));
            Paras.Add(new Parameter("_StreugutImpkgRechtsSplitt", 528, (ushort)0));
            Paras.Add(new Parameter("_StreugutImpkgRechtsSägemehl", 530, (ushort)0));
            Paras.Add(new Parameter("_StreugutImpkgRechtsSpezial1", 532, (ushort)0));
            Paras.Add(new Parameter("_StreugutImpkgRechtsSpezial2", 534, (ushort)0));
            // One ushort sum per Ebene at 536 to 546. The Ebene index n maps to 534 + 2 × n, so
            // Ebene1 is 536 and Ebene6 is 546.
            Paras.Add(new Parameter("_StreudichteSummeEbene1", 536, (ushort)0));
            Paras.Add(new Parameter("_StreudichteSummeEbene2", 538, (ushort)0));
            Paras.Add(new Parameter("_StreudichteSummeEbene3", 540, (ushort)0));
            Paras.Add(new Parameter("_StreudichteSummeEbene4", 542, (ushort)0));
            Paras.Add(new Parameter("_StreudichteSummeEbene5", 544, (ushort)0));
            Paras.Add(new Parameter("_StreudichteSummeEbene6", 546, (ushort)0));
            // Same Stufe/Punkt grid as the temperature entries, but ushort-sized. The integer is
            // 548 + ((Stufe − 1) × 5 + Punkt) × 2. For example, Stufe3Punkt2 gives 548 + 12 × 2 =
            // 572, matching that line, and the last entry, Stufe5Punkt4, gives 596.
            Paras.Add(new Parameter("_ThermographieDichteStufe1Punkt0", 548, (ushort)0));
            Paras.Add(new Parameter("_ThermographieDichteStufe1Punkt1", 550, (ushort)0));
            Paras.Add(new Parameter("_ThermographieDichteStufe1Punkt2", 552, (ushort)0));
            Paras.Add(new Parameter("_ThermographieDichteStufe1Punkt3", 554, (ushort)0));
            Paras.Add(new Parameter("_ThermographieDichteStufe1Punkt4", 556, (ushort)0));
            Paras.Add(new Parameter("_ThermographieDichteStufe2Punkt0", 558, (ushort)0));
            Paras.Add(new Parameter("_ThermographieDichteStufe2Punkt1", 560, (ushort)0));
            Paras.Add(new Parameter("_ThermographieDichteStufe2Punkt2", 562, (ushort)0));
            Paras.Add(new Parameter("_ThermographieDichteStufe2Punkt3", 564, (ushort)0));
            Paras.Add(new Parameter("_ThermographieDichteStufe2Punkt4", 566, (ushort)0));
            Paras.Add(new Parameter("_ThermographieDichteStufe3Punkt0", 568, (ushort)0));
            Paras.Add(new Parameter("_ThermographieDichteStufe3Punkt1", 570, (ushort)0));
            Paras.Add(new Parameter("_ThermographieDichteStufe3Punkt2", 572, (ushort)0));
            Paras.Add(new Parameter("_ThermographieDichteStufe3Punkt3", 574, (ushort)0));
            Paras.Add(new Parameter("_ThermographieDichteStufe3Punkt4", 576, (ushort)0));
            Paras.Add(new Parameter("_ThermographieDichteStufe4Punkt0", 578, (ushort)0));
            Paras.Add(new Parameter("_ThermographieDichteStufe4Punkt1", 580, (ushort)0));
            Paras.Add(new Parameter("_ThermographieDichteStufe4Punkt2", 582, (ushort)0));
            Paras.Add(new Parameter("_ThermographieDichteStufe4Punkt3", 584, (ushort)0));
            Paras.Add(new Parameter("_ThermographieDichteStufe4Punkt4", 586, (ushort)0));
            Paras.Add(new Parameter("_ThermographieDichteStufe5Punkt0", 588, (ushort)0));
            Paras.Add(new Parameter("_ThermographieDichteStufe5Punkt1", 590, (ushort)0));
            Paras.Add(new Parameter("_ThermographieDichteStufe5Punkt2", 592, (ushort)0));
            Paras.Add(new Parameter("_ThermographieDichteStufe5Punkt3", 594, (ushort)0));
            Paras.Add(new Parameter("_ThermographieDichteStufe5Punkt4", 596, (ushort)0));

            // A second uint block with four-step spacing, for the six Streugut kinds. The Tag
            // entries at 600 to 620 carry Category.Tagesstatistik, like the Sole Tag entry at 204.
            Paras.Add(new Parameter("_StatistikTagSalz", 600, 0u, Parameter.Category.Tagesstatistik));
            Paras.Add(new Parameter("_StatistikTagSalisalz", 604, 0u, Parameter.Category.Tagesstatistik));
            Paras.Add(new Parameter("_StatistikTagSplitt", 608, 0u, Parameter.Category.Tagesstatistik));
            Paras.Add(new Parameter("_StatistikTagSägemehl", 612, 0u, Parameter.Category.Tagesstatistik));
            Paras.Add(new Parameter("_StatistikTagSpezial1", 616, 0u, Parameter.Category.Tagesstatistik));
            Paras.Add(new Parameter("_StatistikTagSpezial2", 620, 0u, Parameter.Category.Tagesstatistik));
            // The Gesamt totals for the six kinds follow at 624 to 644 without a category,
            // mirroring the Sole and Antriebe totals at 224 to 240.
            Paras.Add(new Parameter("_StatistikGesamtSalz", 624, 0u));
            Paras.Add(new Parameter("_StatistikGesamtSalisalz", 628, 0u));
            Paras.Add(new Parameter("_StatistikGesamtSplitt", 632, 0u));
            Paras.Add(new Parameter("_StatistikGesamtSägemehl", 636, 0u));
            Paras.Add(new Parameter("_StatistikGesamtSpezial1", 640, 0u));
            Paras.Add(new Parameter("_StatistikGesamtSpezial2", 644, 0u));

            // Each valve side is a block of eleven Zeile entries (0 to 10) at base + 2 × n,
            // followed by a Frequenz entry at base + 22. The blocks are 32 apart: Rechts 700,
            // Teller 732, Links 764, Sole 796. So the Rechts block ends at 722 and 724 to 731 stay
            // unused before Teller.
            Paras.Add(new Parameter("_VentilZeile0Rechts", 700, (ushort)1, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilZeile1Rechts", 702, (ushort)1, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilZeile2Rechts", 704, (ushort)1, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilZeile3Rechts", 706, (ushort)1, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilZeile4Rechts", 708, (ushort)1, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilZeile5Rechts", 710, (ushort)1, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilZeile6Rechts", 712, (ushort)1, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilZeile7Rechts", 714, (ushort)1, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilZeile8Rechts", 716, (ushort)1, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilZeile9Rechts", 718, (ushort)1, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilZeile10Rechts", 720, (ushort)1, Parameter.Category.VentilRegler));
            // Frequenz defaults to 1000 while every Zeile entry defaults to 1. All entries in the
            // valve blocks carry Category.VentilRegler.
            Paras.Add(new Parameter("_VentilFrequenzRechts", 722, (ushort)1000, Parameter.Category.VentilRegler));
            // The Teller block starts at 732 = 700 + 32. Its Zeile10 is 732 + 20 = 752 and its
            // Frequenz is 732 + 22 = 754.
            Paras.Add(new Parameter("_VentilZeile0Teller", 732, (ushort)1, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilZeile1Teller", 734, (ushort)1, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilZeile2Teller", 736, (ushort)1, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilZeile3Teller", 738, (ushort)1, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilZeile4Teller", 740, (ushort)1, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilZeile5Teller", 742, (ushort)1, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilZeile6Teller", 744, (ushort)1, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilZeile7Teller", 746, (ushort)1, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilZeile8Teller", 748, (ushort)1, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilZeile9Teller", 750, (ushort)1, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilZeile10Teller", 752, (ushort)1, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilFrequenzTeller", 754, (ushort)1000, Parameter.Category.VentilRegler));
            // The Links block starts at 764 = 732 + 32 and keeps the same eleven-plus-one layout,
            // ending with Frequenz at 786.
            Paras.Add(new Parameter("_VentilZeile0Links", 764, (ushort)1, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilZeile1Links", 766, (ushort)1, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilZeile2Links", 768, (ushort)1, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilZeile3Links", 770, (ushort)1, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilZeile4Links", 772, (ushort)1, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilZeile5Links", 774, (ushort)1, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilZeile6Links", 776, (ushort)1, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilZeile7Links", 778, (ushort)1, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilZeile8Links", 780, (ushort)1, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilZeile9Links", 782, (ushort)1, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilZeile10Links", 784, (ushort)1, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilFrequenzLinks", 786, (ushort)1000, Parameter.Category.VentilRegler));
            // The Sole block starts at 796 = 764 + 32. Its Frequenz at 818 is the last valve entry
            // before the array entries at 896.
            Paras.Add(new Parameter("_VentilZeile0Sole", 796, (ushort)1, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilZeile1Sole", 798, (ushort)1, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilZeile2Sole", 800, (ushort)1, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilZeile3Sole", 802, (ushort)1, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilZeile4Sole", 804, (ushort)1, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilZeile5Sole", 806, (ushort)1, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilZeile6Sole", 808, (ushort)1, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilZeile7Sole", 810, (ushort)1, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilZeile8Sole", 812, (ushort)1, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilZeile9Sole", 814, (ushort)1, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilZeile10Sole", 816, (ushort)1, Parameter.Category.VentilRegler));
            Paras.Add(new Parameter("_VentilFrequenzSole", 818, (ushort)1000, Parameter.Category.VentilRegler));

            // These are the only array defaults in Init. Each one is a freshly allocated,
            // zero-filled 512-byte array, so the two entries do not share one array here. The
            // second entry starts at 1408 = 896 + 512, directly after the first array's span, and
            // its own span reaches 1408 + 512 = 1920.
            Paras.Add(new Parameter("_FehlerNummerAnzahl", 896, new byte[512], Parameter.Category.Fehler));
            Paras.Add(new Parameter("_WarnungNummerAnzahl", 1408, new byte[512], Parameter.Category.Warnung));
        }

    }
}
