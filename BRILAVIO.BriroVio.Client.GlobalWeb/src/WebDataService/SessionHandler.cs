/*
 * Keeps the signed-in user's web configuration in session state, tied to the user Id read from the
 * forms ticket, and writes back only the values changed since the last load. UserConfig replaces
 * and reloads the session copy whenever the ticket's Id differs from the cached one.
 * SaveConfigsOnUnload runs at the end of a request and either saves the diff or drops the edits by
 * reloading. LoadConfig and SaveConfig both reset the snapshot and clear the changed flag, so each
 * save compares against the latest load or save.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;

using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.GlobalService;

namespace BRILAVIO.BriroVio.Client.WebDataService
{
    /// <summary>
    /// Konfigurace uživatele webu: hodnoty ze služby, uložené zpět, když se změnily.
    /// </summary>
    [Serializable]
    public class WebUserConfig : UserConfig
    {
        /// <summary>
        /// Snapshot of the values as they were last loaded or saved; SaveConfig compares Values
        /// against it.
        /// </summary>
        private Dictionary<string, string> loaded = new Dictionary<string, string>();

        public WebUserConfig(Guid idUser)
        {
            IdUser = idUser;
        }

        public Guid IdUser { get; private set; }

        public void LoadConfig()
        {
            Values.Clear();
            UserConfig stored = new CommonService().GetUserConfig(IdUser);
            if (stored != null)
            {
                foreach (var item in stored.Values)
                {
                    Values[item.Key] = item.Value;
                }
            }
            // A copy, so later edits to Values leave the snapshot unchanged.
            loaded = new Dictionary<string, string>(Values);
            SetChangedFalse();
        }

        /// <summary>
        /// Uloží jen hodnoty, které web od načtení změnil; ostatní (např. NavigatorConfig Windows klienta) nechá uložené.
        /// </summary>
        public void SaveConfig()
        {
            UserConfig changes = new UserConfig();
            foreach (var item in Values)
            {
                string value;
                // For example, a snapshot of {ShowNavig:"-1"} and Values of {ShowNavig:"102",
                // NavigLayout:"x"} sends both keys. Keys removed from Values are never sent, so
                // their stored values remain.
                if (!loaded.TryGetValue(item.Key, out value) || value != item.Value)
                {
                    changes.Values[item.Key] = item.Value;
                }
            }
            new CommonService().SetUserConfig(changes, IdUser);
            loaded = new Dictionary<string, string>(Values);
            SetChangedFalse();
        }
    }

    /// <summary>
    /// Údaje přihlášeného uživatele v session webu: jeho Id (z autentizačního lístku) a konfigurace.
    /// </summary>
    public class SessionHandler
    {
        private const string USERCONFIG = "WebUserConfig";

        /// <summary>
        /// Id uživatele uložené při přihlášení v UserData lístku; Guid.Empty bez přihlášení.
        /// </summary>
        public Guid IdUser
        {
            get
            {
                HttpContext context = HttpContext.Current;
                FormsIdentity identity = (context == null || context.User == null) ? null : context.User.Identity as FormsIdentity;
                Guid id;
                // An anonymous request or UserData that is not a Guid yields Guid.Empty.
                if (identity != null && identity.Ticket != null && Guid.TryParse(identity.Ticket.UserData, out id))
                {
                    return id;
                }
                return Guid.Empty;
            }
        }

        public WebUserConfig UserConfig
        {
            get
            {
                Guid idUser = IdUser;
                WebUserConfig config = HttpContext.Current.Session[USERCONFIG] as WebUserConfig;
                // An Id mismatch, such as another user signing in within the same session,
                // discards the cached config.
                if (config == null || config.IdUser != idUser)
                {
                    config = new WebUserConfig(idUser);
                    // An anonymous user gets an empty config that is never loaded and that
                    // SaveConfigsOnUnload never saves.
                    if (idUser != Guid.Empty)
                    {
                        config.LoadConfig();
                    }
                    HttpContext.Current.Session[USERCONFIG] = config;
                }
                return config;
            }
        }

        /// <summary>
        /// Na konci požadavku uloží změněnou konfiguraci; požadavek se SaveChangesIgnore neukládá nic.
        /// </summary>
        public void SaveConfigsOnUnload()
        {
            WebUserConfig config = HttpContext.Current.Session[USERCONFIG] as WebUserConfig;
            if (config == null || config.IdUser == Guid.Empty)
            {
                return;
            }
            if (config.SaveChangesIgnore)
            {
                // Reloading replaces this request's edits in the session copy with the stored
                // values.
                config.LoadConfig();
                return;
            }
            if (config.Changed)
            {
                config.SaveConfig();
            }
        }
    }
}
