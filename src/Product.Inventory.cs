using System.Windows.Forms;
using System.Drawing;
namespace Vending_Machine
{
    partial class Product
    {
        private int id;

        /// <summary>
        /// Constructor
        /// Creates an object that represents the bottle id
        /// With the amount, id, price, name and the picture
        /// </summary>
        public Product(int id, int amount, double price, string name, Image image)
        {
            this.amount = amount;
            this.id = id;
            this.price = price;
            this.name = name;
            appearance = image;
        }

        /// <summary>
        /// Constructor
        /// Creates an object from the inventory info: amount and price
        /// </summary>
        public Product(int[] info)
        {
            // Inventory info is {amount, price}. Name, id and image stay unset with this
            // constructor.
            amount = info[0];
            // The price comes from an integer field, so only whole-number prices can be loaded
            // this way.
            price = info[1];
        }


        /// <summary>
        /// Get and SET properties
        /// </summary>
        public int Id { get { return id; } }
        public Image Image { get { return appearance; } }

    }
}
