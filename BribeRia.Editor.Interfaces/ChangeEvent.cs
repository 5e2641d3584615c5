using System;
using System.Windows.Forms;

namespace BribeRia.Editor.Interfaces {

	/// <summary>
	/// Provides information for change events.
	/// </summary>
	public class ChangeEvent {
		#region Private Fields

		private bool m_canUndo;
		private bool m_canRedo;
		private bool m_documentChanged;
		/// <summary>
		/// Only the five-argument constructor sets the action; the other constructors leave it null
		/// and the undo, redo and changed flags false.
		/// </summary>
		private object m_action;
		private EventType m_eventType;

		#endregion

		#region Constructors

		/// <summary>
		/// Creates and initialises a new instance of ChangeEvent.
		/// </summary>
		/// <param name="eventType">Type of event.</param>
		public ChangeEvent( EventType eventType ) {
			// CanUndo, CanRedo and DocumentChanged read false for events built with this
			// constructor.
			m_eventType = eventType;
		}
		
		/// <summary>
		/// Creates and initialises a new instance of ChangeEvent.
		/// </summary>
		public ChangeEvent( EventType eventType, bool canUndo, bool canRedo, bool documentChanged, object action ) {
			m_action = action;
			m_eventType = eventType;
			m_canUndo = canUndo;
			m_canRedo = canRedo;
			m_documentChanged = documentChanged;
		}

		/// <summary>
		/// Creates and initialises a new instance of ChangeEvent.
		/// </summary>
		public ChangeEvent( EventType eventType, bool canUndo, bool canRedo, bool documentChanged ) {
			// Leaves the action null, so use the five-argument constructor when the event must
			// carry an action.
			m_eventType = eventType;
			m_canUndo = canUndo;
			m_canRedo = canRedo;
			m_documentChanged = documentChanged;
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Gets the type of event.
		/// </summary>
		public EventType Event {
			get {
				return m_eventType;
			}
		}

		/// <summary>
		/// Gets whether it can undo.
		/// </summary>
		public bool CanUndo {
			get {
				return m_canUndo;
			}
		}
		
		/// <summary>
		/// Gets whether it can redo.
		/// </summary>
		public bool CanRedo {
			get {
				return m_canRedo;
			}
		}
		
		/// <summary>
		/// Gets whether the document has changed.
		/// </summary>
		public bool DocumentChanged {
			get {
				return m_documentChanged;
			}
		}		
		#endregion
	}
}
