/*
 * A grid with an empty row selection core, so selecting or deselecting a row through it has no
 * effect.
 */
using System.Windows.Forms;

namespace GarnoRa.Components
{
    class DataGridViewNonSelectable : DataGridView
    {
        protected override void SetSelectedRowCore(int rowIndex, bool selected)
        {
        }
    }
}
