namespace BribeRia.Editor.Interfaces {
	/// <summary>
	/// The parameters of the event handler for the IDocumentContext.SwitchScreenRedo event.
	/// </summary>
	public delegate void SwitchScreenRedoDelegate(object action);
}
