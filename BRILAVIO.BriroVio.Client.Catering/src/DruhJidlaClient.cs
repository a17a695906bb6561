/*
 * Gives DruhJidlaClient, an EditRecordClient for DruhJidla, overridable hooks and two EditRecord
 * adapters. The void checks and AfterOperation do nothing, the response-returning checks return
 * null, and AfterSelect and ParameterModify hand back their input unchanged. GetEditRecord
 * forwards its arguments to Get. GetEditRecords loads typed records with GetRecords and copies
 * them in order into a new List<EditRecord>, because List<DruhJidla> cannot be used as
 * List<EditRecord> directly.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.Catering.Data.ClassesClient;

namespace BRILAVIO.BriroVio.Client.Catering
{
	public partial class DruhJidlaClient : EditRecordClient<DruhJidla>
	{
		protected virtual void CheckBeforeDelete(Guid id, Guid idUzivatel) { }
	
		protected virtual void CheckBeforeInsert(DruhJidla obj, Guid idUzivatel) { }
	
		protected virtual ExecRecordResponse CheckBeforeUpdate(DruhJidla obj, Guid idUzivatel, ExecRecordResponse response){ return null; }
	
		protected virtual ExecRecordResponse CheckBeforeInsert(DruhJidla obj, Guid idUzivatel, ExecRecordResponse response){ return null; }
	
		protected virtual DruhJidla AfterSelect(DruhJidla obj, MethodType typ, DbDataReader reader){ return obj; }
	
		protected virtual DbCommand ParameterModify(DbCommand command, DruhJidla obj, MethodType typ){ return command; }
	
		protected virtual void AfterOperation(MethodType typ){ }
 
		public EditRecord GetEditRecord(Guid id, Guid idUzivatel, Boolean history) { return Get(id, idUzivatel, history); }
 
		public List<EditRecord> GetEditRecords(List<Guid> idRecords) { List<DruhJidla> list = GetRecords(idRecords); List<EditRecord> retval = new List<EditRecord>(); foreach (DruhJidla obj in list) { retval.Add(obj); }  return retval; }
	}
}
