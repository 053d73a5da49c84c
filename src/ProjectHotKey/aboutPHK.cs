/*
 * Builds a fixed-size About dialog in code from two labels and an OK button. The version label
 * reads Application.ProductVersion when the dialog is built, and OK's DialogResult closes a modal
 * showing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ProjectHotKey
{
    /// <summary>
    /// Help > About: the program's name and version, and an OK button that closes the dialog.
    /// </summary>
    public class aboutPHK : Form
    {
        private System.ComponentModel.IContainer components;
        private Label nameLabel;
        private Label versionLabel;
        private Button okButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Enter also presses OK, because the button is set as AcceptButton.
        /// </summary>
        private void InitializeComponent()
        {
            nameLabel = new System.Windows.Forms.Label();
            versionLabel = new System.Windows.Forms.Label();
            okButton = new System.Windows.Forms.Button();
            SuspendLayout();
            nameLabel.AutoSize = true;
            nameLabel.Location = new System.Drawing.Point(12, 12);
            nameLabel.Name = "nameLabel";
            nameLabel.Text = "Project HotKey";
            versionLabel.AutoSize = true;
            versionLabel.Location = new System.Drawing.Point(12, 36);
            versionLabel.Name = "versionLabel";
            versionLabel.Text = "Version " + Application.ProductVersion;
            okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            okButton.Location = new System.Drawing.Point(177, 64);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.Text = "OK";
            AcceptButton = okButton;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(264, 99);
            Controls.Add(nameLabel);
            Controls.Add(versionLabel);
            Controls.Add(okButton);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "aboutPHK";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "About Project HotKey";
            ResumeLayout(false);
            PerformLayout();
        }

        public aboutPHK()
        {
            InitializeComponent();
        }
    }
}
