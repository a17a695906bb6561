// Stand-in for the DevExpress control library, written from the calling code: the printing system, here a plain
// text document (one line per printed row) that previews list and exports write out.
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;

namespace DevExpress.XtraPrinting
{
    /// <summary>Something that can put itself into a printed document.</summary>
    public interface IPrintable
    {
        void AddToDocument(PrintingSystem printingSystem);
    }

    /// <summary>The document being printed: its lines of text.</summary>
    public class PrintingSystem : Component
    {
        private readonly List<string> lines = new List<string>();

        public IList<string> Lines { get { return lines.AsReadOnly(); } }

        public void AddLine(string line) { lines.Add(line ?? string.Empty); }

        public void ClearContent() { lines.Clear(); }

        public void ExportToText(string fileName) { File.WriteAllLines(fileName, lines.ToArray(), Encoding.UTF8); }
    }

    /// <summary>Prints one component into a printing system.</summary>
    public class PrintableComponentLink : Component
    {
        public IPrintable Component { get; set; }

        public void CreateDocument(PrintingSystem printingSystem)
        {
            printingSystem.ClearContent();
            if (Component != null) Component.AddToDocument(printingSystem);
        }
    }

    /// <summary>Options of an MHT export; the stand-in writes plain text and has none to set.</summary>
    public class MhtExportOptions
    {
    }
}
