/*
 * Shows a MindMap as a TreeView and keeps both in step in two directions. Map events rebuild the
 * whole tree, re-sync the branches near a moved node, or refresh node looks. Tree events push
 * selection and folding back to the map. Each tree node is found through _TreeNodes, and _Updating
 * keeps the view's own tree changes from being written back to the map. The note window holds the
 * current node's note as plain text, converted from and to HTML. The note is committed before the
 * selection moves or the lower window changes.
 */
using System;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Collections.Generic;

namespace PocketFreemind
{
    /// <summary>
    /// Shows a mind map as a tree and keeps the tree's selection and the map's in step. Below the
    /// tree a text window (the current node's whole text) or a note window (its note) can share
    /// the height.
    /// </summary>
    public class MindMapView : System.Windows.Forms.UserControl
    {
        // FreeMind's icon names by the icon selector's image index; the name of image 64 is not
        // known.
        private static readonly string[] ICON_NAMES = {
            "blank", "Mail", "attach", "back", "bell", "bookmark", "broken-line", "button_cancel",
            "button_ok", "calendar", "clanbomber", "clock", "closed", "decrypted", "desktop_new",
            "down", "edit", "encrypted", "family", "fema", "female1", "female2", "flag",
            "flag-black", "flag-blue", "flag-green", "flag-orange", "flag-pink", "flag-yellow",
            "folder", "forward", "freemind_butterfly", "full-0", "full-1", "full-2", "full-3",
            "full-4", "full-5", "full-6", "full-7", "full-8", "full-9", "go", "gohome", "group",
            "help", "hourglass", "idea", "info", "kaddressbook", "kmail", "knotify", "korn",
            "ksmiletris", "launch", "licq", "list", "male1", "male2", "messagebox_warning",
            "password", "pencil", "penguin", "prepare", null, "smiley-angry", "smiley-neutral",
            "smiley-oh", "smily_bad", "stop", "stop-sign", "up", "wizard", "xmag", "yes" };

        // Share of the height the tree keeps while a window is shown below it.
        private const double TREE_RATIO = 0.6;

        private System.Windows.Forms.TreeView treeView;
        private System.Windows.Forms.TextBox textWindow;
        private System.Windows.Forms.TextBox noteWindow;
        private System.Windows.Forms.ImageList iconImageList;
        private ContextMenu _NodeContextMenu;

        private MindMap _MindMap;
        /// <summary>
        /// Each map node's tree node. createTreeNode adds entries, and only a map load clears them.
        /// A tree node removed by syncChildren keeps its entry, so lookups also check that the node
        /// still belongs to treeView.
        /// </summary>
        private Dictionary<MindMapNode, TreeNode> _TreeNodes = new Dictionary<MindMapNode, TreeNode>();
        // True while the view itself changes the tree, so those changes are not fed back to the map.
        private bool _Updating = false;
        // The node whose note the note window holds, and whether the user has changed it.
        private MindMapNode _NoteNode;
        /// <summary>
        /// Set by noteWindow_TextChanged. Cleared when a note is loaded or committed.
        /// </summary>
        private bool _NoteDirty = false;
        /// <summary>
        /// True while refreshWindows fills the note window, so that text change is not taken as a
        /// user edit.
        /// </summary>
        private bool _LoadingNote = false;

        /// <summary>
        /// Raised on a node double-click with the clicked tree node.
        /// </summary>
        public event TreeViewEventHandler NodeEdit;

        public MindMapView()
        {
            InitializeComponent();
        }

        #region Properties
        public MindMap MindMap
        {
            // There is no getter. PostInit reads _MindMap at once, so this must be set before
            // PostInit runs.
            set { _MindMap = value; }
        }

        public ContextMenu NodeContextMenu
        {
            get { return _NodeContextMenu; }
            set { _NodeContextMenu = value; }
        }

        /// <summary>
        /// The selected tree node; its Tag is its MindMapNode.
        /// </summary>
        public TreeNode CurrentTreeNode
        {
            get { return treeView.SelectedNode; }
            set
            {
                // Selecting raises AfterSelect, which makes this node the map's current node
                // unless the view is updating or it already is.
                treeView.SelectedNode = value;
                if (value != null)
                {
                    value.EnsureVisible();
                }
            }
        }

