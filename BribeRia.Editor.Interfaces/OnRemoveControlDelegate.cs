namespace BribeRia.Editor.Interfaces {
	/// <summary>
	/// The parameters of the event handler for the IDocumentContext.OnRemoveControl event.
	/// </summary>
	public delegate void OnRemoveControlDelegate(System.Windows.Forms.Control control, Pane pane);
}
