namespace BribeRia.Editor.Interfaces {
	/// <summary>
	/// The event handler for the IDocumentContext.OnSingleSplitScreen event.
	/// </summary>
	public delegate void OnSingleSplitScreenDelegate();
}
