/*
 * Tests that moving, deleting and pasting nodes keeps each node's sibling links right. Each case
 * drives the menu commands on an in-memory map and compares the outline from app.Shape, where
 * children follow their parent in parentheses. The last case also checks that child elements other
 * than nodes survive edits and saving.
 */
using Xunit;

namespace PocketFreemind.Tests
{
    /// <summary>
    /// Sibling links after moves and pastes.
    /// </summary>
    public class SlipTests
    {
        [Fact]
        public void MovedNodesLeaveTheirOldNeighboursLinked()
        {
            using (App app = new App("<map><node TEXT=\"R\"><node TEXT=\"A\"><node TEXT=\"A1\"/><node TEXT=\"A2\"/><node TEXT=\"A3\"/></node>"
                + "<node TEXT=\"B\"/><node TEXT=\"C\"/></node></map>"))
            {
                // A2 is the middle child, so moving it left out of A must leave A1 and A3 still
                // linked to each other.
                app.Select("A", "A2");
                app.Click("nodeLeftMenu");
                Assert.Equal("R(A(A1,A3),A2,B,C)", app.Shape());
                app.Select("A", "A3");
                // Moving right makes A3 a child of its previous sibling A1, which is now its
                // direct neighbour because A2 has left.
                app.Click("nodeRightMenu");
                Assert.Equal("R(A(A1(A3)),A2,B,C)", app.Shape());
                app.Select("B");
                app.Click("nodeRightMenu");
                app.Select("C");
                app.Click("nodeRightMenu");
                // C is moved right after B has already gone under A2, so its previous sibling at
                // that point is A2.
                Assert.Equal("R(A(A1(A3)),A2(B,C))", app.Shape());
            }

            using (App app = new App("<map><node TEXT=\"R\"><node TEXT=\"X\"/><node TEXT=\"Y\"/></node></map>"))
            {
                app.Select("Y");
                app.Click("nodeUpMenu");
                app.Select("X");
                app.Click("deleteMenu");
                // Y was moved above X, so deleting X selects Y.
                Assert.Equal("Y", app.Tree.Text);
                app.Click("deleteMenu");
                // Deleting Y leaves only the root selected, so the new child below is added to an
                // otherwise empty root.
                Assert.Equal("R", app.Tree.Text);
                app.Click("newChildMenu");
                app.Editor.Hide();
                // The new child's text is never entered, so it shows as an empty pair of
                // parentheses.
                Assert.Equal("R()", app.Shape());
            }
        }

        [Fact]
        public void APastedBranchCanBeEditedBelowItsTop()
        {
            using (App app = new App(Maps.Tree))
            {
                app.Select("A");
                app.Click("copyMenu");
                app.Select("C");
                app.Click("pasteMenu");
                app.Select("C", "A", "A2");
                app.Click("nodeUpMenu");
                // The move changes only the pasted copy under C, so the original A keeps the order
                // A1, A2.
                Assert.Equal("Root(A(A1,A2),B,C(A(A2,A1)))", app.Shape());
                app.Click("deleteMenu");
                Assert.Equal("Root(A(A1,A2),B,C(A(A1)))", app.Shape());
                // Deleting A2 in the copy selects its parent, the pasted A.
                Assert.Equal("A", app.Tree.Text);
            }
        }

        [Fact]
        public void ElementsTheModelDoesNotKnowAmongTheChildrenStayThroughEdits()
        {
            using (App app = new App("<map version=\"0.9.0\"><node TEXT=\"Trip\"><node TEXT=\"Route\"><edge STYLE=\"bezier\"/>"
                + "<node TEXT=\"One\"/><node TEXT=\"Two\"/><hook NAME=\"accessories/plugins/NodeNote.properties\"/></node>"
                + "<node TEXT=\"Budget\"/></node></map>"))
            {
                app.Select("Route", "One");
                app.Click("nodeRightMenu");
                // The edge element sits before One, but One has no sibling node before it, so
                // moving right leaves the shape unchanged.
                Assert.Equal("Trip(Route(One,Two),Budget)", app.Shape());
                app.Click("nodeDownMenu");
                Assert.Equal("Trip(Route(Two,One),Budget)", app.Shape());
                app.Click("nodeUpMenu");
                Assert.Equal("Trip(Route(One,Two),Budget)", app.Shape());
                app.Select("Route", "Two");
                app.Click("newSiblingMenu");
                app.EditBox.Text = "Three";
                // Pressing Enter commits the typed text, so the new sibling is named Three and
                // goes after Two.
                App.Key(app.EditBox, '\r');
                Assert.Equal("Trip(Route(One,Two,Three),Budget)", app.Shape());
                app.Select("Route", "One");
                app.Click("deleteMenu");
                Assert.Equal("Trip(Route(Two,Three),Budget)", app.Shape());
                Assert.Equal("Route", app.Tree.Text);

                // The edge and hook elements were never shown in the shape, so the saved text is
                // checked for them directly.
                string saved = app.SaveAndRead();
                Assert.Contains("<edge STYLE=\"bezier\" />", saved);
                Assert.Contains("<hook NAME=\"accessories/plugins/NodeNote.properties\" />", saved);
            }
        }
    }
}
