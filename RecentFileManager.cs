using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;

namespace PocketFreemind
{
    /// <summary>
    /// The list behind Menu > Recent Files, newest first, kept in a file beside the node styles.
    /// </summary>
    public class RecentFileManager
    {
        public delegate void OpenFileHandler(object sender, EventArgs e);

        private const int MAX_FILES = 5;
        // Relative, like freemind_node_styles.xml, so both resolve against the current directory.
        private const string FILE_NAME = "freemind_recent_files.txt";

        private List<string> _FileNames = new List<string>();

        public RecentFileManager()
        {
            if (File.Exists(FILE_NAME))
            {
                foreach (string line in File.ReadAllLines(FILE_NAME))
                {
                    if (line != "" && _FileNames.Count < MAX_FILES)
                    {
                        _FileNames.Add(line);
                    }
                }
            }
        }

        /// <summary>
        /// One item per file, its text the full path, its click the handler.
        /// </summary>
        public void refreshMenuRecentFile(MenuItem menu, OpenFileHandler handler)
        {
            menu.MenuItems.Clear();
            foreach (string fileName in _FileNames)
            {
                MenuItem item = new MenuItem();
                item.Text = fileName;
                item.Click += new EventHandler(handler);
                menu.MenuItems.Add(item);
            }
        }

        /// <summary>
        /// Puts the file first and saves the list. A new map's empty name is not recorded.
        /// </summary>
        public void updateRecentFile(string fileName)
        {
            if (fileName == "")
            {
                return;
            }

            fileName = Path.GetFullPath(fileName);
            _FileNames.Remove(fileName);
            _FileNames.Insert(0, fileName);
            if (_FileNames.Count > MAX_FILES)
            {
                _FileNames.RemoveRange(MAX_FILES, _FileNames.Count - MAX_FILES);
            }

            File.WriteAllLines(FILE_NAME, _FileNames.ToArray());
        }

        public void updateRecentFileAndRefreshMenu(string fileName, MenuItem menu, OpenFileHandler handler)
        {
            updateRecentFile(fileName);
            refreshMenuRecentFile(menu, handler);
        }
    }
}
