/*
 * Holds one editable mind map document: a tree of MindMapNode objects under RootNode, a selected
 * node in CurrentMapNode, a file name and a dirty flag. Load parses a file into that tree, and
 * Save writes it back through the XML routines inherited from MindMapItemBase. Each editing
 * command acts on the selected node and relinks the sibling chain through RemoveNode, InsertNode
 * and the static AddChild. It then updates the selection, raises its own event and marks the map
 * dirty. The constructor registers the map in a static field shared by all items, and fonts and
 * icons use that field to report their changes back to it.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Runtime.CompilerServices;

namespace PocketFreemind
{
    /// <summary>
    /// Event data carrying the one node an event is about, which for the editing commands is the
    /// selection after the change.
    /// </summary>
    public class MindMapEventArgs : EventArgs
    {
        public readonly MindMapNode MapNode;

        public MindMapEventArgs(MindMapNode theMapNode)
        {
            MapNode = theMapNode;
        }
    }

    /// <summary>
    /// Defines a mind map document.
    /// </summary>
    public class MindMap : MindMapItemBase
    {
        /// <summary>
        /// Written as an XML comment right after the map's start tag and attributes on every save.
        /// </summary>
        private const string XML_COMMENT = "FreeMind(http://freemind.sourceforge.net)-compatible file, made with PocketFreemind(http://pocketfreemind.example/)";

        /// <summary>
        /// Set by edits through IsDirty and cleared again by New, Load and Save.
        /// </summary>
        private bool _IsDirty = false;

        /// <summary>
        /// Replaced by New, and by Load when the file holds a map element with a node child;
        /// otherwise Load keeps the previous tree.
        /// </summary>
        private MindMapNode _RootNode;

        /// <summary>
        /// Every editing command reads its target from here, so it must not be null when one of
        /// them runs.
        /// </summary>
        private MindMapNode _CurrentMapNode;

        private string _FileName = "";

        /// <summary>
        /// ParentMap is static, so the map constructed last is the one every font and icon reports
        /// to, even items belonging to another map.
        /// </summary>
        public MindMap()
        {
            MindMapItemBase.ParentMap = this;
            // New raises CurrentMapNodeChanged and MapLoaded, but no handler can be attached while
            // the constructor is still running.
            this.New();
        }

        #region Properties

        public string Version
        {
            get
            {
                // GetAttribute returns an empty string for a missing key.
                string ret_val = this.GetAttribute("version");
                // Reading the version of a map that has none stores the default, so the next Save
                // writes that attribute even if nothing else changed.
                if (ret_val.Equals(string.Empty))
                {
                    ret_val = "0.9.0_Beta_8";//版本啊
                    this.SetAttribute("version", ret_val);
                }
                return ret_val;
            }
            set
            {
                this.SetAttribute("version", value);
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Adding and removing handlers is serialized on the map instance by the Synchronized
        /// accessors, and every event below follows the same pattern; raising an event reads the
        /// backing field without that lock.
        /// </summary>
        public event EventHandler<MindMapEventArgs> MapLoaded
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnMapLoaded += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnMapLoaded -= value;
            }
        }

        public event EventHandler<MindMapEventArgs> ChildAdded
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnChildAdded += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnChildAdded -= value;
            }
        }
        public event EventHandler<MindMapEventArgs> SiblingAdded
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnSiblingAdded += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnSiblingAdded -= value;
            }
        }
        public event EventHandler<MindMapEventArgs> NodeDeleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnNodeDeleted += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnNodeDeleted -= value;
            }
        }
        public event EventHandler<MindMapEventArgs> MovedToRoot
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnMovedToRoot += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnMovedToRoot -= value;
            }
        }
        public event EventHandler<MindMapEventArgs> NodeMovedUp
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnNodeMovedUp += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnNodeMovedUp -= value;
            }
        }
        public event EventHandler<MindMapEventArgs> NodeMovedDown
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnNodeMovedDown += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnNodeMovedDown -= value;
            }
        }
        public event EventHandler<MindMapEventArgs> NodeMovedLeft
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnNodeMovedLeft += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnNodeMovedLeft -= value;
            }
        }
        public event EventHandler<MindMapEventArgs> NodeMovedRight
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnNodeMovedRight += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnNodeMovedRight -= value;
            }
        }
        public event EventHandler<MindMapEventArgs> CurrentMapNodeChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnCurrentMapNodeChanged += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnCurrentMapNodeChanged -= value;
            }
        }
        public event EventHandler<MindMapEventArgs> NodeTextEdited
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnNodeTextEdited += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnNodeTextEdited -= value;
            }
        }
        public event EventHandler<MindMapEventArgs> NodeIconChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnNodeIconChanged += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnNodeIconChanged -= value;
            }
        }
        public event EventHandler<MindMapEventArgs> NodeColorChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnNodeColorChanged += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnNodeColorChanged -= value;
            }
        }
        public event EventHandler<MindMapEventArgs> NodeBackColorChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnNodeBackColorChanged += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnNodeBackColorChanged -= value;
            }
        }
        public event EventHandler<MindMapEventArgs> NodeBoldChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnNodeBoldChanged += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnNodeBoldChanged -= value;
            }
        }

        #endregion
        public string FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }
        #region Properties

        /// <summary>
        /// FileName is empty only for a map from New that has not been saved yet, because Load and
        /// Save(filename) both set it, unless the property is set directly.
        /// </summary>
        public bool IsNew() { return FileName == ""; }

        /// <summary>
        /// Gets or sets whether this document has unsaved changes.
        /// </summary>
        public bool IsDirty
        {
            get { return _IsDirty; }
            set { _IsDirty = value; }
        }

        /// <summary>
        /// Gets or sets a reference to the root node in the document.
        /// </summary>
        public MindMapNode RootNode
        {
            get { return _RootNode; }
            set { _RootNode = value; }
        }

        /// <summary>
        /// Gets or sets a reference to the current selected node within the document.
        /// </summary>
        public MindMapNode CurrentMapNode
        {
            get { return _CurrentMapNode; }
            // Fires CurrentMapNodeChanged on every assignment, even when the same node is assigned
            // again, so each move command raises it before its own event.
            set
            {
                _CurrentMapNode = value;

                if (OnCurrentMapNodeChanged != null)
                {
                    OnCurrentMapNodeChanged(this, new MindMapEventArgs(_CurrentMapNode));
                }
            }
        }

        /// <summary>
        /// Gets or sets a string representing the background color.
        /// </summary>
        public string BackgroundColor
        {
            get
            {
                // Returns an empty string when the map has no background_color attribute.
                return this.GetAttribute("background_color");
            }
            set
            {
                this.SetAttribute("background_color", value);
            }
        }

        /// <summary>
        /// Gets the tag name in an XML stream.
        /// </summary>
        protected override string LocalName
        {
            get
            {
                // The inherited ToXml uses this as the element name, and Load looks for a
                // top-level element with the same name.
                return "map";
            }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Constructs a new mind map document.
        /// </summary>
        public void New()
        {
            // An empty FileName makes IsNew true, so Save() has no target until Save(filename)
            // runs.
            FileName = "";

            // Assigning the selection raises CurrentMapNodeChanged with the fresh root, before
            // PerformLoad raises MapLoaded.
            this.CurrentMapNode = this.RootNode = new MindMapNode();
            this.RootNode.Text = "New Mindmap";

            this.PerformLoad();

            // Cleared after the handlers have run, so the new map starts clean whatever they did.
            _IsDirty = false;
        }

        /// <summary>
        /// Open an existing mind map from the file system.
        /// </summary>
        /// <param name="filename">The name of the file to load.</param>
        public void Load(string filename)
        {
            // Create an XmlReader
            using (XmlReader reader = XmlReader.Create(filename))
            {

                // If the reader or the document throws here, the method exits before FileName, the
                // selection or the dirty flag change.
                XmlDocument doc = new XmlDocument();
                doc.Load(reader);

                XmlNodeList childList = doc.ChildNodes;
                // Only top-level children are searched, and the first element named map is read
                // while any later one is ignored. A file without a map element leaves the tree as
                // it was, but the name, selection and flag below are still updated.
                foreach (XmlNode fileNode in childList)
                {
                    if (fileNode.Name.Equals("map"))
                    {
                        // FromXml replaces this map's attributes with those in the file, and its
                        // call to ReadInnerXml then picks the root node.
                        this.FromXml(fileNode);
                        break;
                    }
                }

            }

            // Set after parsing, so a file that fails to load leaves FileName and the selection on
            // the map still shown.
            FileName = filename;
            // Raises CurrentMapNodeChanged first; MapLoaded follows from PerformLoad with the root
            // as its argument.
            this.CurrentMapNode = this.RootNode;
            this.PerformLoad();

            _IsDirty = false;
        }
        /// <summary>
        /// Raises MapLoaded with the root node and changes no state, so a caller can use it just to
        /// make listeners rebuild their view of the whole tree.
        /// </summary>
        public void PerformLoad()
        {
            if (this.OnMapLoaded != null)
            {
                OnMapLoaded(this, new MindMapEventArgs(this._RootNode));
            }
        }

        /// <summary>
        /// Marks the map dirty before raising the event, so handlers already see IsDirty true. The
        /// event carries the current selection rather than a node passed in, and the four methods
        /// below follow the same order.
        /// </summary>
        public void PerformNodeTextEdit()
        {
            this.IsDirty = true;

            if (OnNodeTextEdited != null)
            {
                OnNodeTextEdited(this, new MindMapEventArgs(this.CurrentMapNode));
            }
        }
        /// <summary>
        /// The icon setter calls this through the static ParentMap, so the node reported is
        /// whatever is selected, whichever icon actually changed.
        /// </summary>
        public void PerformNodeIconChanged()
        {
            this.IsDirty = true;

            if (OnNodeIconChanged != null)
            {
                OnNodeIconChanged(this, new MindMapEventArgs(this.CurrentMapNode));
            }
        }
        public void PerformNodeColorChanged()
        {
            this.IsDirty = true;

            if (OnNodeColorChanged != null)
            {
                OnNodeColorChanged(this, new MindMapEventArgs(this.CurrentMapNode));
            }
        }
        public void PerformNodeBackColorChanged()
        {
            this.IsDirty = true;

            if (OnNodeBackColorChanged != null)
            {
                OnNodeBackColorChanged(this, new MindMapEventArgs(this.CurrentMapNode));
            }
        }
        /// <summary>
        /// Reached from the font's bold setter, also through ParentMap.
        /// </summary>
        public void PerformNodeBoldChanged()
        {
            this.IsDirty = true;

            if (OnNodeBoldChanged != null)
            {
                OnNodeBoldChanged(this, new MindMapEventArgs(this.CurrentMapNode));
            }
        }

        /// <summary>
        /// Save the mind map to the file system.
        /// </summary>
        public void Save()
        {
            // Uses the stored FileName, which is empty for a map made by New, so such a map needs
            // Save(filename) first.
            this.Save(this.FileName);
        }

        /// <summary>
        /// Save the mind map to the file system.
        /// </summary>
        /// <param name="filename">The destination file.</param>
        public void Save(string filename)
        {
            // Stored before writing, so if creating or writing the file throws, the map already
            // carries the new name while IsDirty stays true.
            this.FileName = filename;

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;

            // Create an XmlWriter
            using (XmlWriter xmlWriter = XmlWriter.Create(filename, settings))
            {
                // ToXml writes the map element with its attributes, then WriteInnerXml adds the
                // comment and the whole node tree inside it.
                this.ToXml(xmlWriter);
            }

            _IsDirty = false;
        }

        /// <summary>
        /// Adds a child to the current node.
        /// </summary>
        public void AddChild()
        {
            // The new child starts with empty text.
            AddChild("");
        }
        public void AddChild(string nodeText)
        {
            MindMapNode newNode = new MindMapNode();
            newNode.Text = nodeText;
            this.AddChild(newNode);
        }
        /// <summary>
        /// Appends newNode as the last child of the selection and selects it. CurrentMapNodeChanged
        /// and ChildAdded are raised in that order. IsDirty is set only after those handlers run,
        /// unlike in the Perform methods.
        /// </summary>
        public void AddChild(MindMapNode newNode)
        {
            // Resolves to the private static two-argument AddChild, which only links and appends
            // the node and raises nothing.
            AddChild(newNode, this.CurrentMapNode);
            this.CurrentMapNode = newNode;

            if (OnChildAdded != null)
            {
                OnChildAdded(this, new MindMapEventArgs(newNode));
            }

            this.IsDirty = true;
        }

        /// <summary>
        /// Adds a child to the current node's parent.
        /// </summary>
        public void AddSibling()
        {
            // The root has no parent to hold a sibling, so the call does nothing and raises no
            // event.
            if (this.CurrentMapNode.IsRoot)
            {
                return;
            }

            MindMapNode newNode = new MindMapNode();
            MindMapNode parentNode = (MindMapNode)this.CurrentMapNode.Parent;

            // The new node goes right after the selection. For example, with the selection at
            // index 1 of three items, the new node takes index 2 and the item that was there moves
            // to 3. No text is set on the new sibling here.
            InsertNode(newNode, parentNode, parentNode.Items.IndexOf(this.CurrentMapNode) + 1);

            this.CurrentMapNode = newNode;

            if (OnSiblingAdded != null)
            {
                OnSiblingAdded(this, new MindMapEventArgs(this.CurrentMapNode));
            }

            this.IsDirty = true;
        }

        /// <summary>
        /// Removes the currently selected node.
        /// </summary>
        public void Delete()
        {
            // The root cannot be deleted; the call returns without an event or a dirty flag.
            if (this.CurrentMapNode.IsRoot)
            {
                return;
            }

            MindMapItemBase previousSibling = this.CurrentMapNode.PreviousSibling;
            MindMapItemBase parent = this.CurrentMapNode.Parent;

            // The neighbours are relinked on removal so the sibling chain skips the deleted node.
            // The deleted node keeps its own stale links.
            RemoveNode(this.CurrentMapNode);

            // Selection falls back to the previous sibling when it is a node, else the parent; a
            // first child with a next sibling still moves selection up to the parent.
            this.CurrentMapNode = (MindMapNode)(previousSibling is MindMapNode ? previousSibling : parent);

            if (OnNodeDeleted != null)
            {
                // NodeDeleted carries the new selection, not the removed node, and
                // CurrentMapNodeChanged has already fired for that selection.
                OnNodeDeleted(this, new MindMapEventArgs(this.CurrentMapNode));
            }

            this.IsDirty = true;
        }

        /// <summary>
        /// Moves the currently selected node to the root level.
        /// </summary>
        public void MoveToRoot()
        {
            // Only the selection changes, while the tree and IsDirty stay as they are;
            // CurrentMapNodeChanged fires before MovedToRoot.
            this.CurrentMapNode = this.RootNode;

            if (OnMovedToRoot != null)
            {
                OnMovedToRoot(this, new MindMapEventArgs(this.CurrentMapNode));
            }
        }

        /// <summary>
        /// Moves the currently selected node up one level.
        /// </summary>
        public bool MoveUp()
        {
            MindMapNode currentNode = this.CurrentMapNode;

            MindMapNode parentNode = (MindMapNode)currentNode.Parent;

            // A node without a parent gets index 0 and is refused just like a first child.
            int currentIndex = (parentNode != null ? parentNode.Items.IndexOf(currentNode) : 0);

            if (currentIndex == 0)
            {
                return false;
            }

            // Removal shifts later items down by one, so inserting at currentIndex - 1 puts the
            // node before its former predecessor. For example, a node at index 2 is removed and
            // reinserted at 1, which pushes the predecessor to 2.
            RemoveNode(currentNode);

            InsertNode(currentNode, parentNode, currentIndex - 1);

            this.CurrentMapNode = currentNode;

            if (OnNodeMovedUp != null)
            {
                OnNodeMovedUp(this, new MindMapEventArgs(this.CurrentMapNode));
            }

            this.IsDirty = true;

            return true;
        }

        /// <summary>
        /// Moves the currently selected node down one level.
        /// </summary>
        public bool MoveDown()
        {
            MindMapNode currentNode = this.CurrentMapNode;

            MindMapNode parentNode = (MindMapNode)currentNode.Parent;

            int currentIndex = (parentNode != null ? parentNode.Items.IndexOf(currentNode) : 0);

            // A node without a parent, and a last child, cannot move down.
            if (parentNode == null || currentIndex == parentNode.Items.Count - 1)
            {
                return false;
            }

            // After removal the following item slides into currentIndex, so inserting at
            // currentIndex + 1 puts the node behind it. For example, a node at index 1 of three is
            // removed and reinserted at 2, the end of the list.
            RemoveNode(currentNode);

            InsertNode(currentNode, parentNode, currentIndex + 1);

            this.CurrentMapNode = currentNode;

            if (OnNodeMovedDown != null)
            {
                OnNodeMovedDown(this, new MindMapEventArgs(this.CurrentMapNode));
            }

            this.IsDirty = true;

            return true;
        }

        /// <summary>
        /// Moves the currently selected node to the left one level.
        /// </summary>
        public bool MoveLeft()
        {
            MindMapNode currentNode = this.CurrentMapNode;

            MindMapNode parentNode = (MindMapNode)currentNode.Parent;
            // A child of the root has a parent with no parent, so only nodes at least two levels
            // below the root can move left.
            MindMapNode grandParentNode = (parentNode != null ? (MindMapNode)parentNode.Parent : null);

            if (grandParentNode == null)
            {
                return false;
            }

            // Taken before removal; removing the node from its parent leaves the grandparent's
            // list unchanged. For example, a parent at index 0 puts the node at index 1.
            int parentIndex = grandParentNode.Items.IndexOf(parentNode);

            // The node is placed right after its former parent within the grandparent's children.
            RemoveNode(currentNode);

            InsertNode(currentNode, grandParentNode, parentIndex + 1);

            this.CurrentMapNode = currentNode;

            if (OnNodeMovedLeft != null)
            {
                OnNodeMovedLeft(this, new MindMapEventArgs(this.CurrentMapNode));
            }

            this.IsDirty = true;

            return true;
        }

        /// <summary>
        /// Moves the currently selected node to the right one level.
        /// </summary>
        public bool MoveRight()
        {
            MindMapNode currentNode = this.CurrentMapNode;

            MindMapNode parentNode = (MindMapNode)currentNode.Parent;
            MindMapNode previousSibling = currentNode.PreviousSibling as MindMapNode;

            // A node with no node just before it has no previous sibling to become its new parent,
            // so it cannot be indented.
            if (previousSibling == null)
            {
                return false;
            }

            // The node is detached with its own children still attached, so its whole subtree
            // moves with it, as in the other moves.
            RemoveNode(currentNode);

            // Appended as the last child of its former previous sibling; the static AddChild
            // overwrites the node's parent and both sibling links.
            AddChild(currentNode, previousSibling);

            this.CurrentMapNode = currentNode;

            if (OnNodeMovedRight != null)
            {
                OnNodeMovedRight(this, new MindMapEventArgs(this.CurrentMapNode));
            }

            this.IsDirty = true;

            return true;
        }

        /// <summary>
        /// Recursively outputs an XML document tree starting at the root node.
        /// </summary>
        /// <param name="xmlWriter">The destination stream.</param>
        protected override void WriteInnerXml(XmlWriter xmlWriter)
        {
            // The comment comes before the root node in the output, and with no root it is the
            // only thing written inside the map element.
            xmlWriter.WriteComment(XML_COMMENT);
            if (this.RootNode != null)
            {
                this.RootNode.ToXml(xmlWriter);
            }
        }

        /// <summary>
        /// Loads the mind map from an XML stream.
        /// </summary>
        /// <param name="node">An XML node.</param>
        protected override void ReadInnerXml(XmlNode node)
        {
            // Each child is parsed through MindMapParser together with its whole subtree, even
            // children that are then discarded. The first one that yields a MindMapNode becomes
            // the root and later ones are dropped. If none does, the previous root stays.
            foreach (XmlNode curNode in node.ChildNodes)
            {
                MindMapItemBase item = MindMapParser.ParseItem(curNode);
                if (item is MindMapNode)
                {
                    _RootNode = (MindMapNode)item;

                    break;
                }
            }
        }
        #endregion
        #region Utility Methods

        /// <summary>
        /// Adds a child node to the specified node.
        /// </summary>
        /// <param name="newNode">The child node to add.</param>
        /// <param name="parentNode">The specified parent node.</param>
        private static void AddChild(MindMapNode newNode, MindMapNode parentNode)
        {
            // All three link fields of the node are overwritten, which lets MoveRight reuse a node
            // whose links still point at its old place.
            newNode.Parent = parentNode;
            // The previous last child, if any, is the new node's predecessor; it has no successor.
            newNode.PreviousSibling = parentNode.LastChild;
            newNode.NextSibling = null;

            // The old last child, if any, now points forward to the new node; for a parent with no
            // children only the list changes.
            if (parentNode.LastChild != null)
            {
                parentNode.LastChild.NextSibling = newNode;
            }

            parentNode.Items.Add(newNode);
        }

        /// <summary>
        /// Takes a node out of its parent, linking its old neighbours to each other.
        /// </summary>
        private static void RemoveNode(MindMapNode node)
        {
            // Requires node.Parent to be a MindMapNode that holds the node. The node's own Parent
            // and sibling fields are left as they are, and callers that reuse it relink it through
            // InsertNode or AddChild, which overwrite all three.
            if (node.NextSibling != null)
            {
                node.NextSibling.PreviousSibling = node.PreviousSibling;
            }

            if (node.PreviousSibling != null)
            {
                node.PreviousSibling.NextSibling = node.NextSibling;
            }

            ((MindMapNode)node.Parent).Items.Remove(node);
        }

        /// <summary>
        /// Inserts a node into a specified parent node at a specific index.
        /// </summary>
        /// <param name="newNode">The node to insert.</param>
        /// <param name="parentNode">The specified parent node.</param>
        /// <param name="index">The index to insert to.</param>
        private static void InsertNode(MindMapNode newNode, MindMapNode parentNode, int index)
        {
            // index must lie between 0 and Items.Count; both neighbours are read before the insert
            // changes the list.
            newNode.Parent = parentNode;

            MindMapItemBase m1 = null;
            MindMapItemBase m2 = null;

            // For example, Items [A, B] with index 1 give m1 = A and m2 = B, so A points forward
            // and B points back to the new node, and the list becomes [A, new, B]. Index 0 leaves
            // m1 null, and an index equal to Count leaves m2 null and appends.
            if (index > 0)
            {
                m1 = parentNode.Items[index - 1];
            }

            if (index < parentNode.Items.Count)
            {
                m2 = parentNode.Items[index];
            }

            if (m1 != null)
            {
                m1.NextSibling = newNode;
            }

            if (m2 != null)
            {
                m2.PreviousSibling = newNode;
            }

            newNode.PreviousSibling = m1;
            newNode.NextSibling = m2;

            parentNode.Items.Insert(index, newNode);
        }
        #endregion

        /// <summary>
        /// Backing delegates for the events above; each is null until its first subscriber, which
        /// is why every raise is guarded by a null check.
        /// </summary>
        private EventHandler<MindMapEventArgs> OnMapLoaded;

        private EventHandler<MindMapEventArgs> OnChildAdded;

        private EventHandler<MindMapEventArgs> OnSiblingAdded;

        private EventHandler<MindMapEventArgs> OnNodeDeleted;

        private EventHandler<MindMapEventArgs> OnMovedToRoot;

        private EventHandler<MindMapEventArgs> OnNodeMovedUp;

        private EventHandler<MindMapEventArgs> OnNodeMovedDown;

        private EventHandler<MindMapEventArgs> OnNodeMovedLeft;

        private EventHandler<MindMapEventArgs> OnNodeMovedRight;

        private EventHandler<MindMapEventArgs> OnCurrentMapNodeChanged;

        private EventHandler<MindMapEventArgs> OnNodeTextEdited;
        private EventHandler<MindMapEventArgs> OnNodeIconChanged;
        private EventHandler<MindMapEventArgs> OnNodeColorChanged;
        private EventHandler<MindMapEventArgs> OnNodeBackColorChanged;
        private EventHandler<MindMapEventArgs> OnNodeBoldChanged;
    }
}
