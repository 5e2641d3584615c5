using System;

namespace BribeRia.Editor.Interfaces {
	
	/// <summary>
	/// Defines the available event types.
	/// </summary>
	public enum EventType {
		/// <summary>
		/// Undefined value.
		/// </summary>
		Undefined = 0, 
		
		/// <summary>
		/// Document Created value.
		/// </summary>
		DocumentCreated, 
		
		/// <summary>
		/// Document Opened value.
		/// </summary>
		DocumentOpened, 
		
		/// <summary>
		/// Non Reversible Change value.
		/// </summary>
		NonReversibleChange, 
		
		/// <summary>
		/// Document Saved value.
		/// </summary>
		DocumentSaved, 
		
		/// <summary>
		/// Document Closed value.
		/// </summary>
		DocumentClosed, 
		
		/// <summary>
		/// String Action value.
		/// </summary>
		StringAction, 
		
		/// <summary>
		/// Entity Action value.
		/// </summary>
		EntityAction, 
		
		/// <summary>
		/// Style Change value.
		/// </summary>
		StyleChange, 
		
		/// <summary>
		/// Encoding Change value.
		/// </summary>
		EncodingChange, 
		
		/// <summary>
		/// Context Change value.
		/// </summary>
		ContextChange, 
		
		/// <summary>
		/// Screen Mode Switch value.
		/// </summary>
		ScreenModeSwitch, 

		/// <summary>
		/// Duplicate View Opened value.
		/// </summary>
		DuplicateViewOpened,

		/// <summary>
		/// Duplicate View Opening value.
		/// This message type comprises a Boolean which is true for allow and false for disallow.
		/// </summary>
		DuplicateViewOpening,

		/// <summary>
		/// Duplicate View Closed value.
		/// </summary>
		DuplicateViewClosed,

		/// <summary>
		/// Duplicate View Closing value.
		/// This message type comprises a Boolean which is true for allow and false for disallow.
		/// </summary>
		DuplicateViewClosing,

		/// <summary>
		/// Document Imported value.
		/// </summary>
		DocumentImported,

		/// <summary>
		/// Change Citation value.
		/// This is a centralised message used for any changes to Citations in a document.
		/// </summary>
		CitationAction,

		/// <summary>
		/// ViewPoint Properties Change value.
		/// </summary>
		ViewPointPropertiesChange,

		/// <summary>
		/// Create SubDocument value.
		/// </summary>
		CreateSubDocument,
        
		/// <summary>
		/// Merge SubDocument value.
		/// </summary>
		MergeSubDocument,
        
		/// <summary>
		/// View Changed value.
		/// </summary>
		ViewChanged,
		/// <summary>
		/// Character Format Change value.
		/// </summary>
		CharacterFormatChange,

		/// <summary>
		/// DuplicateViewDocumentChanged value
		/// </summary>
		DuplicateViewDocumentChanged,

		/// <summary>
		/// Subdocument expanded or collapsed value.
		/// </summary>
		SubDocumentExpandedOrCollapsed,

		/// <summary>
		/// Values after Undefined are numbered by position, so inserting or reordering members
		/// shifts every later number; add new members at the end if numeric values are stored or
		/// exchanged.
		/// </summary>
		AnnotationTextAction
	}
}
