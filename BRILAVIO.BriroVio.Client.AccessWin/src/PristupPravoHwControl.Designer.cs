using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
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
    private System.ComponentModel.IContainer components = null;

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PristupPravoHwControl));
      this.trlPravoPristupHw = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlTree();
      this.colNazev = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.colWatchData = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.colEditAccess = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.colDirectControl = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      ((System.ComponentModel.ISupportInitialize)(this.trlPravoPristupHw)).BeginInit();
      this.SuspendLayout();
      // 
      // trlPravoPristupHw
      // 
      this.trlPravoPristupHw.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colNazev,
            this.colWatchData,
            this.colEditAccess,
            this.colDirectControl});
      resources.ApplyResources(this.trlPravoPristupHw, "trlPravoPristupHw");
      this.trlPravoPristupHw.EditAble = true;
      this.trlPravoPristupHw.KeyFieldName = "ID_HwStruktura";
      this.trlPravoPristupHw.Name = "trlPravoPristupHw";
      this.trlPravoPristupHw.OptionsMenu.EnableColumnMenu = false;
      this.trlPravoPristupHw.OptionsMenu.EnableFooterMenu = false;
      this.trlPravoPristupHw.OptionsView.AutoWidth = false;
      this.trlPravoPristupHw.OptionsView.ShowIndicator = false;
      this.trlPravoPristupHw.ParentFieldName = "ID_HwNadStruktura";
      this.trlPravoPristupHw.RootValue = null;
      this.trlPravoPristupHw.ShownEditor += new System.EventHandler(this.trlPravoPristupHw_ShownEditor);
      // 
      // colNazev
      // 
      resources.ApplyResources(this.colNazev, "colNazev");
      this.colNazev.FieldName = "Nazev";
      this.colNazev.Name = "colNazev";
      this.colNazev.OptionsColumn.AllowEdit = false;
      this.colNazev.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.colNazev.OptionsColumn.ReadOnly = true;
      // 
      // colWatchData
      // 
      resources.ApplyResources(this.colWatchData, "colWatchData");
      this.colWatchData.FieldName = "OptionWatchData";
      this.colWatchData.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colWatchData.Name = "colWatchData";
      this.colWatchData.OptionsColumn.AllowMoveToCustomizationForm = false;
      // 
      // colEditAccess
      // 
      resources.ApplyResources(this.colEditAccess, "colEditAccess");
      this.colEditAccess.FieldName = "OptionEditAccess";
      this.colEditAccess.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colEditAccess.Name = "colEditAccess";
      this.colEditAccess.OptionsColumn.AllowMoveToCustomizationForm = false;
      // 
      // colDirectControl
      // 
      resources.ApplyResources(this.colDirectControl, "colDirectControl");
      this.colDirectControl.FieldName = "OptionDirectControl";
      this.colDirectControl.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colDirectControl.Name = "colDirectControl";
      this.colDirectControl.OptionsColumn.AllowMoveToCustomizationForm = false;
      // 
      // PristupPravoHwControl
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.trlPravoPristupHw);
      this.Name = "PristupPravoHwControl";
      this.Load += new System.EventHandler(this.PristupPravoHwControl_Load);
      ((System.ComponentModel.ISupportInitialize)(this.trlPravoPristupHw)).EndInit();
      this.ResumeLayout(false);

    }

    private BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlTree trlPravoPristupHw;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colNazev;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colWatchData;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colEditAccess;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colDirectControl;
  }
}
