/*
 * Shows a read-only tree of ObjektPravoItem records, with the designer's name column followed by
 * one image column per access right. On Load the tree is keyed for parent/child nesting, the right
 * columns are built from objektPravoTypes and added to the tree once, and Localize then gives them
 * captions. The right columns and the image editor they share are created on first access and
 * reused after that, so a repeated Load adds no duplicates. DataSource hands the list straight to
 * the tree.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors.Controls;
using static BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager;
using BRILAVIO.BriroVio.Client.Base;
using DevExpress.XtraTreeList.Data;

namespace BRILAVIO.BriroVio.Client.BaseWin
{
    public partial class ObjektPravoResultControl : UserControl
    {
        /// <summary>
        /// This order sets the column order; All stays first and never gets a column.
        /// </summary>
        private List<ObjektPravoType> objektPravoTypes = new List<ObjektPravoType>()
        {
            ObjektPravoType.All,
            ObjektPravoType.Show,
            ObjektPravoType.New,
            ObjektPravoType.Edit,
            ObjektPravoType.Delete,
            ObjektPravoType.EditStructure,
            ObjektPravoType.EditAccess,
            ObjektPravoType.WatchData
        };

        private List<TreeListColumn> optionTreeColumns;
        private BRILAVIO.Controls.DevExpr.XtraEditors.Repository.RepositoryItemImageComboBox  rpsImageBoxPravo;

        /// <summary>
        /// Built once and shared by every right column, so a change here affects all of them. Its
        /// four items map the cell values 0 to 3 to the images with the same index in
        /// ObjectRM.RightImages. A single click cycles the value, and with no dropdown and no
        /// buttons only the centred glyph is shown.
        /// </summary>
        private BRILAVIO.Controls.DevExpr.XtraEditors.Repository.RepositoryItemImageComboBox RpsImageBoxPravo
        {
            get
            {
                if (rpsImageBoxPravo == null)
                {
                    rpsImageBoxPravo = new BRILAVIO.Controls.DevExpr.XtraEditors.Repository.RepositoryItemImageComboBox();

                    rpsImageBoxPravo.AutoHeight = false;
                    rpsImageBoxPravo.CycleOnDblClick = false;
                    rpsImageBoxPravo.CycleOnSingleClick = true;
                    rpsImageBoxPravo.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
                    rpsImageBoxPravo.Items.AddRange(new ImageComboBoxItem[] {
                    new ImageComboBoxItem("_", 0, 0),
                    new ImageComboBoxItem("_", 1, 1),
                    new ImageComboBoxItem("_", 2, 2),
                    new ImageComboBoxItem("_", 3, 3)});
                    rpsImageBoxPravo.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
                    rpsImageBoxPravo.SmallImages = ObjectRM.RightImages;
                    rpsImageBoxPravo.Buttons.Clear();
                }

                return rpsImageBoxPravo;
            }
        }

        /// <summary>
        /// Creates one unbound integer column per right except All. Each column is tagged with its
        /// right so Localize can read it back. The list is cached in optionTreeColumns, so every
        /// call returns the same column objects.
        /// </summary>
        private List<TreeListColumn> OptionTreeColumns
        {
            get
            {
                if (this.optionTreeColumns == null)
                {
                    this.optionTreeColumns = new List<TreeListColumn>();
                    TreeListColumn clmOption = null;

                    foreach (ObjektPravoType objektPravoType in this.objektPravoTypes)
                    {
                        if (objektPravoType != ObjektPravoType.All)
                        {
                            clmOption = new TreeListColumn();
                            clmOption.ColumnEdit = RpsImageBoxPravo;
                            // Field names follow the right, e.g. "OptionShow".
                            clmOption.FieldName = string.Format("Option{0}", objektPravoType.ToString());
                            clmOption.Name = string.Format("colDirect{0}", clmOption.FieldName);
                            clmOption.UnboundType = UnboundColumnType.Integer;
                            // Columns take their position in objektPravoTypes; All sits at
                            // index 0 and gets no column, so Show lands at 1, right after the
                            // designer's name column at 0.
                            clmOption.VisibleIndex = this.objektPravoTypes.IndexOf(objektPravoType);
                            clmOption.Width = 50;
                            clmOption.OptionsColumn.AllowSort = false;
                            clmOption.Tag = objektPravoType;
                            this.optionTreeColumns.Add(clmOption);
                        }
                    }
                }

                return this.optionTreeColumns;
            }
        }

        /// <summary>
        /// Returns null when the tree has no source. The getter casts any non-null source to
        /// List&lt;ObjektPravoItem&gt;, which throws if it is some other type. The setter skips
        /// assigning when it is given the same reference.
        /// </summary>
        public List<ObjektPravoItem> DataSource
        {
            get
            {
                if (this.trlPravoObjektResult.DataSource == null)
                {
                    return null;
                }

                return (List<ObjektPravoItem>)this.trlPravoObjektResult.DataSource;
            }
            set
            {
                if (this.trlPravoObjektResult.DataSource == value)
                {
                    return;
                }

                this.trlPravoObjektResult.DataSource = value;
            }
        }

        public ObjektPravoResultControl()
        {
            this.InitializeComponent();
            // Turns off editing in the tree's behaviour options after InitializeComponent has
            // applied the designer settings.
            this.trlPravoObjektResult.OptionsBehavior.Editable = false;
        }

        /// <summary>
        /// Looks up each caption under the key Base_ObjektPravoControl_PopupMenuItem_ followed by
        /// the right's name, for example ..._Edit. When the lookup returns null, the enum name
        /// itself becomes the caption. Every right column is also made visible here.
        /// </summary>
        private void Localize()
        {
            string resPath = null;

            foreach (TreeListColumn clmOption in this.OptionTreeColumns)
            {
                resPath = string.Format("Base_ObjektPravoControl_PopupMenuItem_{0}", ((ObjektPravoType)clmOption.Tag).ToString());
                resPath = ObjectRM.GetString(resPath);

                if (resPath == null)
                {
                    clmOption.Caption = ((ObjektPravoType)clmOption.Tag).ToString();
                }
                else
                {
                    clmOption.Caption = resPath;
                }

                clmOption.Visible = true;
            }
        }

        /// <summary>
        /// Fits every column, including the name column, to its current content, so the widths
        /// depend on the data loaded when this is called.
        /// </summary>
        public void BestFit() 
        {
            foreach (TreeListColumn clmOption in this.trlPravoObjektResult.Columns)
            {
                clmOption.BestFit();
            }
        }

        private void ObjektPravoResultControl_Load(object sender, EventArgs e)
        {
            this.trlPravoObjektResult.SelectImageList = ObjectRM.SmallImages;
            // A record is nested under the record whose IdRecord equals its IdParent. With
            // RootValue null, records whose IdParent is null become the top-level nodes.
            this.trlPravoObjektResult.KeyFieldName = "IdRecord";
            this.trlPravoObjektResult.ParentFieldName = "IdParent";
            this.trlPravoObjektResult.RootValue = null;

            // On first load the tree holds only the designer's name column, so the check is 1
            // against 8 (seven rights plus the name) and the right columns are added. On any later
            // load the count is already 8, so nothing is added.
            if (this.trlPravoObjektResult.Columns.Count < this.OptionTreeColumns.Count + 1)
            {
                foreach (TreeListColumn clmOption in this.OptionTreeColumns)
                {
                    this.trlPravoObjektResult.Columns.AddRange(new TreeListColumn[] { clmOption });
                }
            }

            // Runs on every Load and sets captions and visibility on the same cached column
            // objects.
            this.Localize();
        }
    }
}
