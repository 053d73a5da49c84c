namespace ProjectHotKey
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Microsoft.Win32;


    public partial class newHotKey : Form
    {

        private System.ComponentModel.IContainer components;

        private Label label1;
        private TextBox hotKeysText;
        private CheckBox controlChk;
        private CheckBox altChk;
        private CheckBox shiftChk;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TextBox programPathText;
        private Label label2;
        private Button findProgramButton;
        private Label label3;
        private TextBox changeVolumeTextBox;
        private TextBox saveScreenShotPath;
        private Button browseSaveSSButton;
        private Label label7;
        private CheckBox saveScreenShotChk;
        private CheckBox hideTaskChk;
        private CheckBox showTaskChk;
        private Label label6;
        private TextBox setVolumeText;
        private Label label5;
        private Label label4;
        private Button saveHotKey;
        private CheckBox unMuteChk;
        private CheckBox muteChk;
        private CheckBox logOffChk;
        private CheckBox lockComputerChk;
        private CheckBox shutDownChk;
        private CheckBox hibernateChk;
        private CheckBox standByChk;
        private Button addSpecialKeyButton;
        private TextBox sendTextText;
        private Label label8;
        private TextBox mouseClickYText;
        private Label label10;
        private TextBox mouseClickXText;
        private Label label9;
        private Button mouseCoordsSelect;
        private CheckBox normWinCheck;
        private CheckBox minWinCheck;
        private CheckBox MaxWinCheck;
        private TextBox autoClickIntervalMax;
        private TextBox autoClickIntervalMin;
        private Label label12;
        private Label label11;
        private CheckBox mouseRightClick;
        private CheckBox toggleAutoClick;
        private OpenFileDialog ofd;
        private FolderBrowserDialog fbd;

        public string programPath;
        public string hotKeysString;
        public string screenShotSavePath;
        public string volumeChange;
        public string setVolume;
        public string sendTextString;
        public string mouseClickX;
        public string mouseClickY;
        public string autoClickIntervalMinStr;
        public string autoClickIntervalMaxStr;
        public bool controlChecked = false;
        public bool altChecked = false;
        public bool shiftChecked = false;
        public bool showTskBarChecked = false;
        public bool hideTaskBarChecked = false;
        public bool saveScreenShotChecked = false;
        public bool muteChecked = false;
        public bool unMuteChecked = false;
        public bool standByChecked = false;
        public bool hibernateChecked = false;
        public bool shutDownChecked = false;
        public bool lockComputerChecked = false;
        public bool logOffChecked = false;
        public bool sendText = false;
        public bool maxWinChecked = false;
        public bool minWinChecked = false;
        public bool normWinChecked = false;
        public bool toggleAutoClickChecked = false;
        public bool rightMouseChecked = false;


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
            this.label1 = new System.Windows.Forms.Label();
            this.hotKeysText = new System.Windows.Forms.TextBox();
            this.controlChk = new System.Windows.Forms.CheckBox();
            this.altChk = new System.Windows.Forms.CheckBox();
            this.shiftChk = new System.Windows.Forms.CheckBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.mouseCoordsSelect = new System.Windows.Forms.Button();
            this.mouseClickYText = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.mouseClickXText = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.sendTextText = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.logOffChk = new System.Windows.Forms.CheckBox();
            this.lockComputerChk = new System.Windows.Forms.CheckBox();
            this.shutDownChk = new System.Windows.Forms.CheckBox();
            this.hibernateChk = new System.Windows.Forms.CheckBox();
            this.standByChk = new System.Windows.Forms.CheckBox();
            this.unMuteChk = new System.Windows.Forms.CheckBox();
            this.muteChk = new System.Windows.Forms.CheckBox();
            this.saveScreenShotPath = new System.Windows.Forms.TextBox();
            this.browseSaveSSButton = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.saveScreenShotChk = new System.Windows.Forms.CheckBox();
            this.hideTaskChk = new System.Windows.Forms.CheckBox();
            this.showTaskChk = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.setVolumeText = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.changeVolumeTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.findProgramButton = new System.Windows.Forms.Button();
            this.programPathText = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.saveHotKey = new System.Windows.Forms.Button();
            this.addSpecialKeyButton = new System.Windows.Forms.Button();
            this.MaxWinCheck = new System.Windows.Forms.CheckBox();
            this.minWinCheck = new System.Windows.Forms.CheckBox();
            this.normWinCheck = new System.Windows.Forms.CheckBox();
            this.toggleAutoClick = new System.Windows.Forms.CheckBox();
            this.mouseRightClick = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.autoClickIntervalMin = new System.Windows.Forms.TextBox();
            this.autoClickIntervalMax = new System.Windows.Forms.TextBox();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "HotKey";
            // 
            // hotKeysText
            // 
            this.hotKeysText.Location = new System.Drawing.Point(64, 7);
            this.hotKeysText.Name = "hotKeysText";
            this.hotKeysText.Size = new System.Drawing.Size(123, 20);
            this.hotKeysText.TabIndex = 1;
            // 
            // controlChk
            // 
            this.controlChk.AutoSize = true;
            this.controlChk.Location = new System.Drawing.Point(204, 6);
            this.controlChk.Name = "controlChk";
            this.controlChk.Size = new System.Drawing.Size(59, 17);
            this.controlChk.TabIndex = 2;
            this.controlChk.Text = "Control";
            this.controlChk.UseVisualStyleBackColor = true;
            // 
            // altChk
            // 
            this.altChk.AutoSize = true;
            this.altChk.Location = new System.Drawing.Point(269, 6);
            this.altChk.Name = "altChk";
            this.altChk.Size = new System.Drawing.Size(38, 17);
            this.altChk.TabIndex = 3;
            this.altChk.Text = "Alt";
            this.altChk.UseVisualStyleBackColor = true;
            // 
            // shiftChk
            // 
            this.shiftChk.AutoSize = true;
            this.shiftChk.Location = new System.Drawing.Point(313, 6);
            this.shiftChk.Name = "shiftChk";
            this.shiftChk.Size = new System.Drawing.Size(47, 17);
            this.shiftChk.TabIndex = 4;
            this.shiftChk.Text = "Shift";
            this.shiftChk.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(18, 37);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(754, 513);
            this.tabControl1.TabIndex = 5;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.autoClickIntervalMax);
            this.tabPage1.Controls.Add(this.autoClickIntervalMin);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Controls.Add(this.mouseRightClick);
            this.tabPage1.Controls.Add(this.toggleAutoClick);
            this.tabPage1.Controls.Add(this.normWinCheck);
            this.tabPage1.Controls.Add(this.minWinCheck);
            this.tabPage1.Controls.Add(this.MaxWinCheck);
            this.tabPage1.Controls.Add(this.mouseCoordsSelect);
            this.tabPage1.Controls.Add(this.mouseClickYText);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.mouseClickXText);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.sendTextText);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.logOffChk);
            this.tabPage1.Controls.Add(this.lockComputerChk);
            this.tabPage1.Controls.Add(this.shutDownChk);
            this.tabPage1.Controls.Add(this.hibernateChk);
            this.tabPage1.Controls.Add(this.standByChk);
            this.tabPage1.Controls.Add(this.unMuteChk);
            this.tabPage1.Controls.Add(this.muteChk);
            this.tabPage1.Controls.Add(this.saveScreenShotPath);
            this.tabPage1.Controls.Add(this.browseSaveSSButton);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.saveScreenShotChk);
            this.tabPage1.Controls.Add(this.hideTaskChk);
            this.tabPage1.Controls.Add(this.showTaskChk);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.setVolumeText);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.changeVolumeTextBox);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.findProgramButton);
            this.tabPage1.Controls.Add(this.programPathText);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(746, 487);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "HotKey Options";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // mouseCoordsSelect
            // 
            this.mouseCoordsSelect.Location = new System.Drawing.Point(272, 346);
            this.mouseCoordsSelect.Name = "mouseCoordsSelect";
            this.mouseCoordsSelect.Size = new System.Drawing.Size(62, 23);
            this.mouseCoordsSelect.TabIndex = 28;
            this.mouseCoordsSelect.Text = "Select";
            this.mouseCoordsSelect.UseVisualStyleBackColor = true;
            this.mouseCoordsSelect.Click += new System.EventHandler(this.mouseCoordsSelect_Click);
            // 
            // mouseClickYText
            // 
            this.mouseClickYText.Location = new System.Drawing.Point(200, 348);
            this.mouseClickYText.Name = "mouseClickYText";
            this.mouseClickYText.Size = new System.Drawing.Size(53, 20);
            this.mouseClickYText.TabIndex = 27;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(177, 351);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(17, 13);
            this.label10.TabIndex = 26;
            this.label10.Text = "Y:";
            // 
            // mouseClickXText
            // 
            this.mouseClickXText.Location = new System.Drawing.Point(118, 348);
            this.mouseClickXText.Name = "mouseClickXText";
            this.mouseClickXText.Size = new System.Drawing.Size(53, 20);
            this.mouseClickXText.TabIndex = 25;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(32, 351);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(87, 13);
            this.label9.TabIndex = 24;
            this.label9.Text = "Click Mouse    X:";
            // 
            // sendTextText
            // 
            this.sendTextText.Location = new System.Drawing.Point(119, 314);
            this.sendTextText.Name = "sendTextText";
            this.sendTextText.Size = new System.Drawing.Size(217, 20);
            this.sendTextText.TabIndex = 23;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(27, 317);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(86, 13);
            this.label8.TabIndex = 22;
            this.label8.Text = "Send/Write Text";
            // 
            // logOffChk
            // 
            this.logOffChk.AutoSize = true;
            this.logOffChk.Location = new System.Drawing.Point(164, 281);
            this.logOffChk.Name = "logOffChk";
            this.logOffChk.Size = new System.Drawing.Size(58, 17);
            this.logOffChk.TabIndex = 21;
            this.logOffChk.Text = "LogOff";
            this.logOffChk.UseVisualStyleBackColor = true;
            // 
            // lockComputerChk
            // 
            this.lockComputerChk.AutoSize = true;
            this.lockComputerChk.Location = new System.Drawing.Point(30, 279);
            this.lockComputerChk.Name = "lockComputerChk";
            this.lockComputerChk.Size = new System.Drawing.Size(98, 17);
            this.lockComputerChk.TabIndex = 20;
            this.lockComputerChk.Text = "Lock Computer";
            this.lockComputerChk.UseVisualStyleBackColor = true;
            // 
            // shutDownChk
            // 
            this.shutDownChk.AutoSize = true;
            this.shutDownChk.Location = new System.Drawing.Point(258, 256);
            this.shutDownChk.Name = "shutDownChk";
            this.shutDownChk.Size = new System.Drawing.Size(76, 17);
            this.shutDownChk.TabIndex = 19;
            this.shutDownChk.Text = "ShutDown";
            this.shutDownChk.UseVisualStyleBackColor = true;
            // 
            // hibernateChk
            // 
            this.hibernateChk.AutoSize = true;
            this.hibernateChk.Location = new System.Drawing.Point(164, 258);
            this.hibernateChk.Name = "hibernateChk";
            this.hibernateChk.Size = new System.Drawing.Size(72, 17);
            this.hibernateChk.TabIndex = 18;
            this.hibernateChk.Text = "Hibernate";
            this.hibernateChk.UseVisualStyleBackColor = true;
            // 
            // standByChk
            // 
            this.standByChk.AutoSize = true;
            this.standByChk.Location = new System.Drawing.Point(30, 256);
            this.standByChk.Name = "standByChk";
            this.standByChk.Size = new System.Drawing.Size(114, 17);
            this.standByChk.TabIndex = 17;
            this.standByChk.Text = "Computer StandBy";
            this.standByChk.UseVisualStyleBackColor = true;
            // 
            // unMuteChk
            // 
            this.unMuteChk.AutoSize = true;
            this.unMuteChk.Location = new System.Drawing.Point(129, 118);
            this.unMuteChk.Name = "unMuteChk";
            this.unMuteChk.Size = new System.Drawing.Size(98, 17);
            this.unMuteChk.TabIndex = 16;
            this.unMuteChk.Text = "UnMute Sound";
            this.unMuteChk.UseVisualStyleBackColor = true;
            // 
            // muteChk
            // 
            this.muteChk.AutoSize = true;
            this.muteChk.Location = new System.Drawing.Point(24, 118);
            this.muteChk.Name = "muteChk";
            this.muteChk.Size = new System.Drawing.Size(84, 17);
            this.muteChk.TabIndex = 15;
            this.muteChk.Text = "Mute Sound";
            this.muteChk.UseVisualStyleBackColor = true;
            // 
            // saveScreenShotPath
            // 
            this.saveScreenShotPath.Location = new System.Drawing.Point(206, 216);
            this.saveScreenShotPath.Name = "saveScreenShotPath";
            this.saveScreenShotPath.Size = new System.Drawing.Size(130, 20);
            this.saveScreenShotPath.TabIndex = 14;
            // 
            // browseSaveSSButton
            // 
            this.browseSaveSSButton.Location = new System.Drawing.Point(124, 214);
            this.browseSaveSSButton.Name = "browseSaveSSButton";
            this.browseSaveSSButton.Size = new System.Drawing.Size(75, 23);
            this.browseSaveSSButton.TabIndex = 13;
            this.browseSaveSSButton.Text = "Browse";
            this.browseSaveSSButton.UseVisualStyleBackColor = true;
            this.browseSaveSSButton.Click += new System.EventHandler(this.browseSaveSSButton_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(24, 219);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(94, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "Save Screen Shot";
            // 
            // saveScreenShotChk
            // 
            this.saveScreenShotChk.AutoSize = true;
            this.saveScreenShotChk.Location = new System.Drawing.Point(25, 184);
            this.saveScreenShotChk.Name = "saveScreenShotChk";
            this.saveScreenShotChk.Size = new System.Drawing.Size(113, 17);
            this.saveScreenShotChk.TabIndex = 11;
            this.saveScreenShotChk.Text = "Take Screen Shot";
            this.saveScreenShotChk.UseVisualStyleBackColor = true;
            // 
            // hideTaskChk
            // 
            this.hideTaskChk.AutoSize = true;
            this.hideTaskChk.Location = new System.Drawing.Point(129, 148);
            this.hideTaskChk.Name = "hideTaskChk";
            this.hideTaskChk.Size = new System.Drawing.Size(91, 17);
            this.hideTaskChk.TabIndex = 10;
            this.hideTaskChk.Text = "Hide TaskBar";
            this.hideTaskChk.UseVisualStyleBackColor = true;
            // 
            // showTaskChk
            // 
            this.showTaskChk.AutoSize = true;
            this.showTaskChk.Location = new System.Drawing.Point(25, 148);
            this.showTaskChk.Name = "showTaskChk";
            this.showTaskChk.Size = new System.Drawing.Size(96, 17);
            this.showTaskChk.TabIndex = 9;
            this.showTaskChk.Text = "Show TaskBar";
            this.showTaskChk.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(151, 94);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(15, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "%";
            // 
            // setVolumeText
            // 
            this.setVolumeText.Location = new System.Drawing.Point(108, 89);
            this.setVolumeText.Name = "setVolumeText";
            this.setVolumeText.Size = new System.Drawing.Size(36, 20);
            this.setVolumeText.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(22, 89);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Set Volume";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(150, 59);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(15, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "%";
            // 
            // changeVolumeTextBox
            // 
            this.changeVolumeTextBox.Location = new System.Drawing.Point(108, 56);
            this.changeVolumeTextBox.Name = "changeVolumeTextBox";
            this.changeVolumeTextBox.Size = new System.Drawing.Size(36, 20);
            this.changeVolumeTextBox.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(22, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Change Volume";
            // 
            // findProgramButton
            // 
            this.findProgramButton.Location = new System.Drawing.Point(101, 14);
            this.findProgramButton.Name = "findProgramButton";
            this.findProgramButton.Size = new System.Drawing.Size(75, 23);
            this.findProgramButton.TabIndex = 2;
            this.findProgramButton.Text = "Browse";
            this.findProgramButton.UseVisualStyleBackColor = true;
            this.findProgramButton.Click += new System.EventHandler(this.findProgramButton_Click);
            // 
            // programPathText
            // 
            this.programPathText.Location = new System.Drawing.Point(170, 16);
            this.programPathText.Name = "programPathText";
            this.programPathText.Size = new System.Drawing.Size(168, 20);
            this.programPathText.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Open Program";
            // 
            // saveHotKey
            // 
            this.saveHotKey.Location = new System.Drawing.Point(596, 7);
            this.saveHotKey.Name = "saveHotKey";
            this.saveHotKey.Size = new System.Drawing.Size(169, 46);
            this.saveHotKey.TabIndex = 6;
            this.saveHotKey.Text = "Save HotKey";
            this.saveHotKey.UseVisualStyleBackColor = true;
            this.saveHotKey.Click += new System.EventHandler(this.saveHotKey_Click);
            // 
            // addSpecialKeyButton
            // 
            this.addSpecialKeyButton.Location = new System.Drawing.Point(232, 25);
            this.addSpecialKeyButton.Name = "addSpecialKeyButton";
            this.addSpecialKeyButton.Size = new System.Drawing.Size(96, 27);
            this.addSpecialKeyButton.TabIndex = 7;
            this.addSpecialKeyButton.Text = "Add Special Key";
            this.addSpecialKeyButton.UseVisualStyleBackColor = true;
            this.addSpecialKeyButton.Click += new System.EventHandler(this.addSpecialKeyButton_Click);
            // 
            // MaxWinCheck
            // 
            this.MaxWinCheck.AutoSize = true;
            this.MaxWinCheck.Location = new System.Drawing.Point(34, 380);
            this.MaxWinCheck.Name = "MaxWinCheck";
            this.MaxWinCheck.Size = new System.Drawing.Size(111, 17);
            this.MaxWinCheck.TabIndex = 29;
            this.MaxWinCheck.Text = "Maximize Window";
            this.MaxWinCheck.UseVisualStyleBackColor = true;
            // 
            // minWinCheck
            // 
            this.minWinCheck.AutoSize = true;
            this.minWinCheck.Location = new System.Drawing.Point(161, 380);
            this.minWinCheck.Name = "minWinCheck";
            this.minWinCheck.Size = new System.Drawing.Size(108, 17);
            this.minWinCheck.TabIndex = 30;
            this.minWinCheck.Text = "Minimize Window";
            this.minWinCheck.UseVisualStyleBackColor = true;
            // 
            // normWinCheck
            // 
            this.normWinCheck.AutoSize = true;
            this.normWinCheck.Location = new System.Drawing.Point(272, 380);
            this.normWinCheck.Name = "normWinCheck";
            this.normWinCheck.Size = new System.Drawing.Size(114, 17);
            this.normWinCheck.TabIndex = 31;
            this.normWinCheck.Text = "Normalize Window";
            this.normWinCheck.UseVisualStyleBackColor = true;
            // 
            // toggleAutoClick
            // 
            this.toggleAutoClick.AutoSize = true;
            this.toggleAutoClick.Location = new System.Drawing.Point(31, 417);
            this.toggleAutoClick.Name = "toggleAutoClick";
            this.toggleAutoClick.Size = new System.Drawing.Size(107, 17);
            this.toggleAutoClick.TabIndex = 32;
            this.toggleAutoClick.Text = "Toggle AutoClick";
            this.toggleAutoClick.UseVisualStyleBackColor = true;
            // 
            // mouseRightClick
            // 
            this.mouseRightClick.AutoSize = true;
            this.mouseRightClick.Location = new System.Drawing.Point(164, 417);
            this.mouseRightClick.Name = "mouseRightClick";
            this.mouseRightClick.Size = new System.Drawing.Size(77, 17);
            this.mouseRightClick.TabIndex = 33;
            this.mouseRightClick.Text = "Right Click";
            this.mouseRightClick.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(32, 452);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(62, 13);
            this.label11.TabIndex = 34;
            this.label11.Text = "Interval Min";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(204, 452);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 13);
            this.label12.TabIndex = 35;
            this.label12.Text = "Interval Max";
            // 
            // autoClickIntervalMin
            // 
            this.autoClickIntervalMin.Location = new System.Drawing.Point(94, 449);
            this.autoClickIntervalMin.Name = "autoClickIntervalMin";
            this.autoClickIntervalMin.Size = new System.Drawing.Size(100, 20);
            this.autoClickIntervalMin.TabIndex = 36;
            // 
            // autoClickIntervalMax
            // 
            this.autoClickIntervalMax.Location = new System.Drawing.Point(272, 449);
            this.autoClickIntervalMax.Name = "autoClickIntervalMax";
            this.autoClickIntervalMax.Size = new System.Drawing.Size(114, 20);
            this.autoClickIntervalMax.TabIndex = 37;
            // 
            // newHotKey
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.addSpecialKeyButton);
            this.Controls.Add(this.saveHotKey);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.shiftChk);
            this.Controls.Add(this.altChk);
            this.Controls.Add(this.controlChk);
            this.Controls.Add(this.hotKeysText);
            this.Controls.Add(this.label1);
            this.Name = "newHotKey";
            this.Text = "Add New HotKey";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
