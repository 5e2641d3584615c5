namespace BribeRia.Editor.Interfaces {
	/// <summary>
	/// Defines the available types of Active Window.
	/// </summary>
	public enum ActiveWindow {
		/// <summary>
		/// Undefined Active Window property value.
		/// </summary>
		Undefined = 0, 
		
		/// <summary>
		/// Primary Active Window property value.
		/// </summary>
		Primary, 
		
		/// <summary>
		/// Secondary Active Window property value.
		/// </summary>
		Secondary
	}
}
