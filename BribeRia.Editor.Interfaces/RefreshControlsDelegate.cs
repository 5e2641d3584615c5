namespace BribeRia.Editor.Interfaces {
	/// <summary>
	/// The parameters of the event handler for the IDocumentContextManager.RefreshControls event.
	/// </summary>
	public delegate void RefreshControlsDelegate(
		DisplayWindow displayWindow);
}
