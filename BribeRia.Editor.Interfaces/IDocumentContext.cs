using System.Windows.Forms;

namespace BribeRia.Editor.Interfaces {
    /// <summary>
    /// Interface to the display manager.
    /// </summary>
    public interface IDocumentContext {
        #region Events exposed

        /// <summary>
        /// Raised with the affected display window and whether it gained or lost focus.
        /// </summary>
        event OnFocusChangeDelegate OnFocusChange;
        
        event OnSwitchScreenDelegate OnSwitchScreen;
        
        event OnSingleSplitScreenDelegate OnSingleSplitScreen;
        
        event OnSingleDoublePaneDelegate OnSingleDoublePane;
        
        /// <summary>
        /// Add, remove and replace carry the pane, Browser for left and Workspace for right, that
        /// the control belongs to.
        /// </summary>
        event OnAddControlDelegate OnAddControl;
        
        event OnRemoveControlDelegate OnRemoveControl;
        
        event OnReplaceControlDelegate OnReplaceControl;
        
        /// <summary>
        /// Exposed to allow the Undo/Redo mechanism to declarce the same action in more than one 
		/// ScreenMode.
		/// </summary>
        event SwitchScreenUndoDelegate SwitchScreenUndo;

        /// <summary>
        /// Exposed to allow the Undo/Redo mechanism to declarce the same action in more than one 
        /// ScreenMode.
        /// </summary>
        event SwitchScreenRedoDelegate SwitchScreenRedo;
        
        #endregion

        #region Properties exposed

		bool Active { get; set; }
        
        string ContextId { get; }
        
        /// <summary>
        /// Left controls belong to the Browser pane and right controls to the Workspace pane.
        /// </summary>
        Control[] LeftControls { get; }
        
        Control[] RightControls { get; }
        
        string LeftControlTitle { get; }
        
        string RightControlTitle { get; }
        
        bool Focused { get; }
        
        bool LeftFocused { get; }
        
        bool RightFocused { get; }
        
        /// <summary>
        /// Settable by the host when only one pane is in use.
        /// </summary>
        bool SinglePaneWorking { get; set; }

        #endregion

        #region Methods exposed

        /// <summary>
        /// The index selects an entry in RightControls; SetFocusLeft does the same for
        /// LeftControls.
        /// </summary>
        void SetFocusRight(int index);
        
        void SetFocusLeft(int index);

        void LeftControlSelected(int index);
        
        void RightControlSelected(int index);
        
        #endregion
    }
}
