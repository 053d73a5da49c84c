/*
 * Holds the action settings of one hotkey and carries them out when callFunction is called. The
 * actions cover launching a program, muting or setting volume on the default playback device,
 * showing or hiding the taskbar, screenshots, power and session commands, typed text, mouse
 * clicks, foreground window state and a repeating click loop. Callers fill the public properties,
 * then call callFunction, which checks each setting in a fixed order. Within each group joined by
 * else-if, only the first setting that is on takes effect. The click loop's on flag, thread and
 * random generator are static, so every instance shares one loop.
 */
using System;
using System.IO;
using System.Web;
using System.Runtime.InteropServices;
using System.Threading;
using System.Diagnostics;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;

namespace ProjectHotKey
{
    class hotKeyFunctions
    {
        /// <summary>
        /// ShowWindow command values that changeWindowState passes to ShowWindowAsync.
        /// </summary>
        const int SW_SHOWNORMAL = 1;
        const int SW_SHOWMINIMIZED = 2;
        const int SW_SHOWMAXIMIZED = 3;

        [DllImport("user32.dll")]
        private static extern int FindWindow(string className, string windowText);

        [DllImport("user32.dll")]
        private static extern int ShowWindow(int hwnd, int command);

        [DllImport("user32.dll")]
        static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        static extern IntPtr GetForegroundWindow();

