/*
 * Keeps the user's hotkey definitions. Each definition is a key combination registered with the
 * gkh hook under an integer id, paired with a hotKeyFunctions record that holds the actions to
 * run. New definitions come either from a newHotKey form's save event or from a .phk file, and
 * both paths end in the long addNewHotKey overload, which registers the keys, builds the record,
 * assigns the next id and redraws the list box. When the hook raises hotkeyCalled, the record with
 * that id is looked up and its callFunction runs. The hotKeyFunctions list, the hotKeyId counter
 * and currentHotKeyFile are shared by all these paths, and an asterisk at the end of the window
 * title marks changes not yet saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Utilities;
using Microsoft.Win32;
using System.IO;
using System.Diagnostics;
using BrendanGrant.Helpers;
using BrendanGrant.Helpers.FileAssociation;

namespace ProjectHotKey
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Hook that holds the registered key combinations by id. The form adds and removes
        /// combinations through it, and it raises hotkeyCalled with the id of the combination that
        /// was pressed.
        /// </summary>
        private Utilities.globalKeyboardHook gkh = new Utilities.globalKeyboardHook();

        //hotFunctions
        private List<hotKeyFunctions> hotKeyFunctions = new List<hotKeyFunctions>();

        //ID for hotKey
        private int hotKeyId;
            
        //Console Debug
        private bool consoleOn = false;

        /// <summary>
        /// Cleared after the first balloon tip, so the minimized notice appears at most once per
        /// run.
        /// </summary>
        private bool balloonTip = true;

        private Form addHotKeyForm;

        private TextBox programPath;
        private TextBox hotKeysTextBox;
        private TextBox volumeTextBox;

        private CheckBox control;
        private CheckBox alt;
        private CheckBox shift;
        
        private CheckBox showTsk;
        private CheckBox hideTsk;


        //app file
        private string currentHotKeyFile;

        /// <summary>
        /// Separates the fields of one saved hotkey. Fields are read back purely by position, so a
        /// stored value that contained this text would split into extra fields.
        /// </summary>
        private string splitString = "||endData||";
        /// <summary>
        /// Ends each saved hotkey, and the trailing CRLF puts one hotkey per line. loadHotKeys
        /// splits the whole file on this exact text, so the line ending is part of the separator on
        /// both sides.
        /// </summary>
        private string hotKeySplit = "||endHotKey||\r\n";
        /// <summary>
        /// Type of each saved field by position: 29 entries in the order saveHotKeys writes and
        /// addNewHotKey(string[]) reads. Its length is the field count a current record must have.
        /// convertOldHotKeys uses the types to fill missing trailing fields, with an empty string
        /// for string and false for bool.
        /// </summary>
        private string[] convertTypeArray =    {   
                                                    "string",     //String //0
                                                    "bool",     //control //1
                                                    "bool",     //alt//2
                                                    "bool",     //shift //3
                                                    "string",   //program //4
                                                    "string",   //volumeChange //5
                                                    "string",   //setVolume //6
                                                    "bool",     //mute //7
                                                    "bool",     //unmute //8
                                                    "bool",     //show Tsk //9
                                                    "bool",     //hide TSK //10
                                                    "string",   //ScreenShot Save To Path //11
                                                    "bool",     //screenShot ClipBoard //12
                                                    "bool",     //standBy //13
                                                    "bool",     //hibernate //14
                                                    "bool",     //shutDown //15
                                                    "bool",     //lockComputer //16
                                                    "bool",     //logOff //17
                                                    "bool",     //Write //18
                                                    "string",   //Write String //19
                                                    "string",   //Click X //20
                                                    "string",   //Click Y //21
                                                    "bool",     //max Window //22
                                                    "bool",     //min Window //23
                                                    "bool",     //norm Window //24
                                                    "bool",     //Toggle AutoClick //25
                                                    "bool",     //rightMouse //26
                                                    "string",   //click Interval Min //27
                                                    "string"    //click Interval Max //28
                                                };

        /// <summary>
        /// Order matters here. The working directory and the hotkey file path are fixed before any
        /// file is read, the hook handlers are attached before loadHotKeys registers keys, and the
        /// list is drawn once while it is still empty.
        /// </summary>
        public Form1()
        {
            // InitializeComponent must run first, because it creates the tray icon and the list
            // box used below.
            InitializeComponent();
            // Mono's NotifyIcon(IContainer) does not add itself to the container, so the tray icon
            // would be left to the finalizer after the X connection is closed.
            components.Add(projectHotKeyTrayIcon);
    
            string exe = Application.ExecutablePath;
            exe = Path.GetDirectoryName(exe);
            // With the executable's folder as the working directory, relative paths resolve
            // against the application folder instead of the folder the program was launched from.
            System.IO.Directory.SetCurrentDirectory(exe);

            //Create HotKey File
            currentHotKeyFile = Path.Combine(Application.CommonAppDataPath, "hotKeys.phk");
            string[] cmdArgs = Environment.GetCommandLineArgs();
            // Element 0 is the program itself, so a length above 1 means a file was passed. That
            // file replaces the default path, both for loading and for later Save.
            if (cmdArgs.Length > 1)
            {
                currentHotKeyFile = cmdArgs[1];
            }
            
            //관련 이벤트핸들러를 추가합니다. HotKey 이벤트 핸들러 추가
            gkh.KeyDown += new KeyEventHandler(gkh_KeyDown);
            gkh.KeyUp += new KeyEventHandler(gkh_KeyUp);
            // hotkeyCalled is the event that runs actions; the KeyDown and KeyUp handlers only
            // write debug lines when consoleOn is set.
            gkh.hotkeyCalled += new Utilities.hotKeyEventEventHandler(gkh_hotkeyCalled);
            
            // The hotKeyFunctions list is still empty here, so this only clears the list box.
            updateHotKeyList();

            // Right-button selection and the Delete key both feed the single delete handler
            // through SelectedIndex.
            HotKeyList.MouseDown += new MouseEventHandler(HotKeyList_MouseDown);
            HotKeyList.KeyUp += new KeyEventHandler(HotKeyList_KeyUp);

            // A missing file is not an error: the program starts with no hotkeys, and Save later
            // creates the file at this path.
            if (File.Exists(currentHotKeyFile))
            {
                loadHotKeys(currentHotKeyFile);
            }

            //Add For .phk support
            try
            {
                // Registering the .phk type is attempted on every start, but writes happen only
                // when the extension or its program entry does not exist yet. Any exception is
                // swallowed, so startup continues without the association.
                FileAssociationInfo fai = new FileAssociationInfo(".phk");
                if (!fai.Exists)
                {
                    fai.Create("Project HotKey");
                    fai.ContentType = "Project HotKey File";
                    fai.OpenWithList = new[] { Application.ExecutablePath, "notepad.exe", "wordpad.exe" };
                }
                // The program entry is looked up through the extension's ProgID. If .phk already
                // existed, the Open verb is added only when that ProgID has no entry yet.
                ProgramAssociationInfo pai = new ProgramAssociationInfo(fai.ProgID);
                if (!pai.Exists)
                {
                    // "%1" passes the opened file as the first command-line argument, which the
                    // constructor reads as cmdArgs[1]; the quotes keep paths with spaces whole.
                    pai.Create("Project HotKey File", new ProgramVerb("Open", "\"" + Application.ExecutablePath + "\" \"%1\""));
                    // The icon is expected as program.ico beside the executable.
                    pai.DefaultIcon = new ProgramIcon(Path.Combine(exe, "program.ico"));
                }
            }
            catch
            {
            }
            
            // Form1_Resize is attached by name, which lets projectHotKeyTrayIcon_MouseClick detach
            // and reattach the same handler around Show.
            this.Resize += new EventHandler(Form1_Resize);

        }

        /// <summary>
        /// Minimizing hides the window completely and leaves only the tray icon, whose click
        /// handler brings the window back.
        /// </summary>
        private void Form1_Resize(object sender, EventArgs e)
        {
            if (FormWindowState.Minimized == this.WindowState)
            {
                if (balloonTip == true)
                {
                    projectHotKeyTrayIcon.BalloonTipText = "Project HotKey is minimized, click this icon to show Project HotKey Again";
                    projectHotKeyTrayIcon.ShowBalloonTip(100);
                    balloonTip = false;
                }
                this.Hide();
            }
        }

        /// <summary>
        /// Delete in the list box removes the selected hotkey through the same handler as the
        /// context menu. That handler does not read its null sender or args.
        /// </summary>
        void HotKeyList_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                this.delToolStripMenuItem_Click(null, null);
            }
        }


        /// <summary>
        /// Selects hotkey item with yout right mouse button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void HotKeyList_MouseDown(object sender, MouseEventArgs e)
        {
            // Selecting on right-button down makes the context menu's Del act on the row under the
            // pointer rather than the previous selection. IndexFromPoint returns -1 below the last
            // item, and then the selection is left as it was.
            if (e.Button == MouseButtons.Right)
            {
                int index = HotKeyList.IndexFromPoint(e.X, e.Y);
                if (index != -1)
                {
                    HotKeyList.SelectedIndex = index;
                }
            }
        }

        /// <summary>
        /// Updates The hotkeylist With the hotkeys that have been loaded
        /// </summary>
        private void updateHotKeyList()
        {
            // Rebuilds every row from scratch, one per record in hotKeyFunctions order. Records
            // whose id the hook no longer returns get no row.
            this.HotKeyList.Items.Clear();
            for (int j = 0; j < this.hotKeyFunctions.Count; j++)
            {
                Utilities.hotKey k = gkh.getHotKeyById(this.hotKeyFunctions[j].id);
                if (k != null)
                {

                    StringBuilder hotKeyString = new StringBuilder("");
                    if (k.isControl)
                    {
                        hotKeyString.Append("Ctrl + ");
                    }
                    if (k.isAlt)
                    {
                        hotKeyString.Append("Alt + ");
                    }
                    if (k.isShift)
                    {
                        hotKeyString.Append("Shift + ");
                    }
                    
                    // Quoted runs in keys are shown whole, and the rest is shown one key per
                    // character. For keys a"hi"b with Ctrl, the split gives a, hi, b. Odd index 1
                    // is a quoted run, so the text becomes Ctrl + "hi" +, then the remainder ab
                    // adds a + b, giving Ctrl + "hi" +a + b.
                    string keyString = k.keys;
                    if (keyString.Contains("\""))
                    {
                        StringBuilder newKeyStr = new StringBuilder("");
                        string[] keySplit = keyString.Split(new string[] { "\"" }, StringSplitOptions.None);
                        for (int i = 0; i < keySplit.Length; i++)
                        {
                             
                            if (i % 2 == 1)//if true = string needs to have quotes
                            { 
                                hotKeyString.Append("\"" + keySplit[i] + "\" +");
                            }
                            else
                            {
                                newKeyStr.Append(keySplit[i]);
                            }
                        }
                        keyString = newKeyStr.ToString();
                    }
                    // Each character of the remaining keys is a separate key, joined by plus signs
                    // with none after the last, so ab becomes a + b.
                    for (int i = 0; i < keyString.Length; i++)
                    {
                        hotKeyString.Append(keyString[i]);
                        if (i < keyString.Length - 1)
                        {
                            hotKeyString.Append(" + ");
                        }
                    }

                    //exe
                    if (this.hotKeyFunctions[j].callProgram)
                    {
                        hotKeyString.Append(" | exe: \"" + this.hotKeyFunctions[j].callProgramPath + "\"");
                    }
                    
                    //Volume
                    if (this.hotKeyFunctions[j].changeVolume != 0.0f)
                    {
                        // addNewHotKey assigns changeVolume only for a nonzero parsed number, so
                        // zero here means no volume change.
                        hotKeyString.Append(" | Change Volume: " + this.hotKeyFunctions[j].changeVolume);
                    }
                    
                    //Set Volume
                    if (this.hotKeyFunctions[j].setVolume != -1.0f)
                    {
                        // -1 means unset, because 0 is a valid level to set; addNewHotKey starts
                        // every record at -1.
                        hotKeyString.Append(" | Set Volume: " + this.hotKeyFunctions[j].setVolume);
                    }

                    //Mute
                    if (this.hotKeyFunctions[j].muteSound)
                    {
                        // Only the display gives mute priority over unmute when both are set. The
                        // same holds for show over hide taskbar and for the order of the power
                        // actions below.
                        hotKeyString.Append(" | Mute Sound");
                    }
                    else if (this.hotKeyFunctions[j].unMuteSound)
                    {
                        hotKeyString.Append(" | UnMute Sound");
                    }

                    //Taskbar
                    if (this.hotKeyFunctions[j].showTask)
                    {
                        hotKeyString.Append(" | Show TaskBar");
                    }
                    else if (this.hotKeyFunctions[j].hideTask)
                    {
                        hotKeyString.Append(" | Hide TaskBar");
                    }

                    //screenShot
                    if (this.hotKeyFunctions[j].screenShotClipBoard)
                    {
                        hotKeyString.Append(" | ScreenShot to ClipBoard");
                    }
                    // addNewHotKey keeps the path only for a folder that existed when the hotkey
                    // was added, so a path to a missing folder never shows here.
                    if ((this.hotKeyFunctions[j].screenShotSavePath != "") && (this.hotKeyFunctions[j].screenShotSavePath != null))
                    {
                        hotKeyString.Append(" | ScreenShot Save Path: " + this.hotKeyFunctions[j].screenShotSavePath);
                    }

                    //Computer
                    if (this.hotKeyFunctions[j].standBy)
                    {
                        hotKeyString.Append(" | Computer Stand BY");
                    }
                    else if (this.hotKeyFunctions[j].hibernate)
                    {
                        hotKeyString.Append(" | Hibernate");
                    }
                    else if (this.hotKeyFunctions[j].shutDown)
                    {
                        hotKeyString.Append(" | Shut Down");
                    }
                    else if (this.hotKeyFunctions[j].lockComputer)
                    {
                        hotKeyString.Append(" | Lock Computer");
                    }
                    else if (this.hotKeyFunctions[j].logOff)
                    {
                        hotKeyString.Append(" | LogOff");
                    }

                    this.HotKeyList.Items.Add("HotKey: " + hotKeyString.ToString());
                }
            }
        }

        #region hotKey
        /// <summary>
        /// Runs on the hook's hotkeyCalled with the id given at registration. addNewHotKey
        /// registers the keys and stores the record under the same hotKeyId, which is what makes
        /// this lookup match.
        /// </summary>
        void gkh_hotkeyCalled(object sender, hotKeyEventArgs e)
        {
            consoleWriteLine("hotKey: " + e.hotkeyId);
            
            hotKeyFunctions hotKeyF = this.getHotKeyById(e.hotkeyId);
            hotKeyF.callFunction();

        }

        //Get a hotKeyFunction object through its unique id which is assigned to each function per hotkey
        private hotKeyFunctions getHotKeyById(int id)
        {
            // Find returns the first record with the id, or null when none matches.
            return this.hotKeyFunctions.Find(delegate(hotKeyFunctions hotkey)
            {
                return (hotkey.id == id);
            });

        }

        void gkh_KeyUp(object sender, KeyEventArgs e)
        {
            consoleWriteLine("Up\t" + e.KeyValue);
        }

        void gkh_KeyDown(object sender, KeyEventArgs e)
        {
            consoleWriteLine("Down\t" + e.KeyCode);

        }
        #endregion

        #region Helpers
        private void consoleWriteLine(string str)
        {
            // Debug lines go to standard output only while consoleOn is true.
            if (consoleOn)
            {
                Console.WriteLine(str);
            }
        }
        #endregion
        #region addHotKeyForm

        private void addHotKey_Click(object sender, EventArgs e)
        {
            // The newHotKey form is non-modal, so several can be open at once. Each one reports
            // through saveButtonPressed, which adds its hotkey and closes that form.
            newHotKey newHotKeyForm = new newHotKey();

            newHotKeyForm.Show();
            newHotKeyForm.saveButtonPressed += new EventHandler(saveButtonPressed);
        }

        #endregion

        #region Save HotKEyFile

        /// <summary>
        /// Writes each record as the 29 fields in convertTypeArray order, separated by splitString
        /// and ended by hotKeySplit, and replaces the whole file. Bools are written through
        /// ToString as True or False, which bool.Parse reads back on load. For example, a Ctrl+a
        /// record starts a||endData||True||endData||False. An empty list writes an empty file.
        /// </summary>
        private void saveHotKeys(string file)
        {
            StringBuilder savedHotKeyStr = new StringBuilder("");
            for (int j = 0; j < this.hotKeyFunctions.Count; j++)
            {
                savedHotKeyStr.Append(this.hotKeyFunctions[j].hotKeyStr);
                savedHotKeyStr.Append(this.splitString);
                savedHotKeyStr.Append(this.hotKeyFunctions[j].control);
                savedHotKeyStr.Append(this.splitString);
                savedHotKeyStr.Append(this.hotKeyFunctions[j].alt);
                savedHotKeyStr.Append(this.splitString);
                savedHotKeyStr.Append(this.hotKeyFunctions[j].shift);
                savedHotKeyStr.Append(this.splitString);
                // Writes the path addNewHotKey kept, which it sets only when the program file
                // existed at the time the hotkey was added.
                savedHotKeyStr.Append(this.hotKeyFunctions[j].callProgramPath);
                savedHotKeyStr.Append(this.splitString);
                savedHotKeyStr.Append(this.hotKeyFunctions[j].changeVolume);
                savedHotKeyStr.Append(this.splitString);
                savedHotKeyStr.Append(this.hotKeyFunctions[j].setVolume);
                savedHotKeyStr.Append(this.splitString);
                savedHotKeyStr.Append(this.hotKeyFunctions[j].muteSound);
                savedHotKeyStr.Append(this.splitString);
                savedHotKeyStr.Append(this.hotKeyFunctions[j].unMuteSound);
                savedHotKeyStr.Append(this.splitString);
                savedHotKeyStr.Append(this.hotKeyFunctions[j].showTask);
                savedHotKeyStr.Append(this.splitString);
                savedHotKeyStr.Append(this.hotKeyFunctions[j].hideTask);
                savedHotKeyStr.Append(this.splitString);
                savedHotKeyStr.Append(this.hotKeyFunctions[j].screenShotSavePath);
                savedHotKeyStr.Append(this.splitString);
                savedHotKeyStr.Append(this.hotKeyFunctions[j].screenShotClipBoard);
                savedHotKeyStr.Append(this.splitString);
                savedHotKeyStr.Append(this.hotKeyFunctions[j].standBy);
                savedHotKeyStr.Append(this.splitString);
                savedHotKeyStr.Append(this.hotKeyFunctions[j].hibernate);
                savedHotKeyStr.Append(this.splitString);
                savedHotKeyStr.Append(this.hotKeyFunctions[j].shutDown);
                savedHotKeyStr.Append(this.splitString);
                savedHotKeyStr.Append(this.hotKeyFunctions[j].lockComputer);
                savedHotKeyStr.Append(this.splitString);
                savedHotKeyStr.Append(this.hotKeyFunctions[j].logOff);
                savedHotKeyStr.Append(this.splitString);
                savedHotKeyStr.Append(this.hotKeyFunctions[j].sendText);
                savedHotKeyStr.Append(this.splitString);
                savedHotKeyStr.Append(this.hotKeyFunctions[j].sendTextString);
                savedHotKeyStr.Append(this.splitString);
                savedHotKeyStr.Append(this.hotKeyFunctions[j].mouseClickX);
                savedHotKeyStr.Append(this.splitString);
                savedHotKeyStr.Append(this.hotKeyFunctions[j].mouseClickY);
                savedHotKeyStr.Append(this.splitString);
                savedHotKeyStr.Append(this.hotKeyFunctions[j].maxWin);
                savedHotKeyStr.Append(this.splitString);
                savedHotKeyStr.Append(this.hotKeyFunctions[j].minWin);
                savedHotKeyStr.Append(this.splitString);
                savedHotKeyStr.Append(this.hotKeyFunctions[j].normWin);
                savedHotKeyStr.Append(this.splitString);
                savedHotKeyStr.Append(this.hotKeyFunctions[j].toggleAutoclick);
                savedHotKeyStr.Append(this.splitString);
                savedHotKeyStr.Append(this.hotKeyFunctions[j].rightClick);
                savedHotKeyStr.Append(this.splitString);
                savedHotKeyStr.Append(this.hotKeyFunctions[j].clickIntervalMin);
                savedHotKeyStr.Append(this.splitString);
                savedHotKeyStr.Append(this.hotKeyFunctions[j].clickIntervalMax);
                savedHotKeyStr.Append(this.hotKeySplit);
            }
            // Exceptions from WriteAllText are not caught here; the asterisk is removed from the
            // title only after the write returns.
            File.WriteAllText(file, savedHotKeyStr.ToString());
            this.Text = "Project HotKey";
        }


        #endregion
        #region Load phkFile
        
        
        /// <summary>
        /// Each record with exactly convertTypeArray.Length fields is added as it is. Any other
        /// count goes through convertOldHotKeys first and is counted, and a nonzero count marks the
        /// title unsaved and reports how many records were converted. Records are appended to the
        /// hotkeys already loaded, because the list is not cleared first.
        /// </summary>
        private void loadHotKeys(string file)
        {
            int currentLength = this.convertTypeArray.Length;
            int fileConverted = 0;
            // RemoveEmptyEntries drops the empty piece after the final separator, so a file of n
            // records yields n pieces.
            string[] hotKeyArray = File.ReadAllText(file).Split(new string[] { this.hotKeySplit }, StringSplitOptions.RemoveEmptyEntries);
            
            
            for (int i = 0, len = hotKeyArray.Length; i < len; i++)
            {
                // Splitting with None keeps empty fields, such as an unset program path, in their
                // positions.
                string[] hotKeyDataSplit = hotKeyArray[i].Split(new string[] { this.splitString }, StringSplitOptions.None);
                if (hotKeyDataSplit.Length == currentLength)
                {
                    this.addNewHotKey(hotKeyDataSplit);
                }
                else
                {
                    // Example: a record with 22 fields keeps them as indexes 0 to 21. Indexes 22
                    // to 26 become false, and 27 and 28 become empty strings.
                    string[] newhotKeyStr = convertOldHotKeys(hotKeyDataSplit);
                    addNewHotKey(newhotKeyStr);
                    fileConverted++;

                }
            }
            if (fileConverted != 0)
            {
                this.Text = "Project HotKey*";
                MessageBox.Show(fileConverted + " hotkey(s) converted");
            }
        }

        /// <summary>
        /// Maps the saved fields by index to the long overload. Index 0 is the key text, the bool
        /// fields go through bool.Parse, and the other fields stay strings for that overload to
        /// parse. A bool field that is not True or False, in any letter case, makes bool.Parse
        /// throw FormatException.
        /// </summary>
        private void addNewHotKey(string[] hotKeyDataSplit)
        {
            this.addNewHotKey(
                            hotKeyDataSplit[0],

                            bool.Parse(hotKeyDataSplit[1]),
                            bool.Parse(hotKeyDataSplit[2]),
                            bool.Parse(hotKeyDataSplit[3]),

                            hotKeyDataSplit[4],
                            hotKeyDataSplit[5],
                            hotKeyDataSplit[6],

                            bool.Parse(hotKeyDataSplit[7]),
                            bool.Parse(hotKeyDataSplit[8]),
                            bool.Parse(hotKeyDataSplit[9]),
                            bool.Parse(hotKeyDataSplit[10]),

                            hotKeyDataSplit[11],
                            bool.Parse(hotKeyDataSplit[12]),

                            bool.Parse(hotKeyDataSplit[13]),
                            bool.Parse(hotKeyDataSplit[14]),
                            bool.Parse(hotKeyDataSplit[15]),
                            bool.Parse(hotKeyDataSplit[16]),
                            bool.Parse(hotKeyDataSplit[17]),

                            bool.Parse(hotKeyDataSplit[18]),
                            hotKeyDataSplit[19],

                            hotKeyDataSplit[20],
                            hotKeyDataSplit[21],


                            bool.Parse(hotKeyDataSplit[22]), //max Window
                            bool.Parse(hotKeyDataSplit[23]), //min Window
                            bool.Parse(hotKeyDataSplit[24]), //norm Window
                            bool.Parse(hotKeyDataSplit[25]),
                            bool.Parse(hotKeyDataSplit[26]),
                            hotKeyDataSplit[27],
                            hotKeyDataSplit[28]
                            );
        }

        //Fills the fields missing from hotkeys of older file formats with default values
        private string[] convertOldHotKeys(string[] oldHotKey)
        {
            int length = oldHotKey.Length;

            // The result always has convertTypeArray.Length slots. A longer record is cut down to
            // its first fields, because only that many are copied.
            string[] newHotKeyArray = new string[this.convertTypeArray.Length];

            for (int i = 0, len = newHotKeyArray.Length; i < len; i++)
            {
                if (i < length)
                {
                    newHotKeyArray[i] = oldHotKey[i];
                }
                else
                {

                    // convertTypeArray holds only string and bool, so every missing slot receives
                    // one of these two defaults.
                    switch (this.convertTypeArray[i])
                    {
                        case "string":
                            newHotKeyArray[i] = "";
                            break;
                        case "bool":
                            newHotKeyArray[i] = "false";
                            break;
                    }
                }
            }

            return newHotKeyArray;
        }

        #endregion

        #region Add HotKey (Logic)
        /// <summary>
        /// Every stored hotkey passes through here. The keys are registered under the current
        /// hotKeyId before the record is built, and hotKeyId is raised only after the record is
        /// stored, so the hook and the record share the id. The text inputs are checked and
        /// converted here: paths must exist, and numbers that do not parse count as zero. The list
        /// box is redrawn on each call, so loading n hotkeys redraws it n times.
        /// </summary>
        private void addNewHotKey(string hotKeyString, bool control, bool alt, bool shift,
                         string programPath, string volumeChange, string setVolume,
                         bool muteSound, bool unMuteSound, bool showTask, bool hideTask,
                         string saveScreenShotPath, bool saveScreenShotToClipBoard,
                         bool standBy, bool hibernate, bool shutDown, bool lockComputer, bool logOff,
                         bool writeText, string writeTextString,
                         string mouseClickX, string mouseClickY, bool maxWin, bool minWin, bool normWin,
                         bool toggleAutoClick, bool rightMouse, string clickIntervalMin, string clickIntervalMax
            )
        {
            gkh.addHotKey(hotKeyString, control, alt, shift, hotKeyId);
            hotKeyFunctions addHotKeyFunction = new hotKeyFunctions();

            addHotKeyFunction.id = hotKeyId;
            addHotKeyFunction.hotKeyStr = hotKeyString;
            addHotKeyFunction.control = control;
            addHotKeyFunction.alt = alt;
            addHotKeyFunction.shift = shift;

            // A program path that does not exist when the hotkey is added is dropped, and the
            // record then has no callProgramPath.
            if (programPath != string.Empty && File.Exists(programPath))
            {
                addHotKeyFunction.callProgramPath = programPath;
            }
            int parseInt = 0;
            // TryParse sets parseInt to 0 when parsing fails. Volume text that is empty, not a
            // number or 0 therefore leaves changeVolume unassigned, while -20 stores -20. The
            // value is not clamped here.
            int.TryParse(volumeChange, out parseInt);
            if (parseInt != 0)
            {
                addHotKeyFunction.changeVolume = parseInt;
            }
            // -1 marks no set-volume action. Text that is present but does not parse gives 0, so
            // the volume is then set to 0.
            addHotKeyFunction.setVolume = -1.0f;
            if (setVolume != string.Empty)
            {
                int.TryParse(setVolume, out parseInt);
                addHotKeyFunction.setVolume = parseInt;
            }
            addHotKeyFunction.muteSound = muteSound;
            addHotKeyFunction.unMuteSound = unMuteSound;
            addHotKeyFunction.showTask = showTask;
            addHotKeyFunction.hideTask = hideTask;

            // screenShot turns on when a save path is given or the clipboard is chosen. The path
            // itself is kept only if that folder exists, so a missing folder leaves only the
            // clipboard option, or a screenshot with no save path.
            if (saveScreenShotPath != string.Empty || saveScreenShotToClipBoard)
            {
                addHotKeyFunction.screenShot = true;
                addHotKeyFunction.screenShotClipBoard = saveScreenShotToClipBoard;
                if (Directory.Exists(saveScreenShotPath))
                {
                    addHotKeyFunction.screenShotSavePath = saveScreenShotPath;
                }
            }

            #region Computer
            addHotKeyFunction.standBy = standBy;
            addHotKeyFunction.hibernate = hibernate;
            addHotKeyFunction.shutDown = shutDown;
            addHotKeyFunction.lockComputer = lockComputer;
            addHotKeyFunction.logOff = logOff;
            #endregion

            #region Text
            // The text is stored only when writing is chosen; a string given with writing off is
            // not kept.
            if (writeText)
            {
                addHotKeyFunction.sendText = writeText;
                addHotKeyFunction.sendTextString = writeTextString;
            }
            #endregion


            #region MouseClick
            int mClickX = 0;
            int.TryParse(mouseClickX, out mClickX);
            int mClickY = 0;
            int.TryParse(mouseClickY, out mClickY);
            // A click target needs both coordinates to be nonzero. X 0 with Y 50 gives no click,
            // and text that does not parse counts as 0.
            if (mClickX != 0 && mClickY != 0)
            {
                addHotKeyFunction.clickMouse = true;
                addHotKeyFunction.mouseClickX = mClickX;
                addHotKeyFunction.mouseClickY = mClickY;
            }
            #endregion


            addHotKeyFunction.maxWin = maxWin;
            addHotKeyFunction.minWin = minWin;
            addHotKeyFunction.normWin = normWin;

            #region Auto-Click
            addHotKeyFunction.toggleAutoclick = toggleAutoClick;
            addHotKeyFunction.rightClick = rightMouse;
            // Interval text that does not parse becomes 0. Min and max are stored as given,
            // without checking that min is at most max.
            int clickIntMin = 0;
            int.TryParse(clickIntervalMin, out clickIntMin);
            addHotKeyFunction.clickIntervalMin = clickIntMin;
            clickIntMin = 0;
            int.TryParse(clickIntervalMax, out clickIntMin);
            addHotKeyFunction.clickIntervalMax = clickIntMin;
            #endregion
            this.hotKeyFunctions.Add(addHotKeyFunction);
            // hotKeyId rises by one for each added hotkey. Loading three hotkeys into a new
            // session gives ids 0, 1 and 2, and the next add gets 3 even if some were deleted.
            hotKeyId++;
            updateHotKeyList();
        }

        #endregion

        #region Save/Cancel Button
        /// <summary>
        /// sender is the newHotKey form that raised the event, as subscribed in addHotKey_Click.
        /// Its properties supply the 29 values in the same order the file format uses, and the form
        /// is closed only after the hotkey is added and the title marked unsaved.
        /// </summary>
        private void saveButtonPressed(object sender, EventArgs e)
        {
            newHotKey addHotKey = (newHotKey)sender;

            this.addNewHotKey(addHotKey.hotKeysString, addHotKey.controlChecked, addHotKey.altChecked, addHotKey.shiftChecked,
                             addHotKey.programPath, addHotKey.volumeChange, addHotKey.setVolume,
                             addHotKey.muteChecked, addHotKey.unMuteChecked, addHotKey.showTskBarChecked, addHotKey.hideTaskBarChecked,
                             addHotKey.screenShotSavePath, addHotKey.saveScreenShotChecked,
                             addHotKey.standByChecked, addHotKey.hibernateChecked, addHotKey.shutDownChecked, addHotKey.lockComputerChecked, addHotKey.logOffChecked,
                             addHotKey.sendText, addHotKey.sendTextString,
                             addHotKey.mouseClickX, addHotKey.mouseClickY, 
                             addHotKey.maxWinChecked, addHotKey.minWinChecked, addHotKey.normWinChecked,
                             addHotKey.toggleAutoClickChecked, addHotKey.rightMouseChecked, 
                             addHotKey.autoClickIntervalMinStr, addHotKey.autoClickIntervalMaxStr
            );
            this.Text = "Project HotKey*";
            addHotKey.Close();
        }
        
        #endregion

        #region add to registrey
        /// <summary>
        /// With true, sets a value named Project HotKey under the current user's Run key to the
        /// executable path, so the program starts at logon; with false, removes it. DeleteValue
        /// with false does not throw when the value is already absent.
        /// </summary>
        private void addToStartUp(bool RunOnStartup)
        {
            // Where the first parameter specifies a key to open under HKEY_CURRENT_USER 
            // and the second controls whether it's writable.
            RegistryKey rk = Registry.CurrentUser.OpenSubKey
                 ("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);

            if (RunOnStartup)
            {
                // Application.ExecutablePath is the path to the compiled and running program
                rk.SetValue("Project HotKey", Application.ExecutablePath);
            }
            else
            {
                // this removes it from the startup procedures
                rk.DeleteValue("Project HotKey", false);
            }
            rk.Close();
        }
        #endregion

        #region TextBox validation
        //volume change stuff
        private void volumeTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            // Text that does not parse counts as 0 and is left unchanged. Values outside -100 to
            // 100 are replaced by the nearest bound, so 150 becomes 100 and -250 becomes -100.
            int value = 0;
            int.TryParse(volumeTextBox.Text, out value);
            if (value > 100)
            {
                volumeTextBox.Text = "100";
            }
            else if (value < -100)
            {
                volumeTextBox.Text = "-100";
            }
        }

        private void volumeTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, control characters such as Backspace, and the minus sign get into the
            // box. A minus can still be typed at any position, and text like 5- then fails
            // int.TryParse in the KeyUp handler and counts as 0.
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) && e.KeyChar != '-')
            {
                e.Handled = true;
            }
        }
        #endregion

        private void saveHotKey_MouseClick(object sender, MouseEventArgs e)
        {
            
        }
        
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void runAtStartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Project HotKey has been added to your computer's startup procedures");
            addToStartUp(true);
            
        }

        private void dontRunAtStartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Project HotKey has been removed from your computer's startup procedures");
            addToStartUp(false);
        }

        /// <summary>
        /// Opens help.html from the executable's folder in the program registered as the command
        /// for http URLs, read from the default value of that key.
        /// </summary>
        private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            RegistryKey rk = Registry.ClassesRoot.OpenSubKey
             ("http\\shell\\open\\command");

            string browserPath = (string)rk.GetValue(null);
            // The registered http command may be quoted, as in "path" args; the text between the
            // first pair of quotes is the browser path. Unquoted, as in path args, the text before
            // the first space is, unless the whole command is itself a file.
            if (browserPath[0] == '\"')
            {
                // Example: for a command such as "C:\b\x.exe" -- "%1", splitting on quotes gives
                // an empty string, C:\b\x.exe, and the rest, so index 1 is the browser path.
                browserPath = browserPath.Split(new string[] { "\"" }, StringSplitOptions.None)[1];
            }
            else if (!File.Exists(browserPath))
            {
                browserPath = browserPath.Split(' ')[0];
            }

            string exe = Path.GetDirectoryName(Application.ExecutablePath);

            Process.Start(browserPath, "\"file:///" + exe.Replace("\\", "/") + "/help.html\"");
        }

        private void delToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The selected row index is used directly as the index into hotKeyFunctions, because
            // updateHotKeyList builds the rows in that list's order. The hook entry is removed by
            // id before the record, so the keys stop triggering.
            int index = this.HotKeyList.SelectedIndex;
            if (index != -1)
            {
                this.gkh.removeHotKeyById(this.hotKeyFunctions[index].id);
                this.hotKeyFunctions.RemoveAt(index);

                updateHotKeyList();
                this.Text = "Project HotKey*";
            }
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Writes to currentHotKeyFile, which is the default file, the command-line file or the
            // last Save As target; Open does not change it.
            this.saveHotKeys(currentHotKeyFile);
        }

        /// <summary>
        /// Kept as a field so that ofd_FileOk can read the chosen file name.
        /// </summary>
        OpenFileDialog ofd;
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ofd = new OpenFileDialog();
            ofd.Filter = "(*.phk)|*.phk";
            ofd.FileOk += new CancelEventHandler(ofd_FileOk);
            ofd.ShowDialog();
        }

        void ofd_FileOk(object sender, CancelEventArgs e)
        {
            // FileOk runs only when the user confirms a file, before the dialog closes. The
            // hotkeys from that file are appended to the current list.
            string openFile = ofd.FileName;
            if(File.Exists(openFile))
            {
                this.loadHotKeys(openFile);
            }
        }

        /// <summary>
        /// Kept as a field so that sfd_saveFileOk can read the chosen file name.
        /// </summary>
        SaveFileDialog sfd;
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sfd = new SaveFileDialog();
            sfd.Filter = "(*.phk)|*.phk";
            sfd.FileOk += new CancelEventHandler(sfd_saveFileOk);
            sfd.ShowDialog();
        }

        void sfd_saveFileOk(object sender, CancelEventArgs e)
        {
            string saveFile = sfd.FileName;
            this.saveHotKeys(saveFile);
            // From here on, Save writes to the newly chosen file.
            this.currentHotKeyFile = saveFile;
            this.Text = "Project HotKey";
        }

        private void Form1_Load(object sender, EventArgs e)
        {

        }

        private void projectHotKeyTrayIcon_MouseClick(object sender, MouseEventArgs e)
        {
            // Show must come before restoring the state, since the window was hidden when
            // minimized. Mono raises Resize inside Show while the window still counts as
            // minimized, and Form1_Resize would hide it again, so it is detached for the Show.
            this.Resize -= Form1_Resize;
            this.Show();
            this.Resize += Form1_Resize;
            // Setting WindowState after Show brings the window back from minimized to its normal
            // size.
            this.WindowState = FormWindowState.Normal;
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            aboutPHK about = new aboutPHK();
            // ShowDialog blocks this form until the About window is closed.
            about.ShowDialog();
        }
    }
}
