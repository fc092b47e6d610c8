namespace TaldaRio
{
    partial class DownloadForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadForm));
            this.startButton = new System.Windows.Forms.Button();
            this.licenselabel = new System.Windows.Forms.Label();
            this.licenseTextBox = new System.Windows.Forms.TextBox();
            this.downloadProgressBar = new System.Windows.Forms.ProgressBar();
            this.errorLabel = new System.Windows.Forms.Label();
            this.errorPictureBox = new System.Windows.Forms.PictureBox();
            this.checkPictureBox = new System.Windows.Forms.PictureBox();
            this.checkRequirementsLabel = new System.Windows.Forms.Label();
            this.downloadPictureBox = new System.Windows.Forms.PictureBox();
            this.downloadLabel = new System.Windows.Forms.Label();
            this.mountPictureBox = new System.Windows.Forms.PictureBox();
            this.mountLabel = new System.Windows.Forms.Label();
            this.startPictureBox = new System.Windows.Forms.PictureBox();
            this.startLabel = new System.Windows.Forms.Label();
            this.downloadTimeLeftLabel = new System.Windows.Forms.Label();
            this.downloadCompleteBytesLabel = new System.Windows.Forms.Label();
            this.phoneNumberMaskedTextBox = new System.Windows.Forms.MaskedTextBox();
            this.phoneNumberLabel = new System.Windows.Forms.Label();
            this.headerPictureBox = new System.Windows.Forms.PictureBox();
            this.footerPictureBox = new System.Windows.Forms.PictureBox();
            this.footerLineLabel = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.instructionLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.downloadPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mountPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.footerPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // startButton
            // 
            this.startButton.Location = new System.Drawing.Point(329, 367);
            this.startButton.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(70, 23);
            this.startButton.TabIndex = 23;
            this.startButton.Text = "Start";
            this.startButton.UseVisualStyleBackColor = true;
            this.startButton.Click += new System.EventHandler(this.StartButton_Click);
            // 
            // licenselabel
            // 
            this.licenselabel.AutoSize = true;
            this.licenselabel.Location = new System.Drawing.Point(15, 150);
            this.licenselabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.licenselabel.Name = "licenselabel";
            this.licenselabel.Size = new System.Drawing.Size(87, 13);
            this.licenselabel.TabIndex = 1;
            this.licenselabel.Text = "License Number:";
            this.licenselabel.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // licenseTextBox
            // 
            this.licenseTextBox.Location = new System.Drawing.Point(106, 147);
            this.licenseTextBox.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.licenseTextBox.MaxLength = 6;
            this.licenseTextBox.Name = "licenseTextBox";
            this.licenseTextBox.Size = new System.Drawing.Size(71, 20);
            this.licenseTextBox.TabIndex = 2;
            this.licenseTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LicenseTextBox_KeyPress);
            // 
            // downloadProgressBar
            // 
            this.downloadProgressBar.Location = new System.Drawing.Point(18, 273);
            this.downloadProgressBar.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.downloadProgressBar.Name = "downloadProgressBar";
            this.downloadProgressBar.Size = new System.Drawing.Size(459, 20);
            this.downloadProgressBar.TabIndex = 18;
            // 
            // errorLabel
            // 
            this.errorLabel.ForeColor = System.Drawing.Color.Red;
            this.errorLabel.Location = new System.Drawing.Point(38, 320);
            this.errorLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.errorLabel.Name = "errorLabel";
            this.errorLabel.Size = new System.Drawing.Size(436, 26);
            this.errorLabel.TabIndex = 22;
            // 
            // errorPictureBox
            // 
            this.errorPictureBox.Location = new System.Drawing.Point(18, 318);
            this.errorPictureBox.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.errorPictureBox.Name = "errorPictureBox";
            this.errorPictureBox.Size = new System.Drawing.Size(17, 15);
            this.errorPictureBox.TabIndex = 21;
            this.errorPictureBox.TabStop = false;
            // 
            // checkPictureBox
            // 
            this.checkPictureBox.Location = new System.Drawing.Point(18, 181);
            this.checkPictureBox.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.checkPictureBox.Name = "checkPictureBox";
            this.checkPictureBox.Size = new System.Drawing.Size(16, 16);
            this.checkPictureBox.TabIndex = 8;
            this.checkPictureBox.TabStop = false;
            // 
            // checkRequirementsLabel
            // 
            this.checkRequirementsLabel.Location = new System.Drawing.Point(38, 183);
            this.checkRequirementsLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.checkRequirementsLabel.Name = "checkRequirementsLabel";
            this.checkRequirementsLabel.Size = new System.Drawing.Size(436, 17);
            this.checkRequirementsLabel.TabIndex = 9;
            this.checkRequirementsLabel.Text = "Check requirements";
            // 
            // downloadPictureBox
            // 
            this.downloadPictureBox.Location = new System.Drawing.Point(18, 201);
            this.downloadPictureBox.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.downloadPictureBox.Name = "downloadPictureBox";
            this.downloadPictureBox.Size = new System.Drawing.Size(16, 16);
            this.downloadPictureBox.TabIndex = 10;
            this.downloadPictureBox.TabStop = false;
            // 
            // downloadLabel
            // 
            this.downloadLabel.Location = new System.Drawing.Point(38, 204);
            this.downloadLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.downloadLabel.Name = "downloadLabel";
            this.downloadLabel.Size = new System.Drawing.Size(436, 17);
            this.downloadLabel.TabIndex = 11;
            this.downloadLabel.Text = "Download file";
            // 
            // mountPictureBox
            // 
            this.mountPictureBox.Location = new System.Drawing.Point(18, 223);
            this.mountPictureBox.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.mountPictureBox.Name = "mountPictureBox";
            this.mountPictureBox.Size = new System.Drawing.Size(16, 16);
            this.mountPictureBox.TabIndex = 12;
            this.mountPictureBox.TabStop = false;
            // 
            // mountLabel
            // 
            this.mountLabel.Location = new System.Drawing.Point(38, 225);
            this.mountLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.mountLabel.Name = "mountLabel";
            this.mountLabel.Size = new System.Drawing.Size(436, 17);
            this.mountLabel.TabIndex = 13;
            this.mountLabel.Text = "Mount file";
            // 
            // startPictureBox
            // 
            this.startPictureBox.Location = new System.Drawing.Point(18, 245);
            this.startPictureBox.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.startPictureBox.Name = "startPictureBox";
            this.startPictureBox.Size = new System.Drawing.Size(16, 16);
            this.startPictureBox.TabIndex = 14;
            this.startPictureBox.TabStop = false;
            // 
            // startLabel
            // 
            this.startLabel.Location = new System.Drawing.Point(38, 246);
            this.startLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.startLabel.Name = "startLabel";
            this.startLabel.Size = new System.Drawing.Size(436, 17);
            this.startLabel.TabIndex = 15;
            this.startLabel.Text = "Start setup wizard";
            // 
            // downloadTimeLeftLabel
            // 
            this.downloadTimeLeftLabel.Location = new System.Drawing.Point(15, 297);
            this.downloadTimeLeftLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.downloadTimeLeftLabel.Name = "downloadTimeLeftLabel";
            this.downloadTimeLeftLabel.Size = new System.Drawing.Size(226, 17);
            this.downloadTimeLeftLabel.TabIndex = 16;
            this.downloadTimeLeftLabel.Text = "Estimated time remaining:";
            // 
            // downloadCompleteBytesLabel
            // 
            this.downloadCompleteBytesLabel.Location = new System.Drawing.Point(280, 297);
            this.downloadCompleteBytesLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.downloadCompleteBytesLabel.Name = "downloadCompleteBytesLabel";
            this.downloadCompleteBytesLabel.Size = new System.Drawing.Size(200, 17);
            this.downloadCompleteBytesLabel.TabIndex = 17;
            this.downloadCompleteBytesLabel.Text = "Downloaded bytes:";
            this.downloadCompleteBytesLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // phoneNumberMaskedTextBox
            // 
            this.phoneNumberMaskedTextBox.Location = new System.Drawing.Point(309, 147);
            this.phoneNumberMaskedTextBox.Mask = "(000) 000-0000";
            this.phoneNumberMaskedTextBox.Name = "phoneNumberMaskedTextBox";
            this.phoneNumberMaskedTextBox.Size = new System.Drawing.Size(90, 20);
            this.phoneNumberMaskedTextBox.TabIndex = 4;
            // 
            // phoneNumberLabel
            // 
            this.phoneNumberLabel.AutoSize = true;
            this.phoneNumberLabel.Location = new System.Drawing.Point(219, 150);
            this.phoneNumberLabel.Name = "phoneNumberLabel";
            this.phoneNumberLabel.Size = new System.Drawing.Size(81, 13);
            this.phoneNumberLabel.TabIndex = 3;
            this.phoneNumberLabel.Text = "Phone Number:";
            this.phoneNumberLabel.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // headerPictureBox
            // 
            this.headerPictureBox.Image = global::TaldaRio.Properties.Resources.fensalix1_header;
            this.headerPictureBox.InitialImage = null;
            this.headerPictureBox.Location = new System.Drawing.Point(0, 0);
            this.headerPictureBox.Name = "headerPictureBox";
            this.headerPictureBox.Size = new System.Drawing.Size(493, 105);
            this.headerPictureBox.TabIndex = 24;
            this.headerPictureBox.TabStop = false;
            // 
            // footerPictureBox
            // 
            this.footerPictureBox.Image = global::TaldaRio.Properties.Resources.fensalix1_footer;
            this.footerPictureBox.Location = new System.Drawing.Point(0, 356);
            this.footerPictureBox.Name = "footerPictureBox";
            this.footerPictureBox.Size = new System.Drawing.Size(493, 44);
            this.footerPictureBox.TabIndex = 25;
            this.footerPictureBox.TabStop = false;
            // 
            // footerLineLabel
            // 
            this.footerLineLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.footerLineLabel.Location = new System.Drawing.Point(1, 356);
            this.footerLineLabel.Name = "footerLineLabel";
            this.footerLineLabel.Size = new System.Drawing.Size(491, 2);
            this.footerLineLabel.TabIndex = 26;
            this.footerLineLabel.Text = "label1";
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(412, 367);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(70, 23);
            this.cancelButton.TabIndex = 27;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // instructionLabel
            // 
            this.instructionLabel.Location = new System.Drawing.Point(15, 101);
            this.instructionLabel.Name = "instructionLabel";
            this.instructionLabel.Size = new System.Drawing.Size(459, 26);
            this.instructionLabel.TabIndex = 28;
            this.instructionLabel.Text = "Please enter your FENSALIX ONE license number and phone number so we can verify your a" +
    "ccount.  Setup will start automatically when the installer is finished download" +
    "ing.";
            // 
            // DownloadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(492, 399);
            this.Controls.Add(this.instructionLabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.footerLineLabel);
            this.Controls.Add(this.startButton);
            this.Controls.Add(this.footerPictureBox);
            this.Controls.Add(this.headerPictureBox);
            this.Controls.Add(this.phoneNumberLabel);
            this.Controls.Add(this.phoneNumberMaskedTextBox);
            this.Controls.Add(this.downloadCompleteBytesLabel);
            this.Controls.Add(this.downloadTimeLeftLabel);
            this.Controls.Add(this.startLabel);
            this.Controls.Add(this.startPictureBox);
            this.Controls.Add(this.mountLabel);
            this.Controls.Add(this.mountPictureBox);
            this.Controls.Add(this.downloadLabel);
            this.Controls.Add(this.downloadPictureBox);
            this.Controls.Add(this.checkRequirementsLabel);
            this.Controls.Add(this.checkPictureBox);
            this.Controls.Add(this.errorPictureBox);
            this.Controls.Add(this.errorLabel);
            this.Controls.Add(this.downloadProgressBar);
            this.Controls.Add(this.licenseTextBox);
            this.Controls.Add(this.licenselabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.MaximizeBox = false;
            this.Name = "DownloadForm";
            this.Text = "FENSALIX ONE Download and Install";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DownloadForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DownloadForm_Closed);
            this.Load += new System.EventHandler(this.DownloadForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.downloadPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mountPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.footerPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button startButton;
        private System.Windows.Forms.Label licenselabel;
        private System.Windows.Forms.TextBox licenseTextBox;
        private System.Windows.Forms.ProgressBar downloadProgressBar;
        private System.Windows.Forms.Label errorLabel;
        private System.Windows.Forms.PictureBox errorPictureBox;
        private System.Windows.Forms.PictureBox checkPictureBox;
        private System.Windows.Forms.Label checkRequirementsLabel;
        private System.Windows.Forms.PictureBox downloadPictureBox;
        private System.Windows.Forms.Label downloadLabel;
        private System.Windows.Forms.PictureBox mountPictureBox;
        private System.Windows.Forms.Label mountLabel;
        private System.Windows.Forms.PictureBox startPictureBox;
        private System.Windows.Forms.Label startLabel;
        private System.Windows.Forms.Label downloadTimeLeftLabel;
        private System.Windows.Forms.Label downloadCompleteBytesLabel;
        private System.Windows.Forms.MaskedTextBox phoneNumberMaskedTextBox;
        private System.Windows.Forms.Label phoneNumberLabel;
        private System.Windows.Forms.PictureBox headerPictureBox;
        private System.Windows.Forms.PictureBox footerPictureBox;
        private System.Windows.Forms.Label footerLineLabel;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label instructionLabel;
    }
}
