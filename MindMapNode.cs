/*
 * Represents one node of a mind map tree whose scalar properties live as XML attributes read and
 * written through the base class's GetAttribute and SetAttribute. Icon, font, rich content and
 * named custom attributes are held in fields, while child nodes and any other parsed items go into
 * Items, linked through Parent, PreviousSibling and NextSibling. ReadInnerXml sorts parsed child
 * elements into those places, and WriteInnerXml emits them again in a fixed order. Most setters
 * stamp Modified, and several notify ParentMap so the owning map can react.
 */
namespace PocketFreemind {
	using System;
	using System.Collections.Generic;
	using System.Xml;
	
	public class MindMapNode : MindMapItemBase {
		/// <summary>
		/// Shared by every node for ID generation; the lock in initNode serialises access because
		/// Random is not thread-safe.
		/// </summary>
		private static readonly Random _IdRandom = new Random();
		private MindMapIcon _Icon = null;
		private List<MindMapItemBase> _Items = new List<MindMapItemBase>();
		private MindMapFont _Font = null;
		private MindMapRichContent _Content = null;
        private Dictionary<string, string> _CustomAttributes = new Dictionary<string,string>();
		
		#region Constructors
		
		public MindMapNode() {
			initNode();
		}
		
		/// <summary>
		/// The copy receives its own fresh ID, CREATED and MODIFIED values from initNode rather
		/// than the source's.
		/// </summary>
		public MindMapNode(MindMapNode sourceNode) {
			initNode();
			
			// The getter reports white when the attribute is empty, so this comparison avoids
			// writing a BACKGROUND_COLOR attribute for a default colour; a source explicitly set
			// to white also gets none.
			if (sourceNode.BackColor != System.Drawing.Color.White) {
				this.BackColor = sourceNode.BackColor;
			}
			
			if (sourceNode.Color != System.Drawing.Color.Black) {
				this.Color = sourceNode.Color;
			}
			
			this.Folded = sourceNode.Folded;

			if (sourceNode.Font != null) {
				this._Font = new MindMapFont(sourceNode._Font);
			}
			
			if (sourceNode.Icon != null) {
				this._Icon = new MindMapIcon(sourceNode.Icon);
			}
			
			if (sourceNode.RichContent != null) {
                this._Content = new MindMapRichContent(sourceNode.RichContent);
			}
			
			this.Text = sourceNode.Text;
			
			// Only child nodes are copied deeply; other item kinds in Items and the custom
			// attributes are not carried over. The copies are linked as ReadInnerXml links them.
			foreach (MindMapItemBase child in sourceNode.Items) {
				if (child is MindMapNode) {
					MindMapNode childNode = new MindMapNode((MindMapNode)child);
					childNode.Parent = this;
					// LastChild is read before the Add below, so it is the previously appended
					// copy; the first copied child gets null.
					childNode.PreviousSibling = this.LastChild;
					if (this.LastChild != null) {
						this.LastChild.NextSibling = childNode;
					}
					this.Items.Add(childNode);
				}
			}
		}
		
		#endregion
		
		#region Public Attributes
		
		public bool IsRoot {
			get {
				return (this.Parent == null);
			}
		}

		public System.Drawing.Color BackColor {
			get {
				string val = this.GetAttribute("BACKGROUND_COLOR");
				
				// An empty value counts as unset and maps to white, which is the same default the
				// copy constructor and MakeDefault rely on.
				if (val == "") {
					return System.Drawing.Color.White;
				}
				
				return PocketColorTranslator.FromHtml(val);
			}
			set {
				this.SetAttribute("BACKGROUND_COLOR", PocketColorTranslator.ToHtml(value));
				this.Modified = DateTime.Now;
				
				if (ParentMap != null) {
					ParentMap.PerformNodeBackColorChanged();
				}
			}
		}
		