        /// <summary>
        /// Reads and writes the note window's selection only, never the text window's.
        /// </summary>
        public string SelectedText
        {
            get { return noteWindow.SelectedText; }
            set { noteWindow.SelectedText = value; }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Shows the map and follows its events; called once after MindMap is set.
        /// </summary>
        public void PostInit()
        {
            // The map is loaded before the handlers are attached, so the tree is built once by
            // calling the handler directly. Later loads come through the event.
            MindMap_MapLoaded(this, new MindMapEventArgs(_MindMap.RootNode));
            _MindMap.MapLoaded += new EventHandler<MindMapEventArgs>(this.MindMap_MapLoaded);
            _MindMap.CurrentMapNodeChanged += new EventHandler<MindMapEventArgs>(this.MindMap_CurrentMapNodeChanged);
            // Every add, delete and move event goes to one handler, which re-syncs only the
            // affected branches.
            _MindMap.ChildAdded += new EventHandler<MindMapEventArgs>(this.MindMap_StructureChanged);
            _MindMap.SiblingAdded += new EventHandler<MindMapEventArgs>(this.MindMap_StructureChanged);
            _MindMap.NodeDeleted += new EventHandler<MindMapEventArgs>(this.MindMap_StructureChanged);
            _MindMap.MovedToRoot += new EventHandler<MindMapEventArgs>(this.MindMap_StructureChanged);
            _MindMap.NodeMovedUp += new EventHandler<MindMapEventArgs>(this.MindMap_StructureChanged);
            _MindMap.NodeMovedDown += new EventHandler<MindMapEventArgs>(this.MindMap_StructureChanged);
            _MindMap.NodeMovedLeft += new EventHandler<MindMapEventArgs>(this.MindMap_StructureChanged);
            _MindMap.NodeMovedRight += new EventHandler<MindMapEventArgs>(this.MindMap_StructureChanged);
            // Changes to text, icon, colour or bold only restyle tree nodes and refresh the
            // windows.
            _MindMap.NodeTextEdited += new EventHandler<MindMapEventArgs>(this.MindMap_NodeChanged);
            _MindMap.NodeIconChanged += new EventHandler<MindMapEventArgs>(this.MindMap_NodeChanged);
            _MindMap.NodeColorChanged += new EventHandler<MindMapEventArgs>(this.MindMap_NodeChanged);
            _MindMap.NodeBackColorChanged += new EventHandler<MindMapEventArgs>(this.MindMap_NodeChanged);
            _MindMap.NodeBoldChanged += new EventHandler<MindMapEventArgs>(this.MindMap_NodeChanged);
        }

        public string getIconString(int imageIndex)
        {
            // The index goes straight into ICON_NAMES. An index outside the table throws, and
            // index 64 returns null.
            return ICON_NAMES[imageIndex];
        }

        public void BeginUpdate()
        {
            treeView.BeginUpdate();
        }

        public void EndUpdate()
        {
            treeView.EndUpdate();
        }

        /// <summary>
        /// Hides Control.Focus, so a call through a MindMapView reference focuses the tree and not
        /// the user control itself.
        /// </summary>
        public new bool Focus()
        {
            return treeView.Focus();
        }

        /// <summary>
        /// The first node at or after the current one, in document order, whose text holds the
        /// string; null if none.
        /// </summary>
        public TreeNode findNode(string text)
        {
            // The search starts at the current node itself, so a match there is returned again. It
            // ends at the last node and does not wrap.
            return find(text, CurrentTreeNode);
        }

        public TreeNode findNext(string text)
        {
            // Starts one node after the current one, so repeated calls step from match to match.
            return find(text, nextNode(CurrentTreeNode));
        }

        /// <summary>
        /// Opens the shallowest closed branches below the current node.
        /// </summary>
        public void unfoldOneLevel()
        {
            changeOneLevel(true);
        }

        /// <summary>
        /// Closes the deepest open branches below the current node.
        /// </summary>
        public void foldOneLevel()
        {
            changeOneLevel(false);
        }

        /// <summary>
        /// The tree keeps the given share of the height; the shown window below it takes the rest.
        /// The height offered is bounded by the view's own.
        /// </summary>
        public void showNodeWindow(bool show, double ratio, int height)
        {
            // Example: height 300, client height 400, ratio 0.6. Total is 300, the window gets 300
            // - 180 = 120, and the docked tree fills the rest. A ratio of 1.0 gives the windows 0.
            int total = Math.Min(height, ClientSize.Height);
            // Both windows get the same height, so switching between them keeps the layout.
            textWindow.Height = noteWindow.Height = total - (int)(total * ratio);
            if (!show)
            {
                // Hiding makes both windows invisible, whichever one was shown.
                textWindow.Visible = noteWindow.Visible = false;
            }
        }

        public void showTextWindow(bool show, int height)
        {
            noteWindow.Visible = false;
            textWindow.Visible = show;
            showNodeWindow(show, TREE_RATIO, height);
        }

        public void showNoteWindow(bool show, int height)
        {
            // Runs before the note window can be hidden, so typed note text reaches its node.
            CommitNoteIfDirty();
            textWindow.Visible = false;
            noteWindow.Visible = show;
            showNodeWindow(show, TREE_RATIO, height);
        }

        public bool isEditingNote()
        {
            // True only while the note window is shown and has the focus.
            return noteWindow.Visible && noteWindow.Focused;
        }

        public void SelectAll()
        {
            noteWindow.SelectAll();
        }

        /// <summary>
        /// Writes changed note text back to the node it was loaded from, as NOTE rich content.
        /// </summary>
        public void CommitNoteIfDirty()
        {
            // Does nothing when no edit was made or no node's note is loaded.
            if (!_NoteDirty || _NoteNode == null)
            {
                return;
            }
            // Cleared first, so a second call writes nothing until the text changes again.
            _NoteDirty = false;

            if (_NoteNode.RichContent == null)
            {
                _NoteNode.RichContent = new MindMapRichContent();
            }
            // Whitespace-only text is stored as an empty string.
            _NoteNode.RichContent.Content = textToNote(noteWindow.Text);
            // Marks the map as changed so a later save prompt sees the note edit.
            _MindMap.IsDirty = true;
        }
        #endregion

        #region Map event handlers
        private void MindMap_MapLoaded(object sender, MindMapEventArgs e)
        {
            // Rebuilding fires AfterExpand and possibly AfterSelect. With _Updating set, those do
            // not write folding or selection back to the map.
            _Updating = true;
            treeView.BeginUpdate();
            // Both are cleared, so the dictionary holds only the new map's nodes.
            treeView.Nodes.Clear();
            _TreeNodes.Clear();
            TreeNode root = createTreeNode(_MindMap.RootNode);
            treeView.Nodes.Add(root);
            applyFolding(root);
            treeView.EndUpdate();
            _Updating = false;
            // Runs after _Updating is cleared. The resulting AfterSelect finds the map already on
            // this node and writes nothing.
            selectCurrent();
            refreshWindows();
        }

        private void MindMap_CurrentMapNodeChanged(object sender, MindMapEventArgs e)
        {
            // Must come before refreshWindows. _NoteNode and the note window still hold the
            // previous node, so the pending edit goes to that node before the new note is loaded.
            CommitNoteIfDirty();
            selectCurrent();
            refreshWindows();
        }

        /// <summary>
        /// A node was added, deleted or moved. The branches that can have changed are brought in
        /// line with the map: the node's old and new parents and the node itself, which holds the
        /// deleted node when the selection fell back to the parent.
        /// </summary>
        private void MindMap_StructureChanged(object sender, MindMapEventArgs e)
        {
            TreeNode treeNode;
            _Updating = true;
            treeView.BeginUpdate();
            // The tree node may still sit under its old parent. Re-syncing that parent removes or
            // reorders it there.
            if (_TreeNodes.TryGetValue(e.MapNode, out treeNode) && treeNode.Parent != null)
            {
                syncChildren(treeNode.Parent);
            }
            // The new parent comes from the map, not the tree, so a node moved across branches is
            // inserted in its new place.
            if (e.MapNode.Parent != null)
            {
                syncChildren(_TreeNodes[(MindMapNode)e.MapNode.Parent]);
            }
            // The node's own children. The new-parent sync above may already have moved it.
            if (_TreeNodes.TryGetValue(e.MapNode, out treeNode))
            {
                syncChildren(treeNode);
            }
            treeView.EndUpdate();
            _Updating = false;
            // The structure changed but the node's text did not, so only the selection is restored
            // and the windows are left as they are.
            selectCurrent();
        }

        /// <summary>
        /// The event names the map's current node, which need not be the node that changed, so
        /// every tree node is checked.
        /// </summary>
        private void MindMap_NodeChanged(object sender, MindMapEventArgs e)
        {
            foreach (TreeNode treeNode in _TreeNodes.Values)
            {
                // Skips stale dictionary entries whose tree nodes were removed from the tree.
                if (treeNode.TreeView == treeView)
                {
                    updateTreeNode(treeNode);
                }
            }
            refreshWindows();
        }
        #endregion

        #region Tree event handlers
        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Skips changes made while the view updates itself, and changes that come from the
            // map's own selection, so the assignment cannot loop back. Tag is compared by
            // reference.
            if (!_Updating && e.Node != null && _MindMap.CurrentMapNode != e.Node.Tag)
            {
                _MindMap.CurrentMapNode = (MindMapNode)e.Node.Tag;
            }
        }

