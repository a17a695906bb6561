/*
 * Lets the user pick one of the supplied search conditions from a lookup, edit its value with an
 * editor chosen by the condition's column editor or type, and raise Search with it. The lookup's
 * EditValue, a condition Name, is the shared key: SearchCondition resolves it against the list on
 * each access. Editors, option boxes and direction write straight into that condition object. A
 * column change re-runs editor selection and then the search-button check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace BRILAVIO.BriroVio.Client.GlobalWin {

	public partial class frmDialogSearch : frmDialog {

		public event SearchDelegate Search;

		List<ListSearchCondition> conditions = null;

		protected override Type Type { get { return typeof(frmDialogSearch); } }

		/// <summary>
		/// Returns the condition whose Name equals the lookup value, or null when none or several
		/// match; callers other than SearchColumnEditor use the result unchecked, so the selected
		/// Name must match exactly one condition.
		/// </summary>
		private ListSearchCondition SearchCondition {
			get {
				List<ListSearchCondition> col = conditions.Where(item => item.Name == (string)lueColumn.EditValue).ToList();
				ListSearchCondition condition = null;

				if (col.Count == 1)
					condition = col[0];

				return condition;
			}
		}

		private object SearchColumnEditor {
			get {
				ListSearchCondition condition = SearchCondition;
				object column = null;

				if (condition != null)
					column = conditions[conditions.IndexOf(condition)].ColumnEdit;

				return column;
			}
		}

		public frmDialogSearch(List<ListSearchCondition> conditions) {
			InitializeComponent();

			vedImageCombo.Properties.SmallImages = ResourceManager.ObjectRM.SmallImages;

			this.conditions = conditions;
			IconImageIndex = 19;

			vedBoolean.Anchor = AnchorStyles.None;
			vedBoolean.Dock = DockStyle.Fill;

			OnConstructor();
		}

		private void RefreshSearchButton() {
			// Search is enabled only for a non-empty Value; clearing the text editor stores "" and
			// disables it.
			sbtSearch.Enabled = SearchCondition.Value.Length != 0;
		}

		/// <summary>
		/// An image-combo column editor wins over the type; Integer and Decimal share the spin
		/// editor, and any other type returns null, which leaves every value editor hidden.
		/// </summary>
		private BaseEdit GetValueEditorByType() {
			UnboundColumnType columnType = SearchCondition.Type;
			
			if (SearchColumnEditor is RepositoryItemImageComboBox) {
				return vedImageCombo;
			}

			BaseEdit editor = null;

			switch (columnType) {
				case UnboundColumnType.String:
					vedString.EditAble = true;
					editor = vedString;
					break;
				case UnboundColumnType.Integer:
					editor = vedNumeric;
					break;
				case UnboundColumnType.Decimal:
					editor = vedNumeric;
					break;
				case UnboundColumnType.Boolean:
					editor = vedBoolean;
					break;
				case UnboundColumnType.DateTime:
					vedDateTime.EditAble = true;
					editor = vedDateTime;
					break;
			}

			return editor;
		}

		private void SetValueEditorVisible(BaseEdit ValueEditor) {
			ListSearchCondition condition = SearchCondition;

			// Expects only BaseEdit children; shows the chosen editor and its option panel, then
			// loads the condition's stored value and options, so returning to a column shows its
			// earlier input.
			foreach (BaseEdit editor in pnlValueEditors.Controls) {
				if (editor == ValueEditor) {
					editor.Visible = true;
					editor.Enabled = true;

					pnlStringSetting.Visible = editor == vedString;
					pnlDateTimeSetting.Visible = editor == vedDateTime;

					lblParams.Visible = pnlStringSetting.Visible || pnlDateTimeSetting.Visible;
					pnlValueEditors.Height = (editor == vedBoolean) ? 24 : 20;
					
					// The stored value is a string, so a typed editor may reject it; the error is
					// ignored.
					try { editor.EditValue = condition.Value; } catch { }

					ckeAllWordsOnly.Checked = condition.AllWordsOnly;
					ckeCaseSensitive.Checked = condition.CaseSensitive;
					rdgDateOnly.EditValue = condition.DateOnly;
				}
				else {
					editor.Visible = false;
					editor.Enabled = false;
				}
			}

			// The items are rebuilt from the column's repository item on each showing, replacing
			// earlier ones.
			if (vedImageCombo.Visible) {
				RepositoryItemImageComboBox combo = (RepositoryItemImageComboBox)SearchColumnEditor;

				vedImageCombo.Properties.Items.Clear();

				foreach (ImageComboBoxItem item in combo.Items)
					vedImageCombo.Properties.Items.Add(item);
			}
		}

		private void frmDialogSearch_Load(object sender, EventArgs e) {
			lueColumn.Properties.DataSource = conditions;
			lueColumn.Properties.ValueMember = "Name";
			lueColumn.Properties.DisplayMember = "Caption";
			lueColumn.Properties.DropDownRows = conditions.Count;

			// Selects the first condition when none is chosen; this needs at least one condition
			// and a non-null EditValue.
			if (lueColumn.EditValue.ToString().Length == 0)
				lueColumn.EditValue = conditions[0].Name;

			SetValueEditorVisible(GetValueEditorByType());
		}

		private void frmDialogSearch_FormClosing(object sender, FormClosingEventArgs e) {
			this.Hide();
		}

		/// <summary>
		/// The resources hold the column's empty designer value; a language change keeps the chosen column
		/// (an empty one matches no condition).
		/// </summary>
		protected override void Localize() {
			object column = lueColumn.EditValue;
			// With the handler detached, neither the reset by base.Localize nor the restore
			// rebuilds the value editors.
			lueColumn.EditValueChanged -= lueColumn_EditValueChanged;
			base.Localize();
			lueColumn.EditValue = column;
			lueColumn.EditValueChanged += lueColumn_EditValueChanged;
		}

		private void lueColumn_EditValueChanged(object sender, EventArgs e) {
			SetValueEditorVisible(GetValueEditorByType());
			RefreshSearchButton();
		}

		private void vedEditor_EditValueChanged(object sender, EventArgs e) {
			BaseEdit edit = (BaseEdit)sender;

			// A null edit value is stored as "", so RefreshSearchButton disables search.
			SearchCondition.Value = edit.EditValue == null ? string.Empty : edit.EditValue.ToString();

			RefreshSearchButton();
		}

		private void ckeStringSetting_CheckedChanged(object sender, EventArgs e) {
			SearchCondition.AllWordsOnly = ckeAllWordsOnly.Checked;
			SearchCondition.CaseSensitive = ckeCaseSensitive.Checked;
		}

		private void rdgDateOnly_EditValueChanged(object sender, EventArgs e) {
			SearchCondition.DateOnly = (bool)rdgDateOnly.EditValue;

			// The date-only choice switches both formats between date alone and date with time.
			vedDateTime.Properties.DisplayFormat.FormatString = SearchCondition.DateOnly ? "d.M.yyyy" : "d.M.yyyy   HH:mm:ss";
			vedDateTime.Properties.EditFormat.FormatString = SearchCondition.DateOnly ? "d.M.yyyy" : "d.M.yyyy   HH:mm:ss";
		}

		private void sbtSearch_Click(object sender, EventArgs e) {
			SearchCondition.SearchDirection = Convert.ToBoolean(rdgDirection.EditValue);
			// Subscribers receive the live condition object the dialog keeps editing.
			Search(SearchCondition);
		}

		private void sbtStorno_Click(object sender, EventArgs e) {
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Close();
		}
	}
}
