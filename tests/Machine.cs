/*
 * Drives one VendingMachine form in tests: the form is shown on construction, its non-public
 * fields are read by reflection, and clicks and key presses are raised by invoking Control's
 * protected handlers, so the form's own event code runs without a user. Dispose closes the shared
 * money dialog, any opened secret room and the form.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Vending_Machine.Tests
{
    /// <summary>
    /// A VendingMachine shown as Program starts it, its parts reached through the form's own
    /// fields, and clicked or keyed as a user would.
    /// </summary>
    class Machine : IDisposable
    {
        /// <summary>
        /// Covers public and non-public, instance and static members, so Get and Raise can reach
        /// private fields and protected methods alike.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public readonly VendingMachine Form = new VendingMachine();

        public Machine() { Form.Show(); }

        public Tray[] Trays { get { return Get<Tray[]>(Form, "trays"); } }
        public MoneyReciever Reciever { get { return Get<MoneyReciever>(Form, "reciever"); } }
        public string Display { get { return Get<Display>(Form, "display1").Text; } }
        public SecretRoom Room { get { return Get<SecretRoom>(Form, "sr"); } }
        public PictureBox Drop { get { return Get<PictureBox>(Form, "drop"); } }

        public static T Get<T>(object o, string field)
        {
            // Passing a Type reads a static field of that type; the Type object is then handed to
            // GetValue, which ignores it for static fields. A misspelt field name makes GetField
            // return null, and the call throws.
            Type t = o as Type ?? o.GetType();
            return (T)t.GetField(field, Any).GetValue(o);
        }

        public static void Click(Control c) { Raise(c, "OnClick", EventArgs.Empty); }

        public static void Raise(Control c, string method, EventArgs e)
        {
            // The method is invoked on c itself, so the override in c's class runs, along with
            // every handler attached to the event.
            typeof(Control).GetMethod(method, Any).Invoke(c, new object[] { e });
        }

        /// <summary>Clicks the coin slot, then the named buttons of the money dialog.</summary>
        public void Insert(params string[] buttons)
        {
            Click(Reciever.PbCoin);
            foreach (string b in buttons) Click(Get<Button>(MoneyDialog.GetForm, b));
        }

        public void Buy(int tray) { Click(Trays[tray].bBuy); }

        public void Key(char c) { Raise(Form, "OnKeyPress", new KeyPressEventArgs(c)); }

        public int Stock(int tray) { return Get<Product>(Trays[tray], "product").Amount; }

        /// <summary>
        /// Compares references, so a bulb counts as lit only while it shows the very Image object
        /// held in its Im_on field.
        /// </summary>
        public static bool Lit(Bulb b) { return b.Appearance.Image == Get<Image>(b, "Im_on"); }

        /// <summary>
        /// The image is looked up by field name on the money receiver, such as change_on or
        /// change_off.
        /// </summary>
        public bool Shows(PictureBox pb, string image) { return pb.Image == Get<Image>(Reciever, image); }

        public void Dispose()
        {
            MoneyDialog.GetForm.Dispose();
            // Room stays null until the keyhole has opened a secret room.
            if (Room != null) Room.Dispose();
            Form.Dispose();
        }
    }
}
