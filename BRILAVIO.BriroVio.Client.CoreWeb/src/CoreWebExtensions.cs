/*
 * Builds display captions for rights items and column-configuration items from resource keys, with
 * fallbacks, and defines the embedded data packs behind several aliases. Each WebEmbeddedDataPack
 * subclass loads its data from a service in LoadData. The WebEmbeddedDataPackClient subclasses
 * return matching alias strings, and those strings must stay equal to link the two sides. For user
 * rights, the server-side pack flags that the data needs inherited role rights.
 * AgendaPravoDataPackWeb.AgendaPravoInherit then loads the user's roles once and passes their
 * rights to the display control, and clears the flag.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.WebDataService;
using BRILAVIO.BriroVio.Server.CoreService;

namespace BRILAVIO.BriroVio.Client.CoreWeb
{
    #region AgendaPravoRealItemExtension
    public static class AgendaPravoRealItemExtension
    {
        /// <summary>
        /// Agenda is checked before group, so an item flagged as both gets the agenda caption; an
        /// item that is neither gets null.
        /// </summary>
        public static string GetCaption(this AgendaPravoRealItem pravoItem)
        {
            string caption = null;
            if (pravoItem.IsAgenda)
            {
                // Key is built from the agenda enum name. If the resource is missing, the enum
                // name itself is used. IdAgenda.Value throws when IdAgenda is null.
                caption = String.Format("AgendaItemAgenda_Plural_{0}",
                    ((KodAgenda)pravoItem.IdAgenda.Value).ToString());
                caption = Client.GlobalWeb.WebResourceManager.GetString(caption);
                if (caption == null) caption = ((KodAgenda)pravoItem.IdAgenda.Value).ToString();
            }
            else
                if (pravoItem.IsSkupina)
                {
                    // The "000" format pads the group id to three digits, for example 7 gives
                    // "AgendaItemSkupina_007". If the resource is missing, the id cast to
                    // KodAgenda is used; an id with no named member prints as its number.
                    caption = String.Format("AgendaItemSkupina_{0}",
                        pravoItem.IdSkupina.ToString("000"));
                    caption = Client.GlobalWeb.WebResourceManager.GetString(caption);
                    if (caption == null) caption = ((KodAgenda)pravoItem.IdSkupina).ToString();
                }
                else
                {
                    caption = null;
                }
            return caption;
        }
    }
    #endregion

    #region AgendaPrvekConfigExtension
    public static class AgendaPrvekConfigExtension
    {

        private static string GetCaptionGroup(AgendaPrvekConfig agendaPrvekConfig)
        {
            string caption = String.Format("AgendaItemSkupina_{0}",
                    agendaPrvekConfig.IdSkupina.ToString("000"));
            caption = Client.GlobalWeb.WebResourceManager.GetString(caption);
            if (caption == null) caption = ((KodAgenda)agendaPrvekConfig.IdSkupina).ToString();
            return caption;
        }

        private static string GetCaptionAgenda(AgendaPrvekConfig agendaPrvekConfig)
        {
            string caption = String.Format("AgendaItemAgenda_Plural_{0}",
                    ((KodAgenda)agendaPrvekConfig.IdAgenda.Value).ToString());
            caption = Client.GlobalWeb.WebResourceManager.GetString(caption);
            if (caption == null) caption = ((KodAgenda)agendaPrvekConfig.IdAgenda.Value).ToString();
            return caption;
        }

        /// <summary>
        /// Columns without a user definition take their caption from the resource
        /// "AgendaItemPrvek_{agenda}_{ColumnAlias}". User-defined columns use UserColumnCaption. If
        /// either gives null, ColumnAlias is used.
        /// </summary>
        private static string GetCaptionColumn(AgendaPrvekConfig agendaPrvekConfig)
        {
            string caption = null;
            if (agendaPrvekConfig.UserColumnDefinition == null)
            {
                caption = String.Format("AgendaItemPrvek_{0}_{1}",
                    ((KodAgenda)agendaPrvekConfig.IdAgenda.Value).ToString(), agendaPrvekConfig.ColumnAlias);
                caption = Client.GlobalWeb.WebResourceManager.GetString(caption);
            }
            else
            {
                caption = agendaPrvekConfig.UserColumnCaption;
            }
            if (caption == null) caption = agendaPrvekConfig.ColumnAlias;
            return caption;
        }
        /// <summary>
        /// The precedence is column (prvek), then agenda, then group; a configuration item that is
        /// none of these gets null.
        /// </summary>
        public static string GetCaption(this AgendaPrvekConfig agendaPrvekConfig)
        {
            string caption = null;
            if (agendaPrvekConfig.IsPrvek)
            {
                caption = GetCaptionColumn(agendaPrvekConfig);
            }
            else
                if (agendaPrvekConfig.IsAgenda)
                {
                    caption = GetCaptionAgenda(agendaPrvekConfig);
                }
                else
                    if (agendaPrvekConfig.IsSkupina)
                    {
                        caption = GetCaptionGroup(agendaPrvekConfig);
                    }
                    else
                    {
                        caption = null;
                    }
            return caption;
        }
    }
    #endregion

    #region AgendaPravoDataPack
    [Serializable]
    public class AgendaPravoDataPack : WebEmbeddedDataPack
    {

        /// <summary>
        /// Set by LoadData when user rights were just loaded and cleared by AgendaPravoInherit, so
        /// inherited rights are applied once after each load.
        /// </summary>
        private bool agendaPravoInheritToHandle = false;
        public bool AgendaPravoInheritToHandle
        {
            get { return agendaPravoInheritToHandle; }
            set { agendaPravoInheritToHandle = value; }
        }

        /// <summary>
        /// The role list of the parent record, loaded once by AgendaPravoInherit and kept with the
        /// pack so later calls skip reloading it.
        /// </summary>
        private object dataRole = null;
        public object DataRole
        {
            get { return dataRole; }
            set { dataRole = value; }
        }

        protected override string GetPrvekAlias()
        {
            return "AgendaPravo";
        }

        protected override object LoadData(Guid idUser)
        {
            List<AgendaPravoItem> dataView = null;
            // Role and user records each load their rights from their own service; any other
            // parent type returns null data.
            if (ParentRecord is Role)
                dataView = (new RoleService()).GetAgendaPravo((Role)ParentRecord);
            if (ParentRecord is Uzivatel)
                dataView = (new UzivatelService()).GetAgendaPravo((Uzivatel)ParentRecord);
            // Nově načtená práva uživatele ještě nemají práva zděděná z jeho rolí.
            AgendaPravoInheritToHandle = ParentRecord is Uzivatel;
            // Returns the list as object; the base pack stores it as Data.
            return dataView;
        }
    }
    #endregion

    #region AgendaPravoDataPackWeb
    public class AgendaPravoDataPackWeb : WebEmbeddedDataPackClient
    {
        protected override string GetPrvekAlias()
        {
            return "AgendaPravo";
        }

        #region Methods

        /// <summary>
        /// Zděděná práva dostane ovládací prvek okna práv po každém načtení práv uživatele; role
        /// uživatele, dokud je balík nemá, načte balík rolí záznamu (sRole) pro přihlášeného uživatele idUser.
        /// </summary>
        public void AgendaPravoInherit(Controls.AgendaPravoShowCtrl ctrlShow, Guid idUser)
        {
            // Throws InvalidCastException if DataPack isn't an AgendaPravoDataPack.
            AgendaPravoDataPack pack = (AgendaPravoDataPack)DataPack;
            if (!pack.AgendaPravoInheritToHandle || pack.Data == null) return;

            // The roles are loaded through a RoleDataPack for the same parent record and cached in
            // DataRole. Later calls reuse them.
            if (pack.DataRole == null)
            {
                RoleDataPack role = new RoleDataPack() { ParentRecord = pack.ParentRecord };
                role.ReLoadData(idUser);
                pack.DataRole = role.Data;
            }

            ctrlShow.SetPravoAgendaInherit(LoadAgendaPravoForInherit((List<Role>)pack.DataRole));
            // Cleared after the control gets the rights, so further calls return early until
            // LoadData sets the flag again.
            pack.AgendaPravoInheritToHandle = false;
        }

        /// <summary>
        /// Returns null when the pack has no parent record. Otherwise it collects the IdRecord of
        /// each role and asks the user service for the rights those roles pass on. An empty role
        /// list still calls the service, with an empty id list.
        /// </summary>
        private List<AgendaPravoItem> LoadAgendaPravoForInherit(List<Role> role)
        {
            List<AgendaPravoItem> dataView = null;
            if (DataPack.ParentRecord == null) return dataView;
            List<Guid> roles = new List<Guid>();
            foreach (Role roleItem in role)
            {
                roles.Add(roleItem.IdRecord);
            }

            try
            {
                dataView = (new UzivatelService()).GetAgendaPravoForInherit(roles);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            return dataView;
        }

        #endregion        

    }
    #endregion

    #region AgendaPrvekConfigDataPack
    [Serializable]
    public class AgendaPrvekConfigDataPack : WebEmbeddedDataPack
    {
        protected override string GetPrvekAlias()
        {
            return "Columns";
        }

        protected override object LoadData(Guid idUser)
        {
            List<AgendaPrvekConfig> dataView = null;
            // ParentRecord must be a GlobalniKonfigurace; any other type throws
            // InvalidCastException.
            dataView = (new GlobalniKonfiguraceService()).GetColumns((GlobalniKonfigurace)ParentRecord);
            return dataView;
        }
    }
    #endregion

    #region AgendaPrvekConfigDataPackWeb
    public class AgendaPrvekConfigDataPackWeb : WebEmbeddedDataPackClient
    {
        protected override string GetPrvekAlias()
        {
            return "Columns";
        }
    }
    #endregion

    #region KonfiguraceDataPack
    [Serializable]
    public class KonfiguraceDataPack : WebEmbeddedDataPack
    {
        protected override string GetPrvekAlias()
        {
            return "Konfigurace";
        }

        /// <summary>
        /// Builds and loads a WebUserConfig without using idUser or ParentRecord, so the result
        /// doesn't depend on which user or record the pack belongs to.
        /// </summary>
        protected override object LoadData(Guid idUser)
        {
            WebUserConfig configLoad = new WebUserConfig(Guid.Empty);
            configLoad.LoadConfig();
            return configLoad;
        }
    }
    #endregion

    #region KonfiguraceDataPackWeb
    public class KonfiguraceDataPackWeb : WebEmbeddedDataPackClient
    {
        protected override string GetPrvekAlias()
        {
            return "Konfigurace";
        }
    }
    #endregion

    #region LicenceDataPack
    [Serializable]
    public class LicenceDataPack : WebEmbeddedDataPack
    {
        protected override string GetPrvekAlias()
        {
            return "Licence";
        }

        /// <summary>
        /// Loads the licence information for the GlobalniKonfigurace parent record; any other
        /// parent type throws InvalidCastException.
        /// </summary>
        protected override object LoadData(Guid idUser)
        {
            LicenceInfo dataView = null;
            dataView = (new GlobalniKonfiguraceService()).GetLicenceInfo((GlobalniKonfigurace)ParentRecord);
            return dataView;
        }
    }
    #endregion
}
