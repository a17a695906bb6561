namespace BRILAVIO.BriroVio.Client.AccessWin
{
    partial class ModHodnotaControl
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
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModHodnotaControl));
            this.tbcButtons = new DevExpress.XtraTab.XtraTabControl();
            this.tbpPristup = new DevExpress.XtraTab.XtraTabPage();
            this.chePristupZakaz = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.chePristupVolno = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.tbpAktualizace = new DevExpress.XtraTab.XtraTabPage();
            this.cheAktualizaceZakazano = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.cheAktualizacePovoleno = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.tbpOtevirani = new DevExpress.XtraTab.XtraTabPage();
            this.cheOteviraniOnlyOtisk = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.cheOteviraniIkAndOtisk = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.cheOteviraniIkOrOtisk = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.cheOteviraniPIN = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.cheOtevizaniKarta = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.cheOteviraniZakaz = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.cheOteviraniVolno = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.tbpDochazka = new DevExpress.XtraTab.XtraTabPage();
            this.cheDochazkaOdchod = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.cheDochazkaTerminal = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.cheDochazkaPrichod = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.lblCellInfo = new DevExpress.XtraEditors.LabelControl();
            this.gdcMod = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlGrid();
            this.bgvMod = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            ((System.ComponentModel.ISupportInitialize)(this.tbcButtons)).BeginInit();
            this.tbcButtons.SuspendLayout();
            this.tbpPristup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chePristupZakaz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chePristupVolno.Properties)).BeginInit();
            this.tbpAktualizace.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cheAktualizaceZakazano.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheAktualizacePovoleno.Properties)).BeginInit();
            this.tbpOtevirani.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cheOteviraniOnlyOtisk.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheOteviraniIkAndOtisk.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheOteviraniIkOrOtisk.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheOteviraniPIN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheOtevizaniKarta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheOteviraniZakaz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheOteviraniVolno.Properties)).BeginInit();
            this.tbpDochazka.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cheDochazkaOdchod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheDochazkaTerminal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheDochazkaPrichod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdcMod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgvMod)).BeginInit();
            this.SuspendLayout();
            // 
            // tbcButtons
            // 
            resources.ApplyResources(this.tbcButtons, "tbcButtons");
            this.tbcButtons.Name = "tbcButtons";
            this.tbcButtons.SelectedTabPage = this.tbpPristup;
            this.tbcButtons.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tbpPristup,
            this.tbpAktualizace,
            this.tbpOtevirani,
            this.tbpDochazka});
            // 
            // tbpPristup
            // 
            this.tbpPristup.Controls.Add(this.chePristupZakaz);
            this.tbpPristup.Controls.Add(this.chePristupVolno);
            this.tbpPristup.Name = "tbpPristup";
            resources.ApplyResources(this.tbpPristup, "tbpPristup");
            // 
            // chePristupZakaz
            // 
            resources.ApplyResources(this.chePristupZakaz, "chePristupZakaz");
            this.chePristupZakaz.EditAble = true;
            this.chePristupZakaz.EndEditOnCheckChange = true;
            this.chePristupZakaz.Name = "chePristupZakaz";
            this.chePristupZakaz.Properties.Appearance.BackColor = System.Drawing.Color.Red;
            this.chePristupZakaz.Properties.Appearance.Options.UseBackColor = true;
            this.chePristupZakaz.Properties.Caption = resources.GetString("chePristupZakaz.Properties.Caption");
            this.chePristupZakaz.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chePristupZakaz.Properties.RadioGroupIndex = 3;
            this.chePristupZakaz.TabStop = false;
            this.chePristupZakaz.Tag = "1";
            this.chePristupZakaz.CheckedChanged += new System.EventHandler(this.cheEditRadioButton_CheckedChanged);
            // 
            // chePristupVolno
            // 
            resources.ApplyResources(this.chePristupVolno, "chePristupVolno");
            this.chePristupVolno.EditAble = true;
            this.chePristupVolno.EndEditOnCheckChange = true;
            this.chePristupVolno.Name = "chePristupVolno";
            this.chePristupVolno.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.chePristupVolno.Properties.Appearance.Options.UseBackColor = true;
            this.chePristupVolno.Properties.Caption = resources.GetString("chePristupVolno.Properties.Caption");
            this.chePristupVolno.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chePristupVolno.Properties.RadioGroupIndex = 3;
            this.chePristupVolno.Tag = "0";
            this.chePristupVolno.CheckedChanged += new System.EventHandler(this.cheEditRadioButton_CheckedChanged);
            // 
            // tbpAktualizace
            // 
            this.tbpAktualizace.Controls.Add(this.cheAktualizaceZakazano);
            this.tbpAktualizace.Controls.Add(this.cheAktualizacePovoleno);
            this.tbpAktualizace.Name = "tbpAktualizace";
            resources.ApplyResources(this.tbpAktualizace, "tbpAktualizace");
            // 
            // cheAktualizaceZakazano
            // 
            resources.ApplyResources(this.cheAktualizaceZakazano, "cheAktualizaceZakazano");
            this.cheAktualizaceZakazano.EditAble = true;
            this.cheAktualizaceZakazano.EndEditOnCheckChange = true;
            this.cheAktualizaceZakazano.Name = "cheAktualizaceZakazano";
            this.cheAktualizaceZakazano.Properties.Appearance.BackColor = System.Drawing.Color.Red;
            this.cheAktualizaceZakazano.Properties.Appearance.Options.UseBackColor = true;
            this.cheAktualizaceZakazano.Properties.Caption = resources.GetString("cheAktualizaceZakazano.Properties.Caption");
            this.cheAktualizaceZakazano.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cheAktualizaceZakazano.Properties.RadioGroupIndex = 0;
            this.cheAktualizaceZakazano.TabStop = false;
            this.cheAktualizaceZakazano.Tag = "1";
            this.cheAktualizaceZakazano.CheckedChanged += new System.EventHandler(this.cheEditRadioButton_CheckedChanged);
            // 
            // cheAktualizacePovoleno
            // 
            resources.ApplyResources(this.cheAktualizacePovoleno, "cheAktualizacePovoleno");
            this.cheAktualizacePovoleno.EditAble = true;
            this.cheAktualizacePovoleno.EndEditOnCheckChange = true;
            this.cheAktualizacePovoleno.Name = "cheAktualizacePovoleno";
            this.cheAktualizacePovoleno.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.cheAktualizacePovoleno.Properties.Appearance.Options.UseBackColor = true;
            this.cheAktualizacePovoleno.Properties.Caption = resources.GetString("cheAktualizacePovoleno.Properties.Caption");
            this.cheAktualizacePovoleno.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cheAktualizacePovoleno.Properties.RadioGroupIndex = 0;
            this.cheAktualizacePovoleno.Tag = "0";
            this.cheAktualizacePovoleno.CheckedChanged += new System.EventHandler(this.cheEditRadioButton_CheckedChanged);
            // 
            // tbpOtevirani
            // 
            this.tbpOtevirani.Controls.Add(this.cheOteviraniOnlyOtisk);
            this.tbpOtevirani.Controls.Add(this.cheOteviraniIkAndOtisk);
            this.tbpOtevirani.Controls.Add(this.cheOteviraniIkOrOtisk);
            this.tbpOtevirani.Controls.Add(this.cheOteviraniPIN);
            this.tbpOtevirani.Controls.Add(this.cheOtevizaniKarta);
            this.tbpOtevirani.Controls.Add(this.cheOteviraniZakaz);
            this.tbpOtevirani.Controls.Add(this.cheOteviraniVolno);
            this.tbpOtevirani.Name = "tbpOtevirani";
            resources.ApplyResources(this.tbpOtevirani, "tbpOtevirani");
            // 
            // cheOteviraniOnlyOtisk
            // 
            resources.ApplyResources(this.cheOteviraniOnlyOtisk, "cheOteviraniOnlyOtisk");
            this.cheOteviraniOnlyOtisk.EditAble = true;
            this.cheOteviraniOnlyOtisk.EndEditOnCheckChange = true;
            this.cheOteviraniOnlyOtisk.Name = "cheOteviraniOnlyOtisk";
            this.cheOteviraniOnlyOtisk.Properties.Appearance.BackColor = System.Drawing.Color.Black;
            this.cheOteviraniOnlyOtisk.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.cheOteviraniOnlyOtisk.Properties.Appearance.Options.UseBackColor = true;
            this.cheOteviraniOnlyOtisk.Properties.Appearance.Options.UseForeColor = true;
            this.cheOteviraniOnlyOtisk.Properties.Caption = resources.GetString("cheOteviraniOnlyOtisk.Properties.Caption");
            this.cheOteviraniOnlyOtisk.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cheOteviraniOnlyOtisk.Properties.RadioGroupIndex = 2;
            this.cheOteviraniOnlyOtisk.TabStop = false;
            this.cheOteviraniOnlyOtisk.Tag = "6";
            this.cheOteviraniOnlyOtisk.CheckedChanged += new System.EventHandler(this.cheEditRadioButton_CheckedChanged);
            // 
            // cheOteviraniIkAndOtisk
            // 
            resources.ApplyResources(this.cheOteviraniIkAndOtisk, "cheOteviraniIkAndOtisk");
            this.cheOteviraniIkAndOtisk.EditAble = true;
            this.cheOteviraniIkAndOtisk.EndEditOnCheckChange = true;
            this.cheOteviraniIkAndOtisk.Name = "cheOteviraniIkAndOtisk";
            this.cheOteviraniIkAndOtisk.Properties.Appearance.BackColor = System.Drawing.Color.Silver;
            this.cheOteviraniIkAndOtisk.Properties.Appearance.Options.UseBackColor = true;
            this.cheOteviraniIkAndOtisk.Properties.Caption = resources.GetString("cheOteviraniIkAndOtisk.Properties.Caption");
            this.cheOteviraniIkAndOtisk.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cheOteviraniIkAndOtisk.Properties.RadioGroupIndex = 2;
            this.cheOteviraniIkAndOtisk.TabStop = false;
            this.cheOteviraniIkAndOtisk.Tag = "5";
            this.cheOteviraniIkAndOtisk.CheckedChanged += new System.EventHandler(this.cheEditRadioButton_CheckedChanged);
            // 
            // cheOteviraniIkOrOtisk
            // 
            resources.ApplyResources(this.cheOteviraniIkOrOtisk, "cheOteviraniIkOrOtisk");
            this.cheOteviraniIkOrOtisk.EditAble = true;
            this.cheOteviraniIkOrOtisk.EndEditOnCheckChange = true;
            this.cheOteviraniIkOrOtisk.Name = "cheOteviraniIkOrOtisk";
            this.cheOteviraniIkOrOtisk.Properties.Appearance.BackColor = System.Drawing.Color.Magenta;
            this.cheOteviraniIkOrOtisk.Properties.Appearance.Options.UseBackColor = true;
            this.cheOteviraniIkOrOtisk.Properties.Caption = resources.GetString("cheOteviraniIkOrOtisk.Properties.Caption");
            this.cheOteviraniIkOrOtisk.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cheOteviraniIkOrOtisk.Properties.RadioGroupIndex = 2;
            this.cheOteviraniIkOrOtisk.TabStop = false;
            this.cheOteviraniIkOrOtisk.Tag = "4";
            this.cheOteviraniIkOrOtisk.CheckedChanged += new System.EventHandler(this.cheEditRadioButton_CheckedChanged);
            // 
            // cheOteviraniPIN
            // 
            resources.ApplyResources(this.cheOteviraniPIN, "cheOteviraniPIN");
            this.cheOteviraniPIN.EditAble = true;
            this.cheOteviraniPIN.EndEditOnCheckChange = true;
            this.cheOteviraniPIN.Name = "cheOteviraniPIN";
            this.cheOteviraniPIN.Properties.Appearance.BackColor = System.Drawing.Color.Blue;
            this.cheOteviraniPIN.Properties.Appearance.Options.UseBackColor = true;
            this.cheOteviraniPIN.Properties.Caption = resources.GetString("cheOteviraniPIN.Properties.Caption");
            this.cheOteviraniPIN.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cheOteviraniPIN.Properties.RadioGroupIndex = 2;
            this.cheOteviraniPIN.TabStop = false;
            this.cheOteviraniPIN.Tag = "3";
            this.cheOteviraniPIN.CheckedChanged += new System.EventHandler(this.cheEditRadioButton_CheckedChanged);
            // 
            // cheOtevizaniKarta
            // 
            resources.ApplyResources(this.cheOtevizaniKarta, "cheOtevizaniKarta");
            this.cheOtevizaniKarta.EditAble = true;
            this.cheOtevizaniKarta.EndEditOnCheckChange = true;
            this.cheOtevizaniKarta.Name = "cheOtevizaniKarta";
            this.cheOtevizaniKarta.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.cheOtevizaniKarta.Properties.Appearance.Options.UseBackColor = true;
            this.cheOtevizaniKarta.Properties.Caption = resources.GetString("cheOtevizaniKarta.Properties.Caption");
            this.cheOtevizaniKarta.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cheOtevizaniKarta.Properties.RadioGroupIndex = 2;
            this.cheOtevizaniKarta.Tag = "2";
            this.cheOtevizaniKarta.CheckedChanged += new System.EventHandler(this.cheEditRadioButton_CheckedChanged);
            // 
            // cheOteviraniZakaz
            // 
            resources.ApplyResources(this.cheOteviraniZakaz, "cheOteviraniZakaz");
            this.cheOteviraniZakaz.EditAble = true;
            this.cheOteviraniZakaz.EndEditOnCheckChange = true;
            this.cheOteviraniZakaz.Name = "cheOteviraniZakaz";
            this.cheOteviraniZakaz.Properties.Appearance.BackColor = System.Drawing.Color.Red;
            this.cheOteviraniZakaz.Properties.Appearance.Options.UseBackColor = true;
            this.cheOteviraniZakaz.Properties.Caption = resources.GetString("cheOteviraniZakaz.Properties.Caption");
            this.cheOteviraniZakaz.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cheOteviraniZakaz.Properties.RadioGroupIndex = 2;
            this.cheOteviraniZakaz.TabStop = false;
            this.cheOteviraniZakaz.Tag = "1";
            this.cheOteviraniZakaz.CheckedChanged += new System.EventHandler(this.cheEditRadioButton_CheckedChanged);
            // 
            // cheOteviraniVolno
            // 
            resources.ApplyResources(this.cheOteviraniVolno, "cheOteviraniVolno");
            this.cheOteviraniVolno.EditAble = true;
            this.cheOteviraniVolno.EndEditOnCheckChange = true;
            this.cheOteviraniVolno.Name = "cheOteviraniVolno";
            this.cheOteviraniVolno.Properties.Appearance.BackColor = System.Drawing.Color.Green;
            this.cheOteviraniVolno.Properties.Appearance.Options.UseBackColor = true;
            this.cheOteviraniVolno.Properties.Caption = resources.GetString("cheOteviraniVolno.Properties.Caption");
            this.cheOteviraniVolno.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cheOteviraniVolno.Properties.RadioGroupIndex = 2;
            this.cheOteviraniVolno.TabStop = false;
            this.cheOteviraniVolno.Tag = "0";
            this.cheOteviraniVolno.CheckedChanged += new System.EventHandler(this.cheEditRadioButton_CheckedChanged);
            // 
            // tbpDochazka
            // 
            this.tbpDochazka.Controls.Add(this.cheDochazkaOdchod);
            this.tbpDochazka.Controls.Add(this.cheDochazkaTerminal);
            this.tbpDochazka.Controls.Add(this.cheDochazkaPrichod);
            this.tbpDochazka.Name = "tbpDochazka";
            resources.ApplyResources(this.tbpDochazka, "tbpDochazka");
            // 
            // cheDochazkaOdchod
            // 
            resources.ApplyResources(this.cheDochazkaOdchod, "cheDochazkaOdchod");
            this.cheDochazkaOdchod.EditAble = true;
            this.cheDochazkaOdchod.EndEditOnCheckChange = true;
            this.cheDochazkaOdchod.Name = "cheDochazkaOdchod";
            this.cheDochazkaOdchod.Properties.Appearance.BackColor = System.Drawing.Color.Green;
            this.cheDochazkaOdchod.Properties.Appearance.Options.UseBackColor = true;
            this.cheDochazkaOdchod.Properties.Caption = resources.GetString("cheDochazkaOdchod.Properties.Caption");
            this.cheDochazkaOdchod.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cheDochazkaOdchod.Properties.RadioGroupIndex = 1;
            this.cheDochazkaOdchod.TabStop = false;
            this.cheDochazkaOdchod.Tag = "2";
            this.cheDochazkaOdchod.CheckedChanged += new System.EventHandler(this.cheEditRadioButton_CheckedChanged);
            // 
            // cheDochazkaTerminal
            // 
            resources.ApplyResources(this.cheDochazkaTerminal, "cheDochazkaTerminal");
            this.cheDochazkaTerminal.EditAble = true;
            this.cheDochazkaTerminal.EndEditOnCheckChange = true;
            this.cheDochazkaTerminal.Name = "cheDochazkaTerminal";
            this.cheDochazkaTerminal.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.cheDochazkaTerminal.Properties.Appearance.Options.UseBackColor = true;
            this.cheDochazkaTerminal.Properties.Caption = resources.GetString("cheDochazkaTerminal.Properties.Caption");
            this.cheDochazkaTerminal.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cheDochazkaTerminal.Properties.RadioGroupIndex = 1;
            this.cheDochazkaTerminal.Tag = "0";
            this.cheDochazkaTerminal.CheckedChanged += new System.EventHandler(this.cheEditRadioButton_CheckedChanged);
            // 
            // cheDochazkaPrichod
            // 
            resources.ApplyResources(this.cheDochazkaPrichod, "cheDochazkaPrichod");
            this.cheDochazkaPrichod.EditAble = true;
            this.cheDochazkaPrichod.EndEditOnCheckChange = true;
            this.cheDochazkaPrichod.Name = "cheDochazkaPrichod";
            this.cheDochazkaPrichod.Properties.Appearance.BackColor = System.Drawing.Color.Blue;
            this.cheDochazkaPrichod.Properties.Appearance.Options.UseBackColor = true;
            this.cheDochazkaPrichod.Properties.Caption = resources.GetString("cheDochazkaPrichod.Properties.Caption");
            this.cheDochazkaPrichod.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cheDochazkaPrichod.Properties.RadioGroupIndex = 1;
            this.cheDochazkaPrichod.TabStop = false;
            this.cheDochazkaPrichod.Tag = "1";
            this.cheDochazkaPrichod.CheckedChanged += new System.EventHandler(this.cheEditRadioButton_CheckedChanged);
            // 
            // lblCellInfo
            // 
            resources.ApplyResources(this.lblCellInfo, "lblCellInfo");
            this.lblCellInfo.Name = "lblCellInfo";
            // 
            // gdcMod
            // 
            resources.ApplyResources(this.gdcMod, "gdcMod");
            this.gdcMod.EmbeddedNavigator.Name = "";
            this.gdcMod.MainView = this.bgvMod;
            this.gdcMod.Name = "gdcMod";
            this.gdcMod.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bgvMod});
            this.gdcMod.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gdcMod_MouseMove);
            // 
            // bgvMod
            // 
            this.bgvMod.BandPanelRowHeight = 25;
            this.bgvMod.GridControl = this.gdcMod;
            this.bgvMod.IndicatorWidth = 30;
            this.bgvMod.Name = "bgvMod";
            this.bgvMod.OptionsBehavior.Editable = false;
            this.bgvMod.OptionsMenu.EnableColumnMenu = false;
            this.bgvMod.OptionsMenu.EnableFooterMenu = false;
            this.bgvMod.OptionsMenu.EnableGroupPanelMenu = false;
            this.bgvMod.OptionsSelection.MultiSelect = true;
            this.bgvMod.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.bgvMod.OptionsView.ColumnAutoWidth = false;
            this.bgvMod.OptionsView.ShowColumnHeaders = false;
            this.bgvMod.OptionsView.ShowGroupPanel = false;
            this.bgvMod.RowHeight = 25;
            this.bgvMod.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.bgvMod_CustomDrawRowIndicator);
            this.bgvMod.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.bgvMod_CustomDrawCell);
            this.bgvMod.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bgvMod_MouseUp);
            // 
            // ModHodnotaControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblCellInfo);
            this.Controls.Add(this.gdcMod);
            this.Controls.Add(this.tbcButtons);
            this.Name = "ModHodnotaControl";
            ((System.ComponentModel.ISupportInitialize)(this.tbcButtons)).EndInit();
            this.tbcButtons.ResumeLayout(false);
            this.tbpPristup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chePristupZakaz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chePristupVolno.Properties)).EndInit();
            this.tbpAktualizace.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cheAktualizaceZakazano.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheAktualizacePovoleno.Properties)).EndInit();
            this.tbpOtevirani.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cheOteviraniOnlyOtisk.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheOteviraniIkAndOtisk.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheOteviraniIkOrOtisk.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheOteviraniPIN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheOtevizaniKarta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheOteviraniZakaz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheOteviraniVolno.Properties)).EndInit();
            this.tbpDochazka.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cheDochazkaOdchod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheDochazkaTerminal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheDochazkaPrichod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdcMod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgvMod)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl tbcButtons;
        private DevExpress.XtraTab.XtraTabPage tbpPristup;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit chePristupZakaz;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit chePristupVolno;
        private DevExpress.XtraTab.XtraTabPage tbpAktualizace;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit cheAktualizaceZakazano;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit cheAktualizacePovoleno;
        private DevExpress.XtraTab.XtraTabPage tbpOtevirani;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit cheOteviraniOnlyOtisk;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit cheOteviraniIkAndOtisk;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit cheOteviraniIkOrOtisk;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit cheOteviraniPIN;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit cheOtevizaniKarta;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit cheOteviraniZakaz;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit cheOteviraniVolno;
        private DevExpress.XtraTab.XtraTabPage tbpDochazka;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit cheDochazkaOdchod;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit cheDochazkaTerminal;
        private BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit cheDochazkaPrichod;
        private DevExpress.XtraEditors.LabelControl lblCellInfo;
        private BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlGrid gdcMod;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bgvMod;
    }
}
