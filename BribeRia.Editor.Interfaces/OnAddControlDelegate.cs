namespace BribeRia.Editor.Interfaces {
	/// <summary>
	/// The parameters of the event handler for the IDocumentContext.OnAddControl event.
	/// </summary>
	public delegate void OnAddControlDelegate(System.Windows.Forms.Control control, Pane pane);
}
