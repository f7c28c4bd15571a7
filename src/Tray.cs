/*
 * Represents one product slot: its picture, price label, red and green bulbs and a buy button, all
 * exposed for the host form to add. The host passes each balance change to BalanceChanged, which
 * arms the buy button once the balance covers the price and stock remains. A click on an armed
 * button raises ProductBought with the price and lowers stock; at zero it lights the red bulb,
 * raises Empty and disarms the tray. Refill adds stock and restores the picture.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Vending_Machine
{
    delegate void Selled(double price);
    delegate void SolledOut(Tray tray);
    class Tray
    {
        public event Selled ProductBought;
        public event SolledOut Empty;

        public PictureBox PicBox;
        public Bulb bulbRed;
        public Bulb bulbGreen;
        public Button bBuy;
        public Label InfLabel;

        Product product;
        Image empty_img = Image.FromFile("res/pics/prod/empty.jpeg");

        int id;

        /// <summary>
        /// Set true only by BalanceChanged and cleared on sell-out; while false, clicks on bBuy do
        /// nothing.
        /// </summary>
        bool allow = false;

        public Tray(Product pr, int _id, Point loc)
        {

            PicBox = new PictureBox();
            product = pr;
            if (pr.Amount > 0) PicBox.Image = pr.Appearance;
            else PicBox.Image = empty_img;
            PicBox.BorderStyle = BorderStyle.Fixed3D;
            PicBox.SizeMode = PictureBoxSizeMode.StretchImage;
            PicBox.Size = new Size(95, 95);
            PicBox.Location = loc;

            InfLabel = new Label();
            InfLabel.Location = new Point(loc.X, loc.Y + 100);
            InfLabel.BackColor = Color.Transparent;
            InfLabel.TextAlign = ContentAlignment.MiddleCenter;
            InfLabel.Size = new Size(95, 15);
            InfLabel.Text = pr.Name + ": $" + pr.Price.ToString();

            bulbRed = new Bulb(new Point(loc.X, loc.Y - 30), BulbColor.Red);
            bulbGreen = new Bulb(new Point(loc.X + 65, loc.Y - 30), BulbColor.Green);

            bBuy = new Button();
            bBuy.Location = new Point(loc.X, loc.Y + 115);
            bBuy.Text = "><";
            bBuy.Size = new Size(95, 20);
            bBuy.BackColor = Color.MidnightBlue;
            bBuy.FlatStyle = FlatStyle.Popup;

            id = _id;

            bBuy.Click += new EventHandler(Sell);
        }

        public void Refill(int _amount)
        {
            product.Amount += _amount;
            if (product.Amount > 0)
            {
                PicBox.Image = product.Appearance;
                bulbRed.Disable();
            }
        }

        void Sell(object sender, EventArgs e)
        {
            if (allow)
            {
                if (ProductBought != null) ProductBought(product.Price);
                // Stock is lowered after ProductBought, so handlers get the price before the count
                // changes; the red bulb is on before Empty is raised.
                if (--product.Amount == 0)
                {
                    bulbRed.Enable();

                    if (Empty != null) Empty(this);

                    PicBox.Image = empty_img;
                    bulbGreen.Disable();
                    allow = false;
                }
            }
        }
        public void BalanceChanged(double sum)
        {
            // An equal sum counts as enough: with a price of 3.00, a sum of 3.00 or 3.50 arms the
            // tray, while 2.95 disarms it and turns the green bulb off.
            if (sum > product.Price || sum == product.Price)
            {
                if (product.Amount > 0)
                {
                    allow = true;
                    bulbGreen.Enable();
                }
            }
            else
            {
                allow = false;
                bulbGreen.Disable();
            }
        }
        public int ID
        {
            get
            {
                return id;
            }
        }
        public string ProductName
        {
            get
            {
                return product.Name;
            }
        }
    }

}
