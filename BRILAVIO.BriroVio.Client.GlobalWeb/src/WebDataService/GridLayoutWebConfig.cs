/*
 * Keeps a user's grid layouts for one agenda in CommonService user configuration. The constructor
 * loads shared layouts from the Guid.Empty configuration and the user's own layouts from theirs.
 * It then picks the active layout from the user's stored key and falls back to the defaults. Each
 * layout is stored as XML-serialized WebGridLayout under Prefix plus its id. SaveNow,
 * SaveActiveLayout and DeleteLayout each build change sets, and Save writes only the sets that are
 * not empty. Callers set LayoutActive and its flags, then call SaveNow.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;

using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.GlobalService;

namespace BRILAVIO.BriroVio.Client.WebDataService
{
    /// <summary>
    /// Uložené rozvržení gridu jedné agendy (data klientského layoutu gridu).
    /// </summary>
    [Serializable]
    public class WebGridLayout
    {
        public WebGridLayout() { }

        public WebGridLayout(Guid idUser, KodAgenda kodAgenda, Guid idLayout, bool isNew)
        {
            IdUser = idUser;
            KodAgenda = kodAgenda;
            IdLayout = idLayout;
            IsNew = isNew;
        }

        public Guid IdLayout { get; set; }
        public Guid IdUser { get; set; }
        public KodAgenda KodAgenda { get; set; }
        public string Name { get; set; }
        public bool IsDefault { get; set; }
        public bool IsDefaultForAll { get; set; }
        public bool IsVisibleForAll { get; set; }
        /// <summary>
        /// IsNew is not serialized, so every layout read back from configuration has it set to
        /// false.
        /// </summary>
        [XmlIgnore]
        public bool IsNew { get; set; }
        public byte[] Layout { get; set; }
    }

    public class WebGridLayoutEventAgrs : EventArgs
    {
        public WebGridLayoutEventAgrs(WebGridLayout webGridLayout)
        {
            WebGridLayout = webGridLayout;
        }

        public WebGridLayout WebGridLayout { get; private set; }
    }

    /// <summary>
    /// Rozvržení gridu agendy pro uživatele: jeho vlastní a sdílená (IsVisibleForAll) a to aktivní.
    /// Ukládají se do konfigurace uživatele (parametr GridLayout_agenda_id), sdílená do konfigurace
    /// Guid.Empty; smazané rozvržení má prázdnou hodnotu.
    /// </summary>
    public class GridLayoutWebConfig
    {
        /// <summary>
        /// A single serializer is created for the type and shared by all instances.
        /// </summary>
        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(WebGridLayout));
        private readonly Guid idUser;
        private readonly KodAgenda kodAgenda;
        private readonly List<WebGridLayout> layouts = new List<WebGridLayout>();

        public GridLayoutWebConfig(Guid idUser, KodAgenda kodAgenda)
        {
            this.idUser = idUser;
            this.kodAgenda = kodAgenda;
            CommonService service = new CommonService();
            // Shared layouts load first, then the user's own. Load keeps only layouts whose
            // IsVisibleForAll matches the configuration it is reading, so a shared layout left in
            // a user configuration is ignored.
            Load(service.GetUserConfig(Guid.Empty), true);
            UserConfig own = service.GetUserConfig(idUser);
            Load(own, false);
            string active = (own == null) ? null : GetValue(own, ActiveKey);
            Guid idActive;
            // If the stored id is missing, cannot be parsed, or matches no loaded layout, the
            // defaults decide.
            if (active != null && Guid.TryParse(active, out idActive))
            {
                LayoutActive = layouts.Find(l => l.IdLayout == idActive);
            }
            if (LayoutActive == null)
            {
                SetDefaultAsActive();
            }
        }

        public List<WebGridLayout> Layouts { get { return layouts; } }

        public WebGridLayout LayoutActive { get; set; }

        public Guid LayoutAcitveId { get { return LayoutActive == null ? Guid.Empty : LayoutActive.IdLayout; } }

        /// <summary>
        /// Nastaví ho volající, když se má aktivní rozvržení při příštím uložení gridu zapsat.
        /// </summary>
        public bool SaveChanges { get; set; }

        /// <summary>
        /// Example: agenda code 12 gives keys of the form "GridLayout_12_" followed by the layout
        /// id.
        /// </summary>
        private string Prefix { get { return "GridLayout_" + ((int)kodAgenda).ToString(CultureInfo.InvariantCulture) + "_"; } }

        private string ActiveKey { get { return "GridLayoutActive_" + ((int)kodAgenda).ToString(CultureInfo.InvariantCulture); } }

        /// <summary>
        /// Aktivní je vlastní výchozí rozvržení, jinak sdílené výchozí, jinak žádné (null).
        /// </summary>
        public void SetDefaultAsActive()
        {
            // If no layout qualifies, LayoutActive becomes null.
            LayoutActive = layouts.Find(l => l.IsDefault && l.IdUser == idUser) ?? layouts.Find(l => l.IsDefaultForAll && l.IsVisibleForAll);
        }

        /// <summary>
        /// Zapíše aktivní rozvržení; nové výchozí ruší příznak výchozího u ostatních stejného rozsahu.
        /// </summary>
        public void SaveNow()
        {
            WebGridLayout layout = LayoutActive;
            // SaveChanges is cleared even when there is no active layout and nothing is written.
            SaveChanges = false;
            if (layout == null) { return; }
            UserConfig changes = new UserConfig();
            UserConfig sharedChanges = new UserConfig();
            foreach (WebGridLayout other in layouts)
            {
                if (other == layout) { continue; }
                bool changed = false;
                // An own default excludes only the current user's other own defaults, whereas a
                // default for all clears that flag on every other layout. Each changed layout is
                // rewritten in the configuration that matches its visibility.
                if (layout.IsDefault && other.IsDefault && other.IdUser == idUser) { other.IsDefault = false; changed = true; }
                if (layout.IsDefaultForAll && other.IsDefaultForAll) { other.IsDefaultForAll = false; changed = true; }
                if (changed) { Put(other.IsVisibleForAll ? sharedChanges : changes, other); }
            }
            // Rozvržení přesunuté mezi vlastní a sdílená se na původním místě smaže.
            (layout.IsVisibleForAll ? changes : sharedChanges).Values[Prefix + layout.IdLayout] = null;
            // The layout is written to its side after the other side's entry is set to null, so
            // both changes go out in the same Save.
            Put(layout.IsVisibleForAll ? sharedChanges : changes, layout);
            // The active key always goes to the user's own configuration, even when the layout is
            // shared.
            changes.Values[ActiveKey] = layout.IdLayout.ToString();
            layout.IsNew = false;
            Save(changes, sharedChanges);
        }

        public void SaveActiveLayout()
        {
            UserConfig changes = new UserConfig();
            changes.Values[ActiveKey] = LayoutAcitveId.ToString();
            Save(changes, new UserConfig());
        }

        public void DeleteLayout(Guid idLayout)
        {
            WebGridLayout layout = layouts.Find(l => l.IdLayout == idLayout);
            if (layout == null) { return; }
            layouts.Remove(layout);
            if (LayoutActive == layout) { LayoutActive = null; }
            UserConfig changes = new UserConfig();
            // The user's entry is always set to null; the shared entry is also cleared only when
            // the layout was shared.
            changes.Values[Prefix + idLayout] = null;
            UserConfig sharedChanges = new UserConfig();
            if (layout.IsVisibleForAll) { sharedChanges.Values[Prefix + idLayout] = null; }
            Save(changes, sharedChanges);
        }

        private void Save(UserConfig changes, UserConfig sharedChanges)
        {
            CommonService service = new CommonService();
            // An empty change set skips its service call entirely.
            if (changes.Values.Count > 0) { service.SetUserConfig(changes, idUser); }
            if (sharedChanges.Values.Count > 0) { service.SetUserConfig(sharedChanges, Guid.Empty); }
        }

        private void Put(UserConfig target, WebGridLayout layout)
        {
            // The invariant culture makes the stored XML the same whatever the server's culture.
            using (StringWriter writer = new StringWriter(CultureInfo.InvariantCulture))
            {
                serializer.Serialize(writer, layout);
                target.Values[Prefix + layout.IdLayout] = writer.ToString();
            }
        }

        private void Load(UserConfig config, bool shared)
        {
            if (config == null) { return; }
            foreach (var item in config.Values)
            {
                // Only keys for this agenda with a non-empty value are read, which skips deleted
                // layouts. A value that is not valid WebGridLayout XML makes Deserialize throw and
                // aborts the constructor.
                if (!item.Key.StartsWith(Prefix, StringComparison.Ordinal) || string.IsNullOrEmpty(item.Value)) { continue; }
                WebGridLayout layout;
                using (StringReader reader = new StringReader(item.Value))
                {
                    layout = (WebGridLayout)serializer.Deserialize(reader);
                }
                if (shared != layout.IsVisibleForAll) { continue; }
                layouts.Add(layout);
            }
        }

        private static string GetValue(UserConfig config, string key)
        {
            string value;
            return config.Values.TryGetValue(key, out value) ? value : null;
        }
    }
}
