/*
 * Keeps an unrecognized XML element verbatim so it survives a load and a save. FromXml stores the
 * element's full markup without reading its attributes or children, and ToXml writes that markup
 * back raw.
 */
using System.Xml;

namespace PocketFreemind
{
    /// <summary>
    /// Defines an unknown mind map element.
    /// </summary>
    public class UnknownMapItem : MindMapItemBase
    {
        protected string _Contents = "";


        #region Properties
        public string Contents
        {
            get { return _Contents; }
            set { _Contents = value; }
        }

        protected override string LocalName
        {
            get
            {
                // Never used for output, because ToXml is overridden and writes no element of its
                // own.
                return "";
            }
        }
        #endregion

        #region Methods
        public override void FromXml(XmlNode node)
        {
            _Contents = node.OuterXml;
        }

        public override void ToXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteRaw(this.Contents);
        }


        protected override void ReadInnerXml(XmlNode node)
        {
        }

        protected override void WriteInnerXml(XmlWriter xmlWriter)
        {

        }
        #endregion
    }
}
