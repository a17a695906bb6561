/*
 * Loads and saves an object's access-rights setting: a type saying where its rights come from,
 * plus either a list of rights or a list of reader-group entries. LoadData reads the object's
 * parent and its stored type. When the type is Unknown and a parent exists, it loads the parent
 * through a nested instance of this class, so inheritance climbs the tree until it reaches a
 * concrete type or a root. Save writes the type-specific rows first and then the type row. Each
 * write method opens the connection and a transaction only when none exists, and closes or
 * finishes only what it opened itself.
 */
using System;
using System.Data.Common;
using BRILAVIO.BriroVio.Server.AccessService;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;

namespace BRILAVIO.BriroVio.Server.AccessService
{
    class PristupPravoObjektServerDataPack : IServerEmbeddedDataPack
    {
        /// <summary>
        /// Returned unchanged by PrvekAlias to identify this pack.
        /// </summary>
        const string prvekAlias = "PristupPravoObjekt";

        /// <summary>
        /// Connection wrapper used by the loads and writes. The constructor sets it to the shared
        /// BaseDataAccess.DataAccess, and Delete and Save replace it with the instance the caller
        /// passes in.
        /// </summary>
        BaseDataAccess dataAccess = null;
        /// <summary>
        /// Cached type and settings. LoadData reads them from the database only when this is still
        /// null, so a value set beforehand is kept.
        /// </summary>
        PristupPravoObjektInfo pristupInfo = null;
        /// <summary>
        /// Result of LoadData and input of Save. Save dereferences it, so LoadData or the Data
        /// setter must run first.
        /// </summary>
        PristupPravoObjekt data = null;
        EditRecord parentRecord = null;
        /// <summary>
        /// Id of the parent unit, or null for a root. It is read lazily, either by LoadData or by
        /// GetPristupPravoInfo.
        /// </summary>
        Guid? idnadObjekt = null;

        /// <summary>
        /// Set only when a method opened the connection itself. It is cleared in every finally
        /// block, so a connection the caller opened is never closed here.
        /// </summary>
        bool closeAfterExecute;
        /// <summary>
        /// True only while the transaction in tran was started by this instance. It decides whether
        /// the same method commits or rolls back, and it is reset after either.
        /// </summary>
        bool canComitOrRollback;
        BaseTransaction tran;

        public BaseDataAccess DataAccess
        {
            get { return dataAccess; }
            set { dataAccess = value; }
        }

        public PristupPravoObjektInfo PristupInfo
        {
            get { return pristupInfo; }
            // A null value does not clear the cache. It triggers a database load, so ParentRecord
            // (and DataAccess) must be set before assigning null.
            set
            {
                if (value == null)
                    pristupInfo = GetPristupPravoInfo();
                else
                    pristupInfo = value;
            }
        }

        /// <summary>
        /// Starts with the shared data access, so LoadData can run on an instance that nobody has
        /// handed a connection to.
        /// </summary>
        public PristupPravoObjektServerDataPack()
        {
            dataAccess = BaseDataAccess.DataAccess;
        }
        
        #region IServerEmbeddedDataPack Members

        public string PrvekAlias
        {
            get { return prvekAlias; }
        }

        public object Data
        {
            get { return data; }
            // The cast throws InvalidCastException for any object that is not a
            // PristupPravoObjekt.
            set { data = (PristupPravoObjekt)value; }
        }