        [DllImport("USER32.DLL")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Used with ShowWindow on the taskbar window by hideTaskBar and showTaskBar.
        /// </summary>
        private const int SW_HIDE = 0;
        private const int SW_SHOW = 1;
       

        [DllImport("user32.dll")]
        private static extern void LockWorkStation();

        [DllImport("user32.dll")]
        private static extern int ExitWindowsEx(int uFlags, int dwReason);

        //mouse moves
        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern void mouse_event(int dwFlags, int dx, int dy, int cButtons, IntPtr dwExtraInfo);
        /// <summary>
        /// mouse_event button flags. Each click sends a down flag followed by the matching up flag.
        /// </summary>
        private const int MOUSEEVENTF_LEFTDOWN = 0x02;
        private const int MOUSEEVENTF_LEFTUP = 0x04;
        private const int MOUSEEVENTF_RIGHTDOWN = 0x08;
        private const int MOUSEEVENTF_RIGHTUP = 0x10;
        /// <summary>
        /// Static, so this is the one on switch for the click loop shared by every instance.
        /// callFunction also reads it to skip a single click while the loop runs.
        /// </summary>
        private static bool autoClickOn = false;

        //change systemvolume
        private CoreAudioApi.MMDevice device;

        /// <summary>
        /// Acts on whichever window is in front when the hotkey fires. A zero handle means there is
        /// none, and nothing is sent. ShowWindowAsync posts the command, so this call does not wait
        /// for the target window to respond.
        /// </summary>
        private void changeWindowState(int state)
        {
            IntPtr foregroundWindowHandle;
            foregroundWindowHandle = GetForegroundWindow();

            if (!foregroundWindowHandle.Equals(System.IntPtr.Zero))
            {
                ShowWindowAsync(foregroundWindowHandle, state);
            }
        }

        /// <summary>
        /// Shell_TrayWnd is the class name of the Windows taskbar window. FindWindow looks it up on
        /// each call rather than caching the handle.
        /// </summary>
        private void hideTaskBar()
        {
            int hwnd;
            hwnd = hotKeyFunctions.FindWindow("Shell_TrayWnd", "");
            hotKeyFunctions.ShowWindow(hwnd, SW_HIDE);
        }

        public static void showTaskBar()
        {
            int hwnd;
            hwnd = hotKeyFunctions.FindWindow("Shell_TrayWnd", "");
            hotKeyFunctions.ShowWindow(hwnd, SW_SHOW);
        }

        /// <summary>
        /// Binds to the default render endpoint for the multimedia role once, at construction. All
        /// later mute and volume changes in callFunction go to this device, even if the system
        /// default changes afterwards.
        /// </summary>
        public hotKeyFunctions()
        {
            CoreAudioApi.MMDeviceEnumerator DevEnum = new CoreAudioApi.MMDeviceEnumerator();
            device = DevEnum.GetDefaultAudioEndpoint(CoreAudioApi.EDataFlow.eRender, CoreAudioApi.ERole.eMultimedia);
        }

        public void callFunction()
        {
            // Assigning callProgramPath also turns callProgram on, so setting a path is enough. A
            // path that does not exist at call time is skipped without any error.
            if (callProgram && File.Exists(callProgramPath))
            {
                System.Diagnostics.Process proc = new System.Diagnostics.Process();
                proc.StartInfo.FileName = callProgramPath;
                proc.Start();
            }

            // Mute wins over unmute when both are on.
            if (muteSound)
            {
                device.AudioEndpointVolume.Mute = muteSound;
            }

            else if (unMuteSound)
            {
                device.AudioEndpointVolume.Mute = false;
            }

            // -1 means no fixed level. The float property defaults to 0, so a caller that wants no
            // fixed level must set -1, or the volume is set to 0. A fixed level also takes
            // precedence over a relative change. Example: setVolume 40 gives a scalar of 0.4.
            if(setVolume != -1)
            {
                device.AudioEndpointVolume.MasterVolumeLevelScalar = setVolume / 100;
            }

            else if(changeVolume != 0)
            {

                // Works in percent. A scalar of 0.8 becomes 80; adding a changeVolume of 30 gives
                // 110, which is clamped to 100 and written back as 1.0. Negative results are
                // clamped at 0 the same way.
                float level = device.AudioEndpointVolume.MasterVolumeLevelScalar * 100;
                level += changeVolume;

                if (level > 100)
                {
                    level = 100;
                }

                else if (level < 0)
                {
                    level = 0;
                }

                device.AudioEndpointVolume.MasterVolumeLevelScalar = level / 100;
            }

            if (showTask)
            {
                showTaskBar();
            }

            else if (hideTask)
            {
                hideTaskBar();
            }

            if (screenShot)
            {
                Image img = takeScreenShot();

                // A null save path skips writing a file, but the shot can still go to the
                // clipboard.
                if (this.screenShotSavePath != null)
                {
                    // The tick count gives each shot a distinct file name.
                    img.Save(Path.Combine(this.screenShotSavePath, "ScreenShot - " + DateTime.Now.Ticks + ".jpg"));
                }

                // An image handed to the clipboard stays, as the clipboard holds it.
                if (this.screenShotClipBoard)
                {
                    Clipboard.Clear();
                    Clipboard.SetImage(img);
                }
                else
                {
                    img.Dispose();
                }
            }

            // Power and session actions are exclusive: only the first one that is on runs, in the
            // order standby, hibernate, shut down, lock, log off. Both SetSuspendState calls pass
            // force as true and disable wake events.
            if (standBy)
            {
                Application.SetSuspendState(PowerState.Suspend, true, true);
            }

            else if (hibernate)
            {
                Application.SetSuspendState(PowerState.Hibernate, true, true);
            }

            else if (shutDown)
            {
                // The -i switch opens shutdown's interactive dialog rather than shutting down
                // directly.
                Process.Start("Shutdown", "-i");
            }

            else if (lockComputer)
            {
                LockWorkStation();
            }

            else if (logOff)
            {
                // A flags value of 0 is the plain log-off request.
                ExitWindowsEx(0, 0);
            }

            if (sendText)
            {
                // SendKeys interprets its string, so characters such as +, ^, %, ~, braces and
                // parentheses act as key codes rather than literal text.
                SendKeys.Send(this.sendTextString);
            }

            // A single click is suppressed while the auto-click loop is running.
            if (clickMouse && !autoClickOn)
            {  
                sendMouseClick(mouseClickX, mouseClickY);
                
            }

            // Only one window-state change is applied: maximize first, then minimize, then normal.
            if (maxWin)
            {
                changeWindowState(SW_SHOWMAXIMIZED);
            }

            else if (minWin)
            {
                changeWindowState(SW_SHOWMINIMIZED);
            }

            else if (normWin)
            {
                changeWindowState(SW_SHOWNORMAL);
            }

            // Toggling runs last, after every other action of this call.
            if(toggleAutoclick)
            {
                toggleAutoClickExec();
            }

        }
        /// <summary>
        /// autoClickOn is static, so toggling from any instance starts or stops the one loop. After
        /// it is turned off, the thread ends once its current click and sleep finish, or once a
        /// later toggle has started the thread that replaces it.
        /// </summary>
        private void toggleAutoClickExec()
        {
            if (!autoClickOn)
            {
                autoClickOn = true;
                clickThread = new Thread(startAutoClick);
                clickThread.Start();
            }
            else
            {
                autoClickOn = false;
            }
        }

        /// <summary>
        /// Runs on its own thread. rightClick is read once at start, so changing it takes effect
        /// only when the loop is restarted. The thread check makes an older loop exit as soon as a
        /// newer toggle has replaced clickThread. Each pause is drawn from clickIntervalMin up to
        /// but not including clickIntervalMax, and Random.Next requires the maximum to be no
        /// smaller than the minimum.
        /// </summary>
        private void startAutoClick()
        {
            int mUp = MOUSEEVENTF_LEFTUP;
            int mDown = MOUSEEVENTF_LEFTDOWN;

            if(this.rightClick)
            {
                mUp = MOUSEEVENTF_RIGHTUP;
                mDown = MOUSEEVENTF_RIGHTDOWN;
            }

            while(autoClickOn && clickThread == Thread.CurrentThread)
            {
                sendMouseClick(mouseClickX, mouseClickY, mUp, mDown);
                Thread.Sleep(rand.Next(clickIntervalMin,clickIntervalMax));
            }

        }

        /// <summary>
        /// A coordinate of -1 on either axis clicks at the current cursor position. Otherwise the
        /// cursor is moved to (x, y), clicked with the left button and put back where it was.
        /// mouse_event is sent with no move flag and zero offsets, so the click lands wherever the
        /// cursor is at that moment.
        /// </summary>
        private void sendMouseClick(int x, int y)
        {
            int lastX = 0; int lastY = 0;

            if (x != -1 && y != -1)
            {
                lastX = Cursor.Position.X;
                lastY = Cursor.Position.Y;

                Cursor.Position = new Point(x, y);
            }

            mouse_event(MOUSEEVENTF_LEFTDOWN, 0, 0, 0, IntPtr.Zero);
            mouse_event(MOUSEEVENTF_LEFTUP, 0, 0, 0, IntPtr.Zero);

            if (x != -1 && y != -1)
            {
                Cursor.Position = new Point(lastX, lastY);
            }         
        }

        

        /// <summary>
        /// Splits the click into a press and a release, separated by a random hold of 50 to 199 ms.
        /// The cursor is moved to the target only for the press and again for the release, and put
        /// back in between and afterwards.
        /// </summary>
        private void sendMouseClick(int x, int y, int mouseUp, int mouseDown)
        {
            // Records the window in front before the press, so it can be brought back afterwards.
            IntPtr window = GetForegroundWindow();


            int lastX = 0; int lastY = 0;

            if (x != -1 && y != -1)
            {
                lastX = Cursor.Position.X;
                lastY = Cursor.Position.Y;

                Cursor.Position = new Point(x, y);
            }

            mouse_event(mouseDown, 0, 0, 0, IntPtr.Zero);

            if (x != -1 && y != -1)
            {
                Cursor.Position = new Point(lastX, lastY);
            }

            // The press may have brought another window forward. That window is remembered so it
            // can be made foreground again just before the release, after the original window has
            // been restored during the hold.
            IntPtr window2 = GetForegroundWindow();

            hotKeyFunctions.SetForegroundWindow(window);

            Thread.Sleep(rand.Next(50, 200));


            // Reads the position again, so a cursor move made by the user during the hold is what
            // gets restored after the release.
            if (x != -1 && y != -1)
            {
                lastX = Cursor.Position.X;
                lastY = Cursor.Position.Y;

                Cursor.Position = new Point(x, y);
            }

            hotKeyFunctions.SetForegroundWindow(window2);

            mouse_event(mouseUp, 0, 0, 0, IntPtr.Zero);

            hotKeyFunctions.SetForegroundWindow(window);

            if (x != -1 && y != -1)
            {
                Cursor.Position = new Point(lastX, lastY);
            }

        }

        /// <summary>
        /// Captures the primary screen only, as a 32-bit ARGB bitmap the same size as its bounds.
        /// The caller owns the returned bitmap and must dispose it.
        /// </summary>
        private Image takeScreenShot()
        {
            Rectangle bounds = Screen.PrimaryScreen.Bounds;
            Bitmap bmp = new Bitmap(bounds.Width, bounds.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            Graphics gr = Graphics.FromImage(bmp);
            gr.CopyFromScreen(bounds.X, bounds.Y, 0, 0, bounds.Size, CopyPixelOperation.SourceCopy);
            gr.Dispose();

            return bmp;
        }


        public bool callProgram { get; set; }

        private string _callProgramPath;

        public string callProgramPath
        {
            get { return this._callProgramPath; }

            set
            {
                this._callProgramPath = value;
                callProgram = true;
            }
        }

        /// <summary>
        /// Percentage points added to the current volume; 0 means no change.
        /// </summary>
        public float changeVolume { get; set; }

        /// <summary>
        /// Target volume in percent, divided by 100 into the scalar the endpoint takes; -1 means
        /// none.
        /// </summary>
        public float setVolume { get; set; }

        public bool muteSound { get; set; }

        public bool unMuteSound { get; set; }

        public bool hideTask { get; set; }

        public bool showTask { get; set; }

        public bool screenShot { get; set; }

        public bool screenShotClipBoard { get; set; }

        public string screenShotSavePath { get; set; }

        public int id { get; set; }

        public bool standBy { get; set; }

        public bool hibernate { get; set; }

        public bool shutDown { get; set; }

        public bool lockComputer { get; set; }

        public bool logOff { get; set; }

        public string hotKeyStr { get; set; }

        public bool control { get; set; }

        public bool alt { get; set; }

        public bool shift { get; set; }

        public bool sendText { get; set; }

        public string sendTextString { get; set; }

        public bool clickMouse { get; set; }

        /// <summary>
        /// Screen position for clicks; -1 in either coordinate means the current cursor position.
        /// </summary>
        public int mouseClickX { get; set; }

        public int mouseClickY { get; set; }

        public bool minWin { get; set; }

        public bool maxWin { get; set; }

        public bool normWin { get; set; }

        public bool toggleAutoclick { get; set; }

        public bool rightClick { get; set; }

        /// <summary>
        /// Bounds in milliseconds for the pause between auto-clicks.
        /// </summary>
        public int clickIntervalMin { get; set; }

        public int clickIntervalMax { get; set; }

        /// <summary>
        /// Static, so every instance sees the current loop thread. Each loop compares itself
        /// against this field to know when it has been replaced.
        /// </summary>
        private static Thread clickThread;

        /// <summary>
        /// One shared generator for click pauses and hold times.
        /// </summary>
        private static Random rand = new Random();


    }
}
