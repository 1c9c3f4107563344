/*
 * Checks the node jobs on the main form through the App test object: in-place editing, adding and
 * deleting nodes, the clipboard, find, and moving nodes. Tests press keys on the tree or the edit
 * box with App.Key and click menu items by field name. They compare app.Shape(), which writes the
 * tree as Root(A(A1,A2),B,C) and shows a child with no text as empty parentheses. The selection is
 * checked through app.Tree.Text or app.Map.CurrentMapNode.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PocketFreemind.Tests
{
    /// <summary>
    /// Editing, adding, deleting, the clipboard, find and navigation.
    /// </summary>
    public class NodeJobTests
    {
        [Fact]
        public void EditCommitsOnEnterAndOnLeavingAndEscapeDropsIt()
        {
            using (App app = new App(Maps.Tree))
            {
                MindMapNode b = app.Select("B");
                // The e key opens the editor on the selected node's text. Escape, char 27, closes
                // it, and leaving afterwards must not commit the dropped text.
                App.Key(app.TreeView, 'e');
                Assert.True(app.Editor.Visible);
                Assert.Equal("B", app.EditBox.Text);
                app.EditBox.Text = "dropped";
                App.Key(app.EditBox, (char)27);
                app.View.Focus();
                App.Pump();
                Assert.False(app.Editor.Visible);
                Assert.Equal("B", b.Text);

                // Switching to the long editor keeps the typed text and makes the box multiline.
                app.Click("editMenu");
                app.EditBox.Text = "typed";
                app.Click("editLongNodeMenu");
                Assert.True(app.EditBox.Multiline);
                Assert.Equal("typed", app.EditBox.Text);
                App.Key(app.EditBox, '\r');
                // the line break the multiline box takes after Enter, and a later leaving, change nothing
                app.EditBox.Text += "\r\n";
                app.View.Focus();
                App.Pump();
                Assert.Equal("typed", b.Text);
                Assert.Equal("Root(A(A1,A2),typed,C)", app.Shape());

                app.Select("C");
                // OnNodeMouseDoubleClick is protected, so reflection raises a double click on C.
                // The editor must then open focused and lie within the form's client area.
                typeof(TreeView).GetMethod("OnNodeMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(
                    app.TreeView, new object[] { new TreeNodeMouseClickEventArgs(app.Node("C"), MouseButtons.Left, 2, 0, 0) });
                App.Pump();
                Assert.True(app.Editor.Visible && app.EditBox.Focused);
                Assert.True(app.Editor.Top >= 0 && app.Editor.Bottom <= app.Form.ClientSize.Height - 21);
                app.EditBox.Text = "left";
                // Moving the focus away commits the edit, unlike Escape.
                app.View.Focus();
                App.Pump();
                Assert.False(app.Editor.Visible);
                Assert.Equal("Root(A(A1,A2),typed,left)", app.Shape());
            }
        }

        [Fact]
        public void TheEditorsLeaveTheWindowUnscrolled()
        {
            using (App app = new App(Maps.Tree))
            {
                app.Select("B");
                // The short editor twice, then the long one: each open followed by Escape must
                // leave the form unscrolled, with its display rectangle as tall as the client
                // area.
                foreach (string menu in new string[] { "editMenu", "editMenu", "editLongNodeMenu" })
                {
                    app.Click(menu);
                    App.Key(app.EditBox, (char)27);
                    Assert.Equal(0, app.Form.AutoScrollPosition.Y);
                    Assert.Equal(app.Form.ClientSize.Height, app.Form.DisplayRectangle.Height);
                }
            }
        }

        [Fact]
        public void NewChildAndSiblingAreSelectedAndEditedAndTheRootGetsNoSibling()
        {
            using (App app = new App(Maps.Tree))
            {
                app.Select("B");
                // The i key adds a child of B and opens the editor on it. Enter on the tree then
                // adds a sibling after the new child, and that sibling stays selected.
                App.Key(app.TreeView, 'i');
                Assert.True(app.Editor.Visible);
                app.EditBox.Text = "B1";
                App.Key(app.EditBox, '\r');
                App.Key(app.TreeView, '\r');
                app.EditBox.Text = "B2";
                App.Key(app.EditBox, '\r');
                Assert.Equal("Root(A(A1,A2),B(B1,B2),C)", app.Shape());
                Assert.Equal("B2", app.Tree.Text);

                // At the root the sibling command does nothing and opens no editor.
                app.Click("moveToRootMenu");
                app.Editor.Hide();
                app.Click("newSiblingMenu");
                Assert.False(app.Editor.Visible);
                Assert.Equal("Root(A(A1,A2),B(B1,B2),C)", app.Shape());
            }
        }

        [Fact]
        public void DeleteTakesTheBranchAndSelectsThePreviousSiblingOrParent()
        {
            using (App app = new App(Maps.Tree))
            {
                app.Select("A", "A2");
                // The d key deletes A2 and selects its previous sibling A1. Deleting A1, which has
                // no previous sibling, selects the parent A.
                App.Key(app.TreeView, 'd');
                Assert.Equal("Root(A(A1),B,C)", app.Shape());
                Assert.Equal("A1", app.Tree.Text);
                app.Click("deleteMenu");
                Assert.Equal("A", app.Tree.Text);
                app.Select("B");
                // Deleting B selects A, its previous sibling, and the root itself cannot be
                // deleted.
                app.Click("deleteMenu");
                Assert.Equal("Root(A,C)", app.Shape());
                Assert.Equal("A", app.Map.CurrentMapNode.Text);
                app.Click("moveToRootMenu");
                app.Click("deleteMenu");
                Assert.Equal("Root(A,C)", app.Shape());
            }
        }

        [Fact]
        public void CutCopyAndPasteMoveBranchesAndText()
        {
            using (App app = new App(Maps.Tree))
            {
                app.Select("A");
                app.Click("copyMenu");
                // Copy puts the node text on the clipboard, and paste adds a copy of the whole
                // branch as the last child of the selection.
                Assert.Equal("A", Clipboard.GetDataObject().GetData(DataFormats.Text));
                app.Select("C");
                app.Click("pasteMenu");
                Assert.Equal("Root(A(A1,A2),B,C(A(A1,A2)))", app.Shape());

                app.Select("B");
                // Cut removes B, and pasting under A1 makes B a child of A1.
                app.Click("cutMenu");
                app.Select("A", "A1");
                app.Click("pasteMenu");
                Assert.Equal("Root(A(A1(B),A2),C(A(A1,A2)))", app.Shape());

                // Plain clipboard text is pasted as a new child that holds that text.
                Clipboard.SetDataObject("plain");
                app.Select("C");
                app.Click("pasteMenu");
                Assert.Equal("Root(A(A1(B),A2),C(A(A1,A2),plain))", app.Shape());

                app.Click("editMenu");
                // While the editor is open, Select All and Copy act on the edit box, so the
                // clipboard holds its text.
                app.Click("selectAllMenu");
                app.Click("copyMenu");
                Assert.Equal("plain", Clipboard.GetDataObject().GetData(DataFormats.Text));
                App.Key(app.EditBox, (char)27);

                // With the clipboard empty, paste adds a child with empty text, shown as plain().
                Clipboard.Clear();
                app.Click("pasteMenu");
                Assert.Equal("Root(A(A1(B),A2),C(A(A1,A2),plain()))", app.Shape());
            }
        }

        [Fact]
        public void FindAndFindNextWalkTheMapAndOpenFoldedBranches()
        {
            using (App app = new App(Maps.Rich))
            {
                string caption = null;
                App.OnModal(f => { caption = f.Text; App.Press(f, "OK"); });
                // Find Next before any Find reports Search Stopped.
                app.Click("findNextMenu");
                Assert.Equal("Search Stopped", caption);

                Find(app, "A");
                Assert.Equal("A", app.Tree.Text);
                // Find Next moves on to A1 inside the folded A, expanding A, and then to A2. Past
                // the last match it reports Search Ended and keeps A2 selected.
                app.Click("findNextMenu");
                Assert.Equal("A1", app.Tree.Text);
                Assert.True(app.Node("A").IsExpanded);
                app.Click("findNextMenu");
                Assert.Equal("A2", app.Map.CurrentMapNode.Text);
                App.OnModal(f => { caption = f.Text; App.Press(f, "OK"); });
                app.Click("findNextMenu");
                Assert.Equal("Search Ended", caption);
                Assert.Equal("A2", app.Tree.Text);

                App.OnModal(f => { caption = f.Text; App.Press(f, "OK"); });
                // Searching from here for the root text Top reports Search Failed.
                Find(app, "Top");
                Assert.Equal("Search Failed", caption);
            }
        }

        /// <summary>
        /// Opens the find form, types the text and presses Enter in its box to start the search.
        /// </summary>
        private static void Find(App app, string text)
        {
            app.Click("findMenu");
            pocketFreemind.FindForm find = app.Field<pocketFreemind.FindForm>("findForm");
            TextBox box = App.Get<TextBox>(find, "findTextBox");
            box.Text = text;
            App.Key(box, '\r');
        }

        [Fact]
        public void NavigateMovesNodesAmongSiblingsAndLevels()
        {
            using (App app = new App(Maps.Tree))
            {
                app.Select("A", "A2");
                // Left makes A2 a sibling of its parent, placed right after A. Up and Down swap B
                // with its neighbour. Right makes A2 the last child of the sibling before it, A,
                // and keeps A2 selected.
                app.Click("nodeLeftMenu");
                Assert.Equal("Root(A(A1),A2,B,C)", app.Shape());
                app.Select("B");
                app.Click("nodeUpMenu");
                Assert.Equal("Root(A(A1),B,A2,C)", app.Shape());
                app.Click("nodeDownMenu");
                Assert.Equal("Root(A(A1),A2,B,C)", app.Shape());
                app.Select("A2");
                app.Click("nodeRightMenu");
                Assert.Equal("Root(A(A1,A2),B,C)", app.Shape());
                Assert.Equal("A2", app.Tree.Text);
                // Move to root selects the root.
                app.Click("moveToRootMenu");
                Assert.Equal("Root", app.Tree.Text);
            }
        }
    }
}
