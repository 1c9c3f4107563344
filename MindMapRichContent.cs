using System;
using System.Xml;

namespace PocketFreemind
{
    /// <summary>
    /// Represents mind map rich content, which at present can be on a node or a note.
    /// </summary>
    /// <remarks>
    /// <para>Example mind map rich content:</para>
    /// <code>
    /// <![CDATA[<richcontent TYPE="NOTE"><html> <head> </head> <body> <p> New text </p> </body></html></richcontent>]]>
    /// </code>
    /// </remarks>
    public class MindMapRichContent : MindMapItemBase
    {

        private string _Content = string.Empty;


        public MindMapRichContent(MindMapRichContent sourceContent)
        {
            // The type is always "NOTE", even when copying content of another type.
            this.Type = "NOTE";
            _Content = sourceContent.Content;
        }

        public MindMapRichContent()
        {
            this.Type = "NOTE";
        }


        #region Properties
        protected override string LocalName
        {
            get
            {
                return "richcontent";
            }
        }

        /// <summary>
        /// A string representing the type of content this object represents.
        /// </summary>
        public string Type
        {
            get
            {
                return GetAttribute("TYPE");
            }
            set
            {
                SetAttribute("TYPE",value);
            }
        }

        /// <summary>
        /// The contents of the richcontent node.
        /// </summary>
        public string Content
        {
            get { return _Content; }
            set { _Content = value; }
        }
        #endregion

        #region Methods
        protected override void WriteInnerXml(XmlWriter xmlWriter)
        {
            // Written with rich-content encoding so the HTML markup stays intact. Non-ASCII text
            // becomes decimal references, and line breaks are dropped.
            xmlWriter.WriteRaw(this.XmlEncode(this.Content, true));
        }

        protected override void ReadInnerXml(XmlNode node)
        {
            // InnerXml keeps the HTML markup as text; it is written back raw on save.
            _Content = node.InnerXml;
        }
        #endregion
    }
}
