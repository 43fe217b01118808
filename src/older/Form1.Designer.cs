using System;
using System.Drawing;
using System.Windows.Forms;

namespace krona
{
	partial class Form1
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.TextBox txtBox_OTUtxtFileName;
		private System.Windows.Forms.Button btn_browseForKronaExcelFile;
		private System.Windows.Forms.Button btn_runTest;
			private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.TextBox textBox_Kingdoms;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.GroupBox grpOptions;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox comboBox_OtuTxttoLefseRemoveAfter;
		private System.Windows.Forms.CheckBox cb_ByGroups;
		private System.Windows.Forms.TextBox txtBox_numberOfBlanks;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Button btnMapEdit;
		private System.Windows.Forms.Label lblHelp;

		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.txtBox_OTUtxtFileName = new System.Windows.Forms.TextBox();
			this.btn_browseForKronaExcelFile = new System.Windows.Forms.Button();
			this.btn_runTest = new System.Windows.Forms.Button();
						this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.textBox_Kingdoms = new System.Windows.Forms.TextBox();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.grpOptions = new System.Windows.Forms.GroupBox();
			this.btnMapEdit = new System.Windows.Forms.Button();
			this.txtBox_numberOfBlanks = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.comboBox_OtuTxttoLefseRemoveAfter = new System.Windows.Forms.ComboBox();
			this.cb_ByGroups = new System.Windows.Forms.CheckBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.lblHelp = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.menuStrip1.SuspendLayout();
			this.grpOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(895, 58);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(100, 20);
			this.textBox1.TabIndex = 0;
			this.textBox1.Text = "OTU,txt file";
			this.textBox1.Visible = false;
			// 
			// txtBox_OTUtxtFileName
			// 
			this.txtBox_OTUtxtFileName.Location = new System.Drawing.Point(175, 58);
			this.txtBox_OTUtxtFileName.Name = "txtBox_OTUtxtFileName";
			this.txtBox_OTUtxtFileName.Size = new System.Drawing.Size(714, 20);
			this.txtBox_OTUtxtFileName.TabIndex = 1;
			// 
			// btn_browseForKronaExcelFile
			// 
			this.btn_browseForKronaExcelFile.Location = new System.Drawing.Point(22, 56);
			this.btn_browseForKronaExcelFile.Name = "btn_browseForKronaExcelFile";
			this.btn_browseForKronaExcelFile.Size = new System.Drawing.Size(140, 23);
			this.btn_browseForKronaExcelFile.TabIndex = 2;
			this.btn_browseForKronaExcelFile.Text = "Browse For OTU.txt file";
			this.toolTip1.SetToolTip(this.btn_browseForKronaExcelFile, "Browse to the desired OTU.txt file.  \r\nThis file should be in the analysisfiles f" +
					"older of a given project.");
			this.btn_browseForKronaExcelFile.UseVisualStyleBackColor = true;
			this.btn_browseForKronaExcelFile.Click += new System.EventHandler(this.BtnBrowseForOtuFileClick);
			// 
			// btn_runTest
			// 
			this.btn_runTest.Location = new System.Drawing.Point(22, 202);
			this.btn_runTest.Name = "btn_runTest";
			this.btn_runTest.Size = new System.Drawing.Size(75, 23);
			this.btn_runTest.TabIndex = 3;
			this.btn_runTest.Text = "Run";
			this.toolTip1.SetToolTip(this.btn_runTest, resources.GetString("btn_runTest.ToolTip"));
			this.btn_runTest.UseVisualStyleBackColor = true;
			this.btn_runTest.Click += new System.EventHandler(this.BtnRunClick);
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(900, 510);
			this.pictureBox2.Margin = new System.Windows.Forms.Padding(2);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(159, 87);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox2.TabIndex = 158;
			this.pictureBox2.TabStop = false;
			// 
			// textBox_Kingdoms
			// 
			this.textBox_Kingdoms.Location = new System.Drawing.Point(22, 231);
			this.textBox_Kingdoms.Multiline = true;
			this.textBox_Kingdoms.Name = "textBox_Kingdoms";
			this.textBox_Kingdoms.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBox_Kingdoms.Size = new System.Drawing.Size(838, 366);
			this.textBox_Kingdoms.TabIndex = 160;
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.exitToolStripMenuItem,
			this.helpToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(1073, 24);
			this.menuStrip1.TabIndex = 166;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.exitToolStripMenuItem1});
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
			this.exitToolStripMenuItem.Text = "Exit";
			// 
			// exitToolStripMenuItem1
			// 
			this.exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
			this.exitToolStripMenuItem1.Size = new System.Drawing.Size(92, 22);
			this.exitToolStripMenuItem1.Text = "E&xit";
			this.exitToolStripMenuItem1.Click += new System.EventHandler(this.exitToolStripMenuItem1_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.helpToolStripMenuItem1,
			this.aboutToolStripMenuItem});
			this.helpToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
			this.helpToolStripMenuItem.ForeColor = System.Drawing.Color.Red;
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(45, 20);
			this.helpToolStripMenuItem.Text = "Help";
			// 
			// helpToolStripMenuItem1
			// 
			this.helpToolStripMenuItem1.ForeColor = System.Drawing.Color.Red;
			this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
			this.helpToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
			this.helpToolStripMenuItem1.Text = "&Help";
			this.helpToolStripMenuItem1.Click += new System.EventHandler(this.helpToolStripMenuItem1_Click);
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.aboutToolStripMenuItem.Text = "&About";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// grpOptions
			// 
			this.grpOptions.Controls.Add(this.btnMapEdit);
			this.grpOptions.Controls.Add(this.txtBox_numberOfBlanks);
			this.grpOptions.Controls.Add(this.label1);
			this.grpOptions.Controls.Add(this.label2);
			this.grpOptions.Controls.Add(this.comboBox_OtuTxttoLefseRemoveAfter);
			this.grpOptions.Controls.Add(this.cb_ByGroups);
			this.grpOptions.ForeColor = System.Drawing.SystemColors.ControlText;
			this.grpOptions.Location = new System.Drawing.Point(153, 91);
			this.grpOptions.Name = "grpOptions";
			this.grpOptions.Size = new System.Drawing.Size(611, 108);
			this.grpOptions.TabIndex = 167;
			this.grpOptions.TabStop = false;
			this.grpOptions.Text = "Options";
			this.grpOptions.Visible = false;
			// 
			// btnMapEdit
			// 
			this.btnMapEdit.Location = new System.Drawing.Point(460, 34);
			this.btnMapEdit.Name = "btnMapEdit";
			this.btnMapEdit.Size = new System.Drawing.Size(100, 23);
			this.btnMapEdit.TabIndex = 168;
			this.btnMapEdit.Text = "Edit Mapping File";
			this.btnMapEdit.UseVisualStyleBackColor = true;
			this.btnMapEdit.Click += new System.EventHandler(this.btnMapEdit_Click);
			// 
			// txtBox_numberOfBlanks
			// 
			this.txtBox_numberOfBlanks.Location = new System.Drawing.Point(460, 74);
			this.txtBox_numberOfBlanks.Name = "txtBox_numberOfBlanks";
			this.txtBox_numberOfBlanks.Size = new System.Drawing.Size(100, 20);
			this.txtBox_numberOfBlanks.TabIndex = 167;
			this.toolTip1.SetToolTip(this.txtBox_numberOfBlanks, resources.GetString("txtBox_numberOfBlanks.ToolTip"));
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(21, 77);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(433, 13);
			this.label1.TabIndex = 166;
			this.label1.Text = "Number of blank columns between column with taxonomy and columnn with first frequ" +
    "ency";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(51, 39);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(214, 13);
			this.label2.TabIndex = 165;
			this.label2.Text = "If By Groups is checked, remove after taxon";
			this.label2.Visible = false;
			// 
			// comboBox_OtuTxttoLefseRemoveAfter
			// 
			this.comboBox_OtuTxttoLefseRemoveAfter.FormattingEnabled = true;
			this.comboBox_OtuTxttoLefseRemoveAfter.Items.AddRange(new object[] {
			"remove after k__kingdom",
			"remove after p__phylum",
			"remove after c__class",
			"remove after o__order",
			"remove after f__family",
			"remove after g__genus"});
			this.comboBox_OtuTxttoLefseRemoveAfter.Location = new System.Drawing.Point(271, 36);
			this.comboBox_OtuTxttoLefseRemoveAfter.Name = "comboBox_OtuTxttoLefseRemoveAfter";
			this.comboBox_OtuTxttoLefseRemoveAfter.Size = new System.Drawing.Size(121, 21);
			this.comboBox_OtuTxttoLefseRemoveAfter.TabIndex = 164;
			this.comboBox_OtuTxttoLefseRemoveAfter.Visible = false;
			// 
			// cb_ByGroups
			// 
			this.cb_ByGroups.AutoSize = true;
			this.cb_ByGroups.Location = new System.Drawing.Point(24, 19);
			this.cb_ByGroups.Name = "cb_ByGroups";
			this.cb_ByGroups.Size = new System.Drawing.Size(81, 17);
			this.cb_ByGroups.TabIndex = 160;
			this.cb_ByGroups.Text = "By Groups?";
			this.cb_ByGroups.UseVisualStyleBackColor = true;
			this.cb_ByGroups.CheckedChanged += new System.EventHandler(this.cb_ByGroups_CheckedChanged);
			// 
			// lblHelp
			// 
			this.lblHelp.AutoSize = true;
			this.lblHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHelp.ForeColor = System.Drawing.Color.Red;
			this.lblHelp.Location = new System.Drawing.Point(372, 32);
			this.lblHelp.Name = "lblHelp";
			this.lblHelp.Size = new System.Drawing.Size(273, 17);
			this.lblHelp.TabIndex = 168;
			this.lblHelp.Text = "Please use the HELP function above";
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ClientSize = new System.Drawing.Size(1073, 610);
			this.Controls.Add(this.lblHelp);
			this.Controls.Add(this.grpOptions);
			this.Controls.Add(this.textBox_Kingdoms);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.btn_runTest);
			this.Controls.Add(this.btn_browseForKronaExcelFile);
			this.Controls.Add(this.txtBox_OTUtxtFileName);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.menuStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "Form1";
			this.Text = "KronaCharts-v19.03.11 64bit";
			this.Load += new System.EventHandler(this.Form1Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.grpOptions.ResumeLayout(false);
			this.grpOptions.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		}
}
