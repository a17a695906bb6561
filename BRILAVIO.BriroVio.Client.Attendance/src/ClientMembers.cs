/*
 * Declares virtual lookup and save members on several attendance client classes. Every body throws
 * NotImplementedException, so a call returns data only through a derived class that overrides the
 * member. Most lookups take a parent object or its id plus the calling user's Guid and return a
 * list of related records. Callers holding a base instance must expect the exception.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.Base;

namespace BRILAVIO.BriroVio.Client.Attendance
{
    /// <summary>
    /// Členy klientů docházky, které přepisují služby na serveru (AttendanceCommonService, SmenaService, ...).
    /// </summary>
    public partial class AttendanceCommonClient
    {
        public virtual Pruchod GetPruchod(Guid id, Guid idUzivatel) { throw new NotImplementedException(); }
        /// <summary>
        /// The person, the begin and end dates and the user are passed on unchanged. Whether the
        /// bounds are inclusive is left to the override.
        /// </summary>
        public virtual List<Pruchod> GetPruchody(Guid idOsoba, DateTime begin, DateTime end, Guid idUser) { throw new NotImplementedException(); }
        /// <summary>
        /// Keyed by idPruchodInRow rather than by person or date range, unlike GetPruchody.
        /// </summary>
        public virtual List<Pruchod> GetPruchodyHistory(Guid idPruchodInRow, Guid idUser) { throw new NotImplementedException(); }
        /// <summary>
        /// Takes the whole Pruchod object instead of only its id, so an override can read any of
        /// its fields.
        /// </summary>
        public virtual Pruchod GetOriginalPruchod(Pruchod p, Guid idUzivatel) { throw new NotImplementedException(); }
        /// <summary>
        /// The whole list goes in one call together with idZmenil. Nothing is returned, so failures
        /// can only surface as exceptions.
        /// </summary>
        public virtual void SavePruchody(List<Pruchod> datalist, Guid idZmenil) { throw new NotImplementedException(); }
        public virtual SpocitaneHodnoty GetSpocitaneHodnoty(Guid guid) { throw new NotImplementedException(); }
    }

    public partial class OsobaDochazkaClient
    {
        public virtual List<OsobaMistniKalendar> GetMistniKalendare(Osoba osoba) { throw new NotImplementedException(); }
        public virtual List<OsobaSablonaKalendare> GetSablonyKalendare(Osoba osoba) { throw new NotImplementedException(); }
        public virtual List<OsobaModelPracovniDoby> GetModelPracovniDoby(Osoba osoba) { throw new NotImplementedException(); }
    }

    public partial class ModelPracovniDobyClient
    {
        public virtual List<DataPropojeniMzdovaSlozka> GetMzdoveSlozky(ModelPracovniDoby model, Guid idUser) { throw new NotImplementedException(); }
        public virtual List<ModelSmena> GetSmeny(ModelPracovniDoby model, Guid idUser) { throw new NotImplementedException(); }
    }

    public partial class MzdovaSlozkaClient
    {
        public virtual List<MzdovaSlozka> GetMzdoveSlozkySystemove(MzdovaSlozka mzdovaSlozkaNadrazena, Guid idUser, bool historyList) { throw new NotImplementedException(); }
        /// <summary>
        /// The same historyList flag as in GetMzdoveSlozkySystemove, passed with the user id.
        /// </summary>
        public virtual List<HlaseniHlaseniPolozka> GetPolozkyHlaseni(MzdovaSlozka ms, Guid idUser, bool historyList) { throw new NotImplementedException(); }
        /// <summary>
        /// This overload takes only a list of ids, with no user id and no historyList flag, unlike
        /// the overload above.
        /// </summary>
        public virtual List<HlaseniHlaseniPolozka> GetPolozkyHlaseni(List<Guid> polozkaHlaseniIds) { throw new NotImplementedException(); }
    }

    public partial class PlanovanaSmenaClient
    {
        public virtual List<DataPropojeniMzdovaSlozka> GetMzdoveSlozky(PlanovanaSmena planovanaSmena) { throw new NotImplementedException(); }
    }

    public partial class PolozkaSablonyClient
    {
        public virtual List<DataPropojeniMzdovaSlozka> GetMzdoveSlozky(PolozkaSablony polozkaSablony, Guid idUser) { throw new NotImplementedException(); }
    }

    public partial class SablonaKalendareClient
    {
        public virtual List<PolozkaSablony> GetPolozkySablony(SablonaKalendare sablona, Guid idUser) { throw new NotImplementedException(); }
        public virtual List<PlanovanaSmena> GetPlanovaneSmeny(SablonaKalendare sablona, Guid idUser) { throw new NotImplementedException(); }
    }

    public partial class SvatekClient
    {
        /// <summary>
        /// Takes a date window and one MistniKalendar. There is no user id, unlike most members
        /// here.
        /// </summary>
        public virtual List<Svatek> GetSvatky(DateTime dateOd, DateTime dateDo, MistniKalendar mistniKalendar) { throw new NotImplementedException(); }
    }

    public partial class TypSmenyClient
    {
        /// <summary>
        /// Takes only the user id and no filter object.
        /// </summary>
        public virtual List<TypSmeny> GetAll(Guid idUzivatel) { throw new NotImplementedException(); }
    }

    public partial class SmenaClient
    {
        public virtual List<DataPropojeniMzdovaSlozka> GetMzdoveSlozky(Smena smena, Guid idUser) { throw new NotImplementedException(); }
        public virtual List<SmenaModel> GetModely(Smena smena, Guid idUser) { throw new NotImplementedException(); }
    }
}
