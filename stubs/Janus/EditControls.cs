// Stand-in for the Janus Windows Forms controls: Janus.Windows.EditControls, backed by a ProgressBar.
using System.Windows.Forms;

namespace Janus.Windows.EditControls
{
    public class UIProgressBar : ProgressBar
    {
        public bool ShowPercentage { get; set; }
        public UI.VisualStyle VisualStyle { get; set; }
    }
}
