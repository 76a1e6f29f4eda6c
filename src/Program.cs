using System;
using System.Windows.Forms;

namespace PsyPlay3505
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Player player = new Player();
            // The Player constructor creates the empty setting collections that the scan reads, so
            // the scan comes after it.
            if (Properties.Settings.Default.ScanOnStartUp)
                Macros.ScanMediaFolders();
            Application.Run(player);
        }
    }
}
