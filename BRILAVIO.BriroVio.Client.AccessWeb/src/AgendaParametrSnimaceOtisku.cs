/*
 * Provides the web agenda for ParametrSnimaceOtisku records. It builds a DevExpress editor for
 * each column, fills combo boxes from fixed value lists, turns list-view rows into typed records
 * and passes delete, restore, save and fetch calls to a service client. Editor creation runs
 * through CreateControl, which calls CreateListCollection for every combo column and then hands
 * each control to UpdateControlSpecial for final adjustments such as numeric bounds. Records are
 * read either from the service (GetEditRecord, GetEditRecords) or from an already loaded
 * ListRecord (GetEditRecordFromListRecord), with base-class hooks such as GetEditRecordSpecial and
 * GetNewRecordSpecial applied where they are called. The class keeps no fields of its own, and
 * each service operation creates a fresh client.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Server.AccessService;
using BRILAVIO.WebControls.DevExpr.ASPxEditors;
using System.Reflection;
using BRILAVIO.WebControls.DevExpr;
using DevExpress.Web.ASPxEditors;
using ASPxTextBox = BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxTextBox;
using ASPxCheckBox = BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxCheckBox;
using ASPxComboBox = BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxComboBox;
using ASPxSpinEdit = BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxSpinEdit;
using ASPxMemo = DevExpress.Web.ASPxEditors.ASPxMemo;
using ListEditItem = DevExpress.Web.ASPxEditors.ListEditItem;

namespace BRILAVIO.BriroVio.Client.AccessWeb
{	
	/// <summary>
	/// Every method here overrides a member of Agenda, so the base class decides when each one
	/// runs. The class adds behaviour only through these overrides and holds no state between
	/// calls.
	/// </summary>
	public class AgendaParametrSnimaceOtisku : Agenda
	{
		/// <summary>
		/// The base receives the agenda code, the number 82 and ListView as the list control type.
		/// ConstructorExtend runs only after the base constructor has finished, so it can rely on
		/// whatever the base set up.
		/// </summary>
		public AgendaParametrSnimaceOtisku() : 
			base(KodAgenda.ParametrSnimaceOtisku, 82, ListControlType.ListView)
		{
			ConstructorExtend();
		}

		/// <summary>
		/// Get the specified property value from editRecord
		/// </summary>
		protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
		{
			// The cast throws InvalidCastException when the record is a different EditRecord
			// subtype, so this agenda must only be given ParametrSnimaceOtisku records.
			ParametrSnimaceOtisku editRecordTyped = (ParametrSnimaceOtisku)editRecord;
			
			// Type.GetProperty with only a name matches public properties case-sensitively, so the
			// caller must pass the exact property name, for example "Nazev" and not "nazev".
			System.Reflection.PropertyInfo propInfo = typeof(ParametrSnimaceOtisku).GetProperty(propertyName);
			// Callers need hasProperty to tell a missing property from an existing property whose
			// value is null, because the method returns null in both cases.
			hasProperty = (propInfo != null);
			if (!hasProperty)
				return null;

			// The PropertyInfo is looked up again by reflection on every call; nothing is cached
			// between calls.
			return propInfo.GetValue(editRecordTyped, null);
		}

		/// <summary>
		/// Create control for editing specified column
		/// </summary>
		protected override BRILAVIO.WebControls.DevExpr.IEditAble CreateControl(string aliasColumn, bool IsNewRecord, bool IsPostCallBack)
		{
			// Stays null for any alias without a case below, such as Timeout or TemplateSize.
			// Those columns are read in GetEditRecordFromListRecord but get no editor here, so
			// null is passed through UpdateControlSpecial and returned.
			IEditAble resultControl = null;

 			ListEditItem[] items = null;
			// Filled by CreateListCollection and copied into each combo's TypeOfValues, so the
			// combo converts its values to that type. Every combo alias in this switch gets int
			// back.
			Type valueType = null;

            // The case labels are built with nameof, so renaming a property on
            // ParametrSnimaceOtisku renames its label too. A caller passing an old alias string
            // then matches no case and gets a null control.
            switch (aliasColumn)
            {
                // Nazev is a single-line text box whose server-side control limits input to 100
                // characters.
                case nameof(ParametrSnimaceOtisku.Nazev):
						resultControl = new ASPxTextBox();
						resultControl.UserControl.ID = aliasColumn;
						(resultControl.UserControl as ASPxTextBox).MaxLength = 100;
						break;
 
                // Poznamka is a five-row memo. Its length limit is applied on the client: the Init
                // handler passes the input element and 4000 to the page function setMaxLength.
                // Nazev, by contrast, uses the control's own MaxLength.
                case nameof(ParametrSnimaceOtisku.Poznamka):
						resultControl = new ASPxMemoEdit();
						resultControl.UserControl.ID = aliasColumn;
						(resultControl.UserControl as ASPxMemo).Rows = 5;
						(resultControl.UserControl as ASPxMemo).ClientSideEvents.Init = "function(s, e) { return setMaxLength(s.GetInputElement(), 4000); }";
						break;
 
                // The check box text is set to empty, so the box renders with no caption beside
                // it.
                case nameof(ParametrSnimaceOtisku.Vychozi):
						resultControl = new ASPxCheckBox();
						resultControl.UserControl.ID = aliasColumn;
						(resultControl.UserControl as ASPxCheckBox).Text = "";
						break;
 
                // This case and the eleven combo cases after it follow one pattern: fetch options
                // and value type from CreateListCollection, create the combo, set TypeOfValues,
                // then copy each item. A change to how combos are filled has to be repeated in all
                // twelve.
                case nameof(ParametrSnimaceOtisku.SecurityLevel):
						items = CreateListCollection(aliasColumn, out valueType);
						resultControl = new ASPxComboBox();
						resultControl.UserControl.ID = aliasColumn;
						(resultControl.UserControl as ASPxComboBox).TypeOfValues = valueType;
						// CreateListCollection returns a non-null array for all twelve combo
						// aliases. This guard therefore matters only if a case is removed from
						// that method; the combo is then created with no items.
						if (items != null)				
						{				
							foreach (ListEditItem item in items)				
							{					
								// Items that carry a non-empty ImageUrl are added with their
								// image, and the rest are added with text and value only.
								if (item.ImageUrl.Length > 0)						
									(resultControl.UserControl as ASPxComboBox).Items.Add(item.Text, item.Value, item.ImageUrl);					
								else						
									(resultControl.UserControl as ASPxComboBox).Items.Add(item.Text, item.Value);
							}				
						}
						break;
 
                // RotateImage offers two options, stored as 48 and 49 (see CreateListCollection).
                case nameof(ParametrSnimaceOtisku.RotateImage):
						items = CreateListCollection(aliasColumn, out valueType);
						resultControl = new ASPxComboBox();
						resultControl.UserControl.ID = aliasColumn;
						(resultControl.UserControl as ASPxComboBox).TypeOfValues = valueType;
						if (items != null)				
						{				
							foreach (ListEditItem item in items)				
							{					
								if (item.ImageUrl.Length > 0)						
									(resultControl.UserControl as ASPxComboBox).Items.Add(item.Text, item.Value, item.ImageUrl);					
								else						
									(resultControl.UserControl as ASPxComboBox).Items.Add(item.Text, item.Value);
							}				
						}
						break;
 
                // Rotation offers six options, stored as 49 to 54.
                case nameof(ParametrSnimaceOtisku.Rotation):
						items = CreateListCollection(aliasColumn, out valueType);
						resultControl = new ASPxComboBox();
						resultControl.UserControl.ID = aliasColumn;
						(resultControl.UserControl as ASPxComboBox).TypeOfValues = valueType;
						if (items != null)				
						{				
							foreach (ListEditItem item in items)				
							{					
								if (item.ImageUrl.Length > 0)						
									(resultControl.UserControl as ASPxComboBox).Items.Add(item.Text, item.Value, item.ImageUrl);					
								else						
									(resultControl.UserControl as ASPxComboBox).Items.Add(item.Text, item.Value);
							}				
						}
						break;
 
                // Sensitivity offers eight options, stored as 48 to 55.
                case nameof(ParametrSnimaceOtisku.Sensitivity):
						items = CreateListCollection(aliasColumn, out valueType);
						resultControl = new ASPxComboBox();
						resultControl.UserControl.ID = aliasColumn;
						(resultControl.UserControl as ASPxComboBox).TypeOfValues = valueType;
						if (items != null)				
						{				
							foreach (ListEditItem item in items)				
							{					
								if (item.ImageUrl.Length > 0)						
									(resultControl.UserControl as ASPxComboBox).Items.Add(item.Text, item.Value, item.ImageUrl);					
								else						
									(resultControl.UserControl as ASPxComboBox).Items.Add(item.Text, item.Value);
							}				
						}
						break;
 
                // ImageQuality offers four options, stored as 48 to 51.
                case nameof(ParametrSnimaceOtisku.ImageQuality):
						items = CreateListCollection(aliasColumn, out valueType);
						resultControl = new ASPxComboBox();
						resultControl.UserControl.ID = aliasColumn;
						(resultControl.UserControl as ASPxComboBox).TypeOfValues = valueType;
						if (items != null)				
						{				
							foreach (ListEditItem item in items)				
							{					
								if (item.ImageUrl.Length > 0)						
									(resultControl.UserControl as ASPxComboBox).Items.Add(item.Text, item.Value, item.ImageUrl);					
								else						
									(resultControl.UserControl as ASPxComboBox).Items.Add(item.Text, item.Value);
							}				
						}
						break;
 
                // ResponseDelay offers eleven options, stored as 48 to 58.
                case nameof(ParametrSnimaceOtisku.ResponseDelay):
						items = CreateListCollection(aliasColumn, out valueType);
						resultControl = new ASPxComboBox();
						resultControl.UserControl.ID = aliasColumn;
						(resultControl.UserControl as ASPxComboBox).TypeOfValues = valueType;
						if (items != null)				
						{				
							foreach (ListEditItem item in items)				
							{					
								if (item.ImageUrl.Length > 0)						
									(resultControl.UserControl as ASPxComboBox).Items.Add(item.Text, item.Value, item.ImageUrl);					
								else						
									(resultControl.UserControl as ASPxComboBox).Items.Add(item.Text, item.Value);
							}				
						}
						break;
 
                // MatchingTimeout offers twenty-one options, stored as 48 to 68.
                case nameof(ParametrSnimaceOtisku.MatchingTimeout):
						items = CreateListCollection(aliasColumn, out valueType);
						resultControl = new ASPxComboBox();
						resultControl.UserControl.ID = aliasColumn;
						(resultControl.UserControl as ASPxComboBox).TypeOfValues = valueType;
						if (items != null)				
						{				
							foreach (ListEditItem item in items)				
							{					
								if (item.ImageUrl.Length > 0)						
									(resultControl.UserControl as ASPxComboBox).Items.Add(item.Text, item.Value, item.ImageUrl);					
								else						
									(resultControl.UserControl as ASPxComboBox).Items.Add(item.Text, item.Value);
							}				
						}
						break;
 
                // FreeScanDelay offers eleven options: ten consecutive values from 48 to 57, plus
                // a last value of 64.
                case nameof(ParametrSnimaceOtisku.FreeScanDelay):
						items = CreateListCollection(aliasColumn, out valueType);
						resultControl = new ASPxComboBox();
						resultControl.UserControl.ID = aliasColumn;
						(resultControl.UserControl as ASPxComboBox).TypeOfValues = valueType;
						if (items != null)				
						{				
							foreach (ListEditItem item in items)				
							{					
								if (item.ImageUrl.Length > 0)						
									(resultControl.UserControl as ASPxComboBox).Items.Add(item.Text, item.Value, item.ImageUrl);					
								else						
									(resultControl.UserControl as ASPxComboBox).Items.Add(item.Text, item.Value);
							}				
						}
						break;
 
                // FastMode offers six options, stored as 48 to 53.
                case nameof(ParametrSnimaceOtisku.FastMode):
						items = CreateListCollection(aliasColumn, out valueType);
						resultControl = new ASPxComboBox();
						resultControl.UserControl.ID = aliasColumn;
						(resultControl.UserControl as ASPxComboBox).TypeOfValues = valueType;
						if (items != null)				
						{				
							foreach (ListEditItem item in items)				
							{					
								if (item.ImageUrl.Length > 0)						
									(resultControl.UserControl as ASPxComboBox).Items.Add(item.Text, item.Value, item.ImageUrl);					
								else						
									(resultControl.UserControl as ASPxComboBox).Items.Add(item.Text, item.Value);
							}				
						}
						break;
 
                // OpticalMatchingTimeout offers eight options: 0, then 1000 to 7000 in steps of
                // 1000.
                case nameof(ParametrSnimaceOtisku.OpticalMatchingTimeout):
						items = CreateListCollection(aliasColumn, out valueType);
						resultControl = new ASPxComboBox();
						resultControl.UserControl.ID = aliasColumn;
						(resultControl.UserControl as ASPxComboBox).TypeOfValues = valueType;
						if (items != null)				
						{				
							foreach (ListEditItem item in items)				
							{					
								if (item.ImageUrl.Length > 0)						
									(resultControl.UserControl as ASPxComboBox).Items.Add(item.Text, item.Value, item.ImageUrl);					
								else						
									(resultControl.UserControl as ASPxComboBox).Items.Add(item.Text, item.Value);
							}				
						}
						break;
 
                // OpticalSensitivity offers eight options, stored as 0 to 7, unlike the 48-based
                // Sensitivity list.
                case nameof(ParametrSnimaceOtisku.OpticalSensitivity):
						items = CreateListCollection(aliasColumn, out valueType);
						resultControl = new ASPxComboBox();
						resultControl.UserControl.ID = aliasColumn;
						(resultControl.UserControl as ASPxComboBox).TypeOfValues = valueType;
						if (items != null)				
						{				
							foreach (ListEditItem item in items)				
							{					
								if (item.ImageUrl.Length > 0)						
									(resultControl.UserControl as ASPxComboBox).Items.Add(item.Text, item.Value, item.ImageUrl);					
								else						
									(resultControl.UserControl as ASPxComboBox).Items.Add(item.Text, item.Value);
							}				
						}
						break;
 
                // OpticalSecurityLevel offers seven options, stored as 1 to 7.
                case nameof(ParametrSnimaceOtisku.OpticalSecurityLevel):
						items = CreateListCollection(aliasColumn, out valueType);
						resultControl = new ASPxComboBox();
						resultControl.UserControl.ID = aliasColumn;
						(resultControl.UserControl as ASPxComboBox).TypeOfValues = valueType;
						if (items != null)				
						{				
							foreach (ListEditItem item in items)				
							{					
								if (item.ImageUrl.Length > 0)						
									(resultControl.UserControl as ASPxComboBox).Items.Add(item.Text, item.Value, item.ImageUrl);					
								else						
									(resultControl.UserControl as ASPxComboBox).Items.Add(item.Text, item.Value);
							}				
						}
						break;
 
                // OpticalBritghtness uses a spin editor whose values are typed as int. Its 0 to
                // 255 range is not set here but in UpdateControlSpecial, which runs on the return
                // below.
                case nameof(ParametrSnimaceOtisku.OpticalBritghtness):
 						resultControl = new ASPxSpinEdit();
						resultControl.UserControl.ID = aliasColumn;
						(resultControl.UserControl as ASPxSpinEdit).NumberType = SpinEditNumberType.Float;
						(resultControl.UserControl as ASPxSpinEdit).TypeOfValues = typeof(int);
						break;
			}
			// Every control this method creates, or null, passes through UpdateControlSpecial
			// before the base class receives it. That is the one place for per-column changes made
			// after construction.
			return UpdateControlSpecial(resultControl, aliasColumn, IsNewRecord, IsPostCallBack);
		}

		/// <summary>
		/// Return text caption for history window
		/// </summary>
		protected override string GetHistoryCaption()
		{
			// The three caption methods differ only in their resource key, and each looks the
			// localized string up again through WebResourceManager on every call.
			return WebResourceManager.GetString("Agenda_HistoryCaption_ParametrSnimaceOtisku");
		}
		
		/// <summary>
		/// Return text caption for top of current page
		/// </summary>
		protected override string GetPresentCaption()
		{
			return WebResourceManager.GetString("Agenda_PresentCaption_ParametrSnimaceOtisku");
		}
		
		/// <summary>
		/// Return text caption for single record window
		/// </summary>
		protected override string GetPresentCaptionRecord()
		{
			return WebResourceManager.GetString("Agenda_PresentCaptionRecord_ParametrSnimaceOtisku");
		}
	
		/// <summary>
		/// Delete record by id and idUser
		/// </summary>
		/// <param name="id">Guid of record</param>
		/// <param name="idUzivatel">Guid of user who delete this record</param>
		protected override void DeleteById(Guid id, Guid idUzivatel)
		{
			// Each server operation creates its own client, uses it for one call and drops it.
			// Nothing is shared between DeleteById, RestoreRecord, ExecRecord and GetEditRecord.
			ParametrSnimaceOtiskuClient client = new ParametrSnimaceOtiskuService();
			// The record id and user id are forwarded unchanged, and nothing returned by the call
			// is inspected here.
			client.DeleteById(id, idUzivatel);
		}

		/// <summary>
		/// Restore deleted record by id and idUser
		/// </summary>
		/// <param name="idRecord">Guid of record</param>
		/// <param name="idUser">Guid of user who restore this record</param>
		protected override void RestoreRecord(Guid idRecord, Guid idUser, out ExecRestoreRecordResult restoreResult, out List<string> subItems)
		{
			ParametrSnimaceOtiskuClient client = new ParametrSnimaceOtiskuService();
			// The service fills restoreResult and subItems, and both reach the caller untouched;
			// this agenda adds no interpretation of either.
			client.RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
		}

		/// <summary>
		/// Insert or edit record and add or update to database
		/// </summary>
		/// <param name="request">The request object.</param>
		/// <param name="response">The response object.</param>
		protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
		{
			ParametrSnimaceOtiskuClient client = new ParametrSnimaceOtiskuService();
			// One call covers both inserting and editing. The request and response pass through
			// unchanged, so any validation or id assignment takes place outside this method.
			client.ExecRecord(request, out response);
		}

		/// <summary>
		/// Get record from table
		/// </summary>
		/// <param name="id">Guid of record</param>
		/// <param name="idUzivatel">Guid of user who create this record</param>
		/// <param name="history">if set to <c>true</c> then get history record</param>
		public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
		{
			// The history flag selects a history record instead of the current one.
			ParametrSnimaceOtiskuClient client = new ParametrSnimaceOtiskuService();
			EditRecord editRecord = client.GetEditRecord(id, idUzivatel, history);
			// Both current and history results go through GetEditRecordSpecial before they are
			// returned, so per-agenda adjustments apply to both.
			return GetEditRecordSpecial(editRecord);
		}

		/// <summary>
		/// Get array of editRecords from server.
		/// </summary>
		/// <param name="idRecords">List of Id records.</param>
		protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
		{
			// This is a batch read by id. Unlike GetEditRecord, the list is returned exactly as
			// the client gives it, without GetEditRecordSpecial applied to each record.
			ParametrSnimaceOtiskuClient client = new ParametrSnimaceOtiskuClient();
			return client.GetEditRecords(idRecords);
		}

		/// <summary>
		/// Get EditRecord from list record
		/// </summary>
		/// <param name="listRecord">The list record.</param>
		public override EditRecord GetEditRecordFromListRecord(ListRecord listRecord)
		{
			// A null list record yields null instead of an exception.
			if (listRecord == null)
				return null;

			// The base fields come first. IdRecord, the change time and Zmenil are read outside
			// any try block, so a failure reading them leaves this method instead of being skipped
			// like the typed columns below. The (DateTime) unboxing also throws if that column
			// holds null.
			EditRecord editRecord = new ParametrSnimaceOtisku(
				listRecord.IdRecord,
				(DateTime)listRecord.GetColValue(PropertyAlias(nameof(EditRecord.CasZmeny))),
				Guid.Empty,
				(string)listRecord.GetColValue(PropertyAlias(nameof(EditRecord.Zmenil))),
				false);

			// The extension hook runs before the typed columns are copied, so any value it sets on
			// the same properties is overwritten by the row values below. If it returns an object
			// that is not a ParametrSnimaceOtisku, the first cast below throws
			// InvalidCastException, which is not caught.
			editRecord = GetEditRecordFromListRecordExtentd(listRecord, editRecord);
			// ImageIndex is taken from the row after the hook has run, so the row's index wins
			// over anything the hook set.
			editRecord.ImageIndex = listRecord.GetImageIndex();
			
			// Each typed column is copied inside its own try block. A column missing from the list
			// view raises KeyNotFoundException, which leaves that property at the value the
			// constructor or hook gave it, and the remaining columns are still read. Only that
			// exception is caught, so an unboxing cast on null or on another boxed type still
			// throws.
			try
			{
				((ParametrSnimaceOtisku)editRecord).Nazev = 
					(string)listRecord.GetColValue(PropertyAlias(nameof(ParametrSnimaceOtisku.Nazev)));
			}
			catch (KeyNotFoundException)
			{
			}
						
			try
			{
				((ParametrSnimaceOtisku)editRecord).Poznamka = 
					(string)listRecord.GetColValue(PropertyAlias(nameof(ParametrSnimaceOtisku.Poznamka)));
			}
			catch (KeyNotFoundException)
			{
			}
						
			// Vychozi is unboxed as bool. Every column after it is unboxed as int, and only Nazev
			// and Poznamka are read as strings, so the list source must box exactly these types.
			try
			{
				((ParametrSnimaceOtisku)editRecord).Vychozi = 
					(bool)listRecord.GetColValue(PropertyAlias(nameof(ParametrSnimaceOtisku.Vychozi)));
			}
			catch (KeyNotFoundException)
			{
			}
						
			// This column and several later ones, such as TemplateSize, BaudRate, NetworkMode and
			// LightingCondition, are copied from the row but get no editor in CreateControl, which
			// returns null for them.
			try
			{
				((ParametrSnimaceOtisku)editRecord).Timeout = 
					(int)listRecord.GetColValue(PropertyAlias(nameof(ParametrSnimaceOtisku.Timeout)));
			}
			catch (KeyNotFoundException)
			{
			}
						
			try
			{
				((ParametrSnimaceOtisku)editRecord).TemplateSize = 
					(int)listRecord.GetColValue(PropertyAlias(nameof(ParametrSnimaceOtisku.TemplateSize)));
			}
			catch (KeyNotFoundException)
			{
			}
						
			try
			{
				((ParametrSnimaceOtisku)editRecord).EnrollMode = 
					(int)listRecord.GetColValue(PropertyAlias(nameof(ParametrSnimaceOtisku.EnrollMode)));
			}
			catch (KeyNotFoundException)
			{
			}
						
			// The raw int stored by the combo is copied here with no mapping back to option text.
			// For example, choosing the sixth SecurityLevel option gives 67.
			try
			{
				((ParametrSnimaceOtisku)editRecord).SecurityLevel = 
					(int)listRecord.GetColValue(PropertyAlias(nameof(ParametrSnimaceOtisku.SecurityLevel)));
			}
			catch (KeyNotFoundException)
			{
			}
						
			try
			{
				((ParametrSnimaceOtisku)editRecord).EncryptionMode = 
					(int)listRecord.GetColValue(PropertyAlias(nameof(ParametrSnimaceOtisku.EncryptionMode)));
			}
			catch (KeyNotFoundException)
			{
			}
						
			try
			{
				((ParametrSnimaceOtisku)editRecord).SensorType = 
					(int)listRecord.GetColValue(PropertyAlias(nameof(ParametrSnimaceOtisku.SensorType)));
			}
			catch (KeyNotFoundException)
			{
			}
						
			try
			{
				((ParametrSnimaceOtisku)editRecord).BaudRate = 
					(int)listRecord.GetColValue(PropertyAlias(nameof(ParametrSnimaceOtisku.BaudRate)));
			}
			catch (KeyNotFoundException)
			{
			}
						
			try
			{
				((ParametrSnimaceOtisku)editRecord).ImageFormat = 
					(int)listRecord.GetColValue(PropertyAlias(nameof(ParametrSnimaceOtisku.ImageFormat)));
			}
			catch (KeyNotFoundException)
			{
			}
						
			try
			{
				((ParametrSnimaceOtisku)editRecord).BaudRate2 = 
					(int)listRecord.GetColValue(PropertyAlias(nameof(ParametrSnimaceOtisku.BaudRate2)));
			}
			catch (KeyNotFoundException)
			{
			}
						
			try
			{
				((ParametrSnimaceOtisku)editRecord).SendScanSuccess = 
					(int)listRecord.GetColValue(PropertyAlias(nameof(ParametrSnimaceOtisku.SendScanSuccess)));
			}
			catch (KeyNotFoundException)
			{
			}
						
			try
			{
				((ParametrSnimaceOtisku)editRecord).AsciiPacket = 
					(int)listRecord.GetColValue(PropertyAlias(nameof(ParametrSnimaceOtisku.AsciiPacket)));
			}
			catch (KeyNotFoundException)
			{
			}
						
			// RotateImage is read as 48 or 49, the two values its combo can store.
			try
			{
				((ParametrSnimaceOtisku)editRecord).RotateImage = 
					(int)listRecord.GetColValue(PropertyAlias(nameof(ParametrSnimaceOtisku.RotateImage)));
			}
			catch (KeyNotFoundException)
			{
			}
						
			try
			{
				((ParametrSnimaceOtisku)editRecord).Rotation = 
					(int)listRecord.GetColValue(PropertyAlias(nameof(ParametrSnimaceOtisku.Rotation)));
			}
			catch (KeyNotFoundException)
			{
			}
						
			try
			{
				((ParametrSnimaceOtisku)editRecord).Sensitivity = 
					(int)listRecord.GetColValue(PropertyAlias(nameof(ParametrSnimaceOtisku.Sensitivity)));
			}
			catch (KeyNotFoundException)
			{
			}
						
			try
			{
				((ParametrSnimaceOtisku)editRecord).ImageQuality = 
					(int)listRecord.GetColValue(PropertyAlias(nameof(ParametrSnimaceOtisku.ImageQuality)));
			}
			catch (KeyNotFoundException)
			{
			}
						
			try
			{
				((ParametrSnimaceOtisku)editRecord).AutoResponse = 
					(int)listRecord.GetColValue(PropertyAlias(nameof(ParametrSnimaceOtisku.AutoResponse)));
			}
			catch (KeyNotFoundException)
			{
			}
						
			try
			{
				((ParametrSnimaceOtisku)editRecord).NetworkMode = 
					(int)listRecord.GetColValue(PropertyAlias(nameof(ParametrSnimaceOtisku.NetworkMode)));
			}
			catch (KeyNotFoundException)
			{
			}
						
			try
			{
				((ParametrSnimaceOtisku)editRecord).FreeScan = 
					(int)listRecord.GetColValue(PropertyAlias(nameof(ParametrSnimaceOtisku.FreeScan)));
			}
			catch (KeyNotFoundException)
			{
			}
						
			try
			{
				((ParametrSnimaceOtisku)editRecord).ProvisionalEnroll = 
					(int)listRecord.GetColValue(PropertyAlias(nameof(ParametrSnimaceOtisku.ProvisionalEnroll)));
			}
			catch (KeyNotFoundException)
			{
			}
						
			try
			{
				((ParametrSnimaceOtisku)editRecord).PassWhenEmpty = 
					(int)listRecord.GetColValue(PropertyAlias(nameof(ParametrSnimaceOtisku.PassWhenEmpty)));
			}
			catch (KeyNotFoundException)
			{
			}
						
			try
			{
				((ParametrSnimaceOtisku)editRecord).ResponseDelay = 
					(int)listRecord.GetColValue(PropertyAlias(nameof(ParametrSnimaceOtisku.ResponseDelay)));
			}
			catch (KeyNotFoundException)
			{
			}
						
			// MatchingTimeout arrives as one of the combo values 48 to 68. It is copied as the raw
			// value and is not converted to seconds here.
			try
			{
				((ParametrSnimaceOtisku)editRecord).MatchingTimeout = 
					(int)listRecord.GetColValue(PropertyAlias(nameof(ParametrSnimaceOtisku.MatchingTimeout)));
			}
			catch (KeyNotFoundException)
			{
			}
						
			try
			{
				((ParametrSnimaceOtisku)editRecord).EnrollDisplacement = 
					(int)listRecord.GetColValue(PropertyAlias(nameof(ParametrSnimaceOtisku.EnrollDisplacement)));
			}
			catch (KeyNotFoundException)
			{
			}
						
			try
			{
				((ParametrSnimaceOtisku)editRecord).LightingCondition = 
					(int)listRecord.GetColValue(PropertyAlias(nameof(ParametrSnimaceOtisku.LightingCondition)));
			}
			catch (KeyNotFoundException)
			{
			}
						
			try
			{
				((ParametrSnimaceOtisku)editRecord).FreeScanDelay = 
					(int)listRecord.GetColValue(PropertyAlias(nameof(ParametrSnimaceOtisku.FreeScanDelay)));
			}
			catch (KeyNotFoundException)
			{
			}
						
			try
			{
				((ParametrSnimaceOtisku)editRecord).FastMode = 
					(int)listRecord.GetColValue(PropertyAlias(nameof(ParametrSnimaceOtisku.FastMode)));
			}
			catch (KeyNotFoundException)
			{
			}
						
			// OpticalMatchingTimeout can arrive as 0 or a multiple of 1000, matching its combo
			// values, and is copied unchanged.
			try
			{
				((ParametrSnimaceOtisku)editRecord).OpticalMatchingTimeout = 
					(int)listRecord.GetColValue(PropertyAlias(nameof(ParametrSnimaceOtisku.OpticalMatchingTimeout)));
			}
			catch (KeyNotFoundException)
			{
			}
						
			try
			{
				((ParametrSnimaceOtisku)editRecord).OpticalSensitivity = 
					(int)listRecord.GetColValue(PropertyAlias(nameof(ParametrSnimaceOtisku.OpticalSensitivity)));
			}
			catch (KeyNotFoundException)
			{
			}
						
			try
			{
				((ParametrSnimaceOtisku)editRecord).OpticalSecurityLevel = 
					(int)listRecord.GetColValue(PropertyAlias(nameof(ParametrSnimaceOtisku.OpticalSecurityLevel)));
			}
			catch (KeyNotFoundException)
			{
			}
						
			// OpticalBritghtness is unboxed as int, which matches the int TypeOfValues of its spin
			// editor.
			try
			{
				((ParametrSnimaceOtisku)editRecord).OpticalBritghtness = 
					(int)listRecord.GetColValue(PropertyAlias(nameof(ParametrSnimaceOtisku.OpticalBritghtness)));
			}
			catch (KeyNotFoundException)
			{
			}
						
			// Properties whose columns were absent keep their constructor or hook values, so
			// callers cannot tell a missing column from a real default value.
			return editRecord;
		}

		/// <summary>
		/// Get description from specified list record
		/// </summary>
		/// <param name="listRecord">The list record.</param>
		public override string GetRecordDescriptionFromListRecord(ListRecord listRecord)
		{
 			// The description is only the Nazev column, and String.Format turns a null name into
 			// an empty string. No catch surrounds this lookup, so any exception from reading the
 			// column propagates.
 			string result = String.Format("{0}", (string)listRecord.GetColValue(PropertyAlias(nameof(ParametrSnimaceOtisku.Nazev))));
			
			// SpecialDescription receives both the row and this text, and its result is what is
			// returned, so it can extend or replace the name.
			return SpecialDescription(listRecord, result);
		}

		/// <summary>
		/// get new record for user to create it
		/// </summary>
		public override EditRecord GetNewRecord()
		{
			// Each new record gets a freshly generated Guid before any defaults are applied.
			ParametrSnimaceOtisku result = new ParametrSnimaceOtisku(Guid.NewGuid());
			// The cast requires GetNewRecordSpecial to return a ParametrSnimaceOtisku; any other
			// type throws InvalidCastException.
			result = (ParametrSnimaceOtisku)GetNewRecordSpecial(result);
			// This runs after the hook, so it also covers every value GetNewRecordSpecial
			// assigned.
			result.SetChangedFalse();
			return result;
		}

		/// <summary>
		/// Supplies the fixed option list and the value type for one combo column, and
		/// CreateControl calls it for each combo alias. Each item pairs a localized resource string
		/// with the integer that ends up in the record.
		/// </summary>
		public override DevExpress.Web.ASPxEditors.ListEditItem[] CreateListCollection(string aliasColumn, out Type valueType)
		{
			// Aliases without a case return null, and CreateControl checks for that before filling
			// a combo.
			ListEditItem[] result = null;
			
			// This is the value type used only when no case matches; every case below replaces it
			// with int.
			valueType = typeof(System.Nullable);

            switch (aliasColumn)
			{
				// SecurityLevel values are not contiguous: twelve items in three groups, 51 to 55,
				// 67 to 70 and 80 to 82. Picking the sixth item stores 67, not 56, so code that
				// reads SecurityLevel must compare against these literal values.
				case nameof(ParametrSnimaceOtisku.SecurityLevel):
						valueType = typeof(int);
						result = new ListEditItem[] {
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_SecurityLevel_1_10k"), 51),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_SecurityLevel_1_100k"), 52),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_SecurityLevel_1_1M"), 53),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_SecurityLevel_1_10M"), 54),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_SecurityLevel_1_100M"), 55),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_SecurityLevel_3_100k"), 67),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_SecurityLevel_3_1M"), 68),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_SecurityLevel_3_10M"), 69),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_SecurityLevel_3_100M"), 70),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_SecurityLevel_AutomaticNormal"), 80),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_SecurityLevel_AutomaticSecure"), 81),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_SecurityLevel_AutomaticMoreSecure"), 82) };
						break;
 
				// OpticalSecurityLevel uses 1 to 7, a different range from SecurityLevel, so the
				// two fields cannot share one option list.
				case nameof(ParametrSnimaceOtisku.OpticalSecurityLevel):
						valueType = typeof(int);
						result = new ListEditItem[] {
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_OpticalSecurityLevel_1_100"), 1),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_OpticalSecurityLevel_1_1k"), 2),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_OpticalSecurityLevel_1_10k"), 3),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_OpticalSecurityLevel_1_100k"), 4),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_OpticalSecurityLevel_1_1M"), 5),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_OpticalSecurityLevel_1_10M"), 6),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_OpticalSecurityLevel_1_100M"), 7) };
						break;
 
				// The first option stores 0 and the rest store k × 1000 for index k. For example,
				// index 3 stores 3000 and the last item, index 7, stores 7000.
				case nameof(ParametrSnimaceOtisku.OpticalMatchingTimeout):
						valueType = typeof(int);
						result = new ListEditItem[] {
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_OpticalMatchingTimeout_Infinite"), 0),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_OpticalMatchingTimeout_1sec"), 1000),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_OpticalMatchingTimeout_2sec"), 2000),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_OpticalMatchingTimeout_3sec"), 3000),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_OpticalMatchingTimeout_4sec"), 4000),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_OpticalMatchingTimeout_5sec"), 5000),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_OpticalMatchingTimeout_6sec"), 6000),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_OpticalMatchingTimeout_7sec"), 7000) };
						break;
 
				// Here the index equals the stored value, 0 to 7. Sensitivity below has the same
				// count of eight items but stores index + 48.
				case nameof(ParametrSnimaceOtisku.OpticalSensitivity):
						valueType = typeof(int);
						result = new ListEditItem[] {
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_OpticalSensitivity_1Least"), 0),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_OpticalSensitivity_2"), 1),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_OpticalSensitivity_3"), 2),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_OpticalSensitivity_4"), 3),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_OpticalSensitivity_5"), 4),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_OpticalSensitivity_6"), 5),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_OpticalSensitivity_7"), 6),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_OpticalSensitivity_8Most"), 7) };
						break;
 
				// The item at index k stores 48 + k, so the first item stores 48 and the eighth
				// stores 55.
				case nameof(ParametrSnimaceOtisku.Sensitivity):
						valueType = typeof(int);
						result = new ListEditItem[] {
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_Sensitivity_1Least"), 48),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_Sensitivity_2"), 49),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_Sensitivity_3"), 50),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_Sensitivity_4"), 51),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_Sensitivity_5"), 52),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_Sensitivity_6"), 53),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_Sensitivity_7"), 54),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_Sensitivity_8Most"), 55) };
						break;
 
				// Six items, with index k storing 48 + k, so the last item stores 53.
				case nameof(ParametrSnimaceOtisku.FastMode):
						valueType = typeof(int);
						result = new ListEditItem[] {
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_FastMode_Normal"), 48),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_FastMode_FastMode1"), 49),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_FastMode_FastMode2"), 50),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_FastMode_FastMode3"), 51),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_FastMode_FastMode4"), 52),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_FastMode_FastMode5"), 53) };
						break;
 
				// Two items, storing 48 and 49.
				case nameof(ParametrSnimaceOtisku.RotateImage):
						valueType = typeof(int);
						result = new ListEditItem[] {
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_RotateImage_UpRight"), 48),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_RotateImage_UpsideDown"), 49) };
						break;
 
				// Rotation starts at 49, not 48. Index k stores 49 + k, so the first of its six
				// items stores 49 and the last stores 54.
				case nameof(ParametrSnimaceOtisku.Rotation):
						valueType = typeof(int);
						result = new ListEditItem[] {
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_Rotation_15"), 49),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_Rotation_30"), 50),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_Rotation_45"), 51),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_Rotation_60"), 52),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_Rotation_75"), 53),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_Rotation_90"), 54) };
						break;
 
				// Four items, with index k storing 48 + k, ending at 51.
				case nameof(ParametrSnimaceOtisku.ImageQuality):
						valueType = typeof(int);
						result = new ListEditItem[] {
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_ImageQuality_Weak"), 48),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_ImageQuality_Moderate"), 49),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_ImageQuality_Strong"), 50),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_ImageQuality_Strongest"), 51) };
						break;
 
				// Eleven items, with index k storing 48 + k, so the last item stores 58.
				case nameof(ParametrSnimaceOtisku.ResponseDelay):
						valueType = typeof(int);
						result = new ListEditItem[] {
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_ResponseDelay_NoDelay"), 48),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_ResponseDelay_20ms"), 49),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_ResponseDelay_40ms"), 50),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_ResponseDelay_60ms"), 51),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_ResponseDelay_80ms"), 52),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_ResponseDelay_100ms"), 53),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_ResponseDelay_120ms"), 54),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_ResponseDelay_140ms"), 55),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_ResponseDelay_160ms"), 56),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_ResponseDelay_180ms"), 57),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_ResponseDelay_200ms"), 58) };
						break;
 
				// Twenty-one items, with index k storing 48 + k. For example, index 10 stores 58
				// and the last item, index 20, stores 68.
				case nameof(ParametrSnimaceOtisku.MatchingTimeout):
						valueType = typeof(int);
						result = new ListEditItem[] {
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_MatchingTimeout_Infinite"), 48),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_MatchingTimeout_1sec"), 49),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_MatchingTimeout_2sec"), 50),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_MatchingTimeout_3sec"), 51),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_MatchingTimeout_4sec"), 52),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_MatchingTimeout_5sec"), 53),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_MatchingTimeout_6sec"), 54),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_MatchingTimeout_7sec"), 55),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_MatchingTimeout_8sec"), 56),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_MatchingTimeout_9sec"), 57),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_MatchingTimeout_10sec"), 58),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_MatchingTimeout_11sec"), 59),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_MatchingTimeout_12sec"), 60),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_MatchingTimeout_13sec"), 61),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_MatchingTimeout_14sec"), 62),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_MatchingTimeout_15sec"), 63),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_MatchingTimeout_16sec"), 64),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_MatchingTimeout_17sec"), 65),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_MatchingTimeout_18sec"), 66),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_MatchingTimeout_19sec"), 67),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_MatchingTimeout_20sec"), 68) };
						break;
 
				// Indexes 0 to 9 store 48 to 57, but the eleventh item stores 64 rather than 58,
				// so this list's values cannot be computed from the index.
				case nameof(ParametrSnimaceOtisku.FreeScanDelay):
						valueType = typeof(int);
						result = new ListEditItem[] {
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_FreeScanDelay_NoDelay"), 48),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_FreeScanDelay_1sec"), 49),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_FreeScanDelay_2sec"), 50),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_FreeScanDelay_3sec"), 51),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_FreeScanDelay_4sec"), 52),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_FreeScanDelay_5sec"), 53),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_FreeScanDelay_6sec"), 54),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_FreeScanDelay_7sec"), 55),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_FreeScanDelay_8sec"), 56),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_FreeScanDelay_9sec"), 57),
								new ListEditItem(WebResourceManager.GetString("Access_FPParams_FreeScanDelay_10sec"), 64) };						
						break;
			}

			// A new array with freshly looked-up strings is built on every call, so a caller may
			// change the returned items without affecting later calls.
			return result;
		}

		/// <summary>
		/// Update control after CreateControl
		/// procedure called after CreateControl
		/// </summary>
		/// <param name="resultControl">The result control.</param>
		/// <param name="aliasColumn">The alias of the column.</param>
		protected override IEditAble UpdateControlSpecial(IEditAble resultControl, string aliasColumn, bool isNewRecord, bool IsPostCallBack)
		{
			// Only OpticalBritghtness is adjusted. Every other alias returns the control
			// unchanged, including the null control for columns CreateControl did not build.
			switch (aliasColumn)
			{
                // resultControl must be the spin editor that CreateControl builds for this alias.
                // The bounds limit the value to 0 through 255, so an entry of 300 is outside the
                // editor's range.
                case nameof(ParametrSnimaceOtisku.OpticalBritghtness):
						((ASPxSpinEdit)resultControl.UserControl).MaxValue = 255;
						((ASPxSpinEdit)resultControl.UserControl).MinValue = 0;
						break;
			}				

			return resultControl;
		}
	}
}
