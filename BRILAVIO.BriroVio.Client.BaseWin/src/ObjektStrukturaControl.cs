using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.GlobalWin;

namespace BRILAVIO.BriroVio.Client.BaseWin
{
    /// <summary>
    /// Strom organizačních struktur (ObjektOrganizacniStruktura) vedle seznamu objektů; zaměřený uzel
    /// slouží seznamu jako filtr. Splitter patří k panelu a je zobrazen jen s ním.
    /// </summary>
    public class ObjektStrukturaControl : BRILAVIO.Controls.DevExpr.XtraTreeList.TreeList
    {
        private SplitterControl splitter;

        /// <summary>
        /// Vyvolá se při změně zaměřeného uzlu stromu.
        /// </summary>
        public event EventHandler FocusedRecordChanged;

        public ObjektStrukturaControl()
        {
            KeyFieldName = "Id";
            ParentFieldName = "IdParent";
            Width = 200;
            Columns.AddField("Nazev").Visible = true;
            OptionsBehavior.Editable = false;
            SelectImageList = ResourceManager.ObjectRM.SmallImages;
            GetSelectImage += (s, e) =>
            {
                ObjektOrganizacniStruktura record = GetDataRecordByNode(e.Node) as ObjektOrganizacniStruktura;
                if (record != null && record.ImageIndex.HasValue)
                    e.NodeImageIndex = record.ImageIndex.Value;
            };
            FocusedNodeChanged += (s, e) => { if (FocusedRecordChanged != null) FocusedRecordChanged(this, EventArgs.Empty); };
            VisibleChanged += (s, e) => Splitter.Visible = Visible;
        }

        /// <summary>
        /// Zaměřená struktura, nebo null.
        /// </summary>
        public ObjektOrganizacniStruktura FocusedRecord
        {
            get { return GetFocusedRecord<ObjektOrganizacniStruktura>(); }
        }

        /// <summary>
        /// Splitter ukotvený na stejnou stranu jako strom.
        /// </summary>
        public SplitterControl Splitter
        {
            get
            {
                if (splitter == null)
                {
                    splitter = new SplitterControl();
                    splitter.Dock = DockStyle.Left;
                }
                return splitter;
            }
        }
    }
}
