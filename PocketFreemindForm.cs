/*
 * Main window of a mind-map editor that routes menus, toolbar pictures, key presses and find
 * requests to the shared MindMap model and its MindMapView. Both constructors run the splash
 * sequence, which builds the recent-file list, the style manager and the map before
 * InitializeComponent creates the controls; the Load handler then wires model, view and inline
 * editor together and either opens a start-up file or loads the default map. Every action that
 * replaces or closes the map goes through saveIfDirty first and aborts on Cancel. Cut, copy, paste
 * and select-all each pick their target in turn: the visible inline text editor, then note editing
 * in the view, then the current node. Toolbar pictures swap between paired images from
 * toolbarIconList on mouse down and up, and their Click handlers call the matching menu handlers.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace PocketFreemind
{
    public partial class PocketFreemindForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shown on the splash screen and in the About box.
        /// </summary>
        private const string VERSION = "0.6.0 Beta 1";
        /// <summary>
        /// Created and shown in the constructor, and closed only once the Load handler has finished
        /// opening the map.
        /// </summary>
        private SplashForm _SplashForm;
        private RecentFileManager _recentFileManager;
        
        /// <summary>
        /// Single model instance for the window's whole life; New and Load reuse it, so the event
        /// subscriptions made in the Load handler stay valid.
        /// </summary>
        private MindMap _MindMap;
        private NodeStyleManager _NodeStyleManager;
        /// <summary>
        /// Holds a whole node for node-level copy and paste, alongside the plain text placed on the
        /// system clipboard; pasteMenu_Click compares the two to tell which one is current.
        /// </summary>
        private MindMapClipboard _MindMapClipboard = new MindMapClipboard();
        /// <summary>
        /// An empty string means no start-up file, so the Load handler falls back to PerformLoad.
        /// </summary>
        private String _preOpenFile = "";

        /* --------- CONSTRUCTOR ------------*/
        public PocketFreemindForm(String preOpenFile)
        {
            // Everything, InitializeComponent included, runs inside initAndShowSplashScreen, so
            // the file name can only be stored afterwards.
            initAndShowSplashScreen();
            _preOpenFile = preOpenFile;
        }

        public PocketFreemindForm()
        {
            initAndShowSplashScreen();
        }

        #region EVENT HANDLERS
        /// <summary>
        /// Runs once after construction; the map, view and editor must already exist, which the
        /// constructor guarantees.
        /// </summary>
        private void PocketFreemindForm_Load(object sender, System.EventArgs e)
        {
            mapView.MindMap = _MindMap;
            this.nodeTextEditor.MindMap = _MindMap;

            // Subscribed before any load, so opening the start-up file already raises MapLoaded
            // into this form and sets the title.
            _MindMap.CurrentMapNodeChanged += 
                    new EventHandler<MindMapEventArgs>(this.MindMap_CurrentMapNodeChanged);
            _MindMap.MapLoaded += 
                    new EventHandler<MindMapEventArgs>(this.MindMap_MindMapLoaded);

            
            mapView.PostInit();

            iconSelectorForm1.Hide();
            // The height passed leaves room for the toolbar panel docked at the bottom; the same
            // sum is used whenever the text or note window is toggled.
            mapView.showNodeWindow(false, 1.0, this.Height -  panel1.Height);
         
            // Builds the Physical Style submenus from the styles loaded during the splash
            // sequence, since the designer leaves them empty.
            reloadStyleMenus();
            _recentFileManager.refreshMenuRecentFile(recentMenu, new RecentFileManager.OpenFileHandler(menuRecentFileItem_Click));
            
            // Re-enables the form, which initAndShowSplashScreen disabled while it was loading.
            this.Enabled = true;
            if(_preOpenFile != "")
            {
                openFile(_preOpenFile);
            } else {
                _MindMap.PerformLoad();
            }
            
            this.Visible = true;
            _SplashForm.Close();
        }

        /// <summary>
        /// Cancelling the save prompt keeps the window open; otherwise the current file is recorded
        /// in the recent list before the form closes.
        /// </summary>
        private void PocketFreemindForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if(saveIfDirty() == DialogResult.Cancel)
            {
                e.Cancel=true;
                return;
            }
            
            _recentFileManager.updateRecentFile(_MindMap.FileName);
        }

		private void newMenuItem_Click(object sender, System.EventArgs e)
		{
			if(saveIfDirty() == DialogResult.Cancel)
            {
                return;
            }
            
            // Records the outgoing file before New replaces it, so the map being left appears in
            // the recent list.
            _recentFileManager.updateRecentFileAndRefreshMenu(_MindMap.FileName, recentMenu, new RecentFileManager.OpenFileHandler(menuRecentFileItem_Click));
            _MindMap.New();
            
		}

        /// <summary>
        /// The save prompt comes before the file dialog, so unsaved changes are dealt with even if
        /// the user then cancels the dialog.
        /// </summary>
        private void openMenu_Click(object sender, System.EventArgs e)
		{
			if(saveIfDirty() == DialogResult.Cancel)
            {
                return;
            }
            
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // As in newMenuItem_Click, the file being left is recorded, and this happens
                // before openFile changes the map's FileName.
                _recentFileManager.updateRecentFileAndRefreshMenu(_MindMap.FileName, recentMenu, new RecentFileManager.OpenFileHandler(menuRecentFileItem_Click));
                openFile(openFileDialog.FileName);
            }
		}

        /// <summary>
        /// Each recent-file item shows its full path as its text, and that text is what gets
        /// opened.
        /// </summary>
        private void menuRecentFileItem_Click(object sender, System.EventArgs e)
        {
            if(saveIfDirty() != DialogResult.Cancel)
            {
                MenuItem m = (MenuItem)sender;
                string fileName = m.Text;

                // A missing file only triggers a message; the recent list is left unchanged and
                // the current map stays open.
                if(!File.Exists(fileName))
                {
                    

                    MessageBox.Show(
                        "\"" + fileName + "\" not found.\nIt might have been deleted, moved or renamed.", 
                            "File Not Found"	, 
                            MessageBoxButtons.OK, 
                            MessageBoxIcon.Asterisk, 
                            MessageBoxDefaultButton.Button1);

                    return;
                }
                
                _recentFileManager.updateRecentFileAndRefreshMenu(_MindMap.FileName, recentMenu, new RecentFileManager.OpenFileHandler(menuRecentFileItem_Click));
                openFile(m.Text);
            }
        }

        /// <summary>
        /// The text and note windows are exclusive: if the note window is open, its handler is
        /// called first to close it. That call sees the text window still unchecked, so it does not
        /// call back here.
        /// </summary>
        private void textWindowMenu_Click(object sender, System.EventArgs e)
        {
            if(noteWindowMenu.Checked)
            {
                noteWindowMenu_Click(this ,EventArgs.Empty);
            }

            textWindowMenu.Checked = !textWindowMenu.Checked;

            mapView.showTextWindow(textWindowMenu.Checked, this.Height - panel1.Height);

            // Toolbar images come in pairs, the even index for the plain state and the odd one for
            // the active state; 16 and 17 belong to the text window, 6 and 7 to the note window.
            textWindowPicture.Image = textWindowMenu.Checked? 
                this.toolbarIconList.Images[17] : this.toolbarIconList.Images[16];

        }

        private void noteWindowMenu_Click(object sender, System.EventArgs e)
        {
            if(textWindowMenu.Checked)
            {
                textWindowMenu_Click(this,EventArgs.Empty);
            }

            noteWindowMenu.Checked = !noteWindowMenu.Checked;

            mapView.showNoteWindow(noteWindowMenu.Checked, this.Height - this.panel1.Height);

            notePicture.Image = noteWindowMenu.Checked? 
                this.toolbarIconList.Images[7] : this.toolbarIconList.Images[6];
        }

        /// <summary>
        /// A map that has never been saved has no file name, so the request becomes Save As.
        /// </summary>
        private void saveMenu_Click(object sender, System.EventArgs e)
        {
            if(!_MindMap.IsNew())
            {
                // Pending note edits are committed first so they are written into the file.
                this.mapView.CommitNoteIfDirty();
                _MindMap.Save();
            }
            else
            {
                saveAsMenu_Click(this,e);
            }
        }

        /// <summary>
        /// The suggested file name is the root node's text.
        /// </summary>
        private void saveAsMenu_Click(object sender, System.EventArgs e)
        {
            saveFileDialog.FileName = _MindMap.RootNode.Text;
            
            if ( saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.mapView.CommitNoteIfDirty();
                _MindMap.Save(saveFileDialog.FileName);
            }
            
            // Runs whether the dialog was confirmed or cancelled.
            _MindMap.PerformLoad();
        }

        /// <summary>
        /// Selected text is cut from the inline editor or the note when either is active; otherwise
        /// the whole current node is cut.
        /// </summary>
        private void cutMenu_Click(object sender, System.EventArgs e)
        {
            if (nodeTextEditor.Visible)
            {
                Clipboard.SetDataObject(nodeTextEditor.SelectedText);
                nodeTextEditor.SelectedText = "";
            }
            else if(this.mapView.isEditingNote())
            {
                Clipboard.SetDataObject(this.mapView.SelectedText);
                this.mapView.SelectedText = "";
            }
            else
            {
                // The node goes to the internal clipboard and its text to the system clipboard, so
                // paste can later detect whether anything else was copied since.
                _MindMapClipboard.Add(_MindMap.CurrentMapNode);
                Clipboard.SetDataObject(_MindMap.CurrentMapNode.Text);
                _MindMap.Delete();
            }
        }

        private void copyMenu_Click(object sender, System.EventArgs e)
        {
            if (nodeTextEditor.Visible)
            {
                Clipboard.SetDataObject(nodeTextEditor.SelectedText);
            }
            else if(this.mapView.isEditingNote())
            {
                Clipboard.SetDataObject(this.mapView.SelectedText);
            }
            else
            {
                _MindMapClipboard.Add(_MindMap.CurrentMapNode);
                Clipboard.SetDataObject(_MindMap.CurrentMapNode.Text);
            }
        }

        /// <summary>
        /// In the node branch the clipboard content becomes a new child of the current node.
        /// </summary>
        private void pasteMenu_Click(object sender, System.EventArgs e)
        {
            if (nodeTextEditor.Visible)
            {
                nodeTextEditor.SelectedText = 
                    Clipboard.GetText();
            }
            else if(this.mapView.isEditingNote())
            {
                this.mapView.SelectedText = 
                    Clipboard.GetText();
            }
            else
            {
                // If the system clipboard no longer holds the stored node's text, something else
                // was copied later and the stored node is dropped. Example: cut node "A", then
                // copy "hello" in the editor: "hello" differs from "A", so the paste adds a plain
                // child "hello".
                if(_MindMapClipboard.HasContent()
                && _MindMapClipboard.Get().Text != Clipboard.GetText())
                {
                    _MindMapClipboard.Clear();
                }

                if(_MindMapClipboard.HasContent())
                {
                    // Adding a full node copy may create many tree entries, so the view's updates
                    // are suspended until it is added.
                    this.mapView.BeginUpdate();
                    // A new node built from the stored one is added, leaving the stored node in
                    // the clipboard, so repeated pastes keep working.
                    MindMapNode node = new MindMapNode(_MindMapClipboard.Get());
                    _MindMap.AddChild(node);
                    this.mapView.EndUpdate();
                }
                else
                { 
                    _MindMap.AddChild(
                        Clipboard.GetText());
                }

                // Paste in node mode always ends with the map view focused and the inline editor
                // hidden.
                nodeTextEditor.Hide();
                mapView.Focus();
            }
        }

        /// <summary>
        /// Does nothing when the current node itself has focus.
        /// </summary>
        private void selectAllMenu_Click(object sender, System.EventArgs e)
        {
            if (nodeTextEditor.Visible)
            {
                nodeTextEditor.SelectAll();
            }
            else if(this.mapView.isEditingNote())
            {
                this.mapView.SelectAll();
            }
        }

        /// <summary>
        /// The find panel is an embedded control hidden at start; it is cleared so each new search
        /// starts empty.
        /// </summary>
        private void findMenu_Click(object sender, System.EventArgs e)
        {
            findForm.clear();
            findForm.Show();
            findForm.Focus();
        }

        private void findNextMenu_Click(object sender, System.EventArgs e)
        {
            // Find Next reuses the text left in the find panel, so an empty panel means no search
            // has been made yet.
            if(findForm.Text == "")
            {
                MessageBox.Show(
                        "No previous search.", 
                            "Search Stopped"	, 
                            MessageBoxButtons.OK, 
                            MessageBoxIcon.Asterisk, 
                            MessageBoxDefaultButton.Button1);

                return;
            }

            // The returned tree node carries its MindMapNode in Tag.
            TreeNode foundNode = mapView.findNext(findForm.Text);

            if(foundNode != null)
            {
                // Model and view are both moved to the match so they point at the same node.
                _MindMap.CurrentMapNode = (MindMapNode)foundNode.Tag;
                mapView.CurrentTreeNode = foundNode;
                mapView.Focus();
            }
            else
            {
                MessageBox.Show(
                        "No more " + "\"" + findForm.Text + "\"" + " found.", 
                            "Search Ended"	, 
                            MessageBoxButtons.OK, 
                            MessageBoxIcon.Asterisk, 
                            MessageBoxDefaultButton.Button1);
            }
        }

        private void managePatternMenu_Click(object sender, System.EventArgs e)
		{
            StyleManagerForm form = new StyleManagerForm(_NodeStyleManager);
            form.ShowDialog();
            // The style dialog may add, rename or remove styles, so both style submenus are
            // rebuilt from the manager afterwards.
            reloadStyleMenus();
		}

        private void nodeStyle_Click(object sender, System.EventArgs e)
        {
            // Each style menu item's text is the style's key in the manager, so renaming the item
            // would break the lookup.
            MenuItem item = (MenuItem)sender;
            _NodeStyleManager.applyStyleToNode(item.Text, _MindMap.CurrentMapNode);
        }

        private void moveToRootMenu_Click(object sender, System.EventArgs e)
        {
            _MindMap.MoveToRoot();
        }

        private void nodeUpMenu_Click(object sender, System.EventArgs e)
        {
            _MindMap.MoveUp();
        }

        private void nodeDownMenu_Click(object sender, System.EventArgs e)
        {
            _MindMap.MoveDown();
        }

        private void nodeLeftMenu_Click(object sender, System.EventArgs e)
        {
            _MindMap.MoveLeft();
        }

        private void nodeRightMenu_Click(object sender, System.EventArgs e)
        {
            _MindMap.MoveRight();
        }

        /// <summary>
        /// Acts on the node selected in the view and all nodes below it.
        /// </summary>
        private void unfoldAllMenu_Click(object sender, System.EventArgs e)
        {
            mapView.CurrentTreeNode.ExpandAll();
        }

        /// <summary>
        /// Collapses only the selected node; its descendants keep their own expanded state.
        /// </summary>
        private void foldAllMenu_Click(object sender, System.EventArgs e)
        {
            mapView.CurrentTreeNode.Collapse();
        }

        private void unfoldOneLevelMenu_Click(object sender, System.EventArgs e)
        {
            mapView.unfoldOneLevel();
        }

        private void foldOneLevelMenu_Click(object sender, System.EventArgs e)
        {
            mapView.foldOneLevel();
        }

        private void websiteMenu_Click(object sender, System.EventArgs e)
        {
            string url = "http://pocketfreemind.example/";

            // Starting a process with the URL as its file name hands it to the system's default
            // handler; any failure is reported instead of thrown.
            try
            {
                System.Diagnostics.ProcessStartInfo psi =
                    new System.Diagnostics.ProcessStartInfo();
                psi.FileName = url;
                System.Diagnostics.Process.Start(psi);
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                        "Fail to open : " + url + "\nMessage : " + ex.Message, 
                            "Open URL Fail"	, 
                            MessageBoxButtons.OK, 
                            MessageBoxIcon.None, 
                            MessageBoxDefaultButton.Button1);
            }

        }

        private void aboutMenu_Click(object sender, System.EventArgs e)
        {
            MessageBox.Show(
                "Pocket Freemind\n" + VERSION, 
                    "About"	, 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Asterisk, 
                    MessageBoxDefaultButton.Button1);
        }
        #endregion

		private void exitMenu_Click(object sender, System.EventArgs e)
		{
            Close();
		}

        private void editMenu_Click(object sender, System.EventArgs e)
		{
            editNodeText(false);
		}

        private void editLongNodeMenu_Click(object sender, System.EventArgs e)
		{
            editNodeText(true);
		}

		/// <summary>
		/// The new child goes under the model's current node.
		/// </summary>
		private void newChildMenu_Click(object sender, System.EventArgs e)
		{
            _MindMap.AddChild();
		}

		private void newSiblingMenu_Click(object sender, System.EventArgs e)
		{
            _MindMap.AddSibling();
		}

		private void deleteMenu_Click(object sender, System.EventArgs e)
		{
            _MindMap.Delete();
		}

		private void iconMenu_Click(object sender, System.EventArgs e)
		{
            iconSelectorForm1.Show();
            iconSelectorForm1.Focus();
		}

		/// <summary>
		/// A node with no font data gets a default font before the bold flag is flipped.
		/// </summary>
		private void boldMenu_Click(object sender, System.EventArgs e)
		{
            if(_MindMap.CurrentMapNode.Font == null)
            {
                _MindMap.CurrentMapNode.Font = new MindMapFont();
            }

            _MindMap.CurrentMapNode.Font.bold = ! _MindMap.CurrentMapNode.Font.bold;
        }

		private void nodeColorMenu_Click(object sender, System.EventArgs e)
		{
            ColorPickerForm form = new ColorPickerForm();

            // The colour is applied only when the picker is confirmed.
            if(form.ShowDialog() == DialogResult.OK)
            {
                _MindMap.CurrentMapNode.Color = form.Color;
            }
		}

		private void nodeBgColorMenu_Click(object sender, System.EventArgs e)
		{
            ColorPickerForm form = new ColorPickerForm();

            if(form.ShowDialog() == DialogResult.OK)
            {
                _MindMap.CurrentMapNode.BackColor = form.Color;
            }
		}

		private void openPicture_Click(object sender, System.EventArgs e)
		{
			openMenu_Click(sender, e);
		}

		/// <summary>
		/// Mouse down shows the pressed image (odd index) and mouse up restores the plain one (even
		/// index); each toolbar picture follows this pattern with its own pair.
		/// </summary>
		private void openPicture_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			openPicture.Image = this.toolbarIconList.Images[1];
		}

		private void openPicture_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			openPicture.Image = this.toolbarIconList.Images[0];
		}

		/// <summary>
		/// Shares the Save path, including the fall-back to Save As for an unsaved map.
		/// </summary>
		private void savePicture_Click(object sender, System.EventArgs e)
		{
			saveMenu_Click(sender , e);
		}

		private void savePicture_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			savePicture.Image = this.toolbarIconList.Images[3];
		}

		private void savePicture_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			savePicture.Image = this.toolbarIconList.Images[2];
		}

		private void editPicture_Click(object sender, System.EventArgs e)
		{
			editMenu_Click(sender, e);
		}

		private void editPicture_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			editPicture.Image = this.toolbarIconList.Images[5];
		}

		private void editPicture_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			editPicture.Image = this.toolbarIconList.Images[4];
		}

		private void notePicture_Click(object sender, System.EventArgs e)
		{
			noteWindowMenu_Click(sender, e);
		}

		private void textWindowPicture_Click(object sender, System.EventArgs e)
		{
			textWindowMenu_Click(sender, e);
		}

		private void newChildPicture_Click(object sender, System.EventArgs e)
		{
            newChildMenu_Click(sender, e);
		}

		private void newChildPicture_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            newChildPicture.Image = this.toolbarIconList.Images[9];
		}

		private void newChildPicture_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            newChildPicture.Image = this.toolbarIconList.Images[8];
		}

		private void newSibling_Click(object sender, System.EventArgs e)
		{
			newSiblingMenu_Click(sender, e);
		}

		private void newSibling_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            newSiblingPicture.Image = this.toolbarIconList.Images[11];
		}

		private void newSibling_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            newSiblingPicture.Image = this.toolbarIconList.Images[10];
		}

		private void deletePicture_Click(object sender, System.EventArgs e)
		{
			deleteMenu_Click(sender, e);
		}

		private void deletePicture_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            deletePicture.Image = this.toolbarIconList.Images[13];
		}

		private void deletePicture_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            deletePicture.Image = this.toolbarIconList.Images[12];
		}

		private void iconPicture_Click(object sender, System.EventArgs e)
		{
			iconMenu_Click(sender, e);
		}

		private void iconPicture_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            iconPicture.Image = this.toolbarIconList.Images[15];
		}

		private void iconPicture_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            iconPicture.Image = this.toolbarIconList.Images[14];
		}

		/// <summary>
		/// The key is upper-cased so 'i' and 'I' act the same; Enter and Space are unchanged by
		/// that.
		/// </summary>
		private void mapView_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            char chr = char.ToUpper(e.KeyChar);
            switch (chr)
            {
                case '\r':
                    newSibling_Click(this,EventArgs.Empty);
                    break;
                case ' ':
                    // Space folds or unfolds the selected node.
                    mapView.CurrentTreeNode.Toggle();
                    break;
                case 'I':
                    newChildMenu_Click(this,EventArgs.Empty);
                    break;
                case 'E':
                    editMenu_Click(this,EventArgs.Empty);
                    break;
                case 'D':
                    deleteMenu_Click(this,EventArgs.Empty);
                    break;
                default:
                    break;
            }
		}

		/// <summary>
		/// Editing started from the view always uses the single-line editor.
		/// </summary>
		private void mapView_NodeEdit(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
            editMenu_Click(this,EventArgs.Empty);
		}

		/// <summary>
		/// A node with no icon data gets a new icon object before its icon name is set from the
		/// chosen index.
		/// </summary>
		private void iconSelectorForm1_IconSelected(object sender, System.EventArgs e)
		{
            if(_MindMap.CurrentMapNode.Icon == null)
            {
                _MindMap.CurrentMapNode.Icon = new MindMapIcon();
            }

            _MindMap.CurrentMapNode.Icon.Icon = 
                mapView.getIconString(iconSelectorForm1.SelectedIconIndex);
		}

		/// <summary>
		/// An empty search does nothing and shows no message.
		/// </summary>
		private void findForm_TextToFindEntered(object sender, System.EventArgs e)
		{
            if(findForm.Text == "")
            {
                return;
            }

            // The search starts from the view's current node, which is why the failure message
            // names that node.
            TreeNode foundNode = mapView.findNode(findForm.Text);

            if(foundNode != null)
            {
                _MindMap.CurrentMapNode = (MindMapNode)foundNode.Tag;
                mapView.CurrentTreeNode = foundNode;
                mapView.Focus();
            }
            else
            {
                MessageBox.Show(
                        "No \"" + findForm.Text 
                        + "\" found from \"" + mapView.CurrentTreeNode.Text + "\".", 
                            "Search Failed"	, 
                            MessageBoxButtons.OK, 
                            MessageBoxIcon.Asterisk, 
                            MessageBoxDefaultButton.Button1);
            }
		}

        #region PRIVATE METHODS
        /// <summary>
        /// The window title follows the text of the node passed with the load event.
        /// </summary>
        private void MindMap_MindMapLoaded(object sender, MindMapEventArgs e)
        {
            this.Text = e.MapNode.Text;
        }

        private void MindMap_CurrentMapNodeChanged(object sender, MindMapEventArgs e)
        {
            // do nothing
        }

        /// <summary>
        /// Shows the splash first and pumps pending messages so it paints before the slow loading
        /// steps; the form stays disabled until the Load handler finishes.
        /// </summary>
        private void initAndShowSplashScreen()
        {
            _SplashForm = new SplashForm();
            _SplashForm.Owner = this;
            _SplashForm.Show();
            Application.DoEvents();

            this.Enabled = false;
            _SplashForm.Version = VERSION;

            _SplashForm.Message = "Loading recent files list...";
            _recentFileManager = new RecentFileManager();
            
            _SplashForm.Message = "Loading node styles...";
            _NodeStyleManager = NodeStyleManager.Load();
            
            _SplashForm.Message = "Loading map...";
            // The map must exist before InitializeComponent and the Load handler, which hand it to
            // the view and the editor.
            _MindMap = new MindMap();

            InitializeComponent();
        }

        /// <summary>
        /// Calling this while the editor is already open switches its mode but keeps the text typed
        /// so far. Example: typing "abc" in single-line mode and then choosing Edit Long Node
        /// reopens the editor as multiline still holding "abc".
        /// </summary>
        private void editNodeText(bool multiline)
        {
            String s = "";
            if(this.nodeTextEditor.Visible)
            {
                nodeTextEditor.Hide();
                s = nodeTextEditor.Text;
            }

            this.nodeTextEditor.Show(_MindMap.CurrentMapNode,multiline);

            // With no text carried over, the editor keeps the text taken from the node by Show.
            if (s != "")
            {
                this.nodeTextEditor.Text = s;
            }
        }

        /// <summary>
        /// The main-menu and context-menu style submenus are kept identical by building both the
        /// same way.
        /// </summary>
        private void reloadStyleMenus()
        {
            reloadStyleMenu(this.styleMenu);
            reloadStyleMenu(this.physicalStyleContextMenu);
        }

        private void reloadStyleMenu(MenuItem parentMenu)
        {
            // Clearing first lets this run again after styles change without duplicating items.
            parentMenu.MenuItems.Clear();

            MenuItem newItem = new MenuItem();
            newItem.Text = "Manage Patterns...";
            newItem.Click += new EventHandler(this.managePatternMenu_Click);
            parentMenu.MenuItems.Add(newItem);

            newItem = new MenuItem();
            newItem.Text = "-";
            parentMenu.MenuItems.Add(newItem);

            // One item per style key, in the order the manager's map gives them.
            foreach (KeyValuePair<string, NodeStyle> pair in _NodeStyleManager.NodeStyleMap)
            {
                newItem = new MenuItem();
                newItem.Text = pair.Key;
                newItem.Click += new EventHandler(this.nodeStyle_Click);
                parentMenu.MenuItems.Add(newItem);
            }
        }

        /// <summary>
        /// Load errors are shown in a message box rather than thrown, so callers go on as if the
        /// open had completed.
        /// </summary>
        private void openFile(String fileName)
        {
            try
            {
                _MindMap.Load(fileName);
            }
            catch (Exception ex)
            {
 
                MessageBox.Show(ex.Message, 
                            "Fail to open file"	, 
                            MessageBoxButtons.OK, 
                            MessageBoxIcon.Asterisk, 
                            MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Commits the note first so unsaved note edits count toward IsDirty. Returns No when
        /// nothing is dirty. Callers abort only on Cancel, so Yes and No both let them go on; a
        /// Save As cancelled after Yes gives Cancel.
        /// </summary>
        private DialogResult saveIfDirty()
        {
            mapView.CommitNoteIfDirty();
            
            if (_MindMap.IsDirty)
            {
                DialogResult result = MessageBox.Show("Save Changes?", 
                            "Unsaved Changes"	, 
                            MessageBoxButtons.YesNoCancel, 
                            MessageBoxIcon.Question, 
                            MessageBoxDefaultButton.Button1);
                
                if(result == DialogResult.Yes)
                {
                    // A new map has no file name yet, so Yes goes through Save As.
                    if(_MindMap.IsNew())
                    {
                        saveAsMenu_Click(this, EventArgs.Empty);

                        // A cancelled Save As leaves the map unnamed and unsaved, so the caller
                        // stays.
                        if(_MindMap.IsNew())
                        {
                            return DialogResult.Cancel;
                        }
                    }
                    else
                    {
                        saveMenu_Click(this, EventArgs.Empty);
                    }
                }

                // Yes or No here; Cancel is passed through unchanged, so the caller stops.
                return result;
            }            

            return DialogResult.No;
        }
        #endregion
    }
}
