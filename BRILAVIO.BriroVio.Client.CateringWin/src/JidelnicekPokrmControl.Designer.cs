namespace BRILAVIO.BriroVio.Client.CateringWin
{
    using System.ComponentModel;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using BRILAVIO.BriroVio.Client.GlobalWin.Controls;

    /// <summary>
    /// Zastřešující prvek <see cref="SpecialControl"/> pro jídlo a doplňky jídla.
    /// </summary>
    public partial class JidelnicekPokrmControl
    {

        /// <summary>
        /// Obsahuje všechny prvky, které se nenacházejí přímo na formuláři, 
        /// ale na něm závisí a je nutné je správně zlikvidovat.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Textový prvek "Druh jídla" na formuláři.
        /// </summary>
        private LabelControl lblDruhJidla;

        private TextEdit txtDruhJidla;
        private LabelControl lblSkupinaPokrmu;
        private TextEdit txtSkupinaPokrmu;
        private LabelControl lblTyp;
        private LabelControl lblObjednano;
        private TextEdit txtObjednano;
        private LabelControl lblVydano;
        private TextEdit txtVydano;
        private LabelControl lblKjPorci;
        private TextEdit txtKjPorci;
        private GroupControl grbPokrm;
        private MemoEdit txtPokrmPopis;
        private LabelControl lblPokrmPopis;
        private LabelControl lblPokrmNazev;
        private GroupControl grbJidloVJidelnicku;
        private TextEdit txtJidloNazev;
        private MemoEdit txtJidloPopis;
        private LabelControl lblJidloPopis;
        private LabelControl lblJidloNazev;
        private LabelControl lblObjKod;
        private TextEdit txtObjKod;
        private LabelControl lblMaxPocetPorci;
        private LabelControl lblRezervaPorci;
        private CenaControl cenaControl1;
        private TransferEdit transferEdit1;
        private SpinEdit txtMaxPocetPorci;
        private SpinEdit txtRezervaPorci;
        private TransferEdit transferEdit2;

        /// <summary>
        /// Očisti všechny prostředky, které jsou používané.
        /// </summary>
        /// <param name="disposing">Je pravda, pokud mají být spravované prostředky zrušeny.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Inicializuje obsah komponenty, která vykresluje jídlo a doplnek
        /// (méně nebo větší kolonky, které se musí zobrazovat v závislosti na
        /// zvoleném typu položky).
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( JidelnicekPokrmControl ) );
            this.lblDruhJidla = new DevExpress.XtraEditors.LabelControl();
            this.txtDruhJidla = new DevExpress.XtraEditors.TextEdit();
            this.lblSkupinaPokrmu = new DevExpress.XtraEditors.LabelControl();
            this.txtSkupinaPokrmu = new DevExpress.XtraEditors.TextEdit();
            this.lblTyp = new DevExpress.XtraEditors.LabelControl();
            this.lblObjednano = new DevExpress.XtraEditors.LabelControl();
            this.txtObjednano = new DevExpress.XtraEditors.TextEdit();
            this.lblVydano = new DevExpress.XtraEditors.LabelControl();
            this.txtVydano = new DevExpress.XtraEditors.TextEdit();
            this.lblKjPorci = new DevExpress.XtraEditors.LabelControl();
            this.txtKjPorci = new DevExpress.XtraEditors.TextEdit();
            this.grbPokrm = new DevExpress.XtraEditors.GroupControl();
            this.transferEdit1 = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.TransferEdit();
            this.txtPokrmPopis = new DevExpress.XtraEditors.MemoEdit();
            this.lblPokrmPopis = new DevExpress.XtraEditors.LabelControl();
            this.lblPokrmNazev = new DevExpress.XtraEditors.LabelControl();
            this.grbJidloVJidelnicku = new DevExpress.XtraEditors.GroupControl();
            this.txtJidloNazev = new DevExpress.XtraEditors.TextEdit();
            this.txtJidloPopis = new DevExpress.XtraEditors.MemoEdit();
            this.lblJidloPopis = new DevExpress.XtraEditors.LabelControl();
            this.lblJidloNazev = new DevExpress.XtraEditors.LabelControl();
            this.lblObjKod = new DevExpress.XtraEditors.LabelControl();
            this.txtObjKod = new DevExpress.XtraEditors.TextEdit();
            this.lblMaxPocetPorci = new DevExpress.XtraEditors.LabelControl();
            this.lblRezervaPorci = new DevExpress.XtraEditors.LabelControl();
            this.cenaControl1 = new BRILAVIO.BriroVio.Client.CateringWin.CenaControl();
            this.txtMaxPocetPorci = new DevExpress.XtraEditors.SpinEdit();
            this.txtRezervaPorci = new DevExpress.XtraEditors.SpinEdit();
            this.transferEdit2 = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.TransferEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDruhJidla.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSkupinaPokrmu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtObjednano.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVydano.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKjPorci.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbPokrm)).BeginInit();
            this.grbPokrm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPokrmPopis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbJidloVJidelnicku)).BeginInit();
            this.grbJidloVJidelnicku.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtJidloNazev.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJidloPopis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtObjKod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxPocetPorci.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRezervaPorci.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDruhJidla
            // 
            this.lblDruhJidla.Location = new System.Drawing.Point( 14, 13 );
            this.lblDruhJidla.Name = "lblDruhJidla";
            this.lblDruhJidla.Size = new System.Drawing.Size( 28, 13 );
            this.lblDruhJidla.TabIndex = 0;
            this.lblDruhJidla.Text = "label1";
            // 
            // txtDruhJidla
            // 
            this.txtDruhJidla.Location = new System.Drawing.Point( 78, 10 );
            this.txtDruhJidla.Name = "txtDruhJidla";
            this.txtDruhJidla.Size = new System.Drawing.Size( 237, 20 );
            this.txtDruhJidla.TabIndex = 1;
            // 
            // lblSkupinaPokrmu
            // 
            this.lblSkupinaPokrmu.Location = new System.Drawing.Point( 331, 13 );
            this.lblSkupinaPokrmu.Name = "lblSkupinaPokrmu";
            this.lblSkupinaPokrmu.Size = new System.Drawing.Size( 28, 13 );
            this.lblSkupinaPokrmu.TabIndex = 3;
            this.lblSkupinaPokrmu.Text = "label1";
            // 
            // txtSkupinaPokrmu
            // 
            this.txtSkupinaPokrmu.Location = new System.Drawing.Point( 427, 10 );
            this.txtSkupinaPokrmu.Name = "txtSkupinaPokrmu";
            this.txtSkupinaPokrmu.Size = new System.Drawing.Size( 306, 20 );
            this.txtSkupinaPokrmu.TabIndex = 4;
            // 
            // lblTyp
            // 
            this.lblTyp.Location = new System.Drawing.Point( 14, 51 );
            this.lblTyp.Name = "lblTyp";
            this.lblTyp.Size = new System.Drawing.Size( 28, 13 );
            this.lblTyp.TabIndex = 5;
            this.lblTyp.Text = "label1";
            // 
            // lblObjednano
            // 
            this.lblObjednano.Location = new System.Drawing.Point( 331, 51 );
            this.lblObjednano.Name = "lblObjednano";
            this.lblObjednano.Size = new System.Drawing.Size( 28, 13 );
            this.lblObjednano.TabIndex = 6;
            this.lblObjednano.Text = "label1";
            // 
            // txtObjednano
            // 
            this.txtObjednano.Location = new System.Drawing.Point( 427, 48 );
            this.txtObjednano.Name = "txtObjednano";
            this.txtObjednano.Size = new System.Drawing.Size( 51, 20 );
            this.txtObjednano.TabIndex = 7;
            // 
            // lblVydano
            // 
            this.lblVydano.Location = new System.Drawing.Point( 513, 51 );
            this.lblVydano.Name = "lblVydano";
            this.lblVydano.Size = new System.Drawing.Size( 28, 13 );
            this.lblVydano.TabIndex = 8;
            this.lblVydano.Text = "label1";
            // 
            // txtVydano
            // 
            this.txtVydano.Location = new System.Drawing.Point( 564, 48 );
            this.txtVydano.Name = "txtVydano";
            this.txtVydano.Size = new System.Drawing.Size( 51, 20 );
            this.txtVydano.TabIndex = 9;
            // 
            // lblKjPorci
            // 
            this.lblKjPorci.Location = new System.Drawing.Point( 631, 51 );
            this.lblKjPorci.Name = "lblKjPorci";
            this.lblKjPorci.Size = new System.Drawing.Size( 28, 13 );
            this.lblKjPorci.TabIndex = 10;
            this.lblKjPorci.Text = "label1";
            // 
            // txtKjPorci
            // 
            this.txtKjPorci.Location = new System.Drawing.Point( 682, 48 );
            this.txtKjPorci.Name = "txtKjPorci";
            this.txtKjPorci.Size = new System.Drawing.Size( 51, 20 );
            this.txtKjPorci.TabIndex = 11;
            // 
            // grbPokrm
            // 
            this.grbPokrm.Controls.Add( this.transferEdit1 );
            this.grbPokrm.Controls.Add( this.txtPokrmPopis );
            this.grbPokrm.Controls.Add( this.lblPokrmPopis );
            this.grbPokrm.Controls.Add( this.lblPokrmNazev );
            this.grbPokrm.Location = new System.Drawing.Point( 3, 85 );
            this.grbPokrm.Name = "grbPokrm";
            this.grbPokrm.Size = new System.Drawing.Size( 746, 103 );
            this.grbPokrm.TabIndex = 12;
            this.grbPokrm.Text = "groupBox1";
            // 
            // transferEdit1
            // 
            this.transferEdit1.AcceptEditAbleSettingForButtonsEnabled = true;
            this.transferEdit1.AcceptEditAbleSettingForReadOnly = true;
            this.transferEdit1.ButtonAgendaVisibleAlways = false;
            this.transferEdit1.DrawItemImage = true;
            this.transferEdit1.EditAble = true;
            this.transferEdit1.EditValue = null;
            this.transferEdit1.EnableDeleteAgendaPrvek = true;
            this.transferEdit1.EnableDeleteSystem = true;
            this.transferEdit1.ListCondition = null;
            this.transferEdit1.ListKodAgenda = ((System.Collections.Generic.List<BRILAVIO.BriroVio.Client.Global.KodAgenda>)(resources.GetObject( "transferEdit1.ListKodAgenda" )));
            this.transferEdit1.Location = new System.Drawing.Point( 75, 24 );
            this.transferEdit1.Name = "transferEdit1";
            this.transferEdit1.Size = new System.Drawing.Size( 655, 20 );
            this.transferEdit1.TabIndex = 14;
            // 
            // txtPokrmPopis
            // 
            this.txtPokrmPopis.Location = new System.Drawing.Point( 75, 50 );
            this.txtPokrmPopis.Name = "txtPokrmPopis";
            this.txtPokrmPopis.Size = new System.Drawing.Size( 655, 43 );
            this.txtPokrmPopis.TabIndex = 13;
            // 
            // lblPokrmPopis
            // 
            this.lblPokrmPopis.Location = new System.Drawing.Point( 11, 50 );
            this.lblPokrmPopis.Name = "lblPokrmPopis";
            this.lblPokrmPopis.Size = new System.Drawing.Size( 28, 13 );
            this.lblPokrmPopis.TabIndex = 13;
            this.lblPokrmPopis.Text = "label1";
            // 
            // lblPokrmNazev
            // 
            this.lblPokrmNazev.Location = new System.Drawing.Point( 11, 27 );
            this.lblPokrmNazev.Name = "lblPokrmNazev";
            this.lblPokrmNazev.Size = new System.Drawing.Size( 28, 13 );
            this.lblPokrmNazev.TabIndex = 13;
            this.lblPokrmNazev.Text = "label1";
            // 
            // grbJidloVJidelnicku
            // 
            this.grbJidloVJidelnicku.Controls.Add( this.txtJidloNazev );
            this.grbJidloVJidelnicku.Controls.Add( this.txtJidloPopis );
            this.grbJidloVJidelnicku.Controls.Add( this.lblJidloPopis );
            this.grbJidloVJidelnicku.Controls.Add( this.lblJidloNazev );
            this.grbJidloVJidelnicku.Location = new System.Drawing.Point( 3, 194 );
            this.grbJidloVJidelnicku.Name = "grbJidloVJidelnicku";
            this.grbJidloVJidelnicku.Size = new System.Drawing.Size( 746, 103 );
            this.grbJidloVJidelnicku.TabIndex = 16;
            this.grbJidloVJidelnicku.Text = "groupBox1";
            // 
            // txtJidloNazev
            // 
            this.txtJidloNazev.Location = new System.Drawing.Point( 75, 24 );
            this.txtJidloNazev.Name = "txtJidloNazev";
            this.txtJidloNazev.Size = new System.Drawing.Size( 655, 20 );
            this.txtJidloNazev.TabIndex = 17;
            // 
            // txtJidloPopis
            // 
            this.txtJidloPopis.Location = new System.Drawing.Point( 75, 50 );
            this.txtJidloPopis.Name = "txtJidloPopis";
            this.txtJidloPopis.Size = new System.Drawing.Size( 655, 43 );
            this.txtJidloPopis.TabIndex = 13;
            // 
            // lblJidloPopis
            // 
            this.lblJidloPopis.Location = new System.Drawing.Point( 11, 50 );
            this.lblJidloPopis.Name = "lblJidloPopis";
            this.lblJidloPopis.Size = new System.Drawing.Size( 28, 13 );
            this.lblJidloPopis.TabIndex = 13;
            this.lblJidloPopis.Text = "label1";
            // 
            // lblJidloNazev
            // 
            this.lblJidloNazev.Location = new System.Drawing.Point( 11, 27 );
            this.lblJidloNazev.Name = "lblJidloNazev";
            this.lblJidloNazev.Size = new System.Drawing.Size( 28, 13 );
            this.lblJidloNazev.TabIndex = 13;
            this.lblJidloNazev.Text = "label1";
            // 
            // lblObjKod
            // 
            this.lblObjKod.Location = new System.Drawing.Point( 14, 311 );
            this.lblObjKod.Name = "lblObjKod";
            this.lblObjKod.Size = new System.Drawing.Size( 28, 13 );
            this.lblObjKod.TabIndex = 17;
            this.lblObjKod.Text = "label1";
            // 
            // txtObjKod
            // 
            this.txtObjKod.Location = new System.Drawing.Point( 76, 308 );
            this.txtObjKod.Name = "txtObjKod";
            this.txtObjKod.Size = new System.Drawing.Size( 51, 20 );
            this.txtObjKod.TabIndex = 18;
            // 
            // lblMaxPocetPorci
            // 
            this.lblMaxPocetPorci.Location = new System.Drawing.Point( 144, 311 );
            this.lblMaxPocetPorci.Name = "lblMaxPocetPorci";
            this.lblMaxPocetPorci.Size = new System.Drawing.Size( 28, 13 );
            this.lblMaxPocetPorci.TabIndex = 19;
            this.lblMaxPocetPorci.Text = "label1";
            // 
            // lblRezervaPorci
            // 
            this.lblRezervaPorci.Location = new System.Drawing.Point( 331, 311 );
            this.lblRezervaPorci.Name = "lblRezervaPorci";
            this.lblRezervaPorci.Size = new System.Drawing.Size( 28, 13 );
            this.lblRezervaPorci.TabIndex = 21;
            this.lblRezervaPorci.Text = "label1";
            // 
            // cenaControl1
            // 
            this.cenaControl1.EditAble = true;
            this.cenaControl1.EditValue = null;
            this.cenaControl1.Location = new System.Drawing.Point( 507, 303 );
            this.cenaControl1.Name = "cenaControl1";
            this.cenaControl1.Size = new System.Drawing.Size( 226, 29 );
            this.cenaControl1.TabIndex = 23;
            // 
            // txtMaxPocetPorci
            // 
            this.txtMaxPocetPorci.EditValue = new decimal( new int[]
            {
                0,
                0,
                0,
                0
            } );
            this.txtMaxPocetPorci.Location = new System.Drawing.Point( 265, 308 );
            this.txtMaxPocetPorci.Name = "txtMaxPocetPorci";
            this.txtMaxPocetPorci.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton()
            } );
            this.txtMaxPocetPorci.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtMaxPocetPorci.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtMaxPocetPorci.Properties.IsFloatValue = false;
            this.txtMaxPocetPorci.Properties.Mask.EditMask = "N00";
            this.txtMaxPocetPorci.Size = new System.Drawing.Size( 60, 20 );
            this.txtMaxPocetPorci.TabIndex = 24;
            // 
            // txtRezervaPorci
            // 
            this.txtRezervaPorci.EditValue = new decimal( new int[]
            {
                0,
                0,
                0,
                0
            } );
            this.txtRezervaPorci.Location = new System.Drawing.Point( 427, 308 );
            this.txtRezervaPorci.Name = "txtRezervaPorci";
            this.txtRezervaPorci.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton()
            } );
            this.txtRezervaPorci.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtRezervaPorci.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtRezervaPorci.Properties.IsFloatValue = false;
            this.txtRezervaPorci.Properties.Mask.EditMask = "N00";
            this.txtRezervaPorci.Size = new System.Drawing.Size( 60, 20 );
            this.txtRezervaPorci.TabIndex = 25;
            // 
            // transferEdit2
            // 
            this.transferEdit2.AcceptEditAbleSettingForButtonsEnabled = true;
            this.transferEdit2.AcceptEditAbleSettingForReadOnly = true;
            this.transferEdit2.ButtonAgendaVisibleAlways = false;
            this.transferEdit2.DrawItemImage = true;
            this.transferEdit2.EditAble = true;
            this.transferEdit2.EditValue = null;
            this.transferEdit2.EnableDeleteAgendaPrvek = true;
            this.transferEdit2.EnableDeleteSystem = true;
            this.transferEdit2.ListCondition = null;
            this.transferEdit2.ListKodAgenda = ((System.Collections.Generic.List<BRILAVIO.BriroVio.Client.Global.KodAgenda>)(resources.GetObject( "transferEdit2.ListKodAgenda" )));
            this.transferEdit2.Location = new System.Drawing.Point( 78, 48 );
            this.transferEdit2.Name = "transferEdit2";
            this.transferEdit2.Size = new System.Drawing.Size( 237, 20 );
            this.transferEdit2.TabIndex = 26;
            // 
            // JidelnicekPokrmControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.transferEdit2 );
            this.Controls.Add( this.txtRezervaPorci );
            this.Controls.Add( this.txtMaxPocetPorci );
            this.Controls.Add( this.cenaControl1 );
            this.Controls.Add( this.lblRezervaPorci );
            this.Controls.Add( this.lblMaxPocetPorci );
            this.Controls.Add( this.txtObjKod );
            this.Controls.Add( this.lblObjKod );
            this.Controls.Add( this.grbJidloVJidelnicku );
            this.Controls.Add( this.grbPokrm );
            this.Controls.Add( this.txtKjPorci );
            this.Controls.Add( this.lblKjPorci );
            this.Controls.Add( this.txtVydano );
            this.Controls.Add( this.lblVydano );
            this.Controls.Add( this.txtObjednano );
            this.Controls.Add( this.lblObjednano );
            this.Controls.Add( this.lblTyp );
            this.Controls.Add( this.txtSkupinaPokrmu );
            this.Controls.Add( this.lblSkupinaPokrmu );
            this.Controls.Add( this.txtDruhJidla );
            this.Controls.Add( this.lblDruhJidla );
            this.Name = "JidelnicekPokrmControl";
            this.Size = new System.Drawing.Size( 770, 349 );
            ((System.ComponentModel.ISupportInitialize)(this.txtDruhJidla.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSkupinaPokrmu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtObjednano.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVydano.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKjPorci.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbPokrm)).EndInit();
            this.grbPokrm.ResumeLayout( false );
            this.grbPokrm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPokrmPopis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grbJidloVJidelnicku)).EndInit();
            this.grbJidloVJidelnicku.ResumeLayout( false );
            this.grbJidloVJidelnicku.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtJidloNazev.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJidloPopis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtObjKod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxPocetPorci.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRezervaPorci.Properties)).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();

        }
    }
}
