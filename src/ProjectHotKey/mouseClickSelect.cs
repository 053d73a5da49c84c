/*
 * A borderless, maximized form at 10% opacity lets the user pick a point. Its first click stores
 * that click's coordinates in x and y, raises mouseClicked and closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ProjectHotKey 
{
    public class mouseClickSelect : Form
    {
        private System.ComponentModel.IContainer components;
        public EventHandler mouseClicked;
        public int x;
        public int y;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(284, 262);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "mouseClickSelect";
            Opacity = 0.1D;
            Text = "Mouse Click Select";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ResumeLayout(false);
        }

        #endregion


        public mouseClickSelect()
        {
            InitializeComponent();
            this.MouseClick += new MouseEventHandler(mouseClickSelect_MouseClick);
        }

        /// <summary>
        /// e.X and e.Y are relative to the form's client area. mouseClicked is raised with null
        /// arguments and no null check, so a handler must be attached before the form is shown. The
        /// handler runs before Close, so it can still read x and y.
        /// </summary>
        private void mouseClickSelect_MouseClick(object sender, MouseEventArgs e)
        {
            this.x = e.X;
            this.y = e.Y;

            mouseClicked(this, null);
            Close();
        }

       
    }
}
