namespace BribeRia.Editor.Settings {
	/// <summary>
	/// The editor's user settings, handed to IDocumentContextManager.Initialise.
	/// </summary>
	public class UserSettings {
	}
}
