namespace BribeRia.Editor.Interfaces {
	/// <summary>
	/// The parameters of the event handler for the IDocumentContextManager.InitialisingStage event,
	/// used for initialisation no-display thread marshalling.
	/// </summary>
	public delegate void InitialisingStageDelegate(
		int stage,			// Stage: -1 is successful initialisation complete, 
							//		   0 is IInitMessage final, 
							//		   +ve is stage processing commenced
		bool failure,		// Failure flag Initialisation has failed.
		string failureDetail);
}
