using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using PocketFreemind;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PocketFreemind.Tests
{
    /// <summary>
    /// Starts the main form as Program does, in a fresh working folder, and drives it.
    /// </summary>
    internal class App : IDisposable
    {
        public PocketFreemindForm Form;
        public readonly string Dir;

        public App(string mapXml = null, string dir = null, bool relativeName = false)
        {
            Dir = dir ?? Path.Combine(Path.GetTempPath(), "pfm-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            Environment.CurrentDirectory = Dir;
            string path = (mapXml != null) ? Write("map.mm", mapXml) : null;
            Form = (path != null) ? new PocketFreemindForm(relativeName ? "map.mm" : path) : new PocketFreemindForm();
            Form.Show();
            Pump();
        }

        public string Write(string name, string text)
        {
            string path = Path.Combine(Dir, name);
            File.WriteAllText(path, text);
            return path;
        }

        public T Field<T>(string name)
        {
            return (T)typeof(PocketFreemindForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void Press(Form form, string text)
        {
            foreach (Control c in form.Controls)
            {
                if (c is Button && c.Text == text)
                {
                    ((Button)c).PerformClick();
                }
            }
        }

        public MindMap Map { get { return Field<MindMap>("_MindMap"); } }
        public TreeView TreeView { get { return Get<TreeView>(View, "treeView"); } }
        public NodeTextEditor Editor { get { return Field<NodeTextEditor>("nodeTextEditor"); } }
        public TextBox EditBox { get { return Get<TextBox>(Editor, "editTextBox"); } }

        /// <summary>
        /// The tree node at a path of texts below the root.
        /// </summary>
        public TreeNode Node(params string[] path)
        {
            TreeNode node = TreeView.Nodes[0];
            foreach (string text in path)
            {
                TreeNode next = null;
                foreach (TreeNode child in node.Nodes)
                {
                    if (next == null && child.Text == text)
                    {
                        next = child;
                    }
                }
                node = next;
            }
            return node;
        }

        /// <summary>
        /// Chooses a node in the tree, as a tap does.
        /// </summary>
        public MindMapNode Select(params string[] path)
        {
            View.CurrentTreeNode = Node(path);
            Pump();
            return Map.CurrentMapNode;
        }

        /// <summary>
        /// The tree as text, e.g. "R(A(A1),B)"; throws when the map's tree differs.
        /// </summary>
        public string Shape()
        {
            string tree = Shape(TreeView.Nodes[0]);
            Assert.Equal(tree, Shape(Map.RootNode));
            return tree;
        }

        private static string Shape(TreeNode node)
        {
            string text = node.Text;
            for (int i = 0; i < node.Nodes.Count; i++)
            {
                text += (i == 0 ? "(" : ",") + Shape(node.Nodes[i]) + (i == node.Nodes.Count - 1 ? ")" : "");
            }
            return text;
        }

        private static string Shape(MindMapNode node)
        {
            string text = node.Text;
            string sep = "(";
            foreach (MindMapItemBase item in node.Items)
            {
                if (item is MindMapNode)
                {
                    text += sep + Shape((MindMapNode)item);
                    sep = ",";
                }
            }
            return text + (sep == "," ? ")" : "");
        }

        public string SaveAndRead()
        {
            Click("saveMenu");
            return File.ReadAllText(Map.FileName);
        }
        public MindMapView View { get { return Field<MindMapView>("mapView"); } }
        public TreeNode Tree { get { return View.CurrentTreeNode; } }

        public void Click(string menu)
        {
            Field<MenuItem>(menu).PerformClick();
            Pump();
        }

        /// <summary>
        /// Runs the action on the next modal form (message box or dialog) that opens.
        /// </summary>
        public static void OnModal(Action<Form> action)
        {
            OnModal(action, false);
        }

        /// <summary>
        /// The same, for the next file dialog or for the next other modal form.
        /// </summary>
        private static void OnModal(Action<Form> action, bool fileDialog)
        {
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // the newest modal form, as a dialog may open a message box
                for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
                {
                    Form f = Application.OpenForms[i];
                    if (f.Modal && (f.GetType().Name == "DialogForm") == fileDialog)
                    {
                        timer.Stop();
                        timer.Dispose();
                        action(f);
                        return;
                    }
                }
            };
            timer.Start();
        }

        /// <summary>
        /// A key typed into a control, as its KeyPress event sees it.
        /// </summary>
        public static void Key(Control control, char key)
        {
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { new KeyPressEventArgs(key) });
            Pump();
        }

        /// <summary>
        /// Fills the file name into the next file dialog and presses the button; the name it
        /// offered is handed back.
        /// </summary>
        public static void OnFileDialog(string path, string button, Action<string> offered = null)
        {
            OnModal(delegate(Form dialog)
            {
                Control name = null;
                foreach (Control c in dialog.Controls)
                {
                    if (c.GetType() == typeof(ComboBox) && !c.Text.StartsWith("Freemind Files"))
                    {
                        name = c;
                    }
                }
                if (offered != null)
                {
                    offered(name.Text);
                }
                name.Text = path;
                foreach (Control c in dialog.Controls)
                {
                    if (c is Button && c.Text == button)
                    {
                        ((Button)c).PerformClick();
                    }
                }
            }, true);
        }

        public static void Pump()
        {
            for (int i = 0; i < 5; i++)
            {
                Application.DoEvents();
            }
        }

        public void Dispose()
        {
            Map.IsDirty = false;
            Form.Dispose();
            Pump();
        }
    }
}
