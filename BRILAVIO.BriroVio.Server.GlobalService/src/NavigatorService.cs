/*
 * Builds and saves a user's navigator. Get starts from three fixed groups and reads the agenda
 * tree from a procedure. It adds each module group and each licensed agenda, placing every agenda
 * under its own group and also as a copy in the tree under group SkupinaAgendy. It then appends
 * the user's custom items and cuts the recently opened entries down to the count set in the user
 * config. Save rewrites the stored state: it clears recent agendas and custom items, inserts the
 * ones passed in, and writes the navigator layout into the user config. Unlicensed agendas are
 * dropped on read, and only Last and Custom items are ever written.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.BaseDbObjects;

namespace BRILAVIO.BriroVio.Server.GlobalService
{
    /// <summary>
    /// Serverová strana NavigatorClient: skupiny a agendy ze stromu agend (jen licencované agendy),
    /// naposledy otevřené agendy uživatele (skupina 103) a uložené rozložení navigátoru (NavigatorConfig
    /// z konfigurace uživatele).
    /// </summary>
    public class NavigatorService : NavigatorClient
    {
        /// <summary>
        /// Group holding the folder tree of all module groups and agendas; ids of tree copies get
        /// the prefix "101|".
        /// </summary>
        private const int SkupinaAgendy = 101;
        /// <summary>
        /// Group of recently opened agendas; its items get type Last and no agenda group.
        /// </summary>
        private const int SkupinaNaposledy = 103;

        private BaseDataAccess dataAccess;

        public NavigatorService()
            : this(BaseDataAccess.DataAccess)
        {
        }

        public NavigatorService(BaseDataAccess dataAccess)
        {
            this.dataAccess = dataAccess;
        }

        /// <summary>
        /// Rows are handled in procedure order and the group key list is built while reading, so a
        /// group row must come before the agendas that name it as their parent.
        /// </summary>
        public override Navigator Get(Guid idUser)
        {
            // Agenda ids are held as strings, so each agenda number is turned into text before the
            // lookup.
            List<string> licencovane = new CommonService(dataAccess).GetLicencedAgendy();
            // The three fixed groups always come first, ahead of the module groups added from the
            // rows.
            List<NavigatorGroup> groups = new List<NavigatorGroup> { new NavigatorGroup(SkupinaAgendy, 0, true), new NavigatorGroup(102, 0, true), new NavigatorGroup(SkupinaNaposledy, 0, true) };
            List<NavigatorItem> items = new List<NavigatorItem>();
            // Keys of the module groups read so far, used to tell whether an agenda's parent is a
            // group or another agenda.
            List<string> skupiny = new List<string>();
            DbCommand command = dataAccess.CreateCommandProc("proc_NavigatorSelect");
            dataAccess.CreateParameter(command, "qIdUzivatel", BaseDbType.Guid, ParameterDirection.Input, false, idUser);
            dataAccess.ExecuteReader(command, delegate(RowDataReader reader)
            {
                int skupina = reader.Get<int>("IdSkupina");
                int? agenda = reader.Get<int?>("IdAgenda");
                string key = reader.Get<string>("KeyField");
                string parent = reader.Get<string>("ParentField");
                if (reader.Get<bool>("IsSkupina"))
                {
                    // skupina modulu: vlastní skupina navigátoru a složka stromu agend (skupina 101)
                    groups.Add(new NavigatorGroup(skupina, reader.Get<int>("ImageIndex"), true));
                    // Recorded at once so that later agenda rows under this group become roots.
                    skupiny.Add(key);
                    // Example: a group row with key "K" becomes the tree folder "101|K" in group
                    // SkupinaAgendy and keeps its own group number as the agenda group.
                    items.Add(new NavigatorItem(SkupinaAgendy + "|" + key, null, null, idUser, null, skupina, SkupinaAgendy, NavigatorItemViewType.Group, reader.Get<string>("ColumnAlias"),
                        reader.Get<int>("ImageIndex"), false, reader.Get<int>("Sort"), null, null, NavigatorItemType.System, false));
                }
                else if (agenda.HasValue && licencovane.Contains(agenda.Value.ToString()))
                {
                    // Recent agendas come from group SkupinaNaposledy and get no agenda group;
                    // they carry the change time and count used to sort and trim them.
                    bool last = skupina == SkupinaNaposledy;
                    // agenda přímo pod skupinou je kořenem stromu své skupiny
                    items.Add(new NavigatorItem(key, skupiny.Contains(parent) ? null : parent, null, idUser, agenda, last ? (int?)null : skupina,
                        skupina, NavigatorItemViewType.List, reader.Get<string>("ColumnAlias"), reader.Get<int>("ImageIndex"), false, reader.Get<int>("Sort"),
                        reader.Get<DateTime?>("CasZmeny"), reader.Get<int?>("Pocet"), last ? NavigatorItemType.Last : NavigatorItemType.System, false));
                    // Recent entries get no copy in the agenda tree.
                    if (!last)
                    {
                        // Tree copy: for key "A" with parent "K" the ids become "101|A" and
                        // "101|K", which matches the folder id built for a group row with key "K".
                        items.Add(new NavigatorItem(SkupinaAgendy + "|" + key, SkupinaAgendy + "|" + parent, null, idUser, agenda, skupina, SkupinaAgendy, NavigatorItemViewType.List,
                            reader.Get<string>("ColumnAlias"), reader.Get<int>("ImageIndex"), false, reader.Get<int>("Sort"), null, null, NavigatorItemType.System, false));
                    }
                }
            });
            // vlastní položky uživatele (oblíbené, složky, rozvržení)
            command = dataAccess.CreateCommandText(@"SELECT p.Id, p.IdParent, p.ID_Layout, p.ID_Agenda, p.IdSkupina, p.IdGroup, p.ViewType, p.Nazev, p.ImageIndex, p.Expand, p.Poradi
FROM NavigatorPolozka p WHERE p.ID_Uzivatel = @idUser ORDER BY p.Poradi");
            // Bound by name to @idUser in the query text.
            dataAccess.CreateParameter(command, "idUser", idUser);
            dataAccess.ExecuteReader(command, delegate(RowDataReader reader)
            {
                // Custom items keep their stored id, parent and order; the view type is stored as
                // an int and cast back to the enum.
                items.Add(new NavigatorItem(reader.Get<string>("Id"), reader.Get<string>("IdParent"), reader.Get<Guid?>("ID_Layout"), idUser, reader.Get<int?>("ID_Agenda"),
                    reader.Get<int?>("IdSkupina"), reader.Get<int>("IdGroup"), (NavigatorItemViewType)reader.Get<int>("ViewType"), reader.Get<string>("Nazev"),
                    reader.Get<int?>("ImageIndex"), reader.Get<bool>("Expand"), reader.Get<int>("Poradi"), null, null, NavigatorItemType.Custom, false));
            });
            // May be null when the user has no stored configuration; both uses below handle that
            // case.
            UserConfig config = new CommonService(dataAccess).GetUserConfig(idUser);
            // naposledy otevřené: jen NavigatorAgendaLastCount nejnovějších
            List<NavigatorItem> naposledy = items.FindAll(item => item.Type == NavigatorItemType.Last);
            // Newest first; Nullable.Compare ranks null below any time, so entries without a
            // change time sort last.
            naposledy.Sort((a, b) => Nullable.Compare(b.ChangeTime, a.ChangeTime));
            // Example: five recent entries and a limit of 3 keep the three newest and remove the
            // two oldest from items; without a config, a new UserConfig supplies the limit.
            naposledy.Skip((config ?? new UserConfig()).NavigatorAgendaLastCount).ToList().ForEach(item => items.Remove(item));
            // A missing config sends a null layout to the client.
            return new Navigator(groups, items, config == null ? null : config.NavigatorConfig);
        }

        /// <summary>
        /// Uloží navigátor uživatele: vlastní položky, naposledy otevřené agendy a rozložení (NavigatorConfig).
        /// </summary>
        public override void Save(Guid idUser, Navigator navigator)
        {
            // Recent agendas and custom items are deleted first, so anything missing from
            // navigator.Items is gone after saving.
            ClearLastSection(idUser);
            DbCommand command = dataAccess.CreateCommandText("DELETE FROM NavigatorPolozka WHERE ID_Uzivatel = @idUser");
            dataAccess.CreateParameter(command, "idUser", idUser);
            dataAccess.ExecuteNonQuery(command);
            foreach (NavigatorItem item in navigator.Items)
            {
                // Last items without an agenda are skipped, the same as system items.
                if (item.Type == NavigatorItemType.Last && item.IdAgenda.HasValue)
                {
                    // When the user and agenda pair already exists, the passed count is added to
                    // the stored one and the later of the two times is kept; for example, stored 4
                    // plus passed 2 gives 6.
                    command = dataAccess.CreateCommandText(@"INSERT INTO NavigatorNaposledy (ID_Uzivatel, ID_Agenda, Pocet, CasZmeny) VALUES (@idUser, @agenda, @pocet, @cas)
ON DUPLICATE KEY UPDATE Pocet = Pocet + @pocet, CasZmeny = GREATEST(CasZmeny, @cas)");
                    dataAccess.CreateParameter(command, "agenda", item.IdAgenda.Value);
                    // A missing count is taken as one opening, and a missing time as the current
                    // local time.
                    dataAccess.CreateParameter(command, "pocet", item.Pocet ?? 1);
                    dataAccess.CreateParameter(command, "cas", item.ChangeTime ?? DateTime.Now);
                }
                else if (item.Type == NavigatorItemType.Custom)
                {
                    // Custom items are inserted as given, with their id, parent, order and expand
                    // state.
                    command = dataAccess.CreateCommandText(@"INSERT INTO NavigatorPolozka (ID_Uzivatel, Id, IdParent, ID_Layout, ID_Agenda, IdSkupina, IdGroup, ViewType, Nazev, ImageIndex, Expand, Poradi)
VALUES (@idUser, @id, @idParent, @layout, @agenda, @skupina, @group, @viewType, @nazev, @imageIndex, @expand, @poradi)");
                    dataAccess.CreateParameter(command, "id", item.Id);
                    dataAccess.CreateParameter(command, "idParent", item.IdParent);
                    dataAccess.CreateParameter(command, "layout", item.IdListOrEditLayout);
                    dataAccess.CreateParameter(command, "agenda", item.IdAgenda);
                    dataAccess.CreateParameter(command, "skupina", item.IdAgendaSkupina);
                    dataAccess.CreateParameter(command, "group", item.IdGroup);
                    dataAccess.CreateParameter(command, "viewType", (int)item.ViewType);
                    dataAccess.CreateParameter(command, "nazev", item.Nazev);
                    dataAccess.CreateParameter(command, "imageIndex", item.ImageIndexBase);
                    dataAccess.CreateParameter(command, "expand", item.Expand);
                    dataAccess.CreateParameter(command, "poradi", item.Index);
                }
                else
                {
                    // System and group items are rebuilt from the agenda tree on every read, so
                    // they are never stored.
                    continue;
                }
                // Added after the branch because both insert statements use @idUser.
                dataAccess.CreateParameter(command, "idUser", idUser);
                dataAccess.ExecuteNonQuery(command);
            }
            CommonService common = new CommonService(dataAccess);
            // A missing config is replaced by a new one so the layout can still be stored; the
            // other config values read here are written back unchanged.
            UserConfig config = common.GetUserConfig(idUser) ?? new UserConfig();
            config.NavigatorConfig = navigator.Config;
            common.SetUserConfig(config, idUser);
        }

        /// <summary>
        /// Vyprázdní naposledy otevřené agendy uživatele.
        /// </summary>
        public override void ClearLastSection(Guid idUser)
        {
            // The same deletion that Save runs before it rewrites the recent agendas.
            DbCommand command = dataAccess.CreateCommandProc("proc_NavigatorNaposledyDelete");
            dataAccess.CreateParameter(command, "qIdUzivatel", BaseDbType.Guid, ParameterDirection.Input, false, idUser);
            dataAccess.ExecuteNonQuery(command);
        }
    }
}
