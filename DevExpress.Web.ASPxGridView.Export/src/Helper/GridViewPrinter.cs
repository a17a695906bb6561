namespace DevExpress.Web.ASPxGridView.Export.Helper {
	using DevExpress.Web.ASPxGridView;
	/// <summary>
	/// A delegate that is invoked for drawing a detail grid.
	/// </summary>
	/// <param name="detailGrid">The detail grid to draw.</param>
	public delegate void GridViewPrinterDrawDetailGrid(ASPxGridView detailGrid);
}
