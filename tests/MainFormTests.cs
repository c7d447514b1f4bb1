using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BlitzkriegFrontline.Tests
{
    public class MainFormTests
    {
        /// <summary>
        /// OnMouseDown is protected, so reflection is the only way to raise it.
        /// </summary>
        private static readonly MethodInfo OnMouseDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);

        // Raises MouseDown on the cell's inner button, as a user's click does.
        private static void Click(UserButton cell, MouseButtons button = MouseButtons.Left)
        {
            OnMouseDown.Invoke(cell.Controls[0], new object[] { new MouseEventArgs(button, 1, 0, 0, 0) });
        }

        private static void Choose(MainForm form, string mode)
        {
            form.Controls.OfType<ModeRadio>().Single(r => r.Text == mode).Checked = true;
        }

        private static byte[] Level(params int[] codes)
        {
            // 600 bytes is the full 20 by 15 grid. Codes fill row 0 from the left, and cells not
            // listed stay 0.
            var level = new byte[600];
            for (var i = 0; i < codes.Length; ++i)
            {
                // High byte first, matching LoadLevel, so 203 becomes bytes 0 and 203.
                level[2 * i] = (byte)(codes[i] >> 8);
                level[2 * i + 1] = (byte)codes[i];
            }
            return level;
        }

        [Fact]
        public void StartsWithAnEmptyGridInPlaceMode()
        {
            using (var form = new MainForm())
            {
                Assert.Equal(20, form.buttonGrid.GetLength(0));
                Assert.Equal(15, form.buttonGrid.GetLength(1));
                Assert.All(form.buttonGrid.Cast<UserButton>(), cell => Assert.Equal(TileType.Empty, cell.typeOfTile));
                Assert.Same(form, form.buttonGrid[19, 14].Parent);
                Assert.True(form.Controls.OfType<ModeRadio>().Single(r => r.Checked).Text == "Place");
            }
        }

        [Fact]
        public void PlaceRightClickPicksAndLeftClickPaints()
        {
            using (var form = new MainForm())
            {
                form.LoadLevel(Level(203));
                // A right click copies the cell into placingTile. A left click paints that tile,
                // parameter included.
                Click(form.buttonGrid[0, 0], MouseButtons.Right);
                Assert.Equal(TileType.Wood, form.placingTile.typeOfTile);
                Click(form.buttonGrid[5, 5]);
                Assert.Equal(TileType.Wood, form.buttonGrid[5, 5].typeOfTile);
                Assert.Equal(3, form.buttonGrid[5, 5].parameter);
            }
        }

        [Fact]
        public void SwitchStepsThroughTilesAndWraps()
        {
            using (var form = new MainForm())
            {
                Choose(form, "Switch");
                var cell = form.buttonGrid[2, 3];
                // A right click from Empty wraps back to Hole. Left clicks then wrap forward to
                // Empty and continue through Cork and Wood.
                Click(cell, MouseButtons.Right);
                Assert.Equal(TileType.Hole, cell.typeOfTile);
                Click(cell);
                Assert.Equal(TileType.Empty, cell.typeOfTile);
                Click(cell);
                Assert.Equal(TileType.Cork, cell.typeOfTile);
                Click(cell);
                Assert.Equal(TileType.Wood, cell.typeOfTile);
            }
        }

        [Fact]
        public void DisplaceSwapsTwoCells()
        {
            using (var form = new MainForm())
            {
                form.LoadLevel(Level(301, 105));
                Choose(form, "Displace");
                Click(form.buttonGrid[0, 0]);
                // The second click completes the swap and clears Selected.
                Click(form.buttonGrid[4, 2]);
                Assert.Equal(TileType.Empty, form.buttonGrid[0, 0].typeOfTile);
                Assert.Equal(TileType.PlayerTank, form.buttonGrid[4, 2].typeOfTile);
                Assert.False(form.buttonGrid[4, 2].isPlayerOne);
                Assert.False(form.Selected);
            }
        }

        [Fact]
        public void ValueWrapsAndOnlyValuedTilesRespond()
        {
            using (var form = new MainForm())
            {
                // Cell [4, 0] is disabled here even in Place mode.
                form.LoadLevel(Level(107, 201, 0, 200, 300, 400));
                Assert.False(form.buttonGrid[4, 0].Enabled);
                Choose(form, "Value");
                Click(form.buttonGrid[0, 0]);
                Click(form.buttonGrid[1, 0], MouseButtons.Right);
                Assert.Equal(1, form.buttonGrid[0, 0].parameter);
                Assert.Equal(7, form.buttonGrid[1, 0].parameter);
                // In Value mode only the first two cells stay enabled.
                Assert.Equal(new[] { true, true, false, false, false, false }, Enumerable.Range(0, 6).Select(x => form.buttonGrid[x, 0].Enabled).ToArray());
                Choose(form, "Displace");
                // Leaving Value mode enables the cells again.
                Assert.True(form.buttonGrid[5, 0].Enabled);
            }
        }

        [Fact]
        public void LevelOpensInTheCheckedModeAndSavesBack()
        {
            using (var form = new MainForm())
            {
                var level = Level(0, 101, 203, 200, 300, 301, 400, 405);
                Choose(form, "Displace");
                // A selection made before loading must not carry over to the new grid.
                Click(form.buttonGrid[9, 9]);
                form.LoadLevel(level);
                Assert.False(form.Selected);
                // 300 cells plus four radios, placingTile and the menu. The old cells must be
                // gone.
                Assert.Equal(300 + 6, form.Controls.Count);
                // Cell [7, 0] is enabled because the new cells take the checked Displace mode.
                Assert.True(form.buttonGrid[7, 0].Enabled);
                Assert.Equal(new[] { TileType.Empty, TileType.Cork, TileType.Wood, TileType.Hole, TileType.PlayerTank, TileType.PlayerTank, TileType.EnemyTank, TileType.EnemyTank }, Enumerable.Range(0, 8).Select(x => form.buttonGrid[x, 0].typeOfTile).ToArray());
                Assert.Equal(level, form.SaveLevel());
            }
        }

        [Fact]
        public void BadLevelIsRefusedAndGridKept()
        {
            using (var form = new MainForm())
            {
                var before = form.buttonGrid;
                // Code 999 fails, with the code as the exception message.
                Assert.Equal("999", Assert.Throws<Exception>(() => form.LoadLevel(Level(101, 999))).Message);
                // 598 bytes is one cell short.
                Assert.ThrowsAny<Exception>(() => form.LoadLevel(new byte[598]));
                // Neither failure replaces the grid.
                Assert.Same(before, form.buttonGrid);
            }
        }
    }
}
