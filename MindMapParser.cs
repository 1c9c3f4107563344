using System.Xml;

namespace PocketFreemind
{
    /// <summary>
    /// Handles the parsing of base map elements.
    /// </summary>
    public class MindMapParser
    {
        /// <summary>
        /// Parses an XML node into an object tree.
        /// </summary>
        /// <param name="node">The current node in the XML document.</param>
        public static MindMapItemBase ParseItem(XmlNode node)
        {
            MindMapItemBase mapItem = null;

            // Matching is by exact, case-sensitive element name. Anything else, including text and
            // comments, becomes an UnknownMapItem that is kept verbatim.
            switch (node.Name)
            {
                case "node":
                    mapItem = new MindMapNode();
                    break;
                case "icon":
                    mapItem = new MindMapIcon();
                    break;
                case "font":
                    mapItem = new MindMapFont();
                    break;
                case "richcontent":
                    mapItem = new MindMapRichContent();
                    break;
                case "attribute":
                    mapItem = new MindMapAttribute();
                    break;
                default:
                    mapItem = new UnknownMapItem();
                    break;
            }

            // Every branch assigns an item, so this test always passes, and the result is never
            // null.
            if (mapItem != null)
            {
                mapItem.FromXml(node);
            }

            return mapItem;
        }
    }
}
