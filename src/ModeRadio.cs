/*
 * A radio button that, once checked, sets every tile in the main form's grid to its mode number.
 * Unchecking does nothing, so only the newly selected mode reaches the tiles.
 */
using System;
using System.Windows.Forms;

namespace BlitzkriegFrontline
{
    public class ModeRadio : RadioButton
    {
        public MainForm mainForm;
        public byte indNum;

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            // Checked-changed also fires on the button being unchecked; returning here stops the
            // old mode from overwriting the new one.
            if (!this.Checked)
            {
                return;
            }
            UserButton[,] buttonGrid = this.mainForm.buttonGrid;
            for (var x = buttonGrid.GetLowerBound(0); x <= buttonGrid.GetUpperBound(0); ++x)
            {
                for (var y = buttonGrid.GetLowerBound(1); y <= buttonGrid.GetUpperBound(1); ++y)
                {
                    buttonGrid[x, y].SwitchMode(this.indNum);
                }
            }
        }
    }
}
