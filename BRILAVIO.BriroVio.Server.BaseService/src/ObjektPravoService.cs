/*
 * Resolves ObjektPravo data for a Role or a Uzivatel by choosing a server data pack per
 * PravoObjektType and setting the role or user as its ParentRecord. Only Osoba and Vozidlo are
 * handled; any other type gives null. GetObjektPravoResult instead calls the stored procedure
 * proc_ObjektPravoApply directly to read the Option flags for one user and one record.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Server.BaseService
{
	public class ObjektPravoService : ObjektPravoClient
	{
		/// <summary>
		/// Set only by a constructor and used only by GetObjektPravoResult; the data packs in the
		/// other methods are created without it.
		/// </summary>
		private BaseDataAccess dataAccess;
		public BaseDataAccess DataAccess { get { return dataAccess; } }

		// konstruktory

		public ObjektPravoService()
		{
			this.dataAccess = BaseDataAccess.DataAccess;
		}

		public ObjektPravoService(BaseDataAccess dataAccess)
		{
			this.dataAccess = dataAccess;
		}

		// metody

		public override ObjektPravo GetObjektPravo(Role role, PravoObjektType objektPravoType)
		{
			// Each supported type gets its own data pack with the role as ParentRecord; LoadData
			// fills it, and Data is cast to ObjektPravo.
			switch (objektPravoType)
			{
				case PravoObjektType.Osoba:
					ObjektPravoOsobaServerDataPack dataPackOsoba = new ObjektPravoOsobaServerDataPack();
					dataPackOsoba.ParentRecord = role;					
					dataPackOsoba.LoadData();
					return (ObjektPravo)dataPackOsoba.Data;
				case PravoObjektType.Vozidlo:
					ObjektPravoVozidloServerDataPack dataPackVozidlo = new ObjektPravoVozidloServerDataPack();
					dataPackVozidlo.ParentRecord = role;
					dataPackVozidlo.LoadData();
					return (ObjektPravo)dataPackVozidlo.Data;
			}
			return null;
		}


		/// <summary>
		/// Same dispatch as the Role overload, with the user as ParentRecord.
		/// </summary>
		public override ObjektPravo GetObjektPravo(Uzivatel uzivatel, PravoObjektType objektPravoType)
		{
			switch (objektPravoType)
			{
				case PravoObjektType.Osoba:
					ObjektPravoOsobaServerDataPack dataPackOsoba = new ObjektPravoOsobaServerDataPack();
					dataPackOsoba.ParentRecord = uzivatel;
					dataPackOsoba.LoadData();
					return (ObjektPravo)dataPackOsoba.Data;
				case PravoObjektType.Vozidlo:
					ObjektPravoVozidloServerDataPack dataPackVozidlo = new ObjektPravoVozidloServerDataPack();
					dataPackVozidlo.ParentRecord = uzivatel;
					dataPackVozidlo.LoadData();
					return (ObjektPravo)dataPackVozidlo.Data;
			}
			return null;
		}

		/// <summary>
		/// Unlike GetObjektPravo, LoadData is not called here; the list comes from
		/// GetObjektPravaReal on a data pack whose ParentRecord is the role.
		/// </summary>
		public override List<ObjektPravoItem> GetObjektPravoReal(Role role, PravoObjektType objektPravoType)
		{
			switch (objektPravoType)
			{
				case PravoObjektType.Osoba:
					ObjektPravoOsobaServerDataPack dataPackOsoba = new ObjektPravoOsobaServerDataPack();
					dataPackOsoba.ParentRecord = role;
					return dataPackOsoba.GetObjektPravaReal();					
				case PravoObjektType.Vozidlo:
					ObjektPravoVozidloServerDataPack dataPackVozidlo = new ObjektPravoVozidloServerDataPack();
					dataPackVozidlo.ParentRecord = role;
					return dataPackVozidlo.GetObjektPravaReal();
			}
			return null;
		}

		/// <summary>
		/// Uzivatel counterpart of the Role overload above, returning null for unhandled types.
		/// </summary>
		public override List<ObjektPravoItem> GetObjektPravoReal(Uzivatel uzivatel, PravoObjektType objektPravoType)
		{
			switch (objektPravoType)
			{
				case PravoObjektType.Osoba:
					ObjektPravoOsobaServerDataPack dataPackOsoba = new ObjektPravoOsobaServerDataPack();
					dataPackOsoba.ParentRecord = uzivatel;
					return dataPackOsoba.GetObjektPravaReal();					
				case PravoObjektType.Vozidlo:
					ObjektPravoVozidloServerDataPack dataPackVozidlo = new ObjektPravoVozidloServerDataPack();
					dataPackVozidlo.ParentRecord = uzivatel;
					return dataPackVozidlo.GetObjektPravaReal();
			}
			return null;
		}


		/// <summary>
		/// Passes the user id and objekt.IdRecord to proc_ObjektPravoApply. The row's ID_Objekt and
		/// the seven Option flags, read in the order shown, become the ObjektPravoResult.
		/// </summary>
		public override ObjektPravoResult GetObjektPravoResult(Guid idUzivatel, EditRecord objekt)
		{
			ObjektPravoResult objektPravoResult = null;

			DbCommand cmd = dataAccess.CreateCommandProc("proc_ObjektPravoApply");

			dataAccess.CreateParameter(cmd, "qIdUzivatel", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, idUzivatel);
			dataAccess.CreateParameter(cmd, "qIdObjekt", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, objekt.IdRecord);

			// The result stays null if the delegate is never invoked, and each invocation replaces
			// the previous value.
			dataAccess.ExecuteReader(cmd,
				delegate(RowDataReader dataReader)
				{
					objektPravoResult = new ObjektPravoResult(
						dataReader.Get<Guid>("ID_Objekt"),
						dataReader.Get<bool>("OptionShow"),
						dataReader.Get<bool>("OptionNew"),
						dataReader.Get<bool>("OptionEdit"),
						dataReader.Get<bool>("OptionDelete"),
						dataReader.Get<bool>("OptionEditStructure"),
						dataReader.Get<bool>("OptionEditAccess"),
						dataReader.Get<bool>("OptionWatchData"));
				}
			);

			return objektPravoResult;
		}
	}
}
