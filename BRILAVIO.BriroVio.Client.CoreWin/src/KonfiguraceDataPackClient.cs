/*
 * Client for the "Konfigurace" pack, which shows the configuration of a global configuration
 * record or a user. On parent or control change, SetType sets the control's agenda from the parent
 * type. Each control change also rewires the control's two clear buttons to handlers. For user
 * records only, these handlers ask for confirmation and then clear that user's saved form settings
 * or last navigator section.
 */
using System;
using System.Text;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.Global;
using System.Windows.Forms;

namespace BRILAVIO.BriroVio.Client.CoreWin
{
    public class KonfiguraceDataPackClient : EmbeddedDataPackClient
    {
        protected override string GetPrvekAlias()
        {
            return "Konfigurace";
        }

        protected override void OnEmbeddedDataPackParentChange(BaseObjects.EmbeddedDataPack dataPack)
        {
            SetType();
        }

        protected override void OnEmbeddedControlChange()
        {
            SetType();

            KonfiguraceControl control = null;
            // A failed cast leaves control null, so a control of another type gets no handlers.
            try { control = ((KonfiguraceControl)EmbeddedControl); }
            catch (Exception) { }

            if (control == null) { return; }

            // Removing each handler before adding it keeps one subscription per handler when this
            // runs repeatedly for the same control.
            control.ButtonClickFormSettingClear -= new EventHandler(control_ButtonClickFormSettingClear);
            control.ButtonClickFormSettingClear += new EventHandler(control_ButtonClickFormSettingClear);
            control.ButtonClickNavigatorAgendaLastClear -= new EventHandler(control_ButtonClickNavigatorAgendaLastClear);
            control.ButtonClickNavigatorAgendaLastClear += new EventHandler(control_ButtonClickNavigatorAgendaLastClear);
        }

        private void control_ButtonClickNavigatorAgendaLastClear(object sender, EventArgs e)
        {
            if (!(DataPack.ParentRecord is Core.Uzivatel)) { return; }

            // The question defaults to the second button, No. Only Yes goes on; No and Cancel end
            // without clearing.
            DialogResult dlgResult = DevExpress.XtraEditors.XtraMessageBox.Show(
                ResourceManager.ObjectRM.GetString("Echo_Navigator_LastClearQuestion"),
                ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2);

            if (dlgResult != DialogResult.Yes) { return; }

            // Clears by the id of the user record being edited, not the current user id, and then
            // shows a success message.
            new NavigatorClient().ClearLastSection(DataPack.ParentRecord.IdRecord);

            DevExpress.XtraEditors.XtraMessageBox.Show(
                ResourceManager.ObjectRM.GetString("Echo_Error_BaseSuccess"),
                ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Information,
                MessageBoxDefaultButton.Button1);
        }

        private void control_ButtonClickFormSettingClear(object sender, EventArgs e)
        {
            if (!(DataPack.ParentRecord is Core.Uzivatel)) { return; }

            DialogResult dlgResult = DevExpress.XtraEditors.XtraMessageBox.Show(
                ResourceManager.ObjectRM.GetString("Echo_Forms_SettingsClearQuestion"),
                ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2);

            if (dlgResult != DialogResult.Yes) { return; }

            // Follows the same confirm, clear and report flow as the navigator handler, but clears
            // stored form options.
            new FormManagerClient().ClearFormOptions(DataPack.ParentRecord.IdRecord);

            DevExpress.XtraEditors.XtraMessageBox.Show(
                ResourceManager.ObjectRM.GetString("Echo_Error_BaseSuccess"),
                ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Information,
                MessageBoxDefaultButton.Button1);
        }

        private void SetType()
        {
            if (DataPack.ParentRecord == null) { return; }

            // Parents of other types leave the control's Agenda as it was.
            if (!((DataPack.ParentRecord is Core.GlobalniKonfigurace) || DataPack.ParentRecord is Core.Uzivatel)) { return; }

            KonfiguraceControl control = EmbeddedControl as KonfiguraceControl;
            // A control of another type is skipped instead of being cast.
            if (control == null) { return; }

            control.Agenda = DataPack.ParentRecord is Core.GlobalniKonfigurace ? KodAgenda.GlobalniKonfigurace : KodAgenda.Uzivatele;
        }
    }
}
