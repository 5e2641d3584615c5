namespace BribeRia.Editor.Interfaces {
	/// <summary>
	/// The event handler for the IDocumentContext.OnSwitchScreen event.
	/// </summary>
	public delegate void OnSwitchScreenDelegate();
}
