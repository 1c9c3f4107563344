/*
 * Shows named icons drawn from one image list and lets the user pick one. Activating an item or
 * pressing Select raises IconSelected and then hides the control, while Close only hides it.
 * Handlers read SelectedIconIndex to get the chosen image index.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace pocketFreemind
{
	public class IconSelectorForm : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.ListView iconListView;
		private System.Windows.Forms.ImageList iconImageList;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button closeButton;
		private System.Windows.Forms.Button selectButton;
		private System.ComponentModel.IContainer components;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Each entry's ImageIndex points into iconImageList, which is filled in resource order.
		/// Reordering either the images or the entries changes the index a selection yields.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem9 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem10 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem11 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem12 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem13 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem14 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem15 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem16 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem17 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem18 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem19 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem20 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem21 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem22 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem23 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem24 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem25 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem26 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem27 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem28 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem29 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem30 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem31 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem32 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem33 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem34 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem35 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem36 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem37 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem38 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem39 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem40 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem41 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem42 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem43 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem44 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem45 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem46 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem47 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem48 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem49 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem50 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem51 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem52 = new System.Windows.Forms.ListViewItem();
			System.Windows.Forms.ListViewItem listViewItem53 = new System.Windows.Forms.ListViewItem();
            System.Windows.Forms.ListViewItem listViewItem54 = new System.Windows.Forms.ListViewItem();
            System.Windows.Forms.ListViewItem listViewItem55 = new System.Windows.Forms.ListViewItem();
            System.Windows.Forms.ListViewItem listViewItem56 = new System.Windows.Forms.ListViewItem();
            System.Windows.Forms.ListViewItem listViewItem57 = new System.Windows.Forms.ListViewItem();
            System.Windows.Forms.ListViewItem listViewItem58 = new System.Windows.Forms.ListViewItem();
            System.Windows.Forms.ListViewItem listViewItem59 = new System.Windows.Forms.ListViewItem();
            System.Windows.Forms.ListViewItem listViewItem60 = new System.Windows.Forms.ListViewItem();
            System.Windows.Forms.ListViewItem listViewItem61 = new System.Windows.Forms.ListViewItem();
            System.Windows.Forms.ListViewItem listViewItem62 = new System.Windows.Forms.ListViewItem();
            System.Windows.Forms.ListViewItem listViewItem63 = new System.Windows.Forms.ListViewItem();
            System.Windows.Forms.ListViewItem listViewItem64 = new System.Windows.Forms.ListViewItem();
            System.Windows.Forms.ListViewItem listViewItem65 = new System.Windows.Forms.ListViewItem();
            System.Windows.Forms.ListViewItem listViewItem66 = new System.Windows.Forms.ListViewItem();
            System.Windows.Forms.ListViewItem listViewItem67 = new System.Windows.Forms.ListViewItem();
            System.Windows.Forms.ListViewItem listViewItem68 = new System.Windows.Forms.ListViewItem();
            System.Windows.Forms.ListViewItem listViewItem69 = new System.Windows.Forms.ListViewItem();
            System.Windows.Forms.ListViewItem listViewItem70 = new System.Windows.Forms.ListViewItem();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IconSelectorForm));
            this.iconListView = new System.Windows.Forms.ListView();
            this.iconImageList = new System.Windows.Forms.ImageList();
            this.label1 = new System.Windows.Forms.Label();
            this.closeButton = new System.Windows.Forms.Button();
            this.selectButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // iconListView
            // 
            this.iconListView.Anchor = System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left|System.Windows.Forms.AnchorStyles.Right;
            listViewItem1.ImageIndex = 0;
            listViewItem1.Text = "No Icon";
            listViewItem2.ImageIndex = 47;
            listViewItem2.Text = "Idea";
            listViewItem3.ImageIndex = 45;
            listViewItem3.Text = "Question";
            listViewItem4.ImageIndex = 59;
            listViewItem4.Text = "Important";
            listViewItem5.ImageIndex = 70;
            listViewItem5.Text = "Stop";
            listViewItem6.ImageIndex = 12;
            listViewItem6.Text = "No Entry";
            listViewItem7.ImageIndex = 48;
            listViewItem7.Text = "Info";
            listViewItem8.ImageIndex = 8;
            listViewItem8.Text = "OK";
            listViewItem9.ImageIndex = 7;
            listViewItem9.Text = "Not OK";
            listViewItem10.ImageIndex = 33;
            listViewItem10.Text = "Priority 1";
            listViewItem11.ImageIndex = 34;
            listViewItem11.Text = "Priority 2";
            listViewItem12.ImageIndex = 35;
            listViewItem12.Text = "Priority 3";
            listViewItem13.ImageIndex = 36;
            listViewItem13.Text = "Priority 4";
            listViewItem14.ImageIndex = 37;
            listViewItem14.Text = "Priority 5";
            listViewItem15.ImageIndex = 38;
            listViewItem15.Text = "Priority 6";
            listViewItem16.ImageIndex = 39;
            listViewItem16.Text = "Priority 7";
            listViewItem17.ImageIndex = 40;
            listViewItem17.Text = "Priority 8";
            listViewItem18.ImageIndex = 41;
            listViewItem18.Text = "Priority 9";
            listViewItem19.ImageIndex = 32;
            listViewItem19.Text = "Priority 0";
            listViewItem20.ImageIndex = 69;
            listViewItem20.Text = "Red Traffic Light";
            listViewItem21.ImageIndex = 63;
            listViewItem21.Text = "Yellow Traffic Light";
            listViewItem22.ImageIndex = 42;
            listViewItem22.Text = "Green Traffic Light";
            listViewItem23.ImageIndex = 3;
            listViewItem23.Text = "Back";
            listViewItem24.ImageIndex = 30;
            listViewItem24.Text = "Forward";
            listViewItem25.ImageIndex = 71;
            listViewItem25.Text = "Up";
            listViewItem26.ImageIndex = 15;
            listViewItem26.Text = "Down";
            listViewItem27.ImageIndex = 2;
            listViewItem27.Text = "Look here";
            listViewItem28.ImageIndex = 53;
            listViewItem28.Text = "I am happy";
            listViewItem29.ImageIndex = 66;
            listViewItem29.Text = "No Mind";
            listViewItem30.ImageIndex = 67;
            listViewItem30.Text = "Surprising";
            listViewItem31.ImageIndex = 65;
            listViewItem31.Text = "Angry";
            listViewItem32.ImageIndex = 68;
            listViewItem32.Text = "I\'m not amused";
            listViewItem33.ImageIndex = 10;
            listViewItem33.Text = "Dangerous";
            listViewItem34.ImageIndex = 14;
            listViewItem34.Text = "Do not forget";
            listViewItem35.ImageIndex = 43;
            listViewItem35.Text = "Home";
            listViewItem36.ImageIndex = 29;
            listViewItem36.Text = "Folder";
            listViewItem37.ImageIndex = 52;
            listViewItem37.Text = "Mailbox";
            listViewItem38.ImageIndex = 1;
            listViewItem38.Text = "Mail";
            listViewItem39.ImageIndex = 50;
            listViewItem39.Text = "E-Mail";
            listViewItem40.ImageIndex = 56;
            listViewItem40.Text = "List";
            listViewItem41.ImageIndex = 16;
            listViewItem41.Text = "Refine";
            listViewItem42.ImageIndex = 49;
            listViewItem42.Text = "Phone";
            listViewItem43.ImageIndex = 51;
            listViewItem43.Text = "Music";
            listViewItem44.ImageIndex = 60;
            listViewItem44.Text = "Key";
            listViewItem45.ImageIndex = 61;
            listViewItem45.Text = "To be refined";
            listViewItem46.ImageIndex = 72;
            listViewItem46.Text = "Magic";
            listViewItem47.ImageIndex = 73;
            listViewItem47.Text = "To be discussed";
            listViewItem48.ImageIndex = 4;
            listViewItem48.Text = "Remember";
            listViewItem49.ImageIndex = 5;
            listViewItem49.Text = "Excellent";
            listViewItem50.ImageIndex = 62;
            listViewItem50.Text = "Linux";
            listViewItem51.ImageIndex = 55;
            listViewItem51.Text = "Nice";
            listViewItem52.ImageIndex = 31;
            listViewItem52.Text = "Freemind";
            listViewItem53.ImageIndex = 6;
            listViewItem53.Text = "Broken";
            listViewItem54.ImageIndex = 9;
            listViewItem54.Text = "Date";
            listViewItem55.ImageIndex = 46;
            listViewItem55.Text = "Waiting";
            listViewItem56.ImageIndex = 54;
            listViewItem56.Text = "Launch";
            listViewItem57.ImageIndex = 23;
            listViewItem57.Text = "Black Flag";
            listViewItem58.ImageIndex = 24;
            listViewItem58.Text = "Blue Flag";
            listViewItem59.ImageIndex = 25;
            listViewItem59.Text = "Green Flag";
            listViewItem60.ImageIndex = 26;
            listViewItem60.Text = "Orange Flag";
            listViewItem61.ImageIndex = 27;
            listViewItem61.Text = "Pink Flag";
            listViewItem62.ImageIndex = 22;
            listViewItem62.Text = "Red Flag";
            listViewItem63.ImageIndex = 28;
            listViewItem63.Text = "Yellow Flag";
            listViewItem64.ImageIndex = 18;
            listViewItem64.Text = "Family";
            listViewItem65.ImageIndex = 20;
            listViewItem65.Text = "Female 1";
            listViewItem66.ImageIndex = 21;
            listViewItem66.Text = "Female 2";
            listViewItem67.ImageIndex = 57;
            listViewItem67.Text = "Male 1";
            listViewItem68.ImageIndex = 58;
            listViewItem68.Text = "Male 2";
            listViewItem69.ImageIndex = 19;
            listViewItem69.Text = "Females";
            listViewItem70.ImageIndex = 44;
            listViewItem70.Text = "Group";
            this.iconListView.Items.Add(listViewItem1);
            this.iconListView.Items.Add(listViewItem2);
            this.iconListView.Items.Add(listViewItem3);
            this.iconListView.Items.Add(listViewItem4);
            this.iconListView.Items.Add(listViewItem5);
            this.iconListView.Items.Add(listViewItem6);
            this.iconListView.Items.Add(listViewItem7);
            this.iconListView.Items.Add(listViewItem8);
            this.iconListView.Items.Add(listViewItem9);
            this.iconListView.Items.Add(listViewItem10);
            this.iconListView.Items.Add(listViewItem11);
            this.iconListView.Items.Add(listViewItem12);
            this.iconListView.Items.Add(listViewItem13);
            this.iconListView.Items.Add(listViewItem14);
            this.iconListView.Items.Add(listViewItem15);
            this.iconListView.Items.Add(listViewItem16);
            this.iconListView.Items.Add(listViewItem17);
            this.iconListView.Items.Add(listViewItem18);
            this.iconListView.Items.Add(listViewItem19);
            this.iconListView.Items.Add(listViewItem20);
            this.iconListView.Items.Add(listViewItem21);
            this.iconListView.Items.Add(listViewItem22);
            this.iconListView.Items.Add(listViewItem23);
            this.iconListView.Items.Add(listViewItem24);
            this.iconListView.Items.Add(listViewItem25);
            this.iconListView.Items.Add(listViewItem26);
            this.iconListView.Items.Add(listViewItem27);
            this.iconListView.Items.Add(listViewItem28);
            this.iconListView.Items.Add(listViewItem29);
            this.iconListView.Items.Add(listViewItem30);
            this.iconListView.Items.Add(listViewItem31);
            this.iconListView.Items.Add(listViewItem32);
            this.iconListView.Items.Add(listViewItem33);
            this.iconListView.Items.Add(listViewItem34);
            this.iconListView.Items.Add(listViewItem35);
            this.iconListView.Items.Add(listViewItem36);
            this.iconListView.Items.Add(listViewItem37);
            this.iconListView.Items.Add(listViewItem38);
            this.iconListView.Items.Add(listViewItem39);
            this.iconListView.Items.Add(listViewItem40);
            this.iconListView.Items.Add(listViewItem41);
            this.iconListView.Items.Add(listViewItem42);
            this.iconListView.Items.Add(listViewItem43);
            this.iconListView.Items.Add(listViewItem44);
            this.iconListView.Items.Add(listViewItem45);
            this.iconListView.Items.Add(listViewItem46);
            this.iconListView.Items.Add(listViewItem47);
            this.iconListView.Items.Add(listViewItem48);
            this.iconListView.Items.Add(listViewItem49);
            this.iconListView.Items.Add(listViewItem50);
            this.iconListView.Items.Add(listViewItem51);
            this.iconListView.Items.Add(listViewItem52);
            this.iconListView.Items.Add(listViewItem53);
            this.iconListView.Items.Add(listViewItem54);
            this.iconListView.Items.Add(listViewItem55);
            this.iconListView.Items.Add(listViewItem56);
            this.iconListView.Items.Add(listViewItem57);
            this.iconListView.Items.Add(listViewItem58);
            this.iconListView.Items.Add(listViewItem59);
            this.iconListView.Items.Add(listViewItem60);
            this.iconListView.Items.Add(listViewItem61);
            this.iconListView.Items.Add(listViewItem62);
            this.iconListView.Items.Add(listViewItem63);
            this.iconListView.Items.Add(listViewItem64);
            this.iconListView.Items.Add(listViewItem65);
            this.iconListView.Items.Add(listViewItem66);
            this.iconListView.Items.Add(listViewItem67);
            this.iconListView.Items.Add(listViewItem68);
            this.iconListView.Items.Add(listViewItem69);
            this.iconListView.Items.Add(listViewItem70);
            this.iconListView.LargeImageList = this.iconImageList;
            this.iconListView.Location = new System.Drawing.Point(5, 21);
            this.iconListView.Name = "iconListView";
            this.iconListView.Size = new System.Drawing.Size(160, 190);
            this.iconListView.SmallImageList = this.iconImageList;
            this.iconListView.TabIndex = 4;
            this.iconListView.View = System.Windows.Forms.View.SmallIcon;
            this.iconListView.ItemActivate += new System.EventHandler(this.iconListView_ItemActivate);
            // 
            // iconImageList
            // 
            this.iconImageList.Images.Clear();
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource2"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource3"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource4"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource5"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource6"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource7"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource8"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource9"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource10"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource11"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource12"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource13"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource14"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource15"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource16"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource17"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource18"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource19"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource20"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource21"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource22"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource23"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource24"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource25"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource26"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource27"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource28"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource29"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource30"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource31"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource32"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource33"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource34"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource35"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource36"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource37"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource38"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource39"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource40"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource41"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource42"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource43"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource44"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource45"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource46"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource47"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource48"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource49"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource50"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource51"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource52"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource53"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource54"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource55"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource56"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource57"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource58"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource59"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource60"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource61"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource62"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource63"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource64"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource65"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource66"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource67"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource68"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource69"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource70"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource71"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource72"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource73"))));
            this.iconImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource74"))));
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 15);
            this.label1.Text = "Select Icon";
            // 
            // closeButton
            // 
            this.closeButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Right;
            this.closeButton.Location = new System.Drawing.Point(100, 215);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(64, 19);
            this.closeButton.TabIndex = 7;
            this.closeButton.Text = "Close";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // selectButton
            // 
            this.selectButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Right;
            this.selectButton.Location = new System.Drawing.Point(31, 215);
            this.selectButton.Name = "selectButton";
            this.selectButton.Size = new System.Drawing.Size(64, 19);
            this.selectButton.TabIndex = 9;
            this.selectButton.Text = "Select";
            this.selectButton.Click += new System.EventHandler(this.selectButton_Click);
            // 
            // IconSelectorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.selectButton);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.iconListView);
            this.Name = "IconSelectorForm";
            this.Size = new System.Drawing.Size(170, 239);
            this.GotFocus += new System.EventHandler(this.IconSelectorForm_GotFocus);
            this.ResumeLayout(false);

		}

		public IconSelectorForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Returns the image-list index of the first selected item, not its position in the list.
		/// </summary>
		public int SelectedIconIndex
		{
			get
			{
				if (iconListView.SelectedIndices.Count > 0) 
				{
					return(iconListView.Items[iconListView.SelectedIndices[0]].ImageIndex);
				}

				// With nothing selected this is 0, the same image index the "No Icon" entry
				// carries.
				return(0);
			}
		}
 
		public event EventHandler IconSelected;
		
		private void IconSelectorForm_GotFocus(object sender, EventArgs e)
		{
			// Passes focus on to the list, so keyboard input goes straight to the icons.
			iconListView.Focus();
		}

		private void iconListView_ItemActivate(object sender, EventArgs e)
		{
			// The event is raised before Hide, so handlers can still read SelectedIconIndex from
			// the current selection.
			if(IconSelected != null) IconSelected(this, e);
			Hide();
		}

		/// <summary>
		/// Select reuses the activation path, so IconSelected fires and the control hides even when
		/// no item is selected.
		/// </summary>
		private void selectButton_Click(object sender, EventArgs e)
		{
			iconListView_ItemActivate(this, EventArgs.Empty);
		}

		private void closeButton_Click(object sender, EventArgs e)
		{
			Hide();
		}
	}
}
