// Replacement for the BrendanGrant.Helpers.FileAssociation library, with only the members that
// Project HotKey calls. It keeps a file association in HKEY_CLASSES_ROOT as Windows does: the
// extension's key names the ProgID, and the ProgID's key holds the description, the verbs and
// the icon.
using Microsoft.Win32;

namespace BrendanGrant.Helpers.FileAssociation
{
    public class ProgramVerb
    {
        public ProgramVerb(string name, string command)
        {
            Name = name;
            Command = command;
        }

        public string Name { get; private set; }

        public string Command { get; private set; }
    }

    public class ProgramIcon
    {
        public ProgramIcon(string path)
        {
            Path = path;
        }

        public string Path { get; private set; }
    }

    /// <summary>
    /// The key of a file extension, such as ".phk".
    /// </summary>
    public class FileAssociationInfo
    {
        private string extension;

        public FileAssociationInfo(string extension)
        {
            this.extension = extension;
        }

        public bool Exists
        {
            get
            {
                using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(extension))
                {
                    return key != null;
                }
            }
        }

        public string ProgID
        {
            get
            {
                using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(extension))
                {
                    return key == null ? null : (string)key.GetValue(null);
                }
            }
        }

        public string ContentType
        {
            set
            {
                using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(extension))
                {
                    key.SetValue("Content Type", value);
                }
            }
        }

        /// <summary>
        /// One subkey of OpenWithList per program file name.
        /// </summary>
        public string[] OpenWithList
        {
            set
            {
                using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(extension))
                {
                    key.DeleteSubKeyTree("OpenWithList", false);
                    using (RegistryKey list = key.CreateSubKey("OpenWithList"))
                    {
                        foreach (string program in value)
                        {
                            list.CreateSubKey(System.IO.Path.GetFileName(program)).Close();
                        }
                    }
                }
            }
        }

        public void Create(string progId)
        {
            using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(extension))
            {
                key.SetValue(null, progId);
            }
        }
    }

    /// <summary>
    /// The key of a ProgID, such as "Project HotKey".
    /// </summary>
    public class ProgramAssociationInfo
    {
        private string progId;

        public ProgramAssociationInfo(string progId)
        {
            this.progId = progId;
        }

        public bool Exists
        {
            get
            {
                using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(progId))
                {
                    return key != null;
                }
            }
        }

        public ProgramIcon DefaultIcon
        {
            set
            {
                using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(progId + "\\DefaultIcon"))
                {
                    key.SetValue(null, value.Path);
                }
            }
        }

        public void Create(string description, ProgramVerb verb)
        {
            using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(progId))
            {
                key.SetValue(null, description);
                using (RegistryKey command = key.CreateSubKey("shell\\" + verb.Name + "\\command"))
                {
                    command.SetValue(null, verb.Command);
                }
            }
        }
    }
}
