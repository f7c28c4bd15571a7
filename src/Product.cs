/*
 * Holds a product's picture, name, price and stock count, and converts to and from the read-only
 * ProductInfo snapshot. ServiceStation supplies the stock catalogue by tray number and records
 * refill requests in a text log before queuing the tray. Name and Price are fixed after
 * construction, while Amount and Appearance can change as stock is sold or refilled.
 */
using System;
using System.Drawing;

namespace Vending_Machine
{
    partial class Product
    {
        /// <summary>
        /// The initializer runs before every constructor, so the constructor without an image keeps
        /// this placeholder while the others overwrite it.
        /// </summary>
        Image appearance = Image.FromFile("res/pics/prod/empty.jpeg");
        string name;
        double price;
        int amount;

        public Product(Image _appearance, string _name, double _price, int _amount)
        {
            appearance = _appearance;
            price = _price;
            name = _name;
            amount = _amount;
        }

        public Product(string _name, double _price, int _amount)
        {
            price = _price;
            name = _name;
            amount = _amount;
        }

        public Product(ProductInfo pr_inf)
        {
            price = pr_inf.Price;
            name = pr_inf.Name;
            appearance = pr_inf.Appearance;
            amount = pr_inf.Amount;
        }

        /// <summary>
        /// Returns a new snapshot that carries the same Image reference, not a copy of the picture.
        /// </summary>
        public ProductInfo GetInfo()
        {
            return new ProductInfo(appearance, name, price, amount);
        }
        public Image Appearance
        {
            get
            {
                return appearance;
            }

            set
            {
                appearance = value;
            }
        }
        public string Name
        {
            get
            {
                return name;
            }
        }
        public double Price
        {
            get
            {
                return price;
            }
        }
        public int Amount
        {
            get
            {
                return amount;
            }

            set
            {
                amount = value;
            }
        }
    }

    static partial class ServiceStation
    {
        /// <summary>
        /// Trays 1 to 5 each get a fixed product, e.g. tray 2 is Water at 1.50 with 3 in stock; any
        /// other number yields a ??? entry priced 0 with no stock.
        /// </summary>
        public static ProductInfo GetProductInfo(int tray_id)
        {
            switch (tray_id)
            {
                
                case 1:
                    return new ProductInfo(Image.FromFile("res/pics/prod/chips.jpeg"), "Chips", 4.85, 2);
                case 2:
                    return new ProductInfo(Image.FromFile("res/pics/prod/water.jpg"), "Water", 1.50, 3);
                case 3:
                    return new ProductInfo(Image.FromFile("res/pics/prod/sweet_drink.jpg"), "Soda", 3.00, 4);
                case 4:
                    return new ProductInfo(Image.FromFile("res/pics/prod/candy.jpg"), "Candy", 4.25, 5);
                case 5:
                    return new ProductInfo(Image.FromFile("res/pics/prod/gum.jpg"), "Gum", 2.00, 6);

                default:
                    return new ProductInfo(Image.FromFile("res/pics/prod/empty.jpeg"), "???", 0, 0);
            }
        }

        /// <summary>
        /// A line is appended to station_log.txt in the working directory on every call, but the
        /// tray is queued only if it is not already waiting.
        /// </summary>
        public static void Requst(Tray tray)
        {
            using (System.IO.StreamWriter f = new System.IO.StreamWriter("station_log.txt", true))
            {
                f.Write(string.Format("Refill request for tray: {0}, Product: {1}, Date: {2}", tray.ID, tray.ProductName, DateTime.Now.ToString()) + System.Environment.NewLine);
            }
            if (!trays.Contains(tray)) trays.Enqueue(tray);
        }
    }
}
