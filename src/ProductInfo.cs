/*
 * Carries a product's picture, name, price and stock count as read-only values, used to pass a
 * catalogue entry into a Product or to take a snapshot out of one.
 */
using System.Drawing;

namespace Vending_Machine
{
    class ProductInfo
    {
        string name;
        double price;
        int amount;

        /// <summary>
        /// Held by reference, so the Image is shared with the Product that created or receives this
        /// snapshot.
        /// </summary>
        Image appearance;

        public ProductInfo(Image _appearance, string _name, double _price, int _amount)
        {
            name = _name;
            price = _price;
            appearance = _appearance;
            amount = _amount;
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
        }
        public Image Appearance
        {
            get
            {
                return appearance;
            }
        }
    }
}
