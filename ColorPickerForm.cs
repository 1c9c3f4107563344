/*
 * Dialog around a colour picker control: each ColorSelected event updates a preview swatch and
 * red, green and blue readouts, and the OK or Cancel menu item sets DialogResult and closes the
 * form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PocketFreemind
{
	public class ColorPickerForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private libColorPicker.ColorPickerControl colorPickerCtrl;
		private System.Windows.Forms.MenuItem okMenu;
		private System.Windows.Forms.Panel colorPreviewPanel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label redLabel;
		private System.Windows.Forms.Label blueLabel;
		private System.Windows.Forms.Label greenLabel;
		private System.Windows.Forms.MenuItem cancelMenu;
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

		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.okMenu = new System.Windows.Forms.MenuItem();
			this.cancelMenu = new System.Windows.Forms.MenuItem();
			this.colorPreviewPanel = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.colorPickerCtrl = new libColorPicker.ColorPickerControl();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.redLabel = new System.Windows.Forms.Label();
			this.blueLabel = new System.Windows.Forms.Label();
			this.greenLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.okMenu);
			this.mainMenu1.MenuItems.Add(this.cancelMenu);
			// 
			// okMenu
			// 
			this.okMenu.Text = "OK";
			this.okMenu.Click += new System.EventHandler(this.okMenu_Click);
			// 
			// cancelMenu
			// 
			this.cancelMenu.Text = "Cancel";
			this.cancelMenu.Click += new System.EventHandler(this.cancelMenu_Click);
			// 
			// colorPreviewPanel
			// 
			this.colorPreviewPanel.Anchor = System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left;
			this.colorPreviewPanel.Location = new System.Drawing.Point(59, 225);
			this.colorPreviewPanel.Name = "colorPreviewPanel";
			this.colorPreviewPanel.Size = new System.Drawing.Size(42, 15);
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left;
			this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.label1.Location = new System.Drawing.Point(10, 225);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(45, 14);
			this.label1.Text = "Color :";
			// 
			// colorPickerCtrl
			// 
			this.colorPickerCtrl.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.colorPickerCtrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.colorPickerCtrl.Location = new System.Drawing.Point(4, 3);
			this.colorPickerCtrl.Name = "colorPickerCtrl";
			this.colorPickerCtrl.Size = new System.Drawing.Size(233, 195);
			this.colorPickerCtrl.TabIndex = 0;
			this.colorPickerCtrl.ColorSelected += new System.EventHandler(this.colorPickerCtrl_ColorSelected);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(123, 207);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(45, 15);
			this.label2.Text = "Red :";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(122, 225);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(45, 16);
			this.label3.Text = "Green :";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(123, 245);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(45, 16);
			this.label4.Text = "Blue :";
			// 
			// redLabel
			// 
			this.redLabel.Location = new System.Drawing.Point(174, 208);
			this.redLabel.Name = "redLabel";
			this.redLabel.Size = new System.Drawing.Size(39, 13);
			// 
			// blueLabel
			// 
			this.blueLabel.Location = new System.Drawing.Point(173, 245);
			this.blueLabel.Name = "blueLabel";
			this.blueLabel.Size = new System.Drawing.Size(39, 13);
			// 
			// greenLabel
			// 
			this.greenLabel.Location = new System.Drawing.Point(173, 227);
			this.greenLabel.Name = "greenLabel";
			this.greenLabel.Size = new System.Drawing.Size(39, 13);
			// 
			// ColorPickerForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(241, 268);
			this.Controls.Add(this.greenLabel);
			this.Controls.Add(this.blueLabel);
			this.Controls.Add(this.redLabel);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.colorPreviewPanel);
			this.Controls.Add(this.colorPickerCtrl);
			this.Menu = this.mainMenu1;
			this.Name = "ColorPickerForm";
			this.Text = "Pick Color";
			this.ResumeLayout(false);

		}

		public ColorPickerForm()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Reads the control's current colour live rather than a stored copy, so it returns
		/// whatever is selected even after Cancel; callers should check DialogResult first.
		/// </summary>
		public Color Color
		{

			get
			{
				return colorPickerCtrl.ReturnColor;
			}
		}
		private void colorPickerCtrl_ColorSelected(object sender, EventArgs e)
		{
			Color color = colorPickerCtrl.ReturnColor;
			colorPreviewPanel.BackColor = color;
			// Colour components are bytes, so each label shows a decimal value from 0 to 255.
			redLabel.Text = color.R.ToString();
			greenLabel.Text = color.G.ToString();
			blueLabel.Text = color.B.ToString();
			
		}

		private void okMenu_Click(object sender, EventArgs e)
		{
			// Setting DialogResult before Close lets a caller of ShowDialog see OK.
			DialogResult = DialogResult.OK;
			Close();
		}

		private void cancelMenu_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
	}
}
