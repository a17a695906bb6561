/*
 * Base user control that loads list records of an Agenda from the record service and deletes
 * chosen records. ListItems and ColumnsForLoad are built lazily on first read from the Agenda's
 * items and filtered by HistoryList, so Agenda and HistoryList must be set before either is read.
 * ThreadLoad fetches records in batches through GetData, which picks the history or present
 * service call and fills each record's Caption; the growing list becomes bindingSource. Exec runs
 * each record through ExecRecordTry and then deletes it with DeleteExec, which turns known delete
 * errors into messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using BRILAVIO.WebControls.DevExpr;
using BRILAVIO.WebControls.DevExpr.ASPxEditors;
using DevExpress.Web.ASPxGridView;
using DevExpress.Data;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxHiddenField;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using BRILAVIO.BriroVio.Server.GlobalService;

namespace BRILAVIO.BriroVio.Client.GlobalWeb
{
	public class ListUserControl : BaseUserControl
	{
		public Agenda Agenda
		{
			get;
			set;
		}

		protected BRILAVIO.WebControls.DevExpr.ASPxMenu.ASPxMenu menuGrid;

		/// <summary>
		/// After ThreadLoad runs, this points at the records list.
		/// </summary>
		protected object bindingSource = new object();

		protected List<AgendaPrvekItem> listItems;
		/// <summary>
		/// Jsou to prvky, které se pøi testu naètou z jeho výkladù
		/// </summary>
		protected List<AgendaPrvekItem> ListItems
		{
			get
			{
				if (listItems == null)
				{
					// The result is cached after the first read, so changing HistoryList later
					// does not refilter it.
					listItems = this.Agenda.GetItems(true);
					if (listItems != null)
					{
						if (HistoryList)
						{
							// Non-column items always stay in the list; a column item stays only
							// when its history flag is true.
							listItems = listItems.Where(foundItem =>
							{
								if (foundItem.IsColumn)
									return foundItem.IsColumn && (foundItem.ShowInHistoryList == true);
								else
									return true;
							}
							).ToList();
						}
						else
						{
							listItems = listItems.Where(foundItem =>
							{
								if (foundItem.IsColumn)
									return foundItem.IsColumn && (foundItem.ShowInPresentList == true);
								else
									return true;
							}
							).ToList();
						}
					}
				}
				return listItems;
			}
		}

		public bool HistoryList
		{
			get;
			set;
		}

		/// <summary>
		/// Podmínkový STring
		/// </summary>
		public string Condition
		{
			get;
			set;
		}

		protected List<Column> columnsForLoad;
		protected List<Column> ColumnsForLoad
		{
			get
			{
				if (columnsForLoad == null)
				{
					columnsForLoad = new List<Column>();
					List<AgendaPrvekItem> agendaPrvky = this.ListItems;
					foreach (AgendaPrvekItem apItem in agendaPrvky)
					{
						// Only items flagged LoadData become columns requested from the service;
						// the cached list can be replaced through the setter.
						if (apItem.LoadData)
						{
							columnsForLoad.Add(new Column(apItem.Agenda, apItem.AliasJoin, apItem.AliasColumn, apItem.SortIndex, apItem.SortOrder, apItem.UserColumnDefinition));
						}
					}
				}
				return columnsForLoad;
			}
			set
			{
				if (columnsForLoad != value)
				{
					columnsForLoad = value;
				}
			}
		}

		/// <summary>
		/// Pole pro ukládání naètenıch dat
		/// </summary>
		protected List<ListRecord> records;

		/// <summary>
		/// Id pøíslušného objektu (Pouze pokud je nastaven Historylist)
		/// </summary>
		protected Guid recordId;

		protected List<AgendaPravoApplyItem> agendaPravoApplyItems;

		public List<AgendaPravoApplyItem> AgendaPravoApplyItems
		{
			get
			{
				// Loaded from the Agenda on first read and reused after that.
				if (agendaPravoApplyItems == null)
				{
					agendaPravoApplyItems = this.Agenda.GetPravoApplyItems();
				}
				return agendaPravoApplyItems;
			}
		}

		/// <summary>
		/// Zavolá sluibu a provede získání dat
		/// </summary>
		protected void ThreadLoad()
		{
			try
			{
				RecordService recordClient = new RecordService();
				int count = 0;
				int allCount = 0;
				records = new List<ListRecord>();
				bindingSource = records;
				// One id ties every batch call to the same server-side load.
				Guid threadId = Guid.NewGuid();
				List<ListRecord> threadList = GetData(recordClient, true, threadId, out count);
				// The first call opens the load; each later call asks for the next batch, and the
				// loop ends when a call returns null or reports a count of zero.
				while (threadList != null)
				{
					records.AddRange(threadList);
					threadList = GetData(recordClient, false, threadId, out allCount);
					if (allCount == 0) break;
				}
				if (records == null)
					records = new List<ListRecord>();
			}
			catch (Exception ex)
			{
				// Errors are shown to the user and not rethrown, so records keeps whatever batches
				// arrived before the failure.
				WebMessageBox.Show(WebResourceManager.GetString("Echo_Error_BaseError") + "\n\n" + ex.Message);
			}
		}

		protected List<ListRecord> GetData(RecordService recordClient, bool first, Guid threadId, out int count)
		{
			List<ListRecord> list = null;
			// A history list also passes recordId, so the service returns entries for that one
			// object only.
			if (HistoryList)
				list = recordClient.GetList(first, threadId, (int)Agenda.KodAgenda, ColumnsForLoad, Condition, recordId, ((BasePage)this.Page).UserID, null, out count);
			else
				list = recordClient.GetList(first, threadId, (int)Agenda.KodAgenda, ColumnsForLoad, Condition, ((BasePage)this.Page).UserID, null, out count);
			if (list != null)
				list.ForEach(record => record.Caption = record.GetDescription());
			return list;
		}

		protected bool Exec(ExecRecordType execType, List<Guid> recordsToDelete)
		{
			return this.Exec(execType, null, recordsToDelete);
		}

		private bool Exec(ExecRecordType execType, ExecRecordTroubles execTroubles, List<Guid> recordsToDelete)
		{
			bool bOK = true;
			// An empty id list returns true without calling the service.
			foreach (Guid id in recordsToDelete)
			{
				EditRecord recordBasic = this.Agenda.GetEditRecord(id, this.BasePage.UserID, false);
				ExecRecordRequest request = new ExecRecordRequest(recordBasic, execType, this.BasePage.UserID, execTroubles, true, true);

				ExecRecordResponse response;
				// If the try step fails, Exec returns false at once, and records handled earlier
				// in the loop stay handled.
				if (this.Agenda.ExecRecordTry(request, out response) == false)
					return false; //Transaction error

				request.CheckDuplicity = false;
				request.CheckTime = false;

				ExecRecordResult result = DeleteExec(recordBasic.IdRecord);

				// The result is true only while every try step has reported OK.
				bOK = bOK && response.ExecResult == ExecRecordResult.OK;
			}
			return bOK;
		}

		private ExecRecordResult DeleteExec(Guid idRecord)
		{
			ExecRecordResult execRecordResult = ExecRecordResult.Error;

			Exception exp;
			bool deleteOK = this.Agenda.DeleteRecordById(idRecord, this.BasePage.UserID, out exp);
			if (deleteOK)
			{
				execRecordResult = ExecRecordResult.OK;
			}
			else
			{
				string strMessage = String.Empty; 
				
				if (exp != null)
				{
					// The two recognized messages each show their own dialog and map to
					// ErrorUserRights; any other message leaves the result as Error.
					switch  (exp.Message)
					{
						case  "Prava mazat objekt" :
							WebMessageBox.Show(WebResourceManager.GetString("DialogResultDelete_ExecRecord_ErrorOptionRecord"));
							execRecordResult = ExecRecordResult.ErrorUserRights;
							break;

						case  "DB consistence" :
							WebMessageBox.Show(WebResourceManager.GetString("DialogResultDelete_ExecRecord_ErrorDbConsistence"));
							execRecordResult = ExecRecordResult.ErrorUserRights;
							break;
					}

					if ( exp.InnerException != null )
						strMessage = exp.InnerException.Message;
				}
			}

			return execRecordResult;
		}

		/// <summary>
		/// Metoda pro re-load data zpìt na stránku
		/// </summary>
		private void Refresh()
		{
			// Reloads the same page with the agenda code as the ida query value, for example
			// CurrentPage.aspx?ida=5.
			string redirectTo = string.Format("{0}?ida={1}", Request.AppRelativeCurrentExecutionFilePath, (int)Agenda.KodAgenda);

			Response.Redirect(redirectTo);
		}

		protected AgendaPrvekItem GetItemFromAlias(string alias)
		{
			List<AgendaPrvekItem> found = ListItems.Where(foundItem => foundItem.Alias == alias).ToList();
			// Returns null both when no item has the alias and when more than one item has it.
			if (found.Count != 1)
				return null;
			else
				return found[0];
		}

	}
}
