namespace BRILAVIO.BriroVio.Client.BaseWin
{
    partial class ObjektPravoResultControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObjektPravoResultControl));
            this.trlPravoObjektResult = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlTree();
            this.colNazev = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.trlPravoObjektResult)).BeginInit();
            this.SuspendLayout();
            // 
            // trlPravoObjektResult
            // 
            this.trlPravoObjektResult.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colNazev});
            resources.ApplyResources(this.trlPravoObjektResult, "trlPravoObjektResult");
            this.trlPravoObjektResult.EditAble = true;
            this.trlPravoObjektResult.Name = "trlPravoObjektResult";
            this.trlPravoObjektResult.OptionsView.AutoWidth = false;
            this.trlPravoObjektResult.OptionsView.ShowIndicator = false;
            this.trlPravoObjektResult.RootValue = null;
            // 
            // colNazev
            // 
            this.colNazev.AppearanceCell.Options.UseImage = true;
            resources.ApplyResources(this.colNazev, "colNazev");
            this.colNazev.FieldName = "Nazev";
            this.colNazev.Name = "colNazev";
            this.colNazev.OptionsColumn.AllowEdit = false;
            this.colNazev.OptionsColumn.AllowSort = false;
            this.colNazev.OptionsColumn.ReadOnly = true;
            // 
            // ObjektPravoResultControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.trlPravoObjektResult);
            this.Name = "ObjektPravoResultControl";
            this.Load += new System.EventHandler(this.ObjektPravoResultControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.trlPravoObjektResult)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlTree trlPravoObjektResult;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colNazev;
    }
}
