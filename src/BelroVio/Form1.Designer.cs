namespace BelroVio
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.fileBrowse = new System.Windows.Forms.Button();
            this.txtPDFSource = new System.Windows.Forms.TextBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.folderBrowse = new System.Windows.Forms.Button();
            this.txtDestinationFolder = new System.Windows.Forms.TextBox();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkOpenFolderAfterConversion = new System.Windows.Forms.CheckBox();
            this.chkUseGhostscript = new System.Windows.Forms.CheckBox();
            this.progressExtracting = new System.Windows.Forms.ProgressBar();
            this.btnExtractImages = new System.Windows.Forms.Button();
            this.btnCloseApp = new System.Windows.Forms.Button();
            this.lnkWebsite = new System.Windows.Forms.LinkLabel();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.fileBrowse);
            this.groupBox1.Controls.Add(this.txtPDFSource);
            this.groupBox1.Location = new System.Drawing.Point(13, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(317, 61);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Step 1.   Source PDF Document ";
            // 
            // fileBrowse
            // 
            this.fileBrowse.Location = new System.Drawing.Point(198, 24);
            this.fileBrowse.Name = "fileBrowse";
            this.fileBrowse.Size = new System.Drawing.Size(106, 23);
            this.fileBrowse.TabIndex = 1;
            this.fileBrowse.Text = "Browse for PDF";
            this.fileBrowse.UseVisualStyleBackColor = true;
            this.fileBrowse.Click += new System.EventHandler(this.fileBrowse_Click);
            // 
            // txtPDFSource
            // 
            this.txtPDFSource.Location = new System.Drawing.Point(7, 25);
            this.txtPDFSource.Name = "txtPDFSource";
            this.txtPDFSource.ReadOnly = true;
            this.txtPDFSource.Size = new System.Drawing.Size(185, 20);
            this.txtPDFSource.TabIndex = 0;
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "pdf";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.groupBox4);
            this.groupBox3.Controls.Add(this.folderBrowse);
            this.groupBox3.Controls.Add(this.txtDestinationFolder);
            this.groupBox3.Location = new System.Drawing.Point(14, 86);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(316, 63);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Step 2.   Destination Folder";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.button2);
            this.groupBox4.Controls.Add(this.textBox3);
            this.groupBox4.Location = new System.Drawing.Point(1, 90);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(383, 77);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = " Source PDF Document ";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(252, 39);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(106, 23);
            this.button2.TabIndex = 1;
            this.button2.Text = "Browse for PDF";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(7, 39);
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.Size = new System.Drawing.Size(224, 20);
            this.textBox3.TabIndex = 0;
            // 
            // folderBrowse
            // 
            this.folderBrowse.Location = new System.Drawing.Point(197, 26);
            this.folderBrowse.Name = "folderBrowse";
            this.folderBrowse.Size = new System.Drawing.Size(106, 23);
            this.folderBrowse.TabIndex = 1;
            this.folderBrowse.Text = "Select Folder";
            this.folderBrowse.UseVisualStyleBackColor = true;
            this.folderBrowse.Click += new System.EventHandler(this.folderBrowse_Click);
            // 
            // txtDestinationFolder
            // 
            this.txtDestinationFolder.Location = new System.Drawing.Point(7, 28);
            this.txtDestinationFolder.Name = "txtDestinationFolder";
            this.txtDestinationFolder.ReadOnly = true;
            this.txtDestinationFolder.Size = new System.Drawing.Size(184, 20);
            this.txtDestinationFolder.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkOpenFolderAfterConversion);
            this.groupBox2.Controls.Add(this.chkUseGhostscript);
            this.groupBox2.Controls.Add(this.progressExtracting);
            this.groupBox2.Controls.Add(this.btnExtractImages);
            this.groupBox2.Location = new System.Drawing.Point(13, 156);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(317, 146);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Step 3.  Extract images";
            // 
            // chkOpenFolderAfterConversion
            // 
            this.chkOpenFolderAfterConversion.AutoSize = true;
            this.chkOpenFolderAfterConversion.Checked = true;
            this.chkOpenFolderAfterConversion.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOpenFolderAfterConversion.Location = new System.Drawing.Point(11, 116);
            this.chkOpenFolderAfterConversion.Name = "chkOpenFolderAfterConversion";
            this.chkOpenFolderAfterConversion.Size = new System.Drawing.Size(228, 17);
            this.chkOpenFolderAfterConversion.TabIndex = 3;
            this.chkOpenFolderAfterConversion.Text = "View files in output folder after conversion?";
            this.chkOpenFolderAfterConversion.UseVisualStyleBackColor = true;
            // 
            // chkUseGhostscript
            // 
            this.chkUseGhostscript.AutoSize = true;
            this.chkUseGhostscript.Location = new System.Drawing.Point(11, 93);
            this.chkUseGhostscript.Name = "chkUseGhostscript";
            this.chkUseGhostscript.Size = new System.Drawing.Size(253, 17);
            this.chkUseGhostscript.TabIndex = 2;
            this.chkUseGhostscript.Text = "Use Ghostscript for PDF whole page conversion";
            this.chkUseGhostscript.UseVisualStyleBackColor = true;
            // 
            // progressExtracting
            // 
            this.progressExtracting.Location = new System.Drawing.Point(11, 61);
            this.progressExtracting.Name = "progressExtracting";
            this.progressExtracting.Size = new System.Drawing.Size(293, 23);
            this.progressExtracting.TabIndex = 1;
            this.progressExtracting.Visible = false;
            // 
            // btnExtractImages
            // 
            this.btnExtractImages.Location = new System.Drawing.Point(11, 28);
            this.btnExtractImages.Name = "btnExtractImages";
            this.btnExtractImages.Size = new System.Drawing.Size(293, 29);
            this.btnExtractImages.TabIndex = 0;
            this.btnExtractImages.Text = "Extract Images";
            this.btnExtractImages.UseVisualStyleBackColor = true;
            this.btnExtractImages.Click += new System.EventHandler(this.btnExtractImages_Click);
            // 
            // btnCloseApp
            // 
            this.btnCloseApp.Location = new System.Drawing.Point(255, 308);
            this.btnCloseApp.Name = "btnCloseApp";
            this.btnCloseApp.Size = new System.Drawing.Size(75, 23);
            this.btnCloseApp.TabIndex = 3;
            this.btnCloseApp.Text = "Exit Application";
            this.btnCloseApp.UseVisualStyleBackColor = true;
            this.btnCloseApp.Click += new System.EventHandler(this.btnCloseApp_Click);
            // 
            // lnkWebsite
            // 
            this.lnkWebsite.AutoSize = true;
            this.lnkWebsite.Location = new System.Drawing.Point(12, 313);
            this.lnkWebsite.Name = "lnkWebsite";
            this.lnkWebsite.Size = new System.Drawing.Size(103, 13);
            this.lnkWebsite.TabIndex = 4;
            this.lnkWebsite.TabStop = true;
            this.lnkWebsite.Text = "www.pdfextractor.example";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 335);
            this.Controls.Add(this.lnkWebsite);
            this.Controls.Add(this.btnCloseApp);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Name = "Form1";
            this.Text = "PDF Image Extractor";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button fileBrowse;
        private System.Windows.Forms.TextBox txtPDFSource;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Button folderBrowse;
        private System.Windows.Forms.TextBox txtDestinationFolder;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ProgressBar progressExtracting;
        private System.Windows.Forms.Button btnExtractImages;
        private System.Windows.Forms.CheckBox chkUseGhostscript;
        private System.Windows.Forms.CheckBox chkOpenFolderAfterConversion;
        private System.Windows.Forms.Button btnCloseApp;
        private System.Windows.Forms.LinkLabel lnkWebsite;
    }
}
