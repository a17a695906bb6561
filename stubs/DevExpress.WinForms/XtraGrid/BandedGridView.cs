// Stand-in for the DevExpress control library, written from the calling code: the banded views, whose bands group
// columns under a common header; the stand-in shows the columns in band order with the band caption in the header.
using System.Collections;
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class BandedGridColumn : GridColumn
    {
        internal GridBand band;
        public GridBand OwnerBand { get { return band; } }
    }

    public class OptionsBand
    {
        public OptionsBand() { AllowMove = AllowPress = AllowSize = true; }
        public bool AllowMove { get; set; }
        public bool AllowPress { get; set; }
        public bool AllowSize { get; set; }
    }

    public class GridBand
    {
        public GridBand()
        {
            Columns = new GridBandColumnCollection(this);
            AppearanceHeader = new AppearanceObject();
            OptionsBand = new OptionsBand();
            Visible = true;
        }
        public string Caption { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; }
        public int Width { get; set; }
        public int MinWidth { get; set; }
        public AppearanceObject AppearanceHeader { get; private set; }
        public OptionsBand OptionsBand { get; private set; }
        public GridBandColumnCollection Columns { get; private set; }
        internal BandedGridView view;
    }

    public class GridBandColumnCollection : CollectionBase
    {
        private readonly GridBand band;
        internal GridBandColumnCollection(GridBand band) { this.band = band; }
        public BandedGridColumn this[int index] { get { return (BandedGridColumn)List[index]; } }
        public int Add(BandedGridColumn column) { column.band = band; int i = List.Add(column); if (band.view != null) band.view.LayoutChanged(); return i; }
    }

    public class GridBandCollection : CollectionBase
    {
        private readonly BandedGridView view;
        internal GridBandCollection(BandedGridView view) { this.view = view; }
        public GridBand this[int index] { get { return (GridBand)List[index]; } }
        public int Add(GridBand band) { band.view = view; int i = List.Add(band); view.LayoutChanged(); return i; }
        public void AddRange(GridBand[] bands) { foreach (GridBand b in bands) Add(b); }
    }

    /// <summary>A grid view whose columns stand in bands.</summary>
    public class BandedGridView : GridView
    {
        public BandedGridView() { Bands = new GridBandCollection(this); }
        public GridBandCollection Bands { get; private set; }
        public int BandPanelRowHeight { get; set; }

        internal override GridColumn CreateColumn() { return new BandedGridColumn(); }

        /// <summary>Shows each banded column's header as "band caption: column caption".</summary>
        public override void LayoutChanged()
        {
            base.LayoutChanged();
            if (Table == null) return;
            foreach (System.Windows.Forms.DataGridViewColumn dc in Table.Columns)
            {
                BandedGridColumn c = dc.Tag as BandedGridColumn;
                // DevExpress shows a band's caption once, in a band panel above its columns; here
                // each column's header carries it instead.
                if (c != null && c.OwnerBand != null && !string.IsNullOrEmpty(c.OwnerBand.Caption)) dc.HeaderText = c.OwnerBand.Caption + ": " + c.Caption;
            }
            if (IndicatorWidth > 0) Table.RowHeadersWidth = IndicatorWidth;
        }
    }

    /// <summary>
    /// Empty here: DevExpress's AdvBandedGridView can set a band's columns in several rows, which
    /// this stub never does, so it acts as a plain BandedGridView.
    /// </summary>
    public class AdvBandedGridView : BandedGridView
    {
    }
}
