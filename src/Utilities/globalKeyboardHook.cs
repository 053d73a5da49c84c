/*
 * Installs a system-wide low-level keyboard hook and matches the keys held down against registered
 * hotkey combinations. Each hotKey turns its string into a set of virtual-key codes, and
 * globalKeyboardHook files it in one of four lists by its Control and Alt flags. On each key-down,
 * hookProc updates the modifier flags and the list of held keys. checkHotKeys then searches only
 * the list that fits the current Control and Alt state and raises hotkeyCalled for each full
 * match. A matched hotkey is marked called and does not fire again until key-ups leave no keys, or
 * only modifiers, held. KeyboardInfo and KeyStateInfo separately report one key's pressed and
 * toggled state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Utilities
{
    /// <summary>
    /// Signature of hotkeyCalled; the arguments carry the id of the matched hotkey.
    /// </summary>
    public delegate void hotKeyEventEventHandler(object sender, hotKeyEventArgs e);

    public class hotKeyEventArgs : EventArgs
    {
        private int _hotKeyId;

        public int hotkeyId { get { return _hotKeyId; } }


        public hotKeyEventArgs(int id) { _hotKeyId = id; }

       
    }

    /// <summary>
    /// A hotkey combination: the modifier flags plus every virtual-key code that must be held at
    /// once for it to match.
    /// </summary>
    class hotKey
    {
        /// <summary>
        /// Declared to return a byte, so only the low-order byte of VkKeyScan's result, the
        /// virtual-key code, is kept, and its shift-state byte is dropped.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern byte VkKeyScan(char ch);

        public bool isControl { get; set; }

        public bool isAlt { get; set; }

        public bool isShift { get; set; }

        public String keys { get; set; }

        public int[] keyCodes { get; set; }

        /// <summary>
        /// Set when the hotkey fires and cleared by resetHotKeyCalls, so holding a combination
        /// under key repeat fires it only once.
        /// </summary>
        public bool called { get; set; }

        public int id { get; set; }

        /// <summary>
        /// Text between double quotes is read as decimal key codes, and every other character maps
        /// to one key. Example: the string x"200"y splits at the quotes into x, 200 and y. The
        /// odd-indexed piece 200 becomes a code, while x and y stay as text, so keyCodes is 200
        /// followed by the codes of x and y. A quoted piece that does not parse, or parses to 0, is
        /// dropped.
        /// </summary>
        public hotKey(string hotKeyString, bool shiftOn, bool alt, bool control,int _id)
        {
            id = _id;
            isShift = shiftOn;

            isAlt = alt;

            isControl = control;

            keys = hotKeyString;

            List<int> algebraicKeys = new List<int>();       

            if (hotKeyString.Contains("\""))
            {
                string[] keyOutOfQuotes = hotKeyString.Split(new string[] { "\"" }, StringSplitOptions.None);
                StringBuilder sB = new StringBuilder();

                for (int i = 0; i < keyOutOfQuotes.Length; i++)
                {
                    if (i % 2 == 1)
                    {
                        int temp;
                        Int32.TryParse(keyOutOfQuotes[i], out temp);
                        if (temp != 0)
                        {
                            algebraicKeys.Add(temp);
                        }
                    }
                    else
                    {
                        sB.Append(keyOutOfQuotes[i]);
                    }
                }
                // Only the unquoted text remains to be mapped character by character.
                hotKeyString = sB.ToString();
            }

            // One slot for each quoted code, placed first, plus one for each remaining character.
            // Matching only checks presence, so a repeated character adds no extra requirement.
            keyCodes = new int[hotKeyString.Length + algebraicKeys.Count];

            for (int i = 0; i < algebraicKeys.Count; i++)
            {
                keyCodes[i] = algebraicKeys[i];
            }

            for(int i = 0; i < hotKeyString.Length; i++)
            {
                int index = algebraicKeys.Count + i;

                // With Shift, + and - map to the main-keyboard keys; without it, they map to the
                // numeric keypad keys.
                if (hotKeyString[i] == '+')
                {
                    if(isShift)
                    {
                        keyCodes[index] = (int)Keys.Oemplus;
                    }

                    else
                    {
                        keyCodes[index] = (int)Keys.Add;
                    }
                }
                else if(hotKeyString[i] == '-')
                {
                    if(isShift)
                    {
                        keyCodes[index] = (int)Keys.OemMinus;
                    }

                    else
                    {
                        keyCodes[index] = (int)Keys.Subtract;
                    }
                }
                else
                {
                    keyCodes[index] = VkKeyScan(hotKeyString[i]);
                }
                
            }

        }

        /// <summary>
        /// Builds a hotkey straight from codes. The modifier flags stay false and keys stays null.
        /// </summary>
        public hotKey(int[] _keyCodes, int _id)
        {
            id = _id;
            keyCodes = _keyCodes;
        }

    }

    class globalKeyboardHook
    {
        [DllImport("user32", CharSet = CharSet.Auto, ExactSpelling = true)]
        private static extern short GetKeyState(int vKey);

        public delegate int keyboardHookProc(int code, int wParam, ref keyboardHookStruct lParam);

        public struct keyboardHookStruct
        {
            public int vkCode;
            public int scanCode;
            public int flags;
            public int time;
            public int dwExtraInfo;
        }

        /// <summary>
        /// The four lists are keyed by modifier: none, Control only, Alt only, and Control with
        /// Alt. Shift does not pick a list; it is compared for each hotkey when matching.
        /// </summary>
        public List<hotKey> normalKeys = new List<hotKey>();

        public List<hotKey> controlPlus = new List<hotKey>();

        public List<hotKey> altPlus = new List<hotKey>();

        public List<hotKey> controlPlusAltPlus = new List<hotKey>();

        public List<Keys> HookedKeys = new List<Keys>();

        IntPtr hhook = IntPtr.Zero;

        private const int WH_KEYBOARD_LL = 13;

        private const int WM_KEYDOWN = 0x100;
        private const int WM_KEYUP = 0x101;
        private const int WM_SYSKEYDOWN = 0x104;
        private const int WM_SYSKEYUP = 0x105;
        /// <summary>
        /// Holds the delegate passed to SetWindowsHookEx so it stays reachable while native code
        /// can still call it. A collected delegate would fault when the callback fires.
        /// </summary>
        private keyboardHookProc khp;
        /// <summary>
        /// Modifier state tracked from the hook's own key events, not queried from the system.
        /// </summary>
        private bool isControl;
        private bool isAlt;
        private bool isShift;

        /// <summary>
        /// Virtual-key codes currently held, modifiers included, each at most once, so key repeat
        /// adds no duplicates.
        /// </summary>
        private List<int> keysDown = new List<int>();
        /// <summary>
        /// Searches the lists in the order none, Control, Alt, Control with Alt, and returns the
        /// first match, or null if no list holds the id.
        /// </summary>
        public hotKey getHotKeyById(int id)
        {
            for (int i = 0; i < normalKeys.Count; i++)
            {
                if (normalKeys[i].id == id)
                {
                    return normalKeys[i];
                }
            }

            for (int i = 0; i < controlPlus.Count; i++)
            {
                if (controlPlus[i].id == id)
                {
                    return controlPlus[i];
                }
            }

            for (int i = 0; i < altPlus.Count; i++)
            {
                if (altPlus[i].id == id)
                {
                    return altPlus[i];
                }
            }

            for (int i = 0; i < controlPlusAltPlus.Count; i++)
            {
                if (controlPlusAltPlus[i].id == id)
                {
                    return controlPlusAltPlus[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Removes only the first hotkey with this id, in the same list order; later duplicates
        /// stay. An unknown id does nothing.
        /// </summary>
        public void removeHotKeyById(int id)
        {
            for (int i = 0; i < normalKeys.Count; i++)
            {
                if (normalKeys[i].id == id)
                {
                     normalKeys.RemoveAt(i);
                     return;
                }
            }

            for (int i = 0; i < controlPlus.Count; i++)
            {
                if (controlPlus[i].id == id)
                {
                    controlPlus.RemoveAt(i);
                    return;
                }
            }

            for (int i = 0; i < altPlus.Count; i++)
            {
                if (altPlus[i].id == id)
                {
                    altPlus.RemoveAt(i);
                    return;
                }
            }

            for (int i = 0; i < controlPlusAltPlus.Count; i++)
            {
                if (controlPlusAltPlus[i].id == id)
                {
                    controlPlusAltPlus.RemoveAt(i);
                    return;
                }
            }
        }

        /// <summary>
        /// The list is chosen by control and alt only. Control with Alt goes to the combined list
        /// even if shift is also set.
        /// </summary>
        public void addHotKey(string keys, bool control, bool alt, bool shift, int id)
        {
            hotKey tempKey = new hotKey(keys, shift, alt, control, id);

            if (control && alt)
            {
                this.controlPlusAltPlus.Add(tempKey);
            }
            else if (control)
            {
                this.controlPlus.Add(tempKey);
            }
            else if (alt)
            {
                this.altPlus.Add(tempKey);
            }
            else
            {
                this.normalKeys.Add(tempKey);
            }
        }

        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event hotKeyEventEventHandler hotkeyCalled;

        public globalKeyboardHook()
        {
            khp = new keyboardHookProc(hookProc);

            hook();
        }

        /// <summary>
        /// Removes the hook when the object is finalized.
        /// </summary>
        ~globalKeyboardHook()
        {
            unhook();
        }

        [DllImport("user32.dll")]
        static extern IntPtr SetWindowsHookEx(int idHook, keyboardHookProc callback, IntPtr hInstance, uint threadId);

        /// <summary>
        /// Installs a low-level hook for all threads (thread id 0), passing the user32 module
        /// handle. Windows calls hookProc on the thread that installed the hook, so that thread
        /// needs a message loop for the callback to run.
        /// </summary>
        public void hook()
        {
            IntPtr hInstance = LoadLibrary("User32");
            hhook = SetWindowsHookEx(WH_KEYBOARD_LL, khp, hInstance, 0);
        }

        [DllImport("user32.dll")]
        static extern bool UnhookWindowsHookEx(IntPtr hInstance);

        public void unhook()
        {
            UnhookWindowsHookEx(hhook);
        }

        [DllImport("user32.dll")]
        static extern int CallNextHookEx(IntPtr idHook, int nCode, int wParam, ref keyboardHookStruct lParam);

        [DllImport("kernel32.dll")]
        static extern IntPtr LoadLibrary(string lpFileName);

        /// <summary>
        /// A negative code is passed straight on. Key-downs are tracked only while a KeyDown
        /// handler is attached, and key-ups only while a KeyUp handler is attached; with none,
        /// keysDown and the modifier flags are not updated. When a hotkey matched on a key-down,
        /// the method returns 0 without calling CallNextHookEx. Every other event is passed along
        /// the hook chain.
        /// </summary>
        public int hookProc(int code, int wParam, ref keyboardHookStruct lParam)
        {
            if (code >= 0)
            {
                bool hotkeyDetected = false;
                Keys key = (Keys)lParam.vkCode;
                KeyEventArgs kArg = new KeyEventArgs(key);
                
                if (wParamIskeyUp(wParam) == 0 && this.KeyDown != null)
                {
                    if (key == Keys.LMenu || key == Keys.RMenu)
                    {
                        this.isAlt = true;
                    }

                    else if (key == Keys.LControlKey || key == Keys.RControlKey)
                    {
                        this.isControl = true;
                    }

                    else if (key == Keys.LShiftKey || key == Keys.RShiftKey)
                    {
                        this.isShift = true;
                    }

                    if (!keysDown.Contains(lParam.vkCode))
                    {
                        keysDown.Add(lParam.vkCode);
                    }

                    // Runs after the key is added, so the key that completes a combination is part
                    // of the check.
                    hotkeyDetected = checkHotKeys();

                    if(hotkeyDetected)
                    {
                        kArg.Handled = false;
                    }

                    this.KeyDown(this, kArg);
                }

                else if (wParamIskeyUp(wParam) == 1 && this.KeyUp != null)
                {
                    if (key == Keys.LMenu || key == Keys.RMenu)
                    {
                        this.isAlt = false;
                    }

                    else if (key == Keys.LControlKey || key == Keys.RControlKey)
                    {
                        this.isControl = false;
                    }

                    else if (key == Keys.LShiftKey || key == Keys.RShiftKey)
                    {
                        this.isShift = false;
                    }

                    // Remove ignores a key-up for a key that is not in the list.
                    keysDown.Remove(lParam.vkCode);

                    // Example: with Control+A held, keysDown holds the Control key and A.
                    // Releasing A leaves one key with one modifier flag set, so j is 1 and the
                    // counts match. Calls are then reset, so pressing A again fires the hotkey
                    // again. Releasing every key also resets.
                    if (keysDown.Count == 0)
                    {
                        resetHotKeyCalls();
                    }
                    else
                    {
                        int j = 0;
                        if (this.isControl)
                        {
                            j++;
                        }

                        if (this.isAlt)
                        {
                            j++;
                        }

                        if (this.isShift)
                        {
                            j++;
                        }

                        if (keysDown.Count == j)
                        {
                            resetHotKeyCalls();
                        }
                    }
                }

                if(hotkeyDetected)
                {
                    return 0;
                }
            }

            return CallNextHookEx(hhook, code, wParam, ref lParam);
        }

        /// <summary>
        /// Re-arms every hotkey so each can fire again.
        /// </summary>
        private void resetHotKeyCalls()
        {
            for (int i = 0; i < normalKeys.Count; i++)
            {
                normalKeys[i].called = false;
            }

            for (int i = 0; i < controlPlus.Count; i++)
            {
                controlPlus[i].called = false;
            }

            for (int i = 0; i < altPlus.Count; i++)
            {
                altPlus[i].called = false;
            }

            for (int i = 0; i < controlPlusAltPlus.Count; i++)
            {
                controlPlusAltPlus[i].called = false;
            }
        }

        /// <summary>
        /// Only one list is searched: Control with Alt, then Control, then Alt, then none. A hotkey
        /// must also have the same Shift flag as the current state, must not already be called, and
        /// must find every one of its codes in keysDown. Extra held keys do not prevent a match. A
        /// hotkey with no codes matches on any key-down with the right modifiers. Several hotkeys
        /// can fire from the same key-down.
        /// </summary>
        private bool checkHotKeys()
        {
            bool hotkeyDetected = false;

            if (this.isControl && this.isAlt)
            {

                for (int i = 0; i < controlPlusAltPlus.Count; i++)
                {
                    if (controlPlusAltPlus[i].isShift == this.isShift)
                    {
                        if (!controlPlusAltPlus[i].called)
                        {
                            int numKeyCorrect = 0;

                            for (int j = 0; j < controlPlusAltPlus[i].keyCodes.Length; j++)
                            {
                                if (keysDown.Contains(controlPlusAltPlus[i].keyCodes[j]))
                                {
                                    numKeyCorrect++;
                                }
                            }

                            if (numKeyCorrect == controlPlusAltPlus[i].keyCodes.Length)
                            {
                                controlPlusAltPlus[i].called = true;
                                // hotkeyCalled is raised without a null check, so a handler must
                                // be attached before any registered hotkey can match.
                                this.hotkeyCalled(this, new hotKeyEventArgs(controlPlusAltPlus[i].id));
                                hotkeyDetected = true;
                            }

                        }

                    }


                }
            }

            else if (this.isControl)
            {
                for (int i = 0; i < controlPlus.Count; i++)
                {
                    if (controlPlus[i].isShift == this.isShift)
                    {
                        if (!controlPlus[i].called)
                        {
                            int numKeyCorrect = 0;

                            for (int j = 0; j < controlPlus[i].keyCodes.Length; j++)
                            {
                                if (keysDown.Contains(controlPlus[i].keyCodes[j]))
                                {
                                    numKeyCorrect++;
                                }
                            }

                            if (numKeyCorrect == controlPlus[i].keyCodes.Length)
                            {
                                controlPlus[i].called = true;
                                this.hotkeyCalled(this, new hotKeyEventArgs(controlPlus[i].id));
                                hotkeyDetected = true;
                            }

                        }

                    }


                }
              
            }

            else if (this.isAlt)
            {
                for (int i = 0; i < altPlus.Count; i++)
                {
                    if (altPlus[i].isShift == this.isShift)
                    {
                        if (!altPlus[i].called)
                        {
                            int numKeyCorrect = 0;

                            for (int j = 0; j < altPlus[i].keyCodes.Length; j++)
                            {
                                if (keysDown.Contains(altPlus[i].keyCodes[j]))
                                {
                                    numKeyCorrect++;
                                }
                            }

                            if (numKeyCorrect == altPlus[i].keyCodes.Length)
                            {
                                altPlus[i].called = true;
                                this.hotkeyCalled(this, new hotKeyEventArgs(altPlus[i].id));
                                hotkeyDetected = true;
                            }

                        }

                    }

                }

            }

            else
            {
                for (int i = 0; i < normalKeys.Count; i++)
                {
                    if (normalKeys[i].isShift == this.isShift)
                    {
                        if (!normalKeys[i].called)
                        {
                            int numKeyCorrect = 0;

                            for (int j = 0; j < normalKeys[i].keyCodes.Length; j++)
                            {
                                if (keysDown.Contains(normalKeys[i].keyCodes[j]))
                                {
                                    numKeyCorrect++;
                                }
                            }

                            if (numKeyCorrect == normalKeys[i].keyCodes.Length)
                            {
                                normalKeys[i].called = true;
                                this.hotkeyCalled(this, new hotKeyEventArgs(normalKeys[i].id));
                                hotkeyDetected = true;
                            }

                        }

                    }

                }
            }

            return hotkeyDetected;



           
        }

        /// <summary>
        /// Classifies wParam: 1 for key-up or system key-up, 0 for key-down or system key-down, and
        /// 2 for anything else, which hookProc tracks in neither branch.
        /// </summary>
        private byte wParamIskeyUp(int wParam)
        {
            if (wParam == WM_KEYUP || wParam == WM_SYSKEYUP)
            {
                return 1;
            }
            else if (wParam == WM_KEYDOWN || wParam == WM_SYSKEYDOWN)
            {
                return 0;
            }
            return 2;
        }
    }

    /// <summary>
    /// Reports one key's state through GetKeyState, as seen by the calling thread's input state.
    /// The private constructor leaves only the static method.
    /// </summary>
    public class KeyboardInfo
    {
        [DllImport("user32")]
        private static extern short GetKeyState(int vKey);

        private KeyboardInfo() { }

        public static KeyStateInfo GetKeyState(Keys key)
        {
            // Resolves to the native int overload, not this method, because the argument is an
            // int.
            short retVal = GetKeyState((int)key);
            //Result is actually a short where the high-order bit 
            //is toggled by actual key presses  
            //and the low-order bit by a toggle state of the key.
            byte[] result = BitConverter.GetBytes(retVal);
            // On a little-endian machine result[1] is the high byte, so 0x80 tests the sign bit of
            // the short, and result[0] & 1 tests its lowest bit.
            bool pressed = (result[1] & 0x80) != 0;
            bool toggled = (result[0] & 0x1) != 0;
            return new KeyStateInfo(key, pressed, toggled);
        }

    }

    /// <summary>
    /// Immutable snapshot of one key's state. Default reports Keys.None as neither pressed nor
    /// toggled.
    /// </summary>
    public struct KeyStateInfo
    {
        private Keys _key;
        private bool _isPressed;
        private bool _isToggled;

        public KeyStateInfo(Keys key, bool ispressed, bool istoggled)
        { _key = key; _isPressed = ispressed; _isToggled = istoggled; }

        public static KeyStateInfo Default
        {
            get { return new KeyStateInfo(Keys.None,false,false); }
        }

        public Keys Key { get { return _key; } }
        public bool IsPressed { get { return _isPressed; } }
        public bool IsToggled { get { return _isToggled; } }
    }
   
}
