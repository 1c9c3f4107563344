using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace PocketFreemind
{
    /// <summary>
    /// Represents a map attribute.
    /// </summary>
    /// <remarks>
    /// <para>Example map attribute:</para>
    /// <code>
    /// <![CDATA[<attribute NAME="created_by" VALUE="CSDN"/>]]>
    /// </code>
    /// </remarks>
    public class MindMapAttribute : MindMapItemBase
    {
        /// <summary>
        /// Constructs a new attribute object.
        /// </summary>
        public MindMapAttribute()
        {
        }

        /// <summary>
        /// Constructs a new attribute object.
        /// </summary>
        public MindMapAttribute(string name, string value)
        {
            this.Name = name;
            this.Value = value;
        }


        #region Properties
        protected override string LocalName
        {
            get
            {
                return "attribute";
            }
        }

        public string Name
        {
            get
            {
                return GetAttribute("NAME");
            }
            set
            {
                SetAttribute("NAME",value);
            }
        }

        public string Value
        {
            get
            {
                return GetAttribute("VALUE");
            }
            set
            {
                SetAttribute("VALUE",value);
            }
        }

        #endregion
    }

		/// <summary>
		/// An abstract base class for mind map elements.
		/// </summary>
		public abstract class MindMapItemBase
		{
        /// <summary>
        /// Static, so it is shared by every item in the process; the most recently constructed
        /// MindMap receives all font and icon change notifications.
        /// </summary>
        protected static MindMap ParentMap;

        private MindMapItemBase _Parent;

        private MindMapItemBase _PreviousSibling;

        private MindMapItemBase _NextSibling;

        private Dictionary<string, string> _Attributes = new Dictionary<string, string>();


        #region Properties

        protected abstract string LocalName { get; }

        /// <summary>
        /// Gets or sets a reference to the next sibling of this node.
        /// </summary>
        public MindMapItemBase NextSibling
        {
            get { return _NextSibling; }
            set { _NextSibling = value; }
        }

        /// <summary>
        /// Gets or sets a reference to the parent of this node.
        /// </summary>
        public MindMapItemBase Parent
        {
            get { return _Parent; }
            set { _Parent = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating a reference to the previous sibling of this node.
        /// </summary>
        public MindMapItemBase PreviousSibling
        {
            get { return _PreviousSibling; }
            set { _PreviousSibling = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// A missing attribute reads as an empty string, never null, so callers cannot tell
        /// "absent" from "set to empty".
        /// </summary>
        public string GetAttribute(string name)
        {
            string val = "";
            if (_Attributes.ContainsKey(name))
            {
                val = _Attributes[name];
            }
            return val;
        }
        /// <summary>
        /// Adds or overwrites; the stored order of keys is the order they were first set, which is
        /// the order ToXml writes them in.
        /// </summary>
        public void SetAttribute(string name, string value)
        {
            if (_Attributes.ContainsKey(name))
            {
                _Attributes[name] =value;
            }
            else
            {
                _Attributes.Add(name, value);
            }
        }
        public void RemoveAttribute(string name)
        {
            if (_Attributes.ContainsKey(name))
            {
                _Attributes.Remove(name);
            }
        }
        /// <summary>
        /// Writes the values to an XML stream.
        /// </summary>
        /// <param name="xmlWriter">The target XML stream.</param>
        protected virtual void WriteInnerXml(XmlWriter xmlWriter)
        {

        }

        /// <summary>
        /// Writes the values to an XML stream.
        /// </summary>
        /// <param name="xmlWriter">The target XML stream.</param>
        public virtual void ToXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement(this.LocalName);

            foreach (string key in _Attributes.Keys)
            {
                xmlWriter.WriteStartAttribute(key);
                // WriteRaw bypasses the writer's own escaping, so XmlEncode must escape quotes and
                // ampersands here or the attribute would be malformed.
                xmlWriter.WriteRaw(XmlEncode(_Attributes[key]));
                xmlWriter.WriteEndAttribute();
            }

            this.WriteInnerXml(xmlWriter);

            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Retrieves the values from an XML node.
        /// </summary>
        /// <param name="node">The XML node to read from.</param>
        protected virtual void ReadInnerXml(XmlNode node)
        {

        }

        /// <summary>
        /// Retrieves the values from an XML stream.
        /// </summary>
        /// <param name="node">The XML node to read from.</param>
        public virtual void FromXml(XmlNode node)
        {
            //Clear attribute list
            _Attributes.Clear();
            //Inherit attributes of the node
            foreach (XmlAttribute attribute in node.Attributes)
            {
                // Add throws on a duplicate key, but an XML element cannot carry the same
                // attribute twice, so the earlier Clear is what keeps reloading from failing.
                _Attributes.Add(attribute.Name, attribute.Value);
            }


            this.ReadInnerXml(node);
        }

        /// <summary>
        /// Encodes a string safely for XML.
        /// </summary>
        /// <param name="text">Text to encode</param>
        /// <returns>Encoded string</returns>
        protected string XmlEncode(string text)
        {
            return this.XmlEncode(text, false);
        }


        /// <summary>
        /// Encodes a string safely for XML.
        /// </summary>
        /// <param name="text">Text to encode</param>
        /// <returns>Encoded string</returns>
        /// <param name="isRichContent">True if rich content is being encoded and all
        /// normal XML rules, such as &lt;, &gt;, ", ', and &amp; are NOT to be escaped.</param>
        protected string XmlEncode(string text, bool isRichContent)
        {
            // Characters 32 to 126 pass through; CR and LF are dropped from rich content only;
            // everything else becomes a character reference, e.g. 'é' (233) gives "&#xe9;"
            // normally and "&#233;" for rich content, and a surrogate pair gives one reference.
            StringBuilder encodedText = new StringBuilder();

            int charValue;

            char highSurrogate = '\0';

            // A null text throws here; callers must pass at least an empty string.
            foreach (char charWide in text.ToCharArray())
            {
                charValue = Convert.ToInt32(charWide);

                // Rich content is already markup, so the five XML specials are left as they are
                // and only non-ASCII characters are escaped.
                if (!isRichContent && charWide == '<')
                {
                    encodedText.Append("&lt;");
                }
                else if (!isRichContent && charWide == '>')
                {
                    encodedText.Append("&gt;");
                }
                else if (!isRichContent && charWide == '"')
                {
                    encodedText.Append("&quot;");
                }
                else if (!isRichContent && charWide == '\'')
                {
                    encodedText.Append("&apos;");
                }
                else if (!isRichContent && charWide == '&')
                {
                    encodedText.Append("&amp;");
                }
                else if (charValue >= 32 && charValue <= 126)
                {
                    encodedText.Append(charWide);
                }
                else if (isRichContent && (charValue == 13 || charValue == 10))
                {
                    //has a line break in it
                }
                else if (char.IsHighSurrogate(charWide))
                {
                    highSurrogate = charWide;
                }
                else
                {
                    if (char.IsSurrogatePair(highSurrogate, charWide))
                    {
                        charValue = char.ConvertToUtf32(highSurrogate, charWide);
                    }

                    if (isRichContent)
                    {
                        encodedText.Append("&#");
                        encodedText.Append(Convert.ToString(charValue, 10));
                        encodedText.Append(";");
                    }
                    else
                    {
                        encodedText.Append("&#x");
                        encodedText.Append(Convert.ToString(charValue, 16));
                        encodedText.Append(";");
                    }
                }
            }

            return encodedText.ToString();

        }
        #endregion
    }
}
