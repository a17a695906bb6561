/*
 * Supplies JidelnicekClient, an EditRecordClient for Jidelnicek, with overridable defaults: void
 * checks and AfterOperation are empty, checks returning ExecRecordResponse give null, and
 * AfterSelect and ParameterModify return the object or command they receive. GetEditRecord returns
 * the result of Get typed as EditRecord. GetEditRecords fetches a List<Jidelnicek> through
 * GetRecords and copies each item in order into a new List<EditRecord>, since generic lists are
 * not covariant.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Catering.Data.ClassesClient;
using BRILAVIO.BriroVio.Client.Global;
 
namespace BRILAVIO.BriroVio.Client.Catering
{
    public partial class JidelnicekClient : EditRecordClient<Jidelnicek>
    {
		protected virtual void CheckBeforeDelete(Guid id, Guid idUzivatel) { }
	
		protected virtual void CheckBeforeInsert(Jidelnicek obj, Guid idUzivatel) { }
	
		protected virtual ExecRecordResponse CheckBeforeUpdate(Jidelnicek obj, Guid idUzivatel, ExecRecordResponse response){ return null; }
	
		protected virtual ExecRecordResponse CheckBeforeInsert(Jidelnicek obj, Guid idUzivatel, ExecRecordResponse response){ return null; }
	
		protected virtual Jidelnicek AfterSelect(Jidelnicek obj, MethodType typ, DbDataReader reader){ return obj; }
	
		protected virtual DbCommand ParameterModify(DbCommand command, Jidelnicek obj, MethodType typ){ return command; }
	
		protected virtual void AfterOperation(MethodType typ){ }
 
		public EditRecord GetEditRecord(Guid id, Guid idUzivatel, Boolean history) { return Get(id, idUzivatel, history); }
 
		public List<EditRecord> GetEditRecords(List<Guid> idRecords) { List<Jidelnicek> list = GetRecords(idRecords); List<EditRecord> retval = new List<EditRecord>(); foreach (Jidelnicek obj in list) { retval.Add(obj); }  return retval; }
  }
} 
