using System;

using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Server.GlobalService;

namespace BRILAVIO.BriroVio.Server.Global
{
    /// <summary>
    /// Serverový datový balík: Load naplní Data (a CommonData, společná data agendy) k rodičovskému záznamu.
    /// </summary>
    public abstract class ServerDataPack
    {
        public enum Direction { Master, Detail }

        public EditRecord ParentRecord { get; set; }

        public object Data { get; set; }

        public object CommonData { get; set; }

        public abstract Type ParentType { get; }

        public abstract Direction LoadDirection { get; }

        protected abstract void Load();

        public void LoadData()
        {
            Load();
        }
    }

    /// <summary>
    /// Údaje agendy na serveru.
    /// </summary>
    public class Service
    {
        /// <summary>
        /// Prvky (sloupce a datové balíky) agendy agendaId.
        /// </summary>
        public object GetAgenda(int agendaId)
        {
            return new CommonService().GetAgendaSloupecAll(agendaId, Guid.Empty);
        }
    }
}

namespace BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientDataPacks
{
    /// <summary>
    /// Serverový balík, který načítá blok podřízených záznamů rodiče.
    /// </summary>
    public abstract class ServerBlockDataPack : Global.ServerDataPack
    {
    }
}
