/*
 * Checks what Form1 writes to the registry and how two dialogs behave. On the registry side this
 * covers the .phk association made on first start and the Run value for starting at logon. It also
 * checks that Help opens help.html through the registered http open command, and that a key
 * pressed in addSpecialKey reaches newHotKey. The registry tests work on the current user's and
 * the machine's real keys and remove or restore what they change. Private handlers and fields are
 * reached through the reach helpers.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace ProjectHotKey.Tests
{
    public class dialogTests
    {
        [Fact]
        public void theFirstStartAssociatesPhkFilesAndTheNextChangesNothing()
        {
            // Passing false means a missing key is no error, so the Form1 below starts as a first
            // start whether or not the keys existed.
            Registry.ClassesRoot.DeleteSubKeyTree(".phk", false);
            Registry.ClassesRoot.DeleteSubKeyTree("Project HotKey", false);

            reach.newForm1();

            using (RegistryKey extension = Registry.ClassesRoot.OpenSubKey(".phk"))
            {
                Assert.Equal("Project HotKey", extension.GetValue(null));
                Assert.Equal("Project HotKey File", extension.GetValue("Content Type"));
                // OpenWithList holds a subkey named after the executable's file name.
                Assert.Contains(Path.GetFileName(Application.ExecutablePath), extension.OpenSubKey("OpenWithList").GetSubKeyNames());
            }
            using (RegistryKey command = Registry.ClassesRoot.OpenSubKey("Project HotKey\\shell\\Open\\command"))
            {
                // The command quotes both the program path and %1, so paths with spaces arrive as
                // single arguments.
                Assert.Equal("\"" + Application.ExecutablePath + "\" \"%1\"", command.GetValue(null));
            }
            Assert.Equal(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "program.ico"), Registry.ClassesRoot.OpenSubKey("Project HotKey\\DefaultIcon").GetValue(null));

            // A changed Content Type that survives a second Form1 shows the association is not
            // rewritten while the keys exist.
            Registry.ClassesRoot.CreateSubKey(".phk").SetValue("Content Type", "changed");
            reach.newForm1();
            Assert.Equal("changed", Registry.ClassesRoot.OpenSubKey(".phk").GetValue("Content Type"));

            // The program's own next start writes the association again.
            Registry.ClassesRoot.DeleteSubKeyTree(".phk", false);
            Registry.ClassesRoot.DeleteSubKeyTree("Project HotKey", false);
        }

        [Fact]
        public void aSpecialKeyLandsInTheHotKeyAsAQuotedCode()
        {
            newHotKey dialog = new newHotKey();
            dialog.Show();
            // The button opens addSpecialKey; Single also fails if none or more than one is open.
            reach.call(dialog, "addSpecialKeyButton_Click", null, EventArgs.Empty);
            addSpecialKey keyForm = Application.OpenForms.OfType<addSpecialKey>().Single();

            // F5 is key code 116. It is written into hotKeysText in double quotes, and the key
            // form disposes itself once a key is pressed.
            reach.call(keyForm, "OnKeyDown", new KeyEventArgs(Keys.F5));

            Assert.Equal("\"116\"", reach.get<TextBox>(dialog, "hotKeysText").Text);
            Assert.True(keyForm.IsDisposed);
            dialog.Close();
        }

        [Fact]
        public void helpOpensHelpHtmlBesideTheProgramInTheRegisteredBrowser()
        {
            string folder = reach.newFolder();
            string marker = Path.Combine(folder, "address");
            // The http open command is pointed at a marker script, so the address is recorded
            // instead of opening a browser; the old value is kept to restore.
            RegistryKey command = Registry.ClassesRoot.CreateSubKey("http\\shell\\open\\command");
            object browser = command.GetValue(null);
            command.SetValue(null, "\"" + reach.newScript(folder, marker) + "\" \"%1\"");
            try
            {
                reach.call(reach.newForm1(), "helpToolStripMenuItem1_Click", null, EventArgs.Empty);

                Assert.True(reach.waitFor(marker));
                // Under the test runner the executable is the runner's; the page ships beside the
                // program.
                Assert.Equal("file:///" + Path.GetDirectoryName(Application.ExecutablePath) + "/help.html", File.ReadAllText(marker).Trim());
                Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(typeof(Form1).Assembly.Location), "help.html")));
            }
            finally
            {
                // Only a value that existed before can be put back.
                if (browser != null)
                {
                    command.SetValue(null, browser);
                }
            }
        }

        [Fact]
        public void runAtStartWritesTheRunValueAndDontRunAtStartRemovesIt()
        {
            // The Run key is one that every Windows has. Mono leaves a key's other open handles
            // empty once one is closed, so each check opens it again.
            string run = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run";
            // Creating and closing the key makes sure it exists before Form1 reads or writes it.
            Registry.CurrentUser.CreateSubKey(run).Close();
            Form1 form = reach.newForm1();

            // true writes the executable path under the value name Project HotKey; false deletes
            // that value.
            reach.call(form, "addToStartUp", true);
            Assert.Equal(Application.ExecutablePath, Registry.CurrentUser.OpenSubKey(run).GetValue("Project HotKey"));

            reach.call(form, "addToStartUp", false);
            Assert.Null(Registry.CurrentUser.OpenSubKey(run).GetValue("Project HotKey"));
        }
    }
}
