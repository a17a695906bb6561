using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;

namespace BRILAVIO.BriroVio.Server.GlobalService
{
    /// <summary>
    /// Společné ukládací operace služeb agend: provedení příkazu procedury s uživatelskými sloupci
    /// a datovými balíky v jedné transakci, kontroly před změnou a obnovou záznamu. Návratové kódy
    /// procedur (BaseDbException.ErrorNum) převádí na výsledky ExecRecord.
    /// </summary>
    public class EditOperations
    {
        public const int ErrReplaced = -1;
        public const int ErrDeleted = -2;
        public const int ErrForbidden = -100;
        public const int ErrReferenced = 547;
        public const int ErrDuplicity = 2627;

        private BaseDataAccess dataAccess;

        public EditOperations()
            : this(BaseDataAccess.DataAccess)
        {
        }

        public EditOperations(BaseDataAccess dataAccess)
        {
            this.dataAccess = dataAccess;
        }

        /// <summary>
        /// Výsledek ExecRecord pro kód, který vrátila procedura; null pro kód, který výsledek nemá.
        /// </summary>
        public static ExecRecordResult? GetExecResult(int errorNum)
        {
            switch (errorNum)
            {
                case 0: return ExecRecordResult.OK;
                case ErrReplaced: return ExecRecordResult.RecordChanged;
                case ErrDeleted: return ExecRecordResult.RecordDeleted;
                case ErrForbidden: return ExecRecordResult.OptionRecord;
                case ErrReferenced: return ExecRecordResult.DbConsistence;
                case ErrDuplicity: return ExecRecordResult.Duplicity;
                default: return null;
            }
        }

        /// <summary>
        /// Provede vložení nebo změnu záznamu (command), uloží jeho uživatelské sloupce a datové balíky;
        /// s checkDuplicity vrátí při duplicitě (vše odvoláno) seznam duplicitních záznamů, bez ní Error, při potížích
        /// balíku (ExecTroublesException, vše odvoláno) jeho potíže.
        /// </summary>
        public ExecRecordResponse ExecInsertUpdate(IAgendaService service, DbCommand command, EditRecord obj, Guid idUzivatel, bool checkDuplicity)
        {
            List<Guid> duplicity = null;
            bool ownTransaction = !dataAccess.IsInTransaction;
            BaseTransaction tran = ownTransaction ? dataAccess.BeginTransaction() : null;
            try
            {
                dataAccess.ExecuteProcedure(command);
                new CommonService(dataAccess).SaveUDS(obj, idUzivatel);
                ExecEmbeddedDataPacks(obj, idUzivatel, obj.EmbeddedDataPacks);

                if (checkDuplicity && new CommonService(dataAccess).IsDuplicity(obj.IdAgenda, obj.IdRecord, out duplicity))
                {
                    if (ownTransaction) tran.Rollback();
                    return new ExecRecordResponse(ExecRecordResult.Duplicity, service.GetEditRecords(duplicity));
                }
                if (ownTransaction) tran.Commit();
                return new ExecRecordResponse(ExecRecordResult.OK);
            }
            catch (BaseDbException ex)
            {
                if (ownTransaction) tran.Rollback();
                ExecRecordResult? result = GetExecResult(ex.ErrorNum);
                if (result == ExecRecordResult.Duplicity && !checkDuplicity)
                {
                    // duplicitu uživatel už vyřešil: jedinečný klíč hodnotu podruhé nepřijme, záznam se neuloží
                    result = ExecRecordResult.Error;
                }
                if (result == null)
                {
                    throw;
                }
                EditRecord current = result == ExecRecordResult.RecordChanged ? service.GetEditRecord(obj.IdRecord, idUzivatel, false) : null;
                List<EditRecord> duplicates = result == ExecRecordResult.Duplicity ? service.GetEditRecords(new CommonService(dataAccess).GetKeyDuplicity(obj.IdAgenda, obj.IdRecord, command)) : null;
                return new ExecRecordResponse(result.Value, null, duplicates, current);
            }
            catch (ExecTroublesException ex)
            {
                if (ownTransaction) tran.Rollback();
                return new ExecRecordResponse(ExecRecordResult.Troubles, ex.Troubles);
            }
            catch
            {
                if (ownTransaction) tran.Rollback();
                throw;
            }
            finally
            {
                if (ownTransaction) tran.Dispose();
            }
        }

