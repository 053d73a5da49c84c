using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ProjectHotKey
{
    /// <summary>
    /// Waits for one key press, such as F5, an arrow or Home. It stores the key's virtual-key code,
    /// raises specialKeySelected and then closes itself.
    /// </summary>
    public class addSpecialKey : Form
    {
        private System.ComponentModel.IContainer components;
        private Label pressKeyLabel;
        public EventHandler specialKeySelected;
        public int keyCode;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            pressKeyLabel = new System.Windows.Forms.Label();
            SuspendLayout();
            pressKeyLabel.AutoSize = true;
            pressKeyLabel.Location = new System.Drawing.Point(12, 12);
            pressKeyLabel.Name = "pressKeyLabel";
            pressKeyLabel.Text = "Press the key to add";
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(204, 40);
            Controls.Add(pressKeyLabel);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            Name = "addSpecialKey";
            Text = "Add Special Key";
            ResumeLayout(false);
            PerformLayout();
        }

        public addSpecialKey()
        {
            InitializeComponent();
            this.KeyDown += new KeyEventHandler(addSpecialKey_KeyDown);
        }

        /// <summary>
        /// The specialKeySelected handler must be attached before the key press; it gets this form
        /// as sender.
        /// </summary>
        private void addSpecialKey_KeyDown(object sender, KeyEventArgs e)
        {
            this.keyCode = e.KeyValue;

            specialKeySelected(this, null);
            Close();
        }
    }
}
