namespace BribeRia.Editor.Interfaces {
	/// <summary>
	/// The parameters of the event handler for the IDocumentContextManager.ClearControls event.
	/// </summary>
	public delegate void ClearControlsDelegate(
		DisplayWindow displayWindow);
}
