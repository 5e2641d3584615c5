namespace BribeRia.Editor.Interfaces {
	/// <summary>
	/// The event handler for the IDocumentContext.OnSingleDoublePane event.
	/// </summary>
	public delegate void OnSingleDoublePaneDelegate();
}
