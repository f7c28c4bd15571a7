/*
 * Provides one shared window of six money buttons that report an inserted amount through the
 * MoneyInput event; the instance is rebuilt only after the previous one has been disposed, such as
 * by closing it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Vending_Machine
{
    public partial class MoneyDialog : Form
    {
        public static MoneyDialog GetForm
        {
            get
            {
                if (inst == null || inst.IsDisposed) inst = new MoneyDialog();
                return inst;
            }
        }
        private static MoneyDialog inst = null;

        public event MoneyInsert MoneyInput;
        private MoneyDialog()
        {
            InitializeComponent();
            BackgroundImage = Image.FromFile("res/pics/backgrounds/gold_background.jpg");
        }
        
        /// <summary>
        /// Every button's Click is wired here, and the sender is matched by reference to map it to
        /// dollars, so 25c raises MoneyInput(0.25); nothing is raised when there are no
        /// subscribers.
        /// </summary>
        private void Input(object sender, EventArgs args)
        {
            Button but = sender as Button;
            if (MoneyInput != null)
            {
                if (but == b1d) MoneyInput(1);
                else if (but == b5d) MoneyInput(5);
                else if (but == b10d) MoneyInput(10);

                else if (but == b5c) MoneyInput(0.05);
                else if (but == b25c) MoneyInput(0.25);
                else if (but == b50c) MoneyInput(0.50);
            }
        }

    }
}
