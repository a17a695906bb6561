/*
 * Client for the "AgendaPravo" embedded pack, which shows the agenda rights of a Role or Uzivatel
 * record and overlays the rights inherited from that record's roles. SetType picks the control's
 * agenda from the parent type. AgendaPravoInherit runs on reload, on show, and on control change
 * once the control is shown, but does work only while the pack's AgendaPravoInheritToHandle flag
 * is set. That flag and the role list in DataRole are shared with RoleDataPackClient, which sets
 * both when roles change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.Core;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.CoreWin
{
    public class AgendaPravoDataPackClient : EmbeddedDataPackClient
    {
        protected override string GetPrvekAlias()
        {
            return "AgendaPravo";
        }

        protected override void OnEmbeddedDataPackParentChange(EmbeddedDataPack dataPack)
        {
            SetType();
        }

        /// <summary>
        /// Ovládací prvek už zobrazený dostal data záznamu (po uložení, novém záznamu): dostane i zděděná práva.
        /// </summary>
        protected override void OnEmbeddedControlChange()
        {
            SetType();
            // Only a control that is already shown gets the inherited rights here; a hidden
            // control gets them later from OnEmbeddedControlShow.
            if (EmbeddedControl.Shown && DataPack != null) { AgendaPravoInherit(); }
        }

        private void SetType()
        {
            if (DataPack == null || DataPack.ParentRecord == null) { return; }

            // Parents of any other type leave the control's Agenda unchanged.
            if (!((DataPack.ParentRecord is Core.Role) || DataPack.ParentRecord is Core.Uzivatel)) { return; }

            ((AgendaPravoControl)EmbeddedControl).Agenda = DataPack.ParentRecord is Core.Role ? KodAgenda.Role : KodAgenda.Uzivatele;
        }

        protected override void OnDataPackReloadData(EmbeddedDataPack sender)
        {
            AgendaPravoInherit();
        }

        /// <summary>
        /// Zděděná práva dostane ovládací prvek, když už má data práv (po jejich načtení při zobrazení).
        /// </summary>
        protected override void OnEmbeddedControlShow(EmbeddedControl embeddedControl)
        {
            AgendaPravoInherit();
        }

        private void AgendaPravoInherit()
        {
            // Role uživatele, dokud je nenačetla jejich záložka: načte je balík role záznamu (sRole).
            Core.AgendaPravoDataPack pack = (Core.AgendaPravoDataPack)DataPack;
            if (pack.DataRole == null && DataPack.ParentRecord is Core.Uzivatel)
            {
                EmbeddedDataPack role = DataPack.ParentRecord.EmbeddedDataPacks.FirstOrDefault(p => p.PrvekAlias == "sRole");
                if (role != null)
                {
                    // Reloads the sRole pack for the current user id so its Data holds the role
                    // list. Setting the flag forces the inheritance below to run with that list.
                    role.ReLoadData(AppManager.ObjectAM.IdUser);
                    pack.DataRole = (List<Core.Role>)role.Data;
                    pack.AgendaPravoInheritToHandle = true;
                }
            }

            // When Data is still null the flag stays set, so a later reload or show retries.
            if (!((DataPack as Core.AgendaPravoDataPack).AgendaPravoInheritToHandle)) { return; }
            if (DataPack.Data == null) { return; }

            
            // The inherited rights are fetched for the role ids. The flag is then cleared, so
            // later reloads and shows skip this step until roles change again.
            List<AgendaPravoItem> pravo = LoadAgendaPravoForInherit((DataPack as Core.AgendaPravoDataPack).DataRole);            

            ((AgendaPravoControl)EmbeddedControl).SetPravoAgendaInherit(pravo);
            (DataPack as Core.AgendaPravoDataPack).AgendaPravoInheritToHandle = false;
        }

        /// <summary>
        /// Collects the Guid of each role and asks UzivatelClient for the rights those roles grant;
        /// for example, two roles give a list of two ids. Returns null when there is no parent
        /// record.
        /// </summary>
        private List<AgendaPravoItem> LoadAgendaPravoForInherit(List<Core.Role> role)
        {
            List<AgendaPravoItem> data = null;

            if (DataPack.ParentRecord == null) { return data; }

            List<Guid> ids = new List<Guid>();

            foreach (Core.Role item in role)
            {
                ids.Add(item.IdRecord);
            }

            data = new Core.UzivatelClient().GetAgendaPravoForInherit(ids);

            return data;
        }

        /// <summary>
        /// Checks only when the edited record's id equals the current user id. The rights must then
        /// hold exactly one Uzivatele item of type Editovat and exactly one of type Mazat, each
        /// with OptionResult Tree or TreeRole. Zero or two matching items, or any other option,
        /// show a warning and return false; every other case returns true.
        /// </summary>
        public override bool ValidateData()
        {
            // DataPack and ParentRecord are checked for null before the parent id is read.
            if (DataPack == null || DataPack.ParentRecord == null || DataPack.Data == null) { return true; }
            Guid idParent = DataPack.ParentRecord.IdRecord;
            if (AppManager.ObjectAM.IdUser != idParent) { return true; }

            List<AgendaPravoItem> list = (DataPack.Data as List<AgendaPravoItem>).Where(item => item.IdAgenda == (int)KodAgenda.Uzivatele &&
                                                                                                item.IdPravoTyp == (int)Global.OptionTypeAgenda.Editovat).ToList();

            if (list.Count != 1 || (list[0].OptionResult != (int)Core.AgendaPravoOption.Tree && list[0].OptionResult != (int)Core.AgendaPravoOption.TreeRole))
            {
                XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Core_AgendaPravoUzivatel_UzivatelEditOptionShow"),
                        ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return false;
            }

            list = (DataPack.Data as List<AgendaPravoItem>).Where(item => item.IdAgenda == (int)KodAgenda.Uzivatele &&
                                                                             item.IdPravoTyp == (int)Global.OptionTypeAgenda.Mazat).ToList();

            if (list.Count != 1 || (list[0].OptionResult != (int)Core.AgendaPravoOption.Tree && list[0].OptionResult != (int)Core.AgendaPravoOption.TreeRole))
            {
                XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Core_AgendaPravoUzivatel_UzivatelEditOptionRemove"),
                       ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return false;
            }

            return true;
        }
    }
}
