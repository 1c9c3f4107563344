/*
 * Checks how nodes look and how that look is saved, driving the main form through the App test
 * object. It covers folding, icons through the icon selector, bold and colours through the colour
 * picker, style patterns through their manager, the text and note windows, and the help menu.
 * ChooseIcon and PickColor are shared steps, and FileJobTests also calls PickColor. Modal forms
 * are answered by handlers passed to App.OnModal before the click that opens them, and saved
 * results are read back through app.SaveAndRead().
 */
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PocketFreemind.Tests
{
    /// <summary>
    /// Folding, icons, formats, styles, the text and note windows and help.
    /// </summary>
    public class LookJobTests
    {
        [Fact]
        public void FoldingShowsInTheTreeAndIsSaved()
        {
            using (App app = new App(Maps.Rich))
            {
                // Rich marks A as FOLDED, so A loads collapsed while the root loads expanded.
                Assert.False(app.Node("A").IsExpanded);
                Assert.True(app.Node().IsExpanded);
                app.Select();
                app.Click("unfoldAllMenu");
                Assert.True(app.Node("A").IsExpanded);
                // With every branch open, the saved file carries no FOLDED attribute at all.
                Assert.DoesNotContain("FOLDED", app.SaveAndRead());

                // Fold one level closes the deepest open level first: A on the first click, then
                // the root on the second. Unfold one level reopens from the root downward.
                app.Click("foldOneLevelMenu");
                Assert.False(app.Node("A").IsExpanded);
                Assert.True(app.Node().IsExpanded);
                app.Click("foldOneLevelMenu");
                Assert.False(app.Node().IsExpanded);
                app.Click("unfoldOneLevelMenu");
                Assert.True(app.Node().IsExpanded);
                Assert.False(app.Node("A").IsExpanded);
                app.Click("unfoldOneLevelMenu");
                Assert.True(app.Node("A").IsExpanded);

                app.Select("A");
                // Space on the tree toggles the fold of the selected node.
                App.Key(app.TreeView, ' ');
                Assert.False(app.Node("A").IsExpanded);
                app.Click("moveToRootMenu");
                app.Click("foldAllMenu");
                Assert.False(app.Node().IsExpanded);
                string saved = app.SaveAndRead();
                // Fold all closes both nodes that have children, Root and A. The saved text
                // therefore splits into three pieces around FOLDED, and the count is 3 - 1 = 2.
                Assert.Equal(2, saved.Split(new[] { "FOLDED" }, System.StringSplitOptions.None).Length - 1);
            }
        }

        /// <summary>
        /// Opens the icon selector, selects only the list item whose text is label, and presses
        /// Select. It pumps messages before checking that the selector has closed.
        /// </summary>
        private static void ChooseIcon(App app, string label)
        {
            app.Click("iconMenu");
            pocketFreemind.IconSelectorForm selector = app.Field<pocketFreemind.IconSelectorForm>("iconSelectorForm1");
            Assert.True(selector.Visible);
            foreach (ListViewItem item in App.Get<ListView>(selector, "iconListView").Items)
            {
                item.Selected = (item.Text == label);
            }
            App.Get<Button>(selector, "selectButton").PerformClick();
            App.Pump();
            Assert.False(selector.Visible);
        }

        [Fact]
        public void TheChosenIconShowsAndIsSavedAndNoIconRemovesIt()
        {
            using (App app = new App(Maps.Tree))
            {
                app.Select("B");
                ChooseIcon(app, "Idea");
                // The tree shows image index 47 for Idea, and the file stores the icon under its
                // lower-case built-in name.
                Assert.Equal(47, app.Node("B").ImageIndex);
                Assert.Contains("<icon BUILTIN=\"idea\" />", app.SaveAndRead());

                // No Icon resets the image index to 0 and removes the icon element from the file.
                ChooseIcon(app, "No Icon");
                Assert.Equal(0, app.Node("B").ImageIndex);
                Assert.DoesNotContain("<icon", app.SaveAndRead());
            }
        }

        [Fact]
        public void GroupSavesTheGroupIcon()
        {
            using (App app = new App(Maps.Tree))
            {
                app.Select("B");
                ChooseIcon(app, "Group");
                Assert.Contains("<icon BUILTIN=\"group\" />", app.SaveAndRead());
            }
        }

        /// <summary>
        /// Answers the colour picker: a click on its field, then OK or Cancel.
        /// </summary>
        internal static Color PickColor(App app, string menu, string answer)
        {
            // Color.Empty is returned if the picker never opens.
            Color picked = Color.Empty;
            App.OnModal(delegate(Form picker)
            {
                Control field = App.Get<Control>(picker, "colorPickerCtrl");
                // OnMouseDown is protected, so reflection raises it as a left click at (120, 60)
                // on the picker field. ReturnColor is read before the answer is pressed, so Cancel
                // still returns the colour that was picked, not one that was applied.
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(
                    field, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 120, 60, 0) });
                picked = ((libColorPicker.ColorPickerControl)field).ReturnColor;
                App.Get<MenuItem>(picker, answer).PerformClick();
            });
            // The click comes after OnModal, so the handler is already in place when the picker
            // opens.
            app.Click(menu);
            return picked;
        }

        [Fact]
        public void BoldAndColoursShowInTheTreeAndAreSaved()
        {
            using (App app = new App(Maps.Tree))
            {
                MindMapNode b = app.Select("B");
                app.Click("boldMenu");
                Assert.True(app.Node("B").NodeFont.Bold);

                Color color = PickColor(app, "nodeColorMenu", "okMenu");
                // The picked colour must differ from black, or the checks that follow could pass
                // without anything changing.
                Assert.NotEqual(Color.Black.ToArgb(), color.ToArgb());
                Assert.Equal(color.ToArgb(), b.Color.ToArgb());
                Assert.Equal(color.ToArgb(), app.Node("B").ForeColor.ToArgb());
                // Cancelling the background picker leaves the model's background white.
                PickColor(app, "nodeBgColorMenu", "cancelMenu");
                Assert.Equal(Color.White.ToArgb(), b.BackColor.ToArgb());
                Color back = PickColor(app, "nodeBgColorMenu", "okMenu");
                Assert.Equal(back.ToArgb(), app.Node("B").BackColor.ToArgb());

                string saved = app.SaveAndRead();
                // Colours are saved in the HTML form produced by PocketColorTranslator.ToHtml.
                Assert.Contains("COLOR=\"" + PocketColorTranslator.ToHtml(color) + "\"", saved);
                Assert.Contains("BACKGROUND_COLOR=\"" + PocketColorTranslator.ToHtml(back) + "\"", saved);
                Assert.Contains("BOLD=\"true\"", saved);

                app.Click("boldMenu");
                // Turning bold off clears the tree node's font instead of setting a regular one.
                Assert.Null(app.Node("B").NodeFont);
            }
        }

        [Fact]
        public void APhysicalStyleAppliesItsColoursAndBold()
        {
            using (App app = new App(Maps.Tree))
            {
                MindMapNode b = app.Select("B");
                // Hot is found by its text in the style menu, and applying it turns the tree
                // node's text red.
                foreach (MenuItem item in app.Field<MenuItem>("styleMenu").MenuItems)
                {
                    if (item.Text == "Hot")
                    {
                        item.PerformClick();
                    }
                }
                App.Pump();
                Assert.Equal(Color.Red.ToArgb(), app.Node("B").ForeColor.ToArgb());
                // Strong, from the physical-style context menu, then sets the model colour to
                // black and makes the node bold.
                foreach (MenuItem item in app.Field<MenuItem>("physicalStyleContextMenu").MenuItems)
                {
                    if (item.Text == "Strong")
                    {
                        item.PerformClick();
                    }
                }
                App.Pump();
                Assert.Equal(Color.Black.ToArgb(), b.Color.ToArgb());
                Assert.True(app.Node("B").NodeFont.Bold);
            }
        }

        [Fact]
        public void ManagedPatternsAreSavedAndLoadedAtTheNextStart()
        {
            string dir;
            using (App app = new App(Maps.Tree))
            {
                // Clicking the style menu's first item opens the manager as a modal form, and this
                // handler does all its work there before closing it.
                App.OnModal(delegate(Form manager)
                {
                    TextBox name = App.Get<TextBox>(manager, "newTextBox");
                    Button add = App.Get<Button>(manager, "addButton");
                    ListView list = App.Get<ListView>(manager, "patternListView");
                    // Add with an empty name leaves the list at 7 entries. With the name Mine, Add
                    // creates an eighth entry at index 7, which is then selected so that the bold
                    // check box applies to it.
                    add.PerformClick();
                    Assert.Equal(7, list.Items.Count);
                    name.Text = "Mine";
                    add.PerformClick();
                    list.Items[7].Selected = true;
                    App.Get<CheckBox>(manager, "nodeBoldCheckBox").CheckState = CheckState.Checked;

                    // Removing the fifth entry asks for confirmation, which the nested handler
                    // answers with Yes, and brings the list back to 7.
                    list.Items[4].Selected = true;
                    App.OnModal(f => App.Press(f, "Yes"));
                    App.Get<MenuItem>(manager, "removeMenu").PerformClick();
                    Assert.Equal(7, list.Items.Count);
                    // Save writes the patterns to disk before Close, and the second App reads them
                    // from there.
                    App.Get<MenuItem>(manager, "saveMenu").PerformClick();
                    App.Get<MenuItem>(manager, "closeMenu").PerformClick();
                });
                app.Field<MenuItem>("styleMenu").MenuItems[0].PerformClick();
                App.Pump();
                // Both the style menu and the context menu list Mine at index 8 after the manager
                // closes.
                Assert.Equal("Mine", app.Field<MenuItem>("styleMenu").MenuItems[8].Text);
                Assert.Equal("Mine", app.Field<MenuItem>("physicalStyleContextMenu").MenuItems[8].Text);
                dir = app.Dir;
            }

            // A second App on the same folder loads the saved patterns. Its style menu has 9
            // items, the styles file no longer names Hot, and Mine still applies bold.
            using (App again = new App(Maps.Tree, dir))
            {
                MenuItem style = again.Field<MenuItem>("styleMenu");

                Assert.Equal(9, style.MenuItems.Count);
                Assert.DoesNotContain("Hot", File.ReadAllText(Path.Combine(dir, "freemind_node_styles.xml")));
                again.Select("B");
                style.MenuItems[8].PerformClick();
                Assert.True(again.Node("B").NodeFont.Bold);

                App.OnModal(delegate(Form manager)
                {
                    App.OnModal(f => App.Press(f, "Yes"));
                    // Restore default, confirmed with Yes, brings back the 7 stock patterns, and
                    // Hot is at menu index 6 again once the manager closes.
                    App.Get<MenuItem>(manager, "restoreDefaultMenu").PerformClick();
                    Assert.Equal(7, App.Get<ListView>(manager, "patternListView").Items.Count);
                    App.Get<MenuItem>(manager, "closeMenu").PerformClick();
                });
                style.MenuItems[0].PerformClick();
                App.Pump();
                Assert.Equal("Hot", style.MenuItems[6].Text);
            }
        }

        [Fact]
        public void TheTextAndNoteWindowsShowOneAtATimeAndTheNoteIsEdited()
        {
            using (App app = new App(Maps.Rich))
            {
                TextBox text = App.Get<TextBox>(app.View, "textWindow");
                TextBox note = App.Get<TextBox>(app.View, "noteWindow");
                app.Select("B");
                app.Click("textWindowMenu");
                Assert.True(text.Visible);
                Assert.Equal("B", text.Text);
                // The text window must fit inside the view without shrinking the tree to nothing.
                Assert.True(text.Bottom <= app.View.ClientSize.Height && app.TreeView.Height > 0);

                app.Click("noteWindowMenu");
                Assert.False(text.Visible);
                Assert.True(note.Visible);
                Assert.False(app.Field<MenuItem>("textWindowMenu").Checked);
                // The note's HTML paragraphs show as plain text joined by CRLF, with the entities
                // decoded.
                Assert.Equal("Hello & <you>\r\nline2", note.Text);

                note.Text = "one & <two>\r\nthree";
                // Changing the selection commits the edited note to B, marks the map dirty and
                // loads A's empty note.
                app.Select("A");
                Assert.Equal("", note.Text);
                Assert.True(app.Map.IsDirty);
                string saved = app.SaveAndRead();
                // On save the text is escaped again, and each line becomes its own paragraph.
                Assert.Contains("<p>one &amp; &lt;two&gt;</p><p>three</p>", saved);

                app.Select("B");
                Assert.Equal("one & <two>\r\nthree", note.Text);
                app.Click("noteWindowMenu");
                // A second click on the menu item hides the note window.
                Assert.False(note.Visible);
            }
        }

        [Fact]
        public void HelpShowsTheVersionAndTheWebsiteOrAMessage()
        {
            using (App app = new App(Maps.Tree))
            {
                string message = null;
                App.OnModal(f => { message = f.Text; App.Press(f, "OK"); });
                app.Click("aboutMenu");
                Assert.Equal("About", message);

                message = null;
                App.OnModal(f => { message = f.Text; App.Press(f, "OK"); });
                app.Click("websiteMenu");
                // The test expects the Open URL Fail message box rather than a page opening.
                Assert.Equal("Open URL Fail", message);
            }
        }
    }
}
