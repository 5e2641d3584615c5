namespace BribeRia.Editor.Interfaces {
	/// <summary>
	/// The parameters of the event handler for the IDocumentContext.SwitchScreenUndo event.
	/// </summary>
	public delegate void SwitchScreenUndoDelegate(object action);
}
