/*
 * Base form for the client windows. Each instance registers with FormManager and subscribes to
 * AppManager's LanguageChanged. On a language change it reapplies resource strings to the form and
 * recursively to child controls and their layout items, groups and tab pages, keeping the form's
 * size. The window icon comes from the shared small-image list by index, where a negative index
 * means no icon. Layout and print info are created lazily through overridable factories that
 * return null by default, and ShowHelp uses the layout info's help topic when one exists.
 * KeyPreview lets F1 open help, and Escape closes the form when the user config allows it.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using BRILAVIO.BriroVio.Client.BaseObjects;
using System.ComponentModel;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using System.Drawing;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
    public class frmBase : XtraForm
    {

        public event System.EventHandler OnConstruct;
        /// <summary>
        /// Localize builds its ComponentResourceManager from this type, so it defaults to the
        /// runtime type and loads the subclass's own resources.
        /// </summary>
        protected virtual Type Type
        {
            get { return GetType (); }
        }


        private int _IconImageIndex;

        protected int IconImageIndex
        {
            get { return _IconImageIndex; }
            set
            {
                // The field starts at 0, so passing 0 to the constructor returns here and leaves
                // the icon set by InitializeComponent, while -1 differs and clears it.
                if (_IconImageIndex == value) return;
                _IconImageIndex = value;
                // A non-negative value must be a valid index into the small image list; the bitmap
                // is turned into an icon handle.
                if (value >= 0) Icon = Icon.FromHandle(((Bitmap)ResourceManager.ObjectRM.SmallImages.Images[value]).GetHicon ());
                else Icon = null; 
            }
        }

        private FormLayoutInfo layoutInfo;



        public FormLayoutInfo LayoutInfo
        {
            get
            {
                // With the default factory returning null, the factory runs again on every read
                // until a subclass supplies an object.
                if (layoutInfo == null) layoutInfo = CreateLayoutInfo ();
                return layoutInfo;
            }
        }

        private FormPrintInfo printInfo;

        public FormPrintInfo PrintInfo
        {
            get
            {
                if (printInfo == null) printInfo = CreatePrintInfo ();
                return printInfo;
            }
        }


        /// <summary>
        /// Default constructor passes -1, which sets Icon to null.
        /// </summary>
        public frmBase() : this(-1)
        {
        }

        public frmBase(int IconIndex)
        {
            InitializeComponent();
            IconImageIndex = IconIndex;
            // Registration happens after the designer setup and the icon are applied, so the form
            // is complete when FormManager gets it.
            FormManager.ObjectFM.AddForm(this);
            // This subscription holds a reference to the form from AppManager until the form is
            // disposed.
            AppManager.ObjectAM.LanguageChanged += new EventHandler(AppManager_LanguageChanged);
        }




        /// <summary>
        /// Raises OnConstruct with empty arguments only if a handler is attached.
        /// </summary>
        protected void OnConstructor()
        {
            if (OnConstruct != null) OnConstruct(this, new System.EventArgs());
        }

        /// <summary>
        /// Resource keys are item names; groups apply their own resources and then recurse into
        /// Items, tabbed groups into TabPages, and other item kinds are skipped.
        /// </summary>
        private void LocalizeLayoutControls(ComponentResourceManager resources, BaseLayoutItem control)
        {
            if (control is LayoutControlItem)
            {
                LayoutControlItem itm = (LayoutControlItem)control;
                try
                {
                    resources.ApplyResources(itm,itm.Name);
                }
                catch (System.Exception ex)
                {
                    throw;
                }
            }
            else if (control is LayoutControlGroup)
            {
                try
                {
                    resources.ApplyResources(control, control.Name);
                }
                catch (System.Exception ex)
                {
                    throw;
                }
                for (int i = 0; i < ((LayoutControlGroup)control).Items.Count; i++)
                {
                    LocalizeLayoutControls(resources, ((LayoutControlGroup)control).Items[i]);
                }
            }
            else if (control is TabbedControlGroup)
            {
                try
                {
                    resources.ApplyResources(control, control.Name);
                }
                catch (System.Exception ex)
                {
                    throw;
                }
                for (int i = 0; i < ((TabbedControlGroup)control).TabPages.Count; i++)
                {
                    LocalizeLayoutControls(resources, ((TabbedControlGroup)control).TabPages[i]);
                }
            }
        }

        private void LocalizeControls(ComponentResourceManager resources, Control.ControlCollection controls)
        {
            foreach (Control item in controls)
            {
                // Layout items are not Controls, so an EditLayoutControl's Items are walked
                // separately before the control itself gets its resources.
                if (item is EditLayoutControl) for (int i = 0 ; i < ((EditLayoutControl)item).Items.Count; i += 1) LocalizeLayoutControls(resources, ((EditLayoutControl)item).Items[i]);
                try
                {
                    resources.ApplyResources(item, item.Name);
                }
                catch (System.Exception ex)
                {
                    throw;
                }
                // Depth-first: children are handled after their parent.
                LocalizeControls(resources, item.Controls);
            }
        }

        protected virtual FormPrintInfo CreatePrintInfo()
        {
            return null;
        }

        /// <summary>
        /// Default null; ShowHelp then opens the help file without a topic.
        /// </summary>
        protected virtual FormLayoutInfo CreateLayoutInfo()
        {
            return null;
        }

        /// <summary>
        /// Vrati nastaveni formulare 
        /// </summary>
        /// <returns>Je-li defaultni nastaven null</returns>
        public virtual FormLayoutDefinition GetLayout()
        {
            return null;
        }

        /// <summary>
        /// Nastavi layout formulare
        /// </summary>
        /// <param name="layoutDefinition">Definice layoutu (GridView array, FormLayout xml ...)</param>
        public virtual void SetLayout(FormLayoutDefinition layoutDefinition)
        {
        }

        protected virtual void Localize()
        {
            // Size is saved because applying the "$this" resources can change it; it is restored
            // after all controls are done.
            Size x = Size;
            ComponentResourceManager resources = new ComponentResourceManager(Type);
            try
            {
                // "$this" is the resource prefix for the form's own properties.
                resources.ApplyResources(this, "$this"); // form properties
            }
            catch (System.Exception ex)
            {
                throw;
            }
            LocalizeControls(resources, Controls);
            Size = x;
        }

        protected override bool GetAllowSkin()
        {
            return true;
        }



        /// <summary>
        /// Runs on every language change for each live form, since each one subscribed in its
        /// constructor.
        /// </summary>
        private void AppManager_LanguageChanged(object sender, EventArgs e)
        {
            Localize();
        }


        private void frmBase_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyDown reaches the form before child controls because KeyPreview is set in
            // InitializeComponent.
            if (e.KeyCode == System.Windows.Forms.Keys.F1)
            {
                ShowHelp();
                e.Handled = true;
            }

            // Escape closes the form only when BehaviourESC in the user config is true; otherwise
            // the key passes on unhandled.
            if ((e.KeyCode == System.Windows.Forms.Keys.Escape) && (AppManager.ObjectAM.UserConfig.BehaviourESC))
            {
                Close();
                e.Handled = true;
            }
        }

        public void ShowHelp()
        {
            FormLayoutInfo info = LayoutInfo;
            // With no layout info the help file opens at its default page; otherwise it jumps to
            // the topic id from HelpIdentifier.
            if (info == null) Help.ShowHelp(this, AppManager.ObjectAM.HelpFileName);
            else Help.ShowHelp(this, AppManager.ObjectAM.HelpFileName, HelpNavigator.TopicId, info.HelpIdentifier);
        }

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components =null;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // Removing the handler drops AppManager's reference to this form, taken in the
                // constructor, so disposed forms no longer get relocalized.
                AppManager.ObjectAM.LanguageChanged -= new EventHandler(AppManager_LanguageChanged);
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBase));
            this.SuspendLayout();
            // 
            // frmBase
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.KeyPreview = true;
            this.Name = "frmBase";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmBase_KeyDown);
            this.ResumeLayout(false);
        }
        #endregion

        #endregion

    }
}
