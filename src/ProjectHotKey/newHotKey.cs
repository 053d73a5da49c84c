/*
 * Gathers the settings for one hotkey from this form's controls and passes them to whatever
 * handler is assigned to saveButtonPressed. Clicking Save copies each control into the public
 * fields declared alongside the controls, then invokes the handler with this form as sender so it
 * can read those fields. Browse buttons fill the program path and screenshot folder, while the
 * addSpecialKey and mouseClickSelect forms write a quoted key code or click coordinates back
 * through their events. Text box values are stored as typed, without parsing.
 */
using System;
using System.Windows.Forms;

namespace ProjectHotKey
{
    public partial class newHotKey : Form
    {
        public newHotKey()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be assigned before the user clicks Save, since saveHotKey_Click invokes it without
        /// a null check.
        /// </summary>
        public EventHandler saveButtonPressed { get; set; }

        private void saveHotKey_Click(object sender, EventArgs e)
        {
            // Every field is overwritten on each click, so the handler always sees the controls'
            // current state.
            this.hotKeysString = hotKeysText.Text;
            this.controlChecked = controlChk.Checked;
            this.altChecked = altChk.Checked;
            this.shiftChecked = shiftChk.Checked;
            this.volumeChange = changeVolumeTextBox.Text;
            this.setVolume = setVolumeText.Text;
            this.muteChecked = muteChk.Checked;
            this.unMuteChecked = unMuteChk.Checked;
            this.showTskBarChecked = showTaskChk.Checked;
            this.hideTaskBarChecked = hideTaskChk.Checked;
            this.programPath = programPathText.Text;
            this.screenShotSavePath = saveScreenShotPath.Text;
            this.saveScreenShotChecked = saveScreenShotChk.Checked;
            this.standByChecked = standByChk.Checked;
            this.hibernateChecked = hibernateChk.Checked;
            this.shutDownChecked = shutDownChk.Checked;
            this.lockComputerChecked = lockComputerChk.Checked;
            this.logOffChecked = logOffChk.Checked;

            // sendText is reset on each save, so saving again after clearing the box sends no text.
            this.sendText = false;
            if(sendTextText.Text != string.Empty)
            {
                this.sendText = true;
                // When the box is empty, sendTextString keeps its previous value, so only sendText
                // says whether to use it.
                this.sendTextString = sendTextText.Text;
            }

            this.mouseClickX = mouseClickXText.Text;
            this.mouseClickY = mouseClickYText.Text;
            this.maxWinChecked = MaxWinCheck.Checked;
            this.minWinChecked = minWinCheck.Checked;
            this.normWinChecked = normWinCheck.Checked;
            this.toggleAutoClickChecked = toggleAutoClick.Checked;
            this.rightMouseChecked = mouseRightClick.Checked;
            this.autoClickIntervalMinStr = autoClickIntervalMin.Text;
            this.autoClickIntervalMaxStr = autoClickIntervalMax.Text;

            // The event args are null, so handlers must read everything from the sender.
            saveButtonPressed(this, null);
        }

        private void findProgramButton_Click(object sender, EventArgs e)
        {
            ofd = new OpenFileDialog();
            ofd.Filter = "(*.exe)|*.exe";
            // FileOk is raised only when a file is confirmed, so cancelling leaves programPathText
            // unchanged.
            ofd.FileOk += new System.ComponentModel.CancelEventHandler(ofd_FileOk);
            ofd.ShowDialog();
            ofd.Dispose();
        }

        void ofd_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // ofd is still open here because ShowDialog blocks until the dialog closes and is
            // disposed only afterwards.
            programPathText.Text = ofd.FileName;
        }

        private void browseSaveSSButton_Click(object sender, EventArgs e)
        {
            fbd = new FolderBrowserDialog();
            fbd.ShowNewFolderButton = true;

            var result = fbd.ShowDialog();

            if (result == DialogResult.OK)
            {
                saveScreenShotPath.Text = fbd.SelectedPath;
            }
            fbd.Dispose();
        }
               

        private void addSpecialKeyButton_Click(object sender, EventArgs e)
        {
            var addSpecialKeyForm = new addSpecialKey();
            addSpecialKeyForm.specialKeySelected += specialKeySelected;
            // Show is non-modal, and each click creates a new form with its own subscription.
            addSpecialKeyForm.Show();
        }

        private void specialKeySelected(object sender, EventArgs e)
        {
            var addSpecialKeyForm = (addSpecialKey)sender;
            // Appends rather than replaces, so with "a" in the box and key code 13 the text
            // becomes a"13".
            this.hotKeysText.Text += "\""+addSpecialKeyForm.keyCode+"\"";
        }

        private void mouseCoordsSelect_Click(object sender, EventArgs e)
        {
            var clickSelect = new mouseClickSelect();
            clickSelect.mouseClicked += mouseSelected;
            clickSelect.Show();
        }

        private void mouseSelected(object sender, EventArgs e)
        {
            var clickSelect = (mouseClickSelect)sender;
            // Overwrites any coordinates typed by hand.
            mouseClickXText.Text = clickSelect.x.ToString();
            mouseClickYText.Text = clickSelect.y.ToString();
        }
    }
}
