using System;
using System.Collections.Generic;

using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects
{
    /// <summary>
    /// Serverová část datového balíku (EmbeddedDataPack) záznamu: načte, uloží a smaže data prvku
    /// PrvekAlias navázaná na ParentRecord.
    /// </summary>
    public interface IServerEmbeddedDataPack
    {
        string PrvekAlias { get; }

        object Data { get; set; }

        EditRecord ParentRecord { get; set; }

        void LoadData();

        void Save(BaseDataAccess dataAccess, Guid idZmenil);

        bool Delete(BaseDataAccess dataAccess, Guid idZmenil, DateTime? casZmeny);

        /// <summary>
        /// Popisy podřízených záznamů, které brání obnově rodiče.
        /// </summary>
        List<string> GetSubitems();

        /// <summary>
        /// Data balíku jako řádek hodnot keys (export) a zpět (import).
        /// </summary>
        ListDataPackRecord GetListDataPackRecord(List<string> keys);

        bool CreateDataFromListDataPackRecord(ListDataPackRecord dataPackRecord);
    }

    /// <summary>
    /// Licenční parametry modulu ModuleName: Check ověří, že aktuální stav databáze nepřekračuje hodnotu z licence.
    /// </summary>
    public interface ILicenceCheckParams
    {
        Dictionary<string, bool> Parameters { get; }

        string ModuleName { get; }

        bool Check(string parameterName, string value);
    }

    /// <summary>
    /// Aktuální hodnoty licenčních parametrů modulu (do požadavku na licenci).
    /// </summary>
    public interface IAgendaRequestStatValue
    {
        Dictionary<string, bool> Parameters { get; }

        string ModuleName { get; }

        string AktualniHodnota(string paramName);
    }
}
