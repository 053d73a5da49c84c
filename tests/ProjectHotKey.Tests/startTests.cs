using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;

namespace ProjectHotKey.Tests
{
    public class startTests
    {
        [DllImport("libX11.so.6")]
        private static extern IntPtr XOpenDisplay(IntPtr name);

        [DllImport("libX11.so.6")]
        private static extern byte XKeysymToKeycode(IntPtr display, UIntPtr keysym);

        [DllImport("libX11.so.6")]
        private static extern int XFlush(IntPtr display);

        [DllImport("libX11.so.6")]
        private static extern int XCloseDisplay(IntPtr display);

        [DllImport("libXtst.so.6")]
        private static extern int XTestFakeKeyEvent(IntPtr display, uint keycode, bool isPress, UIntPtr delay);

        private static void press(IntPtr display, params uint[] keysyms)
        {
            foreach (bool down in new[] { true, false })
            {
                foreach (uint keysym in keysyms)
                {
                    XTestFakeKeyEvent(display, XKeysymToKeycode(display, (UIntPtr)keysym), down, UIntPtr.Zero);
                }
                XFlush(display);
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// The program as a user starts it with a .phk file: the file's hotkey is loaded, and a key
        /// press on the X display reaches it through the keyboard hook and runs its program.
        /// </summary>
        [Fact]
        public void startedWithAFileItsHotKeyRunsOnAKeyPress()
        {
            string folder = reach.newFolder();
            string marker = Path.Combine(folder, "ran");
            string phk = Path.Combine(folder, "start.phk");
            File.WriteAllText(phk, reach.record("\"36\"", 1, true, 2, true, 4, reach.newScript(folder, marker)));

            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + typeof(Form1).Assembly.Location + "\" \"" + phk + "\"");
            start.UseShellExecute = false;
            Process program = Process.Start(start);
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            try
            {
                // Control_L, Alt_L and Home, until the program has started and hooked the keyboard.
                for (int i = 0; i < 60 && !File.Exists(marker); i++)
                {
                    press(display, 0xffe3, 0xffe9, 0xff50);
                    Thread.Sleep(300);
                }
                Assert.True(reach.waitFor(marker));
            }
            finally
            {
                XCloseDisplay(display);
                program.Kill();
            }
        }
    }
}
