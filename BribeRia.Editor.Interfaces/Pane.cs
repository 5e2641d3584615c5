namespace BribeRia.Editor.Interfaces {
	/// <summary>
	/// The panes of the display manager.
	/// </summary>
	public enum Pane {
		/// <summary>
		/// Left pane.
		/// </summary>
		Browser,

		/// <summary>
		/// Right pane.
		/// </summary>
		Workspace	
	}
}
