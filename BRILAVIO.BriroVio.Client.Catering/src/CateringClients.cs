/*
 * Declares the extra query members of the catering client classes as halves of partial classes.
 * Every member is virtual and its body here throws NotImplementedException. A call made on a plain
 * instance therefore fails, and a result comes only from whatever overrides or intercepts the
 * call.
 */
using System;
using System.Collections.Generic;

namespace BRILAVIO.BriroVio.Client.Catering
{
    // Druhé poloviny klientů katalogu stravování: členy navíc, které přepisují služby 016
    // (volání přes remoting proxy doběhne ke službě).

    public partial class DruhJidlaClient
    {
        public virtual List<TypJidla> GetTypyJidel(DruhJidla druhJidla) { throw new NotImplementedException(); }
        /// <summary>
        /// Unlike the other members, this takes no record and returns a plain int rather than a
        /// list.
        /// </summary>
        public virtual int GetDruhyJidel() { throw new NotImplementedException(); }
    }

    public partial class JidelnicekClient
    {
        public virtual JidelnicekDetail GetJidelnicekDetail(Jidelnicek jidelnicek) { throw new NotImplementedException(); }
        /// <summary>
        /// Combines three inputs, the menu detail, the meal kind and the serving point, and answers
        /// with names as strings rather than typed records.
        /// </summary>
        public virtual List<string> GetNepouziteTypyJidel(JidelnicekDetail jidelnicekDetail, DruhJidla druh, Vydejna vydejna) { throw new NotImplementedException(); }
        public virtual DateTime GetFirstPossibleDate(Jidelnicek jidelnicek) { throw new NotImplementedException(); }
    }

    public partial class KategorieClient
    {
        public virtual List<SeznamParmetruKategorie> GetSeznamParametru(Kategorie kategorie) { throw new NotImplementedException(); }
        /// <summary>
        /// Both uniqueness checks take the whole Kategorie, so the record being edited is passed in
        /// with its current values.
        /// </summary>
        public virtual bool IsKodUnique(Kategorie kategorie) { throw new NotImplementedException(); }
        public virtual bool IsNazevUnique(Kategorie kategorie) { throw new NotImplementedException(); }
        public virtual string[] AktualniParametr(Kategorie kategorie) { throw new NotImplementedException(); }
    }

    public partial class PokrmClient
    {
        public virtual Fotografie GetFotografie(Pokrm pokrm) { throw new NotImplementedException(); }
        public virtual List<SkupinaPokrmu> GetSkupinyPokrmu(Pokrm pokrm) { throw new NotImplementedException(); }
        public virtual CenaStrukturovana GetCenaStrukturovana(Pokrm pokrm) { throw new NotImplementedException(); }
        /// <summary>
        /// Keyed by a name string instead of a record. The Guid return type has no null value, so
        /// the signature itself offers no separate not-found result.
        /// </summary>
        public virtual Guid GetPokrmId(string nazevPokrmu) { throw new NotImplementedException(); }
    }

    public partial class SkupinaPokrmuClient
    {
        public virtual List<Pokrm> GetPokrmy(SkupinaPokrmu skupinaPokrmu) { throw new NotImplementedException(); }
    }

    public partial class TypJidlaClient
    {
        public virtual List<Vydejna> GetVydejny(TypJidla typJidla) { throw new NotImplementedException(); }
        public virtual CenaStrukturovana GetCenaStrukturovana(TypJidla typJidla) { throw new NotImplementedException(); }
    }

    public partial class VydejnaClient
    {
        public virtual List<VydejniMisto> GetVydejniMista(Vydejna vydejna) { throw new NotImplementedException(); }
        public virtual List<TypJidla> GetTypyJidel(Vydejna vydejna) { throw new NotImplementedException(); }
    }
}
