using System;
using System.Collections.Generic;
using System.Linq;
using BRILAVIO.BriroVio.Client.Access;
using Suprema;
using System.Data.Common;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using System.Data;

namespace BRILAVIO.BriroVio.Server.AccessService
{
    /// <summary>
    /// Výkonná služba modulu Access obsahující metody pro práci s daty
    /// </summary>
    public class AccessCommonService : AccessCommonClient
    {
        private BaseDataAccess dataAccess;

       /// <summary>
        /// Konstruktor
        /// </summary>
        public AccessCommonService()
            : base()
        {
            dataAccess = BaseDbObjects.BaseDataAccess.DataAccess;
        }
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="dataAccess"></param>
        public AccessCommonService(BaseDataAccess dataAccess)
            : base()
        {
            this.dataAccess = dataAccess;
        }

        /// <summary>
        /// Metoda provádí kontrolu zadaného otisku ve vztahu k seznamu extrahovaných otisků v databázi
        /// </summary>
        /// <param name="template">porovnávaný otisk</param>
        /// <returns></returns>
        public override bool ExistsFingerPrint(byte[] template)
        {
            //načtení otisků z DB
            List<byte[]> list = LoadOtisky();

            // Each call creates its own matcher, so no matcher state carries over between checks.
            UFMatcher UFMatcher2 = new UFMatcher();

            List<int> maxScore = new List<int>();

            for (int i = 0; i < list.Count; i++)
            {
                // Every stored template gets the same size value as the probe template passed
                // below; the list must have exactly one entry per template in the list.
                maxScore.Add(384);	// normalized to max score
            }

            // Security threshold handed to IdentifyMT; the matcher decides what counts as a match
            // at this level.
            int FAR = 5000;
            // Stays -1 unless the matcher reports a matching template.
            int matchedIndex = -1;

            // The whole database list is searched in one call, so the cost grows with the number
            // of enrolled fingerprints.
            UFM_STATUS ufmStatus = UFMatcher2.IdentifyMT(template,
                                                      384,
                                                      list.ToArray(),
                                                      maxScore.ToArray(),
                                                      list.Count,
                                                      FAR,
                                                      out matchedIndex);

            //if match or error then return true else return false
            if (ufmStatus != UFM_STATUS.OK || matchedIndex != -1)
            {
                // Any status other than OK is also treated as "exists", so a matcher error blocks
                // enrolment instead of letting a duplicate through.
                return true;
            }
            
            return false;
        }

        /// <summary>
        /// Metoda vrací ID osoby volaného otisku
        /// </summary>
        /// <param name="template">volaný otisk</param>
        /// <returns></returns>
        public override Guid? GetFpOsobaId(byte[] template)
        {
            // The lookup is delegated to the core user service; a null result means no person was
            // found for the template.
            CoreService.UzivatelService uzivatelService = new CoreService.UzivatelService();
            return uzivatelService.GetIdOsobaFP(template);
        }


        /// <summary>
        /// Metoda inicializuje připravený SQLCommand
        /// </summary>
        /// <returns>List</returns>
        private List<byte[]>  LoadOtisky()
        {
            DbCommand myCommand = dataAccess.CreateCommandProc("proc_BiometrieSelectAll");
            List<byte[]> result = new List<byte[]>();
            dataAccess.ExecuteReader(myCommand, (DbDataReader reader) =>
                                               {
                                                   // The column ordinal is looked up once, before the
                                                   // loop, and reused for every row.
                                                   int templateIndex = reader.GetOrdinal("Template");
                                                   RowDataReader rowReader = new RowDataReader(reader);
                                                   // ReadNext is checked before every Read, so the row
                                                   // wrapper can stop the loop early; with no rows the
                                                   // result is an empty list.
                                                   while (rowReader.ReadNext && reader.Read())
                                                       result.Add(rowReader.Get<byte[]>(templateIndex));
                                               });
            return result;
        }

        internal string GetPeopleWithFPCount()
        {
            // Stays empty when the procedure returns no row.
            string result = string.Empty;
            DbCommand myCommand = dataAccess.CreateCommandProc("proc_PeopleWithFPCount");
            dataAccess.ExecuteReader(myCommand, (DbDataReader reader) =>
            {
                RowDataReader rowReader = new RowDataReader(reader);
                // Only the first row is read, as the procedure is expected to return a single
                // count.
                if (rowReader.ReadNext && reader.Read())
                    result = rowReader.Get<string>("PeopleWithFPCount");
            });
            return result;
        }

        /// <summary>
        /// Metoda vrací hodnoty nastavení globální konfigurace modulu Access
        /// </summary>
        /// <returns>GlobalniKonfigurace</returns>
        public override GlobalniKonfigurace GetAccessGlobalConfig()
        {
            GlobalConfigAccessServerDataPack serverDataPack = new GlobalConfigAccessServerDataPack();
            serverDataPack.LoadData();
            return (GlobalniKonfigurace)serverDataPack.Data;
        }

        /// <summary>
        /// Metoda provádí update posledního čísla karty daného čtenáře a vrací aktuální 
        /// poslední založené číslo kury v daném módu dle nastavení datábáze
        /// </summary>
        /// <param name="readerNumber">Číslo karty pro danou čtečku</param>
        /// <returns></returns>
        public override int UpdateCardReaderLastNumber(int readerNumber)
        {
            // The value sent for the output parameter is only a placeholder; the real value comes
            // from the procedure.
            int usedCardNumber = -1;
            DbCommand myCommand = dataAccess.
                                     CreateCommandProc("proc_GlobalConfigAccessUpdateLastCardNumber");

            dataAccess.CreateParameter(myCommand, "CardNumber", BaseDbType.Int,
                                         ParameterDirection.Input, false, readerNumber);
            dataAccess.CreateParameter(myCommand, "UsedCardNumber", BaseDbType.Int,
                                        ParameterDirection.Output, false, usedCardNumber);


            // The card number update and the choice of the returned number both happen inside the
            // stored procedure, so concurrent callers depend on its locking.
            dataAccess.ExecuteProcedure(myCommand);

            // The cast throws if the procedure leaves the output parameter as DBNull.
            usedCardNumber = (int)myCommand.Parameters["@UsedCardNumber"].Value;

            return usedCardNumber;
        }
        
    }
}
