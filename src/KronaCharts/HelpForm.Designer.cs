namespace krona
{
    partial class HelpForm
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
            this.txtHelp = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtHelp
            // 
            this.txtHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtHelp.Multiline = true;
            this.txtHelp.Name = "txtHelp";
            this.txtHelp.ReadOnly = true;
            this.txtHelp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtHelp.TabIndex = 0;
            this.txtHelp.Text = "KronaCharts turns an OTU table into the Krona chart worksheets of an Excel workbook.\r\n\r\n" +
    "INPUT\r\n" +
    "  <Project>\\analysisfiles\\<name>OTU.txt: the OTU table. The first line has #OTU ID, Consensus lineage, five more headers, then one sample ID per column. " +
    "Each other line has the OTU id, the lineage (k__Bacteria;p__...;g__...), the other columns, then one frequency per sample.\r\n" +
    "  <Project>\\analysisfiles\\<Project>-variable-mapping2.txt: the groups of the sample IDs, in the columns between BarcodeName and ProjectName. " +
    "When it is missing it is made from <Project>\\fasta-qual-mapping-files\\*mapping2.txt, with an empty Groups column.\r\n\r\n" +
    "STEPS\r\n" +
    "  1. Browse For OTU.txt file: pick the OTU table. The number of blank columns is counted on its first data line, the project name is the folder above, and the mapping file is loaded.\r\n" +
    "  2. Options: check the number of blank columns (0 to 5). Edit Mapping File sets the groups of the samples. " +
    "By Groups? makes one worksheet per group instead of one per sample ID; the list then cuts the lineage after the chosen taxon.\r\n" +
    "  3. Run.\r\n\r\n" +
    "OUTPUT\r\n" +
    "  <Project>-Krona.xlsm beside the OTU table: one worksheet per kingdom with every OTU of that kingdom and its frequency summed over all samples, " +
    "and one worksheet per sample ID or group. From row 7 each row holds the OTU id, its frequency and its lineage, kingdom to species. " +
    "Lines without a taxonomy, with an invalid kingdom or with the wrong number of columns are skipped and counted.";
            // 
            // HelpForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 420);
            this.Controls.Add(this.txtHelp);
            this.Name = "HelpForm";
            this.Text = "KronaCharts Help";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txtHelp;
    }
}
