/*
 * Holds one named setting of a DatenSet and converts it between a typed object and where it is
 * stored. Bereich picks the storage: General maps to named properties of the DatenSet, and the
 * other areas are byte arrays indexed from Adresse. The runtime type of Default decides how Value
 * decodes and encodes the bytes, with integers kept low byte first. The ds property must be set
 * and Default must be non-null before Value is used. XmlSerializer writes Name, Bereich, Adresse
 * and Kategorie as attributes and skips ds and Value.
 */
using System;
using System.Text;
using System.Xml.Serialization;

namespace WelteLin
{
    public class Parameter
    {
        #region types
        /// <summary>
        /// Value only has cases for General, MasterEeprom, SlaveEeprom and SlaveFram. For
        /// MasterFlash and SlaveFlash the getter returns Name and the setter changes nothing.
        /// </summary>
        public enum Mem { General, MasterFlash, MasterEeprom, SlaveFlash, SlaveEeprom, SlaveFram };
        /// <summary>
        /// Kategorie is stored and serialized only. Value never reads it.
        /// </summary>
        public enum Category { Neutral, VentilRegler, Fehler, Warnung, Tagesstatistik, Gesamtstatistik };
        #endregion

        #region attribute
        /// <summary>
        /// Zeiger auf den Datensatz.
        /// </summary>
        [XmlIgnore]
        public DatenSet ds { get; set; }

        /// <summary>
        /// Name des Parameters.
        /// </summary>
        [XmlAttribute]
        public string Name { get; set; }

        /// <summary>
        /// Speicherort.
        /// </summary>
        [XmlAttribute]
        public Mem Bereich { get; set; }

        /// <summary>
        /// Adresse im EEPROM / FRAM.
        /// </summary>
        [XmlAttribute]
        public int Adresse { get; set; }

        /// <summary>
        /// Kategorie des Parameters
        /// </summary>
        [XmlAttribute]
        public Category Kategorie { get; set; }

        /// <summary>
        /// Default Datentyp erzeigt die Menschliche Lesbarkeit.
        /// </summary>
        public Object Default { get; set; }

