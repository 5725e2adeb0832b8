using System;
using System.IO;
using System.Linq;
using IxriTro.Properties;

namespace IxriTro.Tests
{
    /// <summary>
    /// The window saves the user settings as it closes; each test puts the saved settings file back
    /// as it was before the test (gone if there was none).
    /// </summary>
    public abstract class SettingsKept : IDisposable
    {
        // Where the settings provider keeps the file: a folder named after the test assembly under
        // the local application data (the path differs between .NET and Mono).
        static string File_Of_Settings() =>
            Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "user.config", SearchOption.AllDirectories)
                .FirstOrDefault(p => p.Contains(Path.DirectorySeparatorChar + typeof(SettingsKept).Assembly.GetName().Name + "_"));

        readonly string before = File_Of_Settings() is string f ? File.ReadAllText(f) : null;

        public void Dispose()
        {
            string file = File_Of_Settings();
            if (file != null && before == null)
            {
                string folder = Path.GetDirectoryName(file);
                Directory.Delete(folder, true);
                if (!Directory.EnumerateFileSystemEntries(Path.GetDirectoryName(folder)).Any())
                    Directory.Delete(Path.GetDirectoryName(folder));
            }
            else if (file != null)
                File.WriteAllText(file, before);
            Settings.Default.Reload();
        }
    }
}
