/*
 * Shows one photo held in a Fotografie object and lets the user load a replacement from a file or
 * clear it. Data arrives through OnDataChange, which assigns DataSource; a new reference triggers
 * RefreshData, which decodes the stored bytes into the picture editor and shows the update time in
 * the button editor. The button editor's first button reads a chosen file into the photo bytes and
 * its other button clears them; both paths then refresh the view and raise the data-change event.
 * Editing is switched on or off by showing or hiding those two buttons.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

using BRILAVIO.Controls.DevExpr;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraLayout;

using BRILAVIO.BriroVio.Client.Global;
using static BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;

namespace BRILAVIO.BriroVio.Client.BaseWin
{
    public class FotografieControl : GlobalWin.EmbeddedControl
    {
        /// <summary>
        /// Limit in decimal megabytes: Edit compares file length against this times 1,000,000, so 5
        /// allows up to 5,000,000 bytes.
        /// </summary>
        const int maxFileLengthMB = 5;
        OpenFileDialog fileDialog;
        Base.Fotografie data;

        KodAgenda agenda = KodAgenda.Zadost;
        public KodAgenda Agenda
        {
            get { return agenda; }
            set { agenda = value; }
        }

        protected override Type Type
        {
            get
            {
                return typeof(FotografieControl);
            }
        } 

        /// <summary>
        /// Created on first use with the current localized title and filter; FilterIndex is
        /// 1-based, so 6 preselects the sixth filter entry.
        /// </summary>
        OpenFileDialog FileDialog
        {
            get
            {
                if (fileDialog == null)
                {
                    fileDialog = new OpenFileDialog();
                    fileDialog.Title = ObjectRM.GetString("Base_FotografieControl_FileDialogTitle");
                    fileDialog.Filter = ObjectRM.GetString("Base_FotografieControl_FileDialogFilter");
                    fileDialog.FilterIndex = 6;
                }
                return fileDialog;
            }
        }

        Base.Fotografie DataSource
        {
            get { return data; }
            // Comparison is by reference, so assigning the same object again does not redraw, even
            // if its contents changed.
            set
            {
                if (value == data)
                {
                    return;
                }
                data = value;

                RefreshData();
            }
        }

        public FotografieControl()
        {
            InitializeComponent();
            EditAble = true; //defaultne editovatelne
        }

        public override void Localize()
        {
            base.Localize();

            // A dialog not yet created needs no update, because the getter reads the current
            // strings when it builds the dialog.
            if (fileDialog != null)
            {
                fileDialog.Title = ObjectRM.GetString("Base_FotografieControl_FileDialogTitle");
                fileDialog.Filter = ObjectRM.GetString("Base_FotografieControl_FileDialogFilter");
            }
        }

        void RefreshData()
        {
            if (data == null)
            {
                pceFotografie.Image = null;
                bteAktualizace.EditValue = null;
                return;
            }
            // Null bytes give an empty picture; the image is decoded from a memory stream over the
            // stored array.
            pceFotografie.Image = data.Foto == null ? null : Image.FromStream(new MemoryStream(data.Foto));
            bteAktualizace.EditValue = data.CasAktualizace == null ? null : data.CasAktualizace.ToString();
        }

        void Edit()
        {
            if (FileDialog.ShowDialog() == DialogResult.OK)
            {
                // A file larger than the limit throws with the localized message, and the current
                // photo stays as it was.
                if (new FileInfo(FileDialog.FileName).Length > maxFileLengthMB * 1000000)
                {
                    throw new Exception(String.Format(ObjectRM.GetString("Base_FotografieControl_FileMaxLengthEcho"), maxFileLengthMB));
                }
                byte[] bts;
                using (Stream s = File.OpenRead(FileDialog.FileName))
                {
                    bts = new byte[s.Length];
                    s.Read(bts, 0, (int)s.Length);
                }
                // With no bound object, a new one is created in the field directly, so the
                // DataSource setter and its reference check are bypassed.
                if (data == null)
                {
                    data = new Base.Fotografie();
                }
                data.Foto = bts;
                // The update time is cleared because it no longer matches the new photo; the field
                // then shows empty.
                data.CasAktualizace = null;

                RefreshData();
                ThrowDataChangeEvent();
            }
        }

        void Clear()
        {
            // Nothing is bound, so there is nothing to clear and no change event is raised.
            if (data == null)
            {
                return;
            }
            data.Foto = null;
            data.CasAktualizace = null;

            RefreshData();
            ThrowDataChangeEvent();
        }

        private void bteAktualizace_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The first button loads a file; any other button clears the photo.
            if (e.Button == bteAktualizace.Properties.Buttons[0])
            {
                Edit();
            }
            else
            {
                Clear();
            }
        }

        protected override string GetPrvekAlias()
        {
            return "Fotografie";
        }

        protected override string GetCaption()
        {
            // For example, with Agenda Zadost the key is "AgendaItemPrvek_Zadost_Fotografie"; if
            // the resource lookup returns null, the caption falls back to "Fotografie".
            String ret = String.Format("AgendaItemPrvek_{0}_{1}", Agenda.ToString(), GetPrvekAlias());
            ret = ObjectRM.GetString(ret);

            return ret == null ? GetPrvekAlias() : ret;
        }

        protected override void OnDataChange()
        {
            // Hard cast: null passes through, but a Data object of another type throws
            // InvalidCastException.
            DataSource = (Base.Fotografie)Data;
        }

        public override BaseObjects.FormLayoutDefinition GetLayout()
        {
            return null;
        }

        public override void SetLayout(BaseObjects.FormLayoutDefinition layoutDefinition)
        {
        }


        public override bool EditAble
        {
            get
            {
                // Only the first button is read, while the setter changes both, so both buttons
                // are expected to stay in step.
                return this.bteAktualizace.Properties.Buttons[0].Visible;
            }
            set
            {
                this.bteAktualizace.Properties.Buttons[0].Visible = value;
                this.bteAktualizace.Properties.Buttons[1].Visible = value;
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FotografieControl));
            this.layoutControl = new GlobalWin.Controls.EditLayoutControl();
            this.bteAktualizace = new BRILAVIO.Controls.DevExpr.XtraEditors.ButtonEdit();
            this.pceFotografie = new DevExpress.XtraEditors.PictureEdit();
            this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciFotografie = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAktualizace = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bteAktualizace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceFotografie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFotografie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAktualizace)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomizationMenu = false;
            this.layoutControl.Controls.Add(this.bteAktualizace);
            this.layoutControl.Controls.Add(this.pceFotografie);
            resources.ApplyResources(this.layoutControl, "layoutControl");
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup;
            // 
            // bteAktualizace
            // 
            this.bteAktualizace.AcceptEditAbleSettingForButtonsEnabled = true;
            this.bteAktualizace.AcceptEditAbleSettingForReadOnly = true;
            this.bteAktualizace.EditAble = false;
            resources.ApplyResources(this.bteAktualizace, "bteAktualizace");
            this.bteAktualizace.Name = "bteAktualizace";
            this.bteAktualizace.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("bteAktualizace.Properties.Buttons"))))});
            this.bteAktualizace.Properties.ReadOnly = true;
            this.bteAktualizace.StyleController = this.layoutControl;
            this.bteAktualizace.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bteAktualizace_ButtonClick);
            // 
            // pceFotografie
            // 
            resources.ApplyResources(this.pceFotografie, "pceFotografie");
            this.pceFotografie.Name = "pceFotografie";
            this.pceFotografie.Properties.NullText = resources.GetString("pceFotografie.Properties.NullText");
            this.pceFotografie.Properties.ShowMenu = false;
            this.pceFotografie.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pceFotografie.StyleController = this.layoutControl;
            // 
            // layoutControlGroup
            // 
            resources.ApplyResources(this.layoutControlGroup, "layoutControlGroup");
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciFotografie,
            this.lciAktualizace});
            this.layoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup.Name = "layoutControlGroup";
            this.layoutControlGroup.Size = new System.Drawing.Size(250, 250);
            this.layoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup.TextVisible = false;
            // 
            // lciFotografie
            // 
            this.lciFotografie.Control = this.pceFotografie;
            resources.ApplyResources(this.lciFotografie, "lciFotografie");
            this.lciFotografie.Location = new System.Drawing.Point(0, 0);
            this.lciFotografie.Name = "lciFotografie";
            this.lciFotografie.Size = new System.Drawing.Size(248, 217);
            this.lciFotografie.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciFotografie.TextSize = new System.Drawing.Size(0, 0);
            this.lciFotografie.TextToControlDistance = 0;
            this.lciFotografie.TextVisible = false;
            // 
            // lciAktualizace
            // 
            this.lciAktualizace.Control = this.bteAktualizace;
            resources.ApplyResources(this.lciAktualizace, "lciAktualizace");
            this.lciAktualizace.Location = new System.Drawing.Point(0, 217);
            this.lciAktualizace.Name = "lciAktualizace";
            this.lciAktualizace.Size = new System.Drawing.Size(248, 31);
            this.lciAktualizace.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciAktualizace.TextSize = new System.Drawing.Size(58, 20);
            // 
            // FotografieControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "FotografieControl";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bteAktualizace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceFotografie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFotografie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAktualizace)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GlobalWin.Controls.EditLayoutControl layoutControl;
        private LayoutControlGroup layoutControlGroup;
        private PictureEdit pceFotografie;
        private LayoutControlItem lciFotografie;
        private BRILAVIO.Controls.DevExpr.XtraEditors.ButtonEdit bteAktualizace;
        private LayoutControlItem lciAktualizace;
    }
}
