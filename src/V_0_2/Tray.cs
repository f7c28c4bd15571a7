using System;
using System.Windows.Forms;
using System.Drawing;
using System.Security.AccessControl;

namespace Vending_Machine.V_0_2
{
    delegate void Selled(double price);
    delegate void SolledOut(Tray tray);
    /// <summary>
    /// V_0.2
    /// </summary>
    class Tray
    {
        private Product prod;
        private int id;
        private int amount_strt;

        private PictureBox pic;
        private Label desc;
        private int width, height;
        private Label describ;
        private Button buy;

        public Bulb bulbGreen;
        public Bulb bulbRed;
        public event SolledOut Empty;
        public event Selled ProductBought;

        /// <summary>
        /// Constructor
        /// Creates a tray where the product is inside and waiting for
        /// the customer to interact. 
        /// If the product is sold to the out 
        /// creates an event to send a request to the service station
        /// When is supplied the picture of the tray and its button 
        /// gets back to appear
        /// </summary>
        public Tray(Product p, int id , Point point)
        {
            prod = p;
            // The starting stock is kept as it was at construction, before any sales change it.
            amount_strt = prod.Amount;

            this.id = id;

            width = 100;
            height = 150;

            pic = new PictureBox();
            pic.Image = prod.Image;
            pic.Location = new Point(point.X, point.Y);
            pic.Size = new Size(width, height);
            pic.BackColor = Color.Transparent;
            pic.BorderStyle = BorderStyle.None;
            pic.SizeMode = PictureBoxSizeMode.StretchImage;

            describ = new Label();
            describ.Text = prod.Name + " (" + prod.Price + "$)- " + prod.Amount;
            describ.Size = new Size(width, 30);
            describ.BackColor = Color.Transparent;
            describ.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold);
            describ.Location = new Point(point.X + 12, point.Y + height + 5);
            describ.TextAlign = ContentAlignment.MiddleCenter;

            buy = new Button();
            buy.Size = new Size(50, 25);
            buy.Location = new Point(point.X + 25, point.Y + 20 + height);
            buy.Click += new EventHandler(ProductSelected);
            buy.Text = "Buy";
            // This always gives false, so every Buy button starts disabled until a BalanceChanged
            // call finds enough money.
            buy.Enabled = ButEnable(prod.Price);

            bulbGreen = new Bulb(
                new Point(point.X + 20, point.Y + height + 21), BulbColor.Green);
            bulbRed = new Bulb(
                new Point(point.X + 20, point.Y + height + 22), BulbColor.Red);

        }

        /// <summary>
        /// This event is called when the button Buy placed under 
        /// each product is clicked
        /// It checks if the price is equal or bigger to the amount
        /// If ok - descreases the product amount and calls the event ProductBought
        /// If not - lights turn on and off depending on the 
        /// situation
        /// </summary>
        private void ProductSelected(object sender, System.EventArgs e)
        {
            // The sale only happens when a handler is attached and stock is left; the last item
            // sold empties the tray and raises the refill request.
            if (ProductBought != null && prod.Amount > 0)
            {
                ProductBought(prod.Price);
                prod.Amount--;
                describ.Text = prod.Name + " (" + prod.Price + "$)- " + prod.Amount;
                if (prod.Amount == 0)
                {
                    pic.Image = null;
                    buy.Visible = false;
                    if (Empty != null) Empty(this);
                }
            }
        }


        /// <summary>
        /// Called when money is inserted
        /// Checks if enough funds are being added -> buy button is active otherwise - not
        /// </summary>
        public void BalanceChanged(double balance)
        {
            // A balance equal to the price is enough, so exact payment enables the button.
            if (balance >= prod.Price)
            {
                buy.Enabled = true;
                // Image.FromFile returns a new object on each call, so this reference comparison
                // is always true and the image is reloaded on every balance change.
                if (bulbGreen.Appearance.Image != Image.FromFile("res/bulbs/Green.png"))
                {
                    bulbGreen.Appearance.Image = Image.FromFile("res/bulbs/Green.png");
                    bulbGreen.Appearance.Update();
                }
            }
            else
            {
                if (bulbGreen.Appearance.Image != Image.FromFile("res/bulbs/Red.png"))
                {
                    bulbGreen.Appearance.Image = Image.FromFile("res/bulbs/Red.png");
                    bulbGreen.Appearance.Update();
                }
                buy.Enabled = false;
            }
        }

        /// <summary>
        /// Checks if sum is enough to buy at the 
        /// tray construction time
        /// </summary>
        private bool ButEnable(double sum)
        {
            return false;
        }

        /// <summary>
        /// Simulated that only one visible product cxists
        /// When it is sold out, it calls SOLDEVENT
        /// VM grabs the event and calls WarehseMan
        /// Who defines the price of this product
        /// Each tray has ints own product
        /// Fror testing changes the amount of its product
        /// </summary>
        public void Refill(int amount)
        {
            // This sets the stock to the given amount; it does not add to the current count.
            prod.Amount = amount;
            describ.Text = prod.Name + " (" + prod.Price + "$)- " + prod.Amount;
            if (amount > 0)
            {
                if (pic.Image != prod.Image)
                {
                    pic.Image = prod.Image;
                }
                // Only a button hidden by a sell-out is shown again and enabled here; a visible
                // button keeps whatever state the balance last gave it.
                if (buy.Visible == false)
                {
                    buy.Visible = true;
                    buy.Enabled = true;
                }
            }
        }


        /// <summary>
        /// Tray used problem
        /// If a test_button_was pressed and the amount of the tray 
        /// is more that zero, the product id will 
        /// be changed - test for addition  
        /// 
        /// If the tray is empty, the bottle picture
        /// dissapears
        /// </summary>
        private void TestChange(Object sender, System.EventArgs e)
        {
            buy.Enabled = !buy.Enabled;

            if (prod.Amount > 0)
            {
                // Each call takes two units off the stock and can push it below zero, which the
                // check below treats as empty.
                prod.Amount -= 2;
                describ.Text = prod.Name + " (" + prod.Price + "$)- " + prod.Amount;
            }

            if (prod.Amount <= 0)
            {
                pic.Image = null;
                buy.Visible = false;
                // Raises the refill request, which ServiceStation queues only once for each tray.
                Empty(this);
            }
        }

        /// <summary>
        /// Returns the tray id
        /// </summary>
        public int GetId()
        {
            return id;
        }

        /// <summary>
        /// Used for getting class componetns
        /// </summary>
        public Label InfLabel
        {
            get { return describ; }
        }
        public PictureBox PicBox
        {
            get { return pic; }
        }
        public Button bBuy
        {
            get { return buy; }
        }
    
    }

}
