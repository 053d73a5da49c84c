using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Utilities;

namespace ProjectHotKey.Tests
{
    /// <summary>
    /// Reaches the private members of the program's forms, as the tests drive them.
    /// </summary>
    static class reach
    {
        private const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        // Forms stay referenced for the whole run, so no hook of theirs is finalized while the
        // stand-in may still call it.
        private static List<Form> forms = new List<Form>();

        public static Form1 newForm1()
        {
            Form1 form = new Form1();
            forms.Add(form);
            return form;
        }

        public static T get<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, all).GetValue(target);
        }

        public static void set(object target, string name, object value)
        {
            target.GetType().GetField(name, all).SetValue(target, value);
        }

        public static object call(object target, string name, params object[] arguments)
        {
            MethodInfo method = target.GetType().GetMethods(all).First(m => m.Name == name && m.GetParameters().Length == arguments.Length);
            try
            {
                return method.Invoke(target, arguments);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Hands each key to the hook as the stand-in does, with wParam 0x100 for down or 0x101
        /// for up.
        /// </summary>
        public static void send(globalKeyboardHook hook, int wParam, params int[] keys)
        {
            foreach (int key in keys)
            {
                globalKeyboardHook.keyboardHookStruct data = new globalKeyboardHook.keyboardHookStruct { vkCode = key };
                hook.hookProc(0, wParam, ref data);
            }
        }

        public static string[] listed(Form1 form)
        {
            return get<ListBox>(form, "HotKeyList").Items.Cast<object>().Select(item => item.ToString()).ToArray();
        }

        /// <summary>
        /// The 29 fields of an empty hotkey for these keys, with the given fields set by index.
        /// </summary>
        public static string[] fields(string keys, params object[] indexAndValue)
        {
            string[] values = { keys, "False", "False", "False", "", "0", "-1", "False", "False", "False", "False", "", "False", "False", "False", "False", "False", "False", "False", "", "0", "0", "False", "False", "False", "False", "False", "0", "0" };
            for (int i = 0; i < indexAndValue.Length; i += 2)
            {
                values[(int)indexAndValue[i]] = indexAndValue[i + 1].ToString();
            }
            return values;
        }

        /// <summary>
        /// A .phk record made of those fields.
        /// </summary>
        public static string record(string keys, params object[] indexAndValue)
        {
            return string.Join("||endData||", fields(keys, indexAndValue)) + "||endHotKey||\r\n";
        }

        public static string newFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "phk-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// A shell script that writes its first argument, or "ran", into the file marker, which
        /// appears only once it is written.
        /// </summary>
        public static string newScript(string folder, string marker)
        {
            string script = Path.Combine(folder, "action.sh");
            File.WriteAllText(script, "#!/bin/sh\necho \"${1:-ran}\" > '" + marker + ".part' && mv '" + marker + ".part' '" + marker + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x '" + script + "'").WaitForExit();
            return script;
        }

        public static bool waitFor(string file)
        {
            for (int i = 0; i < 100 && !File.Exists(file); i++)
            {
                System.Threading.Thread.Sleep(100);
            }
            return File.Exists(file);
        }
    }
}
