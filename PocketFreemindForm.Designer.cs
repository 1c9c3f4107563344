using System.Drawing;
using System.Windows.Forms;
namespace PocketFreemind
{
    partial class PocketFreemindForm
    {
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PocketFreemindForm));
            this.mainMenu = new System.Windows.Forms.MainMenu();
            this.nodeMenu = new System.Windows.Forms.MenuItem();
            this.editMenu = new System.Windows.Forms.MenuItem();
            this.editLongNodeMenu = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.newChildMenu = new System.Windows.Forms.MenuItem();
            this.newSiblingMenu = new System.Windows.Forms.MenuItem();
            this.deleteMenu = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.iconMenu = new System.Windows.Forms.MenuItem();
            this.formatMenu = new System.Windows.Forms.MenuItem();
            this.boldMenu = new System.Windows.Forms.MenuItem();
            this.nodeColorMenu = new System.Windows.Forms.MenuItem();
            this.nodeBgColorMenu = new System.Windows.Forms.MenuItem();
            this.fileMenu = new System.Windows.Forms.MenuItem();
            this.newMenuItem = new System.Windows.Forms.MenuItem();
            this.openMenu = new System.Windows.Forms.MenuItem();
            this.recentMenu = new System.Windows.Forms.MenuItem();
            this.saveMenu = new System.Windows.Forms.MenuItem();
            this.saveAsMenu = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.editMainMenu = new System.Windows.Forms.MenuItem();
            this.cutMenu = new System.Windows.Forms.MenuItem();
            this.copyMenu = new System.Windows.Forms.MenuItem();
            this.pasteMenu = new System.Windows.Forms.MenuItem();
            this.menuItem7 = new System.Windows.Forms.MenuItem();
            this.selectAllMenu = new System.Windows.Forms.MenuItem();
            this.menuItem9 = new System.Windows.Forms.MenuItem();
            this.findMenu = new System.Windows.Forms.MenuItem();
            this.findNextMenu = new System.Windows.Forms.MenuItem();
            this.viewMenu = new System.Windows.Forms.MenuItem();
            this.textWindowMenu = new System.Windows.Forms.MenuItem();
            this.noteWindowMenu = new System.Windows.Forms.MenuItem();
            this.styleMenu = new System.Windows.Forms.MenuItem();
            this.navigateMenu = new System.Windows.Forms.MenuItem();
            this.moveToRootMenu = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.nodeUpMenu = new System.Windows.Forms.MenuItem();
            this.nodeDownMenu = new System.Windows.Forms.MenuItem();
            this.nodeLeftMenu = new System.Windows.Forms.MenuItem();
            this.nodeRightMenu = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.unfoldAllMenu = new System.Windows.Forms.MenuItem();
            this.foldAllMenu = new System.Windows.Forms.MenuItem();
            this.unfoldOneLevelMenu = new System.Windows.Forms.MenuItem();
            this.foldOneLevelMenu = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.helpMenu = new System.Windows.Forms.MenuItem();
            this.websiteMenu = new System.Windows.Forms.MenuItem();
            this.aboutMenu = new System.Windows.Forms.MenuItem();
            this.exitMenu = new System.Windows.Forms.MenuItem();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textWindowPicture = new System.Windows.Forms.PictureBox();
            this.iconPicture = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.deletePicture = new System.Windows.Forms.PictureBox();
            this.newSiblingPicture = new System.Windows.Forms.PictureBox();
            this.newChildPicture = new System.Windows.Forms.PictureBox();
            this.notePicture = new System.Windows.Forms.PictureBox();
            this.editPicture = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.savePicture = new System.Windows.Forms.PictureBox();
            this.openPicture = new System.Windows.Forms.PictureBox();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.toolbarIconList = new System.Windows.Forms.ImageList();
            this.toggleFoldedMenu = new System.Windows.Forms.MenuItem();
            this.menuItem8 = new System.Windows.Forms.MenuItem();
            this.nodeContextMenu = new System.Windows.Forms.ContextMenu();
            this.editContextMenu = new System.Windows.Forms.MenuItem();
            this.editLongContextMenu = new System.Windows.Forms.MenuItem();
            this.removeContextMenu = new System.Windows.Forms.MenuItem();
            this.menuItem11 = new System.Windows.Forms.MenuItem();
            this.cutContextMenu = new System.Windows.Forms.MenuItem();
            this.copyContextMenu = new System.Windows.Forms.MenuItem();
            this.pasteContextMenu = new System.Windows.Forms.MenuItem();
            this.menuItem15 = new System.Windows.Forms.MenuItem();
            this.newChildContextMenu = new System.Windows.Forms.MenuItem();
            this.newSiblingContextMenu = new System.Windows.Forms.MenuItem();
            this.menuItem18 = new System.Windows.Forms.MenuItem();
            this.iconContextMenu = new System.Windows.Forms.MenuItem();
            this.formatContextMenu = new System.Windows.Forms.MenuItem();
            this.boldContextMenu = new System.Windows.Forms.MenuItem();
            this.nodeColorContextMenu = new System.Windows.Forms.MenuItem();
            this.nodeBgContextMenu = new System.Windows.Forms.MenuItem();
            this.physicalStyleContextMenu = new System.Windows.Forms.MenuItem();
            this.findForm = new pocketFreemind.FindForm();
            this.iconSelectorForm1 = new pocketFreemind.IconSelectorForm();
            this.nodeTextEditor = new NodeTextEditor();
            this.mapView = new MindMapView();
            this.menuItem10 = new System.Windows.Forms.MenuItem();
            this.menuItem21 = new System.Windows.Forms.MenuItem();
            this.physicalStyleContex = new System.Windows.Forms.MenuItem();
            this.menuItem12 = new System.Windows.Forms.MenuItem();
            this.menuItem13 = new System.Windows.Forms.MenuItem();
            this.menuItem14 = new System.Windows.Forms.MenuItem();
            this.menuItem16 = new System.Windows.Forms.MenuItem();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.Add(this.nodeMenu);
            this.mainMenu.MenuItems.Add(this.fileMenu);
            // 
            // nodeMenu
            // 
            this.nodeMenu.MenuItems.Add(this.editMenu);
            this.nodeMenu.MenuItems.Add(this.editLongNodeMenu);
            this.nodeMenu.MenuItems.Add(this.menuItem6);
            this.nodeMenu.MenuItems.Add(this.newChildMenu);
            this.nodeMenu.MenuItems.Add(this.newSiblingMenu);
            this.nodeMenu.MenuItems.Add(this.deleteMenu);
            this.nodeMenu.MenuItems.Add(this.menuItem1);
            this.nodeMenu.MenuItems.Add(this.iconMenu);
            this.nodeMenu.MenuItems.Add(this.formatMenu);
            this.nodeMenu.Text = "Node";
            // 
            // editMenu
            // 
            this.editMenu.Text = "Edit";
            this.editMenu.Click += new System.EventHandler(this.editMenu_Click);
            // 
            // editLongNodeMenu
            // 
            this.editLongNodeMenu.Text = "Edit Long Node";
            this.editLongNodeMenu.Click += new System.EventHandler(this.editLongNodeMenu_Click);
            // 
            // menuItem6
            // 
            this.menuItem6.Text = "-";
            // 
            // newChildMenu
            // 
            this.newChildMenu.Text = "New Child";
            this.newChildMenu.Click += new System.EventHandler(this.newChildMenu_Click);
            // 
            // newSiblingMenu
            // 
            this.newSiblingMenu.Text = "New Sibling";
            this.newSiblingMenu.Click += new System.EventHandler(this.newSiblingMenu_Click);
            // 
            // deleteMenu
            // 
            this.deleteMenu.Text = "Delete";
            this.deleteMenu.Click += new System.EventHandler(this.deleteMenu_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "-";
            // 
            // iconMenu
            // 
            this.iconMenu.Text = "Icon...";
            this.iconMenu.Click += new System.EventHandler(this.iconMenu_Click);
            // 
            // formatMenu
            // 
            this.formatMenu.MenuItems.Add(this.boldMenu);
            this.formatMenu.MenuItems.Add(this.nodeColorMenu);
            this.formatMenu.MenuItems.Add(this.nodeBgColorMenu);
            this.formatMenu.Text = "Format";
            // 
            // boldMenu
            // 
            this.boldMenu.Text = "Bold";
            this.boldMenu.Click += new System.EventHandler(this.boldMenu_Click);
            // 
            // nodeColorMenu
            // 
            this.nodeColorMenu.Text = "Node Color...";
            this.nodeColorMenu.Click += new System.EventHandler(this.nodeColorMenu_Click);
            // 
            // nodeBgColorMenu
            // 
            this.nodeBgColorMenu.Text = "Node Background Color...";
            this.nodeBgColorMenu.Click += new System.EventHandler(this.nodeBgColorMenu_Click);
            // 
            // fileMenu
            // 
            this.fileMenu.MenuItems.Add(this.newMenuItem);
            this.fileMenu.MenuItems.Add(this.openMenu);
            this.fileMenu.MenuItems.Add(this.recentMenu);
            this.fileMenu.MenuItems.Add(this.saveMenu);
            this.fileMenu.MenuItems.Add(this.saveAsMenu);
            this.fileMenu.MenuItems.Add(this.menuItem3);
            this.fileMenu.MenuItems.Add(this.editMainMenu);
            this.fileMenu.MenuItems.Add(this.viewMenu);
            this.fileMenu.MenuItems.Add(this.styleMenu);
            this.fileMenu.MenuItems.Add(this.navigateMenu);
            this.fileMenu.MenuItems.Add(this.menuItem5);
            this.fileMenu.MenuItems.Add(this.helpMenu);
            this.fileMenu.MenuItems.Add(this.exitMenu);
            this.fileMenu.Text = "Menu";
            // 
            // newMenuItem
            // 
            this.newMenuItem.Text = "New";
            this.newMenuItem.Click += new System.EventHandler(this.newMenuItem_Click);
            // 
            // openMenu
            // 
            this.openMenu.Text = "Open...";
            this.openMenu.Click += new System.EventHandler(this.openMenu_Click);
            // 
            // recentMenu
            // 
            this.recentMenu.Text = "Recent Files";
            // 
            // saveMenu
            // 
            this.saveMenu.Text = "Save";
            this.saveMenu.Click += new System.EventHandler(this.saveMenu_Click);
            // 
            // saveAsMenu
            // 
            this.saveAsMenu.Text = "Save As...";
            this.saveAsMenu.Click += new System.EventHandler(this.saveAsMenu_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Text = "-";
            // 
            // editMainMenu
            // 
            this.editMainMenu.MenuItems.Add(this.cutMenu);
            this.editMainMenu.MenuItems.Add(this.copyMenu);
            this.editMainMenu.MenuItems.Add(this.pasteMenu);
            this.editMainMenu.MenuItems.Add(this.menuItem7);
            this.editMainMenu.MenuItems.Add(this.selectAllMenu);
            this.editMainMenu.MenuItems.Add(this.menuItem9);
            this.editMainMenu.MenuItems.Add(this.findMenu);
            this.editMainMenu.MenuItems.Add(this.findNextMenu);
            this.editMainMenu.Text = "Edit";
            // 
            // cutMenu
            // 
            this.cutMenu.Text = "Cut";
            this.cutMenu.Click += new System.EventHandler(this.cutMenu_Click);
            // 
            // copyMenu
            // 
            this.copyMenu.Text = "Copy";
            this.copyMenu.Click += new System.EventHandler(this.copyMenu_Click);
            // 
            // pasteMenu
            // 
            this.pasteMenu.Text = "Paste";
            this.pasteMenu.Click += new System.EventHandler(this.pasteMenu_Click);
            // 
            // menuItem7
            // 
            this.menuItem7.Text = "-";
            // 
            // selectAllMenu
            // 
            this.selectAllMenu.Text = "Select All";
            this.selectAllMenu.Click += new System.EventHandler(this.selectAllMenu_Click);
            // 
            // menuItem9
            // 
            this.menuItem9.Text = "-";
            // 
            // findMenu
            // 
            this.findMenu.Text = "Find...";
            this.findMenu.Click += new System.EventHandler(this.findMenu_Click);
            // 
            // findNextMenu
            // 
            this.findNextMenu.Text = "Find Next";
            this.findNextMenu.Click += new System.EventHandler(this.findNextMenu_Click);
            // 
            // viewMenu
            // 
            this.viewMenu.MenuItems.Add(this.textWindowMenu);
            this.viewMenu.MenuItems.Add(this.noteWindowMenu);
            this.viewMenu.Text = "View";
            // 
            // textWindowMenu
            // 
            this.textWindowMenu.Text = "Text Window";
            this.textWindowMenu.Click += new System.EventHandler(this.textWindowMenu_Click);
            // 
            // noteWindowMenu
            // 
            this.noteWindowMenu.Text = "Note Window";
            this.noteWindowMenu.Click += new System.EventHandler(this.noteWindowMenu_Click);
            // 
            // styleMenu
            // 
            this.styleMenu.Text = "Physical Style";
            // 
            // navigateMenu
            // 
            this.navigateMenu.MenuItems.Add(this.moveToRootMenu);
            this.navigateMenu.MenuItems.Add(this.menuItem4);
            this.navigateMenu.MenuItems.Add(this.nodeUpMenu);
            this.navigateMenu.MenuItems.Add(this.nodeDownMenu);
            this.navigateMenu.MenuItems.Add(this.nodeLeftMenu);
            this.navigateMenu.MenuItems.Add(this.nodeRightMenu);
            this.navigateMenu.MenuItems.Add(this.menuItem2);
            this.navigateMenu.MenuItems.Add(this.unfoldAllMenu);
            this.navigateMenu.MenuItems.Add(this.foldAllMenu);
            this.navigateMenu.MenuItems.Add(this.unfoldOneLevelMenu);
            this.navigateMenu.MenuItems.Add(this.foldOneLevelMenu);
            this.navigateMenu.Text = "Navigate";
            // 
            // moveToRootMenu
            // 
            this.moveToRootMenu.Text = "Move to Root";
            this.moveToRootMenu.Click += new System.EventHandler(this.moveToRootMenu_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Text = "-";
            // 
            // nodeUpMenu
            // 
            this.nodeUpMenu.Text = "Node Up";
            this.nodeUpMenu.Click += new System.EventHandler(this.nodeUpMenu_Click);
            // 
            // nodeDownMenu
            // 
            this.nodeDownMenu.Text = "Node Down";
            this.nodeDownMenu.Click += new System.EventHandler(this.nodeDownMenu_Click);
            // 
            // nodeLeftMenu
            // 
            this.nodeLeftMenu.Text = "Node Left";
            this.nodeLeftMenu.Click += new System.EventHandler(this.nodeLeftMenu_Click);
            // 
            // nodeRightMenu
            // 
            this.nodeRightMenu.Text = "Node Right";
            this.nodeRightMenu.Click += new System.EventHandler(this.nodeRightMenu_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "-";
            // 
            // unfoldAllMenu
            // 
            this.unfoldAllMenu.Text = "Unfold All";
            this.unfoldAllMenu.Click += new System.EventHandler(this.unfoldAllMenu_Click);
            // 
            // foldAllMenu
            // 
            this.foldAllMenu.Text = "Fold All";
            this.foldAllMenu.Click += new System.EventHandler(this.foldAllMenu_Click);
            // 
            // unfoldOneLevelMenu
            // 
            this.unfoldOneLevelMenu.Text = "Unfold One Level";
            this.unfoldOneLevelMenu.Click += new System.EventHandler(this.unfoldOneLevelMenu_Click);
            // 
            // foldOneLevelMenu
            // 
            this.foldOneLevelMenu.Text = "Fold One Level";
            this.foldOneLevelMenu.Click += new System.EventHandler(this.foldOneLevelMenu_Click);
            // 
            // menuItem5
            // 
            this.menuItem5.Text = "-";
            // 
            // helpMenu
            // 
            this.helpMenu.MenuItems.Add(this.websiteMenu);
            this.helpMenu.MenuItems.Add(this.aboutMenu);
            this.helpMenu.Text = "Help";
            // 
            // websiteMenu
            // 
            this.websiteMenu.Text = "Website";
            this.websiteMenu.Click += new System.EventHandler(this.websiteMenu_Click);
            // 
            // aboutMenu
            // 
            this.aboutMenu.Text = "About";
            this.aboutMenu.Click += new System.EventHandler(this.aboutMenu_Click);
            // 
            // exitMenu
            // 
            this.exitMenu.Text = "Exit";
            this.exitMenu.Click += new System.EventHandler(this.exitMenu_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Freemind Files|*.mm|All Files|*.*";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.textWindowPicture);
            this.panel1.Controls.Add(this.iconPicture);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.deletePicture);
            this.panel1.Controls.Add(this.newSiblingPicture);
            this.panel1.Controls.Add(this.newChildPicture);
            this.panel1.Controls.Add(this.notePicture);
            this.panel1.Controls.Add(this.editPicture);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.savePicture);
            this.panel1.Controls.Add(this.openPicture);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 247);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 21);
            // 
            // textWindowPicture
            // 
            this.textWindowPicture.Image = ((System.Drawing.Image)(resources.GetObject("textWindowPicture.Image")));
            this.textWindowPicture.Location = new System.Drawing.Point(169, 2);
            this.textWindowPicture.Name = "textWindowPicture";
            this.textWindowPicture.Size = new System.Drawing.Size(16, 16);
            this.textWindowPicture.Click += new System.EventHandler(this.textWindowPicture_Click);
            // 
            // iconPicture
            // 
            this.iconPicture.Image = ((System.Drawing.Image)(resources.GetObject("iconPicture.Image")));
            this.iconPicture.Location = new System.Drawing.Point(191, 2);
            this.iconPicture.Name = "iconPicture";
            this.iconPicture.Size = new System.Drawing.Size(16, 16);
            this.iconPicture.Click += new System.EventHandler(this.iconPicture_Click);
            this.iconPicture.MouseDown += new MouseEventHandler(this.iconPicture_MouseDown);
            this.iconPicture.MouseUp += new MouseEventHandler(this.iconPicture_MouseUp);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(138, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(7, 17);
            this.label2.Text = "|";
            // 
            // deletePicture
            // 
            this.deletePicture.Image = ((System.Drawing.Image)(resources.GetObject("deletePicture.Image")));
            this.deletePicture.Location = new System.Drawing.Point(119, 2);
            this.deletePicture.Name = "deletePicture";
            this.deletePicture.Size = new System.Drawing.Size(16, 16);
            this.deletePicture.Click += new System.EventHandler(this.deletePicture_Click);
            this.deletePicture.MouseDown += new MouseEventHandler(this.deletePicture_MouseDown);
            this.deletePicture.MouseUp += new MouseEventHandler(this.deletePicture_MouseUp);
            // 
            // newSiblingPicture
            // 
            this.newSiblingPicture.Image = ((System.Drawing.Image)(resources.GetObject("newSiblingPicture.Image")));
            this.newSiblingPicture.Location = new System.Drawing.Point(97, 2);
            this.newSiblingPicture.Name = "newSiblingPicture";
            this.newSiblingPicture.Size = new System.Drawing.Size(16, 16);
            this.newSiblingPicture.Click += new System.EventHandler(this.newSibling_Click);
            this.newSiblingPicture.MouseDown += new MouseEventHandler(this.newSibling_MouseDown);
            this.newSiblingPicture.MouseUp += new MouseEventHandler(this.newSibling_MouseUp);
            // 
            // newChildPicture
            // 
            this.newChildPicture.Image = ((System.Drawing.Image)(resources.GetObject("newChildPicture.Image")));
            this.newChildPicture.Location = new System.Drawing.Point(75, 2);
            this.newChildPicture.Name = "newChildPicture";
            this.newChildPicture.Size = new System.Drawing.Size(16, 16);
            this.newChildPicture.Click += new System.EventHandler(this.newChildPicture_Click);
            this.newChildPicture.MouseDown += new MouseEventHandler(this.newChildPicture_MouseDown);
            this.newChildPicture.MouseUp += new MouseEventHandler(this.newChildPicture_MouseUp);
            // 
            // notePicture
            // 
            this.notePicture.Image = ((System.Drawing.Image)(resources.GetObject("notePicture.Image")));
            this.notePicture.Location = new System.Drawing.Point(148, 2);
            this.notePicture.Name = "notePicture";
            this.notePicture.Size = new System.Drawing.Size(16, 16);
            this.notePicture.Click += new System.EventHandler(this.notePicture_Click);
            // 
            // editPicture
            // 
            this.editPicture.Image = ((System.Drawing.Image)(resources.GetObject("editPicture.Image")));
            this.editPicture.Location = new System.Drawing.Point(53, 2);
            this.editPicture.Name = "editPicture";
            this.editPicture.Size = new System.Drawing.Size(16, 16);
            this.editPicture.Click += new System.EventHandler(this.editPicture_Click);
            this.editPicture.MouseDown += new MouseEventHandler(this.editPicture_MouseDown);
            this.editPicture.MouseUp += new MouseEventHandler(this.editPicture_MouseUp);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(41, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(7, 17);
            this.label1.Text = "|";
            // 
            // savePicture
            // 
            this.savePicture.Image = ((System.Drawing.Image)(resources.GetObject("savePicture.Image")));
            this.savePicture.Location = new System.Drawing.Point(23, 2);
            this.savePicture.Name = "savePicture";
            this.savePicture.Size = new System.Drawing.Size(16, 16);
            this.savePicture.Click += new System.EventHandler(this.savePicture_Click);
            this.savePicture.MouseDown += new MouseEventHandler(this.savePicture_MouseDown);
            this.savePicture.MouseUp += new MouseEventHandler(this.savePicture_MouseUp);
            // 
            // openPicture
            // 
            this.openPicture.Image = ((System.Drawing.Image)(resources.GetObject("openPicture.Image")));
            this.openPicture.Location = new System.Drawing.Point(2, 2);
            this.openPicture.Name = "openPicture";
            this.openPicture.Size = new System.Drawing.Size(16, 16);
            this.openPicture.Click += new System.EventHandler(this.openPicture_Click);
            this.openPicture.MouseDown += new MouseEventHandler(this.openPicture_MouseDown);
            this.openPicture.MouseUp += new MouseEventHandler(this.openPicture_MouseUp);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "Freemind Files|*.mm|All Files|*.*";
            // 
            // toolbarIconList
            // 
            this.toolbarIconList.Images.Clear();
            this.toolbarIconList.Images.Add(((Image)(resources.GetObject("resource"))));
            this.toolbarIconList.Images.Add(((Image)(resources.GetObject("resource1"))));
            this.toolbarIconList.Images.Add(((Image)(resources.GetObject("resource2"))));
            this.toolbarIconList.Images.Add(((Image)(resources.GetObject("resource3"))));
            this.toolbarIconList.Images.Add(((Image)(resources.GetObject("resource4"))));
            this.toolbarIconList.Images.Add(((Image)(resources.GetObject("resource5"))));
            this.toolbarIconList.Images.Add(((Image)(resources.GetObject("resource6"))));
            this.toolbarIconList.Images.Add(((Image)(resources.GetObject("resource7"))));
            this.toolbarIconList.Images.Add(((Image)(resources.GetObject("resource8"))));
            this.toolbarIconList.Images.Add(((Image)(resources.GetObject("resource9"))));
            this.toolbarIconList.Images.Add(((Image)(resources.GetObject("resource10"))));
            this.toolbarIconList.Images.Add(((Image)(resources.GetObject("resource11"))));
            this.toolbarIconList.Images.Add(((Image)(resources.GetObject("resource12"))));
            this.toolbarIconList.Images.Add(((Image)(resources.GetObject("resource13"))));
            this.toolbarIconList.Images.Add(((Image)(resources.GetObject("resource14"))));
            this.toolbarIconList.Images.Add(((Image)(resources.GetObject("resource15"))));
            this.toolbarIconList.Images.Add(((Image)(resources.GetObject("resource16"))));
            this.toolbarIconList.Images.Add(((Image)(resources.GetObject("resource17"))));
            // 
            // toggleFoldedMenu
            // 
            this.toggleFoldedMenu.Text = "Fold All";
            this.toggleFoldedMenu.Click += new System.EventHandler(this.foldAllMenu_Click);
            // 
            // menuItem8
            // 
            this.menuItem8.Text = "Unfold All";
            // 
            // nodeContextMenu
            // 
            this.nodeContextMenu.MenuItems.Add(this.editContextMenu);
            this.nodeContextMenu.MenuItems.Add(this.editLongContextMenu);
            this.nodeContextMenu.MenuItems.Add(this.removeContextMenu);
            this.nodeContextMenu.MenuItems.Add(this.menuItem11);
            this.nodeContextMenu.MenuItems.Add(this.cutContextMenu);
            this.nodeContextMenu.MenuItems.Add(this.copyContextMenu);
            this.nodeContextMenu.MenuItems.Add(this.pasteContextMenu);
            this.nodeContextMenu.MenuItems.Add(this.menuItem15);
            this.nodeContextMenu.MenuItems.Add(this.newChildContextMenu);
            this.nodeContextMenu.MenuItems.Add(this.newSiblingContextMenu);
            this.nodeContextMenu.MenuItems.Add(this.menuItem18);
            this.nodeContextMenu.MenuItems.Add(this.iconContextMenu);
            this.nodeContextMenu.MenuItems.Add(this.formatContextMenu);
            this.nodeContextMenu.MenuItems.Add(this.physicalStyleContextMenu);
            // 
            // editContextMenu
            // 
            this.editContextMenu.Text = "Edit";
            this.editContextMenu.Click += new System.EventHandler(this.editMenu_Click);
            // 
            // editLongContextMenu
            // 
            this.editLongContextMenu.Text = "Edit Long Node";
            this.editLongContextMenu.Click += new System.EventHandler(this.editLongNodeMenu_Click);
            // 
            // removeContextMenu
            // 
            this.removeContextMenu.Text = "Remove Node";
            this.removeContextMenu.Click += new System.EventHandler(this.deleteMenu_Click);
            // 
            // menuItem11
            // 
            this.menuItem11.Text = "-";
            // 
            // cutContextMenu
            // 
            this.cutContextMenu.Text = "Cut";
            this.cutContextMenu.Click += new System.EventHandler(this.cutMenu_Click);
            // 
            // copyContextMenu
            // 
            this.copyContextMenu.Text = "Copy";
            this.copyContextMenu.Click += new System.EventHandler(this.copyMenu_Click);
            // 
            // pasteContextMenu
            // 
            this.pasteContextMenu.Text = "Paste";
            this.pasteContextMenu.Click += new System.EventHandler(this.pasteMenu_Click);
            // 
            // menuItem15
            // 
            this.menuItem15.Text = "-";
            // 
            // newChildContextMenu
            // 
            this.newChildContextMenu.Text = "New Child";
            this.newChildContextMenu.Click += new System.EventHandler(this.newChildMenu_Click);
            // 
            // newSiblingContextMenu
            // 
            this.newSiblingContextMenu.Text = "New Sibling";
            this.newSiblingContextMenu.Click += new System.EventHandler(this.newSiblingMenu_Click);
            // 
            // menuItem18
            // 
            this.menuItem18.Text = "-";
            // 
            // iconContextMenu
            // 
            this.iconContextMenu.Text = "Icon...";
            this.iconContextMenu.Click += new System.EventHandler(this.iconMenu_Click);
            // 
            // formatContextMenu
            // 
            this.formatContextMenu.MenuItems.Add(this.boldContextMenu);
            this.formatContextMenu.MenuItems.Add(this.nodeColorContextMenu);
            this.formatContextMenu.MenuItems.Add(this.nodeBgContextMenu);
            this.formatContextMenu.Text = "Format";
            // 
            // boldContextMenu
            // 
            this.boldContextMenu.Text = "Bold";
            this.boldContextMenu.Click += new System.EventHandler(this.boldMenu_Click);
            // 
            // nodeColorContextMenu
            // 
            this.nodeColorContextMenu.Text = "Node Color...";
            this.nodeColorContextMenu.Click += new System.EventHandler(this.nodeColorMenu_Click);
            // 
            // nodeBgContextMenu
            // 
            this.nodeBgContextMenu.Text = "Node Background Color...";
            this.nodeBgContextMenu.Click += new System.EventHandler(this.nodeBgColorMenu_Click);
            // 
            // physicalStyleContextMenu
            // 
            this.physicalStyleContextMenu.Text = "Physical Style";
            // 
            // findForm
            // 
            this.findForm.Location = new System.Drawing.Point(24, 42);
            this.findForm.Name = "findForm";
            this.findForm.Size = new System.Drawing.Size(193, 72);
            this.findForm.TabIndex = 4;
            this.findForm.Visible = false;
            this.findForm.TextToFindEntered += new System.EventHandler(this.findForm_TextToFindEntered);
            // 
            // iconSelectorForm1
            // 
            this.iconSelectorForm1.Location = new System.Drawing.Point(37, 17);
            this.iconSelectorForm1.Name = "iconSelectorForm1";
            this.iconSelectorForm1.Size = new System.Drawing.Size(166, 146);
            this.iconSelectorForm1.TabIndex = 3;
            this.iconSelectorForm1.IconSelected += new System.EventHandler(this.iconSelectorForm1_IconSelected);
            //
            // nodeTextEditor
            // 
            this.nodeTextEditor.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right));
            this.nodeTextEditor.Location = new System.Drawing.Point(0, 226);
            this.nodeTextEditor.Name = "nodeTextEditor";
            this.nodeTextEditor.Size = new System.Drawing.Size(240, 21);
            this.nodeTextEditor.TabIndex = 2;
            this.nodeTextEditor.Visible = false;
            // 
            // mapView
            //
            this.mapView.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)); 
            this.mapView.Location = new System.Drawing.Point(0, 0);
            this.mapView.Name = "mapView";
            this.mapView.NodeContextMenu = this.nodeContextMenu;
            this.mapView.SelectedText = "";
            this.mapView.Size = new System.Drawing.Size(240, 247);
            this.mapView.TabIndex = 0;
            this.mapView.KeyPress += new KeyPressEventHandler(this.mapView_KeyPress);
            this.mapView.NodeEdit += new TreeViewEventHandler(this.mapView_NodeEdit);
            // 
            // menuItem10
            // 
            this.menuItem10.Text = "Edit";
            // 
            // menuItem21
            // 
            this.menuItem21.Text = "Physical Style";
            // 
            // physicalStyleContex
            // 
            this.physicalStyleContex.Text = "Physical Style";
            // 
            // menuItem12
            // 
            this.menuItem12.Text = "Bold";
            // 
            // menuItem13
            // 
            this.menuItem13.Text = "Node Color...";
            // 
            // menuItem14
            // 
            this.menuItem14.Text = "Node Background Color...";
            // 
            // menuItem16
            // 
            this.menuItem16.Text = "Fold One Level";
            // 
            // PocketFreemindForm
            //
            this.AutoScaleDimensions = new SizeF(96F, 96F);  
            this.AutoScaleMode = AutoScaleMode.Dpi;  
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.findForm);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.iconSelectorForm1);
            this.Controls.Add(this.nodeTextEditor);
            this.Controls.Add(this.mapView);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.mainMenu;
            this.Name = "PocketFreemindForm";
            this.Text = "Pocket Freemind";
            this.Load += new System.EventHandler(this.PocketFreemindForm_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.PocketFreemindForm_Closing);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.MenuItem fileMenu;
        private System.Windows.Forms.MenuItem openMenu;
        private System.Windows.Forms.MenuItem exitMenu;
        private System.Windows.Forms.MenuItem nodeMenu;
        private System.Windows.Forms.MenuItem editMenu;
        private System.Windows.Forms.MenuItem saveMenu;
        private System.Windows.Forms.MenuItem newChildMenu;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private MindMapView mapView;
        private NodeTextEditor nodeTextEditor;
        private MenuItem newSiblingMenu;
        private MenuItem deleteMenu;
        private MenuItem menuItem1;
        private MenuItem iconMenu;
        private pocketFreemind.IconSelectorForm iconSelectorForm1;
        private Panel panel1;
        private PictureBox openPicture;
        private MenuItem menuItem3;
        private MenuItem navigateMenu;
        private MenuItem nodeLeftMenu;
        private MenuItem nodeRightMenu;
        private MenuItem menuItem5;
        private MenuItem formatMenu;
        private MenuItem nodeColorMenu;
        private MenuItem boldMenu;
        private MenuItem nodeBgColorMenu;
        private MenuItem viewMenu;
        private MenuItem noteWindowMenu;
        private MenuItem newMenuItem;
        private MenuItem saveAsMenu;
        private SaveFileDialog saveFileDialog;
        private ImageList toolbarIconList;
        private PictureBox savePicture;
        private PictureBox notePicture;
        private PictureBox editPicture;
        private PictureBox deletePicture;
        private PictureBox newSiblingPicture;
        private PictureBox newChildPicture;
        private PictureBox iconPicture;
        private MenuItem styleMenu;
        private MenuItem textWindowMenu;
        private MenuItem recentMenu;
        private PictureBox textWindowPicture;
        private MenuItem helpMenu;
        private MenuItem websiteMenu;
        private MenuItem aboutMenu;
        private MenuItem editMainMenu;
        private MenuItem cutMenu;
        private MenuItem copyMenu;
        private MenuItem pasteMenu;
        private MenuItem editLongNodeMenu;
        private MenuItem menuItem6;
        private MenuItem menuItem7;
        private MenuItem selectAllMenu;
        private Label label2;
        private Label label1;
        private MenuItem nodeUpMenu;
        private MenuItem nodeDownMenu;
        private MenuItem moveToRootMenu;
        private MenuItem menuItem4;
        private MenuItem foldAllMenu;
        private MenuItem unfoldAllMenu;
        private MenuItem menuItem2;
        private MenuItem toggleFoldedMenu;
        private MenuItem menuItem8;
        private MenuItem menuItem9;
        private MenuItem findMenu;
        private pocketFreemind.FindForm findForm;
        private MenuItem findNextMenu;
        private ContextMenu nodeContextMenu;
        private MenuItem editContextMenu;
        private MenuItem editLongContextMenu;
        private MenuItem removeContextMenu;
        private MenuItem menuItem10;
        private MenuItem menuItem11;
        private MenuItem cutContextMenu;
        private MenuItem copyContextMenu;
        private MenuItem pasteContextMenu;
        private MenuItem menuItem15;
        private MenuItem newChildContextMenu;
        private MenuItem newSiblingContextMenu;
        private MenuItem menuItem18;
        private MenuItem iconContextMenu;
        private MenuItem formatContextMenu;
        private MenuItem physicalStyleContextMenu;
        private MenuItem menuItem21;
        private MenuItem physicalStyleContex;
        private MenuItem boldContextMenu;
        private MenuItem nodeColorContextMenu;
        private MenuItem nodeBgContextMenu;
        private MenuItem menuItem12;
        private MenuItem menuItem13;
        private MenuItem menuItem14;
        private MenuItem unfoldOneLevelMenu;
        private MenuItem foldOneLevelMenu;
        private MenuItem menuItem16;
    }
}
