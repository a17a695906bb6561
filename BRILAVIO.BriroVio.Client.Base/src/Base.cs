/*
 * Supplies three record clients, a set of embedded data packs, one link object and several enums.
 * The clients for Osoba, PracovniJednotka and Vozidlo share one shape: protected virtual hooks
 * that do nothing by default, and two methods that hand results back typed as the base EditRecord.
 * Each data pack names its alias in GetPrvekAlias and fills itself in LoadData from ParentRecord
 * through a newly created client. Some packs choose the client by testing the runtime type of
 * ParentRecord, while others cast it straight to one type. OsobaNakladovyOkruh tracks edits to its
 * date through the inherited Changed flag.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;

using BRILAVIO.BriroVio.Client;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.Base
{
	#region Client Classes
	public partial class OsobaClient : EditRecordClient<Osoba>
	{
		//events
		protected virtual void CheckBeforeDelete(Guid id, Guid idUzivatel) { }
		/// <summary>
		/// There are two CheckBeforeInsert overloads: this one returns nothing, while the next but
		/// one takes and returns an ExecRecordResponse.
		/// </summary>
		protected virtual void CheckBeforeInsert(Osoba obj, Guid idUzivatel) { }
		/// <summary>
		/// The response-returning checks return null by default, not the response they were given.
		/// </summary>
		protected virtual ExecRecordResponse CheckBeforeUpdate(Osoba obj, Guid idUzivatel, ExecRecordResponse response) { return null; }
		protected virtual ExecRecordResponse CheckBeforeInsert(Osoba obj, Guid idUzivatel, ExecRecordResponse response) { return null; }
		/// <summary>
		/// By default the object read from the reader is returned unchanged.
		/// </summary>
		protected virtual Osoba AfterSelect(Osoba obj, MethodType typ, System.Data.Common.DbDataReader reader) { return obj; }
		/// <summary>
		/// By default the command passes through untouched, so no parameters are added or altered.
		/// </summary>
		protected virtual System.Data.Common.DbCommand ParameterModify(System.Data.Common.DbCommand command, Osoba obj, MethodType typ) { return command; }
		protected virtual void AfterOperation(MethodType typ) { }

		/// <summary>
		/// Forwards the same three arguments to Get and returns the result as the base EditRecord
		/// type.
		/// </summary>
		public EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
		{
			return Get(id, idUzivatel, history);
		}
		/// <summary>
		/// A new list is built because List&lt;T&gt; is invariant in C#, so a List&lt;Osoba&gt;
		/// cannot be returned as a List&lt;EditRecord&gt;. Order is kept, and an empty input list
		/// yields an empty result.
		/// </summary>
		public List<EditRecord> GetEditRecords(List<Guid> idRecords)
		{
			List<Osoba> list = GetRecords(idRecords);
			List<EditRecord> baseList = new List<EditRecord>();
			foreach (Osoba o in list)
				baseList.Add(o);

			return baseList;
		}
	}

    public partial class PracovniJednotkaClient : EditRecordClient<PracovniJednotka>
    {
		//events
		protected virtual void CheckBeforeDelete(Guid id, Guid idUzivatel) { }
		protected virtual void CheckBeforeInsert(PracovniJednotka obj, Guid idUzivatel) { }
		protected virtual ExecRecordResponse CheckBeforeUpdate(PracovniJednotka obj, Guid idUzivatel, ExecRecordResponse response) { return null; }
		protected virtual ExecRecordResponse CheckBeforeInsert(PracovniJednotka obj, Guid idUzivatel, ExecRecordResponse response) { return null; }
		protected virtual PracovniJednotka AfterSelect(PracovniJednotka obj, MethodType typ, System.Data.Common.DbDataReader reader) { return obj; }
		protected virtual System.Data.Common.DbCommand ParameterModify(System.Data.Common.DbCommand command, PracovniJednotka obj, MethodType typ) { return command; }
		protected virtual void AfterOperation(MethodType typ) { }

		/// <summary>
		/// Same forwarding as OsobaClient.GetEditRecord, for PracovniJednotka.
		/// </summary>
		public EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
		{
			return Get(id, idUzivatel, history);
		}
		/// <summary>
		/// Copies into List&lt;EditRecord&gt; for the same invariance reason as in OsobaClient.
		/// </summary>
		public List<EditRecord> GetEditRecords(List<Guid> idRecords)
		{
			List<PracovniJednotka> list = GetRecords(idRecords);
			List<EditRecord> baseList = new List<EditRecord>();
			foreach (PracovniJednotka o in list)
				baseList.Add(o);

			return baseList;
		}
	}
	
	public partial class VozidloClient : EditRecordClient<Vozidlo>
	{
		//events
		protected virtual void CheckBeforeDelete(Guid id, Guid idUzivatel) { }
		protected virtual void CheckBeforeInsert(Vozidlo obj, Guid idUzivatel) { }
		protected virtual ExecRecordResponse CheckBeforeUpdate(Vozidlo obj, Guid idUzivatel, ExecRecordResponse response) { return null; }
		protected virtual ExecRecordResponse CheckBeforeInsert(Vozidlo obj, Guid idUzivatel, ExecRecordResponse response) { return null; }
		protected virtual Vozidlo AfterSelect(Vozidlo obj, MethodType typ, System.Data.Common.DbDataReader reader) { return obj; }
		protected virtual System.Data.Common.DbCommand ParameterModify(System.Data.Common.DbCommand command, Vozidlo obj, MethodType typ) { return command; }
		protected virtual void AfterOperation(MethodType typ) { }

		/// <summary>
		/// Same forwarding as the other clients, for Vozidlo.
		/// </summary>
		public EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
		{
			return Get(id, idUzivatel, history);
		}
		/// <summary>
		/// Copies into List&lt;EditRecord&gt; item by item, in the order the records come back.
		/// </summary>
		public List<EditRecord> GetEditRecords(List<Guid> idRecords)
		{
			List<Vozidlo> list = GetRecords(idRecords);
			List<EditRecord> baseList = new List<EditRecord>();
			foreach (Vozidlo o in list)
				baseList.Add(o);

			return baseList;
		}
	}
	#endregion

	#region DataPacks
	[ Serializable()]
	public class CinnostObjektDataPack : EmbeddedDataPack
	{
		protected override string GetPrvekAlias()
		{
			return "CinnostObjekt";
		}
		protected override object LoadData(Guid idUser)
		{
			List<CinnostObjekt> list = null;
			// ParentRecord is cast directly, so a parent that is not a Cinnost throws
			// InvalidCastException.
			list = (new CinnostClient()).GetObjekty((Cinnost)ParentRecord);
			return list;
		}
	}

	[ Serializable()]
	public class FotografieDataPack : EmbeddedDataPack
	{
		protected override string GetPrvekAlias()
		{
			return "Fotografie";
		}
		protected override object LoadData(Guid idUser)
		{
			Fotografie obj = null;	
			// Osoba is tested first, then Vozidlo, and whichever matches sets obj.
			if (ParentRecord is Osoba)
			{
				obj = (new OsobaClient()).GetFotografie((Osoba)ParentRecord);
			}
			if (ParentRecord is Vozidlo)
			{
				obj = (new VozidloClient()).GetFotografie((Vozidlo)ParentRecord);
			}
			// A parent of any other type, or a null from the client, yields an empty Fotografie,
			// so callers never get null here.
			if (obj == null) obj = new Fotografie();
			return obj;
		}
	}

	[ Serializable()]
	public class ObjektCinnostDataPack : EmbeddedDataPack
	{
		protected override string GetPrvekAlias()
		{
			return "ObjektCinnost";
		}
		protected override object LoadData(Guid idUser)
		{
			List<ObjektCinnost> list = null;
			// The parent may be an OrganizacniStruktura, an Osoba or a Vozidlo. Any other type
			// leaves list null, and unlike FotografieDataPack no empty fallback is made.
			if (ParentRecord is OrganizacniStruktura)
			{
				list = (new OrganizacniStrukturaClient()).GetCinnosti((OrganizacniStruktura)ParentRecord);
			}
			if (ParentRecord is Osoba)
			{
				list = (new OsobaClient()).GetCinnosti((Osoba)ParentRecord);
			}
			if (ParentRecord is Vozidlo)
			{
				list = (new VozidloClient()).GetCinnosti((Vozidlo)ParentRecord);
			}

			return list;
		}
	}

	[ Serializable()]
	public class ObjektPravoOsobaDataPack : EmbeddedDataPack
	{
		protected override string GetPrvekAlias()
		{
			return "ObjektPravoOsoba";
		}
		protected override object LoadData(Guid idUser)
		{
			ObjektPravo obj = null;
			// The right is looked up for a Uzivatel or a Role with PravoObjektType.Osoba (value
			// 2). Any other parent returns null.
			if (ParentRecord is Uzivatel)
			{
				obj = (new ObjektPravoClient()).GetObjektPravo((Uzivatel)ParentRecord, PravoObjektType.Osoba);
			}
			if (ParentRecord is Role)
			{
				obj = (new ObjektPravoClient()).GetObjektPravo((Role)ParentRecord, PravoObjektType.Osoba);
			}
			
			return obj;
		}
	}
	
	[ Serializable()]
	public class ObjektPravoVozidloDataPack : EmbeddedDataPack
	{
		protected override string GetPrvekAlias()
		{
			return "ObjektPravoVozidlo";
		}
		protected override object LoadData(Guid idUser)
		{
			ObjektPravo obj = null;	
			// Mirrors ObjektPravoOsobaDataPack but passes PravoObjektType.Vozidlo (value 3).
			if (ParentRecord is Uzivatel)
			{
				obj = (new ObjektPravoClient()).GetObjektPravo((Uzivatel)ParentRecord, PravoObjektType.Vozidlo);
			}
			if (ParentRecord is Role)
			{
				obj = (new ObjektPravoClient()).GetObjektPravo((Role)ParentRecord, PravoObjektType.Vozidlo);
			}
			return obj;
		}
	}

    [Serializable()]
    public class OsobaNakladovyOkruhDataPack : EmbeddedDataPack
    {
        protected override string GetPrvekAlias()
        {
            return "DpOsobaNakladovyOkruh";
        }
        protected override object LoadData(Guid idUser)
        {
            List<OsobaNakladovyOkruh> list = null;
            // The cast assumes the parent is an Osoba.
            list = (new OsobaClient()).GetNakladoveOkruhy((Osoba)ParentRecord);
            // A null from the client is replaced by an empty list, so the pack always holds a
            // list.
            if (list == null) list = new List<OsobaNakladovyOkruh>();
            return list;
        }
    }

    [Serializable()]
    public class OsobaPracovniJednotkaDataPack : EmbeddedDataPack
    {
        protected override string GetPrvekAlias()
        {
            return "DpOsobaPracovniJednotka";
        }
        protected override object LoadData(Guid idUser)
        {
            // The client result is returned as is, with no null substitution.
            return (new OsobaClient()).GetPracovniJednotky((Osoba)ParentRecord);
        }
    }

    [Serializable()]
    public class PracovniJednotkaOsobaDataPack : EmbeddedDataPack
    {
        protected override string GetPrvekAlias()
        {
            return "dpClenJednotky";
        }
        protected override object LoadData(Guid idUser)
        {
            // The parent must be a PracovniJednotka, and the client result is returned unchanged.
            return (new PracovniJednotkaClient()).GetOsoby((PracovniJednotka)ParentRecord);
        }
    }

    [Serializable()]
    public class PracovniJednotkaVedouciDataPack : EmbeddedDataPack
    {
        protected override string GetPrvekAlias()
        {
            return "dpVedouciJednotky";
        }
        protected override object LoadData(Guid idUser)
        {
            // Same shape as PracovniJednotkaOsobaDataPack, but it asks the client for the unit's
            // leaders.
            return (new PracovniJednotkaClient()).GetVedouci((PracovniJednotka)ParentRecord);
        }
    }

    [ Serializable()]
	public class UzivatelOsobaDataPack : EmbeddedDataPack
	{
		protected override string GetPrvekAlias()
		{
			return "UzivatelOsoba";
		}
		protected override object LoadData(Guid idUser)
		{
            UzivatelOsoba obj = null;
			// Only a Uzivatel parent triggers a lookup.
			if (ParentRecord is Uzivatel)
			{
				obj = (new BaseUzivatelClient()).GetOsoba((Uzivatel)ParentRecord);
				
			}
            // Other parents, or a null result, yield an UzivatelOsoba built with a null argument,
            // so the pack never returns null.
            if (obj == null) obj = new UzivatelOsoba(null);
            return obj;
		}
	}
	#endregion

	#region Core Partial Classes
	
	[Serializable()]
	public class OsobaNakladovyOkruh : BaseObject
	{
		private DateTime platnostOd;
		private NakladovyOkruh nakladovyOkruh;

		public OsobaNakladovyOkruh()
		{
			OnConstructor();
		}

		public virtual DateTime PlatnostOd 
		{
			get { return platnostOd; }
			set
			{
				// Changed is set only when the value really differs. For example, assigning the
				// stored date again leaves Changed as it was.
				if (platnostOd != value)
				{
					platnostOd = value;
					Changed = true;
				}
			}
		}
		
		public NakladovyOkruh NakladovyOkruh
		{
			get { return nakladovyOkruh; }
			// This setter does not touch Changed, so replacing only the NakladovyOkruh does not
			// mark the object as modified.
			set { nakladovyOkruh = value; }
		}
	}
	#endregion

	#region Enums   

	/// <summary>
	/// Values are fixed explicitly at 0 and 1.
	/// </summary>
	public enum ObjektPravoOperation
	{
		Add = 0,
		Remove = 1
	}
	
	/// <summary>
	/// Values run from 0 to 7, and All is 0.
	/// </summary>
	public enum ObjektPravoType
	{
		All = 0,
		Show = 1,
		New = 2,
		Edit = 3,
		Delete = 4,
		EditStructure = 5,
		EditAccess = 6,
		WatchData = 7
	}
	
	/// <summary>
	/// Nedefinovano is 0, which is also the default value of the enum type.
	/// </summary>
	public enum OsobaPohlavi
	{
		Nedefinovano = 0,
		Muz = 1,
		Zena = 2
	}
	
	/// <summary>
	/// Numbering starts at 2. The ObjektPravo data packs pass these values to GetObjektPravo to
	/// select the object kind.
	/// </summary>
	public enum PravoObjektType
	{
		Osoba = 2,
		Vozidlo = 3
	}
	#endregion
}
