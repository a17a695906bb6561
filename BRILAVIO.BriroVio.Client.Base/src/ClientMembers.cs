/*
 * Declares the extra server-backed operations of the agenda clients as partial class members. Each
 * member is virtual and its body throws NotImplementedException, so a call succeeds only on a
 * subclass that overrides that member. The return types tie the clients to this library's records.
 * OsobaClient, VozidloClient and OrganizacniStrukturaClient all return ObjektCinnost lists for the
 * activity element, and ObjektOrganizacniStruktura rows for tree selection.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.Base
{
    /// <summary>
    /// Členy klientů agend, které přepisují služby na serveru (CinnostService, OsobaService, ...).
    /// </summary>
    public partial class CinnostClient
    {
        /// <summary>
        /// Stornuje dosud nestornované objekty činnosti; vrací popisy stornovaných objektů.
        /// </summary>
        public virtual List<string> StornoCinnostObjekt(Guid idCinnost, DateTime stornoCas, string stornoDuvod, Guid idZmenil, bool list) { throw new NotImplementedException(); }
        public virtual List<CinnostObjekt> GetObjekty(Cinnost cinnost) { throw new NotImplementedException(); }
    }

    public partial class OsobaClient
    {
        public virtual Fotografie GetFotografie(Osoba osoba) { throw new NotImplementedException(); }
        public virtual List<ObjektCinnost> GetCinnosti(Osoba osoba) { throw new NotImplementedException(); }
        /// <summary>
        /// Takes no record, unlike the methods beside it, so the tree it returns cannot depend on a
        /// particular person.
        /// </summary>
        public virtual List<ObjektOrganizacniStruktura> GetStruktura() { throw new NotImplementedException(); }
        public virtual List<OsobaNakladovyOkruh> GetNakladoveOkruhy(Osoba osoba) { throw new NotImplementedException(); }
        public virtual List<OsobaPracovniJednotka> GetPracovniJednotky(Osoba osoba) { throw new NotImplementedException(); }
    }

    public partial class VozidloClient
    {
        public virtual Fotografie GetFotografie(Vozidlo vozidlo) { throw new NotImplementedException(); }
        public virtual List<ObjektCinnost> GetCinnosti(Vozidlo vozidlo) { throw new NotImplementedException(); }
        /// <summary>
        /// Same shape as the OsobaClient members: photo, activity links and a parameterless
        /// structure tree.
        /// </summary>
        public virtual List<ObjektOrganizacniStruktura> GetStruktura() { throw new NotImplementedException(); }
    }

    public partial class PracovniJednotkaClient
    {
        public virtual List<PracovniJednotkaOsoba> GetOsoby(PracovniJednotka pracovniJednotka) { throw new NotImplementedException(); }
        public virtual List<PracovniJednotkaOsoba> GetVedouci(PracovniJednotka pracovniJednotka) { throw new NotImplementedException(); }
    }

    public partial class OrganizacniStrukturaClient
    {
        public virtual List<ObjektCinnost> GetCinnosti(OrganizacniStruktura organizacniStruktura) { throw new NotImplementedException(); }
        public virtual OrganizacniStruktura GetRoot() { throw new NotImplementedException(); }
    }
}
