/*
 * Declares record list reads as virtual members that only throw NotImplementedException, so each
 * read needs an override. Both GetList overloads return the total through the out parameter count.
 */
using System;
using System.Collections.Generic;

using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Global
{
	/// <summary>
	/// Třída implementující základní operace na záznamy v databázi
	/// </summary>
	public class RecordClient : MarshalByRefObject
	{
		// Členy přepisuje RecordService na serveru.
		public virtual List<ListRecord> GetList(bool first, Guid threadId, int agenda, List<Column> columns, string condition, Guid idUser, AgendaInfoStruct? agendaInfo, out int count) { throw new NotImplementedException(); }
		/// <summary>
		/// This overload differs from the one above only by the recordId argument placed before
		/// idUser.
		/// </summary>
		public virtual List<ListRecord> GetList(bool first, Guid threadId, int agenda, List<Column> columns, string condition, Guid recordId, Guid idUser, AgendaInfoStruct? agendaInfo, out int count) { throw new NotImplementedException(); }
		/// <summary>
		/// It selects rows by a list of ids, with no condition, user or count.
		/// </summary>
		public virtual List<ListRecord> GetListRecords(int agenda, List<Column> columns, List<Guid> recordIds, bool history) { throw new NotImplementedException(); }
	}
}
