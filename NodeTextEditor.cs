using System;
using System.Windows.Forms;
using pocketFreemind;

namespace PocketFreemind
{
	/// <summary>
	/// Text Editor to replace node text 
	/// </summary>
	public class NodeTextEditor : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// map underlying the node being edited, required to edit node text in eventhandler
		/// </summary>
		private MindMap _MindMap;

		/// <summary>
		/// node being edited
		/// </summary>
		private MindMapNode _EditedNode;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox editTextBox;
		private Microsoft.WindowsCE.Forms.InputPanel inputPanel;

		public NodeTextEditor()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// sets the map underlying the nodes and registers for node added events,
		/// so that the editor is shown for added nodes
		/// </summary>
		public MindMap MindMap {
			// Each assignment adds another pair of handlers and removes none from an earlier map.
			// A null value throws when subscribing.
			set {
				// remember map
				_MindMap = value;
				// register for events
				_MindMap.ChildAdded += new EventHandler<MindMapEventArgs>(MindMap_NodeAdded);
				_MindMap.SiblingAdded  += new EventHandler<MindMapEventArgs>(MindMap_NodeAdded);
			}
		}

		public String Text {
			get {
				return editTextBox.Text;
			}
			set {
				editTextBox.Text = value;
			}
		}

		public String SelectedText {
			get {
				return editTextBox.SelectedText;
			}
			set {
				// Replaces the current selection, or inserts at the caret when nothing is
				// selected.
				editTextBox.SelectedText = value;
			}
		}

		/// <summary>
		/// Shows the editor to edit node text.
		/// </summary>
		/// <param name="theNode">Node to edit, can be null</param>
		public void Show(MindMapNode theNode) {
			Show(theNode, false);
		}

		/// <summary>
		/// Shows the editor to edit node text, with specified  singleline or 
		/// multiline editing option, default is singleline.
		/// </summary>
		/// <param name="theNode">Node to edit</param>
		/// <param name="multiline">true for multiline editing, false ofr singleline editing</param>
		public void Show(MindMapNode theNode, bool multiline) {
			_EditedNode = theNode;
			// With a null node the box starts empty and Commit writes nothing.
			editTextBox.Text = _EditedNode == null ? "" : _EditedNode.Text;
			// enlarge for VGA
			bool vga = Parent.Width == 480 || Parent.Width == 640;

			// A parent 480 or 640 wide counts as VGA and doubles the heights, so 21 becomes 42 and
			// 40 becomes 80. Parent must be set before Show.
			if ( multiline ) {
				editTextBox.Multiline = true;
				Height = vga ? 80 : 40;
			} else {
				editTextBox.Multiline = false;
				Height = vga ? 42 : 21;
			}
			Visible = true;
			// Height is set before the keyboard is enabled because the EnabledChanged handler
			// places the control using Height.
			inputPanel.Enabled = true;
			editTextBox.Focus();		
		}

		/// <summary>
		/// hide keyboard and control
		/// </summary>
		public void Hide() {
			Visible = false;
			inputPanel.Enabled = false;
		}

		/// <summary>
		/// select all text
		/// </summary>
		public void SelectAll() {
			editTextBox.SelectAll();
		}

		/// <summary>
		/// called when text box lost focus, commits text, hides control
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void editTextBox_LostFocus(object sender, System.EventArgs e)
		{
			// hide editor, commit text
			Commit();
			// Leaving the box saves the text, so tapping elsewhere commits just like Enter.
			Hide();
		}

		/// <summary>
		/// called when input panel enabled has changed 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void inputPanel_EnabledChanged(object sender, System.EventArgs e)
		{
			// reposition control
			if ( inputPanel.Enabled ) {
				// The bottom edge sits on top of the keyboard: a visible desktop 188 high and a
				// Height of 21 give Top 167.
				Top = inputPanel.VisibleDesktop.Height - Height;
			} else {
				// enlarge for VGA
				bool vga = Parent.Width == 480 || Parent.Width == 640;
				int toolbarHeight = vga ? 42 : 21;
				// The control sits just above the toolbar: a parent 320 high, not VGA, with Height
				// 21 gives Top 320 - 21 - 21 = 278.
				Top = Parent.Height - toolbarHeight - Height;			
			}
		}

		/// <summary>
		/// called when key pressed, enter commits text and hides control,
		/// escape hides control
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void editTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// take action depending on key press
			if ( e.KeyChar == '\r' ) {
				Commit();
				_EditedNode = null;
				Hide();
			} else if ( e.KeyChar == (char)Keys.Escape ) {
				// The node is let go first, so a LostFocus after hiding commits nothing.
				_EditedNode = null;
				Hide();
			}
		}

		/// <summary>
		/// Called when node was added, show editor with added node
		/// </summary>
		/// <param name="sender">unused</param>
		/// <param name="e">EventArgs containing added node</param>
		private void MindMap_NodeAdded(object sender, MindMapEventArgs e) {
			// Every new child or sibling opens the editor in single-line mode.
			Show(e.MapNode);
		}

		/// <summary>
		/// edits text of node being edited.
		/// </summary>
		private void Commit() {
			if ( _EditedNode != null ) {
				_EditedNode.Text = editTextBox.Text;
			}
		}
		
		/// <summary>
		/// dispose internal components
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer generated initialization method
		/// </summary>
		private void InitializeComponent()
		{
			this.editTextBox = new System.Windows.Forms.TextBox();
			this.inputPanel = new Microsoft.WindowsCE.Forms.InputPanel();
			this.SuspendLayout();
			// 
			// editTextBox
			// 
			this.editTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.editTextBox.Location = new System.Drawing.Point(0, 0);
			this.editTextBox.Name = "editTextBox1";
			this.editTextBox.Size = new System.Drawing.Size(150, 21);
			this.editTextBox.TabIndex = 0;
			this.editTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editTextBox_KeyPress);
			this.editTextBox.LostFocus += new System.EventHandler(this.editTextBox_LostFocus);
			// 
			// inputPanel
			// 
			this.inputPanel.EnabledChanged += new System.EventHandler(this.inputPanel_EnabledChanged);
			// 
			// NodeTextEditor
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.editTextBox);
			this.Name = "NodeTextEditor";
			this.Size = new System.Drawing.Size(150, 21);
			this.ResumeLayout(false);

		}

	}
}
