namespace DevExpress.Web.ASPxGridView.Export {
	/// <summary>
	/// Represents a method that handles the grid exporter's rendering events.
	/// </summary>
	/// <param name="sender">The event source.</param>
	/// <param name="e">A ASPxGridViewExportRenderingEventArgs  that contains the event data.</param>
	public delegate void ASPxGridViewExportRenderingEventHandler(object sender, ASPxGridViewExportRenderingEventArgs e);
}
