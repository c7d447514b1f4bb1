/*
 * A single 32-pixel map tile that decodes its start state from a numeric code, shows it, and
 * writes it back as two bytes. A mode number pushed in from outside decides which tiles accept
 * clicks and what a click does. In each mode a click places, cycles, swaps or renumbers the tile,
 * and two of the modes share state through the main form. The tile kind, its parameter and the
 * player flag must be set together, because redisplaying reads all three.
 */
using System;
using System.Windows.Forms;

namespace BlitzkriegFrontline
{
    public partial class UserButton : UserControl
    {
        private MainForm mainForm;
        /// <summary>
        /// Current edit mode: 0 place, 1 switch, 2 displace, 3 value switch.
        /// </summary>
        private byte indNum;
        /// <summary>
        /// Grid coordinates, recorded on the main form when this tile is picked as the first half
        /// of a swap.
        /// </summary>
        private int xIndex;
        private int yIndex;
        public TileType typeOfTile;
        /// <summary>
        /// Number shown on the tile: 1 to 7 for Cork and Wood, and 0 to 7 for an enemy tank built
        /// from code.
        /// </summary>
        public byte parameter;
        public bool isPlayerOne;

        /// <summary>
        /// Pixel position comes from grid position, with rows shifted down 25 pixels; for example
        /// x=2, y=3 lands at (64, 121). The hundreds digit of the code gives the kind and the
        /// remainder gives the parameter, so 204 is Wood 4 and 405 is an enemy tank 5. Any other
        /// code throws, with the code as the message.
        /// </summary>
        public UserButton(int x, int y, int _code, MainForm _mainForm)
        {
            this.mainForm = _mainForm;
            this.InitializeComponent();
            this.xIndex = x;
            this.yIndex = y;
            this.Left = 32 * x;
            this.Top = 32 * y + 25;
            switch (_code)
            {
                case 0:
                    this.SwitchType(TileType.Empty);
                    break;
                case 101:
                case 102:
                case 103:
                case 104:
                case 105:
                case 106:
                case 107:
                    // The parameter is set before the type, because the type change displays it.
                    this.parameter = (byte)(_code - 100);
                    this.SwitchType(TileType.Cork);
                    break;
                case 200:
                    this.SwitchType(TileType.Hole);
                    break;
                case 201:
                case 202:
                case 203:
                case 204:
                case 205:
                case 206:
                case 207:
                    this.parameter = (byte)(_code - 200);
                    this.SwitchType(TileType.Wood);
                    break;
                case 300:
                    this.isPlayerOne = true;
                    this.SwitchType(TileType.PlayerTank);
                    break;
                case 301:
                    this.isPlayerOne = false;
                    this.SwitchType(TileType.PlayerTank);
                    break;
                case 400:
                case 401:
                case 402:
                case 403:
                case 404:
                case 405:
                case 406:
                case 407:
                    this.parameter = (byte)(_code - 400);
                    this.SwitchType(TileType.EnemyTank);
                    break;
                default:
                    throw new Exception(_code.ToString());
            }
        }

        /// <summary>
        /// Reverses the constructor's coding and returns it as two big-endian bytes; Wood 3 gives
        /// 203, which is {0, 203}, and an enemy tank 5 gives 405 = 0x0195, which is {1, 149}.
        /// </summary>
        public byte[] ToBytes()
        {
            int code;

            switch (this.typeOfTile)
            {
                case TileType.Cork:
                    code = this.parameter + 100;
                    break;
                case TileType.Wood:
                    code = this.parameter + 200;
                    break;
                case TileType.Empty:
                    code = 0;
                    break;
                case TileType.Hole:
                    code = 200;
                    break;
                case TileType.EnemyTank:
                    code = this.parameter + 400;
                    break;
                case TileType.PlayerTank:
                    code = this.isPlayerOne ? 300 : 301;
                    break;
                default:
                    throw new InvalidOperationException();
            }
            return new[] { (byte)(code >> 8), (byte)(code & 0xFF) };
        }

        /// <summary>
        /// Records the kind, redraws the face and then re-applies the enabled rule, since a change
        /// of kind can change whether the current mode allows clicks.
        /// </summary>
        public void SwitchType(TileType _tileType)
        {
            this.typeOfTile = _tileType;
            switch (_tileType)
            {
                case TileType.Empty:
                    this.button1.Text = "";
                    this.button1.BackgroundImage = null;
                    break;
                case TileType.Cork:
                    // A fresh Cork or Wood tile with no number is raised to 1, so it stays within
                    // the 1 to 7 range of the value switch.
                    if (this.parameter == 0)
                    {
                        this.parameter = 1;
                    }
                    this.button1.Text = this.parameter.ToString();
                    this.button1.BackgroundImage = Properties.Resources.block_2;
                    this.button1.ForeColor = System.Drawing.Color.Black;
                    break;
                case TileType.Hole:
                    this.button1.Text = "";
                    this.button1.BackgroundImage = Properties.Resources.block_harf_1;
                    break;
                case TileType.Wood:
                    if (this.parameter == 0)
                    {
                        this.parameter = 1;
                    }
                    this.button1.Text = this.parameter.ToString();
                    this.button1.BackgroundImage = Properties.Resources.block_1;
                    this.button1.ForeColor = System.Drawing.Color.Black;
                    break;
                case TileType.PlayerTank:
                    this.button1.Text = "";
                    if (this.isPlayerOne)
                    {
                        this.button1.BackgroundImage = Properties.Resources.p1tank;
                    }
                    else
                    {
                        this.button1.BackgroundImage = Properties.Resources.p2tank;
                    }
                    break;
                case TileType.EnemyTank:
                    this.button1.Text = this.parameter.ToString();
                    this.button1.BackgroundImage = Properties.Resources.whitetank40x40;
                    this.button1.ForeColor = System.Drawing.Color.Black;
                    break;
            }
            this.ShouldBeEnabled();
        }

