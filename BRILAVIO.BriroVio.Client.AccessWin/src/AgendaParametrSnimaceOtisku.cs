/*
 * Edits and lists parameter records for a scanner device, with settings such as security level,
 * sensitivity, rotation, delays and timeouts, shown in a grid. For coded columns, CreateRepository
 * builds a grid combo that maps localized text to a stored integer. CreateControl builds the
 * detail-form editor, and for the same coded columns it fetches that repository through
 * GetRepository and reuses its items. Every editor then passes through UpdateControlSpecial, which
 * sets the brightness range. Loading, saving, deleting and restoring each go through a new
 * ParametrSnimaceOtiskuClient, and GetEditRecordFromListRecord rebuilds a record from list row
 * columns without a server call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using BRILAVIO.Controls.DevExpr.XtraBars;

using Base = BRILAVIO.BriroVio.Client.BaseObjects;

using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.Controls.DevExpr.Interface;

using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.Controls.DevExpr.XtraGrid.Views;
using BRILAVIO.Controls.DevExpr.XtraEditors;

using System.Collections.Generic;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
	using Client = BRILAVIO.BriroVio.Client.Access;

	/// <summary>
	/// The agenda keeps no client field; each data method below creates its own
	/// ParametrSnimaceOtiskuClient, uses it for one call and drops it, so no connection or cache
	/// state is shared between calls on this agenda.
	/// </summary>
	public class AgendaParametrSnimaceOtisku : Agenda
	{
		/// <summary>
		/// Builds the grid editor for a column whose value is one of a fixed set of codes. The grid
		/// shows the localized text while the record keeps the integer value of the chosen item.
		/// Columns not listed here get null, which leaves the default editor in place.
		/// </summary>
		protected override RepositoryItem CreateRepository(string aliasColumn)
		{
			// Each matching case assigns a newly built repository item here, so every call returns
			// a separate instance with its own item list rather than a shared one.
			RepositoryItem resultRepository = null;

			// A switch on a string compares the alias exactly and case-sensitively, so an alias
			// that differs only in letter case gets no repository and falls through to null.
			switch (aliasColumn)
			{
				// The values are not contiguous: 51 to 55 for the first group, then 67 to 70, then
				// 80 to 82. A stored value outside this set matches no item, so the cell shows no
				// text for it.
				case "SecurityLevel":
					// SmallImages is null and every item has image index -1, so only text is
					// shown. ShowDropDown.Never stops the list from opening inside the grid cell;
					// choices are made in the detail editor instead.
					resultRepository = new RepositoryItemImageComboBox();
					((RepositoryItemImageComboBox)resultRepository).SmallImages = null;
					((RepositoryItemImageComboBox)resultRepository).ShowDropDown = ShowDropDown.Never;
					((RepositoryItemImageComboBox)resultRepository).Items.AddRange(new ImageComboBoxItem[] {
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_SecurityLevel_1_10k"), 51, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_SecurityLevel_1_100k"), 52, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_SecurityLevel_1_1M"), 53, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_SecurityLevel_1_10M"), 54, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_SecurityLevel_1_100M"), 55, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_SecurityLevel_3_100k"), 67, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_SecurityLevel_3_1M"), 68, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_SecurityLevel_3_10M"), 69, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_SecurityLevel_3_100M"), 70, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_SecurityLevel_AutomaticNormal"), 80, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_SecurityLevel_AutomaticSecure"), 81, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_SecurityLevel_AutomaticMoreSecure"), 82, -1)});
					// SecurityLevel ends with twelve items: five in the first group, four in the
					// second and three automatic ones, in the order they appear in the drop-down.
					break;

				// Seven items coded 1 to 7, one per step of the text keys; unlike most lists here
				// the codes do not start at 48.
				case "OpticalSecurityLevel":
					resultRepository = new RepositoryItemImageComboBox();
					((RepositoryItemImageComboBox)resultRepository).SmallImages = null;
					((RepositoryItemImageComboBox)resultRepository).ShowDropDown = ShowDropDown.Never;
					((RepositoryItemImageComboBox)resultRepository).Items.AddRange(new ImageComboBoxItem[] {
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_OpticalSecurityLevel_1_100"), 1, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_OpticalSecurityLevel_1_1k"), 2, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_OpticalSecurityLevel_1_10k"), 3, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_OpticalSecurityLevel_1_100k"), 4, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_OpticalSecurityLevel_1_1M"), 5, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_OpticalSecurityLevel_1_10M"), 6, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_OpticalSecurityLevel_1_100M"), 7, -1)});
					// A stored OpticalSecurityLevel of 0 or 8 matches none of the seven items and
					// shows no text.
					break;

				// These item values are milliseconds computed in place, for example 3 * 1000 =
				// 3000 for the third second and 0 for infinite. The other lists store consecutive
				// codes, so the two kinds of value must not be mixed when items are added.
				case "OpticalMatchingTimeout":
					// Eight items from 0 to 7000 in steps of 1000, so a stored value that is not a
					// whole number of seconds, such as 1500, matches no item.
					resultRepository = new RepositoryItemImageComboBox();
					((RepositoryItemImageComboBox)resultRepository).SmallImages = null;
					((RepositoryItemImageComboBox)resultRepository).ShowDropDown = ShowDropDown.Never;
					((RepositoryItemImageComboBox)resultRepository).Items.AddRange(new ImageComboBoxItem[] {
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_OpticalMatchingTimeout_Infinite"), 0 * 1000, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_OpticalMatchingTimeout_1sec"), 1 * 1000, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_OpticalMatchingTimeout_2sec"), 2 * 1000, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_OpticalMatchingTimeout_3sec"), 3 * 1000, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_OpticalMatchingTimeout_4sec"), 4 * 1000, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_OpticalMatchingTimeout_5sec"), 5 * 1000, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_OpticalMatchingTimeout_6sec"), 6 * 1000, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_OpticalMatchingTimeout_7sec"), 7 * 1000, -1)});
					break;

				// Eight codes from 0 to 7, each one below the level in its text key, for example
				// level 3 stores 2 and level 8 stores 7.
				case "OpticalSensitivity":
					resultRepository = new RepositoryItemImageComboBox();
					((RepositoryItemImageComboBox)resultRepository).SmallImages = null;
					((RepositoryItemImageComboBox)resultRepository).ShowDropDown = ShowDropDown.Never;
					((RepositoryItemImageComboBox)resultRepository).Items.AddRange(new ImageComboBoxItem[] {
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_OpticalSensitivity_1Least"), 0, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_OpticalSensitivity_2"), 1, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_OpticalSensitivity_3"), 2, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_OpticalSensitivity_4"), 3, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_OpticalSensitivity_5"), 4, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_OpticalSensitivity_6"), 5, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_OpticalSensitivity_7"), 6, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_OpticalSensitivity_8Most"), 7, -1)});
					break;

				// Each step up in sensitivity raises the stored code by one, from 48 for least to
				// 55 for most, giving eight levels.
				case "Sensitivity":
					// Same eight steps as OpticalSensitivity but offset by 48, so level 3 stores
					// 50 here and 2 there; the two columns cannot share one item list.
					resultRepository = new RepositoryItemImageComboBox();
					((RepositoryItemImageComboBox)resultRepository).SmallImages = null;
					((RepositoryItemImageComboBox)resultRepository).ShowDropDown = ShowDropDown.Never;
					((RepositoryItemImageComboBox)resultRepository).Items.AddRange(new ImageComboBoxItem[] {
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_Sensitivity_1Least"), 48, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_Sensitivity_2"), 49, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_Sensitivity_3"), 50, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_Sensitivity_4"), 51, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_Sensitivity_5"), 52, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_Sensitivity_6"), 53, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_Sensitivity_7"), 54, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_Sensitivity_8Most"), 55, -1)});
					break;

				// Six items: 48 for normal, then 49 to 53 for modes one to five, so fast mode n
				// stores 48 + n, for example mode 4 stores 52.
				case "FastMode":
					resultRepository = new RepositoryItemImageComboBox();
					((RepositoryItemImageComboBox)resultRepository).SmallImages = null;
					((RepositoryItemImageComboBox)resultRepository).ShowDropDown = ShowDropDown.Never;
					((RepositoryItemImageComboBox)resultRepository).Items.AddRange(new ImageComboBoxItem[] {
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_FastMode_Normal"), 48, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_FastMode_FastMode1"), 49, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_FastMode_FastMode2"), 50, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_FastMode_FastMode3"), 51, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_FastMode_FastMode4"), 52, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_FastMode_FastMode5"), 53, -1)});
					break;

				// Only two items, 48 for upright and 49 for upside down; any other stored value
				// shows blank in the cell.
				case "RotateImage":
					resultRepository = new RepositoryItemImageComboBox();
					((RepositoryItemImageComboBox)resultRepository).SmallImages = null;
					((RepositoryItemImageComboBox)resultRepository).ShowDropDown = ShowDropDown.Never;
					((RepositoryItemImageComboBox)resultRepository).Items.AddRange(new ImageComboBoxItem[] {
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_RotateImage_UpRight"), 48, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_RotateImage_UpsideDown"), 49, -1)});
					break;

				// The first item is 49, not 48, so the codes for 15 to 90 degrees run from 49 to
				// 54.
				case "Rotation":
					// Each step adds 15 degrees, so the angle is (code - 48) * 15, for example 53
					// gives (53 - 48) * 15 = 75 degrees.
					resultRepository = new RepositoryItemImageComboBox();
					((RepositoryItemImageComboBox)resultRepository).SmallImages = null;
					((RepositoryItemImageComboBox)resultRepository).ShowDropDown = ShowDropDown.Never;
					((RepositoryItemImageComboBox)resultRepository).Items.AddRange(new ImageComboBoxItem[] {
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_Rotation_15"), 49, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_Rotation_30"), 50, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_Rotation_45"), 51, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_Rotation_60"), 52, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_Rotation_75"), 53, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_Rotation_90"), 54, -1)});
					break;

				// Four levels from 48 for weak to 51 for strongest, rising by one per level.
				case "ImageQuality":
					resultRepository = new RepositoryItemImageComboBox();
					((RepositoryItemImageComboBox)resultRepository).SmallImages = null;
					((RepositoryItemImageComboBox)resultRepository).ShowDropDown = ShowDropDown.Never;
					((RepositoryItemImageComboBox)resultRepository).Items.AddRange(new ImageComboBoxItem[] {
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_ImageQuality_Weak"), 48, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_ImageQuality_Moderate"), 49, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_ImageQuality_Strong"), 50, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_ImageQuality_Strongest"), 51, -1)});
					break;

				// The code minus 48, times 20, gives the delay in milliseconds, for example 51 is
				// (51 - 48) * 20 = 60 ms.
				case "ResponseDelay":
					resultRepository = new RepositoryItemImageComboBox();
					((RepositoryItemImageComboBox)resultRepository).SmallImages = null;
					((RepositoryItemImageComboBox)resultRepository).ShowDropDown = ShowDropDown.Never;
					((RepositoryItemImageComboBox)resultRepository).Items.AddRange(new ImageComboBoxItem[] {
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_ResponseDelay_NoDelay"), 48, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_ResponseDelay_20ms"), 49, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_ResponseDelay_40ms"), 50, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_ResponseDelay_60ms"), 51, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_ResponseDelay_80ms"), 52, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_ResponseDelay_100ms"), 53, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_ResponseDelay_120ms"), 54, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_ResponseDelay_140ms"), 55, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_ResponseDelay_160ms"), 56, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_ResponseDelay_180ms"), 57, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_ResponseDelay_200ms"), 58, -1)});
					// Eleven items in all; the last, 58, gives (58 - 48) * 20 = 200 ms, the
					// longest delay offered.
					break;

				// Twenty-one items, from 48 for infinite to 68 for twenty seconds; the code minus
				// 48 gives the seconds, for example 53 - 48 = 5.
				case "MatchingTimeout":
					resultRepository = new RepositoryItemImageComboBox();
					((RepositoryItemImageComboBox)resultRepository).SmallImages = null;
					((RepositoryItemImageComboBox)resultRepository).ShowDropDown = ShowDropDown.Never;
					((RepositoryItemImageComboBox)resultRepository).Items.AddRange(new ImageComboBoxItem[] {
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_MatchingTimeout_Infinite"), 48, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_MatchingTimeout_1sec"), 49, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_MatchingTimeout_2sec"), 50, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_MatchingTimeout_3sec"), 51, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_MatchingTimeout_4sec"), 52, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_MatchingTimeout_5sec"), 53, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_MatchingTimeout_6sec"), 54, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_MatchingTimeout_7sec"), 55, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_MatchingTimeout_8sec"), 56, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_MatchingTimeout_9sec"), 57, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_MatchingTimeout_10sec"), 58, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_MatchingTimeout_11sec"), 59, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_MatchingTimeout_12sec"), 60, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_MatchingTimeout_13sec"), 61, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_MatchingTimeout_14sec"), 62, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_MatchingTimeout_15sec"), 63, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_MatchingTimeout_16sec"), 64, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_MatchingTimeout_17sec"), 65, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_MatchingTimeout_18sec"), 66, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_MatchingTimeout_19sec"), 67, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_MatchingTimeout_20sec"), 68, -1)});
					// Infinite is stored as 48 here, while OpticalMatchingTimeout stores infinite
					// as 0, so the two timeout columns use different codes for the same choice.
					break;

				// Values run up by one from 48 for no delay to 57 for nine seconds, but ten
				// seconds is stored as 64, not 58. The stored value, not its position in the list,
				// is what gets saved, so it has to be kept as written.
				case "FreeScanDelay":
					resultRepository = new RepositoryItemImageComboBox();
					((RepositoryItemImageComboBox)resultRepository).SmallImages = null;
					((RepositoryItemImageComboBox)resultRepository).ShowDropDown = ShowDropDown.Never;
					((RepositoryItemImageComboBox)resultRepository).Items.AddRange(new ImageComboBoxItem[] {
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_FreeScanDelay_NoDelay"), 48, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_FreeScanDelay_1sec"), 49, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_FreeScanDelay_2sec"), 50, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_FreeScanDelay_3sec"), 51, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_FreeScanDelay_4sec"), 52, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_FreeScanDelay_5sec"), 53, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_FreeScanDelay_6sec"), 54, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_FreeScanDelay_7sec"), 55, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_FreeScanDelay_8sec"), 56, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_FreeScanDelay_9sec"), 57, -1),
						new ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_FPParams_FreeScanDelay_10sec"), 64, -1)});
					// The list holds eleven items, so a stored value from 58 to 63 matches none of
					// them and shows no text.
					break;
			}
			// Null for any column without a fixed list of choices.
			return resultRepository;
		}

		/// <summary>
		/// Runs after CreateControl has built the editor, so per-column limits can be applied to a
		/// control that already exists. Only OpticalBritghtness is touched here; every other column
		/// passes through unchanged.
		/// </summary>
		protected override IEditAble UpdateControlSpecial(IEditAble resultControl, string aliasColumn)
		{
			// There is no default branch, so an alias without a case leaves resultControl
			// untouched, including a null one.
			switch (aliasColumn)
			{
				// The column name is matched exactly as spelled, so it must stay the same as the
				// case in CreateControl and the property read in GetEditRecordFromListRecord, or
				// the range will not be applied.
				case "OpticalBritghtness":
					((SpinEdit)resultControl.UserControl).Properties.MaxValue = 255;
					((SpinEdit)resultControl.UserControl).Properties.MinValue = 0;
					// When called from CreateControl this alias always arrives with a SpinEdit, so
					// both casts hold; MaxValue is set before MinValue, and both bounds are whole
					// numbers to suit the integer mask.
					break;
			}

			// Returns the same control object it received, changed in place when the alias
			// matched.
			return resultControl;
		}

		/// <summary>
		/// Registers this screen under its own agenda code and shows its list in a grid.
		/// </summary>
		public AgendaParametrSnimaceOtisku()
			: base(KodAgenda.ParametrSnimaceOtisku, 82, ListControlType.LC_Grid)
		{
			// ConstructorExtend runs only after the base constructor has finished with the agenda
			// code, the number 82 and the grid list type.
			ConstructorExtend();
		}

		//	Vraci hodnotu property s nazvem propertyName z EditRecord
		protected override object GetPropertyValue(EditRecord editRecord, string propertyName, out bool hasProperty)
		{
			// The cast fails if a record of another type is passed in.
			Client.ParametrSnimaceOtisku record = (Client.ParametrSnimaceOtisku)editRecord;

			// Properties are looked up by name on the record type, so a column alias must match a
			// public property name exactly; when none matches, hasProperty is false and null is
			// returned.
			System.Reflection.PropertyInfo prop = typeof(Client.ParametrSnimaceOtisku).GetProperty(propertyName);
			// GetProperty with only a name searches public properties and matches the name
			// case-sensitively.
			hasProperty = (prop != null);
			if (!hasProperty)
				return null;

			// The value is read by reflection on each call; the null index argument is for a
			// property without indexer parameters.
			return prop.GetValue(record, null);
		}

		/// <summary>
		/// Builds the detail-form editor for one column. Columns not listed here get null.
		/// </summary>
		protected override IEditAble CreateControl(string aliasColumn)
		{
			IEditAble resultControl = null;
			// Only the combo cases fill this; it stays null for the text, memo, check box and spin
			// columns.
			RepositoryItem resultRepository = null;

			switch (aliasColumn)
			{
				// Name is capped at 100 characters and Poznamka below at 4000, the same limits the
				// other agendas use for these two columns.
				case "Nazev":
					resultControl = new TextEdit();
					((TextEdit)resultControl.UserControl).Name = aliasColumn;
					((TextEdit)resultControl.UserControl).Properties.MaxLength = 100;
					break;

				case "Poznamka":
					resultControl = new MemoEdit();
					((MemoEdit)resultControl.UserControl).Name = aliasColumn;
					((MemoEdit)resultControl.UserControl).Properties.MaxLength = 4000;
					break;

				case "Vychozi":
					// Vychozi holds a bool, edited by a check box whose caption is emptied so only
					// the box shows, aligned to the near side of its cell.
					resultControl = new CheckEdit();
					((CheckEdit)resultControl.UserControl).Name = aliasColumn;
					((CheckEdit)resultControl.UserControl).Properties.Caption = string.Empty;
					((CheckEdit)resultControl.UserControl).Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
					break;

				case "SecurityLevel":
					// The combo editors copy their items and images from the same repository as
					// the grid, so the detail form and the grid always offer the same codes and
					// text. A column must have a case in CreateRepository before it gets one here,
					// or the cast of a null repository fails.
					resultRepository = GetRepository(aliasColumn);

					// SingleClick opens the list on one click in the detail editor, while the grid
					// repository never opens its drop-down.
					resultControl = new ImageComboBoxEdit();
					((ImageComboBoxEdit)resultControl.UserControl).Name = aliasColumn;
					((ImageComboBoxEdit)resultControl.UserControl).Properties.ShowDropDown = ShowDropDown.SingleClick;
					((ImageComboBoxEdit)resultControl.UserControl).Properties.Items.AddRange(((RepositoryItemImageComboBox)resultRepository).Items);
					((ImageComboBoxEdit)resultControl.UserControl).Properties.SmallImages = ((RepositoryItemImageComboBox)resultRepository).SmallImages;
					// SmallImages is null in every repository built by CreateRepository, so this
					// assigns null and the editor shows text only.
					break;

				case "RotateImage":
					resultRepository = GetRepository(aliasColumn);

					resultControl = new ImageComboBoxEdit();
					((ImageComboBoxEdit)resultControl.UserControl).Name = aliasColumn;
					((ImageComboBoxEdit)resultControl.UserControl).Properties.ShowDropDown = ShowDropDown.SingleClick;
					((ImageComboBoxEdit)resultControl.UserControl).Properties.Items.AddRange(((RepositoryItemImageComboBox)resultRepository).Items);
					((ImageComboBoxEdit)resultControl.UserControl).Properties.SmallImages = ((RepositoryItemImageComboBox)resultRepository).SmallImages;
					break;

				case "Rotation":
					resultRepository = GetRepository(aliasColumn);

					resultControl = new ImageComboBoxEdit();
					((ImageComboBoxEdit)resultControl.UserControl).Name = aliasColumn;
					((ImageComboBoxEdit)resultControl.UserControl).Properties.ShowDropDown = ShowDropDown.SingleClick;
					((ImageComboBoxEdit)resultControl.UserControl).Properties.Items.AddRange(((RepositoryItemImageComboBox)resultRepository).Items);
					((ImageComboBoxEdit)resultControl.UserControl).Properties.SmallImages = ((RepositoryItemImageComboBox)resultRepository).SmallImages;
					break;

				case "Sensitivity":
					resultRepository = GetRepository(aliasColumn);

					resultControl = new ImageComboBoxEdit();
					((ImageComboBoxEdit)resultControl.UserControl).Name = aliasColumn;
					((ImageComboBoxEdit)resultControl.UserControl).Properties.ShowDropDown = ShowDropDown.SingleClick;
					((ImageComboBoxEdit)resultControl.UserControl).Properties.Items.AddRange(((RepositoryItemImageComboBox)resultRepository).Items);
					((ImageComboBoxEdit)resultControl.UserControl).Properties.SmallImages = ((RepositoryItemImageComboBox)resultRepository).SmallImages;
					break;

				case "ImageQuality":
					resultRepository = GetRepository(aliasColumn);

					resultControl = new ImageComboBoxEdit();
					((ImageComboBoxEdit)resultControl.UserControl).Name = aliasColumn;
					((ImageComboBoxEdit)resultControl.UserControl).Properties.ShowDropDown = ShowDropDown.SingleClick;
					((ImageComboBoxEdit)resultControl.UserControl).Properties.Items.AddRange(((RepositoryItemImageComboBox)resultRepository).Items);
					((ImageComboBoxEdit)resultControl.UserControl).Properties.SmallImages = ((RepositoryItemImageComboBox)resultRepository).SmallImages;
					break;

				case "ResponseDelay":
					resultRepository = GetRepository(aliasColumn);

					resultControl = new ImageComboBoxEdit();
					((ImageComboBoxEdit)resultControl.UserControl).Name = aliasColumn;
					((ImageComboBoxEdit)resultControl.UserControl).Properties.ShowDropDown = ShowDropDown.SingleClick;
					((ImageComboBoxEdit)resultControl.UserControl).Properties.Items.AddRange(((RepositoryItemImageComboBox)resultRepository).Items);
					((ImageComboBoxEdit)resultControl.UserControl).Properties.SmallImages = ((RepositoryItemImageComboBox)resultRepository).SmallImages;
					break;

				case "MatchingTimeout":
					resultRepository = GetRepository(aliasColumn);

					resultControl = new ImageComboBoxEdit();
					((ImageComboBoxEdit)resultControl.UserControl).Name = aliasColumn;
					((ImageComboBoxEdit)resultControl.UserControl).Properties.ShowDropDown = ShowDropDown.SingleClick;
					((ImageComboBoxEdit)resultControl.UserControl).Properties.Items.AddRange(((RepositoryItemImageComboBox)resultRepository).Items);
					((ImageComboBoxEdit)resultControl.UserControl).Properties.SmallImages = ((RepositoryItemImageComboBox)resultRepository).SmallImages;
					break;

				case "FreeScanDelay":
					resultRepository = GetRepository(aliasColumn);

					resultControl = new ImageComboBoxEdit();
					((ImageComboBoxEdit)resultControl.UserControl).Name = aliasColumn;
					((ImageComboBoxEdit)resultControl.UserControl).Properties.ShowDropDown = ShowDropDown.SingleClick;
					((ImageComboBoxEdit)resultControl.UserControl).Properties.Items.AddRange(((RepositoryItemImageComboBox)resultRepository).Items);
					((ImageComboBoxEdit)resultControl.UserControl).Properties.SmallImages = ((RepositoryItemImageComboBox)resultRepository).SmallImages;
					break;

				case "FastMode":
					resultRepository = GetRepository(aliasColumn);

					resultControl =new ImageComboBoxEdit();
					((ImageComboBoxEdit)resultControl.UserControl).Name = aliasColumn;
					((ImageComboBoxEdit)resultControl.UserControl).Properties.ShowDropDown = ShowDropDown.SingleClick;
					((ImageComboBoxEdit)resultControl.UserControl).Properties.Items.AddRange(((RepositoryItemImageComboBox)resultRepository).Items);
					((ImageComboBoxEdit)resultControl.UserControl).Properties.SmallImages = ((RepositoryItemImageComboBox)resultRepository).SmallImages;
					break;

				// The editor picks among the millisecond values from the repository as they are,
				// so no conversion from seconds is done anywhere in this file.
				case "OpticalMatchingTimeout":
					resultRepository = GetRepository(aliasColumn);

					resultControl = new ImageComboBoxEdit();
					((ImageComboBoxEdit)resultControl.UserControl).Name = aliasColumn;
					((ImageComboBoxEdit)resultControl.UserControl).Properties.ShowDropDown = ShowDropDown.SingleClick;
					((ImageComboBoxEdit)resultControl.UserControl).Properties.Items.AddRange(((RepositoryItemImageComboBox)resultRepository).Items);
					((ImageComboBoxEdit)resultControl.UserControl).Properties.SmallImages = ((RepositoryItemImageComboBox)resultRepository).SmallImages;
					break;

				case "OpticalSensitivity":
					resultRepository = GetRepository(aliasColumn);

					resultControl = new ImageComboBoxEdit();
					((ImageComboBoxEdit)resultControl.UserControl).Name = aliasColumn;
					((ImageComboBoxEdit)resultControl.UserControl).Properties.ShowDropDown = ShowDropDown.SingleClick;
					((ImageComboBoxEdit)resultControl.UserControl).Properties.Items.AddRange(((RepositoryItemImageComboBox)resultRepository).Items);
					((ImageComboBoxEdit)resultControl.UserControl).Properties.SmallImages = ((RepositoryItemImageComboBox)resultRepository).SmallImages;
					break;

				case "OpticalSecurityLevel":
					resultRepository = GetRepository(aliasColumn);

					resultControl = new ImageComboBoxEdit();
					((ImageComboBoxEdit)resultControl.UserControl).Name = aliasColumn;
					((ImageComboBoxEdit)resultControl.UserControl).Properties.ShowDropDown = ShowDropDown.SingleClick;
					((ImageComboBoxEdit)resultControl.UserControl).Properties.Items.AddRange(((RepositoryItemImageComboBox)resultRepository).Items);
					((ImageComboBoxEdit)resultControl.UserControl).Properties.SmallImages = ((RepositoryItemImageComboBox)resultRepository).SmallImages;
					break;

				// A whole-number spin editor; its 0 to 255 range is set later in
				// UpdateControlSpecial.
				case "OpticalBritghtness":
					resultControl = new SpinEdit();
					((SpinEdit)resultControl.UserControl).Name = aliasColumn;
					((SpinEdit)resultControl.UserControl).Properties.IsFloatValue = false;
					((SpinEdit)resultControl.UserControl).Properties.Mask.EditMask = "N00";
					// The N00 edit mask shows the value with no decimal places, which matches
					// IsFloatValue being false.
					break;
			}

			// Every control, including a null one for an unlisted column, goes through
			// UpdateControlSpecial before it is returned, so limits set there always win over the
			// defaults set above.
			return UpdateControlSpecial(resultControl, aliasColumn);
		}

		//	historie zaznamu
		protected override string GetHistoryCaption()
		{
			// Each caption is a lookup by resource key; the three caption methods differ only in
			// the key they pass.
			return ResourceManager.ObjectRM.GetString("Agenda_HistoryCaption_ParametrSnimaceOtisku");
		}

		// aktualni zaznam
		protected override string GetPresentCaption()
		{
			return ResourceManager.ObjectRM.GetString("Agenda_PresentCaption_ParametrSnimaceOtisku");
		}
		//	popis argumentu
		protected override string GetPresentCaptionRecord()
		{
			return ResourceManager.ObjectRM.GetString("Agenda_PresentCaptionRecord_ParametrSnimaceOtisku");
		}

		//	Invaliduje zaznam s danym Id
		protected override void DeleteById(System.Guid id, System.Guid idUzivatel)
		{
			// A client instance is made for this single delete and then dropped.
			Client.ParametrSnimaceOtiskuClient client = new Client.ParametrSnimaceOtiskuClient();
			// The acting user's id goes with the record id, so the client receives who made the
			// change.
			client.DeleteById(id, idUzivatel);
		}

		protected override void RestoreRecord(System.Guid idRecord, System.Guid idUser, out ExecRestoreRecordResult restoreResult, out List<String> subItems)
		{
			Client.ParametrSnimaceOtiskuClient client = new Client.ParametrSnimaceOtiskuClient();
			// restoreResult and subItems are filled by the client and handed straight back to the
			// caller through the out parameters, with no local checks.
			client.RestoreRecord(idRecord, idUser, out restoreResult, out subItems);
		}

		//	provede zadany pozadavek nad zaznamem
		protected override void ExecRecord(ExecRecordRequest request, out ExecRecordResponse response)
		{
			Client.ParametrSnimaceOtiskuClient client = new Client.ParametrSnimaceOtiskuClient();
			// The request is sent unchanged and the response comes back through the out parameter
			// without any handling here.
			client.ExecRecord(request, out response);
		}

		/// <summary>
		/// The record from the client still goes through GetEditRecordSpecial before it is
		/// returned.
		/// </summary>
		public override EditRecord GetEditRecord(Guid id, Guid idUzivatel, bool history)
		{
			EditRecord resultEditRecord;

			Client.ParametrSnimaceOtiskuClient client = new Client.ParametrSnimaceOtiskuClient();
			// The history flag is passed through unchanged together with the record and user ids.
			resultEditRecord = client.GetEditRecord(id, idUzivatel, history);

			return GetEditRecordSpecial(resultEditRecord);
		}

		protected override List<EditRecord> GetEditRecords(List<Guid> idRecords)
		{
			Client.ParametrSnimaceOtiskuClient client = new Client.ParametrSnimaceOtiskuClient();
			// Loads several records in one client call; unlike GetEditRecord, these records are
			// returned without passing through GetEditRecordSpecial.
			return client.GetEditRecords(idRecords);
		}

		/// <summary>
		/// Builds an edit record from a list row without another server call. Returns null when no
		/// row is given.
		/// </summary>
		public override EditRecord GetEditRecordFromListRecord(Global.ListRecord listRecord)
		{
			if (listRecord == null)
				return null;

			// The list row carries no user id for the last change, so Guid.Empty is passed and
			// only the name of who changed it is kept.
			EditRecord resultEditRecord =
				new Client.ParametrSnimaceOtisku(
					listRecord.IdRecord,
					(DateTime)listRecord.GetColValue(PropertyAlias("CasZmeny")),
					System.Guid.Empty,
					(String)listRecord.GetColValue(PropertyAlias("Zmenil")),
					false
				);

			// The common extension runs before the fields below, so values set here override
			// anything it filled in for these columns.
			resultEditRecord = GetEditRecordFromListRecordExtentd(listRecord, resultEditRecord);

			// GetImageIndex is read outside any try block, so it is set for every row regardless
			// of which optional columns exist.
			resultEditRecord.ImageIndex = listRecord.GetImageIndex();

			// A list view may not contain every column; a missing column throws
			// KeyNotFoundException, which is caught so that field keeps its default and the rest
			// are still read. Other errors, such as a null value cast to int or bool, are not
			// caught and stop the whole method.
			try
			{
				((Client.ParametrSnimaceOtisku)resultEditRecord).Nazev = (string)listRecord.GetColValue(PropertyAlias("Nazev"));
			}
			catch (KeyNotFoundException) { }
			try
			{
				((Client.ParametrSnimaceOtisku)resultEditRecord).Poznamka = (string)listRecord.GetColValue(PropertyAlias("Poznamka"));
			}
			catch (KeyNotFoundException) { }
			// Vychozi is unboxed to bool, so its column must hold a boolean; every column from
			// Timeout down is unboxed to int instead.
			try
			{
				((Client.ParametrSnimaceOtisku)resultEditRecord).Vychozi = (bool)listRecord.GetColValue(PropertyAlias("Vychozi"));
			}
			catch (KeyNotFoundException) { }
			// Unboxing requires the exact boxed type, so a numeric column boxed as long or short
			// throws InvalidCastException, which these catches do not handle.
			try
			{
				((Client.ParametrSnimaceOtisku)resultEditRecord).Timeout = (int)listRecord.GetColValue(PropertyAlias("Timeout"));
			}
			catch (KeyNotFoundException) { }
			try
			{
				((Client.ParametrSnimaceOtisku)resultEditRecord).TemplateSize = (int)listRecord.GetColValue(PropertyAlias("TemplateSize"));
			}
			catch (KeyNotFoundException) { }
			try
			{
				((Client.ParametrSnimaceOtisku)resultEditRecord).EnrollMode = (int)listRecord.GetColValue(PropertyAlias("EnrollMode"));
			}
			catch (KeyNotFoundException) { }
			// SecurityLevel receives the raw stored code, for example 53, the same value the combo
			// items above carry, so no translation is needed between list and editor.
			try
			{
				((Client.ParametrSnimaceOtisku)resultEditRecord).SecurityLevel = (int)listRecord.GetColValue(PropertyAlias("SecurityLevel"));
			}
			catch (KeyNotFoundException) { }
			try
			{
				((Client.ParametrSnimaceOtisku)resultEditRecord).EncryptionMode = (int)listRecord.GetColValue(PropertyAlias("EncryptionMode"));
			}
			catch (KeyNotFoundException) { }
			try
			{
				((Client.ParametrSnimaceOtisku)resultEditRecord).SensorType = (int)listRecord.GetColValue(PropertyAlias("SensorType"));
			}
			catch (KeyNotFoundException) { }
			try
			{
				((Client.ParametrSnimaceOtisku)resultEditRecord).BaudRate = (int)listRecord.GetColValue(PropertyAlias("BaudRate"));
			}
			catch (KeyNotFoundException) { }
			try
			{
				((Client.ParametrSnimaceOtisku)resultEditRecord).ImageFormat = (int)listRecord.GetColValue(PropertyAlias("ImageFormat"));
			}
			catch (KeyNotFoundException) { }
			try
			{
				((Client.ParametrSnimaceOtisku)resultEditRecord).BaudRate2 = (int)listRecord.GetColValue(PropertyAlias("BaudRate2"));
			}
			catch (KeyNotFoundException) { }
			try
			{
				((Client.ParametrSnimaceOtisku)resultEditRecord).SendScanSuccess = (int)listRecord.GetColValue(PropertyAlias("SendScanSuccess"));
			}
			catch (KeyNotFoundException) { }
			try
			{
				((Client.ParametrSnimaceOtisku)resultEditRecord).AsciiPacket = (int)listRecord.GetColValue(PropertyAlias("AsciiPacket"));
			}
			catch (KeyNotFoundException) { }
			// RotateImage and Rotation below are copied as raw codes, so a row with Rotation 52
			// shows the 60 degree item in the editor.
			try
			{
				((Client.ParametrSnimaceOtisku)resultEditRecord).RotateImage = (int)listRecord.GetColValue(PropertyAlias("RotateImage"));
			}
			catch (KeyNotFoundException) { }
			try
			{
				((Client.ParametrSnimaceOtisku)resultEditRecord).Rotation = (int)listRecord.GetColValue(PropertyAlias("Rotation"));
			}
			catch (KeyNotFoundException) { }
			try
			{
				((Client.ParametrSnimaceOtisku)resultEditRecord).Sensitivity = (int)listRecord.GetColValue(PropertyAlias("Sensitivity"));
			}
			catch (KeyNotFoundException) { }
			try
			{
				((Client.ParametrSnimaceOtisku)resultEditRecord).ImageQuality = (int)listRecord.GetColValue(PropertyAlias("ImageQuality"));
			}
			catch (KeyNotFoundException) { }
			try
			{
				((Client.ParametrSnimaceOtisku)resultEditRecord).AutoResponse = (int)listRecord.GetColValue(PropertyAlias("AutoResponse"));
			}
			catch (KeyNotFoundException) { }
			try
			{
				((Client.ParametrSnimaceOtisku)resultEditRecord).NetworkMode = (int)listRecord.GetColValue(PropertyAlias("NetworkMode"));
			}
			catch (KeyNotFoundException) { }
			try
			{
				((Client.ParametrSnimaceOtisku)resultEditRecord).FreeScan = (int)listRecord.GetColValue(PropertyAlias("FreeScan"));
			}
			catch (KeyNotFoundException) { }
			try
			{
				((Client.ParametrSnimaceOtisku)resultEditRecord).ProvisionalEnroll = (int)listRecord.GetColValue(PropertyAlias("ProvisionalEnroll"));
			}
			catch (KeyNotFoundException) { }
			try
			{
				((Client.ParametrSnimaceOtisku)resultEditRecord).PassWhenEmpty = (int)listRecord.GetColValue(PropertyAlias("PassWhenEmpty"));
			}
			catch (KeyNotFoundException) { }
			// ResponseDelay keeps the code, not milliseconds; 51 here stands for 60 ms according
			// to the list above.
			try
			{
				((Client.ParametrSnimaceOtisku)resultEditRecord).ResponseDelay = (int)listRecord.GetColValue(PropertyAlias("ResponseDelay"));
			}
			catch (KeyNotFoundException) { }
			// MatchingTimeout keeps the code, so 53 here means five seconds and 48 means infinite.
			try
			{
				((Client.ParametrSnimaceOtisku)resultEditRecord).MatchingTimeout = (int)listRecord.GetColValue(PropertyAlias("MatchingTimeout"));
			}
			catch (KeyNotFoundException) { }
			try
			{
				((Client.ParametrSnimaceOtisku)resultEditRecord).EnrollDisplacement = (int)listRecord.GetColValue(PropertyAlias("EnrollDisplacement"));
			}
			catch (KeyNotFoundException) { }
			try
			{
				((Client.ParametrSnimaceOtisku)resultEditRecord).LightingCondition = (int)listRecord.GetColValue(PropertyAlias("LightingCondition"));
			}
			catch (KeyNotFoundException) { }
			try
			{
				((Client.ParametrSnimaceOtisku)resultEditRecord).FreeScanDelay = (int)listRecord.GetColValue(PropertyAlias("FreeScanDelay"));
			}
			catch (KeyNotFoundException) { }
			try
			{
				((Client.ParametrSnimaceOtisku)resultEditRecord).FastMode = (int)listRecord.GetColValue(PropertyAlias("FastMode"));
			}
			catch (KeyNotFoundException) { }
			// OpticalMatchingTimeout is read in milliseconds, for example 3000 for three seconds,
			// unlike MatchingTimeout, which holds a code.
			try
			{
				((Client.ParametrSnimaceOtisku)resultEditRecord).OpticalMatchingTimeout = (int)listRecord.GetColValue(PropertyAlias("OpticalMatchingTimeout"));
			}
			catch (KeyNotFoundException) { }
			try
			{
				((Client.ParametrSnimaceOtisku)resultEditRecord).OpticalSensitivity = (int)listRecord.GetColValue(PropertyAlias("OpticalSensitivity"));
			}
			catch (KeyNotFoundException) { }
			try
			{
				((Client.ParametrSnimaceOtisku)resultEditRecord).OpticalSecurityLevel = (int)listRecord.GetColValue(PropertyAlias("OpticalSecurityLevel"));
			}
			catch (KeyNotFoundException) { }
			// OpticalBritghtness is copied as it is; the 0 to 255 range applies only in the spin
			// editor, not to a value read here.
			try
			{
				((Client.ParametrSnimaceOtisku)resultEditRecord).OpticalBritghtness = (int)listRecord.GetColValue(PropertyAlias("OpticalBritghtness"));
			}
			catch (KeyNotFoundException) { }			
			
			// Any column whose read was skipped keeps the value the constructor or the extension
			// gave it.
			return resultEditRecord;
		}

		/// <summary>
		/// The description is just the name column; a list view without it throws
		/// KeyNotFoundException here, since nothing is caught.
		/// </summary>
		public override string GetRecordDescriptionFromListRecord(Global.ListRecord listRecord)
		{
			// Formatting with {0} turns a null name into an empty string, so a row with no name
			// gives an empty description rather than an exception.
			String description = string.Format("{0}",
				(String)listRecord.GetColValue(PropertyAlias("Nazev")));

			// The row is passed along with the text, so the extension has access to its other
			// columns as well.
			return SpecialDescription(listRecord, description);
		}

		// vrati prazdny zaznam
		public override EditRecord GetNewRecord()
		{
			// A fresh id is made for every new record.
			Client.ParametrSnimaceOtisku resultEditRecord = new Client.ParametrSnimaceOtisku(System.Guid.NewGuid());

			// The cast requires GetNewRecordSpecial to hand back a ParametrSnimaceOtisku; any
			// other type throws InvalidCastException here.
			resultEditRecord = (Client.ParametrSnimaceOtisku)GetNewRecordSpecial(resultEditRecord);

			// Marked unchanged after the defaults are filled in, so a new, untouched record does
			// not count as edited.
			resultEditRecord.SetChangedFalse();

			// The new record is not saved here; it holds only its fresh id and the defaults set by
			// GetNewRecordSpecial.
			return resultEditRecord;
		}		
	}
}
