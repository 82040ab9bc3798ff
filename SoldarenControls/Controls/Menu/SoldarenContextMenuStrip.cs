using System.ComponentModel;
using System.Windows.Forms;

namespace SoldarenControls.Controls.Menu
{
    /// <summary>The house context menu of the forms' grids (FrmAlterarMoeda's payments grid).</summary>
    public class SoldarenContextMenuStrip : ContextMenuStrip
    {
        public SoldarenContextMenuStrip(IContainer container) : base(container)
        {
        }
    }
}