        public void SwitchMode(byte _indNum)
        {
            this.indNum = _indNum;
            this.ShouldBeEnabled();
        }

        /// <summary>
        /// Empty and Hole tiles have no number to change, so they are disabled in value-switch
        /// mode. Tanks take clicks only in displace mode, so place, switch and value switch never
        /// reach them.
        /// </summary>
        private void ShouldBeEnabled()
        {
            switch (this.typeOfTile)
            {
                case TileType.Empty:
                case TileType.Hole:
                    this.Enabled = this.indNum != 3;
                    break;
                case TileType.Cork:
                case TileType.Wood:
                    this.Enabled = true;
                    break;
                case TileType.PlayerTank:
                case TileType.EnemyTank:
                    this.Enabled = this.indNum == 2;
                    break;
            }
        }

        private void Button1_MouseDown(object sender, MouseEventArgs e)
        {
            // A middle click is ignored in every mode. Any other button that is not left counts as
            // a right click below.
            if (e.Button == MouseButtons.Middle)
            {
                return;
            }
            switch (this.indNum)
            {
                case 0: //PLACE
                    if (e.Button == MouseButtons.Left)
                    {
                        // A left click copies the form's template tile onto this one. A right
                        // click does the reverse and picks this tile up as the template.
                        this.parameter = this.mainForm.placingTile.parameter;
                        this.isPlayerOne = this.mainForm.placingTile.isPlayerOne;
                        this.SwitchType(this.mainForm.placingTile.typeOfTile);
                        return;
                    }
                    this.mainForm.placingTile.parameter = this.parameter;
                    this.mainForm.placingTile.isPlayerOne = this.isPlayerOne;
                    this.mainForm.placingTile.SwitchType(this.typeOfTile);
                    break;
                case 1: //SWITCH
                    // A left click steps Empty, Cork, Wood, Hole and back to Empty, and a right
                    // click steps in reverse. Tanks are disabled in this mode, so they never enter
                    // the cycle.
                    this.SwitchType(e.Button == MouseButtons.Left ? this.typeOfTile == TileType.Hole ? TileType.Empty : this.typeOfTile + 1 : this.typeOfTile == TileType.Empty ? TileType.Hole : this.typeOfTile - 1);
                    break;
                case 2: //DISPLACE
                    // The first click stores this tile's coordinates. The second click swaps the
                    // whole state with the stored tile, and the flag toggles after each click.
                    if (!this.mainForm.Selected)
                    {
                        this.mainForm.xCo = this.xIndex;
                        this.mainForm.yCo = this.yIndex;
                    }
                    else
                    {
                        // This tile's state is saved before it is overwritten, so the stored tile
                        // can receive it.
                        var parameter = this.parameter;
                        var isPlayerOne = this.isPlayerOne;
                        var typeOfTile = this.typeOfTile;
                        this.parameter = this.mainForm.buttonGrid[this.mainForm.xCo, this.mainForm.yCo].parameter;
                        this.isPlayerOne = this.mainForm.buttonGrid[this.mainForm.xCo, this.mainForm.yCo].isPlayerOne;
                        this.SwitchType(this.mainForm.buttonGrid[this.mainForm.xCo, this.mainForm.yCo].typeOfTile);
                        this.mainForm.buttonGrid[this.mainForm.xCo, this.mainForm.yCo].parameter = parameter;
                        this.mainForm.buttonGrid[this.mainForm.xCo, this.mainForm.yCo].isPlayerOne = isPlayerOne;
                        this.mainForm.buttonGrid[this.mainForm.xCo, this.mainForm.yCo].SwitchType(typeOfTile);
                    }
                    this.mainForm.Selected = !this.mainForm.Selected;
                    break;
                case 3: //VALUE SWITCH
                    // Wraps within 1 to 7: a left click on 7 gives 1 and a right click on 1 gives
                    // 7. Only the text is updated, because the kind and image do not change.
                    this.parameter = (byte)(e.Button == MouseButtons.Left ? this.parameter == 7 ? 1 : this.parameter + 1 : this.parameter == 1 ? 7 : this.parameter - 1);
                    this.button1.Text = this.parameter.ToString();
                    break;
            }
        }
    }
}
