namespace BribeRia.Editor.Interfaces {
	/// <summary>
	/// Indicates the display window affected by an event.
	/// </summary>
	public enum DisplayWindow {
		/// <summary>
		/// Indicates no particular display window.
		/// </summary>
		Any,
		
		/// <summary>
		/// Indicates the primary display window.
		/// </summary>
		Primary,
		
		/// <summary>
		/// Indicates the secondary display window.
		/// </summary>
		Secondary
	}
}
