namespace BribeRia.Editor.Interfaces {
    /// <summary>
    /// The parameters of the event handler for the IDocumentContextManager.DocumentClosed event.
    /// </summary>
    public delegate void DocumentClosedDelegate(
        string filePath);
}
