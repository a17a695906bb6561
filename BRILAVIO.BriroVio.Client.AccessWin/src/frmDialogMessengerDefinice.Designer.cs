namespace BRILAVIO.BriroVio.Client.AccessWin
{
    partial class frmDialogMessengerDefinice
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDialogMessengerDefinice));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.sbtStorno = new DevExpress.XtraEditors.SimpleButton();
            this.sbtDokoncit = new DevExpress.XtraEditors.SimpleButton();
            this.tbcDefinice = new BRILAVIO.Controls.DevExpr.XtraTab.XtraTabControl();
            this.tbpAkceTcpIp = new DevExpress.XtraTab.XtraTabPage();
            this.speAkceTcpIpPort = new BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit();
            this.meAkceTcpIpTelo = new BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit();
            this.lblAkceTcpIpPort = new DevExpress.XtraEditors.LabelControl();
            this.txeAkceTcpIpAdresat = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.lblAkceTcpIpAdresat = new DevExpress.XtraEditors.LabelControl();
            this.tbpZpusobZpracovani = new DevExpress.XtraTab.XtraTabPage();
            this.rgZpusobZpracovani = new BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup();
            this.tbpUdalost = new DevExpress.XtraTab.XtraTabPage();
            this.trlUdalost = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlTree();
            this.tlcUdalostValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tbpObjekt = new DevExpress.XtraTab.XtraTabPage();
            this.trlObjekt = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlTree();
            this.colObjektNazev = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colObjektStav = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rpsIbeStavObjekt = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.cbeTypObjekt = new BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit();
            this.lblTypObjekt = new DevExpress.XtraEditors.LabelControl();
            this.tbpHwStruktura = new DevExpress.XtraTab.XtraTabPage();
            this.cbeTypHW = new BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit();
            this.lblTypOblast = new DevExpress.XtraEditors.LabelControl();
            this.trlHW = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlTree();
            this.colHwNazev = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colHwStav = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tbpZona = new DevExpress.XtraTab.XtraTabPage();
            this.gdcZona = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlGrid();
            this.gdvZona = new BRILAVIO.Controls.DevExpr.XtraGrid.Views.Grid.GridView();
            this.colZonaNazev = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colZonaVstup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colZonaVystup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colZonaOperator = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colZonaPocet = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpsZonaSpePocet = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.tbpAdresovyBod = new DevExpress.XtraTab.XtraTabPage();
            this.trlAdresovyBod = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlTree();
            this.colAdresovyBodNazev = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colAdresovyBodStav = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tbpSpravceZarizeni = new DevExpress.XtraTab.XtraTabPage();
            this.trlSpravceZarizeni = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlTree();
            this.colSpravceZarizeniNazev = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colSpravceZarizeniStav = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tbpCasoveOmezeni = new DevExpress.XtraTab.XtraTabPage();
            this.clbCoDen = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckedListBoxControl();
            this.cheCoDen = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.cheCoDatum = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.lblCoDatumDo = new DevExpress.XtraEditors.LabelControl();
            this.lblCoDatumOd = new DevExpress.XtraEditors.LabelControl();
            this.dteCoDatumDo = new BRILAVIO.Controls.DevExpr.XtraEditors.DateEdit();
            this.lblCoCasDo = new DevExpress.XtraEditors.LabelControl();
            this.lblCoCasOd = new DevExpress.XtraEditors.LabelControl();
            this.tmeCoCasDo = new BRILAVIO.Controls.DevExpr.XtraEditors.TimeEdit();
            this.tmeCoCasOd = new BRILAVIO.Controls.DevExpr.XtraEditors.TimeEdit();
            this.dteCoDatumOd = new BRILAVIO.Controls.DevExpr.XtraEditors.DateEdit();
            this.cheCoCas = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.tbpLogickeVazbyVstupu = new DevExpress.XtraTab.XtraTabPage();
            this.gdcLogickeVazbyVstupu = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlGrid();
            this.gdvLogickeVazbyVstupu = new BRILAVIO.Controls.DevExpr.XtraGrid.Views.Grid.GridView();
            this.colLvvVstup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLvvAdresovyBod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpsLvvCbeAdresovyBod = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.colLvvNegace = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpsLvvCheNegace = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.cbeLogickeVazbyVstupu = new BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit();
            this.lblLvvMultiCon = new DevExpress.XtraEditors.LabelControl();
            this.tbpAkce = new DevExpress.XtraTab.XtraTabPage();
            this.clbAkce = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckedListBoxControl();
            this.tbpAkceAdresovyBod = new DevExpress.XtraTab.XtraTabPage();
            this.gpAkceAbAkce = new BRILAVIO.Controls.DevExpr.XtraEditors.GroupControl();
            this.tmeAkceAbDelka = new BRILAVIO.Controls.DevExpr.XtraEditors.TimeEdit();
            this.cheAkceAb_Vypnout = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.lblAkceAbDelka = new DevExpress.XtraEditors.LabelControl();
            this.cheAkceAb_Zapnout = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.cheAkceAb_Prepnout = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.cheAkceAb_ArVypnout = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.cheAkceAb_ArZapnout = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.gpAkceAbVystup = new BRILAVIO.Controls.DevExpr.XtraEditors.GroupControl();
            this.cheAkceAb_ApbDr1 = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.cheAkceAb_ApbDr2 = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.cheAkceAb_Rele1 = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.cheAkceAb_Rele2 = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.cheAkceAb_Rele3 = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.cheAkceAb_Ok1 = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.cheAkceAb_Ok2 = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            this.cbeAkceAbVystupniZarizeni = new BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit();
            this.lblAkceAbVystupniZarizeni = new DevExpress.XtraEditors.LabelControl();
            this.tbpAkceAplikace = new DevExpress.XtraTab.XtraTabPage();
            this.txeAkceAplikaceParametry = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.lblAkceAplikaceParametry = new DevExpress.XtraEditors.LabelControl();
            this.cbeAkceAplikaceSpustit = new BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit();
            this.lblAkceAplikaceSpustit = new DevExpress.XtraEditors.LabelControl();
            this.lblAkceAplikaceSpustitV = new DevExpress.XtraEditors.LabelControl();
            this.txeAkceAplikaceSpustitV = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.bteAkceAplikaceCil = new BRILAVIO.Controls.DevExpr.XtraEditors.ButtonEdit();
            this.lblAkceAplikaceCil = new DevExpress.XtraEditors.LabelControl();
            this.tbpAkceMail = new DevExpress.XtraTab.XtraTabPage();
            this.meAkceEmailTelo = new BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit();
            this.txeAkceEmailPredmet = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.lblAkceEmailPredmet = new DevExpress.XtraEditors.LabelControl();
            this.txeAkceEmailAdresat = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.lblAkceEmailAdresat = new DevExpress.XtraEditors.LabelControl();
            this.tbpAkcePC = new DevExpress.XtraTab.XtraTabPage();
            this.txeAkceZpravaAdresat = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.meAkceZpravaTelo = new BRILAVIO.Controls.DevExpr.XtraEditors.MemoEdit();
            this.lblAkceZpravaAdresat = new DevExpress.XtraEditors.LabelControl();
            this.sbtPredchozi = new DevExpress.XtraEditors.SimpleButton();
            this.sbtDalsi = new DevExpress.XtraEditors.SimpleButton();
            this.lcDefinice = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditLayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcgDefinice = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciDefinice = new DevExpress.XtraLayout.LayoutControlItem();
            this.barManag = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarManagerEnable(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbcDefinice)).BeginInit();
            this.tbcDefinice.SuspendLayout();
            this.tbpAkceTcpIp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.speAkceTcpIpPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meAkceTcpIpTelo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeAkceTcpIpAdresat.Properties)).BeginInit();
            this.tbpZpusobZpracovani.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgZpusobZpracovani.Properties)).BeginInit();
            this.tbpUdalost.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trlUdalost)).BeginInit();
            this.tbpObjekt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trlObjekt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpsIbeStavObjekt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeTypObjekt.Properties)).BeginInit();
            this.tbpHwStruktura.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbeTypHW.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trlHW)).BeginInit();
            this.tbpZona.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdcZona)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdvZona)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpsZonaSpePocet)).BeginInit();
            this.tbpAdresovyBod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trlAdresovyBod)).BeginInit();
            this.tbpSpravceZarizeni.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trlSpravceZarizeni)).BeginInit();
            this.tbpCasoveOmezeni.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clbCoDen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheCoDen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheCoDatum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCoDatumDo.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCoDatumDo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tmeCoCasDo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tmeCoCasOd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCoDatumOd.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCoDatumOd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheCoCas.Properties)).BeginInit();
            this.tbpLogickeVazbyVstupu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdcLogickeVazbyVstupu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdvLogickeVazbyVstupu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpsLvvCbeAdresovyBod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpsLvvCheNegace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeLogickeVazbyVstupu.Properties)).BeginInit();
            this.tbpAkce.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clbAkce)).BeginInit();
            this.tbpAkceAdresovyBod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gpAkceAbAkce)).BeginInit();
            this.gpAkceAbAkce.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tmeAkceAbDelka.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheAkceAb_Vypnout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheAkceAb_Zapnout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheAkceAb_Prepnout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheAkceAb_ArVypnout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheAkceAb_ArZapnout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpAkceAbVystup)).BeginInit();
            this.gpAkceAbVystup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cheAkceAb_ApbDr1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheAkceAb_ApbDr2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheAkceAb_Rele1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheAkceAb_Rele2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheAkceAb_Rele3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheAkceAb_Ok1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheAkceAb_Ok2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeAkceAbVystupniZarizeni.Properties)).BeginInit();
            this.tbpAkceAplikace.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeAkceAplikaceParametry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeAkceAplikaceSpustit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeAkceAplikaceSpustitV.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteAkceAplikaceCil.Properties)).BeginInit();
            this.tbpAkceMail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.meAkceEmailTelo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeAkceEmailPredmet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeAkceEmailAdresat.Properties)).BeginInit();
            this.tbpAkcePC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeAkceZpravaAdresat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meAkceZpravaTelo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcDefinice)).BeginInit();
            this.lcDefinice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDefinice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDefinice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManag)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.layoutControl.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.layoutControl.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.layoutControl.Size = new System.Drawing.Size(740, 509);
            this.layoutControl.Visible = false;
            this.layoutControlGroup.Size = new System.Drawing.Size(740, 509);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(0, 0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(0, 13);
            this.labelControl1.TabIndex = 0;
            // 
            // sbtStorno
            // 
            this.sbtStorno.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.sbtStorno.Location = new System.Drawing.Point(410, 474);
            this.sbtStorno.Name = "sbtStorno";
            this.sbtStorno.Size = new System.Drawing.Size(75, 23);
            this.sbtStorno.TabIndex = 6;
            this.sbtStorno.Text = "Storno";
            this.sbtStorno.Click += new System.EventHandler(this.Button_Click);
            // 
            // sbtDokoncit
            // 
            this.sbtDokoncit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.sbtDokoncit.Location = new System.Drawing.Point(653, 474);
            this.sbtDokoncit.Name = "sbtDokoncit";
            this.sbtDokoncit.Size = new System.Drawing.Size(75, 23);
            this.sbtDokoncit.TabIndex = 5;
            this.sbtDokoncit.Text = "Dokončit";
            this.sbtDokoncit.Click += new System.EventHandler(this.Button_Click);
            // 
            // tbcDefinice
            // 
            this.tbcDefinice.EditAble = false;
            this.tbcDefinice.Location = new System.Drawing.Point(10, 29);
            this.tbcDefinice.Name = "tbcDefinice";
            this.tbcDefinice.SelectedTabPage = this.tbpAkceAdresovyBod;
            this.tbcDefinice.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.tbcDefinice.Size = new System.Drawing.Size(721, 430);
            this.tbcDefinice.TabIndex = 7;
            this.tbcDefinice.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tbpZpusobZpracovani,
            this.tbpUdalost,
            this.tbpObjekt,
            this.tbpHwStruktura,
            this.tbpZona,
            this.tbpAdresovyBod,
            this.tbpSpravceZarizeni,
            this.tbpCasoveOmezeni,
            this.tbpLogickeVazbyVstupu,
            this.tbpAkce,
            this.tbpAkceAdresovyBod,
            this.tbpAkceAplikace,
            this.tbpAkceMail,
            this.tbpAkcePC,
            this.tbpAkceTcpIp});
            this.tbcDefinice.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tbcDefinice_SelectedPageChanged);
            // 
            // tbpAkceTcpIp
            // 
            this.tbpAkceTcpIp.Controls.Add(this.speAkceTcpIpPort);
            this.tbpAkceTcpIp.Controls.Add(this.meAkceTcpIpTelo);
            this.tbpAkceTcpIp.Controls.Add(this.lblAkceTcpIpPort);
            this.tbpAkceTcpIp.Controls.Add(this.txeAkceTcpIpAdresat);
            this.tbpAkceTcpIp.Controls.Add(this.lblAkceTcpIpAdresat);
            this.tbpAkceTcpIp.ImageIndex = 148;
            this.tbpAkceTcpIp.Name = "tbpAkceTcpIp";
            this.tbpAkceTcpIp.Size = new System.Drawing.Size(712, 421);
            this.tbpAkceTcpIp.Text = "Přeposlání dat po TCP/IP";
            // 
            // speAkceTcpIpPort
            // 
            this.speAkceTcpIpPort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.speAkceTcpIpPort.EditAble = true;
            this.speAkceTcpIpPort.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.speAkceTcpIpPort.EndEditOnTextChange = true;
            this.speAkceTcpIpPort.Location = new System.Drawing.Point(53, 29);
            this.speAkceTcpIpPort.Name = "speAkceTcpIpPort";
            this.speAkceTcpIpPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speAkceTcpIpPort.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.speAkceTcpIpPort.Size = new System.Drawing.Size(656, 20);
            this.speAkceTcpIpPort.TabIndex = 1;
            // 
            // meAkceTcpIpTelo
            // 
            this.meAkceTcpIpTelo.AcceptEditAbleSettingForReadOnly = true;
            this.meAkceTcpIpTelo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.meAkceTcpIpTelo.EditAble = true;
            this.meAkceTcpIpTelo.EndEditOnTextChange = true;
            this.meAkceTcpIpTelo.Location = new System.Drawing.Point(3, 55);
            this.meAkceTcpIpTelo.Name = "meAkceTcpIpTelo";
            this.meAkceTcpIpTelo.Size = new System.Drawing.Size(706, 363);
            this.meAkceTcpIpTelo.TabIndex = 2;
            this.meAkceTcpIpTelo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextControl_MouseDown);
            // 
            // lblAkceTcpIpPort
            // 
            this.lblAkceTcpIpPort.Location = new System.Drawing.Point(3, 32);
            this.lblAkceTcpIpPort.Name = "lblAkceTcpIpPort";
            this.lblAkceTcpIpPort.Size = new System.Drawing.Size(24, 13);
            this.lblAkceTcpIpPort.TabIndex = 30;
            this.lblAkceTcpIpPort.Text = "Port:";
            // 
            // txeAkceTcpIpAdresat
            // 
            this.txeAkceTcpIpAdresat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txeAkceTcpIpAdresat.EditAble = true;
            this.txeAkceTcpIpAdresat.EndEditOnTextChange = true;
            this.txeAkceTcpIpAdresat.Location = new System.Drawing.Point(53, 3);
            this.txeAkceTcpIpAdresat.Name = "txeAkceTcpIpAdresat";
            this.txeAkceTcpIpAdresat.Properties.Mask.EditMask = "000.000.000.000";
            this.txeAkceTcpIpAdresat.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.txeAkceTcpIpAdresat.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txeAkceTcpIpAdresat.Properties.MaxLength = 15;
            this.txeAkceTcpIpAdresat.Size = new System.Drawing.Size(656, 20);
            this.txeAkceTcpIpAdresat.TabIndex = 0;
            // 
            // lblAkceTcpIpAdresat
            // 
            this.lblAkceTcpIpAdresat.Location = new System.Drawing.Point(3, 6);
            this.lblAkceTcpIpAdresat.Name = "lblAkceTcpIpAdresat";
            this.lblAkceTcpIpAdresat.Size = new System.Drawing.Size(30, 13);
            this.lblAkceTcpIpAdresat.TabIndex = 29;
            this.lblAkceTcpIpAdresat.Text = "Komu:";
            // 
            // tbpZpusobZpracovani
            // 
            this.tbpZpusobZpracovani.Controls.Add(this.rgZpusobZpracovani);
            this.tbpZpusobZpracovani.ImageIndex = 149;
            this.tbpZpusobZpracovani.Name = "tbpZpusobZpracovani";
            this.tbpZpusobZpracovani.Size = new System.Drawing.Size(712, 421);
            this.tbpZpusobZpracovani.Text = "Způsob zpracování podmínek";
            // 
            // rgZpusobZpracovani
            // 
            this.rgZpusobZpracovani.Dock = System.Windows.Forms.DockStyle.Top;
            this.rgZpusobZpracovani.EditAble = true;
            this.rgZpusobZpracovani.EditValue = true;
            this.rgZpusobZpracovani.Location = new System.Drawing.Point(0, 0);
            this.rgZpusobZpracovani.Name = "rgZpusobZpracovani";
            this.rgZpusobZpracovani.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgZpusobZpracovani.Properties.Appearance.Options.UseBackColor = true;
            this.rgZpusobZpracovani.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgZpusobZpracovani.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Globální messenger"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "Přímé řízení výstupů")});
            this.rgZpusobZpracovani.Size = new System.Drawing.Size(712, 100);
            this.rgZpusobZpracovani.TabIndex = 0;
            // 
            // tbpUdalost
            // 
            this.tbpUdalost.Controls.Add(this.trlUdalost);
            this.tbpUdalost.ImageIndex = 147;
            this.tbpUdalost.Name = "tbpUdalost";
            this.tbpUdalost.Size = new System.Drawing.Size(712, 421);
            this.tbpUdalost.Text = "Události";
            // 
            // trlUdalost
            // 
            this.trlUdalost.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcUdalostValue});
            this.trlUdalost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trlUdalost.EditAble = false;
            this.trlUdalost.Location = new System.Drawing.Point(0, 0);
            this.trlUdalost.Name = "trlUdalost";
            this.trlUdalost.OptionsBehavior.Editable = false;
            this.trlUdalost.OptionsView.ShowColumns = false;
            this.trlUdalost.OptionsView.ShowHorzLines = false;
            this.trlUdalost.OptionsView.ShowIndicator = false;
            this.trlUdalost.OptionsView.ShowVertLines = false;
            this.trlUdalost.Size = new System.Drawing.Size(712, 421);
            this.trlUdalost.TabIndex = 0;
            this.trlUdalost.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.trlUdalost_CustomNodeCellEdit);
            this.trlUdalost.Click += new System.EventHandler(this.trlUdalost_Click);
            // 
            // tlcUdalostValue
            // 
            this.tlcUdalostValue.Caption = "Udalost";
            this.tlcUdalostValue.FieldName = "Option";
            this.tlcUdalostValue.MinWidth = 27;
            this.tlcUdalostValue.Name = "tlcUdalostValue";
            this.tlcUdalostValue.OptionsColumn.AllowEdit = false;
            this.tlcUdalostValue.OptionsColumn.AllowFocus = false;
            this.tlcUdalostValue.OptionsColumn.AllowMove = false;
            this.tlcUdalostValue.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcUdalostValue.OptionsColumn.AllowSize = false;
            this.tlcUdalostValue.OptionsColumn.AllowSort = false;
            this.tlcUdalostValue.OptionsColumn.FixedWidth = true;
            this.tlcUdalostValue.OptionsColumn.ReadOnly = true;
            this.tlcUdalostValue.OptionsColumn.ShowInCustomizationForm = false;
            this.tlcUdalostValue.Visible = true;
            this.tlcUdalostValue.VisibleIndex = 0;
            this.tlcUdalostValue.Width = 30;
            // 
            // tbpObjekt
            // 
            this.tbpObjekt.Controls.Add(this.trlObjekt);
            this.tbpObjekt.Controls.Add(this.cbeTypObjekt);
            this.tbpObjekt.Controls.Add(this.lblTypObjekt);
            this.tbpObjekt.ImageIndex = 59;
            this.tbpObjekt.Name = "tbpObjekt";
            this.tbpObjekt.Size = new System.Drawing.Size(712, 421);
            this.tbpObjekt.Text = "Objekty";
            // 
            // trlObjekt
            // 
            this.trlObjekt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trlObjekt.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colObjektNazev,
            this.colObjektStav});
            this.trlObjekt.EditAble = true;
            this.trlObjekt.Location = new System.Drawing.Point(0, 29);
            this.trlObjekt.Name = "trlObjekt";
            this.trlObjekt.OptionsMenu.EnableColumnMenu = false;
            this.trlObjekt.OptionsMenu.EnableFooterMenu = false;
            this.trlObjekt.OptionsView.ShowIndicator = false;
            this.trlObjekt.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpsIbeStavObjekt});
            this.trlObjekt.RootValue = null;
            this.trlObjekt.Size = new System.Drawing.Size(712, 392);
            this.trlObjekt.TabIndex = 1;
            this.trlObjekt.ShownEditor += new System.EventHandler(this.Tree_ShownEditor);
            // 
            // colObjektNazev
            // 
            this.colObjektNazev.Caption = "Objekt";
            this.colObjektNazev.FieldName = "Nazev";
            this.colObjektNazev.MinWidth = 27;
            this.colObjektNazev.Name = "colObjektNazev";
            this.colObjektNazev.OptionsColumn.AllowEdit = false;
            this.colObjektNazev.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colObjektNazev.OptionsColumn.ReadOnly = true;
            this.colObjektNazev.OptionsColumn.ShowInCustomizationForm = false;
            this.colObjektNazev.Visible = true;
            this.colObjektNazev.VisibleIndex = 0;
            this.colObjektNazev.Width = 250;
            // 
            // colObjektStav
            // 
            this.colObjektStav.Caption = "Stav";
            this.colObjektStav.FieldName = "Option";
            this.colObjektStav.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colObjektStav.Name = "colObjektStav";
            this.colObjektStav.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colObjektStav.Visible = true;
            this.colObjektStav.VisibleIndex = 1;
            this.colObjektStav.Width = 118;
            // 
            // rpsIbeStavObjekt
            // 
            this.rpsIbeStavObjekt.AutoHeight = false;
            this.rpsIbeStavObjekt.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpsIbeStavObjekt.Name = "rpsIbeStavObjekt";
            // 
            // cbeTypObjekt
            // 
            this.cbeTypObjekt.EditAble = true;
            this.cbeTypObjekt.EndEditOnSelectedValueChange = true;
            this.cbeTypObjekt.Location = new System.Drawing.Point(193, 3);
            this.cbeTypObjekt.Name = "cbeTypObjekt";
            this.cbeTypObjekt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeTypObjekt.Size = new System.Drawing.Size(150, 20);
            this.cbeTypObjekt.TabIndex = 0;
            // 
            // lblTypObjekt
            // 
            this.lblTypObjekt.Location = new System.Drawing.Point(3, 6);
            this.lblTypObjekt.Name = "lblTypObjekt";
            this.lblTypObjekt.Size = new System.Drawing.Size(184, 13);
            this.lblTypObjekt.TabIndex = 11;
            this.lblTypObjekt.Text = "Typ objektů pro organizační strukturu:";
            // 
            // tbpHwStruktura
            // 
            this.tbpHwStruktura.Controls.Add(this.cbeTypHW);
            this.tbpHwStruktura.Controls.Add(this.lblTypOblast);
            this.tbpHwStruktura.Controls.Add(this.trlHW);
            this.tbpHwStruktura.ImageIndex = 79;
            this.tbpHwStruktura.Name = "tbpHwStruktura";
            this.tbpHwStruktura.Size = new System.Drawing.Size(712, 421);
            this.tbpHwStruktura.Text = "HW Struktura";
            // 
            // cbeTypHW
            // 
            this.cbeTypHW.EditAble = true;
            this.cbeTypHW.EndEditOnSelectedValueChange = true;
            this.cbeTypHW.Location = new System.Drawing.Point(73, 3);
            this.cbeTypHW.Name = "cbeTypHW";
            this.cbeTypHW.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeTypHW.Size = new System.Drawing.Size(150, 20);
            this.cbeTypHW.TabIndex = 0;
            // 
            // lblTypOblast
            // 
            this.lblTypOblast.Location = new System.Drawing.Point(3, 6);
            this.lblTypOblast.Name = "lblTypOblast";
            this.lblTypOblast.Size = new System.Drawing.Size(64, 13);
            this.lblTypOblast.TabIndex = 12;
            this.lblTypOblast.Text = "Typ přístupu:";
            // 
            // trlHW
            // 
            this.trlHW.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trlHW.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colHwNazev,
            this.colHwStav});
            this.trlHW.EditAble = true;
            this.trlHW.Location = new System.Drawing.Point(0, 29);
            this.trlHW.Name = "trlHW";
            this.trlHW.OptionsMenu.EnableColumnMenu = false;
            this.trlHW.OptionsMenu.EnableFooterMenu = false;
            this.trlHW.OptionsView.ShowIndicator = false;
            this.trlHW.RootValue = null;
            this.trlHW.Size = new System.Drawing.Size(712, 392);
            this.trlHW.TabIndex = 1;
            this.trlHW.ShownEditor += new System.EventHandler(this.Tree_ShownEditor);
            // 
            // colHwNazev
            // 
            this.colHwNazev.Caption = "Oblast";
            this.colHwNazev.FieldName = "Nazev";
            this.colHwNazev.Name = "colHwNazev";
            this.colHwNazev.OptionsColumn.AllowEdit = false;
            this.colHwNazev.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colHwNazev.OptionsColumn.ReadOnly = true;
            this.colHwNazev.OptionsColumn.ShowInCustomizationForm = false;
            this.colHwNazev.Visible = true;
            this.colHwNazev.VisibleIndex = 0;
            this.colHwNazev.Width = 250;
            // 
            // colHwStav
            // 
            this.colHwStav.Caption = "Stav";
            this.colHwStav.FieldName = "Option";
            this.colHwStav.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colHwStav.Name = "colHwStav";
            this.colHwStav.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colHwStav.Visible = true;
            this.colHwStav.VisibleIndex = 1;
            this.colHwStav.Width = 99;
            // 
            // tbpZona
            // 
            this.tbpZona.Controls.Add(this.gdcZona);
            this.tbpZona.ImageIndex = 77;
            this.tbpZona.Name = "tbpZona";
            this.tbpZona.Size = new System.Drawing.Size(712, 421);
            this.tbpZona.Text = "Zóny";
            // 
            // gdcZona
            // 
            this.gdcZona.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdcZona.Location = new System.Drawing.Point(0, 0);
            this.gdcZona.MainView = this.gdvZona;
            this.gdcZona.Name = "gdcZona";
            this.gdcZona.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpsZonaSpePocet});
            this.gdcZona.Size = new System.Drawing.Size(712, 421);
            this.gdcZona.TabIndex = 0;
            this.gdcZona.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gdvZona});
            // 
            // gdvZona
            // 
            this.gdvZona.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colZonaNazev,
            this.colZonaVstup,
            this.colZonaVystup,
            this.colZonaOperator,
            this.colZonaPocet});
            this.gdvZona.GridControl = this.gdcZona;
            this.gdvZona.Name = "gdvZona";
            this.gdvZona.OptionsMenu.EnableColumnMenu = false;
            this.gdvZona.OptionsMenu.EnableFooterMenu = false;
            this.gdvZona.OptionsMenu.EnableGroupPanelMenu = false;
            this.gdvZona.OptionsView.ShowGroupPanel = false;
            this.gdvZona.OptionsView.ShowIndicator = false;
            // 
            // colZonaNazev
            // 
            this.colZonaNazev.Caption = "Název";
            this.colZonaNazev.FieldName = "Nazev";
            this.colZonaNazev.Name = "colZonaNazev";
            this.colZonaNazev.OptionsColumn.AllowEdit = false;
            this.colZonaNazev.OptionsColumn.AllowFocus = false;
            this.colZonaNazev.OptionsColumn.AllowMove = false;
            this.colZonaNazev.OptionsColumn.ReadOnly = true;
            this.colZonaNazev.OptionsColumn.ShowInCustomizationForm = false;
            this.colZonaNazev.Visible = true;
            this.colZonaNazev.VisibleIndex = 0;
            this.colZonaNazev.Width = 200;
            // 
            // colZonaVstup
            // 
            this.colZonaVstup.Caption = "Vstup";
            this.colZonaVstup.FieldName = "Vstup";
            this.colZonaVstup.Name = "colZonaVstup";
            this.colZonaVstup.OptionsColumn.AllowMove = false;
            this.colZonaVstup.OptionsColumn.ShowInCustomizationForm = false;
            this.colZonaVstup.Visible = true;
            this.colZonaVstup.VisibleIndex = 1;
            this.colZonaVstup.Width = 100;
            // 
            // colZonaVystup
            // 
            this.colZonaVystup.Caption = "Výstup";
            this.colZonaVystup.FieldName = "Vystup";
            this.colZonaVystup.Name = "colZonaVystup";
            this.colZonaVystup.OptionsColumn.AllowMove = false;
            this.colZonaVystup.OptionsColumn.ShowInCustomizationForm = false;
            this.colZonaVystup.Visible = true;
            this.colZonaVystup.VisibleIndex = 2;
            this.colZonaVystup.Width = 100;
            // 
            // colZonaOperator
            // 
            this.colZonaOperator.Caption = "Operátor";
            this.colZonaOperator.FieldName = "ItemOperator";
            this.colZonaOperator.Name = "colZonaOperator";
            this.colZonaOperator.OptionsColumn.AllowMove = false;
            this.colZonaOperator.OptionsColumn.ShowInCustomizationForm = false;
            this.colZonaOperator.Visible = true;
            this.colZonaOperator.VisibleIndex = 3;
            this.colZonaOperator.Width = 100;
            // 
            // colZonaPocet
            // 
            this.colZonaPocet.Caption = "Počet";
            this.colZonaPocet.ColumnEdit = this.rpsZonaSpePocet;
            this.colZonaPocet.FieldName = "Pocet";
            this.colZonaPocet.Name = "colZonaPocet";
            this.colZonaPocet.OptionsColumn.AllowMove = false;
            this.colZonaPocet.OptionsColumn.ShowInCustomizationForm = false;
            this.colZonaPocet.Visible = true;
            this.colZonaPocet.VisibleIndex = 4;
            this.colZonaPocet.Width = 100;
            // 
            // rpsZonaSpePocet
            // 
            this.rpsZonaSpePocet.AutoHeight = false;
            this.rpsZonaSpePocet.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpsZonaSpePocet.IsFloatValue = false;
            this.rpsZonaSpePocet.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.rpsZonaSpePocet.Name = "rpsZonaSpePocet";
            this.rpsZonaSpePocet.EditValueChanged += new System.EventHandler(this.RepositoryItem_EditValueChanged);
            // 
            // tbpAdresovyBod
            // 
            this.tbpAdresovyBod.Controls.Add(this.trlAdresovyBod);
            this.tbpAdresovyBod.ImageIndex = 68;
            this.tbpAdresovyBod.Name = "tbpAdresovyBod";
            this.tbpAdresovyBod.Size = new System.Drawing.Size(712, 421);
            this.tbpAdresovyBod.Text = "Adresové body";
            // 
            // trlAdresovyBod
            // 
            this.trlAdresovyBod.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colAdresovyBodNazev,
            this.colAdresovyBodStav});
            this.trlAdresovyBod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trlAdresovyBod.EditAble = true;
            this.trlAdresovyBod.Location = new System.Drawing.Point(0, 0);
            this.trlAdresovyBod.Name = "trlAdresovyBod";
            this.trlAdresovyBod.OptionsMenu.EnableColumnMenu = false;
            this.trlAdresovyBod.OptionsMenu.EnableFooterMenu = false;
            this.trlAdresovyBod.OptionsView.ShowIndicator = false;
            this.trlAdresovyBod.RootValue = null;
            this.trlAdresovyBod.Size = new System.Drawing.Size(712, 421);
            this.trlAdresovyBod.TabIndex = 0;
            this.trlAdresovyBod.ShownEditor += new System.EventHandler(this.Tree_ShownEditor);
            // 
            // colAdresovyBodNazev
            // 
            this.colAdresovyBodNazev.Caption = "Oblast";
            this.colAdresovyBodNazev.FieldName = "Nazev";
            this.colAdresovyBodNazev.Name = "colAdresovyBodNazev";
            this.colAdresovyBodNazev.OptionsColumn.AllowEdit = false;
            this.colAdresovyBodNazev.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colAdresovyBodNazev.OptionsColumn.ReadOnly = true;
            this.colAdresovyBodNazev.OptionsColumn.ShowInCustomizationForm = false;
            this.colAdresovyBodNazev.Visible = true;
            this.colAdresovyBodNazev.VisibleIndex = 0;
            this.colAdresovyBodNazev.Width = 250;
            // 
            // colAdresovyBodStav
            // 
            this.colAdresovyBodStav.Caption = "Stav";
            this.colAdresovyBodStav.FieldName = "Option";
            this.colAdresovyBodStav.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAdresovyBodStav.Name = "colAdresovyBodStav";
            this.colAdresovyBodStav.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colAdresovyBodStav.Visible = true;
            this.colAdresovyBodStav.VisibleIndex = 1;
            this.colAdresovyBodStav.Width = 99;
            // 
            // tbpSpravceZarizeni
            // 
            this.tbpSpravceZarizeni.Controls.Add(this.trlSpravceZarizeni);
            this.tbpSpravceZarizeni.ImageIndex = 65;
            this.tbpSpravceZarizeni.Name = "tbpSpravceZarizeni";
            this.tbpSpravceZarizeni.Size = new System.Drawing.Size(712, 421);
            this.tbpSpravceZarizeni.Text = "Správci zařízení";
            // 
            // trlSpravceZarizeni
            // 
            this.trlSpravceZarizeni.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colSpravceZarizeniNazev,
            this.colSpravceZarizeniStav});
            this.trlSpravceZarizeni.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trlSpravceZarizeni.EditAble = true;
            this.trlSpravceZarizeni.Location = new System.Drawing.Point(0, 0);
            this.trlSpravceZarizeni.Name = "trlSpravceZarizeni";
            this.trlSpravceZarizeni.OptionsMenu.EnableColumnMenu = false;
            this.trlSpravceZarizeni.OptionsMenu.EnableFooterMenu = false;
            this.trlSpravceZarizeni.OptionsView.ShowIndicator = false;
            this.trlSpravceZarizeni.RootValue = null;
            this.trlSpravceZarizeni.Size = new System.Drawing.Size(712, 421);
            this.trlSpravceZarizeni.TabIndex = 0;
            this.trlSpravceZarizeni.ShownEditor += new System.EventHandler(this.Tree_ShownEditor);
            // 
            // colSpravceZarizeniNazev
            // 
            this.colSpravceZarizeniNazev.Caption = "Oblast";
            this.colSpravceZarizeniNazev.FieldName = "Nazev";
            this.colSpravceZarizeniNazev.Name = "colSpravceZarizeniNazev";
            this.colSpravceZarizeniNazev.OptionsColumn.AllowEdit = false;
            this.colSpravceZarizeniNazev.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colSpravceZarizeniNazev.OptionsColumn.ReadOnly = true;
            this.colSpravceZarizeniNazev.OptionsColumn.ShowInCustomizationForm = false;
            this.colSpravceZarizeniNazev.Visible = true;
            this.colSpravceZarizeniNazev.VisibleIndex = 0;
            this.colSpravceZarizeniNazev.Width = 250;
            // 
            // colSpravceZarizeniStav
            // 
            this.colSpravceZarizeniStav.Caption = "Stav";
            this.colSpravceZarizeniStav.FieldName = "Option";
            this.colSpravceZarizeniStav.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSpravceZarizeniStav.Name = "colSpravceZarizeniStav";
            this.colSpravceZarizeniStav.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colSpravceZarizeniStav.Visible = true;
            this.colSpravceZarizeniStav.VisibleIndex = 1;
            this.colSpravceZarizeniStav.Width = 99;
            // 
            // tbpCasoveOmezeni
            // 
            this.tbpCasoveOmezeni.Controls.Add(this.clbCoDen);
            this.tbpCasoveOmezeni.Controls.Add(this.cheCoDen);
            this.tbpCasoveOmezeni.Controls.Add(this.cheCoDatum);
            this.tbpCasoveOmezeni.Controls.Add(this.lblCoDatumDo);
            this.tbpCasoveOmezeni.Controls.Add(this.lblCoDatumOd);
            this.tbpCasoveOmezeni.Controls.Add(this.dteCoDatumDo);
            this.tbpCasoveOmezeni.Controls.Add(this.lblCoCasDo);
            this.tbpCasoveOmezeni.Controls.Add(this.lblCoCasOd);
            this.tbpCasoveOmezeni.Controls.Add(this.tmeCoCasDo);
            this.tbpCasoveOmezeni.Controls.Add(this.tmeCoCasOd);
            this.tbpCasoveOmezeni.Controls.Add(this.dteCoDatumOd);
            this.tbpCasoveOmezeni.Controls.Add(this.cheCoCas);
            this.tbpCasoveOmezeni.ImageIndex = 132;
            this.tbpCasoveOmezeni.Name = "tbpCasoveOmezeni";
            this.tbpCasoveOmezeni.Size = new System.Drawing.Size(712, 421);
            this.tbpCasoveOmezeni.Text = "Časová omezení";
            // 
            // clbCoDen
            // 
            this.clbCoDen.CheckOnClick = true;
            this.clbCoDen.EditAble = true;
            this.clbCoDen.EditValue = "00000000000";
            this.clbCoDen.Enabled = false;
            this.clbCoDen.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Pondělí"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Úterý"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Středa"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Čtvrtek"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Pátek"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Sobota"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Neděle"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Svátek"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("S1"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("S2"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("S3")});
            this.clbCoDen.Location = new System.Drawing.Point(349, 28);
            this.clbCoDen.MultiColumn = true;
            this.clbCoDen.Name = "clbCoDen";
            this.clbCoDen.Size = new System.Drawing.Size(150, 121);
            this.clbCoDen.TabIndex = 7;
            // 
            // cheCoDen
            // 
            this.cheCoDen.EditAble = true;
            this.cheCoDen.EndEditOnCheckChange = true;
            this.cheCoDen.Location = new System.Drawing.Point(347, 3);
            this.cheCoDen.Name = "cheCoDen";
            this.cheCoDen.Properties.Caption = "Den v týdnu";
            this.cheCoDen.Size = new System.Drawing.Size(152, 19);
            this.cheCoDen.TabIndex = 6;
            // 
            // cheCoDatum
            // 
            this.cheCoDatum.EditAble = true;
            this.cheCoDatum.EndEditOnCheckChange = true;
            this.cheCoDatum.Location = new System.Drawing.Point(9, 3);
            this.cheCoDatum.Name = "cheCoDatum";
            this.cheCoDatum.Properties.Caption = "Datum";
            this.cheCoDatum.Size = new System.Drawing.Size(75, 19);
            this.cheCoDatum.TabIndex = 0;
            // 
            // lblCoDatumDo
            // 
            this.lblCoDatumDo.Location = new System.Drawing.Point(11, 57);
            this.lblCoDatumDo.Name = "lblCoDatumDo";
            this.lblCoDatumDo.Size = new System.Drawing.Size(17, 13);
            this.lblCoDatumDo.TabIndex = 17;
            this.lblCoDatumDo.Text = "Do:";
            // 
            // lblCoDatumOd
            // 
            this.lblCoDatumOd.Location = new System.Drawing.Point(11, 31);
            this.lblCoDatumOd.Name = "lblCoDatumOd";
            this.lblCoDatumOd.Size = new System.Drawing.Size(18, 13);
            this.lblCoDatumOd.TabIndex = 16;
            this.lblCoDatumOd.Text = "Od:";
            // 
            // dteCoDatumDo
            // 
            this.dteCoDatumDo.EditAble = true;
            this.dteCoDatumDo.EditValue = null;
            this.dteCoDatumDo.Enabled = false;
            this.dteCoDatumDo.EndEditOnDateTimeChange = true;
            this.dteCoDatumDo.Location = new System.Drawing.Point(35, 54);
            this.dteCoDatumDo.Name = "dteCoDatumDo";
            this.dteCoDatumDo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.dteCoDatumDo.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteCoDatumDo.Size = new System.Drawing.Size(100, 20);
            this.dteCoDatumDo.TabIndex = 2;
            this.dteCoDatumDo.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.dteCoDatum_ButtonClick);
            // 
            // lblCoCasDo
            // 
            this.lblCoCasDo.Location = new System.Drawing.Point(180, 57);
            this.lblCoCasDo.Name = "lblCoCasDo";
            this.lblCoCasDo.Size = new System.Drawing.Size(17, 13);
            this.lblCoCasDo.TabIndex = 14;
            this.lblCoCasDo.Text = "Do:";
            // 
            // lblCoCasOd
            // 
            this.lblCoCasOd.Location = new System.Drawing.Point(180, 31);
            this.lblCoCasOd.Name = "lblCoCasOd";
            this.lblCoCasOd.Size = new System.Drawing.Size(18, 13);
            this.lblCoCasOd.TabIndex = 13;
            this.lblCoCasOd.Text = "Od:";
            // 
            // tmeCoCasDo
            // 
            this.tmeCoCasDo.EditAble = true;
            this.tmeCoCasDo.EditValue = new System.DateTime(2008, 4, 28, 0, 0, 0, 0);
            this.tmeCoCasDo.Enabled = false;
            this.tmeCoCasDo.Location = new System.Drawing.Point(204, 54);
            this.tmeCoCasDo.Name = "tmeCoCasDo";
            this.tmeCoCasDo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tmeCoCasDo.Properties.Mask.EditMask = "HH:mm:ss";
            this.tmeCoCasDo.Size = new System.Drawing.Size(100, 20);
            this.tmeCoCasDo.TabIndex = 5;
            // 
            // tmeCoCasOd
            // 
            this.tmeCoCasOd.EditAble = true;
            this.tmeCoCasOd.EditValue = new System.DateTime(2008, 4, 28, 0, 0, 0, 0);
            this.tmeCoCasOd.Enabled = false;
            this.tmeCoCasOd.Location = new System.Drawing.Point(204, 28);
            this.tmeCoCasOd.Name = "tmeCoCasOd";
            this.tmeCoCasOd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tmeCoCasOd.Properties.Mask.EditMask = "HH:mm:ss";
            this.tmeCoCasOd.Size = new System.Drawing.Size(100, 20);
            this.tmeCoCasOd.TabIndex = 4;
            // 
            // dteCoDatumOd
            // 
            this.dteCoDatumOd.EditAble = true;
            this.dteCoDatumOd.EditValue = null;
            this.dteCoDatumOd.Enabled = false;
            this.dteCoDatumOd.EndEditOnDateTimeChange = true;
            this.dteCoDatumOd.Location = new System.Drawing.Point(35, 28);
            this.dteCoDatumOd.Name = "dteCoDatumOd";
            this.dteCoDatumOd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.dteCoDatumOd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteCoDatumOd.Size = new System.Drawing.Size(100, 20);
            this.dteCoDatumOd.TabIndex = 1;
            this.dteCoDatumOd.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.dteCoDatum_ButtonClick);
            // 
            // cheCoCas
            // 
            this.cheCoCas.EditAble = true;
            this.cheCoCas.EndEditOnCheckChange = true;
            this.cheCoCas.Location = new System.Drawing.Point(178, 3);
            this.cheCoCas.Name = "cheCoCas";
            this.cheCoCas.Properties.Caption = "Čas";
            this.cheCoCas.Size = new System.Drawing.Size(75, 19);
            this.cheCoCas.TabIndex = 3;
            // 
            // tbpLogickeVazbyVstupu
            // 
            this.tbpLogickeVazbyVstupu.Controls.Add(this.gdcLogickeVazbyVstupu);
            this.tbpLogickeVazbyVstupu.Controls.Add(this.cbeLogickeVazbyVstupu);
            this.tbpLogickeVazbyVstupu.Controls.Add(this.lblLvvMultiCon);
            this.tbpLogickeVazbyVstupu.ImageIndex = 147;
            this.tbpLogickeVazbyVstupu.Name = "tbpLogickeVazbyVstupu";
            this.tbpLogickeVazbyVstupu.Size = new System.Drawing.Size(712, 421);
            this.tbpLogickeVazbyVstupu.Text = "Logické vazby vstupů";
            // 
            // gdcLogickeVazbyVstupu
            // 
            this.gdcLogickeVazbyVstupu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gdcLogickeVazbyVstupu.Location = new System.Drawing.Point(0, 29);
            this.gdcLogickeVazbyVstupu.MainView = this.gdvLogickeVazbyVstupu;
            this.gdcLogickeVazbyVstupu.Name = "gdcLogickeVazbyVstupu";
            this.gdcLogickeVazbyVstupu.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpsLvvCbeAdresovyBod,
            this.rpsLvvCheNegace});
            this.gdcLogickeVazbyVstupu.Size = new System.Drawing.Size(712, 392);
            this.gdcLogickeVazbyVstupu.TabIndex = 1;
            this.gdcLogickeVazbyVstupu.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gdvLogickeVazbyVstupu});
            // 
            // gdvLogickeVazbyVstupu
            // 
            this.gdvLogickeVazbyVstupu.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colLvvVstup,
            this.colLvvAdresovyBod,
            this.colLvvNegace});
            this.gdvLogickeVazbyVstupu.GridControl = this.gdcLogickeVazbyVstupu;
            this.gdvLogickeVazbyVstupu.IndicatorWidth = 20;
            this.gdvLogickeVazbyVstupu.Name = "gdvLogickeVazbyVstupu";
            this.gdvLogickeVazbyVstupu.OptionsMenu.EnableColumnMenu = false;
            this.gdvLogickeVazbyVstupu.OptionsMenu.EnableFooterMenu = false;
            this.gdvLogickeVazbyVstupu.OptionsMenu.EnableGroupPanelMenu = false;
            this.gdvLogickeVazbyVstupu.OptionsView.ShowGroupPanel = false;
            this.gdvLogickeVazbyVstupu.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gdvLogickeVazbyVstupu_CustomDrawRowIndicator);
            // 
            // colLvvVstup
            // 
            this.colLvvVstup.Caption = "Vstup";
            this.colLvvVstup.FieldName = "Vstup";
            this.colLvvVstup.Name = "colLvvVstup";
            this.colLvvVstup.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colLvvVstup.OptionsColumn.AllowMove = false;
            this.colLvvVstup.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colLvvVstup.OptionsColumn.ShowInCustomizationForm = false;
            this.colLvvVstup.OptionsFilter.AllowAutoFilter = false;
            this.colLvvVstup.OptionsFilter.AllowFilter = false;
            this.colLvvVstup.Visible = true;
            this.colLvvVstup.VisibleIndex = 0;
            this.colLvvVstup.Width = 100;
            // 
            // colLvvAdresovyBod
            // 
            this.colLvvAdresovyBod.Caption = "Adresový bod";
            this.colLvvAdresovyBod.ColumnEdit = this.rpsLvvCbeAdresovyBod;
            this.colLvvAdresovyBod.FieldName = "IdAdresovyBod";
            this.colLvvAdresovyBod.Name = "colLvvAdresovyBod";
            this.colLvvAdresovyBod.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colLvvAdresovyBod.OptionsColumn.AllowMove = false;
            this.colLvvAdresovyBod.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colLvvAdresovyBod.OptionsColumn.ShowInCustomizationForm = false;
            this.colLvvAdresovyBod.OptionsFilter.AllowAutoFilter = false;
            this.colLvvAdresovyBod.OptionsFilter.AllowFilter = false;
            this.colLvvAdresovyBod.Visible = true;
            this.colLvvAdresovyBod.VisibleIndex = 1;
            this.colLvvAdresovyBod.Width = 100;
            // 
            // rpsLvvCbeAdresovyBod
            // 
            this.rpsLvvCbeAdresovyBod.AutoHeight = false;
            this.rpsLvvCbeAdresovyBod.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpsLvvCbeAdresovyBod.Name = "rpsLvvCbeAdresovyBod";
            this.rpsLvvCbeAdresovyBod.EditValueChanged += new System.EventHandler(this.RepositoryItem_EditValueChanged);
            // 
            // colLvvNegace
            // 
            this.colLvvNegace.Caption = "Negace";
            this.colLvvNegace.ColumnEdit = this.rpsLvvCheNegace;
            this.colLvvNegace.FieldName = "Negace";
            this.colLvvNegace.Name = "colLvvNegace";
            this.colLvvNegace.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colLvvNegace.OptionsColumn.AllowMove = false;
            this.colLvvNegace.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colLvvNegace.OptionsColumn.ShowInCustomizationForm = false;
            this.colLvvNegace.OptionsFilter.AllowAutoFilter = false;
            this.colLvvNegace.OptionsFilter.AllowFilter = false;
            this.colLvvNegace.Visible = true;
            this.colLvvNegace.VisibleIndex = 2;
            this.colLvvNegace.Width = 100;
            // 
            // rpsLvvCheNegace
            // 
            this.rpsLvvCheNegace.AllowGrayed = true;
            this.rpsLvvCheNegace.AutoHeight = false;
            this.rpsLvvCheNegace.Name = "rpsLvvCheNegace";
            this.rpsLvvCheNegace.EditValueChanged += new System.EventHandler(this.RepositoryItem_EditValueChanged);
            // 
            // cbeLogickeVazbyVstupu
            // 
            this.cbeLogickeVazbyVstupu.EditAble = true;
            this.cbeLogickeVazbyVstupu.EndEditOnSelectedValueChange = true;
            this.cbeLogickeVazbyVstupu.Location = new System.Drawing.Point(87, 3);
            this.cbeLogickeVazbyVstupu.Name = "cbeLogickeVazbyVstupu";
            this.cbeLogickeVazbyVstupu.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeLogickeVazbyVstupu.Size = new System.Drawing.Size(150, 20);
            this.cbeLogickeVazbyVstupu.TabIndex = 0;
            // 
            // lblLvvMultiCon
            // 
            this.lblLvvMultiCon.Location = new System.Drawing.Point(9, 6);
            this.lblLvvMultiCon.Name = "lblLvvMultiCon";
            this.lblLvvMultiCon.Size = new System.Drawing.Size(72, 13);
            this.lblLvvMultiCon.TabIndex = 16;
            this.lblLvvMultiCon.Text = "Řídící MultiCon:";
            // 
            // tbpAkce
            // 
            this.tbpAkce.Controls.Add(this.clbAkce);
            this.tbpAkce.ImageIndex = 148;
            this.tbpAkce.Name = "tbpAkce";
            this.tbpAkce.Size = new System.Drawing.Size(712, 421);
            this.tbpAkce.Text = "Akce";
            // 
            // clbAkce
            // 
            this.clbAkce.CheckOnClick = true;
            this.clbAkce.EditAble = true;
            this.clbAkce.EditValue = "00000";
            this.clbAkce.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Akce na adresový bod"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Spustit aplikaci"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Zaslání emailu"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Zaslání zprávy na PC"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Přeposlání dat po TCP/IP")});
            this.clbAkce.Location = new System.Drawing.Point(3, 3);
            this.clbAkce.MultiColumn = true;
            this.clbAkce.Name = "clbAkce";
            this.clbAkce.Size = new System.Drawing.Size(150, 87);
            this.clbAkce.TabIndex = 0;
            // 
            // tbpAkceAdresovyBod
            // 
            this.tbpAkceAdresovyBod.Controls.Add(this.gpAkceAbAkce);
            this.tbpAkceAdresovyBod.Controls.Add(this.gpAkceAbVystup);
            this.tbpAkceAdresovyBod.Controls.Add(this.cbeAkceAbVystupniZarizeni);
            this.tbpAkceAdresovyBod.Controls.Add(this.lblAkceAbVystupniZarizeni);
            this.tbpAkceAdresovyBod.ImageIndex = 148;
            this.tbpAkceAdresovyBod.Name = "tbpAkceAdresovyBod";
            this.tbpAkceAdresovyBod.Size = new System.Drawing.Size(712, 421);
            this.tbpAkceAdresovyBod.Text = "Akce na adresový bod";
            // 
            // gpAkceAbAkce
            // 
            this.gpAkceAbAkce.Controls.Add(this.tmeAkceAbDelka);
            this.gpAkceAbAkce.Controls.Add(this.cheAkceAb_Vypnout);
            this.gpAkceAbAkce.Controls.Add(this.lblAkceAbDelka);
            this.gpAkceAbAkce.Controls.Add(this.cheAkceAb_Zapnout);
            this.gpAkceAbAkce.Controls.Add(this.cheAkceAb_Prepnout);
            this.gpAkceAbAkce.Controls.Add(this.cheAkceAb_ArVypnout);
            this.gpAkceAbAkce.Controls.Add(this.cheAkceAb_ArZapnout);
            this.gpAkceAbAkce.EditAble = false;
            this.gpAkceAbAkce.Location = new System.Drawing.Point(3, 235);
            this.gpAkceAbAkce.Name = "gpAkceAbAkce";
            this.gpAkceAbAkce.Size = new System.Drawing.Size(240, 152);
            this.gpAkceAbAkce.TabIndex = 2;
            this.gpAkceAbAkce.Text = "Akce";
            // 
            // tmeAkceAbDelka
            // 
            this.tmeAkceAbDelka.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tmeAkceAbDelka.EditAble = false;
            this.tmeAkceAbDelka.EditValue = new System.DateTime(2008, 4, 28, 0, 0, 0, 0);
            this.tmeAkceAbDelka.Enabled = false;
            this.tmeAkceAbDelka.Location = new System.Drawing.Point(166, 48);
            this.tmeAkceAbDelka.Name = "tmeAkceAbDelka";
            this.tmeAkceAbDelka.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tmeAkceAbDelka.Properties.Mask.EditMask = "HH:mm:ss";
            this.tmeAkceAbDelka.Properties.ReadOnly = true;
            this.tmeAkceAbDelka.Size = new System.Drawing.Size(69, 20);
            this.tmeAkceAbDelka.TabIndex = 5;
            // 
            // cheAkceAb_Vypnout
            // 
            this.cheAkceAb_Vypnout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cheAkceAb_Vypnout.EditAble = false;
            this.cheAkceAb_Vypnout.EditValue = true;
            this.cheAkceAb_Vypnout.EndEditOnCheckChange = true;
            this.cheAkceAb_Vypnout.Location = new System.Drawing.Point(5, 23);
            this.cheAkceAb_Vypnout.Name = "cheAkceAb_Vypnout";
            this.cheAkceAb_Vypnout.Properties.Caption = "Vypnout";
            this.cheAkceAb_Vypnout.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cheAkceAb_Vypnout.Properties.RadioGroupIndex = 2;
            this.cheAkceAb_Vypnout.Properties.ReadOnly = true;
            this.cheAkceAb_Vypnout.Size = new System.Drawing.Size(230, 19);
            this.cheAkceAb_Vypnout.TabIndex = 0;
            this.cheAkceAb_Vypnout.Tag = "0";
            this.cheAkceAb_Vypnout.CheckedChanged += new System.EventHandler(this.AkceAb_Akce_CheckedChanged);
            // 
            // lblAkceAbDelka
            // 
            this.lblAkceAbDelka.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAkceAbDelka.Location = new System.Drawing.Point(130, 51);
            this.lblAkceAbDelka.Name = "lblAkceAbDelka";
            this.lblAkceAbDelka.Size = new System.Drawing.Size(29, 13);
            this.lblAkceAbDelka.TabIndex = 18;
            this.lblAkceAbDelka.Text = "Doba:";
            // 
            // cheAkceAb_Zapnout
            // 
            this.cheAkceAb_Zapnout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cheAkceAb_Zapnout.EditAble = false;
            this.cheAkceAb_Zapnout.EndEditOnCheckChange = true;
            this.cheAkceAb_Zapnout.Location = new System.Drawing.Point(6, 48);
            this.cheAkceAb_Zapnout.Name = "cheAkceAb_Zapnout";
            this.cheAkceAb_Zapnout.Properties.Caption = "Zapnout";
            this.cheAkceAb_Zapnout.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cheAkceAb_Zapnout.Properties.RadioGroupIndex = 2;
            this.cheAkceAb_Zapnout.Properties.ReadOnly = true;
            this.cheAkceAb_Zapnout.Size = new System.Drawing.Size(119, 19);
            this.cheAkceAb_Zapnout.TabIndex = 1;
            this.cheAkceAb_Zapnout.TabStop = false;
            this.cheAkceAb_Zapnout.Tag = "1";
            this.cheAkceAb_Zapnout.CheckedChanged += new System.EventHandler(this.AkceAb_Akce_CheckedChanged);
            // 
            // cheAkceAb_Prepnout
            // 
            this.cheAkceAb_Prepnout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cheAkceAb_Prepnout.EditAble = false;
            this.cheAkceAb_Prepnout.EndEditOnCheckChange = true;
            this.cheAkceAb_Prepnout.Location = new System.Drawing.Point(6, 73);
            this.cheAkceAb_Prepnout.Name = "cheAkceAb_Prepnout";
            this.cheAkceAb_Prepnout.Properties.Caption = "Přepnout";
            this.cheAkceAb_Prepnout.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cheAkceAb_Prepnout.Properties.RadioGroupIndex = 2;
            this.cheAkceAb_Prepnout.Properties.ReadOnly = true;
            this.cheAkceAb_Prepnout.Size = new System.Drawing.Size(230, 19);
            this.cheAkceAb_Prepnout.TabIndex = 2;
            this.cheAkceAb_Prepnout.TabStop = false;
            this.cheAkceAb_Prepnout.Tag = "2";
            this.cheAkceAb_Prepnout.CheckedChanged += new System.EventHandler(this.AkceAb_Akce_CheckedChanged);
            // 
            // cheAkceAb_ArVypnout
            // 
            this.cheAkceAb_ArVypnout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cheAkceAb_ArVypnout.EditAble = false;
            this.cheAkceAb_ArVypnout.EndEditOnCheckChange = true;
            this.cheAkceAb_ArVypnout.Location = new System.Drawing.Point(5, 98);
            this.cheAkceAb_ArVypnout.Name = "cheAkceAb_ArVypnout";
            this.cheAkceAb_ArVypnout.Properties.Caption = "Automatický režim vypnout";
            this.cheAkceAb_ArVypnout.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cheAkceAb_ArVypnout.Properties.RadioGroupIndex = 2;
            this.cheAkceAb_ArVypnout.Properties.ReadOnly = true;
            this.cheAkceAb_ArVypnout.Size = new System.Drawing.Size(230, 19);
            this.cheAkceAb_ArVypnout.TabIndex = 3;
            this.cheAkceAb_ArVypnout.TabStop = false;
            this.cheAkceAb_ArVypnout.Tag = "3";
            this.cheAkceAb_ArVypnout.CheckedChanged += new System.EventHandler(this.AkceAb_Akce_CheckedChanged);
            // 
            // cheAkceAb_ArZapnout
            // 
            this.cheAkceAb_ArZapnout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cheAkceAb_ArZapnout.EditAble = false;
            this.cheAkceAb_ArZapnout.EndEditOnCheckChange = true;
            this.cheAkceAb_ArZapnout.Location = new System.Drawing.Point(5, 123);
            this.cheAkceAb_ArZapnout.Name = "cheAkceAb_ArZapnout";
            this.cheAkceAb_ArZapnout.Properties.Caption = "Automatický režim zapnout";
            this.cheAkceAb_ArZapnout.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cheAkceAb_ArZapnout.Properties.RadioGroupIndex = 2;
            this.cheAkceAb_ArZapnout.Properties.ReadOnly = true;
            this.cheAkceAb_ArZapnout.Size = new System.Drawing.Size(230, 19);
            this.cheAkceAb_ArZapnout.TabIndex = 4;
            this.cheAkceAb_ArZapnout.TabStop = false;
            this.cheAkceAb_ArZapnout.Tag = "4";
            this.cheAkceAb_ArZapnout.CheckedChanged += new System.EventHandler(this.AkceAb_Akce_CheckedChanged);
            // 
            // gpAkceAbVystup
            // 
            this.gpAkceAbVystup.Controls.Add(this.cheAkceAb_ApbDr1);
            this.gpAkceAbVystup.Controls.Add(this.cheAkceAb_ApbDr2);
            this.gpAkceAbVystup.Controls.Add(this.cheAkceAb_Rele1);
            this.gpAkceAbVystup.Controls.Add(this.cheAkceAb_Rele2);
            this.gpAkceAbVystup.Controls.Add(this.cheAkceAb_Rele3);
            this.gpAkceAbVystup.Controls.Add(this.cheAkceAb_Ok1);
            this.gpAkceAbVystup.Controls.Add(this.cheAkceAb_Ok2);
            this.gpAkceAbVystup.EditAble = false;
            this.gpAkceAbVystup.Location = new System.Drawing.Point(3, 29);
            this.gpAkceAbVystup.Name = "gpAkceAbVystup";
            this.gpAkceAbVystup.Size = new System.Drawing.Size(240, 200);
            this.gpAkceAbVystup.TabIndex = 1;
            this.gpAkceAbVystup.Text = "Výstup";
            // 
            // cheAkceAb_ApbDr1
            // 
            this.cheAkceAb_ApbDr1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cheAkceAb_ApbDr1.EditAble = false;
            this.cheAkceAb_ApbDr1.EndEditOnCheckChange = true;
            this.cheAkceAb_ApbDr1.Location = new System.Drawing.Point(5, 148);
            this.cheAkceAb_ApbDr1.Name = "cheAkceAb_ApbDr1";
            this.cheAkceAb_ApbDr1.Properties.Caption = "Antipassback pro dveře 1";
            this.cheAkceAb_ApbDr1.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cheAkceAb_ApbDr1.Properties.RadioGroupIndex = 1;
            this.cheAkceAb_ApbDr1.Properties.ReadOnly = true;
            this.cheAkceAb_ApbDr1.Size = new System.Drawing.Size(230, 19);
            this.cheAkceAb_ApbDr1.TabIndex = 5;
            this.cheAkceAb_ApbDr1.TabStop = false;
            this.cheAkceAb_ApbDr1.Tag = "AntipassbackDvere1";
            this.cheAkceAb_ApbDr1.CheckedChanged += new System.EventHandler(this.AkceAb_Vystup_CheckedChanged);
            // 
            // cheAkceAb_ApbDr2
            // 
            this.cheAkceAb_ApbDr2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cheAkceAb_ApbDr2.EditAble = false;
            this.cheAkceAb_ApbDr2.EndEditOnCheckChange = true;
            this.cheAkceAb_ApbDr2.Location = new System.Drawing.Point(5, 173);
            this.cheAkceAb_ApbDr2.Name = "cheAkceAb_ApbDr2";
            this.cheAkceAb_ApbDr2.Properties.Caption = "Antipassback pro dveře 2";
            this.cheAkceAb_ApbDr2.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cheAkceAb_ApbDr2.Properties.RadioGroupIndex = 1;
            this.cheAkceAb_ApbDr2.Properties.ReadOnly = true;
            this.cheAkceAb_ApbDr2.Size = new System.Drawing.Size(230, 19);
            this.cheAkceAb_ApbDr2.TabIndex = 6;
            this.cheAkceAb_ApbDr2.TabStop = false;
            this.cheAkceAb_ApbDr2.Tag = "AntipassbackDvere2";
            this.cheAkceAb_ApbDr2.CheckedChanged += new System.EventHandler(this.AkceAb_Vystup_CheckedChanged);
            // 
            // cheAkceAb_Rele1
            // 
            this.cheAkceAb_Rele1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cheAkceAb_Rele1.EditAble = false;
            this.cheAkceAb_Rele1.EditValue = true;
            this.cheAkceAb_Rele1.EndEditOnCheckChange = true;
            this.cheAkceAb_Rele1.Location = new System.Drawing.Point(5, 23);
            this.cheAkceAb_Rele1.Name = "cheAkceAb_Rele1";
            this.cheAkceAb_Rele1.Properties.Caption = "Relé 1";
            this.cheAkceAb_Rele1.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cheAkceAb_Rele1.Properties.RadioGroupIndex = 1;
            this.cheAkceAb_Rele1.Properties.ReadOnly = true;
            this.cheAkceAb_Rele1.Size = new System.Drawing.Size(230, 19);
            this.cheAkceAb_Rele1.TabIndex = 0;
            this.cheAkceAb_Rele1.Tag = "Rele1";
            this.cheAkceAb_Rele1.CheckedChanged += new System.EventHandler(this.AkceAb_Vystup_CheckedChanged);
            // 
            // cheAkceAb_Rele2
            // 
            this.cheAkceAb_Rele2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cheAkceAb_Rele2.EditAble = false;
            this.cheAkceAb_Rele2.EndEditOnCheckChange = true;
            this.cheAkceAb_Rele2.Location = new System.Drawing.Point(5, 48);
            this.cheAkceAb_Rele2.Name = "cheAkceAb_Rele2";
            this.cheAkceAb_Rele2.Properties.Caption = "Relé 2";
            this.cheAkceAb_Rele2.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cheAkceAb_Rele2.Properties.RadioGroupIndex = 1;
            this.cheAkceAb_Rele2.Properties.ReadOnly = true;
            this.cheAkceAb_Rele2.Size = new System.Drawing.Size(230, 19);
            this.cheAkceAb_Rele2.TabIndex = 1;
            this.cheAkceAb_Rele2.TabStop = false;
            this.cheAkceAb_Rele2.Tag = "Rele2";
            this.cheAkceAb_Rele2.CheckedChanged += new System.EventHandler(this.AkceAb_Vystup_CheckedChanged);
            // 
            // cheAkceAb_Rele3
            // 
            this.cheAkceAb_Rele3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cheAkceAb_Rele3.EditAble = false;
            this.cheAkceAb_Rele3.EndEditOnCheckChange = true;
            this.cheAkceAb_Rele3.Location = new System.Drawing.Point(5, 73);
            this.cheAkceAb_Rele3.Name = "cheAkceAb_Rele3";
            this.cheAkceAb_Rele3.Properties.Caption = "Relé 3";
            this.cheAkceAb_Rele3.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cheAkceAb_Rele3.Properties.RadioGroupIndex = 1;
            this.cheAkceAb_Rele3.Properties.ReadOnly = true;
            this.cheAkceAb_Rele3.Size = new System.Drawing.Size(230, 19);
            this.cheAkceAb_Rele3.TabIndex = 2;
            this.cheAkceAb_Rele3.TabStop = false;
            this.cheAkceAb_Rele3.Tag = "Rele3";
            this.cheAkceAb_Rele3.CheckedChanged += new System.EventHandler(this.AkceAb_Vystup_CheckedChanged);
            // 
            // cheAkceAb_Ok1
            // 
            this.cheAkceAb_Ok1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cheAkceAb_Ok1.EditAble = false;
            this.cheAkceAb_Ok1.EndEditOnCheckChange = true;
            this.cheAkceAb_Ok1.Location = new System.Drawing.Point(5, 98);
            this.cheAkceAb_Ok1.Name = "cheAkceAb_Ok1";
            this.cheAkceAb_Ok1.Properties.Caption = "OK 1";
            this.cheAkceAb_Ok1.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cheAkceAb_Ok1.Properties.RadioGroupIndex = 1;
            this.cheAkceAb_Ok1.Properties.ReadOnly = true;
            this.cheAkceAb_Ok1.Size = new System.Drawing.Size(230, 19);
            this.cheAkceAb_Ok1.TabIndex = 3;
            this.cheAkceAb_Ok1.TabStop = false;
            this.cheAkceAb_Ok1.Tag = "Ok1";
            this.cheAkceAb_Ok1.CheckedChanged += new System.EventHandler(this.AkceAb_Vystup_CheckedChanged);
            // 
            // cheAkceAb_Ok2
            // 
            this.cheAkceAb_Ok2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cheAkceAb_Ok2.EditAble = false;
            this.cheAkceAb_Ok2.EndEditOnCheckChange = true;
            this.cheAkceAb_Ok2.Location = new System.Drawing.Point(5, 123);
            this.cheAkceAb_Ok2.Name = "cheAkceAb_Ok2";
            this.cheAkceAb_Ok2.Properties.Caption = "OK 2";
            this.cheAkceAb_Ok2.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cheAkceAb_Ok2.Properties.RadioGroupIndex = 1;
            this.cheAkceAb_Ok2.Properties.ReadOnly = true;
            this.cheAkceAb_Ok2.Size = new System.Drawing.Size(230, 19);
            this.cheAkceAb_Ok2.TabIndex = 4;
            this.cheAkceAb_Ok2.TabStop = false;
            this.cheAkceAb_Ok2.Tag = "Ok2";
            this.cheAkceAb_Ok2.CheckedChanged += new System.EventHandler(this.AkceAb_Vystup_CheckedChanged);
            // 
            // cbeAkceAbVystupniZarizeni
            // 
            this.cbeAkceAbVystupniZarizeni.EditAble = true;
            this.cbeAkceAbVystupniZarizeni.EndEditOnSelectedValueChange = true;
            this.cbeAkceAbVystupniZarizeni.Location = new System.Drawing.Point(93, 3);
            this.cbeAkceAbVystupniZarizeni.Name = "cbeAkceAbVystupniZarizeni";
            this.cbeAkceAbVystupniZarizeni.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeAkceAbVystupniZarizeni.Size = new System.Drawing.Size(150, 20);
            this.cbeAkceAbVystupniZarizeni.TabIndex = 0;
            // 
            // lblAkceAbVystupniZarizeni
            // 
            this.lblAkceAbVystupniZarizeni.Location = new System.Drawing.Point(3, 6);
            this.lblAkceAbVystupniZarizeni.Name = "lblAkceAbVystupniZarizeni";
            this.lblAkceAbVystupniZarizeni.Size = new System.Drawing.Size(84, 13);
            this.lblAkceAbVystupniZarizeni.TabIndex = 14;
            this.lblAkceAbVystupniZarizeni.Text = "Výstupní zařízení:";
            // 
            // tbpAkceAplikace
            // 
            this.tbpAkceAplikace.Controls.Add(this.txeAkceAplikaceParametry);
            this.tbpAkceAplikace.Controls.Add(this.lblAkceAplikaceParametry);
            this.tbpAkceAplikace.Controls.Add(this.cbeAkceAplikaceSpustit);
            this.tbpAkceAplikace.Controls.Add(this.lblAkceAplikaceSpustit);
            this.tbpAkceAplikace.Controls.Add(this.lblAkceAplikaceSpustitV);
            this.tbpAkceAplikace.Controls.Add(this.txeAkceAplikaceSpustitV);
            this.tbpAkceAplikace.Controls.Add(this.bteAkceAplikaceCil);
            this.tbpAkceAplikace.Controls.Add(this.lblAkceAplikaceCil);
            this.tbpAkceAplikace.ImageIndex = 148;
            this.tbpAkceAplikace.Name = "tbpAkceAplikace";
            this.tbpAkceAplikace.Size = new System.Drawing.Size(712, 421);
            this.tbpAkceAplikace.Text = "Spustit aplikaci";
            // 
            // txeAkceAplikaceParametry
            // 
            this.txeAkceAplikaceParametry.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txeAkceAplikaceParametry.EditAble = true;
            this.txeAkceAplikaceParametry.EndEditOnTextChange = true;
            this.txeAkceAplikaceParametry.Location = new System.Drawing.Point(85, 81);
            this.txeAkceAplikaceParametry.Name = "txeAkceAplikaceParametry";
            this.txeAkceAplikaceParametry.Size = new System.Drawing.Size(621, 20);
            this.txeAkceAplikaceParametry.TabIndex = 3;
            this.txeAkceAplikaceParametry.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextControl_MouseDown);
            // 
            // lblAkceAplikaceParametry
            // 
            this.lblAkceAplikaceParametry.Location = new System.Drawing.Point(3, 84);
            this.lblAkceAplikaceParametry.Name = "lblAkceAplikaceParametry";
            this.lblAkceAplikaceParametry.Size = new System.Drawing.Size(54, 13);
            this.lblAkceAplikaceParametry.TabIndex = 21;
            this.lblAkceAplikaceParametry.Text = "Parametry:";
            // 
            // cbeAkceAplikaceSpustit
            // 
            this.cbeAkceAplikaceSpustit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbeAkceAplikaceSpustit.EditAble = true;
            this.cbeAkceAplikaceSpustit.EndEditOnSelectedValueChange = true;
            this.cbeAkceAplikaceSpustit.Location = new System.Drawing.Point(85, 55);
            this.cbeAkceAplikaceSpustit.Name = "cbeAkceAplikaceSpustit";
            this.cbeAkceAplikaceSpustit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeAkceAplikaceSpustit.Size = new System.Drawing.Size(621, 20);
            this.cbeAkceAplikaceSpustit.TabIndex = 2;
            // 
            // lblAkceAplikaceSpustit
            // 
            this.lblAkceAplikaceSpustit.Location = new System.Drawing.Point(3, 58);
            this.lblAkceAplikaceSpustit.Name = "lblAkceAplikaceSpustit";
            this.lblAkceAplikaceSpustit.Size = new System.Drawing.Size(37, 13);
            this.lblAkceAplikaceSpustit.TabIndex = 19;
            this.lblAkceAplikaceSpustit.Text = "Spustit:";
            // 
            // lblAkceAplikaceSpustitV
            // 
            this.lblAkceAplikaceSpustitV.Location = new System.Drawing.Point(3, 32);
            this.lblAkceAplikaceSpustitV.Name = "lblAkceAplikaceSpustitV";
            this.lblAkceAplikaceSpustitV.Size = new System.Drawing.Size(46, 13);
            this.lblAkceAplikaceSpustitV.TabIndex = 18;
            this.lblAkceAplikaceSpustitV.Text = "Spustit v:";
            // 
            // txeAkceAplikaceSpustitV
            // 
            this.txeAkceAplikaceSpustitV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txeAkceAplikaceSpustitV.EditAble = true;
            this.txeAkceAplikaceSpustitV.EndEditOnTextChange = true;
            this.txeAkceAplikaceSpustitV.Location = new System.Drawing.Point(85, 29);
            this.txeAkceAplikaceSpustitV.Name = "txeAkceAplikaceSpustitV";
            this.txeAkceAplikaceSpustitV.Size = new System.Drawing.Size(621, 20);
            this.txeAkceAplikaceSpustitV.TabIndex = 1;
            // 
            // bteAkceAplikaceCil
            // 
            this.bteAkceAplikaceCil.AcceptEditAbleSettingForButtonsEnabled = true;
            this.bteAkceAplikaceCil.AcceptEditAbleSettingForReadOnly = true;
            this.bteAkceAplikaceCil.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bteAkceAplikaceCil.EditAble = false;
            this.bteAkceAplikaceCil.Location = new System.Drawing.Point(85, 3);
            this.bteAkceAplikaceCil.Name = "bteAkceAplikaceCil";
            this.bteAkceAplikaceCil.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bteAkceAplikaceCil.Properties.ReadOnly = true;
            this.bteAkceAplikaceCil.Size = new System.Drawing.Size(621, 20);
            this.bteAkceAplikaceCil.TabIndex = 0;
            this.bteAkceAplikaceCil.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bteAkceAplikaceCil_ButtonClick);
            // 
            // lblAkceAplikaceCil
            // 
            this.lblAkceAplikaceCil.Location = new System.Drawing.Point(3, 6);
            this.lblAkceAplikaceCil.Name = "lblAkceAplikaceCil";
            this.lblAkceAplikaceCil.Size = new System.Drawing.Size(15, 13);
            this.lblAkceAplikaceCil.TabIndex = 15;
            this.lblAkceAplikaceCil.Text = "Cíl:";
            // 
            // tbpAkceMail
            // 
            this.tbpAkceMail.Controls.Add(this.meAkceEmailTelo);
            this.tbpAkceMail.Controls.Add(this.txeAkceEmailPredmet);
            this.tbpAkceMail.Controls.Add(this.lblAkceEmailPredmet);
            this.tbpAkceMail.Controls.Add(this.txeAkceEmailAdresat);
            this.tbpAkceMail.Controls.Add(this.lblAkceEmailAdresat);
            this.tbpAkceMail.ImageIndex = 148;
            this.tbpAkceMail.Name = "tbpAkceMail";
            this.tbpAkceMail.Size = new System.Drawing.Size(712, 421);
            this.tbpAkceMail.Text = "Zaslání emailu";
            // 
            // meAkceEmailTelo
            // 
            this.meAkceEmailTelo.AcceptEditAbleSettingForReadOnly = true;
            this.meAkceEmailTelo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.meAkceEmailTelo.EditAble = true;
            this.meAkceEmailTelo.EndEditOnTextChange = true;
            this.meAkceEmailTelo.Location = new System.Drawing.Point(3, 55);
            this.meAkceEmailTelo.Name = "meAkceEmailTelo";
            this.meAkceEmailTelo.Size = new System.Drawing.Size(706, 363);
            this.meAkceEmailTelo.TabIndex = 2;
            this.meAkceEmailTelo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextControl_MouseDown);
            // 
            // txeAkceEmailPredmet
            // 
            this.txeAkceEmailPredmet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txeAkceEmailPredmet.EditAble = true;
            this.txeAkceEmailPredmet.EndEditOnTextChange = true;
            this.txeAkceEmailPredmet.Location = new System.Drawing.Point(53, 29);
            this.txeAkceEmailPredmet.Name = "txeAkceEmailPredmet";
            this.txeAkceEmailPredmet.Size = new System.Drawing.Size(656, 20);
            this.txeAkceEmailPredmet.TabIndex = 1;
            this.txeAkceEmailPredmet.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextControl_MouseDown);
            // 
            // lblAkceEmailPredmet
            // 
            this.lblAkceEmailPredmet.Location = new System.Drawing.Point(3, 32);
            this.lblAkceEmailPredmet.Name = "lblAkceEmailPredmet";
            this.lblAkceEmailPredmet.Size = new System.Drawing.Size(44, 13);
            this.lblAkceEmailPredmet.TabIndex = 25;
            this.lblAkceEmailPredmet.Text = "Předmět:";
            // 
            // txeAkceEmailAdresat
            // 
            this.txeAkceEmailAdresat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txeAkceEmailAdresat.EditAble = true;
            this.txeAkceEmailAdresat.EndEditOnTextChange = true;
            this.txeAkceEmailAdresat.Location = new System.Drawing.Point(53, 3);
            this.txeAkceEmailAdresat.Name = "txeAkceEmailAdresat";
            this.txeAkceEmailAdresat.Size = new System.Drawing.Size(656, 20);
            this.txeAkceEmailAdresat.TabIndex = 0;
            // 
            // lblAkceEmailAdresat
            // 
            this.lblAkceEmailAdresat.Location = new System.Drawing.Point(3, 6);
            this.lblAkceEmailAdresat.Name = "lblAkceEmailAdresat";
            this.lblAkceEmailAdresat.Size = new System.Drawing.Size(30, 13);
            this.lblAkceEmailAdresat.TabIndex = 23;
            this.lblAkceEmailAdresat.Text = "Komu:";
            // 
            // tbpAkcePC
            // 
            this.tbpAkcePC.Controls.Add(this.txeAkceZpravaAdresat);
            this.tbpAkcePC.Controls.Add(this.meAkceZpravaTelo);
            this.tbpAkcePC.Controls.Add(this.lblAkceZpravaAdresat);
            this.tbpAkcePC.ImageIndex = 148;
            this.tbpAkcePC.Name = "tbpAkcePC";
            this.tbpAkcePC.Size = new System.Drawing.Size(712, 421);
            this.tbpAkcePC.Text = "Zaslání zprávy na PC";
            // 
            // txeAkceZpravaAdresat
            // 
            this.txeAkceZpravaAdresat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txeAkceZpravaAdresat.EditAble = true;
            this.txeAkceZpravaAdresat.EndEditOnTextChange = true;
            this.txeAkceZpravaAdresat.Location = new System.Drawing.Point(39, 3);
            this.txeAkceZpravaAdresat.Name = "txeAkceZpravaAdresat";
            this.txeAkceZpravaAdresat.Size = new System.Drawing.Size(670, 20);
            this.txeAkceZpravaAdresat.TabIndex = 0;
            // 
            // meAkceZpravaTelo
            // 
            this.meAkceZpravaTelo.AcceptEditAbleSettingForReadOnly = true;
            this.meAkceZpravaTelo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.meAkceZpravaTelo.EditAble = true;
            this.meAkceZpravaTelo.EndEditOnTextChange = true;
            this.meAkceZpravaTelo.Location = new System.Drawing.Point(3, 29);
            this.meAkceZpravaTelo.Name = "meAkceZpravaTelo";
            this.meAkceZpravaTelo.Size = new System.Drawing.Size(706, 389);
            this.meAkceZpravaTelo.TabIndex = 1;
            this.meAkceZpravaTelo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextControl_MouseDown);
            // 
            // lblAkceZpravaAdresat
            // 
            this.lblAkceZpravaAdresat.Location = new System.Drawing.Point(3, 6);
            this.lblAkceZpravaAdresat.Name = "lblAkceZpravaAdresat";
            this.lblAkceZpravaAdresat.Size = new System.Drawing.Size(30, 13);
            this.lblAkceZpravaAdresat.TabIndex = 24;
            this.lblAkceZpravaAdresat.Text = "Komu:";
            // 
            // sbtPredchozi
            // 
            this.sbtPredchozi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbtPredchozi.Location = new System.Drawing.Point(491, 474);
            this.sbtPredchozi.Name = "sbtPredchozi";
            this.sbtPredchozi.Size = new System.Drawing.Size(75, 23);
            this.sbtPredchozi.TabIndex = 8;
            this.sbtPredchozi.Text = "< Předchozí";
            this.sbtPredchozi.Click += new System.EventHandler(this.Button_Click);
            // 
            // sbtDalsi
            // 
            this.sbtDalsi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbtDalsi.Location = new System.Drawing.Point(572, 474);
            this.sbtDalsi.Name = "sbtDalsi";
            this.sbtDalsi.Size = new System.Drawing.Size(75, 23);
            this.sbtDalsi.TabIndex = 9;
            this.sbtDalsi.Text = "Další >";
            this.sbtDalsi.Click += new System.EventHandler(this.Button_Click);
            // 
            // lcDefinice
            // 
            this.lcDefinice.AllowCustomizationMenu = false;
            this.lcDefinice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lcDefinice.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lcDefinice.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.lcDefinice.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lcDefinice.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.lcDefinice.Controls.Add(this.tbcDefinice);
            this.lcDefinice.Location = new System.Drawing.Point(0, 0);
            this.lcDefinice.Name = "lcDefinice";
            this.lcDefinice.OptionsView.ItemBorderColor = System.Drawing.Color.Transparent;
            this.lcDefinice.Root = this.layoutControlGroup1;
            this.lcDefinice.Size = new System.Drawing.Size(740, 468);
            this.lcDefinice.TabIndex = 10;
            this.lcDefinice.Text = "layoutControl1";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgDefinice});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(740, 468);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lcgDefinice
            // 
            this.lcgDefinice.CaptionImage = ((System.Drawing.Image)(resources.GetObject("lcgDefinice.CaptionImage")));
            this.lcgDefinice.CaptionImageIndex = 149;
            this.lcgDefinice.CustomizationFormText = "Způsob zpracování podmínek";
            this.lcgDefinice.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciDefinice});
            this.lcgDefinice.Location = new System.Drawing.Point(0, 0);
            this.lcgDefinice.Name = "lcgDefinice";
            this.lcgDefinice.Size = new System.Drawing.Size(738, 466);
            this.lcgDefinice.Text = "Způsob zpracování podmínek";
            // 
            // lciDefinice
            // 
            this.lciDefinice.Control = this.tbcDefinice;
            this.lciDefinice.CustomizationFormText = "lciDefinice";
            this.lciDefinice.Location = new System.Drawing.Point(0, 0);
            this.lciDefinice.Name = "lciDefinice";
            this.lciDefinice.Size = new System.Drawing.Size(732, 441);
            this.lciDefinice.Text = "lciDefinice";
            this.lciDefinice.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciDefinice.TextSize = new System.Drawing.Size(0, 0);
            this.lciDefinice.TextToControlDistance = 0;
            this.lciDefinice.TextVisible = false;
            // 
            // barManag
            // 
            this.barManag.DockControls.Add(this.barDockControlTop);
            this.barManag.DockControls.Add(this.barDockControlBottom);
            this.barManag.DockControls.Add(this.barDockControlLeft);
            this.barManag.DockControls.Add(this.barDockControlRight);
            this.barManag.Form = this;
            this.barManag.MaxItemId = 0;
            // 
            // frmDialogMessengerDefinice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(740, 509);
            this.Controls.Add(this.lcDefinice);
            this.Controls.Add(this.sbtDalsi);
            this.Controls.Add(this.sbtPredchozi);
            this.Controls.Add(this.sbtStorno);
            this.Controls.Add(this.sbtDokoncit);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "frmDialogMessengerDefinice";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Definice messengeru";
            this.Controls.SetChildIndex(this.barDockControlTop, 0);
            this.Controls.SetChildIndex(this.barDockControlBottom, 0);
            this.Controls.SetChildIndex(this.barDockControlRight, 0);
            this.Controls.SetChildIndex(this.barDockControlLeft, 0);
            this.Controls.SetChildIndex(this.layoutControl, 0);
            this.Controls.SetChildIndex(this.sbtDokoncit, 0);
            this.Controls.SetChildIndex(this.sbtStorno, 0);
            this.Controls.SetChildIndex(this.sbtPredchozi, 0);
            this.Controls.SetChildIndex(this.sbtDalsi, 0);
            this.Controls.SetChildIndex(this.lcDefinice, 0);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbcDefinice)).EndInit();
            this.tbcDefinice.ResumeLayout(false);
            this.tbpAkceTcpIp.ResumeLayout(false);
            this.tbpAkceTcpIp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.speAkceTcpIpPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meAkceTcpIpTelo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeAkceTcpIpAdresat.Properties)).EndInit();
            this.tbpZpusobZpracovani.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgZpusobZpracovani.Properties)).EndInit();
            this.tbpUdalost.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trlUdalost)).EndInit();
            this.tbpObjekt.ResumeLayout(false);
            this.tbpObjekt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trlObjekt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpsIbeStavObjekt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeTypObjekt.Properties)).EndInit();
            this.tbpHwStruktura.ResumeLayout(false);
            this.tbpHwStruktura.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbeTypHW.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trlHW)).EndInit();
            this.tbpZona.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gdcZona)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdvZona)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpsZonaSpePocet)).EndInit();
            this.tbpAdresovyBod.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trlAdresovyBod)).EndInit();
            this.tbpSpravceZarizeni.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trlSpravceZarizeni)).EndInit();
            this.tbpCasoveOmezeni.ResumeLayout(false);
            this.tbpCasoveOmezeni.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clbCoDen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheCoDen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheCoDatum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCoDatumDo.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCoDatumDo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tmeCoCasDo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tmeCoCasOd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCoDatumOd.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCoDatumOd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheCoCas.Properties)).EndInit();
            this.tbpLogickeVazbyVstupu.ResumeLayout(false);
            this.tbpLogickeVazbyVstupu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdcLogickeVazbyVstupu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdvLogickeVazbyVstupu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpsLvvCbeAdresovyBod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpsLvvCheNegace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeLogickeVazbyVstupu.Properties)).EndInit();
            this.tbpAkce.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.clbAkce)).EndInit();
            this.tbpAkceAdresovyBod.ResumeLayout(false);
            this.tbpAkceAdresovyBod.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gpAkceAbAkce)).EndInit();
            this.gpAkceAbAkce.ResumeLayout(false);
            this.gpAkceAbAkce.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tmeAkceAbDelka.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheAkceAb_Vypnout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheAkceAb_Zapnout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheAkceAb_Prepnout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheAkceAb_ArVypnout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheAkceAb_ArZapnout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpAkceAbVystup)).EndInit();
            this.gpAkceAbVystup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cheAkceAb_ApbDr1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheAkceAb_ApbDr2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheAkceAb_Rele1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheAkceAb_Rele2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheAkceAb_Rele3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheAkceAb_Ok1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheAkceAb_Ok2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeAkceAbVystupniZarizeni.Properties)).EndInit();
            this.tbpAkceAplikace.ResumeLayout(false);
            this.tbpAkceAplikace.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeAkceAplikaceParametry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeAkceAplikaceSpustit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeAkceAplikaceSpustitV.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteAkceAplikaceCil.Properties)).EndInit();
            this.tbpAkceMail.ResumeLayout(false);
            this.tbpAkceMail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.meAkceEmailTelo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeAkceEmailPredmet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeAkceEmailAdresat.Properties)).EndInit();
            this.tbpAkcePC.ResumeLayout(false);
            this.tbpAkcePC.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeAkceZpravaAdresat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meAkceZpravaTelo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcDefinice)).EndInit();
            this.lcDefinice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDefinice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDefinice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManag)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        // The controls are declared in frmDialogMessengerDefinice.cs.
    }
}
