namespace BribeRia.Editor.Interfaces {
	/// <summary>
	/// Defines the available screen mode types.
	/// </summary>
	public enum ScreenMode {
		/// <summary>
		/// Personal screen mode.
		/// </summary>
		Personal, 
		
		/// <summary>
		/// Professional screen mode.
		/// </summary>
		Professional
	}
}