        /// <summary>
        /// Vloží záznam obnovovaný z historie i s balíky serverEmbDataPack; duplicitu hlásí výjimkou "Duplicity".
        /// </summary>
        public void ExecInsert(int agendaId, DbCommand command, EditRecord obj, Guid idUzivatel, List<IServerEmbeddedDataPack> serverEmbDataPack)
        {
            Exec(delegate
            {
                dataAccess.ExecuteProcedure(command);
                new CommonService(dataAccess).SaveUDS(obj, idUzivatel);
                if (serverEmbDataPack != null)
                {
                    foreach (IServerEmbeddedDataPack item in serverEmbDataPack)
                    {
                        item.ParentRecord = obj;
                        item.Save(dataAccess, idUzivatel);
                    }
                }
            });
        }

        /// <summary>
        /// Smaže datové balíky záznamu a provede mazací příkaz.
        /// </summary>
        public void ExecDelete(DbCommand command, EditRecord obj, Guid idUzivatel)
        {
            Exec(delegate
            {
                DeleteEmbeddedDataPacks(obj, idUzivatel, DateTime.Now);
                dataAccess.ExecuteProcedure(command);
            });
        }

        private void Exec(Action operation)
        {
            bool ownTransaction = !dataAccess.IsInTransaction;
            BaseTransaction tran = ownTransaction ? dataAccess.BeginTransaction() : null;
            try
            {
                operation();
                if (ownTransaction) tran.Commit();
            }
            catch (BaseDbException ex)
            {
                if (ownTransaction) tran.Rollback();
                if (ex.ErrorNum == ErrDuplicity)
                {
                    throw new Exception("Duplicity", ex);
                }
                throw;
            }
            catch
            {
                if (ownTransaction) tran.Rollback();
                throw;
            }
            finally
            {
                if (ownTransaction) tran.Dispose();
            }
        }

        /// <summary>
        /// Uloží změněné datové balíky záznamu jejich serverovou částí.
        /// </summary>
        public void ExecEmbeddedDataPacks(EditRecord obj, Guid idUzivatel, List<EmbeddedDataPack> dataPacks)
        {
            if (dataPacks == null)
            {
                return;
            }
            foreach (EmbeddedDataPack dataPack in dataPacks)
            {
                if (!dataPack.DataChanged)
                {
                    continue;
                }
                IServerEmbeddedDataPack serverDataPack = ServerModuleRegister.ServerModuleRegister.ObjectRegister.GetServerEmbeddedDataPack(dataPack.PrvekAlias);
                if (serverDataPack == null)
                {
                    continue;
                }
                serverDataPack.ParentRecord = obj;
                serverDataPack.Data = dataPack.Data;
                serverDataPack.Save(dataAccess, idUzivatel);
            }
        }

        /// <summary>
        /// Smaže data všech serverových balíků, které záznam má.
        /// </summary>
        public void DeleteEmbeddedDataPacks(EditRecord obj, Guid idUzivatel, DateTime? casZmeny)
        {
            foreach (IServerEmbeddedDataPack serverDataPack in ServerModuleRegister.ServerModuleRegister.ObjectRegister.GetServerEmbeddedDataPacks(obj))
            {
                serverDataPack.ParentRecord = obj;
                serverDataPack.Delete(dataAccess, idUzivatel, casZmeny);
            }
        }

        /// <summary>
        /// Balíky zdrojového záznamu kopie (source) načtené ze serveru, kromě těch, které kopie nese sama.
        /// </summary>
        public List<IServerEmbeddedDataPack> GetSDataPacksForCopy(EditRecord source, List<EmbeddedDataPack> dataPacks)
        {
            List<IServerEmbeddedDataPack> result = new List<IServerEmbeddedDataPack>();
            foreach (IServerEmbeddedDataPack serverDataPack in ServerModuleRegister.ServerModuleRegister.ObjectRegister.GetServerEmbeddedDataPacks(source))
            {
                if (dataPacks != null && dataPacks.Exists(dp => dp.PrvekAlias == serverDataPack.PrvekAlias && dp.DataChanged))
                {
                    continue;
                }
                serverDataPack.ParentRecord = source;
                serverDataPack.LoadData();
                result.Add(serverDataPack);
            }
            return result;
        }

