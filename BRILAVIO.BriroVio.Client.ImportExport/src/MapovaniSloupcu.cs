/*
 * MapovaniSloupcu holds a header flag, an optional parameters object and a list of
 * MapovaniSloupcuItem entries. Each entry links a property (AliasJoin plus PropertyName) to an
 * IEName, with type, key and extra settings. Parametry and each item's Doplnek have a type known
 * only at run time, so each is stored as a class name plus an XML string, which lets the whole
 * setting be XML-serialized. Their getters rebuild the object from that string, and Serialize
 * writes it back. Clone makes a copy by round-tripping the object through BinaryFormatter.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.ImportExport
{
    [Serializable, XmlRoot(ElementName = "Setting")]
    public class MapovaniSloupcu : ICloneable
    {
        [XmlElement]
        public bool VcetneHlavicky { get; set; }

        [XmlElement]
        public string ParametryClassName { get; set; }
        private object parametry;
        
        /// <summary>
        /// Each read re-parses ParametryXml when it is non-empty and replaces the held object, so
        /// edits to an earlier result survive the next read only if Serialize has run first. With
        /// no XML, a new instance is built through the type's parameterless constructor.
        /// ParametryClassName must name a type that Type.GetType can resolve.
        /// </summary>
        [XmlIgnore]
        public object Parametry
        {
            get
            {
                Type t = Type.GetType(ParametryClassName);
                if (!string.IsNullOrEmpty(ParametryXml))
                {
                    System.Xml.Serialization.XmlSerializer x = new System.Xml.Serialization.XmlSerializer(t);
                    this.parametry = x.Deserialize(new StringReader(ParametryXml));
                }
                if (parametry == null) parametry = t.GetConstructor(new Type[] { }).Invoke(new object[] { });
                return parametry;
            }
            set
            {
                if (parametry != value)
                {
                    parametry = value;
                    Serialize();
                }
            }
        }

        /// <summary>
        /// Serializes the currently held object, i.e. whatever the last Parametry read or
        /// assignment left there. Null clears ParametryXml.
        /// </summary>
        public void Serialize()
        {
            if (parametry != null)
            {
                System.Xml.Serialization.XmlSerializer x = new System.Xml.Serialization.XmlSerializer(Type.GetType(ParametryClassName));
                StringWriter sw = new StringWriter();
                x.Serialize(sw, parametry);
                ParametryXml = sw.ToString();
            }
            else
            {
                ParametryXml = null;
            }
        }

        [XmlElement]
        public string ParametryXml { get; set; }

        private List<MapovaniSloupcuItem> data;
        /// <summary>
        /// The getter creates an empty list on first access, so it never returns null, while the
        /// setter stores whatever it is given, including null.
        /// </summary>
        [XmlElement]
        public List<MapovaniSloupcuItem> Data
        {
            get { if (data == null) { data = new List<MapovaniSloupcuItem>(); } return data; }
            set { data = value; }
        }


        /// <summary>
        /// Every object reachable from this one, including the value held in Parametry, must be
        /// marked [Serializable], or bf.Serialize throws. The result is a separate copy that shares
        /// no references with this setting.
        /// </summary>
        public object Clone()
        {
            MemoryStream stream = new MemoryStream();
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            bf.Serialize(stream, this);
            stream.Position = 0;
            object data =  bf.Deserialize(stream);
            stream.Close();
            return data;
        }
    }

    /// <summary>
    /// Members are numbered from 1, so the default value 0 has no name.
    /// </summary>
    public enum ImpExpModul
    { 
        Text = 1,
        XML = 2
    }

    /// <summary>
    /// Význam sloupce (MapovaniSloupcuItem.Typ): hodnota vlastnosti, nebo typ záznamu, jehož texty
    /// jsou v TypValues (0 beze změny, 1 nový, 2 změněný, 3 smazaný).
    /// </summary>
    public enum TypSloupce
    {
        Data = 0,
        TypZaznamu = 1
    }

    [Serializable]
    public class MapovaniSloupcuItem
    {
        /// <summary>
        /// Its only member equals TypSloupce.Data, i.e. 0.
        /// </summary>
        public enum MapovaniType
        {
            MapovaniIE = (int)TypSloupce.Data
        }

        public MapovaniSloupcuItem() { }

        public MapovaniSloupcuItem(string doplnekClassName) 
        {
            DoplnekClassName = doplnekClassName;
        }

        private List<string> typValues;

        private AgendaPrvekItem agPrItem;
        public AgendaPrvekItem AgPrItem
        {
            get { return this.agPrItem; }
            // Also copies value.Alias into Alias, so value must not be null.
            set {
                agPrItem = value;
                Alias = value.Alias;
            }
        }

        /// <summary>
        /// Joins Alias and IEName with '|'. For example, AliasJoin "A", PropertyName "B" and IEName
        /// "C" give "A|B|C".
        /// </summary>
        public string KeyField
        {
            get
            {
                return string.Format("{0}|{1}", this.Alias, this.IEName);
            }
        }
        [XmlElement]
        public byte? Typ { get; set; }
        [XmlElement]
        public List<string> TypValues { get { if (typValues == null) { typValues = new List<string>(); } return typValues; } set { typValues = value; } }
        [XmlElement]
        public int? SouvisejiciAgenda { get; set; }

        [XmlElement]
        public string PropertyName { get; set; }
        [XmlElement]
        public string IEName { get; set; }
        [XmlElement]
        public string Sql { get; set; }
        [XmlElement]
        public bool JePropertyID { get; set; }
        [XmlElement]
        public bool JeIEID { get; set; }

        [XmlElement]
        public string PropertyType { get; set; }
        [XmlElement]
        public string IEDataType { get; set; }

        [XmlElement]
        public bool Vicenasobny { get; set; }

        [XmlElement]
        public string DoplnekClassName { get; set; }
        private object doplnek;

        /// <summary>
        /// Works like Parametry: DoplnekClassName must resolve through Type.GetType. Each read
        /// rebuilds the object from DoplnekXml when that is present; otherwise a parameterless
        /// constructor supplies a new instance.
        /// </summary>
        [XmlIgnore]
        public object Doplnek
        {
            get
            {
                Type t = Type.GetType(DoplnekClassName);
                if (!string.IsNullOrEmpty(DoplnekXml))
                {
                    System.Xml.Serialization.XmlSerializer x = new System.Xml.Serialization.XmlSerializer(t);
                    doplnek = x.Deserialize(new StringReader(DoplnekXml));
                }
                if (doplnek == null) doplnek = t.GetConstructor(new Type[] { }).Invoke(new object[] { });
                return this.doplnek;
            }
            set
            {
                if (doplnek != value)
                {
                    doplnek = value;
                    Serialize();
                }
            }
        }

        /// <summary>
        /// Null clears DoplnekXml. Otherwise the held object is written using the type named by
        /// DoplnekClassName.
        /// </summary>
        public void Serialize()
        {
            if (doplnek != null)
            {
                System.Xml.Serialization.XmlSerializer x = new System.Xml.Serialization.XmlSerializer(Type.GetType(DoplnekClassName));
                StringWriter sw = new StringWriter();
                x.Serialize(sw, doplnek);
                DoplnekXml = sw.ToString();
            }
            else
            {
                DoplnekXml = null;
            }
        }

        [XmlElement]
        public string DoplnekXml { get; set; }

        [XmlElement]
        public string AliasJoin { get; set; }
        /// <summary>
        /// Not serialized itself; it is stored through AliasJoin and PropertyName. Setting "A|B"
        /// gives AliasJoin "A" and PropertyName "B". A value with no '|' or with several is
        /// ignored. Reading when both parts are null gives "|".
        /// </summary>
        [XmlIgnore]
        public string Alias
        {
            get { return this.AliasJoin + '|' + this.PropertyName; }
            set
            {
                string[] pole = value.Split('|');
                if (pole.Length == 2)
                {
                    AliasJoin = pole[0];
                    PropertyName = pole[1];
                }
            }
        }

        /// <summary>
        /// XmlIgnore keeps this run-time value out of the XML, but as part of a [Serializable]
        /// class it is still carried through Clone's binary round trip.
        /// </summary>
        [XmlIgnore]
        public object TempValue { get; set; }
    }
}
