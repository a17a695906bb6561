/*
 * Shows licence details in read-only boxes and lets the user start an online licence update. When
 * the host sets Data, OnDataChange casts it to LicenceInfo and passes it to the private DataSource
 * setter. That setter fills six text boxes, or blanks them and shows a fixed label while
 * LicenceManager reports demo mode. The update button checks and updates the licence online and
 * refreshes cached agenda and column data. It then either reloads the shown info and notifies the
 * application, or closes the main form. Saving and restoring the layout is handed to the layout
 * control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;

namespace BRILAVIO.BriroVio.Client.CoreWin
{
    /// <summary>
    /// Displays licence information
    /// </summary>
    public class LicenceInfoControl : GlobalWin.EmbeddedControl
    {
        /// <summary>
        /// Backs EditAble; the constructor sets it to true.
        /// </summary>
        private bool editable;
        /// <summary>
        /// The LicenceInfo last passed to the DataSource setter, kept even in demo mode when
        /// nothing of it is shown.
        /// </summary>
        private LicenceInfo dataSource;

        private System.ComponentModel.IContainer components;
        private GlobalWin.Controls.EditLayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtLicNr;
        private DevExpress.XtraLayout.LayoutControlItem lciLicNr;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtLicOwn;
        private DevExpress.XtraLayout.LayoutControlItem lciLicOwn;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtProductExpiration;
        private DevExpress.XtraLayout.LayoutControlItem lciProductExpiration;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtUpdatesExpiration;
        private DevExpress.XtraLayout.LayoutControlItem lciUpdatesExpiration;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtSupportExpiration;
        private DevExpress.XtraLayout.LayoutControlItem lciSupportExpiration;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtLicType;
        private DevExpress.XtraLayout.LayoutControlItem lciLicType;
        private BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton spbLicUpdateOnLine;
        private DevExpress.XtraLayout.LayoutControlItem lciLicUpdateOnLine;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;

        #region Properties

        /// <summary>
        /// Returns Type
        /// </summary>
        protected override Type Type
        {
            get { return typeof (LicenceInfoControl); }
        }

        /// <summary>
        /// Get or set datasource info
        /// </summary>
        private LicenceInfo DataSource
        {
            set
            {
                // Assigning the value already held returns at once, so the boxes keep whatever
                // they showed before.
                if (dataSource == value) return;
                dataSource = value;
                // In demo mode every box is cleared and the type box gets a fixed label, whatever
                // the data holds.
                if (LicenceManager.ObjectLM.DemoProvoz)
                {
                    txtLicNr.Text = String.Empty;
                    txtLicOwn.Text = String.Empty;
                    txtProductExpiration.Text = String.Empty;
                    txtUpdatesExpiration.Text = String.Empty;
                    txtSupportExpiration.Text = String.Empty;
                    txtLicType.Text = "DEMOVERZE";
                }
                else
                {
                    // A null source clears every box; each expiration date shows blank when it has
                    // no value, otherwise its short date in the current culture.
                    txtLicNr.Text = dataSource == null ? String.Empty : dataSource.LicenseNumber;
                    txtLicOwn.Text = dataSource == null ? String.Empty : dataSource.Owner;
                    txtProductExpiration.Text = dataSource == null || !dataSource.ProductExpiration.HasValue
                                                    ? String.Empty
                                                    : dataSource.ProductExpiration.Value.ToShortDateString();
                    txtUpdatesExpiration.Text = dataSource == null || !dataSource.UpdatesExpiration.HasValue
                                                    ? String.Empty
                                                    : dataSource.UpdatesExpiration.Value.ToShortDateString();
                    txtSupportExpiration.Text = dataSource == null || !dataSource.SupportExpiration.HasValue
                                                    ? String.Empty
                                                    : dataSource.SupportExpiration.Value.ToShortDateString();
                    txtLicType.Text = dataSource == null ? String.Empty : dataSource.Type;
                }
            }
            get { return dataSource; }
        }

        /// <summary>
        /// Allow modifications
        /// </summary>
        public override bool EditAble
        {
            set { editable = value; }
            get { return editable; }
        }

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public LicenceInfoControl()
        {
            InitializeComponent();
            EditAble = true;
        }

        protected override string GetPrvekAlias()
        {
            return "Licence";
        }

        protected override string GetCaption()
        {
            return ResourceManager.ObjectRM.GetString("AgendaItemPrvek_GlobalniKonfigurace_Licence");
        }

        protected override void OnDataChange()
        {
            // Null passes through and clears the boxes; data of any type other than LicenceInfo
            // throws InvalidCastException here.
            DataSource = (LicenceInfo) Data;
        }

        public override BaseObjects.FormLayoutDefinition GetLayout()
        {
            return layoutControl.GetLayout();
        }

        public override void SetLayout(BaseObjects.FormLayoutDefinition layoutDefinition)
        {
            layoutControl.SetLayout(layoutDefinition);
        }

        /// <summary>
        /// Runs when the update button is clicked; the sender check means other senders do nothing.
        /// </summary>
        private void spbLic_Click(object sender, EventArgs e)
        {
            var setErros = new List<string>();
            if (sender == spbLicUpdateOnLine)
            {
                LicenceManager.ObjectLM.CheckLicence();
                // The demo flag is read after CheckLicence but before the online update, so the
                // closing decision below uses the state from before the update.
                var demoProvoz = LicenceManager.ObjectLM.DemoProvoz;
                var result = LicenceManager.ObjectLM.UpdateLicenceOnLine(out setErros);
                // Both caches are refreshed whatever result the update returned.
                new CommonClient().RefreshLicencedAgendy();
                new CommonClient().RefreshColumnsCache();
                switch (result)
                {
                    // Only this result reloads the displayed info and tells the application the
                    // licence changed.
                    case LicenceExecResult.LicenceAndAplikaceChanged:
                        DataSource = LicenceManager.ObjectLM.GetLicenceInfo(true);
                        AppManager.ObjectAM.LicenceChange();
                        break;
                    default:
                        // Any other result closes the main form, except when the application was
                        // in demo mode before the update.
                        if (!demoProvoz)
                            FormManager.ObjectFM.MainForm.Close();
                        break;
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Frees the designer component container before the base class disposes the control
            // itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds the layout in 24-pixel rows, one for each read-only box, from y 0 to 120. A
        /// 10-pixel spacer follows, then the button row at y 154. A 149-pixel spacer on its left
        /// pushes the 205-pixel button to the right edge. The button's Click is wired to
        /// spbLic_Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenceInfoControl));
            this.layoutControl = new GlobalWin.Controls.EditLayoutControl();
            this.spbLicUpdateOnLine = new BRILAVIO.Controls.DevExpr.XtraEditors.SimpleButton();
            this.txtLicType = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.txtSupportExpiration = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.txtUpdatesExpiration = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.txtProductExpiration = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.txtLicOwn = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.txtLicNr = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciLicNr = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLicOwn = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciProductExpiration = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciUpdatesExpiration = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSupportExpiration = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLicType = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLicUpdateOnLine = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLicType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupportExpiration.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUpdatesExpiration.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductExpiration.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLicOwn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLicNr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLicNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLicOwn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProductExpiration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUpdatesExpiration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSupportExpiration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLicType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLicUpdateOnLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.spbLicUpdateOnLine);
            this.layoutControl.Controls.Add(this.txtLicType);
            this.layoutControl.Controls.Add(this.txtSupportExpiration);
            this.layoutControl.Controls.Add(this.txtUpdatesExpiration);
            this.layoutControl.Controls.Add(this.txtProductExpiration);
            this.layoutControl.Controls.Add(this.txtLicOwn);
            this.layoutControl.Controls.Add(this.txtLicNr);
            resources.ApplyResources(this.layoutControl, "layoutControl");
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup;
            // 
            // spbLicUpdateOnLine
            // 
            this.spbLicUpdateOnLine.AcceptEditAbleSettingForEnabled = true;
            this.spbLicUpdateOnLine.EditAble = true;
            resources.ApplyResources(this.spbLicUpdateOnLine, "spbLicUpdateOnLine");
            this.spbLicUpdateOnLine.Name = "spbLicUpdateOnLine";
            this.spbLicUpdateOnLine.StyleController = this.layoutControl;
            this.spbLicUpdateOnLine.Click += new System.EventHandler(this.spbLic_Click);
            // 
            // txtLicType
            // 
            this.txtLicType.EditAble = false;
            this.txtLicType.EndEditOnTextChange = true;
            resources.ApplyResources(this.txtLicType, "txtLicType");
            this.txtLicType.Name = "txtLicType";
            this.txtLicType.Properties.ReadOnly = true;
            this.txtLicType.StyleController = this.layoutControl;
            // 
            // txtSupportExpiration
            // 
            this.txtSupportExpiration.EditAble = false;
            this.txtSupportExpiration.EndEditOnTextChange = true;
            resources.ApplyResources(this.txtSupportExpiration, "txtSupportExpiration");
            this.txtSupportExpiration.Name = "txtSupportExpiration";
            this.txtSupportExpiration.Properties.ReadOnly = true;
            this.txtSupportExpiration.StyleController = this.layoutControl;
            // 
            // txtUpdatesExpiration
            // 
            this.txtUpdatesExpiration.EditAble = false;
            this.txtUpdatesExpiration.EndEditOnTextChange = true;
            resources.ApplyResources(this.txtUpdatesExpiration, "txtUpdatesExpiration");
            this.txtUpdatesExpiration.Name = "txtUpdatesExpiration";
            this.txtUpdatesExpiration.Properties.ReadOnly = true;
            this.txtUpdatesExpiration.StyleController = this.layoutControl;
            // 
            // txtProductExpiration
            // 
            this.txtProductExpiration.EditAble = false;
            this.txtProductExpiration.EndEditOnTextChange = true;
            resources.ApplyResources(this.txtProductExpiration, "txtProductExpiration");
            this.txtProductExpiration.Name = "txtProductExpiration";
            this.txtProductExpiration.Properties.ReadOnly = true;
            this.txtProductExpiration.StyleController = this.layoutControl;
            // 
            // txtLicOwn
            // 
            this.txtLicOwn.EditAble = false;
            this.txtLicOwn.EndEditOnTextChange = true;
            resources.ApplyResources(this.txtLicOwn, "txtLicOwn");
            this.txtLicOwn.Name = "txtLicOwn";
            this.txtLicOwn.Properties.ReadOnly = true;
            this.txtLicOwn.StyleController = this.layoutControl;
            // 
            // txtLicNr
            // 
            this.txtLicNr.EditAble = false;
            this.txtLicNr.EndEditOnTextChange = true;
            resources.ApplyResources(this.txtLicNr, "txtLicNr");
            this.txtLicNr.Name = "txtLicNr";
            this.txtLicNr.Properties.ReadOnly = true;
            this.txtLicNr.StyleController = this.layoutControl;
            // 
            // layoutControlGroup
            // 
            resources.ApplyResources(this.layoutControlGroup, "layoutControlGroup");
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciLicNr,
            this.lciLicOwn,
            this.lciProductExpiration,
            this.lciUpdatesExpiration,
            this.lciSupportExpiration,
            this.lciLicType,
            this.lciLicUpdateOnLine,
            this.emptySpaceItem1,
            this.emptySpaceItem2,
            this.emptySpaceItem3});
            this.layoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup.Name = "Root";
            this.layoutControlGroup.Size = new System.Drawing.Size(374, 222);
            this.layoutControlGroup.TextVisible = false;
            // 
            // lciLicNr
            // 
            this.lciLicNr.Control = this.txtLicNr;
            resources.ApplyResources(this.lciLicNr, "lciLicNr");
            this.lciLicNr.Location = new System.Drawing.Point(0, 0);
            this.lciLicNr.Name = "lciLicNr";
            this.lciLicNr.Size = new System.Drawing.Size(354, 24);
            this.lciLicNr.TextSize = new System.Drawing.Size(126, 13);
            // 
            // lciLicOwn
            // 
            this.lciLicOwn.Control = this.txtLicOwn;
            resources.ApplyResources(this.lciLicOwn, "lciLicOwn");
            this.lciLicOwn.Location = new System.Drawing.Point(0, 24);
            this.lciLicOwn.Name = "lciLicOwn";
            this.lciLicOwn.Size = new System.Drawing.Size(354, 24);
            this.lciLicOwn.TextSize = new System.Drawing.Size(126, 13);
            // 
            // lciProductExpiration
            // 
            this.lciProductExpiration.Control = this.txtProductExpiration;
            resources.ApplyResources(this.lciProductExpiration, "lciProductExpiration");
            this.lciProductExpiration.Location = new System.Drawing.Point(0, 48);
            this.lciProductExpiration.Name = "lciProductExpiration";
            this.lciProductExpiration.Size = new System.Drawing.Size(354, 24);
            this.lciProductExpiration.TextSize = new System.Drawing.Size(126, 13);
            // 
            // lciUpdatesExpiration
            // 
            this.lciUpdatesExpiration.Control = this.txtUpdatesExpiration;
            resources.ApplyResources(this.lciUpdatesExpiration, "lciUpdatesExpiration");
            this.lciUpdatesExpiration.Location = new System.Drawing.Point(0, 72);
            this.lciUpdatesExpiration.Name = "lciUpdatesExpiration";
            this.lciUpdatesExpiration.Size = new System.Drawing.Size(354, 24);
            this.lciUpdatesExpiration.TextSize = new System.Drawing.Size(126, 13);
            // 
            // lciSupportExpiration
            // 
            this.lciSupportExpiration.Control = this.txtSupportExpiration;
            resources.ApplyResources(this.lciSupportExpiration, "lciSupportExpiration");
            this.lciSupportExpiration.Location = new System.Drawing.Point(0, 96);
            this.lciSupportExpiration.Name = "lciSupportExpiration";
            this.lciSupportExpiration.Size = new System.Drawing.Size(354, 24);
            this.lciSupportExpiration.TextSize = new System.Drawing.Size(126, 13);
            // 
            // lciLicType
            // 
            this.lciLicType.Control = this.txtLicType;
            resources.ApplyResources(this.lciLicType, "lciLicType");
            this.lciLicType.Location = new System.Drawing.Point(0, 120);
            this.lciLicType.Name = "lciLicType";
            this.lciLicType.Size = new System.Drawing.Size(354, 24);
            this.lciLicType.TextSize = new System.Drawing.Size(126, 13);
            // 
            // lciLicUpdateOnLine
            // 
            this.lciLicUpdateOnLine.Control = this.spbLicUpdateOnLine;
            resources.ApplyResources(this.lciLicUpdateOnLine, "lciLicUpdateOnLine");
            this.lciLicUpdateOnLine.Location = new System.Drawing.Point(149, 154);
            this.lciLicUpdateOnLine.MaxSize = new System.Drawing.Size(205, 26);
            this.lciLicUpdateOnLine.MinSize = new System.Drawing.Size(205, 26);
            this.lciLicUpdateOnLine.Name = "lciLicUpdateOnLine";
            this.lciLicUpdateOnLine.Size = new System.Drawing.Size(205, 26);
            this.lciLicUpdateOnLine.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciLicUpdateOnLine.TextSize = new System.Drawing.Size(0, 0);
            this.lciLicUpdateOnLine.TextToControlDistance = 0;
            this.lciLicUpdateOnLine.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 154);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(149, 26);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            resources.ApplyResources(this.emptySpaceItem2, "emptySpaceItem2");
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 180);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(354, 22);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.txtLicType;
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 155);
            this.layoutControlItem1.Name = "lciLicType";
            this.layoutControlItem1.Size = new System.Drawing.Size(258, 31);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(95, 20);
            this.layoutControlItem1.TextToControlDistance = 5;
            // 
            // emptySpaceItem3
            // 
            resources.ApplyResources(this.emptySpaceItem3, "emptySpaceItem3");
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 144);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(354, 10);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // LicenceInfoControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "LicenceInfoControl";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtLicType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupportExpiration.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUpdatesExpiration.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductExpiration.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLicOwn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLicNr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLicNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLicOwn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProductExpiration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUpdatesExpiration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSupportExpiration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLicType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLicUpdateOnLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
