/*
 * Tests Form1's hotkey list. Hotkeys come in through the newHotKey dialog or as field arrays, and
 * each row's text is checked. The tests also delete a row, save and open .phk files, convert older
 * records, and hide the form to the tray. reach.fields takes the key text followed by pairs of
 * field number and value; reach.record gives the text one such hotkey is saved as. A trailing
 * asterisk in the form's title marks unsaved changes, and saving or opening removes it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Utilities;
using Xunit;

namespace ProjectHotKey.Tests
{
    public class hotKeyListTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test has its own Form1 and folder.
        /// </summary>
        private Form1 form = reach.newForm1();
        private string folder = reach.newFolder();

        private void add(string[] fields)
        {
            reach.call(form, "addNewHotKey", new object[] { fields });
        }

        /// <summary>
        /// Hands the form an OpenFileDialog holding the file name and calls its FileOk handler, as
        /// choosing that file would.
        /// </summary>
        private void open(string file)
        {
            reach.set(form, "ofd", new OpenFileDialog { FileName = file });
            reach.call(form, "ofd_FileOk", null, null);
        }

        private string write(string name, string text)
        {
            string file = Path.Combine(folder, name);
            File.WriteAllText(file, text);
            return file;
        }

        [Fact]
        public void saveHotKeyAddsTheDialogsHotKeyToTheList()
        {
            string program = reach.newScript(folder, "unused");
            reach.call(form, "addHotKey_Click", null, EventArgs.Empty);
            newHotKey dialog = Application.OpenForms.OfType<newHotKey>().Single();
            reach.get<TextBox>(dialog, "hotKeysText").Text = "k";
            reach.get<CheckBox>(dialog, "controlChk").Checked = true;
            reach.get<CheckBox>(dialog, "altChk").Checked = true;
            reach.get<TextBox>(dialog, "programPathText").Text = program;
            reach.get<CheckBox>(dialog, "hideTaskChk").Checked = true;
            // A click at 120,80 in mouseClickSelect fills the dialog's click coordinates, which
            // the saved hotkey then carries.
            reach.call(dialog, "mouseCoordsSelect_Click", null, EventArgs.Empty);
            mouseClickSelect select = Application.OpenForms.OfType<mouseClickSelect>().Single();
            reach.call(select, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 120, 80, 0));

            // Saving closes the dialog, adds one row and marks the form unsaved.
            reach.get<Button>(dialog, "saveHotKey").PerformClick();

            Assert.Equal("80", reach.get<TextBox>(dialog, "mouseClickYText").Text);
            Assert.True(dialog.IsDisposed);
            // The row lists the modifiers, the key, the program in quotes and Hide TaskBar; the
            // click point is stored but not shown.
            Assert.Equal(new[] { "HotKey: Ctrl + Alt + k | exe: \"" + program + "\" | Hide TaskBar" }, reach.listed(form));
            Assert.Equal("Project HotKey*", form.Text);
            Assert.Equal(120, reach.get<System.Collections.Generic.List<hotKeyFunctions>>(form, "hotKeyFunctions")[0].mouseClickX);
        }

        [Fact]
        public void theListShowsModifiersQuotedKeyCodesAndEachAction()
        {
            string program = reach.newScript(folder, "unused");
            add(reach.fields("a\"116\"b", 1, true, 2, true, 3, true, 4, program, 5, 10, 6, 40, 7, true, 8, true, 9, true, 10, true, 11, folder, 12, true, 13, true, 14, true));
            add(reach.fields("x", 8, true, 10, true, 14, true, 15, true));
            add(reach.fields("y", 4, "/no/such/program", 6, "", 15, true, 16, true));
            add(reach.fields("z", 16, true, 17, true));
            add(reach.fields("w", 17, true));

            // Rows with both Mute and UnMute, or both Show and Hide TaskBar, name only one of
            // each, and so do rows with several power or session flags set. The quoted code is
            // listed before the letters. A program path that does not exist and an empty Set
            // Volume are left out of row y.
            Assert.Equal(new[]
            {
                "HotKey: Ctrl + Alt + Shift + \"116\" +a + b | exe: \"" + program + "\" | Change Volume: 10 | Set Volume: 40 | Mute Sound | Show TaskBar | ScreenShot to ClipBoard | ScreenShot Save Path: " + folder + " | Computer Stand BY",
                "HotKey: x | UnMute Sound | Hide TaskBar | Hibernate",
                "HotKey: y | Shut Down",
                "HotKey: z | Lock Computer",
                "HotKey: w | LogOff"
            }, reach.listed(form));
        }

        [Fact]
        public void deletingAHotKeyTakesItFromTheListAndTheHook()
        {
            string marker = Path.Combine(folder, "ran");
            string program = reach.newScript(folder, marker);
            add(reach.fields("a", 1, true));
            add(reach.fields("b", 1, true));
            add(reach.fields("c", 1, true, 4, program));
            ListBox list = reach.get<ListBox>(form, "HotKeyList");
            globalKeyboardHook hook = reach.get<globalKeyboardHook>(form, "gkh");
            form.Show();

            // A right-click at y = ItemHeight + 2 falls on the second row, b, and Delete then
            // removes the selected row.
            reach.call(form, "HotKeyList_MouseDown", list, new MouseEventArgs(MouseButtons.Right, 1, 5, list.ItemHeight + 2, 0));
            reach.call(form, "HotKeyList_KeyUp", list, new KeyEventArgs(Keys.Delete));

            Assert.Equal(new[] { "HotKey: Ctrl + a", "HotKey: Ctrl + c | exe: \"" + program + "\"" }, reach.listed(form));
            // The hook no longer finds a hotkey with id 1.
            Assert.Null(hook.getHotKeyById(1));
            Assert.Equal("Project HotKey*", form.Text);

            // The hotkey after the deleted one still runs its own action.
            reach.send(hook, 0x100, 0xA2, 0x43);
            Assert.True(reach.waitFor(marker));
            form.Close();
        }

        [Fact]
        public void saveWritesEveryHotKeyToTheCurrentFile()
        {
            string file = Path.Combine(folder, "saved.phk");
            add(reach.fields("k", 1, true, 6, 30));
            add(reach.fields("j", 3, true, 7, true));
            reach.set(form, "currentHotKeyFile", file);
            form.Text = "Project HotKey*";

            reach.call(form, "saveToolStripMenuItem_Click", null, EventArgs.Empty);

            // Each hotkey becomes one record, in list order, and the title loses its asterisk.
            Assert.Equal(reach.record("k", 1, true, 6, 30) + reach.record("j", 3, true, 7, true), File.ReadAllText(file));
            Assert.Equal("Project HotKey", form.Text);
        }

        [Fact]
        public void saveAsWritesTheChosenFileWhichSaveThenWrites()
        {
            string file = Path.Combine(folder, "chosen.phk");
            add(reach.fields("k", 1, true));
            reach.set(form, "sfd", new SaveFileDialog { FileName = file });

            // Save As writes the chosen file and makes it the current one, so the Save below
            // rewrites it with both hotkeys.
            reach.call(form, "sfd_saveFileOk", null, null);
            Assert.Equal(reach.record("k", 1, true), File.ReadAllText(file));

            add(reach.fields("j", 2, true));
            reach.call(form, "saveToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(reach.record("k", 1, true) + reach.record("j", 2, true), File.ReadAllText(file));
        }

        [Fact]
        public void openAddsTheFilesHotKeysToThoseListed()
        {
            add(reach.fields("a"));

            // Opening adds the file's hotkeys after the existing row instead of replacing the
            // list.
            open(write("open.phk", reach.record("k", 1, true) + reach.record("j", 2, true)));

            Assert.Equal(new[] { "HotKey: a", "HotKey: Ctrl + k", "HotKey: Alt + j" }, reach.listed(form));
            Assert.Equal("Project HotKey", form.Text);
        }

        [Fact]
        public void anOlderRecordIsPaddedWithEmptyStringsAndFalse()
        {
            // Take(22) cuts a record down to an older record's 22 fields. Conversion pads it to 29
            // with five "false" fields and two empty strings, and the result still lists like a
            // new one.
            string[] old = reach.fields("k", 1, true, 6, 30, 19, "hi").Take(22).ToArray();

            string[] converted = (string[])reach.call(form, "convertOldHotKeys", new object[] { old });
            add(converted);

            Assert.Equal(old.Concat(new[] { "false", "false", "false", "false", "false", "", "" }), converted);
            Assert.Equal(new[] { "HotKey: Ctrl + k | Set Volume: 30" }, reach.listed(form));
        }

        [Fact]
        public void aHotKeyWithAll29FieldsSetIsSavedAndLoadedUnchanged()
        {
            // All 29 fields hold a value, so opening the file and saving it elsewhere must give
            // back the same text.
            string text = reach.record("a\"116\"", 1, true, 2, true, 3, true, 4, reach.newScript(folder, "unused"), 5, -20, 6, 40,
                7, true, 8, true, 9, true, 10, true, 11, folder, 12, true, 13, true, 14, true, 15, true, 16, true, 17, true,
                18, true, 19, "text", 20, 300, 21, 200, 22, true, 23, true, 24, true, 25, true, 26, true, 27, 100, 28, 200);
            open(write("all.phk", text));
            string saved = Path.Combine(folder, "saved.phk");

            reach.call(form, "saveHotKeys", saved);

            Assert.Equal(text, File.ReadAllText(saved));
        }

        [Fact]
        public void minimizingHidesToTheTrayWithOneBalloonTipAndTheTrayIconShowsTheFormAgain()
        {
            // Without a window manager X keeps a shown window's state, so the form is minimized
            // before it is shown.
            form.WindowState = FormWindowState.Minimized;
            // Minimizing hides the form; the balloonTip flag reads false after this first
            // minimize.
            reach.call(form, "OnResize", EventArgs.Empty);
            Assert.False(form.Visible);
            Assert.False(reach.get<bool>(form, "balloonTip"));

            // A left click on the tray icon shows the form and returns it to Normal.
            reach.call(form, "projectHotKeyTrayIcon_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.True(form.Visible);
            Assert.Equal(FormWindowState.Normal, form.WindowState);

            // Exit closes the form, which takes the tray icon with it rather than leave it to the
            // finalizer.
            bool trayIconDisposed = false;
            // The flag is set only if closing the form disposes the tray icon.
            reach.get<NotifyIcon>(form, "projectHotKeyTrayIcon").Disposed += delegate { trayIconDisposed = true; };
            reach.call(form, "exitToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.True(trayIconDisposed);
        }
    }
}