        /// <summary>
        /// Removes the rows that proc_PravoPristupSkupinaSnimacDelete removes for
        /// parentRecord.IdRecord. Unlike the update methods, it reports failure by returning false
        /// after the rollback instead of rethrowing.
        /// </summary>
        public bool Delete(BaseDataAccess dataAccess, Guid idZmenil, DateTime? casZmeny)
        {
            bool ret = true;
            this.dataAccess = dataAccess;

            try
            {
                // Opening here and setting closeAfterExecute lets the finally block restore the
                // connection to the state the caller left it in.
                if (dataAccess.Connection.State != System.Data.ConnectionState.Open)
                {
                    dataAccess.Connection.Open();
                    closeAfterExecute = true;
                }

                // Inside a caller's transaction, no commit happens here, so the delete becomes
                // part of the caller's unit of work.
                if (!dataAccess.IsInTransaction)
                {
                    tran = dataAccess.BeginTransaction(); ;
                    canComitOrRollback = true;
                }

                DbCommand cmd = dataAccess.CreateCommandProc("proc_PravoPristupSkupinaSnimacDelete");
                dataAccess.CreateParameter(cmd, "ID_Objekt", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, parentRecord.IdRecord);

                dataAccess.ExecuteProcedure(cmd);

                if (canComitOrRollback)
                {
                    tran.Commit();
                    canComitOrRollback = false;
                }
            }
            catch (Exception exc)
            {
                if (canComitOrRollback)
                {
                    tran.Rollback();
                    canComitOrRollback = false;
                }

                ret = false;
            }
            finally
            {
                if (dataAccess.Connection.State != System.Data.ConnectionState.Closed && closeAfterExecute)
                {
                    dataAccess.Connection.Close();
                }
                closeAfterExecute = false;
            }
            return ret;
        }

        /// <summary>
        /// The type-specific branch runs before PristupObjektInfoUpdate. Each of the two may open
        /// and commit its own transaction when the caller has none, so they are then committed
        /// separately. Types other than the two handled cases write no item rows, but their type is
        /// still stored.
        /// </summary>
        public void Save(BaseDataAccess dataAccess, Guid idZmenil)
        {
            this.dataAccess = dataAccess;

            // For OrganizacniStruktura the rights list in data.Data.Pristup is written. For
            // SkupinaSnimacu the reader-group list is written. The type SkupinaOpravneni only
            // needs the group id, which PristupObjektInfoUpdate writes.
            switch (data.Info.Typ)
            {
                case PristupPravoObjektTyp.OrganizacniStruktura:
                    SkupinaOpravneniUpdate(data.Data.Pristup, idZmenil);
                    break;
                case PristupPravoObjektTyp.SkupinaSnimacu:
                    SkupinySnimacuUpdate(data.Data.PristupSkupinaSnimac, parentRecord.IdRecord, idZmenil);
                    break;
                default: break;
            }

            PristupObjektInfoUpdate(data.Info, parentRecord.IdRecord, idZmenil);
        }

        public void LoadData()
        {
            // Re-reads the parent id on every load, so a reused instance sees the current parent.
            idnadObjekt = GetNadObjekt();
            if (pristupInfo == null)
                pristupInfo = GetPristupPravoInfo();

            // bez nadřízené úrovně (kořen, osoba nebo vozidlo bez organizační struktury) není odkud dědit
            if (pristupInfo.Typ == PristupPravoObjektTyp.Unknown && idnadObjekt.HasValue)
            {
                // The nested pack resolves the parent's own setting the same way. If the parent is
                // Unknown too, it recurses again, and so on up to a unit with a concrete type or
                // to the root.
                PristupPravoObjektServerDataPack pack = new PristupPravoObjektServerDataPack();
                // The parent unit is loaded with the same History flag so inherited rights come
                // from the same point in time.
                pack.ParentRecord = new OrganizacniStruktura(idnadObjekt.Value, DateTime.Now, Guid.Empty, "", parentRecord.History);
                // Assigning null triggers GetPristupPravoInfo in the setter, so the nested pack's
                // pristupInfo is filled before its LoadData runs.
                pack.PristupInfo = null;
                pack.LoadData();

                // The result keeps Typ Unknown but takes the parent's resolved type, access string
                // and group. For example, a person of type Unknown in a unit of type
                // OrganizacniStruktura gets that unit's rights list, and its second type argument
                // is OrganizacniStruktura.
                PristupPravoObjektInfo info = new PristupPravoObjektInfo(idnadObjekt, PristupPravoObjektTyp.Unknown, pack.pristupInfo.Typ, pack.pristupInfo.OrganizacniStrukturaAccess, pack.pristupInfo.SkupinaOpravneni);
                data = new PristupPravoObjekt(info, ((PristupPravoObjekt)pack.Data).Data);
            }
            else
            {
                // Goes through the PristupInfo getter, which returns the same cached pristupInfo
                // that the branch above tested.
                data = new PristupPravoObjekt(PristupInfo, GetPristupPravoData());
            }
        }

