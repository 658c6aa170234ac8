/*
 * Masked text box that carries the grid cell passed at construction.
 */
using System.Windows.Forms;

namespace GPRS_Utility
{
    public class ClsMskTxt:MaskedTextBox
    {
        public DataGridViewCell cell;
        public ClsMskTxt(DataGridViewCell c)
        {
            cell = c;
        }
    }
}
