// Stand-in for the Windows shell link (.lnk) the start puts on the desktop: the shell's link
// format is a Windows host service. Here Save writes a desktop entry that starts the program.
using System.IO;

namespace Lorvarix.LinkExchange
{
    public class Shortcut
    {
        public string WorkingDirectory { get; set; }
        public string Description { get; set; }
        public string Path { get; set; }

        public void Save(string shortcutPath)
        {
            File.WriteAllText(shortcutPath + ".desktop",
                "[Desktop Entry]\nType=Application\nName=" + Description + "\nPath=" + WorkingDirectory + "\nExec=mono \"" + Path + "\"\n");
        }
    }
}