        /// <summary>
        /// Wert des Parameters
        /// </summary>
        [XmlIgnore]
        public Object Value
        {
            get
            {
                // The type of Default, not its content, picks the branch below. The parameterless
                // constructor leaves Default null, so it must be assigned, for example by
                // deserialization, before this line runs; otherwise GetType throws.
                Type t = Default.GetType();
                if (t == typeof(string))
                {
                    // String parameters are read only from General, where Name selects a DatenSet
                    // property. A Name with no case drops through to the final return of Name.
                    switch (this.Bereich)
                    {
                        case Mem.General:
                            switch (Name)
                            {
                                case "_Name": return ds.Name;
                                case "_Bearbeiter": return ds.Bearbeiter;
                                case "_Seriennummer": return ds.Seriennummer;
                                case "_Datum": return ds.Datum;
                                case "_Gelesen": return ds.Gelesen;
                                case "_Geschrieben": return ds.Geschrieben;
                                case "_Beschreibung": return ds.Beschreibung;
                            }
                            break;
                    }
                }
                else if (t == typeof(bool))
                {
                    switch (this.Bereich)
                    {
                        // Convert.ToBoolean on a byte treats any nonzero value as true, so 0x02
                        // reads as true. An Adresse outside an array throws
                        // IndexOutOfRangeException.
                        case Mem.MasterEeprom: return Convert.ToBoolean(ds.MasterEeprom[this.Adresse]);
                        case Mem.SlaveEeprom: return Convert.ToBoolean(ds.SlaveEeprom[this.Adresse]);
                        case Mem.SlaveFram: return Convert.ToBoolean(ds.SlaveFram[this.Adresse]);
                    }
                }
                else if (t == typeof(sbyte))
                {
                    switch (this.Bereich)
                    {
                        // In the default unchecked context the cast reinterprets the stored byte,
                        // so 0xFF reads as -1 and 0x80 as -128.
                        case Mem.MasterEeprom: return (SByte)this.ds.MasterEeprom[this.Adresse];
                        case Mem.SlaveEeprom: return (SByte)this.ds.SlaveEeprom[this.Adresse];
                        case Mem.SlaveFram: return (SByte)this.ds.SlaveFram[this.Adresse];
                    }
                }
                else if (t == typeof(byte))
                {
                    switch (this.Bereich)
                    {
                        case Mem.General:
                            switch (Name)
                            {
                                // The two version bytes are DatenSet properties, not array
                                // entries, so they are found by Name in General.
                                case "_MasterVersion": return this.ds.MasterVersion;
                                case "_SlaveVersion": return this.ds.SlaveVersion;
                            }
                            break;
                        case Mem.MasterEeprom: return ds.MasterEeprom[Adresse];
                        case Mem.SlaveEeprom: return ds.SlaveEeprom[Adresse];
                        case Mem.SlaveFram: return ds.SlaveFram[Adresse];
                    }
                }
                else if (t == typeof(Int16))
                {
                    switch (this.Bereich)
                    {
                        // The value is read low byte first from two bytes, and only from
                        // SlaveFram. Bytes 0x34,0x12 give 0x12*256+0x34 = 4660. Bytes 0xFF,0xFF
                        // give 65535, which the unchecked cast turns into -1.
                        case Mem.SlaveFram: return unchecked((Int16)(Convert.ToUInt16(ds.SlaveFram[Adresse + 1]) * 256 + Convert.ToUInt16(ds.SlaveFram[Adresse])));
                    }
                }
                else if (t == typeof(UInt16))
                {
                    switch (this.Bereich)
                    {
                        // The largest sum is 255*256+255 = 65535, so the conversion to UInt16
                        // cannot overflow.
                        case Mem.SlaveFram: return Convert.ToUInt16(Convert.ToUInt16(ds.SlaveFram[Adresse + 1]) * 256 + Convert.ToUInt16(ds.SlaveFram[Adresse]));
                    }
                }
                else if (t == typeof(UInt32))
                {
                    switch (this.Bereich)
                    {
                        // The value is read from four bytes, low byte first. Bytes
                        // 0x78,0x56,0x34,0x12 at Adresse..Adresse+3 give 0x12345678 = 305419896.
                        case Mem.SlaveFram: return Convert.ToUInt32(Convert.ToUInt32(ds.SlaveFram[Adresse + 3]) * 16777216 + Convert.ToUInt32(ds.SlaveFram[Adresse + 2]) * 65536 + Convert.ToUInt32(ds.SlaveFram[Adresse + 1]) * 256 + Convert.ToUInt32(ds.SlaveFram[Adresse]));
                    }
                }
                else if (t == typeof(Byte[]))
                {
                    switch (this.Bereich)
                    {
                        case Mem.SlaveFram:
                            // The length of the Default array fixes how many bytes are read. The
                            // bytes go into a new array, so a caller changing the result does not
                            // touch ds.SlaveFram.
                            Byte[] b = new Byte[((Byte[])Default).Length];
                            for (int i = 0; i < b.Length; i++)
                            {
                                b[i] = ds.SlaveFram[Adresse + i];
                            }
                            return b;
                    }
                }
                // Every type and area pair with no case above ends here and returns the
                // parameter's name instead of a value. Examples are a UInt16 outside SlaveFram, or
                // a General string whose Name has no case.
                return Name;
            }
            set
            {
                // The setter mirrors the getter. The boxed value is unboxed to the type of
                // Default, so it must be exactly that type: a boxed int given to an Int16
                // parameter throws InvalidCastException. Pairs with no case are ignored without
                // any error.
                Type t = Default.GetType();
                if (t == typeof(string))
                {
                    switch (this.Bereich)
                    {
                        case Mem.General:
                            {
                                // A null string is passed through to the DatenSet property
                                // unchanged.
                                string s = ((string)value);
                                switch (this.Name)
                                {
                                    case "_Name": ds.Name = s; break;
                                    case "_Bearbeiter": ds.Bearbeiter = s; break;
                                    case "_Seriennummer": ds.Seriennummer = s; break;
                                    case "_Datum": ds.Datum = s; break;
                                    case "_Gelesen": ds.Gelesen = s; break;
                                    case "_Geschrieben": ds.Geschrieben = s; break;
                                    case "_Beschreibung": ds.Beschreibung = s; break;
                                }
                            }
                            break;
                    }
                }
                else if (t == typeof(bool))
                {
                    // Stored as 1 or 0, in either EEPROM image or in SlaveFram, where the getter
                    // reads it back.
                    Byte b = Convert.ToByte(((bool)value));
                    switch (this.Bereich)
                    {
                        case Mem.MasterEeprom: ds.MasterEeprom[Adresse] = b; break;
                        case Mem.SlaveEeprom: ds.SlaveEeprom[Adresse] = b; break;
                        case Mem.SlaveFram: ds.SlaveFram[Adresse] = b; break;
                    }
                }
                else if (t == typeof(sbyte))
                {
                    // Going through Int16 keeps the two's-complement low byte: -1 is stored as
                    // 0xFF, -128 as 0x80.
                    Byte b = BitConverter.GetBytes((Int16)((SByte)value))[0];
                    switch (this.Bereich)
                    {
                        case Mem.MasterEeprom: ds.MasterEeprom[Adresse] = b; break;
                        case Mem.SlaveEeprom: ds.SlaveEeprom[Adresse] = b; break;
                        case Mem.SlaveFram: ds.SlaveFram[Adresse] = b; break;
                    }
                }
                else if (t == typeof(byte))
                {
                    // Version bytes go to the named DatenSet properties. The other areas store the
                    // byte at Adresse.
                    Byte b = (byte)value;
                    switch (this.Bereich)
                    {
                        case Mem.General:
                            switch (Name)
                            {
                                case "_MasterVersion": this.ds.MasterVersion = b; break;
                                case "_SlaveVersion": this.ds.SlaveVersion = b; break;
                            }
                            break;
                        case Mem.MasterEeprom: ds.MasterEeprom[Adresse] = b; break;
                        case Mem.SlaveEeprom: ds.SlaveEeprom[Adresse] = b; break;
                        case Mem.SlaveFram: ds.SlaveFram[Adresse] = b; break;
                    }
                }
                else if (t == typeof(Int16))
                {
                    // BitConverter.GetBytes returns bytes in machine order. Where
                    // BitConverter.IsLittleEndian is true, index 0 is the low byte, which matches
                    // the getter's layout. For example, -2 is stored as 0xFE, 0xFF.
                    Byte b0 = BitConverter.GetBytes((Int16)value)[0];
                    Byte b1 = BitConverter.GetBytes((Int16)value)[1];
                    switch (this.Bereich)
                    {
                        case Mem.SlaveFram:
                            ds.SlaveFram[Adresse] = b0;
                            ds.SlaveFram[Adresse + 1] = b1;
                            break;
                    }
                }
                else if (t == typeof(UInt16))
                {
                    // 4660 is stored as 0x34 at Adresse and 0x12 at Adresse+1, and the getter
                    // turns these back into 4660.
                    Byte b0 = BitConverter.GetBytes((UInt16)value)[0];
                    Byte b1 = BitConverter.GetBytes((UInt16)value)[1];
                    switch (this.Bereich)
                    {
                        case Mem.SlaveFram:
                            ds.SlaveFram[Adresse] = b0;
                            ds.SlaveFram[Adresse + 1] = b1;
                            break;
                    }
                }
                else if (t == typeof(UInt32))
                {
                    // All four bytes go to Adresse..Adresse+3, low byte first, so they mirror the
                    // four-byte read in the getter.
                    Byte b0 = BitConverter.GetBytes((UInt32)value)[0];
                    Byte b1 = BitConverter.GetBytes((UInt32)value)[1];
                    Byte b2 = BitConverter.GetBytes((UInt32)value)[2];
                    Byte b3 = BitConverter.GetBytes((UInt32)value)[3];
                    switch (this.Bereich)
                    {
                        case Mem.SlaveFram:
                            ds.SlaveFram[Adresse] = b0;
                            ds.SlaveFram[Adresse + 1] = b1;
                            ds.SlaveFram[Adresse + 2] = b2;
                            ds.SlaveFram[Adresse + 3] = b3;
                            break;
                    }
                }
                else if (t == typeof(Byte[]))
                {
                    switch (this.Bereich)
                    {
                        case Mem.SlaveFram:
                            // The count written follows the incoming array's length, while the
                            // getter reads as many bytes as Default holds.
                            Byte[] bs = (Byte[])value;
                            for(int i=0; i<bs.Length; i++)
                            {
                                ds.SlaveFram[Adresse + i] = bs[i];
                            }
                            break;
                    }
                }
            }
        }
        #endregion

