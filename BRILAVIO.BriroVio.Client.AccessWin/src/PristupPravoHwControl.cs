/*
 * Shows a tree of PristupPravoHwItem records whose three option columns are edited by one shared
 * image combo box. Assigning DataSource subscribes to each item's ChangedData, binds the list and
 * expands every node. When an item changes, the focused node's item is pushed down its subtree
 * through SetByParent, and DataChanged is raised once afterwards. When an editor opens in an
 * option column, its choices are trimmed according to the parent node's value for that column.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using BRILAVIO.Controls.DevExpr.XtraEditors.Repository;
using BRILAVIO.Controls.DevExpr.XtraTreeList;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
  public partial class PristupPravoHwControl : UserControl
  {
    /// <summary>
    /// Set while a change is being cascaded down the tree, so ChangedData raised during the cascade
    /// returns at once instead of starting another cascade.
    /// </summary>
    private bool groupEdit = false;
    private bool editable = false;
    private List<PristupPravoHwItem> dataSource;
    private RepositoryItemImageComboBox rpsImageBoxPravo;
    private event EventHandler DataChangedEvent;

    #region Public members

    public event EventHandler DataChanged
    {
      add
      {
        DataChangedEvent += value;
      }
      remove
      {
        DataChangedEvent -= value;
      }
    }

    public bool EditAble
    {
      get { return editable; }
      set
      {
        if (value == editable) return;
        editable = value;
        trlPravoPristupHw.OptionsBehavior.Editable = value;
      }
    }

    public List<PristupPravoHwItem> DataSource
    {
      get { return dataSource; }
      set
      {
        // Assigning the same list again returns early, so its items are not subscribed a second
        // time.
        if (dataSource == value) return;

        dataSource = value;
        foreach (PristupPravoHwItem hwPravo in value)
        {
          hwPravo.ChangedData += PristupPravoHwItem_ChangedData;
        }
        trlPravoPristupHw.DataSource = value;
        // Forces the tree to build its nodes now, so ExpandAll has nodes to expand.
        trlPravoPristupHw.ForceInitialize();
        trlPravoPristupHw.ExpandAll();
      }
    }
    #endregion

    #region Private properties

    /// <summary>
    /// Built on first use, so one instance serves all three option columns (see the Load handler).
    /// </summary>
    private RepositoryItemImageComboBox RpsImageBoxPravo
    {
      get
      {
        if (rpsImageBoxPravo == null)
        {
          rpsImageBoxPravo = new RepositoryItemImageComboBox();
          // 
          // rpsImageBoxPravo
          // 
          this.rpsImageBoxPravo.AutoHeight = false;
          this.rpsImageBoxPravo.CycleOnDblClick = false;
          this.rpsImageBoxPravo.CycleOnSingleClick = true;
          this.rpsImageBoxPravo.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
          // Four choices whose values 0 to 3 match their image indexes; root nodes later keep only
          // 0 and 1.
          this.rpsImageBoxPravo.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("_", 0, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("_", 1, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("_", 2, 2),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("_", 3, 3)});
          this.rpsImageBoxPravo.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
          this.rpsImageBoxPravo.SmallImages = GlobalWin.ResourceManager.ObjectRM.RightImages;
          this.rpsImageBoxPravo.Buttons.Clear();
          // Posts the value on every click, so ChangedData fires at once instead of when the
          // editor closes.
          this.rpsImageBoxPravo.EditValueChanged += RepositoryItem_EditValueChanged;
        }
        return rpsImageBoxPravo;
      }
    }


    #endregion

    #region Public methods

    public PristupPravoHwControl()
    {
      InitializeComponent();

      trlPravoPristupHw.SelectImageList = GlobalWin.ResourceManager.ObjectRM.SmallImages;
      // Replaces the key and parent field names set in InitializeComponent, so records are linked
      // through IdRecord and IdParent.
      trlPravoPristupHw.KeyFieldName = "IdRecord";
      trlPravoPristupHw.ParentFieldName = "IdParent";
      trlPravoPristupHw.RootValue = null;

      // editable starts false, so this passes the equality check and turns on editing in the tree.
      EditAble = true;
    }

    #endregion

    #region Private methods

    private void ThrowDataChangedEvent()
    {
      if (DataChangedEvent != null)
      {
        DataChangedEvent(this, new EventArgs());
      }
    }

    private void Localize()
    {
    }

    /// <summary>
    /// Recurses into a child only when SetByParent returns true for it, so subtrees are only
    /// visited below children that report true.
    /// </summary>
    private void SetPravoNode(DevExpress.XtraTreeList.Nodes.TreeListNode node)
    {
      PristupPravoHwItem parentRight = trlPravoPristupHw.GetDataRecordByNode(node) as PristupPravoHwItem;
      PristupPravoHwItem childRight = null;
      foreach (DevExpress.XtraTreeList.Nodes.TreeListNode childNode in node.Nodes)
      {
        childRight = trlPravoPristupHw.GetDataRecordByNode(childNode) as PristupPravoHwItem;
        if (childRight.SetByParent(parentRight))
        {
          SetPravoNode(childNode);
        }
      }
    }

    #endregion

    #region Events

    private void PristupPravoHwControl_Load(object sender, EventArgs e)
    {
      colDirectControl.ColumnEdit = colWatchData.ColumnEdit = colEditAccess.ColumnEdit = RpsImageBoxPravo;
      Localize();
    }

    private void RepositoryItem_EditValueChanged(object sender, EventArgs e)
    {
      trlPravoPristupHw.PostEditor();
    }

    private void PristupPravoHwItem_ChangedData(BaseObject sender, BaseObjectPropertyChangedEventArgs e)
    {
      if (groupEdit) return;
      groupEdit = true;
      Cursor.Current = Cursors.WaitCursor;
      trlPravoPristupHw.BeginUpdate();

      // Cascades from the focused node, the one the user just edited.
      SetPravoNode(trlPravoPristupHw.FocusedNode);

      // BeginUpdate and EndUpdate wrap the cascade so the tree repaints once, not once per changed
      // child.
      trlPravoPristupHw.EndUpdate();
      groupEdit = false;

      ThrowDataChangedEvent();

    }

    private void trlPravoPristupHw_ShownEditor(object sender, EventArgs e)
    {
      // Only the three option columns use the image combo editor; any other column returns here.
      if (((TreeList)trlPravoPristupHw).FocusedColumn != colWatchData &&
        ((TreeList)trlPravoPristupHw).FocusedColumn != colEditAccess &&
        ((TreeList)trlPravoPristupHw).FocusedColumn != colDirectControl) return;

      PristupPravoHwItem right = ((TreeList)trlPravoPristupHw).GetFocusedRecord<PristupPravoHwItem>();
      PristupPravoHwItem parentRight = null;
      if (((TreeList)trlPravoPristupHw).FocusedNode.ParentNode != null)
      {
        parentRight = ((TreeList)trlPravoPristupHw).GetDataRecordByNode(((TreeList)trlPravoPristupHw).FocusedNode.ParentNode) as PristupPravoHwItem;
      }

      DevExpress.XtraEditors.ImageComboBoxEdit boxEdit = ((TreeList)sender).ActiveEditor as DevExpress.XtraEditors.ImageComboBoxEdit;

      if (parentRight == null)
      {
        // Root node: removing index 2 twice drops values 2 and 3, leaving 0 and 1.
        boxEdit.Properties.Items.RemoveAt(2);
        boxEdit.Properties.Items.RemoveAt(2);
      }
      else
      {
        Int32 option = 0;
        if (((TreeList)trlPravoPristupHw).FocusedColumn == colDirectControl)
        {
          option = parentRight.OptionDirectControl;
        }
        else if (((TreeList)trlPravoPristupHw).FocusedColumn == colEditAccess)
        {
          option = parentRight.OptionEditAccess;
        }
        else if (((TreeList)trlPravoPristupHw).FocusedColumn == colWatchData)
        {
          option = parentRight.OptionWatchData;
        }
        // Folds parent values 2 and 3 onto 0 and 1.
        if (option > 1) option -= 2;

        // Example: parent value 3 gives option 1, so index 2 is removed and 0, 1 and 3 remain;
        // parent value 0 or 2 removes index 3, leaving 0, 1 and 2.
        boxEdit.Properties.Items.RemoveAt(option == 0 ? 3 : 2);
      }
    }

    protected override void Dispose(bool disposing)
    {
      // components is only non-null when the designer added components to it.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion
  }
}
