// Stand-in for the Janus Windows Forms controls: Janus.Windows.UI.StatusBar, backed by a StatusBar docked at the bottom.
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.UI.StatusBar
{
    public class UIStatusBar : System.Windows.Forms.StatusBar
    {
        public UIStatusBar()
        {
            ShowPanels = true;
        }

        public Color PanelsBorderColor { get; set; }
    }

    public class UIStatusBarPanel : StatusBarPanel
    {
        public UIStatusBarPanel()
        {
            FormatStyle = new FormatStyle();
        }

        public string Key { get; set; }
        public Color BorderColor { get; set; }
        public int ProgressBarValue { get; set; }
        public FormatStyle FormatStyle { get; private set; }
    }
}
