using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace BlitzkriegFrontline
{
    public partial class MainForm : Form
    {
        private const int Columns = 20;
        private const int Rows = 15;

        public UserButton[,] buttonGrid;
        public UserButton placingTile;
        public bool Selected;
        public int xCo;
        public int yCo;

        public MainForm()
        {
            this.InitializeComponent();
            this.LoadLevel(new byte[2 * Columns * Rows]);
            this.placeRadio.Checked = true;
        }

        /// <summary>
        /// Rebuilds the grid from a level's two-byte codes, row by row from the top left. A code
        /// that UserButton rejects, or a level that is too short, throws before the grid changes.
        /// The new cells take the checked mode, and the Displace selection is cleared.
        /// </summary>
        public void LoadLevel(byte[] level)
        {
            var grid = new UserButton[Columns, Rows];
            for (var y = 0; y < Rows; ++y)
            {
                for (var x = 0; x < Columns; ++x)
                {
                    var i = 2 * (y * Columns + x);
                    grid[x, y] = new UserButton(x, y, level[i] * 256 + level[i + 1], this);
                }
            }
            if (this.buttonGrid != null)
            {
                foreach (var cell in this.buttonGrid)
                {
                    cell.Dispose();
                }
            }
            this.buttonGrid = grid;
            this.Controls.AddRange(grid.Cast<Control>().ToArray());
            foreach (var radio in this.Controls.OfType<ModeRadio>().Where(r => r.Checked))
            {
                foreach (var cell in grid)
                {
                    cell.SwitchMode(radio.indNum);
                }
            }
            this.Selected = false;
        }

        /// <summary>
        /// Writes each cell's two-byte code, row by row from the top left.
        /// </summary>
        public byte[] SaveLevel()
        {
            var level = new byte[2 * Columns * Rows];
            for (var y = 0; y < Rows; ++y)
            {
                for (var x = 0; x < Columns; ++x)
                {
                    this.buttonGrid[x, y].ToBytes().CopyTo(level, 2 * (y * Columns + x));
                }
            }
            return level;
        }

        private void OpenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog())
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                try
                {
                    this.LoadLevel(File.ReadAllBytes(dialog.FileName));
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message);
                }
            }
        }

        private void SaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var dialog = new SaveFileDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    File.WriteAllBytes(dialog.FileName, this.SaveLevel());
                }
            }
        }
    }
}
