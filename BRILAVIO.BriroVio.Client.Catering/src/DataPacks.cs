using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Catering
{
    /// <summary>
    /// Datová třída obalující třídu Cena Strukturovaná pro potřeby PC.
    /// </summary>
    [Serializable]
    public class CenaStrukturovanaDataPack : EmbeddedDataPack
    {
        /// <summary>
        /// Vrátí standardní alias třídy, ze které je tento prvek odvozený
        /// </summary>
        protected override string GetPrvekAlias()
        {
            return "DpCateringCenaStrukturovana";
        }

        /// <summary>
        /// Vrátí načtená data
        /// </summary>
        /// <param name="idUser"></param>
        /// <returns></returns>
        protected override object LoadData(Guid idUser)
        {
            // Only meal types and dishes have structured prices loaded; any other parent leaves
            // this null and takes the default below.
            CenaStrukturovana cena = null;
            if(this.ParentRecord is TypJidla)
                cena = new  TypJidlaClient().GetCenaStrukturovana((TypJidla) this.ParentRecord);
            if(this.ParentRecord is Pokrm)
                cena = new  PokrmClient().GetCenaStrukturovana((Pokrm) this.ParentRecord);
            // With no stored price, or an unsupported parent, a fresh price with a new id is
            // created and marked new, so the form always gets an object to edit.
            if(cena == null)
            {
                 cena = new CenaStrukturovana(Guid.NewGuid());
                 cena.IsNew = true;
            }
            return cena;
        }
    }
    /// <summary>
    /// Datová třída obalující list typů jídel pro druh jídla pro potřeby PC.
    /// </summary>
    [Serializable]
    public class DruhJidlaTypyJidelDataPack : EmbeddedDataPack
    {
        /// <summary>
        /// Vrátí standardní alias třídy, ze které je tento prvek odvozený
        /// </summary>
        protected override string GetPrvekAlias()
        {
            return "DpDruhJidlaTypy";
        }

        /// <summary>
        /// Vrátí načtená data
        /// </summary>
        /// <param name="idUser"></param>
        /// <returns></returns>
        protected override object LoadData(Guid idUser)
        {
            // The parent is cast without a type check, so a parent that is not a DruhJidla throws
            // InvalidCastException; a null parent is passed on as null.
            List<TypJidla> list = null;
            list = new DruhJidlaClient().GetTypyJidel((DruhJidla) this.ParentRecord);
            // A null result becomes an empty list, so the form never receives null.
            if (list == null)
                list = new List<TypJidla>();
            return list;
        }
    }
    /// <summary>
    /// Datová třída obalující Fotografii pro potřeby PC.
    /// </summary>
    [Serializable]
    public class FotografieCateringDataPack : EmbeddedDataPack
    {
        /// <summary>
        /// Vrátí standardní alias třídy, ze které je tento prvek odvozený
        /// </summary>
        protected override string GetPrvekAlias()
        {
            return "DpCateringFotografie";
        }

        /// <summary>
        /// Vrátí načtená data
        /// </summary>
        /// <param name="idUser"></param>
        /// <returns></returns>
        protected override object LoadData(Guid idUser)
        {
            // Photos are loaded only for dishes; any other parent gets an empty photo object
            // instead.
            Fotografie fotografie = null;
            if (this.ParentRecord is Pokrm)
                fotografie = new PokrmClient().GetFotografie((Pokrm)this.ParentRecord);
            if (fotografie == null)
                fotografie = new Fotografie();
            return fotografie;
        }
    }
    /// <summary>
    /// Datová třída obalující JidelnicekDetail pro potřeby PC.
    /// </summary>
    [Serializable]
    class JidelnicekJidloDatapack : EmbeddedDataPack
    {
        /// <summary>
        /// Vrátí standardní alias třídy, ze které je tento prvek odvozený
        /// </summary>
        protected override string GetPrvekAlias()
        {
            return "DpCateringJidelnicekJidlo";
        }

        /// <summary>
        /// Vrátí načtená data
        /// </summary>
        /// <param name="idUser"></param>
        /// <returns></returns>
        protected override object LoadData(Guid idUser)
        {
            // Details are loaded only for menu parents; otherwise, or when nothing is stored, a
            // new detail is created.
            JidelnicekDetail detail = null;
            if (this.ParentRecord is Jidelnicek)
                detail = new JidelnicekClient().GetJidelnicekDetail((Jidelnicek)this.ParentRecord);
            if (detail == null)
            {
                detail = new JidelnicekDetail();
                detail.IsNew = true;
                // A new detail is linked to its parent menu when one exists; the cast throws if
                // the parent is not a Jidelnicek.
                if (this.ParentRecord != null)
                    detail.Parent = (Jidelnicek)this.ParentRecord;
                
            }
            return detail;
        }
    }
    /// <summary>
    /// Datová třída obalující list skupin pokrmů pro potřeby PC.
    /// </summary>
    [Serializable]
    public class PokrmSkupinyPokrmuDataPack : EmbeddedDataPack
    {
        /// <summary>
        /// Vrátí standardní alias třídy, ze které je tento prvek odvozený
        /// </summary>
        protected override string GetPrvekAlias()
        {
            return "DpPokrmSkupinyPokrmu";
        }

        /// <summary>
        /// Vrátí načtená data
        /// </summary>
        /// <param name="idUser"></param>
        /// <returns></returns>
        protected override object LoadData(Guid idUser)
        {
            List<SkupinaPokrmu> list = null;
            // The direct cast throws InvalidCastException if the parent is not a Pokrm; a null
            // result becomes an empty list.
            list = new PokrmClient().GetSkupinyPokrmu((Pokrm) this.ParentRecord);
            if (list == null)
                list = new List<SkupinaPokrmu>();
            return list;
        }
    }
    /// <summary>
    /// Datová třída obalující list parametrú pro kategorii pro potřeby PC.
    /// </summary>
    [Serializable]
    class SeznamParametruKategorieDataPack : EmbeddedDataPack
    {
        /// <summary>
        /// Vrátí standardní alias třídy, ze které je tento prvek odvozený
        /// </summary>
        protected override string GetPrvekAlias()
        {
            return "DpSeznamParametruKategorie";
        }

        /// <summary>
        /// Vrátí načtená data
        /// </summary>
        /// <param name="idUser"></param>
        /// <returns></returns>
        protected override object LoadData(Guid idUser)
        {
            List<SeznamParmetruKategorie> list = null;
            // The parent must be a Kategorie, or the cast throws; a null result becomes an empty
            // list.
            list = new KategorieClient().GetSeznamParametru((Kategorie) this.ParentRecord);
            if (list == null)
                list = new List<SeznamParmetruKategorie>();
            return list;
        }
    }
    /// <summary>
    ///  Datová třída obalující list pokrmů skupiny pokrmů pro potřeby PC.
    /// </summary>
    [Serializable]
    public class SkupinaPokrmuPokrmyDataPack : EmbeddedDataPack
    {
        /// <summary>
        /// Vrátí standardní alias třídy, ze které je tento prvek odvozený
        /// </summary>
        protected override string GetPrvekAlias()
        {
            return "DpSkupinaPokrmuPokrmy";
        }

        /// <summary>
        /// Vrátí načtená data
        /// </summary>
        /// <param name="idUser"></param>
        /// <returns></returns>
        protected override object LoadData(Guid idUser)
        {
            List<Pokrm> list = null;
            // The parent must be a SkupinaPokrmu, or the cast throws; a null result becomes an
            // empty list.
            list = new SkupinaPokrmuClient().GetPokrmy((SkupinaPokrmu) this.ParentRecord);
            if (list == null)
                list = new List<Pokrm>();
            return list;
        }
    }
    /// <summary>
    /// Datová třída obalující list provozoven pro typ jídla pro potřeby PC.
    /// </summary>
    [Serializable]
    class TypJidlaVydejnyDataPack : EmbeddedDataPack
    {
        /// <summary>
        /// Vrátí standardní alias třídy, ze které je tento prvek odvozený
        /// </summary>
        protected override string GetPrvekAlias()
        {
            return "DpTypJidlaVydejny";
        }

        /// <summary>
        /// Vrátí načtená data
        /// </summary>
        /// <param name="idUser"></param>
        /// <returns></returns>
        protected override object LoadData(Guid idUser)
        {
            List<Vydejna> list = null;
            // The parent must be a TypJidla, or the cast throws; a null list is replaced by an
            // empty one.
            list = new TypJidlaClient().GetVydejny((TypJidla) this.ParentRecord);
            if (list == null)
                list = new List<Vydejna>();
            return list;
        }
    }
    /// <summary>
    /// Datová třída obalující list typů jídel pro provozovnu pro potřeby PC.
    /// </summary>
    [Serializable]
    class VydejnaTypyJidelDataPack : EmbeddedDataPack
    {
        /// <summary>
        /// Vrátí standardní alias třídy, ze které je tento prvek odvozený
        /// </summary>
        protected override string GetPrvekAlias()
        {
            return "DpVydejnaTypyJidel";
        }

        /// <summary>
        /// Vrátí načtená data
        /// </summary>
        /// <param name="idUser"></param>
        /// <returns></returns>
        protected override object LoadData(Guid idUser)
        {
            List<TypJidla> list = null;
            // The parent must be a Vydejna, or the cast throws; a null list is replaced by an
            // empty one.
            list = new VydejnaClient().GetTypyJidel((Vydejna) this.ParentRecord);
            if (list == null)
                list = new List<TypJidla>();
            return list;
        }
    }
    /// <summary>
    /// Datová třída obalující list výdejních míst pro provozovnu pro potřeby PC.
    /// </summary>
    [Serializable]
    class VydejnaVydejniMistaDataPack : EmbeddedDataPack
    {
        /// <summary>
        /// Vrátí standardní alias třídy, ze které je tento prvek odvozený
        /// </summary>
        protected override string GetPrvekAlias()
        {
            return "DpVydejnaVydejniMista";
        }

        /// <summary>
        /// Vrátí načtená data
        /// </summary>
        /// <param name="idUser"></param>
        /// <returns></returns>
        protected override object LoadData(Guid idUser)
        {
            List<VydejniMisto> list = null;
            // The parent must be a Vydejna, or the cast throws; a null list becomes an empty list.
            list = new VydejnaClient().GetVydejniMista((Vydejna) this.ParentRecord);
            if (list == null)
                list = new List<VydejniMisto>();
            return list;
        }
    }
}
