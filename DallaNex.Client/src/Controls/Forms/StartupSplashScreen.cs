/*
 * The splash shown while the program starts and while the main window loads its data. It is a
 * plain borderless window showing the splash image, stretched over the window; NcSplashScreen
 * shows and closes it.
 */
using System.Drawing;
using System.Windows.Forms;
using DallaNex.Client.Properties;

namespace DallaNex.Client.Controls.Forms
{
    public class StartupSplashScreen : Form
    {
        public StartupSplashScreen()
        {
            FormBorderStyle = FormBorderStyle.None;
            ClientSize = new Size(480, 300);
            BackgroundImage = Resources.dit_splash;
            BackgroundImageLayout = ImageLayout.Stretch;
        }
    }
}
