namespace krona
{
	partial class Form1
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.txtBox_OTUtxtFileName = new System.Windows.Forms.TextBox();
			this.btn_browseForKronaExcelFile = new System.Windows.Forms.Button();
			this.btn_runTest = new System.Windows.Forms.Button();
			this.Run = new System.Windows.Forms.ToolTip(this.components);
			this.textBox_Kingdoms = new System.Windows.Forms.TextBox();
			this.toolTip_cbNumberOfColumns = new System.Windows.Forms.ToolTip(this.components);
			this.label1 = new System.Windows.Forms.Label();
			this.txtBox_numberOfBlanks = new System.Windows.Forms.TextBox();
			this.grpOptions = new System.Windows.Forms.GroupBox();
			this.btnMapEdit = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.comboBox_OtuTxttoLefseRemoveAfter = new System.Windows.Forms.ComboBox();
			this.cb_ByGroups = new System.Windows.Forms.CheckBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.lblHelp = new System.Windows.Forms.Label();
			this.grpOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(903, 47);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(100, 20);
			this.textBox1.TabIndex = 0;
			this.textBox1.Text = "OTU,txt file";
			// 
			// txtBox_OTUtxtFileName
			// 
			this.txtBox_OTUtxtFileName.Location = new System.Drawing.Point(209, 47);
			this.txtBox_OTUtxtFileName.Name = "txtBox_OTUtxtFileName";
			this.txtBox_OTUtxtFileName.Size = new System.Drawing.Size(671, 20);
			this.txtBox_OTUtxtFileName.TabIndex = 1;
			// 
			// btn_browseForKronaExcelFile
			// 
			this.btn_browseForKronaExcelFile.Location = new System.Drawing.Point(22, 45);
			this.btn_browseForKronaExcelFile.Name = "btn_browseForKronaExcelFile";
			this.btn_browseForKronaExcelFile.Size = new System.Drawing.Size(175, 23);
			this.btn_browseForKronaExcelFile.TabIndex = 2;
			this.btn_browseForKronaExcelFile.Text = "Browse For OTU.txt file";
			this.btn_browseForKronaExcelFile.UseVisualStyleBackColor = true;
			this.btn_browseForKronaExcelFile.Click += new System.EventHandler(this.BtnBrowseForOtuFileClick);
			// 
			// btn_runTest
			// 
			this.btn_runTest.Location = new System.Drawing.Point(22, 205);
			this.btn_runTest.Name = "btn_runTest";
			this.btn_runTest.Size = new System.Drawing.Size(75, 23);
			this.btn_runTest.TabIndex = 3;
			this.btn_runTest.Text = "Run";
			this.Run.SetToolTip(this.btn_runTest, resources.GetString("btn_runTest.ToolTip"));
			this.btn_runTest.UseVisualStyleBackColor = true;
			this.btn_runTest.Click += new System.EventHandler(this.BtnRunClick);
			// 
			// Run
			// 
			this.Run.AutoPopDelay = 30000;
			this.Run.InitialDelay = 500;
			this.Run.ReshowDelay = 100;
			// 
			// textBox_Kingdoms
			// 
			this.textBox_Kingdoms.Location = new System.Drawing.Point(22, 234);
			this.textBox_Kingdoms.Multiline = true;
			this.textBox_Kingdoms.Name = "textBox_Kingdoms";
			this.textBox_Kingdoms.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBox_Kingdoms.Size = new System.Drawing.Size(838, 366);
			this.textBox_Kingdoms.TabIndex = 160;
			// 
			// toolTip_cbNumberOfColumns
			// 
			this.toolTip_cbNumberOfColumns.AutoPopDelay = 30000;
			this.toolTip_cbNumberOfColumns.InitialDelay = 500;
			this.toolTip_cbNumberOfColumns.ReshowDelay = 100;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(23, 73);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(433, 13);
			this.label1.TabIndex = 168;
			this.label1.Text = "Number of blank columns between column with taxonomy and columnn with first frequ" +
    "ency";
			this.toolTip_cbNumberOfColumns.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
			// 
			// txtBox_numberOfBlanks
			// 
			this.txtBox_numberOfBlanks.Location = new System.Drawing.Point(462, 70);
			this.txtBox_numberOfBlanks.Name = "txtBox_numberOfBlanks";
			this.txtBox_numberOfBlanks.Size = new System.Drawing.Size(100, 20);
			this.txtBox_numberOfBlanks.TabIndex = 169;
			this.toolTip_cbNumberOfColumns.SetToolTip(this.txtBox_numberOfBlanks, resources.GetString("txtBox_numberOfBlanks.ToolTip"));
			// 
			// grpOptions
			// 
			this.grpOptions.Controls.Add(this.btnMapEdit);
			this.grpOptions.Controls.Add(this.txtBox_numberOfBlanks);
			this.grpOptions.Controls.Add(this.label1);
			this.grpOptions.Controls.Add(this.label2);
			this.grpOptions.Controls.Add(this.comboBox_OtuTxttoLefseRemoveAfter);
			this.grpOptions.Controls.Add(this.cb_ByGroups);
			this.grpOptions.Location = new System.Drawing.Point(153, 94);
			this.grpOptions.Name = "grpOptions";
			this.grpOptions.Size = new System.Drawing.Size(611, 100);
			this.grpOptions.TabIndex = 166;
			this.grpOptions.TabStop = false;
			this.grpOptions.Text = "Options";
			this.grpOptions.Visible = false;
			// 
			// btnMapEdit
			// 
			this.btnMapEdit.Location = new System.Drawing.Point(460, 34);
			this.btnMapEdit.Name = "btnMapEdit";
			this.btnMapEdit.Size = new System.Drawing.Size(100, 23);
			this.btnMapEdit.TabIndex = 170;
			this.btnMapEdit.Text = "Edit Mapping File";
			this.btnMapEdit.UseVisualStyleBackColor = true;
			this.btnMapEdit.Click += new System.EventHandler(this.btnMapEdit_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(53, 43);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(214, 13);
			this.label2.TabIndex = 167;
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
			this.comboBox_OtuTxttoLefseRemoveAfter.Location = new System.Drawing.Point(273, 39);
			this.comboBox_OtuTxttoLefseRemoveAfter.Name = "comboBox_OtuTxttoLefseRemoveAfter";
			this.comboBox_OtuTxttoLefseRemoveAfter.Size = new System.Drawing.Size(183, 21);
			this.comboBox_OtuTxttoLefseRemoveAfter.TabIndex = 166;
			this.comboBox_OtuTxttoLefseRemoveAfter.Visible = false;
			// 
			// cb_ByGroups
			// 
			this.cb_ByGroups.AutoSize = true;
			this.cb_ByGroups.Location = new System.Drawing.Point(26, 19);
			this.cb_ByGroups.Name = "cb_ByGroups";
			this.cb_ByGroups.Size = new System.Drawing.Size(81, 17);
			this.cb_ByGroups.TabIndex = 165;
			this.cb_ByGroups.Text = "By Groups?";
			this.cb_ByGroups.UseVisualStyleBackColor = true;
			this.cb_ByGroups.CheckedChanged += new System.EventHandler(this.cb_ByGroups_CheckedChanged);
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(903, 513);
			this.pictureBox2.Margin = new System.Windows.Forms.Padding(2);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(159, 87);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox2.TabIndex = 158;
			this.pictureBox2.TabStop = false;
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem,
            this.helpToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(1103, 24);
			this.menuStrip1.TabIndex = 167;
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
			this.exitToolStripMenuItem1.Click += new System.EventHandler(this.exitToolStripMenuItem1_Click_1);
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
			this.helpToolStripMenuItem1.Click += new System.EventHandler(this.helpToolStripMenuItem1_Click_1);
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.aboutToolStripMenuItem.Text = "&About";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click_1);
			// 
			// lblHelp
			// 
			this.lblHelp.AutoSize = true;
			this.lblHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHelp.ForeColor = System.Drawing.Color.Red;
			this.lblHelp.Location = new System.Drawing.Point(391, 23);
			this.lblHelp.Name = "lblHelp";
			this.lblHelp.Size = new System.Drawing.Size(273, 17);
			this.lblHelp.TabIndex = 168;
			this.lblHelp.Text = "Please use the HELP function above";
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1103, 611);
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
			this.Text = "KronaCharts-v19.03.11 32bit";
			this.Load += new System.EventHandler(this.Form1Load);
			this.grpOptions.ResumeLayout(false);
			this.grpOptions.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.TextBox txtBox_OTUtxtFileName;
		private System.Windows.Forms.Button btn_browseForKronaExcelFile;
		private System.Windows.Forms.Button btn_runTest;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.ToolTip Run;
		private System.Windows.Forms.TextBox textBox_Kingdoms;
		private System.Windows.Forms.ToolTip toolTip_cbNumberOfColumns;
		private System.Windows.Forms.GroupBox grpOptions;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox_OtuTxttoLefseRemoveAfter;
		private System.Windows.Forms.CheckBox cb_ByGroups;
		private System.Windows.Forms.TextBox txtBox_numberOfBlanks;
		private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.Button btnMapEdit;
        private System.Windows.Forms.Label lblHelp;
    }
}
