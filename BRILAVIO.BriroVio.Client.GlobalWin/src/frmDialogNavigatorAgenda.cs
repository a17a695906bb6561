/*
 * Shows a modal dialog with a multi-select tree of navigator items and lets the user confirm or
 * cancel a selection. The caller supplies the data source and the form icon index. Nodes are
 * linked through their Id and IdParent fields, and each node's image comes from its NavigatorItem.
 * On load the selection is cleared and the whole tree is expanded. Every selection change
 * recomputes whether OK is enabled. OK is allowed only when something is selected and no selected
 * node has a selected ancestor.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraTreeList;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Columns;
using BRILAVIO.BriroVio.Client.Global;

#endregion

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
  public class frmDialogNavigatorAgenda : frmBase
  {
    #region Designer
    private System.ComponentModel.IContainer components;
    
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.SimpleButton sbtStorno;
    private DevExpress.XtraEditors.SimpleButton sbtOK;
    private BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlTree trlAgendy;
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlcNazev;
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPoradi;
    #endregion
    
    protected override Type Type
    {
      get { return typeof(frmDialogNavigatorAgenda); }
    }
    
    /// <summary>
    /// Returns the tree's own selection, so after the dialog closes with OK it holds the nodes the
    /// user chose.
    /// </summary>
    public TreeListMultiSelection Selection
    {
      get { return trlAgendy.Selection; }
    }
    
    //==========================================================
    public frmDialogNavigatorAgenda(object dataSource, int iconImageIndex)
    {
			InitializeComponent();
			
			IconImageIndex = iconImageIndex;
			
			trlAgendy.DataSource = dataSource;
      trlAgendy.SelectImageList = ResourceManager.ObjectRM.SmallImages;
		}
    //==========================================================
    private void RefreshButtons()
    {
      // Disabled up front so that every early return leaves OK off.
      sbtOK.Enabled = false;
      
      if (trlAgendy.Selection.Count == 0)
        return;
      
      // Walks up from each selected node to the root. If a parent and its child are both selected,
      // the child's walk finds the parent and OK stays disabled. Two selected siblings pass this
      // check.
      foreach (TreeListNode node in trlAgendy.Selection)
        for (TreeListNode parentNode = node.ParentNode; parentNode != null; parentNode = parentNode.ParentNode)
        {
          if (trlAgendy.Selection.Contains(parentNode))
            return;
        }
      sbtOK.Enabled = true;
    }
    //==========================================================
    private void frmDialogNavigatorAgenda_Load(object sender, EventArgs e)
    {
      // Starting with an empty selection makes the RefreshButtons call below disable OK until the
      // user picks something.
      trlAgendy.Selection.Clear();
      
      trlAgendy.ExpandAll();
      
      RefreshButtons();
    }
    //==========================================================
    private void Tree_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
    {
    }
    //==========================================================
    private void trlAgendy_GetSelectImage(object sender, GetSelectImageEventArgs e)
    {
      // The cast requires every record in the data source to be a NavigatorItem.
      NavigatorItem item = (NavigatorItem)trlAgendy.GetDataRecordByNode(e.Node);
      e.NodeImageIndex = item.GetImageIndex().Value;
    }
    //==========================================================
    private void Tree_SelectionChanged(object sender, EventArgs e)
    {
      RefreshButtons();
    }
    //==========================================================
    private void sbtOK_Click(object sender, EventArgs e)
    {
      // Setting DialogResult before Close makes ShowDialog return OK to the caller.
      DialogResult = DialogResult.OK;
      Close();
    }
    //==========================================================
    private void sbtStorno_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.Cancel;
      Close();
    }
    //==========================================================
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    //==========================================================
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDialogNavigatorAgenda));
      DevExpress.XtraTreeList.FilterCondition filterCondition1 = new DevExpress.XtraTreeList.FilterCondition();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.sbtStorno = new DevExpress.XtraEditors.SimpleButton();
      this.sbtOK = new DevExpress.XtraEditors.SimpleButton();
      this.trlAgendy = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlTree();
      this.tlcNazev = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.tlcPoradi = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      ((System.ComponentModel.ISupportInitialize)(this.trlAgendy)).BeginInit();
      this.SuspendLayout();
      // 
      // labelControl1
      // 
      resources.ApplyResources(this.labelControl1, "labelControl1");
      this.labelControl1.Name = "labelControl1";
      // 
      // sbtStorno
      // 
      resources.ApplyResources(this.sbtStorno, "sbtStorno");
      this.sbtStorno.DialogResult = DialogResult.Cancel;
      this.sbtStorno.Name = "sbtStorno";
      this.sbtStorno.Click += new System.EventHandler(this.sbtStorno_Click);
      // 
      // sbtOK
      // 
      resources.ApplyResources(this.sbtOK, "sbtOK");
      this.sbtOK.Name = "sbtOK";
      this.sbtOK.Click += new System.EventHandler(this.sbtOK_Click);
      // 
      // trlAgendy
      // 
      this.trlAgendy.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcNazev,
            this.tlcPoradi});
      filterCondition1.Condition = DevExpress.XtraTreeList.FilterConditionEnum.NotEqual;
      filterCondition1.Value1 = resources.GetObject("filterCondition1.Value1");
      this.trlAgendy.FilterConditions.AddRange(new DevExpress.XtraTreeList.FilterCondition[] {
            filterCondition1});
      this.trlAgendy.KeyFieldName = "Id";
      resources.ApplyResources(this.trlAgendy, "trlAgendy");
      this.trlAgendy.Name = "trlAgendy";
      this.trlAgendy.OptionsBehavior.Editable = false;
      this.trlAgendy.OptionsBehavior.EnableFiltering = true;
      this.trlAgendy.OptionsSelection.MultiSelect = true;
      this.trlAgendy.OptionsView.ShowColumns = false;
      this.trlAgendy.OptionsView.ShowHorzLines = false;
      this.trlAgendy.OptionsView.ShowIndicator = false;
      this.trlAgendy.OptionsView.ShowVertLines = false;
      this.trlAgendy.ParentFieldName = "IdParent";
      this.trlAgendy.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.Tree_CustomDrawNodeCell);
      this.trlAgendy.SelectionChanged += new System.EventHandler(this.Tree_SelectionChanged);
      this.trlAgendy.GetSelectImage += new DevExpress.XtraTreeList.GetSelectImageEventHandler(this.trlAgendy_GetSelectImage);
      // 
      // tlcNazev
      // 
      resources.ApplyResources(this.tlcNazev, "tlcNazev");
      this.tlcNazev.FieldName = "Nazev";
      this.tlcNazev.Name = "tlcNazev";
      // 
      // tlcPoradi
      // 
      resources.ApplyResources(this.tlcPoradi, "tlcPoradi");
      this.tlcPoradi.FieldName = "Sort";
      this.tlcPoradi.Name = "tlcPoradi";

      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.trlAgendy);
      this.Controls.Add(this.sbtStorno);
      this.Controls.Add(this.sbtOK);
      this.FormBorderStyle = FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmDialogNavigatorAgenda";
      this.Load += new System.EventHandler(this.frmDialogNavigatorAgenda_Load);
      ((System.ComponentModel.ISupportInitialize)(this.trlAgendy)).EndInit();
      this.ResumeLayout(false);

    }
    //==========================================================
  }
}