        public List<String> GetSubitems()
        {
            // No sub-items exist for this pack, so the list is always empty.
            return new List<String>();
        }

        public EditRecord ParentRecord
        {
            get { return parentRecord; }
            set { parentRecord = value; }
        }

        #endregion

        #region select support methods
        /// <summary>
        /// Reads the stored setting of parentRecord with proc_ObjektPravoPristupSelect and builds
        /// the info with the parent's raw stored type as the second type value. If the reader
        /// callback never sets ret, null is returned.
        /// </summary>
        PristupPravoObjektInfo GetPristupPravoInfo()
        {
            PristupPravoObjektInfo ret = null;
            if (!idnadObjekt.HasValue)
                idnadObjekt = GetNadObjekt();

            DbCommand cmd = dataAccess.CreateCommandProc("proc_ObjektPravoPristupSelect");
            dataAccess.CreateParameterReturn(cmd);
            // Reads use IdRecordForDataLoad, while Delete and Save write against IdRecord.
            dataAccess.CreateParameter(cmd, "qIdObjekt", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, parentRecord.IdRecordForDataLoad);
            // False is passed for bPouzeKonkretniPravo on this read and on the parent-type read in
            // GetParentObjektPravoTyp.
            dataAccess.CreateParameter(cmd, "bPouzeKonkretniPravo", BaseDbType.Boolean, System.Data.ParameterDirection.Input, false, false);

            dataAccess.ExecuteReader(cmd, (dataReader) =>
            {
                // An object with no parent (a root unit, a person or vehicle without a unit) and
                // no stored rights type is treated as having its own rights list, since there is
                // nothing to inherit from; this stops LoadData recursing past the root.
                if (!idnadObjekt.HasValue && dataReader.Get<int>("TypPristup") == (int)PristupPravoObjektTyp.Unknown) // pokud je root
                    ret = new PristupPravoObjektInfo( idnadObjekt, PristupPravoObjektTyp.OrganizacniStruktura, (!idnadObjekt.HasValue ? PristupPravoObjektTyp.OrganizacniStruktura : GetParentObjektPravoTyp(idnadObjekt.Value)), 
                    dataReader.Get<string>("OrganizacniStruktura"),
                    (!(dataReader.Get<Guid?>("ID_SkupinaOpravneni").HasValue)) ? null : new SkupinaOpravneniService().Get(dataReader.Get<Guid>("ID_SkupinaOpravneni"), Guid.Empty, false));
                else
                    ret = new PristupPravoObjektInfo(idnadObjekt, (PristupPravoObjektTyp)dataReader.Get<int>("TypPristup"), (!idnadObjekt.HasValue ? PristupPravoObjektTyp.OrganizacniStruktura : GetParentObjektPravoTyp(idnadObjekt.Value)),
                dataReader.Get<string>("OrganizacniStruktura"),
                (!(dataReader.Get<Guid?>("ID_SkupinaOpravneni").HasValue)) ? null : new SkupinaOpravneniService().Get(dataReader.Get<Guid>("ID_SkupinaOpravneni"), Guid.Empty, false));
            });

            return ret;
        }

        /// <summary>
        /// Returns only the stored TypPristup of the given object, without following inheritance,
        /// and returns Unknown when no row sets it. It uses a fresh shared data access rather than
        /// the dataAccess field.
        /// </summary>
        PristupPravoObjektTyp GetParentObjektPravoTyp(Guid idObjekt)
        {
            PristupPravoObjektTyp ret = PristupPravoObjektTyp.Unknown;

            BaseDataAccess tmpAccess = BaseDataAccess.DataAccess;
            DbCommand cmd = tmpAccess.CreateCommandProc("proc_ObjektPravoPristupSelect");
            tmpAccess.CreateParameterReturn(cmd);
            tmpAccess.CreateParameter(cmd, "qIdObjekt", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, idObjekt);
            tmpAccess.CreateParameter(cmd, "bPouzeKonkretniPravo", BaseDbType.Boolean, System.Data.ParameterDirection.Input, false, false);

            tmpAccess.ExecuteReader(cmd, (dataReader) =>
            {
                ret = (PristupPravoObjektTyp)dataReader.Get<int>("TypPristup");
            });

            return ret;
        }

