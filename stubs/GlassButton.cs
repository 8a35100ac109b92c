// Stand-in for the Glass.GlassButton control: a plain Button that keeps the glass colours and
// corner radius the designers set and shows ToolTipText as its tooltip.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Glass
{
    public class GlassButton : Button
    {
        private string toolTipText = "";
        private ToolTip toolTip;

        public Color AlternativeFocusBorderColor { get; set; }
        public int CornerRadius { get; set; }
        public Color GlowColor { get; set; }
        public Color OuterBorderColor { get; set; }

        [DefaultValue("")]
        public string ToolTipText
        {
            get { return toolTipText; }
            set
            {
                toolTipText = value ?? "";
                if (toolTip == null)
                    toolTip = new ToolTip();
                toolTip.SetToolTip(this, toolTipText);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && toolTip != null)
                toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