        #region constructors
        /// <summary>
        /// XmlSerializer needs this parameterless constructor. It presets SlaveFram and Neutral;
        /// the serializer then fills Name, Adresse, Kategorie and Default.
        /// </summary>
        public Parameter()
        {
            this.Bereich = Mem.SlaveFram;
            this.Kategorie = Category.Neutral;
        }

        /// <summary>
        /// Makes a General string parameter: because Default is the name string, Value takes the
        /// string branch and reaches the DatenSet property named by Name. Adresse stays 0 and is
        /// not used.
        /// </summary>
        public Parameter(string name)
        {
            this.Name = name;
            this.Bereich = Mem.General;
            this.Default = name;
            this.Kategorie = Category.Neutral;
        }
        /// <summary>
        /// Makes a SlaveFram parameter whose Default value also sets the encoding. new
        /// Parameter("x", 10, (UInt16)0) reads and writes bytes 10 and 11.
        /// </summary>
        public Parameter(string name, int address, object def)
        {
            this.Name = name;
            this.Bereich = Mem.SlaveFram;
            this.Adresse = address;
            this.Default = def;
            this.Kategorie = Category.Neutral;
        }

        public Parameter(string name, int address, object def, Category kategorie)
        {
            this.Name = name;
            this.Bereich = Mem.SlaveFram;
            this.Adresse = address;
            this.Default = def;
            this.Kategorie = kategorie;
        }

        /// <summary>
        /// Only this constructor can choose the storage area, which the EEPROM areas and the
        /// General version bytes need.
        /// </summary>
        public Parameter(string name, Mem bereich, int address, object def, Category kategorie)
        {
            this.Name = name;
            this.Bereich = bereich;
            this.Adresse = address;
            this.Default = def;
            this.Kategorie = kategorie;
        }

        #endregion
    }
}