		public System.Drawing.Color Color {
			get {
				string val = this.GetAttribute("COLOR");
				
				if (val == "") {
					return System.Drawing.Color.Black;
				}
				
				return PocketColorTranslator.FromHtml(val);
			}
			set {
				this.SetAttribute("COLOR", PocketColorTranslator.ToHtml(value));
				this.Modified = DateTime.Now;
				
				if (ParentMap != null) {
					ParentMap.PerformNodeColorChanged();
				}
			}
		}
		
		public DateTime Created {
			get {
				return PocketTimeTranslator.FromEpochSeconds(this.GetAttribute("CREATED"));
			}
		}
		
		public bool Folded {
			get {
				string val = GetAttribute("FOLDED");
				// Only a case-insensitive "true" reads as folded; the setter removes the attribute
				// instead of writing "false".
				return val.ToUpper().Equals("TRUE");
			}
			set {
				if (value) {
					this.SetAttribute("FOLDED", "true");
				}
				else {
					this.RemoveAttribute("FOLDED");
				}
				this.Modified = DateTime.Now;
				ParentMap.IsDirty = true;
			}
		}
		
		/// <summary>
		/// May return a non-node item such as an unabsorbed icon, since Items holds every leftover
		/// parsed child.
		/// </summary>
		public MindMapItemBase FirstChild {
			get {
				MindMapItemBase result = null;

				if (this.Items.Count > 0) {
					result = Items[0];
				}
				
				return result;
			}
		}
		
		public MindMapFont Font {
			get {
				return _Font;
			}
			set {
				if (_Font != value) {
					_Font = value;
					this.Modified = DateTime.Now;
				}
			}
		}
		
		public MindMapIcon Icon {
			get {
				return _Icon;
			}
			set {
				if (_Icon != value) {
					_Icon = value;
					this.Modified = DateTime.Now;
				}
			}
		}
		
		public string ID {
			get {
				return this.GetAttribute("ID");
			}
		}
		
		public List<MindMapItemBase> Items {
			get {
				return _Items;
			}
			set {
				// A null assignment becomes an empty list, so FirstChild, LastChild and the loops
				// never see null; sibling links are not rebuilt here.
				_Items = value;
				
				if (_Items == null) {
					_Items = new List<MindMapItemBase>();
				}
				
				this.Modified = DateTime.Now;
			}
		}
		
		public MindMapItemBase LastChild {
			get {
				MindMapItemBase result = null;
				
				if (this.Items.Count > 0) {
					result = Items[Items.Count - 1];
				}
				
				return result;
			}
		}
		
		protected override string LocalName {
			get {
				return "node";
			}
		}
		
		public DateTime Modified {
			get {
				return PocketTimeTranslator.FromEpochSeconds(this.GetAttribute("MODIFIED"));
			}
			set {
				// Stored as whole epoch seconds, so any sub-second part of the value is lost on
				// the round trip.
				this.SetAttribute("MODIFIED", PocketTimeTranslator.ToEpochSeconds(value).ToString());
			}
		}
		
		public MindMapRichContent RichContent {
			get {
				return _Content;
			}
			set {
				if (_Content != value) {
					_Content = value;
					this.Modified = DateTime.Now;
					ParentMap.IsDirty = true;
				}
			}
		}
		
		public string Text {
			get {
				return this.GetAttribute("TEXT");
			}
			set {
				this.SetAttribute("TEXT", value);
				this.Modified = DateTime.Now;

				if (ParentMap != null) {
					ParentMap.PerformNodeTextEdit();
				}
			}
		}
		#endregion
		
		#region Public methods
        /// <summary>
        /// Returns an empty string both for a missing name and for a stored empty value;
        /// HasCustomAttribute tells the two apart.
        /// </summary>
        public string GetCustomAttribute(string name) {
            string result = string.Empty;
            if (this._CustomAttributes.ContainsKey(name)){
                result = this._CustomAttributes[name];
            }

            return result;
        }

        public bool HasCustomAttribute(string name) {
            return this._CustomAttributes.ContainsKey(name);
        }

        public bool HasCustomAttribute(string name, string value) {
            bool result = false;
            if (this._CustomAttributes.ContainsKey(name))
            {
                result = this._CustomAttributes[name] == value;
            }

            return result;
        }

