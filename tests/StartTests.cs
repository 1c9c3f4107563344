/*
 * Tests startup: the given map is shown, and the recent files list carries over to a later start.
 * Unreadable maps and recent entries whose files are gone are each reported in a dialog, and the
 * map already open stays in place. The recent list is read back through new RecentFileManager and
 * App instances made after the first ones have been disposed.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PocketFreemind.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsTheGivenMapAndRecentFilesLastAcrossStarts()
        {
            string dir, path;
            using (App app = new App(Maps.Tree, null, true))
            {
                // The splash form must be hidden once startup has finished.
                Assert.Equal("0.6.0 Beta 1", app.Field<SplashForm>("_SplashForm").Version);
                Assert.False(app.Field<SplashForm>("_SplashForm").Visible);
                // The window title is taken from the root node's text.
                Assert.Equal("Root", app.Form.Text);
                Assert.Equal("Root(A(A1,A2),B,C)", app.Shape());
                path = Path.Combine(app.Dir, "map.mm");
                dir = app.Dir;
                app.Click("newMenuItem");
            }

            // A new manager, made after the app has closed, still lists the opened map first.
            MenuItem fresh = new MenuItem();
            new RecentFileManager().refreshMenuRecentFile(fresh, delegate { });
            Assert.Equal(path, fresh.MenuItems[0].Text);

            // No map is passed, so the app starts with a new map until the recent entry is
            // clicked.
            using (App again = new App(null, dir))
            {
                Assert.Equal("New Mindmap", again.Shape());
                again.Field<MenuItem>("recentMenu").MenuItems[0].PerformClick();
                App.Pump();
                Assert.Equal("Root(A(A1,A2),B,C)", again.Shape());
            }
        }

        [Fact]
        public void AMapThatCannotBeReadLeavesTheNewMap()
        {
            string caption = null;
            // The dialog handler is registered before the app starts because the read fails while
            // it is being built.
            App.OnModal(f => { caption = f.Text; App.Press(f, "OK"); });
            using (App app = new App("<map><node TEXT="))
            {
                Assert.Equal("Fail to open file", caption);
                Assert.Equal("New Mindmap", app.Shape());
            }
        }

        [Fact]
        public void ARecentFileThatIsGoneIsReportedAndNothingChanges()
        {
            using (App app = new App(Maps.Tree))
            {
                string gone = app.Write("gone.mm", Maps.Tree);
                new RecentFileManager().updateRecentFile(gone);
                File.Delete(gone);
                // The second app shares the first app's folder, so the deleted file is the first
                // recent entry.
                using (App second = new App(Maps.Tree, app.Dir))
                {
                    string caption = null;
                    App.OnModal(f => { caption = f.Text; App.Press(f, "OK"); });
                    second.Field<MenuItem>("recentMenu").MenuItems[0].PerformClick();
                    App.Pump();
                    Assert.Equal("File Not Found", caption);
                    // The failed open keeps the map that was loaded, and the missing file stays
                    // first in the recent list.
                    Assert.Equal(Path.Combine(app.Dir, "map.mm"), second.Map.FileName);
                    Assert.Equal(gone, second.Field<MenuItem>("recentMenu").MenuItems[0].Text);
                }
            }
        }
    }
}
