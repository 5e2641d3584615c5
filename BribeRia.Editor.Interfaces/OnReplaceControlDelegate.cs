namespace BribeRia.Editor.Interfaces {
	/// <summary>
	/// The parameters of the event handler for the IDocumentContext.OnReplaceControl event.
	/// </summary>
	public delegate void OnReplaceControlDelegate(System.Windows.Forms.Control currentControl, 
		System.Windows.Forms.Control replacementControl, Pane pane);
}
