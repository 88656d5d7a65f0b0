using System;
using System.IO;
using System.Xml.Serialization;

namespace WelteLin
{
    /// <summary>
    /// Erzeugt beim Build die Vorgabedatei Central.xml aus der Versionsliste und den Layouts des
    /// Programms (ParameterSet.Init, ElementSammlung.Init).
    /// </summary>
    static class CentralErzeugen
    {
        /// <summary>
        /// Aufruf: CentralErzeugen Versionsliste Central.xml
        /// </summary>
        static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("Aufruf: CentralErzeugen <Versionsliste> <Central.xml>");
                return 1;
            }

            XmlSerializer xml = new XmlSerializer(typeof(Central));
            Central general;
            using (Stream stream = new FileStream(args[0], FileMode.Open, FileAccess.Read))
            {
                general = (Central)xml.Deserialize(stream);
            }

            foreach (Version version in general.versions)
            {
                version.Parameter = new ParameterSet();
                version.Parameter.Init();

                // Only the normal display set is used for showing and printing a data set.
                ElementSammlung sammlung = new ElementSammlung();
                sammlung.Init();
                version.Elemente = sammlung.sets[0];
                DeutscheTexte(version.Elemente);
            }

            using (Stream stream = new FileStream(args[1], FileMode.Create))
            {
                xml.Serialize(stream, general);
            }
            Console.WriteLine("{0}: {1} Versionen", args[1], general.versions.Count);
            return 0;
        }

        /// <summary>
        /// Init() schreibt deutsche Texte, läßt aber die _de Member leer; die Anzeige mit deutscher
        /// Sprache braucht sie ebenfalls.
        /// </summary>
        static void DeutscheTexte(ElementSet set)
        {
            foreach (Element element in set.Elements)
            {
                if (element is EText)
                {
                    ((EText)element).Text_de = ((EText)element).Text;
                }
                else if (element is EVarStringlist)
                {
                    ((EVarStringlist)element).Strings_de = ((EVarStringlist)element).Strings;
                }
                else if (element is EVarDefStringlist)
                {
                    ((EVarDefStringlist)element).Strings_de = ((EVarDefStringlist)element).Strings;
                }
                else if (element is EErrWarnTextStringlist)
                {
                    ((EErrWarnTextStringlist)element).Strings_de = ((EErrWarnTextStringlist)element).Strings;
                }
            }
        }
    }
}
