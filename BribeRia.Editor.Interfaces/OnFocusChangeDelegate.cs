namespace BribeRia.Editor.Interfaces {
	/// <summary>
	/// The parameters of the event handler for the IDocumentContext.OnFocusChange event.
	/// </summary>
	public delegate void OnFocusChangeDelegate(DisplayWindow displayWindow, bool focus);
}
