/*
 * XML maps that the tests load. Tree is a plain three-level map, and Rich adds a comment, a folded
 * branch, an HTML note, an attribute and a plugin hook that a save must keep.
 */
namespace PocketFreemind.Tests
{
    internal static class Maps
    {
        public const string Tree =
            "<map version=\"0.9.0\"><node TEXT=\"Root\"><node TEXT=\"A\"><node TEXT=\"A1\"/><node TEXT=\"A2\"/></node>"
            + "<node TEXT=\"B\"/><node TEXT=\"C\"/></node></map>";

        public const string Rich =
            "<map version=\"0.9.0\"><!-- made elsewhere --><node TEXT=\"Top\">"
            + "<node TEXT=\"A\" FOLDED=\"true\"><node TEXT=\"A1\"/><node TEXT=\"A2\"/></node>"
            + "<node TEXT=\"B\"><richcontent TYPE=\"NOTE\"><html><head></head><body><p>Hello &amp; &lt;you&gt;</p><p>line2</p></body></html></richcontent>"
            + "<attribute NAME=\"k\" VALUE=\"v\"/><hook NAME=\"plugin\"><text>kept</text></hook></node></node></map>";
    }
}
