/*
 * Lets a container set a control's tooltip text; GetToolTipInterface finds the nearest implementer
 * up the parent chain.
 */
using System.Windows.Forms;

namespace CWGuiControls
{
    /// <summary>
    /// Zusammenfassung für IBaseTooltip.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public interface IBaseTooltip
    {
        void SetTooltip(Control control, string text);
    }
}
