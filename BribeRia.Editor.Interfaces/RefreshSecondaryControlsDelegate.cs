namespace BribeRia.Editor.Interfaces {
	/// <summary>
	/// The parameters of the event handler for the IDocumentContextManager.RefreshSecondaryControls event.
	/// </summary>
	public delegate void RefreshSecondaryControlsDelegate();
}
