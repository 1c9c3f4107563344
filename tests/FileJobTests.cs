/*
 * Drives the main form through the App test object to check the file jobs. Each test loads a map,
 * clicks menu items by field name, and answers prompts and file dialogs through handlers passed to
 * App.OnModal and App.OnFileDialog. Those handlers are set before the click that raises the
 * dialog, because a modal dialog blocks until it is answered. Results are read back through
 * app.Shape(), which writes the tree as text such as Root(A(A1,A2),B,C), through the form caption
 * and through the files on disk.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PocketFreemind.Tests
{
    /// <summary>
    /// New, Open, Save, the unsaved-changes prompt and Exit.
    /// </summary>
    public class FileJobTests
    {
        [Fact]
        public void NewAsksFirstThenStartsAFreshMapAndRecordsTheFileLeft()
        {
            using (App app = new App(Maps.Tree))
            {
                app.Map.IsDirty = true;
                string caption = null;
                // Answering No discards the dirty change, so New goes ahead without saving; the
                // caption shows that the unsaved-changes prompt was what appeared.
                App.OnModal(f => { caption = f.Text; App.Press(f, "No"); });
                app.Click("newMenuItem");
                Assert.Equal("Unsaved Changes", caption);
                Assert.Equal("New Mindmap", app.Shape());
                Assert.Equal("New Mindmap", app.Form.Text);
                // The file that was open before New, map.mm in the test folder, becomes the first
                // entry of the recent-files menu.
                Assert.Equal(Path.Combine(app.Dir, "map.mm"), app.Field<MenuItem>("recentMenu").MenuItems[0].Text);
            }
        }

        [Fact]
        public void SaveAfterNewGoesToSaveAsAndLeavesTheFileLeft()
        {
            using (App app = new App(Maps.Tree))
            {
                string left = app.Map.FileName;
                app.Click("newMenuItem");
                // A fresh map starts clean; adding a child below is what makes the later Save need
                // a file name.
                Assert.False(app.Map.IsDirty);
                app.Click("newChildMenu");
                app.Editor.Hide();
                string offered = null;
                // The third argument receives the name the save dialog offers, which for a map
                // without a file is the root text.
                App.OnFileDialog(Path.Combine(app.Dir, "second.mm"), "Save", name => offered = name);
                app.Click("saveMenu");
                Assert.Equal("New Mindmap", offered);
                // Save As wrote to the new file, so the file left by New still reads exactly as
                // the Tree map.
                Assert.Equal(Maps.Tree, File.ReadAllText(left));
            }
        }

        [Fact]
        public void TextAndColourChangesCountAsUnsaved()
        {
            using (App app = new App(Maps.Tree))
            {
                // Pressing Cancel keeps the map as it is, so the same check can run again after
                // the next change.
                Action newAsksFirst = delegate
                {
                    string caption = null;
                    App.OnModal(f => { caption = f.Text; App.Press(f, "Cancel"); });
                    app.Click("newMenuItem");
                    Assert.Equal("Unsaved Changes", caption);
                };
                app.Select("B");
                app.Click("editMenu");
                app.EditBox.Text = "Bee";
                // A carriage return commits the edit, and the commit must mark the map dirty.
                App.Key(app.EditBox, '\r');
                newAsksFirst();

                // Saving clears the dirty flag first, so the second prompt can only come from the
                // colour change.
                app.Click("saveMenu");
                LookJobTests.PickColor(app, "nodeColorMenu", "okMenu");
                newAsksFirst();
            }
        }

        [Fact]
        public void OpenReadsAFileAndSaveKeepsWhatTheModelDoesNotKnow()
        {
            using (App app = new App())
            {
                // Rich carries a comment, a folded branch, an HTML note, an attribute and a plugin
                // hook; the assertions below check that these survive a save.
                string path = app.Write("rich.mm", Maps.Rich);
                App.OnFileDialog(path, "Open");
                app.Click("openMenu");
                Assert.Equal("Top(A(A1,A2),B)", app.Shape());
                Assert.Equal("Top", app.Form.Text);

                string saved = app.SaveAndRead();
                Assert.Contains("<hook NAME=\"plugin\"><text>kept</text></hook>", saved);
                Assert.Contains("<attribute NAME=\"k\" VALUE=\"v\" />", saved);
                Assert.Contains("<p>Hello &amp; &lt;you&gt;</p><p>line2</p>", saved);
                Assert.Contains("FOLDED=\"true\"", saved);

                // An unclosed node makes the load fail. The prompt must report it, and the map
                // opened before must stay current.
                string broken = app.Write("broken.mm", "<map><node TEXT=\"x\">");
                string caption = null;
                App.OnModal(f => { caption = f.Text; App.Press(f, "OK"); });
                App.OnFileDialog(broken, "Open");
                app.Click("openMenu");
                Assert.Equal("Fail to open file", caption);
                app.SaveAndRead();
                // The save after the failed open still targets rich.mm, so FileName never switched
                // to the broken path, and the broken file is left unwritten.
                Assert.Equal(path, app.Map.FileName);
                Assert.Equal("<map><node TEXT=\"x\">", File.ReadAllText(broken));

                // Two attributes with the same name on one node are both written back.
                app.Map.Load(app.Write("twice.mm", "<map><node TEXT=\"T\"><attribute NAME=\"k\" VALUE=\"1\"/>"
                    + "<attribute NAME=\"k\" VALUE=\"2\"/></node></map>"));
                saved = app.SaveAndRead();
                Assert.Contains("<attribute NAME=\"k\" VALUE=\"1\" />", saved);
                Assert.Contains("<attribute NAME=\"k\" VALUE=\"2\" />", saved);
            }
        }

        [Fact]
        public void SaveKeepsLineBreaksAndEmojiAndWritesTimesInUtc()
        {
            // The current TZ is kept so the finally block can restore it; ClearCachedData makes
            // TimeZoneInfo read the zone again after each change.
            string zone = Environment.GetEnvironmentVariable("TZ");
            Environment.SetEnvironmentVariable("TZ", "Asia/Tokyo");
            TimeZoneInfo.ClearCachedData();
            try
            {
                using (App app = new App(Maps.Tree))
                {
                    MindMapNode b = app.Select("B");
                    app.Click("editLongNodeMenu");
                    app.EditBox.Text = "one\r\ntwo \U0001F600";
                    App.Key(app.EditBox, '\r');
                    // MODIFIED must be Unix seconds in UTC. Under Tokyo's UTC+9, a local-time
                    // stamp would be off by 32400 seconds, far outside the 60-second window.
                    Assert.InRange(long.Parse(b.GetAttribute("MODIFIED")) - DateTimeOffset.UtcNow.ToUnixTimeSeconds(), -60, 60);
                    app.Click("saveMenu");
                    // Reloading from disk proves that the line break and the surrogate-pair emoji
                    // survived both writing and reading.
                    app.Map.Load(app.Map.FileName);
                    Assert.Equal("Root(A(A1,A2),one\r\ntwo \U0001F600,C)", app.Shape());
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("TZ", zone);
                TimeZoneInfo.ClearCachedData();
            }
        }

        [Fact]
        public void SaveOfANewMapGoesToSaveAsOfferingTheRootText()
        {
            using (App app = new App())
            {
                string path = Path.Combine(app.Dir, "first.mm");
                string offered = null;
                // A map with no file yet makes Save open the save dialog, which offers the root
                // text as the name.
                App.OnFileDialog(path, "Save", name => offered = name);
                app.Click("saveMenu");
                Assert.Equal("New Mindmap", offered);
                Assert.Contains("TEXT=\"New Mindmap\"", File.ReadAllText(path));

                app.Click("noteWindowMenu");
                // The next save picks up the note without any change of selection, and writes it
                // as an HTML paragraph.
                App.Get<TextBox>(app.View, "noteWindow").Text = "a note";
                Assert.Contains("<p>a note</p>", app.SaveAndRead());
            }
        }

        [Fact]
        public void ThePromptsCancelStaysAndYesSaves()
        {
            using (App app = new App(Maps.Tree))
            {
                app.Select("B");
                app.Click("deleteMenu");
                // Cancel abandons New and leaves the edited map, still without B, in place.
                App.OnModal(f => App.Press(f, "Cancel"));
                app.Click("newMenuItem");
                Assert.Equal("Root(A(A1,A2),C)", app.Shape());

                App.OnModal(f => App.Press(f, "Yes"));
                app.Click("newMenuItem");
                Assert.Equal("New Mindmap", app.Shape());
                // Yes saved over map.mm before starting the new map, so the deletion of B reached
                // the file.
                Assert.DoesNotContain("\"B\"", File.ReadAllText(Path.Combine(app.Dir, "map.mm")));
            }

            using (App app = new App())
            {
                app.Click("newChildMenu");
                app.Editor.Hide();
                App.OnModal(f => App.Press(f, "Yes"));
                // For a map without a file, Yes leads to Save As. Cancelling that dialog abandons
                // New, so the child with empty text, shown by the trailing (), remains.
                App.OnFileDialog(Path.Combine(app.Dir, "unsaved.mm"), "Cancel");
                app.Click("newMenuItem");
                Assert.Equal("New Mindmap()", app.Shape());
            }
        }

        [Fact]
        public void ExitAsksFirstAndRecordsTheOpenFile()
        {
            using (App app = new App(Maps.Tree))
            {
                app.Select("B");
                app.Click("deleteMenu");
                App.OnModal(f => App.Press(f, "Cancel"));
                // Cancel keeps the form open, while Yes saves and then closes it.
                app.Click("exitMenu");
                Assert.True(app.Form.Visible);

                App.OnModal(f => App.Press(f, "Yes"));
                app.Click("exitMenu");
                Assert.False(app.Form.Visible);
                MenuItem recent = new MenuItem();
                // A fresh RecentFileManager builds a menu from what Exit recorded, and the first
                // entry must be the open file.
                new RecentFileManager().refreshMenuRecentFile(recent, delegate { });
                Assert.Equal(app.Map.FileName, recent.MenuItems[0].Text);
                Assert.DoesNotContain("\"B\"", File.ReadAllText(app.Map.FileName));
            }
        }
    }
}
