using System.Drawing;
using System.Windows.Forms;

namespace Vending_Machine.V_0_3
{
    /// <summary>
    /// V_0.3
    /// Class that simulates money reciever
    /// </summary>
    class MoneyReciever
    {
        private double[] values;
        private double sum;
        public double cur_sum { get { return sum; } }
        public event BalanceChange BalanceChanged;


        private PictureBox picCoin, bcash, bChange, bulbGrn, bulbRd;
        private Timer Timer;
        private Graphics g;

        private Image[] banknots;
        private Image[] coins;
        private Image[] change;
        private Image drop_off, drop_on, green, red;



        public MoneyReciever(Point point)
        {
            // Accepted denominations. The index into this array also selects the matching hand and
            // change picture, so the order must stay in step with the image files.
            values = new double[7] { 0.25, 0.50, 1, 2, 5, 10, 20 };
            sum = 0;

            green = Image.FromFile("res/bulbs/Green.png");
            red = Image.FromFile("res/bulbs/Red.png");
            bulbGrn = new PictureBox();
            bulbGrn.Image = red;
            bulbGrn.Location = new Point(point.X + 305, point.Y);
            bulbGrn.Size = new Size(50, 50);
            bulbGrn.SizeMode = PictureBoxSizeMode.StretchImage;
            bulbRd = new PictureBox();
            bulbRd.Image = red;
            bulbRd.Location = new Point(point.X + 305, point.Y + 30);
            bulbRd.Size = new Size(50, 50);
            bulbRd.SizeMode = PictureBoxSizeMode.StretchImage;


            picCoin = new PictureBox();
            picCoin.Image = Image.FromFile("res/pics/hand0.png");
            picCoin.Location = new Point(point.X, point.Y);
            picCoin.Size = new Size(300, 300);
            picCoin.SizeMode = PictureBoxSizeMode.StretchImage;

            // hand0 to hand6 are the coin pictures. Index 0 also serves as the empty-hand image
            // used when a sale gives no change.
            coins = new Image[7];
            for (int i = 0; i < coins.Length; i++)
            {
                coins[i] = Image.FromFile("res/pics/hand" + i + ".png");
            }

            // The banknote pictures are the files hand7 to hand13.
            banknots = new Image[7];
            for (int i = 0; i < banknots.Length; i++)
            {
                banknots[i] = Image.FromFile("res/pics/hand" + (i + 7) + ".png");
            }

            
            bChange = new PictureBox();
            bChange.Image = null;
            bChange.Location = new Point(point.X + 55, point.Y + 210);
            bChange.Size = new Size(150, 90);
            bChange.BackColor = Color.Transparent;

            change = new Image[7];
            for (int i = 0; i < change.Length; i++)
            {
                change[i] = Image.FromFile("res/pics/change" + i + ".png");
            }

            //Coin outlet
            drop_off = Image.FromFile("res/buttons/drop_off.png");
            drop_on = Image.FromFile("res/buttons/drop_on.png");
            bcash = new PictureBox();
            bcash.Image = drop_off;
            bcash.Location = new Point(point.X + 100, point.Y + 90);
            bcash.Size = new Size(35, 35);
            bcash.SizeMode = PictureBoxSizeMode.StretchImage;
            bcash.Click += new System.EventHandler(TransactionEnd);

        }

        /// <summary>
        /// Lights that acts as an simulation of money insert feedback
        /// </summary>
        public void LightsOn()
        {
            bulbGrn.Image = green;
            bulbRd.Image = red;
        }
        /// <summary>
        /// Lights that acts as an simulation of money insert feedback
        /// </summary>
        public void LightsOff()
        {
            bulbGrn.Image = red;
            bulbRd.Image = red;
        }

        /// <summary>
        /// Gets money and checks if it is legit 
        /// If it is legit, picks and image of coin or banknot
        /// and accumulates the sum
        /// </summary>
        public void InsertMoney(double value)
        {
            for (int i = 0; i < values.Length; i++)
            {
                // Exact double comparison: only amounts exactly equal to a listed denomination are
                // accepted. Anything else is ignored without a message, and the balance is not
                // changed.
                if (value == values[i])
                {
                    if (i < coins.Length)
                    {
                        picCoin.Image = coins[i];
                    }
                    else
                    {
                        picCoin.Image = banknots[i];
                    }

                    bulbGrn.Image = green;
                    bulbRd.Image = red;

                    sum += value;

                    CashDropOn();

                    if (BalanceChanged != null)
                    {
                        BalanceChanged(sum);
                    }
                    break;
                }
            }

        }

        /// <summary>
        /// If a product has been bought, reduces the amount of sum 
        /// if there are some money left
        /// Simulated by gradually displaying change images
        /// Because if sum >= price and there is change left, it should be returned
        /// </summary>
        public void LeftOver(double price)
        {
            // The balance after the sale decides which change picture is shown. Paying 2 for a 1.5
            // item leaves 0.5, which shows the change picture at index 1. A remainder that matches
            // no denomination shows no change picture.
            sum = sum - price;
            if (sum > 0)
            {
                for (int i = 0; i < values.Length; i++)
                {
                    if (sum == values[i])
                    {
                        bChange.Image = change[i];
                        CashDropOn();
                        break;
                    }
                }
            }
            else
            {
                picCoin.Image = Image.FromFile("res/pics/hand0.png");
                CashDropOff();
            }

            // The balance always ends at zero after a sale or a refund, because all leftover money
            // counts as returned change.
            sum -= sum;

            if (BalanceChanged != null)
            {
                BalanceChanged(sum);
            }
        }

        /// <summary>
        /// Called when the lever is pressed
        /// If there is extra money in reciever, calls for LeftOver with 0 purchase
        /// It means that change is returned if there is any
        /// </summary>
        private void TransactionEnd(object sender, System.EventArgs e)
        {
            // A price of 0 makes the whole current balance the remainder, so pressing the lever
            // refunds all inserted money.
            LeftOver(0);
            CashDropOff();

        }

        /// <summary>
        /// If there is change left - it will be seen from the reciever
        /// Actually it is just simulated by changing Changepictures, which its
        /// size is 150*90 and the allignment is just as on the reciever
        /// </summary>
        private void CashDropOff()
        {
            if (bcash.Image != drop_off)
            {
                bcash.Image = drop_off;
            }
        }
        private void CashDropOn()
        {
            if (bcash.Image != drop_on)
            {
                bcash.Image = drop_on;
            }

        }

        /// <summary>
        /// Used for getting class componetns
        /// </summary>
        public PictureBox PbBanknot { get { return picCoin; } }
        public PictureBox PbCoin { get { return picCoin; } }
        public PictureBox PbChange { get { return bChange; } }
        public PictureBox bReturn { get { return bcash; } }

    }
}