        /// <summary>
        /// Před změnou nebo smazáním: záznam musí ještě existovat a při CheckTime nesmí být mezitím změněn.
        /// Vrací null, když lze pokračovat.
        /// </summary>
        public ExecRecordResponse CheckBeforeModifyOperations(IAgendaService service, ExecRecordRequest request)
        {
            EditRecord current = service.GetEditRecord(request.IdRecordForExec, request.IdUzivatel, false);
            if (current == null)
            {
                return new ExecRecordResponse(ExecRecordResult.RecordDeleted);
            }
            if (request.CheckTime && current.CasZmeny != request.Record.CasZmeny)
            {
                return new ExecRecordResponse(ExecRecordResult.RecordChanged, null, null, current);
            }
            return null;
        }

        /// <summary>
        /// Smí uživatel smazat objekt (osobu, vozidlo) id? Výsledné právo objektu dává proc_ObjektPravoApply
        /// (jako ObjektPravoService.GetObjektPravoResult); objekt bez výsledného práva omezen není.
        /// </summary>
        public bool HasPravoObjektDelete(Guid idUzivatel, Guid id)
        {
            DbCommand command = dataAccess.CreateCommandProc("proc_ObjektPravoApply");
            dataAccess.CreateParameter(command, "qIdUzivatel", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);
            dataAccess.CreateParameter(command, "qIdObjekt", BaseDbType.Guid, ParameterDirection.Input, false, id);

            bool result = true;
            dataAccess.ExecuteReader(command, delegate(RowDataReader reader)
            {
                result = reader.Get<bool>("OptionDelete");
            });
            return result;
        }

        /// <summary>
        /// Smazaný záznam id agendy lze obnovit, když už neexistuje a je v historii; idHistorie je
        /// jeho poslední verze v historii.
        /// </summary>
        public bool IsValidRestoreRecord(int agendaId, Guid id, Guid idUzivatel, out ExecRestoreRecordResult restoreResult, out Guid idHistorie)
        {
            DbCommand command = dataAccess.CreateCommandProc("proc_ObnovaZaznamuKontrola");
            dataAccess.CreateParameterInt(command, "iAgenda", ParameterDirection.Input, false, agendaId);
            dataAccess.CreateParameter(command, "qIdRecord", BaseDbType.Guid, ParameterDirection.Input, false, id);

            int stav = -1;
            Guid historie = Guid.Empty;
            dataAccess.ExecuteReader(command, delegate(RowDataReader reader)
            {
                stav = reader.Get<int>("Stav");
                historie = stav == 0 ? reader.Get<Guid>("ID_Historie") : Guid.Empty;
            });
            idHistorie = historie;
            switch (stav)
            {
                case 0:
                    restoreResult = ExecRestoreRecordResult.OK;
                    return true;
                case 1:
                    restoreResult = ExecRestoreRecordResult.CannotShowRestoredRecord_CurrentRecord;
                    return false;
                default:
                    restoreResult = ExecRestoreRecordResult.RecordIsNotInHistory;
                    return false;
            }
        }

        /// <summary>
        /// Serverové balíky obnovovaného záznamu s jeho daty z historie; subItems jsou podřízené
        /// záznamy, které obnově brání.
        /// </summary>
        public List<IServerEmbeddedDataPack> GetRestoreRecordDataPacks(EditRecord obj, out List<string> subItems)
        {
            subItems = new List<string>();
            List<IServerEmbeddedDataPack> result = new List<IServerEmbeddedDataPack>();
            foreach (IServerEmbeddedDataPack serverDataPack in ServerModuleRegister.ServerModuleRegister.ObjectRegister.GetServerEmbeddedDataPacks(obj))
            {
                serverDataPack.ParentRecord = obj;
                serverDataPack.LoadData();
                subItems.AddRange(serverDataPack.GetSubitems());
                result.Add(serverDataPack);
            }
            return result;
        }
    }
}