        /// <summary>
        /// Both lists start empty. At most one is filled, depending on the type, so Unknown (or
        /// SkupinaOpravneni without a group) yields two empty lists.
        /// </summary>
        PristupPravoObjektData GetPristupPravoData()
        {
            PristupPravoObjektData ret;
            List<PristupPravoItem> list = new List<PristupPravoItem>();
            List<PristupPravoSkupinaSnimacItem> listSkupinSnimacu = new List<PristupPravoSkupinaSnimacItem>();

            // SkupinaOpravneni loads the rights list owned by the referenced group record.
            if (pristupInfo.Typ == PristupPravoObjektTyp.SkupinaOpravneni && pristupInfo.SkupinaOpravneni != null)
            {
                PristupPravoSkupinaOpravneniServerDataPack dataPack = new PristupPravoSkupinaOpravneniServerDataPack();
                dataPack.ParentRecord = PristupInfo.SkupinaOpravneni;
                dataPack.LoadData();
                list = (List<PristupPravoItem>)dataPack.Data;
            }

            // OrganizacniStruktura loads the rights list owned by the object itself, using the
            // same data pack as the group case.
            if (pristupInfo.Typ == PristupPravoObjektTyp.OrganizacniStruktura)
            {
                PristupPravoSkupinaOpravneniServerDataPack dataPack = new PristupPravoSkupinaOpravneniServerDataPack();
                dataPack.ParentRecord = parentRecord;
                dataPack.LoadData();
                list = (List<PristupPravoItem>)dataPack.Data;
            }

            if (pristupInfo.Typ == PristupPravoObjektTyp.SkupinaSnimacu)
            {
                listSkupinSnimacu = GetSkupinySnimacu(parentRecord.IdRecordForDataLoad);
            }

            ret = new PristupPravoObjektData(list, listSkupinSnimacu);
            return ret;
        }

        /// <summary>
        /// Builds one reader-group entry per row of proc_PravoPristupSkupinSnimacSelect for the
        /// object. The group and the optional mode are loaded through their services with
        /// parentRecord.History.
        /// </summary>
        List<PristupPravoSkupinaSnimacItem> GetSkupinySnimacu(Guid idObjekt)
        {
            DbCommand cmd = dataAccess.CreateCommandProc("proc_PravoPristupSkupinSnimacSelect");

            dataAccess.CreateParameter(cmd, "qIdObjekt", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, idObjekt);

            List<PristupPravoSkupinaSnimacItem> ret = new List<PristupPravoSkupinaSnimacItem>();

            dataAccess.ExecuteReader(cmd, (reader) =>
            {
                // Column ordinals are resolved once, before the row loop, and reused for every
                // row.
                int ID_SkupinaSnimacu = reader.GetOrdinal("ID_SkupinaSnimacu");
                int Nazev = reader.GetOrdinal("Nazev");
                int SkupinaSnimacu = reader.GetOrdinal("SkupinaSnimac");
                int IdModPristup = reader.GetOrdinal("IdModPristup");
                int PlatnostOd = reader.GetOrdinal("PlatnostOd");
                int PlatnostDo = reader.GetOrdinal("PlatnostDo");
                int Rezim = reader.GetOrdinal("Rezim");
                RowDataReader dataReader = new RowDataReader(reader);

                // A row is processed only while both dataReader.ReadNext and reader.Read() are
                // true.
                while (dataReader.ReadNext && reader.Read())
                {
                    PristupPravoSkupinaSnimacItem item = new PristupPravoSkupinaSnimacItem(new SkupinaSnimacuService().Get(dataReader.Get<Guid>(ID_SkupinaSnimacu), Guid.Empty, parentRecord.History));
                    // All property assignments for the item are made between LockChanging and
                    // UnlockChanging(false).
                    item.LockChanging();
                    item.Access = dataReader.Get<bool>(SkupinaSnimacu);
                    item.ModPristup = (!dataReader.Get<Guid?>(IdModPristup).HasValue) ? null : new ModPristupService().Get(dataReader.Get<Guid>(IdModPristup), Guid.Empty, parentRecord.History);
                    item.PlatnostOd = dataReader.Get<DateTime?>(PlatnostOd);
                    item.PlatnostDo = dataReader.Get<DateTime?>(PlatnostDo);
                    // Reset to null first, so a null Rezim column leaves the item with no mode.
                    item.Rezim = null;

                    if (dataReader.Get<int?>(Rezim).HasValue)
                        item.Rezim = (PristupPravoRezim)dataReader.Get<int>(Rezim);

                    item.UnlockChanging(false);
                    ret.Add(item);
                }
            });
            return ret;
        }

