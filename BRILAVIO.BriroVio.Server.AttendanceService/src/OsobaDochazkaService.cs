/*
 * Loads the attendance assignments of a person: the local calendars, calendar templates and
 * working-time models. Each method reads the linked ids from its link table through Vazby, then
 * fetches every record with a new service built on the same data access. It wraps each record in
 * the matching client type. The services are called with Guid.Empty as the user.
 */
using System;
using System.Collections.Generic;

using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Server.BaseDbObjects;

namespace BRILAVIO.BriroVio.Server.AttendanceService
{
    /// <summary>
    /// Docházkové údaje osoby (balíky DpOsobaKalendar, DpOsobaSablonaKalendare, DpOsobaModelPracovniDoby):
    /// místní kalendáře, šablony kalendáře a modely pracovní doby přiřazené osobě (tabulky OsobaMistniKalendar,
    /// OsobaSablonaKalendare, OsobaModelPracovniDoby).
    /// </summary>
    public class OsobaDochazkaService : OsobaDochazkaClient
    {
        /// <summary>
        /// Every service created below is given this access, so all reads of one call share it.
        /// </summary>
        private BaseDataAccess dataAccess = BaseDataAccess.DataAccess;

        public override List<OsobaMistniKalendar> GetMistniKalendare(Osoba osoba)
        {
            List<OsobaMistniKalendar> result = new List<OsobaMistniKalendar>();
            // Each link row yields exactly one entry, in reader order, with one service Get per
            // id.
            foreach (Guid id in Vazby("SELECT v.ID_MistniKalendar FROM OsobaMistniKalendar v WHERE v.ID_Osoba = @id", osoba))
                result.Add(new OsobaMistniKalendar { MistniKalendar = new MistniKalendarService(dataAccess).Get(id, Guid.Empty, false) });
            return result;
        }

        public override List<OsobaSablonaKalendare> GetSablonyKalendare(Osoba osoba)
        {
            List<OsobaSablonaKalendare> result = new List<OsobaSablonaKalendare>();
            foreach (Guid id in Vazby("SELECT v.ID_SablonaKalendare FROM OsobaSablonaKalendare v WHERE v.ID_Osoba = @id", osoba))
                result.Add(new OsobaSablonaKalendare { SablonaKalendare = new SablonaKalendareService(dataAccess).Get(id, Guid.Empty, false) });
            return result;
        }

        public override List<OsobaModelPracovniDoby> GetModelPracovniDoby(Osoba osoba)
        {
            List<OsobaModelPracovniDoby> result = new List<OsobaModelPracovniDoby>();
            // Same pattern as the two methods above; the list has as many entries as
            // OsobaModelPracovniDoby rows for the person.
            foreach (Guid id in Vazby("SELECT v.ID_ModelPracovniDoby FROM OsobaModelPracovniDoby v WHERE v.ID_Osoba = @id", osoba))
                result.Add(new OsobaModelPracovniDoby { Model = new ModelPracovniDobyService(dataAccess).Get(id, Guid.Empty, false) });
            return result;
        }

        /// <summary>
        /// Binds "id" to osoba.IdRecordForDataLoad, so a null osoba throws before any query. A
        /// person without links returns an empty list.
        /// </summary>
        private List<Guid> Vazby(string sql, Osoba osoba)
        {
            List<Guid> result = new List<Guid>();
            System.Data.Common.DbCommand command = dataAccess.CreateCommandText(sql);
            dataAccess.CreateParameter(command, "id", osoba.IdRecordForDataLoad);
            dataAccess.ExecuteReader(command, delegate(RowDataReader r) { result.Add(r.Get<Guid>(0)); });
            return result;
        }
    }
}
