/*
 * Lists the import/export modules found in the service assembly, lists the text code pages, and
 * runs a batch. For each definition of the batch, RunDavka builds a module by reflection, passing
 * it the shared data access and the author ID, and runs an import or an export inside one database
 * transaction. A log record is written for each definition. A failure or exception rolls back the
 * transaction, calls RollbackExport on each export that succeeded, and returns null. On success
 * the run time becomes the batch's last date and is committed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.IO;
using BRILAVIO.BriroVio.Client.ImportExportModules;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Client.ImportExport;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Server.ImportExportService;

namespace BRILAVIO.BriroVio.Server.ImportExportModulesService
{
    /// <summary>
    /// Webová služba, která popisuje rozhraní objektu aplikace.
    /// </summary>
    public class ImpExpModuleService : ImpExpModuleClient
    {
        /// <summary>
        /// Vrací seznam všech importovacích a exportovacích modulů.
        /// </summary>
        /// <returns>Seznam se zmiňovanými moduly.</returns>
        public override List<ModuleDefItem> GetModules()
        {
            List<ModuleDefItem> modules = new List<ModuleDefItem>();
            Type type = typeof(SemiBaseImportExport);
            try
            {
                // Any type in the loaded assembly that derives from SemiBaseImportExport, but not
                // the base class itself, is created through its parameterless constructor to read
                // its description and its parameter and add-on types.
                Assembly currentAssembly = Assembly.LoadFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BRILAVIO.BriroVio.Server.ImportExportModulesService.dll"));
                foreach (Type assType in currentAssembly.GetTypes())
                {
                    if (type.IsAssignableFrom(assType) && assType != type)
                    {
                        SemiBaseImportExport module = (SemiBaseImportExport)currentAssembly.CreateInstance(assType.FullName);
                        modules.Add(new ModuleDefItem(module.GetType().ToString(), module.Description, module.ParametryType.ToString(), module.DoplnekType.ToString()));
                    }
                }
            }
            catch
            {
                // Any failure, such as a type that cannot be created, returns an empty list
                // instead of a partial one.
                return new List<ModuleDefItem>();
            }

            return modules;
        }
        /// <summary>
        /// Vrací seznam kódování textu, která je podporována v .net frameworku.
        /// </summary>
        /// <returns>Seznam kódování.</returns>
        public override List<int> GetCodePages()
        {
            // One entry for each encoding the runtime reports, keeping only its code page number.
            List<int> cp = Encoding.GetEncodings().Select(
                delegate(EncodingInfo item)
                {
                    return item.CodePage;
                }).ToList();
            return cp;
        }
        /// <summary>
        /// Spouští zadanou dávku.
        /// </summary>
        /// <param name="davka">Dávka, jejiž operace mají proběhnout.</param>
        /// <param name="idAutor">ID objektu aplikace, který vyvolal provádění dávky.</param>
        /// <returns>Datum nejpozdější záznamu, který byl ovliveněn, nebo null, jestli tato hodnota nemohla být zjištěna.</returns>
        public override DateTime? RunDavka(ImpExpDavka davka, Guid idAutor)
        {
            // Read once, so every log of this run and the stored last date carry the same time.
            // Each export also gets this time together with the batch's previous last date.
            DateTime? ovlivneno = DateTime.Now;
            BaseDataAccess dataAccess = BaseDataAccess.DataAccess;
            ImpExpLogService logService = new ImpExpLogService();
            ExecRecordResponse response = null;

            List<SemiBaseImportExport> usedModules = new List<SemiBaseImportExport>();
            // The transaction opens before the loop so that every module, which gets the same
            // dataAccess, works in it and can be undone as a whole.
            BaseTransaction transaction = dataAccess.BeginTransaction();
            bool error = false;
            try
            {
                ImpExpDavkaService service = new ImpExpDavkaService(dataAccess);
                List<DavkaDefiniceItem> defList = service.GetDefinice(davka);

                foreach (DavkaDefiniceItem item in defList)
                {
                    // If the type name is not found, GetType returns null, and the next line
                    // throws into the catch below.
                    Type module = Type.GetType(item.Definice.Zdroj);
                    ConstructorInfo methodInfo = module.GetConstructor(new Type[] { typeof(ImpExpDefinice),
                        typeof(BaseDataAccess), typeof(Guid) });
                    SemiBaseImportExport mInstance = (SemiBaseImportExport)methodInfo.Invoke(new Object[] { item.Definice,
                        dataAccess, idAutor });

                    ImpExpLog log = new ImpExpLog(Guid.NewGuid(), ovlivneno.Value, idAutor);
                    log.DpImpExpDavka = davka;

                    // An unknown direction only writes an error text into the log; error stays
                    // false, so the batch goes on.
                    switch (item.Smer)
                    {
                        case 'I':
                            if (!mInstance.Import(log))
                            {
                                error = true;
                            }
                            break;
                        case 'E':
                            if (!mInstance.Export(log, ovlivneno.Value, davka.PosledniDatum))
                            {
                                error = true;
                            }
                            else
                            {
                                // Only successful exports are collected, because they are the ones
                                // whose files need removing on rollback.
                                usedModules.Add(mInstance);
                            }
                            break;
                        default:
                            log.CelkovaChyba = Properties.Resources.LogNeplatnySmer;
                            break;
                    }

                    // The log is saved before the break, so the definition that failed is still
                    // logged.
                    logService.ExecRecord(new ExecRecordRequest(log, ExecRecordType.New, idAutor), out response);

                    if (error)
                    {
                        break;
                    }
                }

                if (error == true)
                {
                    transaction.Rollback();
                    // Rolling back the transaction does not undo files, so each collected export
                    // deletes its own target file.
                    foreach (SemiBaseImportExport module in usedModules)
                    {
                        module.RollbackExport();
                    }
                    return null;
                }

                davka.PosledniDatum = ovlivneno;

                // The new last date is stored inside the same transaction, so it is kept only if
                // the commit goes through.
                service.ExecRecord(new ExecRecordRequest(davka, ExecRecordType.Update, idAutor), out response);

                transaction.Commit();
                return ovlivneno.Value;
            }
            catch (Exception ex)
            {
                transaction.Rollback();
                foreach (SemiBaseImportExport module in usedModules)
                {
                    module.RollbackExport();
                }
                // After the rollback, the full exception message is logged against the batch, and
                // null tells the caller that the run failed.
                ImpExpLog log = new ImpExpLog(Guid.NewGuid(), ovlivneno.Value, idAutor);
                log.DpImpExpDavka = davka;
                log.CelkovaChyba = TryCatch.GetFullMessage(ex);
                logService.ExecRecord(new ExecRecordRequest(log, ExecRecordType.New, idAutor), out response);
                return null;
            }
        }

    }
}