        /// <summary>
        /// Replaces the object's whole reader-group list. It deletes every stored row, then inserts
        /// one row per item whose Access is true. For example, three items with two of them allowed
        /// leave exactly two rows, and an empty source leaves none.
        /// </summary>
        void SkupinySnimacuUpdate(List<PristupPravoSkupinaSnimacItem> source, Guid idObjekt, Guid idZmenil)
        {
            try
            {
                if (dataAccess.Connection.State != System.Data.ConnectionState.Open)
                {
                    dataAccess.Connection.Open();
                    closeAfterExecute = true;
                }

                if (!dataAccess.IsInTransaction)
                {
                    tran = dataAccess.BeginTransaction();
                    canComitOrRollback = true;
                }

                DbCommand cmd = dataAccess.CreateCommandProc("proc_PravoPristupSkupinaSnimacDelete");
                dataAccess.CreateParameter(cmd, "ID_Objekt", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, idObjekt);
                dataAccess.ExecuteProcedure(cmd);

                cmd = dataAccess.CreateCommandProc("proc_PravoPristupSkupinSnimacInsert");

                dataAccess.CreateParameter(cmd, "qIdObjekt", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, idObjekt);
                dataAccess.CreateParameter(cmd, "qIdZmenil", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, idZmenil);

                // These parameters are created once with null values and then overwritten for each
                // inserted item. The "@"-prefixed names in the loop refer to them.
                dataAccess.CreateParameter(cmd, "qIdSkupinaSnimac", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, null);
                dataAccess.CreateParameter(cmd, "qIdModPristup", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, null);
                dataAccess.CreateParameter(cmd, "dPlatnostOd", BaseDbType.DateTime, System.Data.ParameterDirection.Input, false, null);
                dataAccess.CreateParameter(cmd, "dPlatnostDo", BaseDbType.DateTime, System.Data.ParameterDirection.Input, false, null);
                dataAccess.CreateParameter(cmd, "iRezim", BaseDbType.Int, System.Data.ParameterDirection.Input, false, null);

                foreach (PristupPravoSkupinaSnimacItem item in source)
                {
                    // Items with Access false are skipped, so after the delete above they end up
                    // with no row.
                    if (item.Access)
                    {
                        cmd.Parameters["@qIdSkupinaSnimac"].Value = item.SkupinaSnimacu.IdRecord;
                        cmd.Parameters["@qIdModPristup"].Value = null;
                        if (item.ModPristup != null)
                            cmd.Parameters["@qIdModPristup"].Value = item.ModPristup.IdRecord;
                        else
                            cmd.Parameters["@qIdModPristup"].Value = null;

                        cmd.Parameters["@dPlatnostOd"].Value = item.PlatnostOd;
                        cmd.Parameters["@dPlatnostDo"].Value = item.PlatnostDo;
                        cmd.Parameters["@iRezim"].Value = null;
                        if (item.Rezim.HasValue)
                            cmd.Parameters["@iRezim"].Value = item.Rezim.GetHashCode();
                        else
                            cmd.Parameters["@iRezim"].Value = null;

                        dataAccess.ExecuteProcedure(cmd);
                    }
                }

                if (canComitOrRollback)
                {
                    tran.Commit();
                    canComitOrRollback = false;
                }
            }
            catch (Exception exc)
            {
                if (canComitOrRollback)
                {
                    tran.Rollback();
                    canComitOrRollback = false;
                }

                // The failure is rethrown with the same message and the original exception as the
                // inner exception, after rolling back only a transaction this method started.
                throw new Exception(exc.Message, exc);
            }
            finally
            {
                if (dataAccess.Connection.State != System.Data.ConnectionState.Closed && closeAfterExecute)
                {
                    dataAccess.Connection.Close();
                }
                closeAfterExecute = false;
            }
        }
        #endregion

