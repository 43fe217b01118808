using System;
using System.Drawing;
using System.Windows.Forms;

namespace krona
{
    partial class MapForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MapForm));
            this.grdMapData = new System.Windows.Forms.DataGridView();
            this.btnMapUpdate = new System.Windows.Forms.Button();
            this.btnMapCancel = new System.Windows.Forms.Button();
            this.cmsEdit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPaste = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.grdMapData)).BeginInit();
            this.cmsEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdMapData
            // 
            this.grdMapData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMapData.ContextMenuStrip = this.cmsEdit;
            this.grdMapData.Location = new System.Drawing.Point(34, 25);
            this.grdMapData.Name = "grdMapData";
            this.grdMapData.Size = new System.Drawing.Size(1114, 368);
            this.grdMapData.TabIndex = 0;
            this.grdMapData.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdMapData_CellEndEdit);
            this.grdMapData.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdMapData_CellLeave);
            this.grdMapData.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.grdMapData_DataBindingComplete);
            this.grdMapData.Paint += new System.Windows.Forms.PaintEventHandler(this.grdMapData_Paint);
            // 
            // btnMapUpdate
            // 
            this.btnMapUpdate.Location = new System.Drawing.Point(446, 426);
            this.btnMapUpdate.Name = "btnMapUpdate";
            this.btnMapUpdate.Size = new System.Drawing.Size(99, 42);
            this.btnMapUpdate.TabIndex = 1;
            this.btnMapUpdate.Text = "Update Mapping File";
            this.btnMapUpdate.UseVisualStyleBackColor = true;
            this.btnMapUpdate.Click += new System.EventHandler(this.btnMapUpdate_Click);
            // 
            // btnMapCancel
            // 
            this.btnMapCancel.Location = new System.Drawing.Point(672, 426);
            this.btnMapCancel.Name = "btnMapCancel";
            this.btnMapCancel.Size = new System.Drawing.Size(99, 42);
            this.btnMapCancel.TabIndex = 2;
            this.btnMapCancel.Text = "Cancel";
            this.btnMapCancel.UseVisualStyleBackColor = true;
            this.btnMapCancel.Click += new System.EventHandler(this.btnMapCancel_Click);
            // 
            // cmsEdit
            // 
            this.cmsEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmCopy,
            this.tsmPaste});
            this.cmsEdit.Name = "cmsEdit";
            this.cmsEdit.Size = new System.Drawing.Size(153, 70);
            this.cmsEdit.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsEdit_ItemClicked);
            // 
            // tsmCopy
            // 
            this.tsmCopy.Name = "tsmCopy";
            this.tsmCopy.Size = new System.Drawing.Size(152, 22);
            this.tsmCopy.Text = "Copy";
            // 
            // tsmPaste
            // 
            this.tsmPaste.Name = "tsmPaste";
            this.tsmPaste.Size = new System.Drawing.Size(152, 22);
            this.tsmPaste.Text = "Paste";
            // 
            // MapForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1189, 517);
            this.Controls.Add(this.btnMapCancel);
            this.Controls.Add(this.btnMapUpdate);
            this.Controls.Add(this.grdMapData);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MapForm";
            this.Text = "Mapping File Editor";
            this.Load += new System.EventHandler(this.MapForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdMapData)).EndInit();
            this.cmsEdit.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView grdMapData;
        private System.Windows.Forms.Button btnMapUpdate;
        private System.Windows.Forms.Button btnMapCancel;
        private System.Windows.Forms.ContextMenuStrip cmsEdit;
        private System.Windows.Forms.ToolStripMenuItem tsmCopy;
        private System.Windows.Forms.ToolStripMenuItem tsmPaste;
    }
}
