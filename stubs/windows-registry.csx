// Stand-in for the registry keys that Windows itself ships and Mono's registry lacks: the Run key
// that Start Up writes to, and the browser registered for http, which Help opens (here the
// browser stand-in stubs/bin/browser). Run by ./run.sh with Mono's csharp; running it again
// changes nothing.
using Microsoft.Win32;

Registry.CurrentUser.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run").Close();
Registry.ClassesRoot.CreateSubKey("http\\shell\\open\\command").SetValue(null, "\"" + System.IO.Path.GetFullPath("stubs/bin/browser") + "\" \"%1\"");