		/// <summary>
		/// Clearing both attributes makes Color read black and BackColor read white; no ParentMap
		/// notification is raised here.
		/// </summary>
		public void MakeDefault() {
			RemoveAttribute("COLOR");
			RemoveAttribute("BACKGROUND_COLOR");
			Modified = DateTime.Now;
		}
		
		/// <summary>
		/// Each XML child is parsed; the first icon, font and rich content, and the first attribute
		/// of each name, fill fields, and any other non-null result joins Items.
		/// </summary>
		protected override void ReadInnerXml(XmlNode node) {
			MindMapItemBase lastAddedChild = null;
			
			foreach (XmlNode childNode in node.ChildNodes) {
				MindMapItemBase child = MindMapParser.ParseItem(childNode);
				
				if (child != null) {
					if (child is MindMapIcon && this._Icon == null) {
						this._Icon = (MindMapIcon)child;
					}
					else if (child is MindMapFont && this._Font == null) {
						this._Font = (MindMapFont)child;
					}
					else if (child is MindMapRichContent && this._Content == null) {
						this._Content = (MindMapRichContent)child;
					}
					else if (child is MindMapAttribute
						&& !this.HasCustomAttribute(((MindMapAttribute)child).Name)){
						MindMapAttribute att = child as MindMapAttribute;
						// A later attribute of the same name falls through to Items, like a
						// duplicate icon, and is written back on save.
						this._CustomAttributes.Add(att.Name, att.Value);
					}
					else {
						child.Parent = this;
						
						// lastAddedChild starts at null for each call, so only items added in this
						// call are chained; the first of them is not linked to entries already in
						// Items.
						if (lastAddedChild != null) {
							child.PreviousSibling = lastAddedChild;
							lastAddedChild.NextSibling = child;
						}
						
						_Items.Add(child);
						
						lastAddedChild = child;
					}
                }
			}
		}

        /// <summary>
        /// Overwrites an existing value rather than throwing as Dictionary.Add would on a duplicate
        /// key.
        /// </summary>
        public void SetCustomAttribute(string name, string value) {
            if (this._CustomAttributes.ContainsKey(name)) {
                this._CustomAttributes[name] = value;
                return;
            }
            this._CustomAttributes.Add(name, value);
        }
		
		/// <summary>
		/// Writes icon, font, rich content, custom attributes, then Items, in that order.
		/// </summary>
		protected override void WriteInnerXml(XmlWriter xmlWriter) {
			if (this._Icon != null) {
				this._Icon.ToXml(xmlWriter);
			}
			
			if (this._Font != null) {
				this._Font.ToXml(xmlWriter);
			}
			
			if (this._Content != null) {
				// Rich content whose Content is empty is dropped from the output, so it does not
				// survive a save and reload.
				if (_Content.Content != String.Empty) {
					this._Content.ToXml(xmlWriter);
				}
            }

            // Order follows Dictionary enumeration, which is not guaranteed to match insertion
            // order.
            foreach (string key in this._CustomAttributes.Keys) {
                MindMapAttribute att = new MindMapAttribute(key, this._CustomAttributes[key]);
                att.ToXml(xmlWriter);
            }

			foreach (MindMapItemBase child in Items) {
				child.ToXml(xmlWriter);
			}
		}
		#endregion
		
		#region Private methods
		private void initNode() {
			int idNumber;
			lock (_IdRandom) {
				idNumber = _IdRandom.Next();
			}
			// Next yields a non-negative int, so a draw of 12345 gives the ID
			// "Freemind_Link_12345".
			this.SetAttribute("ID", "Freemind_Link_" + idNumber.ToString());
			// CREATED and MODIFIED come from two separate DateTime.Now calls and can differ by one
			// second if a second boundary falls between them.
			this.SetAttribute("CREATED", PocketTimeTranslator.ToEpochSeconds(DateTime.Now).ToString());
			this.SetAttribute("MODIFIED", PocketTimeTranslator.ToEpochSeconds(DateTime.Now).ToString());			
		}
		#endregion
	}
}
