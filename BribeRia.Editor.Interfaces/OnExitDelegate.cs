namespace BribeRia.Editor.Interfaces {
	/// <summary>
	/// The parameters of the event handler for the IDocumentContextManager.OnExit event.
	/// </summary>
	public delegate void OnExitDelegate();
}
