namespace BribeRia.Editor.Interfaces {
	/// <summary>
	/// The parameters of the event handler for the IDocumentContextManager.SwitchScreenMode event.
	/// </summary>
    public delegate void SwitchScreenModeDelegate(ScreenMode screenMode, IDocumentContext documentContext);
}
