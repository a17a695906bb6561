/*
 * Edits a copy of the application's user settings and saves it only when the dialog closes with
 * OK. Editors are bound two-way to a clone of the global UserConfig, so edits change only the
 * clone until it is saved and swapped in on OK. Picking a skin applies it at once; closing any
 * other way calls the parameterless ApplySkin. The two clear buttons act immediately after a Yes
 * answer, whatever the dialog later returns.
 */
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
    public partial class frmDialogUserConfig : frmDialog
    {
        /// <summary>
        /// Stays null until UserConfig is first read, or until the setter assigns it.
        /// </summary>
        UserConfig userConfig;

        public UserConfig UserConfig
        {
            // Constructor bindings capture the object this getter returns, so assigning UserConfig
            // after construction does not rebind the editors.
            get
            {
                if (userConfig == null)
                {
                    // Cloning keeps edits away from the live config until OK.
                    userConfig = (UserConfig)AppManager.ObjectAM.UserConfig.Clone();
                }
                return userConfig;
            }
            set { userConfig = value; }
        }

        protected override System.Type Type
        {
            get { return typeof(frmDialogUserConfig); }
        }

        public frmDialogUserConfig()
        {
            InitializeComponent();

            this.IconImageIndex = 140;

            // The skin list is filled before GetData binds EditValue, so the bound Skin value
            // meets a populated list.
            foreach (DevExpress.Skins.SkinContainer skin in DevExpress.Skins.SkinManager.Default.Skins)
            {
                cbeSkin.Properties.Items.Add(skin.SkinName);
            }

            //Binding
            GetData();
            OnConstructor();
        }

        private void GetData()
        {
            // OnPropertyChanged writes each editor change into the clone at once. Formatting is
            // on, so values like the INT-suffixed properties are converted between editor and
            // property.
            cbeSkin.DataBindings.Add("EditValue", UserConfig, "Skin", true, DataSourceUpdateMode.OnPropertyChanged);
            cbeLanguage.DataBindings.Add("EditValue", UserConfig, "LanguageINT", true, DataSourceUpdateMode.OnPropertyChanged);

            cheBehabiourESC.DataBindings.Add("EditValue", UserConfig, "BehaviourESC", true, DataSourceUpdateMode.OnPropertyChanged);
            cheBehaviourMultiAgenda.DataBindings.Add("EditValue", UserConfig, "BehaviourMultiAgenda", true, DataSourceUpdateMode.OnPropertyChanged);
            cheBehaviourOneAgendaMulti.DataBindings.Add("EditValue", UserConfig, "BehaviourOneAgendaMulti", true, DataSourceUpdateMode.OnPropertyChanged);

            cleHistoryColorCurrent.DataBindings.Add("EditValue", UserConfig, "HistoryColorCurrent", true, DataSourceUpdateMode.OnPropertyChanged);
            cleHistoryColorChange.DataBindings.Add("EditValue", UserConfig, "HistoryColorChange", true, DataSourceUpdateMode.OnPropertyChanged);
            cleUserColumnColorEditor.DataBindings.Add("EditValue", UserConfig, "UserColumnColorEditor", true, DataSourceUpdateMode.OnPropertyChanged);
            cleUserColumnColorSQL.DataBindings.Add("EditValue", UserConfig, "UserColumnColorSQL", true, DataSourceUpdateMode.OnPropertyChanged);

            speNavigatorAgendaLastCount.DataBindings.Add("EditValue", UserConfig, "NavigatorAgendaLastCount", true, DataSourceUpdateMode.OnPropertyChanged);
            cbeNavigatorAgendaLastSort.DataBindings.Add("EditValue", UserConfig, "NavigatorAgendaLastSortINT", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        private bool SaveData()
        {
            CommonClient objCommonClient = new CommonClient();
            // The clone is sent with the current user id; SaveData returns true whatever happens
            // inside this call.
            objCommonClient.SetUserConfig(UserConfig, AppManager.ObjectAM.IdUser);
            return true;
        }

        private void cbeSkin_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Applies the chosen skin live as a preview, before OK or Cancel.
            AppManager.ObjectAM.ApplySkin(this.cbeSkin.SelectedItem.ToString());
        }

        private void frmUserConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            // DialogResult comes from the button's DialogResult property (OK or Cancel), or from
            // the form's close.
            if (this.DialogResult == DialogResult.OK)
            {
                if (SaveData())
                {
                    // The global config now points to this clone itself, not a copy of it.
                    AppManager.ObjectAM.UserConfig = UserConfig;
                }
                else
                {
                    // Keeps the dialog open so the user can retry or cancel.
                    e.Cancel = true;
                }
            }
            else
            {
                // Runs for every non-OK close, after cbeSkin may have applied a different skin.
                AppManager.ObjectAM.ApplySkin();
            }
        }

        private void spbNavigatorAgendaLastClear_Click(object sender, System.EventArgs e)
        {
            // With YesNoCancel and Button2 as default, No is preselected; any answer but Yes
            // leaves the history untouched.
            if (DevExpress.XtraEditors.XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Echo_Navigator_LastClearQuestion"),
                ResourceManager.ObjectRM.GetString("ApplicationName"),
                System.Windows.Forms.MessageBoxButtons.YesNoCancel,
                System.Windows.Forms.MessageBoxIcon.Question,
                System.Windows.Forms.MessageBoxDefaultButton.Button2) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }

            // Takes effect at once, even if the dialog is later cancelled.
            AppManager.ObjectAM.ClearNavigatorLast();
            DevExpress.XtraEditors.XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Echo_Error_BaseSuccess"),
                ResourceManager.ObjectRM.GetString("ApplicationName"),
                System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Information);
        }

        private void spbFormSettingClear_Click(object sender, System.EventArgs e)
        {
            // Same confirmation rule as the navigator clear: only Yes proceeds, and the clearing
            // is not undone by Cancel.
            if (DevExpress.XtraEditors.XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Echo_Forms_SettingsClearQuestion"),
                ResourceManager.ObjectRM.GetString("ApplicationName"),
                System.Windows.Forms.MessageBoxButtons.YesNoCancel,
                System.Windows.Forms.MessageBoxIcon.Question,
                System.Windows.Forms.MessageBoxDefaultButton.Button2) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }

            FormManager.ObjectFM.ClearFormsOptions();
            DevExpress.XtraEditors.XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Echo_Error_BaseSuccess"),
                ResourceManager.ObjectRM.GetString("ApplicationName"),
                System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Information);
        }
    }
}
