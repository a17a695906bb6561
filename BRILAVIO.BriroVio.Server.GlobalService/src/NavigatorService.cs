using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.BaseDbObjects;

namespace BRILAVIO.BriroVio.Server.GlobalService
{
    /// <summary>
    /// Serverová strana NavigatorClient: skupiny a agendy ze stromu agend (jen licencované agendy),
    /// naposledy otevřené agendy uživatele (skupina 103) a uložené rozložení navigátoru (NavigLayout
    /// z konfigurace uživatele).
    /// </summary>
    public class NavigatorService : NavigatorClient
    {
        private const int SkupinaAgendy = 101;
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

        public override Navigator Get(Guid idUser)
        {
            List<string> licencovane = new CommonService(dataAccess).GetLicencedAgendy();
            List<NavigatorGroup> groups = new List<NavigatorGroup> { new NavigatorGroup(SkupinaAgendy, 0, true), new NavigatorGroup(102, 0, true), new NavigatorGroup(SkupinaNaposledy, 0, true) };
            List<NavigatorItem> items = new List<NavigatorItem>();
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
                    skupiny.Add(key);
                    items.Add(new NavigatorItem(SkupinaAgendy + "|" + key, null, null, idUser, null, skupina, SkupinaAgendy, NavigatorItemViewType.Group, reader.Get<string>("ColumnAlias"),
                        reader.Get<int>("ImageIndex"), false, reader.Get<int>("Sort"), null, null, NavigatorItemType.System, false));
                }
                else if (agenda.HasValue && licencovane.Contains(agenda.Value.ToString()))
                {
                    bool last = skupina == SkupinaNaposledy;
                    // agenda přímo pod skupinou je kořenem stromu své skupiny
                    items.Add(new NavigatorItem(key, skupiny.Contains(parent) ? null : parent, null, idUser, agenda, last ? (int?)null : skupina,
                        skupina, NavigatorItemViewType.List, reader.Get<string>("ColumnAlias"), reader.Get<int>("ImageIndex"), false, reader.Get<int>("Sort"),
                        reader.Get<DateTime?>("CasZmeny"), reader.Get<int?>("Pocet"), last ? NavigatorItemType.Last : NavigatorItemType.System, false));
                    if (!last)
                    {
                        items.Add(new NavigatorItem(SkupinaAgendy + "|" + key, SkupinaAgendy + "|" + parent, null, idUser, agenda, skupina, SkupinaAgendy, NavigatorItemViewType.List,
                            reader.Get<string>("ColumnAlias"), reader.Get<int>("ImageIndex"), false, reader.Get<int>("Sort"), null, null, NavigatorItemType.System, false));
                    }
                }
            });
            UserConfig config = new CommonService(dataAccess).GetUserConfig(idUser);
            return new Navigator(groups, items, config == null ? null : config.NavigLayout);
        }

        /// <summary>
        /// Vyprázdní naposledy otevřené agendy uživatele.
        /// </summary>
        public override void ClearLastSection(Guid idUser)
        {
            DbCommand command = dataAccess.CreateCommandProc("proc_NavigatorNaposledyDelete");
            dataAccess.CreateParameter(command, "qIdUzivatel", BaseDbType.Guid, ParameterDirection.Input, false, idUser);
            dataAccess.ExecuteNonQuery(command);
        }
    }
}
