namespace BribeRia.Editor.Interfaces {
	/// <summary>
	/// The parameters of the event handler for the IDocumentContextManager.DocumentChanged event.
	/// </summary>
	public delegate void DocumentChangedDelegate(
		bool documentOpen, 
		string documentName, 
		EditMode editMode, 
		bool documentChanged);
}
