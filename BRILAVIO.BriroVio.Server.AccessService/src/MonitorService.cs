using System;
using System.Collections.Generic;

using System.Data.Common;
using System.Data;

using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Access;

using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;
using BRILAVIO.BriroVio.Server.GlobalService;
using BRILAVIO.BriroVio.Server.CommServer.Api;


namespace BRILAVIO.BriroVio.Server.AccessService
{
   /// <summary>
   /// Služba monitoru se seznamem správců zařízení
   /// </summary>
   public class MonitorService : MonitorClient
   {
       #region PRIVATE
       /// <summary>
       /// ID Agendy v DMS, které tato služba odpovídá
       /// </summary>
       private const int agendaId = 80;

      #endregion
      
      #region  PROPERTIES
      
      private BaseDataAccess dataAccess;
      /// <summary>
      /// Datový přístup
      /// </summary>
      public BaseDataAccess DataAccess
      {
         get
         {
            return dataAccess;
         }
      }

      #endregion

      #region  CONSTRUCTORS
      /// <summary>
      /// Konstruktor bez parametrů
      /// </summary>
      public MonitorService()
      {
         dataAccess = BaseDataAccess.DataAccess;
      }

      /// <summary>
      /// Konstruktor s parametrem
      /// </summary>
      /// <param name="dataAccess">Datová konekce</param>
      public MonitorService(BaseDataAccess dataAccess)
      {
         this.dataAccess = dataAccess;
      }

      #endregion

      #region PUBLIC
      /// <summary>
      /// Vrací objekt podle klíče
      /// </summary>
      /// <param name="id">ID požadovaného objektu</param>
      /// <param name="idUzivatel">Id uživatele, který požadavek na editaci poslal</param>
      /// <param name="history">Jedná se o historický záznam?</param>
      /// <returns>Objekt monitoru se seznamem správců zařízení</returns>
      public override Monitor Get(Guid id, Guid idUzivatel, bool history)
      {
         // The procedure takes only the user ID; the id argument does not filter managers and is
         // used only as the monitor's key.
         DbCommand dbCommand = this.dataAccess.CreateCommandProc("proc_SpravceZarizeniInfoSelect");
         this.dataAccess.CreateParameter(dbCommand, "ID_Zmenil", BaseDbType.Guid, ParameterDirection.Input, false, idUzivatel);

         List<Guid> SpravceZarizeniInfoGuid = new List<Guid>();
         this.dataAccess.ExecuteReader(dbCommand,
            delegate(DbDataReader reader)
            {
               RowDataReader rowDataReader = new RowDataReader(reader);
               // Only manager IDs are collected here; the details are loaded after the reader is
               // closed, one call per manager.
               while (rowDataReader.ReadNext && reader.Read())
               {
                  SpravceZarizeniInfoGuid.Add(rowDataReader.Get<Guid>("Id"));
               }
            });

         Monitor monitor = new Monitor(id);
         // The list is always created, so a monitor with no managers has an empty list rather than
         // null.
         monitor.SpravceZarizeniInfoList = new List<SpravceZarizeniInfo>();

         DataProSpravce dataprospravce = new DataProSpravce();
         foreach (Guid idSpravce in SpravceZarizeniInfoGuid)
         {
            // One DataProSpravce instance serves every manager, and the order follows the rows
            // returned by the procedure.
            monitor.SpravceZarizeniInfoList.Add(dataprospravce.DejSpravceZarizeni(idSpravce));
         }
         return monitor;
      }
      #endregion //PUBLIC
   }

}
