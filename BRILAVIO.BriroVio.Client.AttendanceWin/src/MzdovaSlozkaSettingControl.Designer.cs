namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    partial class MzdovaSlozkaSettingControl
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.editLayoutControl = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditLayoutControl();
            this.cmbTypSlozky = new BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit();
            this.mssPrescas = new MzdovaSlozkaSettingPrescasControl();
            this.mssPruchod = new MzdovaSlozkaSettingPruchodControl();
            this.mssRucni = new MzdovaSlozkaSettingRucniControl();
            this.mssSmena = new MzdovaSlozkaSettingSmenaControl();
            this.mssSouctova = new MzdovaSlozkaSettingSouctovaControl();
            this.mssZtizeneProstredi = new MzdovaSlozkaSettingZtizeneProstrediControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.limssPrescas = new DevExpress.XtraLayout.LayoutControlItem();
            this.limssPruchod = new DevExpress.XtraLayout.LayoutControlItem();
            this.limssRucni = new DevExpress.XtraLayout.LayoutControlItem();
            this.limssSmena = new DevExpress.XtraLayout.LayoutControlItem();
            this.limssSouctova = new DevExpress.XtraLayout.LayoutControlItem();
            this.limssZtizeneProstredi = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.editLayoutControl)).BeginInit();
            this.editLayoutControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbTypSlozky
            // 
            this.cmbTypSlozky.Name = "cmbTypSlozky";
            this.cmbTypSlozky.StyleController = this.editLayoutControl;
            // 
            // nastavení jednotlivých typů složky: vidět je jen to vybraného typu
            // 
            this.mssPrescas.Name = "mssPrescas";
            this.mssPruchod.Name = "mssPruchod";
            this.mssRucni.Name = "mssRucni";
            this.mssSmena.Name = "mssSmena";
            this.mssSouctova.Name = "mssSouctova";
            this.mssZtizeneProstredi.Name = "mssZtizeneProstredi";
            this.mssPrescas.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.MzdovaSlozkaSettingControl_PropertyInnerChanged);
            this.mssPruchod.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.MzdovaSlozkaSettingControl_PropertyInnerChanged);
            this.mssRucni.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.MzdovaSlozkaSettingControl_PropertyInnerChanged);
            this.mssSmena.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.MzdovaSlozkaSettingControl_PropertyInnerChanged);
            this.mssSouctova.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.MzdovaSlozkaSettingControl_PropertyInnerChanged);
            this.mssZtizeneProstredi.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.MzdovaSlozkaSettingControl_PropertyInnerChanged);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.cmbTypSlozky;
            this.layoutControlItem1.Name = "cmbTypSlozkyitem";
            this.layoutControlItem1.Text = "Typ";
            // 
            // limss*
            // 
            this.limssPrescas.Control = this.mssPrescas;
            this.limssPrescas.Name = "limssPrescas";
            this.limssPrescas.TextVisible = false;
            this.limssPrescas.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.limssPruchod.Control = this.mssPruchod;
            this.limssPruchod.Name = "limssPruchod";
            this.limssPruchod.TextVisible = false;
            this.limssPruchod.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.limssRucni.Control = this.mssRucni;
            this.limssRucni.Name = "limssRucni";
            this.limssRucni.TextVisible = false;
            this.limssRucni.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.limssSmena.Control = this.mssSmena;
            this.limssSmena.Name = "limssSmena";
            this.limssSmena.TextVisible = false;
            this.limssSmena.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.limssSouctova.Control = this.mssSouctova;
            this.limssSouctova.Name = "limssSouctova";
            this.limssSouctova.TextVisible = false;
            this.limssSouctova.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.limssZtizeneProstredi.Control = this.mssZtizeneProstredi;
            this.limssZtizeneProstredi.Name = "limssZtizeneProstredi";
            this.limssZtizeneProstredi.TextVisible = false;
            this.limssZtizeneProstredi.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.TextVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1, this.limssPrescas, this.limssPruchod, this.limssRucni, this.limssSmena, this.limssSouctova, this.limssZtizeneProstredi});
            // 
            // editLayoutControl
            // 
            this.editLayoutControl.Controls.Add(this.cmbTypSlozky);
            this.editLayoutControl.Controls.Add(this.mssPrescas);
            this.editLayoutControl.Controls.Add(this.mssPruchod);
            this.editLayoutControl.Controls.Add(this.mssRucni);
            this.editLayoutControl.Controls.Add(this.mssSmena);
            this.editLayoutControl.Controls.Add(this.mssSouctova);
            this.editLayoutControl.Controls.Add(this.mssZtizeneProstredi);
            this.editLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editLayoutControl.Name = "editLayoutControl";
            this.editLayoutControl.Root = this.layoutControlGroup1;
            // 
            // MzdovaSlozkaSettingControl
            // 
            this.Controls.Add(this.editLayoutControl);
            this.Name = "MzdovaSlozkaSettingControl";
            this.Size = new System.Drawing.Size(600, 480);
            this.MinimumSize = new System.Drawing.Size(0, 420);
            ((System.ComponentModel.ISupportInitialize)(this.editLayoutControl)).EndInit();
            this.editLayoutControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
