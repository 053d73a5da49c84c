/*
 * Tests globalKeyboardHook's hotkey matching by passing key messages straight to the hook through
 * reach.send, without real keystrokes. Each hotkey is added with its key text, Ctrl, Alt and Shift
 * flags in that order, and an id. Every firing appends its id to called, so the tests compare
 * ordered id lists. A new instance per test gives each test a fresh hook and list. The last test
 * goes through Form1 instead, adding a hotkey from a field array and pressing keys on the form's
 * own hook.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Utilities;
using Xunit;

namespace ProjectHotKey.Tests
{
    public class hookTests
    {
        private const int control = 0xA2;
        private const int alt = 0xA4;
        private const int shift = 0xA0;
        private const int j = 0x4A;
        private const int k = 0x4B;

        private globalKeyboardHook hook = new globalKeyboardHook();
        private List<int> called = new List<int>();

        public hookTests()
        {
            // KeyDown and KeyUp get empty handlers; only hotkeyCalled is recorded.
            hook.KeyDown += delegate { };
            hook.KeyUp += delegate { };
            hook.hotkeyCalled += (sender, e) => called.Add(e.hotkeyId);
        }

        /// <summary>
        /// Keys are sent in the order given, with message code 0x100; up sends them with 0x101.
        /// </summary>
        private void down(params int[] keys)
        {
            reach.send(hook, 0x100, keys);
        }

        private void up(params int[] keys)
        {
            reach.send(hook, 0x101, keys);
        }

        [Fact]
        public void theModifiersHeldChooseTheHotKey()
        {
            // Five hotkeys share K and differ only in their modifiers. Each press below holds one
            // exact combination, so ids 1 to 5 each fire once and in order. Plain K fires only id
            // 3, so held modifiers must match exactly.
            hook.addHotKey("k", true, false, false, 1);
            hook.addHotKey("k", true, true, false, 2);
            hook.addHotKey("k", false, false, false, 3);
            hook.addHotKey("k", false, true, false, 4);
            hook.addHotKey("k", true, false, true, 5);

            down(control, k);
            up(k, control);
            down(control, alt, k);
            up(k, alt, control);
            down(k);
            up(k);
            down(alt, k);
            up(k, alt);
            down(shift, control, k);
            up(k, control, shift);

            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, called);
        }

        [Fact]
        public void otherKeysHeldDoNotStopAHotKey()
        {
            hook.addHotKey("k", true, false, false, 1);

            // J held between Ctrl and K still lets the hotkey fire, once.
            down(control, j, k);

            Assert.Equal(new[] { 1 }, called);
        }

        [Fact]
        public void aHeldHotKeyFiresOnceUntilOnlyModifiersRemain()
        {
            hook.addHotKey("k", true, true, false, 1);

            // The second K down, a repeat while K is held, does not fire again.
            down(control, alt, k, k);
            Assert.Single(called);

            // J is still held, so releasing K does not re-arm the hotkey.
            down(j);
            up(k);
            down(k);
            Assert.Single(called);

            up(k, j);
            // Once K and J are released with Ctrl and Alt still down, the next K fires again.
            down(k);
            Assert.Equal(2, called.Count);

            // Releasing everything and pressing the whole combination again also fires.
            up(k, alt, control);
            down(control, alt, k);
            Assert.Equal(3, called.Count);
        }

        [Fact]
        public void quotedKeyCodesPlusAndMinusBecomeKeyCodes()
        {
            // The quoted code 116 comes first, then the letter a as 0x41, then + and - as Add and
            // Subtract, while the quoted non-number "x" adds nothing. With the first flag true, +
            // and - become Oemplus and OemMinus instead.
            Assert.Equal(new[] { 116, 0x41, (int)Keys.Add, (int)Keys.Subtract }, new hotKey("a\"116\"\"x\"+-", false, false, false, 1).keyCodes);
            Assert.Equal(new[] { (int)Keys.Oemplus, (int)Keys.OemMinus }, new hotKey("+-", true, false, false, 2).keyCodes);
        }

        [Fact]
        public void aKeyPressThroughForm1sHookRunsItsHotKeysAction()
        {
            string folder = reach.newFolder();
            string marker = Path.Combine(folder, "ran");
            Form1 form = reach.newForm1();
            // Fields 1 and 2 true with a script path in field 4 give Ctrl + Alt + k running that
            // script, as the list texts in the list tests show.
            reach.call(form, "addNewHotKey", new object[] { reach.fields("k", 1, true, 2, true, 4, reach.newScript(folder, marker)) });
            // The test's own hook is replaced by the form's, so the keys below go through Form1's
            // handler.
            hook = reach.get<globalKeyboardHook>(form, "gkh");

            down(control, alt, k);

            // The marker file appearing shows Form1 ran the hotkey's program.
            Assert.True(reach.waitFor(marker));
        }
    }
}
