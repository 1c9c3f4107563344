/*
 * A Windows Mobile form for viewing and editing the named node styles held by a NodeStyleManager.
 * On Load the list view is filled from the manager's NodeStyleMap, one item per entry, with the
 * item text as the key and the NodeStyle object as its Tag. Selecting an item copies that style's
 * colours and bold flag into the buttons and checkbox. The colour buttons and the checkbox then
 * write straight into the tagged style of the first selected item. Add, Remove and Restore Default
 * go through the manager, and these in-place edits stay in the shared objects until Save is
 * chosen.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using pocketFreemind;

namespace PocketFreemind
{
	/// <summary>
	/// Form to manage node styles.
	/// </summary>
	public class StyleManagerForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.ListView patternListView;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button nodeBgColorButton;
		private System.Windows.Forms.Button nodeColorButton;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox nodeBoldCheckBox;

		/// <summary>
		/// Set by the constructor before InitializeComponent; Load and every menu handler read it,
		/// so a null manager makes them throw.
		/// </summary>
		private NodeStyleManager _NodeStyleManager;
		private System.Windows.Forms.MenuItem saveMenu;
		private System.Windows.Forms.MenuItem mainMenu;
		private System.Windows.Forms.MenuItem removeMenu;
		private System.Windows.Forms.MenuItem closeMenu;
		private System.Windows.Forms.TextBox newTextBox;
		private System.Windows.Forms.Button addButton;
		private System.Windows.Forms.MenuItem restoreDefaultMenu;
		private Microsoft.WindowsCE.Forms.InputPanel inputPanel;



		/// <summary>
		/// Releases the designer container, when one was created, before the base form disposes its
		/// own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.saveMenu = new System.Windows.Forms.MenuItem();
            this.mainMenu = new System.Windows.Forms.MenuItem();
            this.removeMenu = new System.Windows.Forms.MenuItem();
            this.restoreDefaultMenu = new System.Windows.Forms.MenuItem();
            this.closeMenu = new System.Windows.Forms.MenuItem();
            this.patternListView = new System.Windows.Forms.ListView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.nodeBoldCheckBox = new System.Windows.Forms.CheckBox();
            this.nodeBgColorButton = new System.Windows.Forms.Button();
            this.nodeColorButton = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.newTextBox = new System.Windows.Forms.TextBox();
            this.addButton = new System.Windows.Forms.Button();
            this.inputPanel = new Microsoft.WindowsCE.Forms.InputPanel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.saveMenu);
            this.mainMenu1.MenuItems.Add(this.mainMenu);
            // 
            // saveMenu
            // 
            this.saveMenu.Text = "Save";
            this.saveMenu.Click += new System.EventHandler(this.saveMenu_Click);
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.Add(this.removeMenu);
            this.mainMenu.MenuItems.Add(this.restoreDefaultMenu);
            this.mainMenu.MenuItems.Add(this.closeMenu);
            this.mainMenu.Text = "Menu";
            // 
            // removeMenu
            // 
            this.removeMenu.Text = "Remove";
            this.removeMenu.Click += new System.EventHandler(this.removeMenu_Click);
            // 
            // restoreDefaultMenu
            // 
            this.restoreDefaultMenu.Text = "Restore Default";
            this.restoreDefaultMenu.Click += new System.EventHandler(this.restoreDefaultMenu_Click);
            // 
            // closeMenu
            // 
            this.closeMenu.Text = "Close";
            this.closeMenu.Click += new System.EventHandler(this.closeMenu_Click);
            // 
            // patternListView
            // 
            this.patternListView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            System.Windows.Forms.ListViewItem item1 = new System.Windows.Forms.ListViewItem("Default");
            System.Windows.Forms.ListViewItem item2 = new System.Windows.Forms.ListViewItem("Normal");
            System.Windows.Forms.ListViewItem item3 = new System.Windows.Forms.ListViewItem("OK");
            this.patternListView.Items.Add(item1);
            this.patternListView.Items.Add(item2);
            this.patternListView.Items.Add(item3);
            this.patternListView.Location = new System.Drawing.Point(7, 35);
            this.patternListView.Name = "patternListView";
            this.patternListView.Size = new System.Drawing.Size(226, 70);
            this.patternListView.TabIndex = 2;
            this.patternListView.View = System.Windows.Forms.View.List;
            this.patternListView.ItemActivate += new System.EventHandler(this.patternListView_ItemActivate);
            this.patternListView.SelectedIndexChanged += new System.EventHandler(this.patternListView_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.nodeBoldCheckBox);
            this.panel1.Controls.Add(this.nodeBgColorButton);
            this.panel1.Controls.Add(this.nodeColorButton);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Location = new System.Drawing.Point(7, 110);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(226, 77);
            // 
            // nodeBoldCheckBox
            // 
            this.nodeBoldCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nodeBoldCheckBox.Location = new System.Drawing.Point(140, 54);
            this.nodeBoldCheckBox.Name = "nodeBoldCheckBox";
            this.nodeBoldCheckBox.Size = new System.Drawing.Size(83, 20);
            this.nodeBoldCheckBox.TabIndex = 11;
            this.nodeBoldCheckBox.Text = "Bold";
            this.nodeBoldCheckBox.CheckStateChanged += new System.EventHandler(this.nodeBoldCheckBox_CheckStateChanged);
            // 
            // nodeBgColorButton
            // 
            this.nodeBgColorButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nodeBgColorButton.Location = new System.Drawing.Point(140, 30);
            this.nodeBgColorButton.Name = "nodeBgColorButton";
            this.nodeBgColorButton.Size = new System.Drawing.Size(83, 18);
            this.nodeBgColorButton.TabIndex = 5;
            this.nodeBgColorButton.Text = "#ffffff";
            this.nodeBgColorButton.Click += new System.EventHandler(this.nodeBgColorButton_Click);
            // 
            // nodeColorButton
            // 
            this.nodeColorButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nodeColorButton.Location = new System.Drawing.Point(140, 6);
            this.nodeColorButton.Name = "nodeColorButton";
            this.nodeColorButton.Size = new System.Drawing.Size(83, 18);
            this.nodeColorButton.TabIndex = 4;
            this.nodeColorButton.Text = "#111111";
            this.nodeColorButton.Click += new System.EventHandler(this.nodeColorButton_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(3, 30);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(114, 28);
            this.label4.Text = "Node background color ";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(3, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 20);
            this.label3.Text = "Node color ";
            // 
            // newTextBox
            // 
            this.newTextBox.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right));
            this.newTextBox.Location = new System.Drawing.Point(7, 8);
            this.newTextBox.Name = "newTextBox";
            this.newTextBox.Size = new System.Drawing.Size(165, 21);
            this.newTextBox.TabIndex = 4;
            this.newTextBox.GotFocus += new System.EventHandler(this.newTextBox_GotFocus);
            this.newTextBox.LostFocus += new System.EventHandler(this.newTextBox_LostFocus);
            // 
            // addButton
            // 
            this.addButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.addButton.Location = new System.Drawing.Point(178, 8);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(55, 21);
            this.addButton.TabIndex = 5;
            this.addButton.Text = "Add";
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // StyleManagerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.newTextBox);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.patternListView);
            this.Menu = this.mainMenu1;
            this.Name = "StyleManagerForm";
            this.Text = "Manage Pattern";
            this.Load += new System.EventHandler(this.StyleManagerForm_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		public StyleManagerForm(NodeStyleManager theStyleManager)
		{
			_NodeStyleManager = theStyleManager;
			
			InitializeComponent();
		
		}

		private void StyleManagerForm_Load(object sender, System.EventArgs e)
		{
			// Clear also drops the placeholder items added in InitializeComponent, which carry no
			// Tag. The selection handlers cast Tag to NodeStyle, so every item must come from
			// addNodeStyle.
			patternListView.Clear();
			// Items are added in the map's enumeration order, and each one gets its Tag from the
			// map value.
			foreach(System.Collections.Generic.KeyValuePair<string, NodeStyle> pair in _NodeStyleManager.NodeStyleMap)
			{
				addNodeStyle(pair.Key, pair.Value);
			}
		}

		private void saveMenu_Click(object sender, System.EventArgs e)
		{
			// Colour and bold edits change the NodeStyle objects in the item tags directly. This
			// is the only call in this form that asks the manager to save.
			_NodeStyleManager.Save();
		}

		private void removeMenu_Click(object sender, System.EventArgs e)
		{
			// With nothing selected, Remove does nothing and shows no prompt.
			if ( patternListView.SelectedIndices.Count > 0 ) 
			{
				// Only the first selected item is acted on.
				ListViewItem anItem = patternListView.Items[patternListView.SelectedIndices[0]];
				if ( MessageBox.Show( "Remove \"" + anItem.Text + "\"?", "Remove Style",
					MessageBoxButtons.YesNo , MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == 
					DialogResult.Yes ) {
					// The item text is the map key, so the manager entry is removed by name before
					// the list row goes.
					_NodeStyleManager.removeStyle( anItem.Text );
					patternListView.Items.Remove( anItem );
				}
			}
		}

		private void restoreDefaultMenu_Click(object sender, System.EventArgs e)
		{
			// The manager and the list are left untouched unless the user answers Yes.
			if ( MessageBox.Show( "Restore to default style set?", "Restore Default Styles",
				MessageBoxButtons.YesNo , MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) ==
				DialogResult.Yes) {
				_NodeStyleManager.restoreDefault();
				// Rebuilds the list from the map so the item tags refer to the styles the manager
				// now holds.
				StyleManagerForm_Load( this, EventArgs.Empty );
			}

		}

		private void closeMenu_Click(object sender, System.EventArgs e)
		{
			Close();
		}


		/// <summary>
		/// The on-screen keyboard follows this box's focus, so typing a new style name brings it up
		/// and leaving the box hides it.
		/// </summary>
		private void newTextBox_GotFocus(object sender, System.EventArgs e)
		{
			inputPanel.Enabled = true;
		}

		private void newTextBox_LostFocus(object sender, System.EventArgs e)
		{
			inputPanel.Enabled = false;
		}

		private void patternListView_ItemActivate(object sender, System.EventArgs e)
		{
		}

		private void patternListView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// When the selection becomes empty this block is skipped, so the buttons and the
			// checkbox keep showing the previous style's values.
			if ( patternListView.SelectedIndices.Count > 0 ) 
			{
				ListViewItem aItem = patternListView.Items[patternListView.SelectedIndices[0]];
				NodeStyle aStyle = (NodeStyle)aItem.Tag;
				// The button caption is the only on-screen sign of the colour and is built by
				// ColorToHexString, so a style with black text shows "#000000".
				nodeColorButton.Text = ColorToHexString( aStyle.NodeColor );
				nodeBgColorButton.Text = ColorToHexString( aStyle.BackgroundColor );
				// Setting Checked raises CheckStateChanged, which writes the same value back into
				// this style.
				nodeBoldCheckBox.Checked = aStyle.Bold;
			}
		}

		private void addButton_Click(object sender, System.EventArgs e)
		{
			// Only the empty string is rejected; a name made of spaces is passed on.
			if (newTextBox.Text == "")
			{        
				return;
			}
			// The same text is used as the key for adding, for the lookup and for the item
			// caption, so the row and the map entry share one name.
			_NodeStyleManager.addStyle( newTextBox.Text );
			// The tag is the object stored in the map, so later edits in this form reach the
			// manager's style.
			addNodeStyle(newTextBox.Text, _NodeStyleManager.NodeStyleMap[newTextBox.Text]);
			// The box is cleared only after the row is added, ready for the next name.
			newTextBox.Text = "";
		}

		private void nodeColorButton_Click(object sender, System.EventArgs e)
		{
			ColorPickerForm theColorPicker = new ColorPickerForm();

			// The picker opens even with nothing selected, and the chosen colour is then dropped.
			if ( theColorPicker.ShowDialog() == DialogResult.OK && 
				patternListView.SelectedIndices.Count > 0 ) 
			{
				ListViewItem anItem = patternListView.Items[patternListView.SelectedIndices[0]];
				NodeStyle aStyle = (NodeStyle)anItem.Tag;
				aStyle.NodeColor = theColorPicker.Color;
				nodeColorButton.Text = ColorToHexString( theColorPicker.Color );
			}
			// The picker is disposed whatever the dialog returned, including Cancel.
			theColorPicker.Dispose();
		}

		private void nodeBgColorButton_Click(object sender, System.EventArgs e)
		{
			ColorPickerForm theColorPicker = new ColorPickerForm();

			if ( theColorPicker.ShowDialog() == DialogResult.OK && 
				patternListView.SelectedIndices.Count > 0 ) 
			{
				ListViewItem anItem = patternListView.Items[patternListView.SelectedIndices[0]];
				NodeStyle aStyle = (NodeStyle)anItem.Tag;
				aStyle.BackgroundColor = theColorPicker.Color;
				nodeBgColorButton.Text = ColorToHexString( theColorPicker.Color );
			}
			theColorPicker.Dispose();
          
		}

		private void nodeBoldCheckBox_CheckStateChanged(object sender, System.EventArgs e)
		{
			// With no item selected, toggling Bold changes no style.
			if ( patternListView.SelectedIndices.Count > 0 ) 
			{
				ListViewItem anItem = patternListView.Items[patternListView.SelectedIndices[0]];
				NodeStyle aStyle = (NodeStyle)anItem.Tag;
				aStyle.Bold = nodeBoldCheckBox.Checked;
			}

		}

		private static String ColorToHexString(Color oColor)
		{        
			// Writes each channel as two lowercase hex digits and leaves alpha out, so R 255, G
			// 136, B 0 gives "#ff8800".
			return String.Format("#{0}{1}{2}", 
                oColor.R.ToString("x2"),
 
                oColor.G.ToString("x2"),

                oColor.B.ToString("x2"));
		}


		/// <summary>
		/// Every list row must be built here, because the handlers cast Tag to NodeStyle and a row
		/// without that Tag would fail the cast.
		/// </summary>
		private void addNodeStyle(string name, NodeStyle nodeStyle) 
		{
			ListViewItem item = new ListViewItem( name );
			item.Tag = nodeStyle;
			patternListView.Items.Add( item );
		}



	}
}
