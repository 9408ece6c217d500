// Stand-in for the Janus Windows Forms controls: the shared values of Janus.Windows.UI that ACLCleaner's designer sets.
using System.Drawing;

namespace Janus.Windows.UI
{
    public enum InheritableBoolean
    {
        False,
        True
    }

    public enum VisualStyle
    {
        Office2010
    }

    public enum DropDownAnimation
    {
        System
    }

    public enum BackgroundGradientMode
    {
        Vertical
    }

    public class FormatStyle
    {
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color BackColorGradient { get; set; }
        public BackgroundGradientMode BackgroundGradientMode { get; set; }
    }
}
