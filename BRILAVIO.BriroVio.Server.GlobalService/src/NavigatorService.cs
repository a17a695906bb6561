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
            List<NavigatorGroup> groups = new List<NavigatorGroup>();
            List<NavigatorItem> items = new List<NavigatorItem>();
            DbCommand command = dataAccess.CreateCommandProc("proc_NavigatorSelect");
            dataAccess.CreateParameter(command, "qIdUzivatel", BaseDbType.Guid, ParameterDirection.Input, false, idUser);
            dataAccess.ExecuteReader(command, delegate(RowDataReader reader)
            {
                int skupina = reader.Get<int>("IdSkupina");
                int? agenda = reader.Get<int?>("IdAgenda");
                if (reader.Get<bool>("IsSkupina"))
                {
                    groups.Add(new NavigatorGroup(skupina, reader.Get<int>("ImageIndex"), true));
                }
                else if (agenda.HasValue && licencovane.Contains(agenda.Value.ToString()))
                {
                    bool last = skupina == SkupinaNaposledy;
                    items.Add(new NavigatorItem(reader.Get<string>("KeyField"), reader.Get<string>("ParentField"), null, idUser, agenda, last ? (int?)null : skupina,
                        skupina, NavigatorItemViewType.List, reader.Get<string>("ColumnAlias"), reader.Get<int>("ImageIndex"), false, reader.Get<int>("Sort"),
                        reader.Get<DateTime?>("CasZmeny"), reader.Get<int?>("Pocet"), last ? NavigatorItemType.Last : NavigatorItemType.System, false));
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
