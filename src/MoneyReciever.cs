/*
 * Models the money side of the machine: a banknote slot and a coin slot that open the shared money
 * dialog, a return button, and a change tray picture. Inserted amounts build up in cur_sum, which
 * is rounded to cents and announced through BalanceChanged after every insert and every purchase
 * deduction, while a refund announces 0. The host form must add the exposed controls itself, and
 * it calls LeftOver after a sale to charge the price.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Vending_Machine
{
    public delegate void BalanceChange(double sum);
    public delegate void MoneyInsert(double amm);
    enum BulbColor { Red, Green };
    class MoneyReciever
    {
        MoneyDialog md;

        public event BalanceChange BalanceChanged;
        public double cur_sum;

        Image on, off, change_on, change_off;

        public PictureBox PbBanknot;
        public PictureBox PbCoin;
        public PictureBox PbChange;

        public Button bReturn;

        public MoneyReciever(Point location)
        {
            on = Image.FromFile("res/pics/reciever/banknot_reciever.png");
            off = Image.FromFile("res/pics/reciever/banknot_reciever_off.png");
            change_on = Image.FromFile("res/pics/reciever/change.png");
            change_off = Image.FromFile("res/pics/reciever/change_off.png");
            cur_sum = 0;
            PbBanknot = new PictureBox();
            PbBanknot.Image = off;
            PbBanknot.SizeMode = PictureBoxSizeMode.StretchImage;
            PbBanknot.Size = new Size(195, 110);
            PbBanknot.Location = location;

            PbBanknot.Click += new EventHandler(ClickReciever);

            PbCoin = new PictureBox();
            PbCoin.Image = Image.FromFile("res/pics/reciever/coin_inserter.png");
            PbCoin.SizeMode = PictureBoxSizeMode.StretchImage;
            PbCoin.Size = new Size(90, 70);
            PbCoin.Location = new Point(location.X + 220, location.Y);

            PbCoin.Click += new EventHandler(ClickReciever);

            bReturn = new Button();
            bReturn.Location = new Point(location.X + 220, location.Y + 85);
            bReturn.Size = new Size(90, 25);
            bReturn.Text = "RETURN MONEY";
            bReturn.BackColor = System.Drawing.Color.DarkRed;

            bReturn.Click += new EventHandler(Refund);

            PbChange = new PictureBox();
            PbChange.Image = change_off;
            PbChange.SizeMode = PictureBoxSizeMode.StretchImage;
            PbChange.Size = new Size(160, 120);
            PbChange.Location = new Point(location.X, location.Y + 160);

            PbChange.Click += new EventHandler(ClickChange);
        }

        void ClickReciever(object sender, EventArgs arg)
        {
            md = MoneyDialog.GetForm;
            md.Show();
            // Removing before adding keeps exactly one Insert handler on the shared dialog,
            // however many times either slot is clicked.
            md.MoneyInput -= new MoneyInsert(Insert);
            md.MoneyInput += new MoneyInsert(Insert);
        }

        void ClickChange(object sender, EventArgs args)
        {
                PbChange.Image = change_off;
        }

        /// <summary>
        /// Subscribers hear 0 first; the change tray lights up only when money was actually held,
        /// and then the sum is cleared.
        /// </summary>
        void Refund(object sender, EventArgs arg)
        {
            if (BalanceChanged != null) BalanceChanged(0);

            if (cur_sum != 0)
            {
                PbChange.Image = change_on;
                cur_sum = 0;
            }
        }

        void Insert(double amount)
        {
            cur_sum += amount;
            // Rounds away the binary error from adding coin fractions, e.g. 1 + 0.05 + 0.25 is
            // stored as 1.3.
            cur_sum = Math.Round(cur_sum, 2);
            if (BalanceChanged != null) BalanceChanged(cur_sum);
        }
        /// <summary>
        /// Deducts a purchase price and announces the result, e.g. 5 held minus a 4.85 price leaves
        /// 0.15 after rounding.
        /// </summary>
        public void LeftOver(double price)
        {
            cur_sum -= price;
            cur_sum = Math.Round(cur_sum, 2);
            if (BalanceChanged != null) BalanceChanged(cur_sum);
        }

        /// <summary>
        /// Only swaps the banknote slot image; the coin slot picture is left as it is.
        /// </summary>
        public void LightsOn()
        {
            PbBanknot.Image =  on;
        }
        public void LightsOff()
        {
            PbBanknot.Image = off;
        }
    }

}
