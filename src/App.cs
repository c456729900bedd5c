using System.IO;
using System.Windows.Forms;

namespace UART2CAN_Utility
{
    /// <summary>
    /// The running program: Path is its folder with a trailing separator.
    /// </summary>
    public class App
    {
        public static App app = new App();

        public string Path
        {
            get { return Application.StartupPath + System.IO.Path.DirectorySeparatorChar; }
        }
    }
}
