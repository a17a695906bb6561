/*
 * Holds the per-item detail list of a log, serialized with XmlSerializer under the root element
 * Log. The list itself is marked XmlIgnore and travels as a nested XML string in DataXml. Data and
 * DataXml are therefore two forms of the same content: the Data getter parses DataXml lazily, and
 * Serialize writes the list back.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace BRILAVIO.BriroVio.Client.ImportExport
{
    [Serializable, XmlRoot(ElementName = "Log")]
    public class LogData
    {
        private List<LogDataItem> data;
        [XmlIgnore]
        public List<LogDataItem> Data
        {
            get 
            {
                // DataXml is parsed only while no list is held, so edits to the list from an earlier
                // read are kept; Serialize writes them back to DataXml.
                if (data == null && !string.IsNullOrEmpty(DataXml))
                {
                    System.Xml.Serialization.XmlSerializer x = new System.Xml.Serialization.XmlSerializer(typeof(List<LogDataItem>));
                    this.data = (List<LogDataItem>)x.Deserialize(new StringReader(DataXml));
                }
                if (data == null) data = new List<LogDataItem>();
                return data; 
            }
            set 
            { 
                // Assigning a different list serializes it into DataXml immediately, and assigning
                // null clears DataXml.
                if (this.data != value)
                {
                    this.data = value;
                    Serialize();
                }
            }
        }

        public void Serialize()
        {
            if (data != null)
            {
                System.Xml.Serialization.XmlSerializer x = new System.Xml.Serialization.XmlSerializer(typeof(List<LogDataItem>));
                StringWriter sw = new StringWriter();
                x.Serialize(sw, data);
                DataXml = sw.ToString();
            }
            else
            {
                DataXml = null;
            }
        }

        [XmlElement]
        public string DataXml { get; set; }
	}

    /// <summary>
    /// One detail entry: a record ID, a data text, and the LogError flags that apply to it.
    /// </summary>
    [Serializable]
    public class LogDataItem
    {
        public LogDataItem() { }
        public LogDataItem(Guid id, string data) 
        {
            this.ID = id;
            this.Data = data;
        }

        [XmlElement]
        public LogError LogError { get; set; }
        [XmlElement]
        public Guid ID { get; set; }
        [XmlElement]
        public string Data { get; set; }
    }

    /// <summary>
    /// The values 1, 2 and 4 can be combined, for example ReadError | AmbiguousKey = 5. The last
    /// three names are aliases with the same values as the first three.
    /// </summary>
    [Flags]
    public enum LogError
    { 
        ReadError = 1,
        WriteError = 2,
        AmbiguousKey = 4,
        Rozepsany = ReadError,
        ExporVysledekChyba = WriteError,
        DuplicityKlice = AmbiguousKey
    }
}
