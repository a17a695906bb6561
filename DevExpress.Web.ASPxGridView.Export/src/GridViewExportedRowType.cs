namespace DevExpress.Web.ASPxGridView.Export {
	/// <summary>
	/// The GridViewExportedRowType enumeration contains values that specify the rows to export.
	/// </summary>
	public enum GridViewExportedRowType {
		/// <summary>
		/// Specifies that all grid rows will be exported.
		/// </summary>
		All = 0,
		/// <summary>
		/// Specifies that only selected grid rows will be exported.
		/// </summary>
		Selected,
	}
}