        private void treeView_AfterExpand(object sender, TreeViewEventArgs e)
        {
            setFolded(e.Node, false);
        }

        private void treeView_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            setFolded(e.Node, true);
        }

        private void treeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (NodeEdit != null)
            {
                NodeEdit(this, new TreeViewEventArgs(e.Node));
            }
        }

        /// <summary>
        /// The node under the pointer becomes the current one before its menu shows.
        /// </summary>
        private void treeView_MouseUp(object sender, MouseEventArgs e)
        {
            // Only a right click on a node opens the menu.
            TreeNode treeNode = treeView.GetNodeAt(e.X, e.Y);
            if (e.Button == MouseButtons.Right && treeNode != null && _NodeContextMenu != null)
            {
                // Selecting first moves the map's current node there through AfterSelect, so menu
                // commands act on the clicked node.
                CurrentTreeNode = treeNode;
                _NodeContextMenu.Show(treeView, new Point(e.X, e.Y));
            }
        }

        private void treeView_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Raises the tree's key presses as this control's own KeyPress, so handlers attached
            // to the view receive them.
            OnKeyPress(e);
        }

        private void noteWindow_TextChanged(object sender, EventArgs e)
        {
            if (!_LoadingNote)
            {
                _NoteDirty = true;
            }
        }
        #endregion

        #region Private methods
        private TreeNode createTreeNode(MindMapNode mapNode)
        {
            TreeNode treeNode = new TreeNode();
            treeNode.Tag = mapNode;
            // Registered before its children are built, in the same recursive pass. Only
            // MindMapNode items become tree nodes. Other items in Items are skipped.
            _TreeNodes[mapNode] = treeNode;
            updateTreeNode(treeNode);
            foreach (MindMapItemBase item in mapNode.Items)
            {
                if (item is MindMapNode)
                {
                    treeNode.Nodes.Add(createTreeNode((MindMapNode)item));
                }
            }
            return treeNode;
        }

        private void updateTreeNode(TreeNode treeNode)
        {
            MindMapNode mapNode = (MindMapNode)treeNode.Tag;
            bool bold = (mapNode.Font != null && mapNode.Font.bold);
            // An icon name that is not in the table shows image 0.
            int imageIndex = (mapNode.Icon != null ? Math.Max(0, Array.IndexOf(ICON_NAMES, mapNode.Icon.Icon)) : 0);

            // Each property is written only when it differs, so a restyle of all nodes touches
            // only the ones that changed.
            if (treeNode.Text != mapNode.Text)
            {
                treeNode.Text = mapNode.Text;
            }
            if (treeNode.ForeColor != mapNode.Color)
            {
                treeNode.ForeColor = mapNode.Color;
            }
            if (treeNode.BackColor != mapNode.BackColor)
            {
                treeNode.BackColor = mapNode.BackColor;
            }
            // A non-null NodeFont stands for bold. Non-bold nodes get null and use the tree's
            // font.
            if ((treeNode.NodeFont != null) != bold)
            {
                treeNode.NodeFont = (bold ? new Font(treeView.Font, FontStyle.Bold) : null);
            }
            if (treeNode.ImageIndex != imageIndex)
            {
                // Both indexes are set the same so the icon does not change when the node is
                // selected.
                treeNode.ImageIndex = treeNode.SelectedImageIndex = imageIndex;
            }
        }

        /// <summary>
        /// Makes a tree node's children match its map node's child nodes, reusing the tree nodes
        /// that already stand for them.
        /// </summary>
        private void syncChildren(TreeNode treeNode)
        {
            List<MindMapNode> children = new List<MindMapNode>();
            foreach (MindMapItemBase item in ((MindMapNode)treeNode.Tag).Items)
            {
                if (item is MindMapNode)
                {
                    children.Add((MindMapNode)item);
                }
            }

            // Walks backwards so RemoveAt does not shift indexes not yet visited.
            for (int i = treeNode.Nodes.Count - 1; i >= 0; i--)
            {
                if (!children.Contains((MindMapNode)treeNode.Nodes[i].Tag))
                {
                    treeNode.Nodes.RemoveAt(i);
                }
            }

            // Example: the tree has [A,B,C] and the map has [B,A,C]. At i=0, B is not in place, so
            // it is removed and inserted at 0, giving [B,A,C]. At i=1 and i=2 the nodes already
            // match.
            for (int i = 0; i < children.Count; i++)
            {
                TreeNode child;
                // A node moved from another branch is found here and reused, keeping its subtree
                // and expansion.
                bool created = !_TreeNodes.TryGetValue(children[i], out child);
                if (created)
                {
                    child = createTreeNode(children[i]);
                }
                if (i < treeNode.Nodes.Count && treeNode.Nodes[i] == child)
                {
                    continue;
                }
                // A TreeNode can be in only one collection, so a reused node is detached from its
                // old place first.
                if (child.Parent != null)
                {
                    child.Remove();
                }
                treeNode.Nodes.Insert(i, child);
                // Only new nodes take their folding from the map. Reused ones keep their current
                // expansion.
                if (created)
                {
                    applyFolding(child);
                }
            }
        }

        /// <summary>
        /// Opens every branch whose node is not folded.
        /// </summary>
        private void applyFolding(TreeNode treeNode)
        {
            // Leaves are never expanded. The recursion also runs below folded nodes, so their
            // descendants' state is set before they are opened.
            if (treeNode.Nodes.Count > 0 && !((MindMapNode)treeNode.Tag).Folded)
            {
                treeNode.Expand();
            }
            foreach (TreeNode child in treeNode.Nodes)
            {
                applyFolding(child);
            }
        }

        private void setFolded(TreeNode treeNode, bool folded)
        {
            MindMapNode mapNode = (MindMapNode)treeNode.Tag;
            // Folding is not written during a rebuild, nor for a node without children. It is
            // written only when it really changes.
            if (!_Updating && treeNode.Nodes.Count > 0 && mapNode.Folded != folded)
            {
                mapNode.Folded = folded;
            }
        }

        /// <summary>
        /// Selects the map's current node in the tree, opening the branches above it.
        /// </summary>
        private void selectCurrent()
        {
            TreeNode treeNode;
            // Needs a current node that has a tree node still in this tree, not a stale entry.
            if (_MindMap.CurrentMapNode != null
                && _TreeNodes.TryGetValue(_MindMap.CurrentMapNode, out treeNode)
                && treeNode.TreeView == treeView)
            {
                if (treeView.SelectedNode != treeNode)
                {
                    treeView.SelectedNode = treeNode;
                }
                // Opens the ancestors and scrolls, even when the node was already selected.
                treeNode.EnsureVisible();
            }
        }

        private void refreshWindows()
        {
            MindMapNode mapNode = _MindMap.CurrentMapNode;
            // The text window is always refreshed. The note window reloads only when the current
            // node changes, so a restyle of that node keeps unsaved note edits.
            textWindow.Text = (mapNode != null ? mapNode.Text : "");
            if (mapNode != _NoteNode)
            {
                _NoteNode = mapNode;
                _LoadingNote = true;
                noteWindow.Text = (mapNode != null ? noteToText(mapNode.RichContent) : "");
                _LoadingNote = false;
                _NoteDirty = false;
            }
        }

        private void changeOneLevel(bool unfold)
        {
            List<TreeNode> branches = new List<TreeNode>();
            List<int> depths = new List<int>();
            // Example: the current node is expanded (depth 0), child A is expanded (depth 1),
            // child B is collapsed (depth 1), and A's child C is collapsed (depth 2). Unfold picks
            // the least depth among collapsed branches, 1, and opens B. Fold picks the greatest
            // depth among expanded branches, 1, and closes A.
            collectBranches(CurrentTreeNode, 0, branches, depths);

            // When nothing qualifies, level stays at int.MaxValue or -1. No depth equals that, so
            // nothing changes.
            int level = (unfold ? int.MaxValue : -1);
            for (int i = 0; i < branches.Count; i++)
            {
                if (branches[i].IsExpanded != unfold)
                {
                    level = (unfold ? Math.Min(level, depths[i]) : Math.Max(level, depths[i]));
                }
            }
            for (int i = 0; i < branches.Count; i++)
            {
                if (depths[i] == level && branches[i].IsExpanded != unfold)
                {
                    if (unfold)
                    {
                        branches[i].Expand();
                    }
                    else
                    {
                        branches[i].Collapse();
                    }
                }
            }
        }

        /// <summary>
        /// The nodes with children that can be seen from the given one, with their depth below it.
        /// </summary>
        private static void collectBranches(TreeNode treeNode, int depth, List<TreeNode> branches, List<int> depths)
        {
            // A null start, for example when nothing is selected, or a leaf adds nothing. Children
            // of collapsed branches are not visited.
            if (treeNode == null || treeNode.Nodes.Count == 0)
            {
                return;
            }
            branches.Add(treeNode);
            depths.Add(depth);
            if (treeNode.IsExpanded)
            {
                foreach (TreeNode child in treeNode.Nodes)
                {
                    collectBranches(child, depth + 1, branches, depths);
                }
            }
        }

        private static TreeNode find(string text, TreeNode from)
        {
            for (TreeNode treeNode = from; treeNode != null; treeNode = nextNode(treeNode))
            {
                // string.Contains is case-sensitive and ordinal. An empty string matches the first
                // node visited.
                if (treeNode.Text.Contains(text))
                {
                    return treeNode;
                }
            }
            return null;
        }

        /// <summary>
        /// The node after the given one in document order.
        /// </summary>
        private static TreeNode nextNode(TreeNode treeNode)
        {
            if (treeNode == null)
            {
                return null;
            }
            // Pre-order: first the first child. Otherwise it climbs until an ancestor has a next
            // sibling. After the last node it returns null.
            if (treeNode.Nodes.Count > 0)
            {
                return treeNode.Nodes[0];
            }
            while (treeNode != null && treeNode.NextNode == null)
            {
                treeNode = treeNode.Parent;
            }
            return (treeNode != null ? treeNode.NextNode : null);
        }

        /// <summary>
        /// A note's HTML as plain text: tags dropped, entities decoded, a line for each paragraph
        /// or line break.
        /// </summary>
        private static string noteToText(MindMapRichContent content)
        {
            // A missing note or content of another type shows as empty.
            if (content == null || content.Type != "NOTE")
            {
                return "";
            }
            // Removes the head with its title and styles, so their text does not show.
            string html = Regex.Replace(content.Content, "<head.*?</head>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            // Collapses all whitespace, including the file's own newlines, so only markup decides
            // the line breaks.
            html = Regex.Replace(html, @"\s+", " ");
            // Only opening tags become breaks. The \b keeps <pre> from matching p. Closing tags
            // are dropped by the next step.
            html = Regex.Replace(html, @"<(p|br|div|li|tr)\b[^>]*>", "\n", RegexOptions.IgnoreCase);
            html = Regex.Replace(html, "<[^>]*>", "");
            string[] lines = html.Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                // Trimmed before decoding, so an &nbsp; kept at a line's edge survives.
                lines[i] = System.Net.WebUtility.HtmlDecode(lines[i].Trim());
            }
            // Example: <p>a &amp; b</p><p>c</p> gives the lines "", "a &amp; b" and "c", which
            // decode and join to "a & b\r\nc" after the leading break is trimmed.
            return string.Join("\r\n", lines).Trim('\r', '\n');
        }

        /// <summary>
        /// Plain text as a note's HTML, a paragraph for each line; empty text gives no note.
        /// </summary>
        private static string textToNote(string text)
        {
            if (text.Trim() == "")
            {
                return "";
            }
            StringBuilder html = new StringBuilder("<html><head></head><body>");
            // CRLF is normalized first, so a line does not keep a stray \r.
            foreach (string line in text.Replace("\r\n", "\n").Split('\n'))
            {
                html.Append("<p>");
                // The & is escaped first, so the &lt; and &gt; added after it are not escaped
                // again. Example: a<b becomes a&lt;b, which noteToText decodes back to a<b.
                html.Append(line.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;"));
                html.Append("</p>");
            }
            html.Append("</body></html>");
            return html.ToString();
        }

        /// <summary>
        /// Images come from the icon selector form's resources, one per ICON_NAMES entry, named
        /// "resource", then "resource1", "resource2" and so on. Image index and name index
        /// therefore agree. The tree fills the control, and both windows dock at the bottom, hidden
        /// at first. The text window is read-only, and only the note window accepts Enter and
        /// reports changes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pocketFreemind.IconSelectorForm));
            this.treeView = new System.Windows.Forms.TreeView();
            this.textWindow = new System.Windows.Forms.TextBox();
            this.noteWindow = new System.Windows.Forms.TextBox();
            this.iconImageList = new System.Windows.Forms.ImageList();
            this.SuspendLayout();
            // 
            // iconImageList: the icon selector's own images
            // 
            for (int i = 0; i < ICON_NAMES.Length; i++)
            {
                this.iconImageList.Images.Add((Image)resources.GetObject(i == 0 ? "resource" : "resource" + i));
            }
            // 
            // treeView
            // 
            this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView.HideSelection = false;
            this.treeView.ImageList = this.iconImageList;
            this.treeView.Name = "treeView";
            this.treeView.TabIndex = 0;
            this.treeView.AfterSelect += new TreeViewEventHandler(this.treeView_AfterSelect);
            this.treeView.AfterExpand += new TreeViewEventHandler(this.treeView_AfterExpand);
            this.treeView.AfterCollapse += new TreeViewEventHandler(this.treeView_AfterCollapse);
            this.treeView.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.treeView_NodeMouseDoubleClick);
            this.treeView.MouseUp += new MouseEventHandler(this.treeView_MouseUp);
            this.treeView.KeyPress += new KeyPressEventHandler(this.treeView_KeyPress);
            // 
            // textWindow
            // 
            this.textWindow.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textWindow.Multiline = true;
            this.textWindow.Name = "textWindow";
            this.textWindow.ReadOnly = true;
            this.textWindow.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textWindow.TabIndex = 1;
            this.textWindow.Visible = false;
            // 
            // noteWindow
            // 
            this.noteWindow.AcceptsReturn = true;
            this.noteWindow.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.noteWindow.Multiline = true;
            this.noteWindow.Name = "noteWindow";
            this.noteWindow.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.noteWindow.TabIndex = 2;
            this.noteWindow.Visible = false;
            this.noteWindow.TextChanged += new EventHandler(this.noteWindow_TextChanged);
            // 
            // MindMapView
            // 
            this.Controls.Add(this.treeView);
            this.Controls.Add(this.textWindow);
            this.Controls.Add(this.noteWindow);
            this.Name = "MindMapView";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
