using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.BaseObjects;
using System.Data.Common;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.Core;


namespace BRILAVIO.BriroVio.Client.Base
{
	public partial class NakladovyOkruhClient : EditRecordClient<NakladovyOkruh>
	{
		#region Methods
		#region CheckBeforeDelete
		/// <summary>
		/// Provede kontrolu pred smazanim objektu
		/// </summary>
		/// <param name="id">Identifikator objektu</param>
		/// <param name="idUzivatel">Identifikator uzivatele</param>
		protected virtual void CheckBeforeDelete(Guid id, Guid idUzivatel)
		{
		}
		#endregion

		#region CheckBeforeInsert
		/// <summary>
		/// Provede kontrolu pred vlozenim objektu
		/// </summary>
		/// <param name="obj">Objekt</param>
		/// <param name="idUzivatel">Identifikator uzivatel</param>
		protected virtual void CheckBeforeInsert(NakladovyOkruh obj, Guid idUzivatel)
		{
		}
		#endregion

		#region CheckBeforeUpdate
		/// <summary>
		/// Kontrola pred updatem objektu
		/// </summary>
		/// <param name="obj">Objekt</param>
		/// <param name="idUzivatel">Identifikator uzivatel</param>
		/// <param name="response">Původní response</param>
		protected virtual ExecRecordResponse CheckBeforeUpdate(NakladovyOkruh obj, Guid idUzivatel, ExecRecordResponse response)
		{
			// Default hook. Null means the update response is not replaced.
			return null;
		}
		#endregion

		#region AfterUpdateMe
		/// <summary>
		/// Kontrola pred vlozenim objektu
		/// </summary>
		/// <param name="obj">Objekt</param>
		/// <param name="idUzivatel">Identifikator uzivatel</param>
		/// <param name="response">Původní response</param>
		protected virtual ExecRecordResponse CheckBeforeInsert(NakladovyOkruh obj, Guid idUzivatel, ExecRecordResponse response)
		{
			// Default insert hook with a response. Null means no replacement.
			return null;
		}
		#endregion

		#region AfterSelect
		/// <summary>
		/// Metoda, ktera provede aktualizaci objektu po nacteni jeho dat z databaze
		/// </summary>
		/// <param name="obj">Objekt nacteny z databaze</param>
		/// <param name="reader">Ctecka dat</param>
		protected virtual NakladovyOkruh AfterSelect(NakladovyOkruh obj, MethodType typ, DbDataReader reader)
		{
			// Loaded cost circle is returned unchanged unless an override adjusts it.
			return obj;
		}
		#endregion

		#region ParameterModify
		protected virtual DbCommand ParameterModify(DbCommand command, NakladovyOkruh obj, MethodType typ)
		{
			// An override must return the command that will be used.
			return command;
		}
		#endregion

		#region AfterOperation
		protected virtual void AfterOperation(MethodType typ)
		{
			
		}
		#endregion
		#endregion

		#region GetEditRecord
		public EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
		{
			// Typed Get exposed as the common record type.
			return Get(id, idUzivatel, history);
		}
		#endregion

		#region GetEditRecords
		public List<EditRecord> GetEditRecords(List<Guid> idRecords)
		{
			// Result order and count follow GetRecords. An empty input gives an empty list.
			List<NakladovyOkruh> nakladovyOkruhs = GetRecords(idRecords);
			List<EditRecord> retVal = new List<EditRecord>();
			foreach (NakladovyOkruh nakladovyOkruh in nakladovyOkruhs)
			{
				// Adds the same instance, upcast.
				retVal.Add(nakladovyOkruh);
			}
			return retVal;
		}
		#endregion
	}
}