        #region update methods
        /// <summary>
        /// Delegates the write of the rights list to PristupPravoSkupinaOpravneniServerDataPack for
        /// the same parentRecord and dataAccess.
        /// </summary>
        void SkupinaOpravneniUpdate(List<PristupPravoItem> source, Guid idZmenil)
        {
            PristupPravoSkupinaOpravneniServerDataPack pack = new PristupPravoSkupinaOpravneniServerDataPack();
            pack.ParentRecord = parentRecord;
            pack.Data = source;
            pack.Save(dataAccess, idZmenil);
        }
        
        /// <summary>
        /// Stores the type, and for SkupinaOpravneni also the group, using
        /// proc_ObjektPravoPristupUpdate. Storing Unknown makes the next LoadData inherit from the
        /// parent.
        /// </summary>
        void PristupObjektInfoUpdate(PristupPravoObjektInfo info, Guid idObjekt, Guid idZmenil)
        {
            try
            {
                if (dataAccess.Connection.State != System.Data.ConnectionState.Open)
                {
                    dataAccess.Connection.Open();
                    closeAfterExecute = true;
                }

                if (!dataAccess.IsInTransaction)
                {
                    tran = dataAccess.BeginTransaction();
                    canComitOrRollback = true;
                }

                DbCommand cmd = dataAccess.CreateCommandProc("proc_ObjektPravoPristupUpdate");
                dataAccess.CreateParameter(cmd, "qIdObjekt", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, idObjekt);
                dataAccess.CreateParameter(cmd, "iTypPristup", BaseDbType.Int, System.Data.ParameterDirection.Input, false, info.Typ.GetHashCode());

                // qIdSkupinaOpravneni is added only for the SkupinaOpravneni type with a group
                // set. For every other case the parameter is not passed at all.
                if (info.Typ == PristupPravoObjektTyp.SkupinaOpravneni && info.SkupinaOpravneni != null)
                    dataAccess.CreateParameter(cmd, "qIdSkupinaOpravneni", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, info.SkupinaOpravneni.IdRecord);

                dataAccess.ExecuteProcedure(cmd);

                if (canComitOrRollback)
                {
                    tran.Commit();
                    canComitOrRollback = false;
                }
            }
            catch (Exception exc)
            {
                if (canComitOrRollback)
                {
                    tran.Rollback();
                    canComitOrRollback = false;
                }

                throw new Exception(exc.Message, exc);
            }
            finally
            {
                if (dataAccess.Connection.State != System.Data.ConnectionState.Closed && closeAfterExecute)
                {
                    dataAccess.Connection.Close();
                }
                closeAfterExecute = false;
            }
        }
        #endregion

        #region IDataListCopyDataPack Members

        public ListDataPackRecord GetListDataPackRecord(List<string> keys)
        {
            throw new NotImplementedException();
        }

        public bool CreateDataFromListDataPackRecord(ListDataPackRecord dataPackRecord)
        {
            throw new NotImplementedException();
        }

        #endregion

        /// <summary>
        /// Reads IdNadStruktura for parentRecord.IdRecordForDataLoad through a fresh shared data
        /// access. It returns null when the callback yields no parent, which marks a root.
        /// </summary>
        private Guid? GetNadObjekt()
        {
            Guid? ret = null;
            
            BaseDataAccess tmpAccess = BaseDataAccess.DataAccess;
            DbCommand cmd = tmpAccess.CreateCommandProc("proc_PravoPristupIdNadsturukturaSelect");
            tmpAccess.CreateParameterReturn(cmd);
            tmpAccess.CreateParameter(cmd, "qIdObjekt", BaseDbType.Guid, System.Data.ParameterDirection.Input, false, parentRecord.IdRecordForDataLoad);

            tmpAccess.ExecuteReader(cmd, (dataReader) =>
            {
                ret = dataReader.Get<Guid?>("IdNadStruktura");
            });

            return ret;
        }
    }
}
