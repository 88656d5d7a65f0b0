/*
 * Stores versioned data records and looks one up in a list by name or number. Each Version carries
 * XML-attribute metadata, feature and to-do texts, and three data sets created in its constructor.
 * Central holds the list. Its lookups scan the list linearly and, when no exact match exists, fall
 * back to the entry with the highest Nummer, returning -1 when nothing qualifies.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WelteLin
{
    public class Version
    {
        [XmlAttribute]
        public int Nummer{get;set;}
        [XmlAttribute]
        public string Name { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public string Bemerkung { get; set; }
        
        public string[] Features { get; set; }
        public string[] ToDos { get; set; }
 
        public string[] Features_de { get; set; }
        public string[] ToDos_de { get; set; }



        public DatenSet Daten { get; set; }
        public ParameterSet Parameter { get; set; }
        public ElementSet Elemente{ get; set; }


        /// <summary>
        /// Creating the sets here gives every new Version empty, non-null sets rather than nulls.
        /// </summary>
        public Version()
        {
            Daten = new DatenSet();

            Parameter = new ParameterSet();
            Elemente = new ElementSet();
        }
    }


    public class Central
    {
        public List<Version> versions;

        public Central()
        {
            versions = new List<Version>();
        }

        /// <summary>
        /// Returns the first entry whose Name equals name, compared with ordinal string equality.
        /// Otherwise it returns the index of the highest Nummer. Example: Nummer 3 and 7 with no
        /// matching name gives 1.
        /// </summary>
        public int FindVersionIndex(string name)
        {
            for (int index = 0; index < versions.Count; index++)
            {
                if (versions[index].Name == name)
                {
                    return index;

                }
            }

            // Starting at -1 means an empty list yields -1 and negative numbers are never picked.
            // The strict comparison keeps the first of several equal numbers.
            int highestVersion = -1;
            int indexHighestVersion = -1;
            for (int index = 0;index <versions.Count; index++ )
            {
                if (highestVersion<versions[index].Nummer)
                {
                    highestVersion = versions[index].Nummer;
                    indexHighestVersion = index;

                }
            }

            return indexHighestVersion;
        }


        public int FindVersionIndexExakt(int nummer)
        {
            for (int index = 0; index < versions.Count; index++)
            {
                if (versions[index].Nummer == nummer)
                {
                    return index;

                }
            }
            return -1; //suche nicht erfolgreich

        }

        public int FindVersionIndexHighest()
        {

            int highestVersion = -1;
            int indexHighestVersion = -1;
            for (int index = 0; index < versions.Count; index++)
            {
                if (highestVersion < versions[index].Nummer)
                {
                    highestVersion = versions[index].Nummer;
                    indexHighestVersion = index;

                }
            }

            return indexHighestVersion;
        }
        public int FindVersionIndexLowest()
        {

            // Reads element 0 before looping, so at least one version must exist or the indexer
            // throws.
            int indexLowestVersion = 0;
            int lowestVersion = versions[indexLowestVersion ].Nummer;
            for (int index = 1; index < versions.Count; index++)
            {
                if (lowestVersion > versions[index].Nummer)
                {
                    lowestVersion = versions[index].Nummer;
                    indexLowestVersion = index;

                }
            }

            return indexLowestVersion;
        }

        /// <summary>
        /// For Nummer 5 among entries 3 and 7, the exact search fails and the index of 7 is
        /// returned.
        /// </summary>
        public int FindVersionIndex(int nummer)
        {
           int index= FindVersionIndexExakt(nummer);
            if (index < 0)
            {
                index=FindVersionIndexHighest();
            }

            return index;

        }


    }
}
