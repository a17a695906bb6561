/*
 * Builds a ribbon page with one group that holds a single checkbox bar item, registered with the
 * BarManager passed in. The checkbox starts from the user's HSCardProgramming flag. Each change
 * writes the new value into the user config, saves it through CommonClient.SetUserConfig and then
 * raises HsProgramValueChanged with that value. SnimacManagerControl subscribes to this event and
 * controls the checkbox's Enabled state.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;
using BRILAVIO.BriroVio.Client.Access.Events;
using BRILAVIO.BriroVio.Client.GlobalWin;
using DevExpress.XtraEditors.Repository;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    public class SnimacRibbonPage : RibbonPage
    {
        private BarManager manager;

        /// <summary>
        /// Přepínač programovací a normálí režim
        /// </summary>
        private BarEditItem beiSnimacProgramovani;
        /// <summary>
        /// Exposed so the owner can enable or disable the checkbox; it is created in InitPage, so
        /// it is never null after construction.
        /// </summary>
        public BarEditItem BeiSnimacProgramovani
        {
            get
            {
                return beiSnimacProgramovani;
            }
        }
        public event HsProgrammingUserConfigValueChnagedEventHandler HsProgramValueChanged;

        public SnimacRibbonPage(BarManager manager)
        {
            // The manager must be set before InitPage, which creates the bar item on it.
            this.manager= manager;
            this.InitPage();
        }

        private void InitPage()
        {
            this.KeyTip = "";
            this.Name = "rbpSnimac";
            this.Text = "rbpSnimac";
            // 
            // rpgSnimac
            // 
            RibbonPageGroup rpgSnimac = new RibbonPageGroup();
            rpgSnimac.KeyTip = "";
            rpgSnimac.Name = "rpgSnimac";
            //
            //RepositoryItemCheckEdit for beiSnimacProgramovani
            //
            RepositoryItemCheckEdit rpiSnimacProgramovani = new RepositoryItemCheckEdit();
            rpiSnimacProgramovani.Name = "rpiSnimacProgramovani";
            //
            //BarEditItem beiSnimacProgramovani
            //
            this.beiSnimacProgramovani = new BarEditItem(this.manager, rpiSnimacProgramovani);
            this.beiSnimacProgramovani.Name = "beiSnimacProgramovani";
            // 
            // ribbonPageSnimac
            // 
            this.Groups.AddRange(new RibbonPageGroup[] { rpgSnimac });
            // The item is registered with the manager and then linked into the group so it appears
            // on the page.
            manager.Items.AddRange(new BarItem[] { this.beiSnimacProgramovani });
            rpgSnimac.ItemLinks.Add(this.beiSnimacProgramovani);
            // 
            // rpiSnimacProgramovani
            // 
            rpiSnimacProgramovani.AllowGrayed = false;
            // Set before the handler is attached, so the initial value neither saves the config
            // nor raises the event.
            this.beiSnimacProgramovani.EditValue = AppManager.ObjectAM.UserConfig.HSCardProgramming;
            this.beiSnimacProgramovani.EditValueChanged += new System.EventHandler(beiSnimacProgramovani_EditValueChanged);
            rpiSnimacProgramovani.Appearance.Options.UseBackColor = true;
        }

        private void beiSnimacProgramovani_EditValueChanged(object sender, System.EventArgs e)
        {

            // The in-memory user config is updated first, then the whole config is saved for the
            // current user, and only after that are listeners notified.
            AppManager.ObjectAM.UserConfig.HSCardProgramming = (bool)this.beiSnimacProgramovani.EditValue;
            new CommonClient().SetUserConfig(AppManager.ObjectAM.UserConfig, AppManager.ObjectAM.IdUser);
            //Raise event
            if (this.HsProgramValueChanged != null)
            {
                this.HsProgramValueChanged(this, new HsProgUserConfChangedEventArgs((bool)this.beiSnimacProgramovani.EditValue));
            }
        }
    }
}
