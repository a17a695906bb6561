// Stand-in for the DevExpress control library, written from the calling code: a report of bands holding labels
// bound to data members. Its layout is stored as XML; CreateDocument writes the report's lines (a header line and
// one line per data row) into its printing system.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    /// <summary>A printed element: a text, or the value of the data member it is bound to.</summary>
    public class XRControl : Component
    {
        public XRControl()
        {
            DataBindings = new XRBindingCollection();
            Controls = new XRControlCollection();
        }

        public string Name { get; set; }
        public virtual string Text { get; set; }
        public XRBindingCollection DataBindings { get; private set; }
        public XRControlCollection Controls { get; private set; }
    }

    public class XRLabel : XRControl
    {
    }

    /// <summary>Binds a property of a control (Text) to a data member.</summary>
    public class XRBinding
    {
        public XRBinding(string propertyName, object dataSource, string dataMember)
        {
            PropertyName = propertyName;
            DataSource = dataSource;
            DataMember = dataMember;
        }

        public string PropertyName { get; private set; }
        public object DataSource { get; private set; }
        public string DataMember { get; private set; }
    }

    public class XRBindingCollection : CollectionBase
    {
        public XRBinding this[int index] { get { return (XRBinding)List[index]; } }
        public int Add(XRBinding binding) { return List.Add(binding); }
    }

    public class XRControlCollection : CollectionBase
    {
        public XRControl this[int index] { get { return (XRControl)List[index]; } }
        public int Add(XRControl control) { return List.Add(control); }
        public void Remove(XRControl control) { List.Remove(control); }
    }

    /// <summary>
    /// BandKind has only these four kinds in this stub; DevExpress also has others, such as
    /// PageFooter, GroupHeader, GroupFooter and the top and bottom margins, and a saved layout
    /// naming one of those makes Enum.Parse in LoadLayout throw here.
    /// </summary>
    public enum BandKind { ReportHeader, PageHeader, Detail, ReportFooter }

    /// <summary>A part of the report: printed once (headers, footer) or once per data row (detail).</summary>
    public class Band : XRControl
    {
        public Band(BandKind kind) { Kind = kind; }
        public BandKind Kind { get; private set; }
    }

    public class DetailBand : Band { public DetailBand() : base(BandKind.Detail) { } }
    public class PageHeaderBand : Band { public PageHeaderBand() : base(BandKind.PageHeader) { } }

    public class BandCollection : CollectionBase
    {
        public Band this[int index] { get { return (Band)List[index]; } }

        public Band this[BandKind kind]
        {
            get { foreach (Band b in List) if (b.Kind == kind) return b; return null; }
        }

        public int Add(Band band) { return List.Add(band); }
    }

    /// <summary>A report over a data source (a DataTable or any list).</summary>
    public class XtraReport : Component
    {
        private PrintingSystem printingSystem;

        public XtraReport() { Bands = new BandCollection(); }

        public BandCollection Bands { get; private set; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public string Name { get; set; }

        public PrintingSystem PrintingSystem { get { return printingSystem ?? (printingSystem = new PrintingSystem()); } }

        /// <summary>The detail band, made on first use.</summary>
        public Band Detail
        {
            get
            {
                Band detail = Bands[BandKind.Detail];
                if (detail == null) { detail = new DetailBand(); Bands.Add(detail); }
                return detail;
            }
        }

        /// <summary>Prints the non-detail bands once and the detail band once per row, each control's text tab separated.</summary>
        public void CreateDocument()
        {
            PrintingSystem.ClearContent();
            IList rows = DataSource == null ? null : ListBindingHelper.GetList(DataSource, DataMember ?? string.Empty) as IList;
            PropertyDescriptorCollection properties = rows == null ? null : ListBindingHelper.GetListItemProperties(rows);
            foreach (BandKind kind in new BandKind[] { BandKind.ReportHeader, BandKind.PageHeader, BandKind.Detail, BandKind.ReportFooter })
            {
                foreach (Band band in Bands)
                {
                    if (band.Kind != kind) continue;
                    // Each non-detail band, the page header included, gives exactly one line in
                    // this stub; DevExpress lays the document out in pages and prints the page
                    // header on every page.
                    if (kind != BandKind.Detail) { PrintingSystem.AddLine(BandLine(band, null, properties)); continue; }
                    // Without a data source, or with one that ListBindingHelper does not turn into
                    // a list, this stub prints no detail line, whereas a DevExpress report that is
                    // not bound to data prints its detail band once.
                    if (rows != null) foreach (object row in rows) PrintingSystem.AddLine(BandLine(band, row, properties));
                }
            }
        }

        private static string BandLine(Band band, object row, PropertyDescriptorCollection properties)
        {
            List<string> cells = new List<string>();
            foreach (XRControl control in band.Controls)
            {
                string text = control.Text ?? string.Empty;
                foreach (XRBinding binding in control.DataBindings)
                {
                    PropertyDescriptor pd = properties == null || row == null ? null : properties.Find(binding.DataMember, true);
                    if (pd != null) text = Convert.ToString(pd.GetValue(row), CultureInfo.CurrentCulture);
                }
                cells.Add(text);
            }
            return string.Join("\t", cells.ToArray());
        }

        /// <summary>Writes the bands, their labels, texts and bound data members as XML.</summary>
        public void SaveLayout(Stream stream)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.CloseOutput = false;
            using (XmlWriter w = XmlWriter.Create(stream, settings))
            {
                w.WriteStartElement("Report");
                w.WriteAttributeString("Name", Name ?? string.Empty);
                foreach (Band band in Bands)
                {
                    w.WriteStartElement("Band");
                    w.WriteAttributeString("Kind", band.Kind.ToString());
                    w.WriteAttributeString("Name", band.Name ?? string.Empty);
                    foreach (XRControl control in band.Controls)
                    {
                        w.WriteStartElement("Label");
                        w.WriteAttributeString("Name", control.Name ?? string.Empty);
                        w.WriteAttributeString("Text", control.Text ?? string.Empty);
                        foreach (XRBinding binding in control.DataBindings)
                        {
                            w.WriteStartElement("Binding");
                            w.WriteAttributeString("Property", binding.PropertyName);
                            w.WriteAttributeString("Member", binding.DataMember);
                            w.WriteEndElement();
                        }
                        w.WriteEndElement();
                    }
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
        }

        /// <summary>Replaces the bands by those that SaveLayout wrote.</summary>
        public void LoadLayout(Stream stream)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(stream);
            Bands.Clear();
            Name = doc.DocumentElement.GetAttribute("Name");
            foreach (XmlElement be in doc.DocumentElement.SelectNodes("Band"))
            {
                Band band = new Band((BandKind)Enum.Parse(typeof(BandKind), be.GetAttribute("Kind")));
                band.Name = be.GetAttribute("Name");
                foreach (XmlElement ce in be.SelectNodes("Label"))
                {
                    XRLabel label = new XRLabel();
                    label.Name = ce.GetAttribute("Name");
                    label.Text = ce.GetAttribute("Text");
                    foreach (XmlElement bi in ce.SelectNodes("Binding"))
                        label.DataBindings.Add(new XRBinding(bi.GetAttribute("Property"), null, bi.GetAttribute("Member")));
                    band.Controls.Add(label);
                }
                Bands.Add(band);
            }
        }
    }
}
