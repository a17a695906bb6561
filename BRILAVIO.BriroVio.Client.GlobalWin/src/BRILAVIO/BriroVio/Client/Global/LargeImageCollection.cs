/*
 * An ImageCollection of 32x32 images that the designer code loads from this class's resource
 * stream, with magenta treated as transparent.
 */
using System.ComponentModel;
using System.Resources;

using DevExpress.Utils;


namespace BRILAVIO.BriroVio.Client.Global
{
    public partial class LargeImageCollection : ImageCollection
    {
        public LargeImageCollection()
        {
            InitializeComponent();
        }
        public LargeImageCollection(IContainer components)
            : base(components)
        {
            InitializeComponent();
        }
    }
}
