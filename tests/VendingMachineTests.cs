/*
 * Tests each use of the vending machine through a Machine wrapper, which opens a fresh main form
 * per test and acts on it by clicks, key presses and coin buttons. Each test checks the display
 * text, tray bulbs, stock, takings and images that result. Two log files and the ServiceStation
 * queue are static or on disk and outlive a single form. Tests that read them delete the file or
 * clear the queue first, so only lines written by that test are counted.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Vending_Machine.Tests
{
    /// <summary>One test for each use of the machine, each started from the main window.</summary>
    public class VendingMachineTests
    {
        static string LastLine(string file) { return File.ReadLines(file).Last(); }

        /// <summary>
        /// The queue is a static field, so it is read through typeof(ServiceStation), and it keeps
        /// whatever earlier tests queued.
        /// </summary>
        static Queue<Tray> Queued { get { return Machine.Get<Queue<Tray>>(typeof(ServiceStation), "trays"); } }

        static void OpenRoom(Machine m)
        {
            // The keyhole opens the room only in admin mode, so 'a' must be pressed before the
            // click.
            m.Key('a');
            Machine.Click(Machine.Get<PictureBox>(m.Form, "keyhole"));
        }

        [Fact]
        public void Start_ShowsFiveTraysAndZeroBalance()
        {
            using (var m = new Machine())
            {
                // Prices show as the balance does, without trailing zeros, as in $1.5 and $3.
                Assert.Equal(new[] { "Chips: $4.85", "Water: $1.5", "Soda: $3", "Candy: $4.25", "Gum: $2" },
                    m.Trays.Select(t => t.InfLabel.Text));
                Assert.All(m.Trays, t => Assert.Equal("><", t.bBuy.Text));
                Assert.All(m.Trays, t => Assert.False(Machine.Lit(t.bulbRed) || Machine.Lit(t.bulbGreen)));
                Assert.Equal("0$", m.Display);
                Assert.Equal("RETURN MONEY", m.Reciever.bReturn.Text);
            }
        }

        [Fact]
        public void InsertMoney_BothSlotsShareOneDialogAndLightAffordableTrays()
        {
            using (var m = new Machine())
            {
                Machine.Click(m.Reciever.PbBanknot);
                // The banknote slot opens the same MoneyDialog form that Insert uses for coins, so
                // $1 here plus 50c there gives 1.5.
                Machine.Click(Machine.Get<Button>(MoneyDialog.GetForm, "b1d"));
                m.Insert("b50c");
                Assert.Equal("1.5$", m.Display);
                // With 1.5 held, only Water at $1.5 is affordable, so a price equal to the balance
                // lights its tray.
                Assert.Equal(new[] { false, true, false, false, false }, m.Trays.Select(t => Machine.Lit(t.bulbGreen)));
            }
        }

        [Fact]
        public void Balance_IsRoundedToCentsAndAPriceEqualToItLightsTheTray()
        {
            using (var m = new Machine())
            {
                // Unrounded, these coins add up to 2.9999999999999996 after the last 5c.
                m.Insert("b5c", "b5c", "b5c", "b25c", "b50c", "b1d", "b1d", "b5c");
                Assert.False(Machine.Lit(m.Trays[2].bulbGreen));
                // The next 5c brings the total to 300 cents, and the display must read exactly 3$.
                m.Insert("b5c");
                Assert.Equal("3$", m.Display);
                Assert.True(Machine.Lit(m.Trays[2].bulbGreen));
                Assert.False(Machine.Lit(m.Trays[3].bulbGreen));
            }
        }

        [Fact]
        public void Buy_TakesPriceWithEnoughBalanceAndNothingWithout()
        {
            using (var m = new Machine())
            {
                m.Insert("b5d");
                // 5 - 4.85 leaves 0.15, which is kept as the balance while 4.85 moves to the
                // form's Cash.
                m.Buy(0);
                Assert.Equal("0.15$", m.Display);
                Assert.Equal(4.85, m.Form.Cash);
                Assert.Equal(1, m.Stock(0));
                Assert.Same(Machine.Get<Image>(m.Form, "drop_on"), m.Drop.Image);

                // Water costs 1.5 against 0.15 held, so balance, Cash and Water stock must all
                // stay as they were.
                m.Buy(1);
                Assert.Equal("0.15$", m.Display);
                Assert.Equal(4.85, m.Form.Cash);
                Assert.Equal(3, m.Stock(1));
            }
        }

        [Fact]
        public void SellOut_ShowsEmptyTrayRefusesSalesAndRequestsRefillOnce()
        {
            // File.Delete does nothing when the file is absent, so the log can be cleared before
            // every run.
            File.Delete("station_log.txt");
            using (var m = new Machine())
            {
                Tray chips = m.Trays[0];
                m.Insert("b10d");
                // Two chips cost 9.70 from 10, leaving 0.30; the third Buy finds the tray empty
                // and must change nothing.
                m.Buy(0);
                m.Buy(0);
                m.Buy(0);
                Assert.Equal(0, m.Stock(0));
                Assert.Equal("0.3$", m.Display);
                Assert.True(Machine.Lit(chips.bulbRed));
                Assert.Same(Machine.Get<Image>(chips, "empty_img"), chips.PicBox.Image);
                // With 10.3 held, chips would be affordable, yet the empty tray keeps its green
                // bulb off.
                m.Insert("b10d");
                Assert.False(Machine.Lit(chips.bulbGreen));
                Assert.StartsWith("Refill request for tray: 0, Product: Chips, Date: ", LastLine("station_log.txt"));
                // Only one refill request is logged and queued, even though Buy was pressed again
                // on the empty tray.
                Assert.Single(File.ReadLines("station_log.txt"));
                Assert.Equal(1, Queued.Count(t => t == chips));
            }
        }

        [Fact]
        public void ReturnMoney_ClearsBalanceAndLightsChangeOnlyWhenMoneyWasHeld()
        {
            using (var m = new Machine())
            {
                m.Insert("b5d");
                Machine.Click(m.Reciever.bReturn);
                Assert.Equal("0$", m.Display);
                Assert.All(m.Trays, t => Assert.False(Machine.Lit(t.bulbGreen)));
                // Returning a non-zero balance lights the change port until it is clicked.
                Assert.True(m.Shows(m.Reciever.PbChange, "change_on"));

                Machine.Click(m.Reciever.PbChange);
                Assert.True(m.Shows(m.Reciever.PbChange, "change_off"));
                // With nothing held, returning money must leave the change light off.
                Machine.Click(m.Reciever.bReturn);
                Assert.True(m.Shows(m.Reciever.PbChange, "change_off"));
            }
        }

        [Fact]
        public void TakeProduct_TurnsDropPortOff()
        {
            using (var m = new Machine())
            {
                m.Insert("b5d");
                m.Buy(1);
                Machine.Click(m.Drop);
                Assert.Same(Machine.Get<Image>(m.Form, "drop_off"), m.Drop.Image);
            }
        }

        [Fact]
        public void AdminMode_TogglesWithA()
        {
            using (var m = new Machine())
            {
                var label = Machine.Get<Label>(m.Form, "lAccess");
                m.Key('a');
                Assert.Equal("ADMIN", label.Text);
                m.Key('a');
                Assert.Equal("", label.Text);
            }
        }

        [Fact]
        public void SecretRoom_OpensOnceInAdminModeWithHeldMoney()
        {
            File.Delete("VM_log.txt");
            using (var m = new Machine())
            {
                var keyhole = Machine.Get<PictureBox>(m.Form, "keyhole");
                m.Insert("b1d");
                // Outside admin mode the keyhole does nothing, so no room is created.
                Machine.Click(keyhole);
                Assert.Null(m.Room);

                OpenRoom(m);
                SecretRoom room = m.Room;
                // A second click while the room is open reuses the same form, and no second one is
                // made.
                Machine.Click(keyhole);
                Assert.Same(room, m.Room);
                Assert.Single(Application.OpenForms.OfType<SecretRoom>());
                // Opening the room moves the 1$ held in the receiver into Cash and resets cur_sum
                // to 0.
                Assert.Equal(1, m.Form.Cash);
                Assert.Equal(0, m.Reciever.cur_sum);
                Assert.StartsWith("Secret room accessed at ", LastLine("VM_log.txt"));
                Assert.Single(File.ReadLines("VM_log.txt"));
                Assert.Equal("Money hold: 1$", Machine.Get<Label>(room, "lMoney").Text);
                Assert.Contains(room.Controls.OfType<TextBox>(), b => b.Text == "CONTENT: 1$");
            }
        }

        [Fact]
        public void ExtractCash_LogsAndEmptiesTakingsFromButtonAndHand()
        {
            File.Delete("VM_log.txt");
            using (var m = new Machine())
            {
                m.Insert("b5d");
                m.Buy(0);
                // Cash holds 4.85 from the sale, and opening the room adds the 0.15 still held, so
                // 5$ is extracted.
                OpenRoom(m);
                Machine.Click(Machine.Get<Button>(m.Room, "bExtr"));
                Assert.StartsWith("Money extracted (5$) at ", LastLine("VM_log.txt"));
                Assert.Equal(0, m.Form.Cash);
                // After extraction the label uses two decimals, unlike the display.
                Assert.Equal("Money hold: 0.00$", Machine.Get<Label>(m.Room, "lMoney").Text);

                m.Form.Cash = 2;
                // The picFull picture extracts the cash just as the bExtr button does, here the 2
                // set directly.
                Machine.Click(Machine.Get<PictureBox>(m.Room, "picFull"));
                Assert.StartsWith("Money extracted (2$) at ", LastLine("VM_log.txt"));
                Assert.Equal(0, m.Form.Cash);
            }
        }

        [Fact]
        public void RefillFromSecretRoom_RestocksSoldOutTray()
        {
            using (var m = new Machine())
            {
                Tray chips = m.Trays[0];
                m.Insert("b10d");
                m.Buy(0);
                m.Buy(0);
                OpenRoom(m);
                // udId picks tray 0 (Chips) and udAmount the number of items put back.
                Machine.Get<NumericUpDown>(m.Room, "udId").Value = 0;
                Machine.Get<NumericUpDown>(m.Room, "udAmount").Value = 3;
                Machine.Click(Machine.Get<Button>(m.Room, "bRefill"));
                Assert.Equal(3, m.Stock(0));
                Assert.NotSame(Machine.Get<Image>(chips, "empty_img"), chips.PicBox.Image);
                Assert.False(Machine.Lit(chips.bulbRed));
            }
        }

        [Fact]
        public void ServiceStationRefill_RestocksFirstQueuedTrayFromInventoryOnce()
        {
            // The static queue is emptied first, so Refill takes chips and no tray left by an
            // earlier test.
            Queued.Clear();
            using (var m = new Machine())
            {
                Tray chips = m.Trays[0];
                m.Insert("b10d");
                m.Buy(0);
                m.Buy(0);
                ServiceStation.Requst(chips);
                // The first Refill restocks the emptied chips tray to 6 items and clears its red
                // bulb.
                ServiceStation.Refill();
                Assert.Equal(6, m.Stock(0));
                Assert.False(Machine.Lit(chips.bulbRed));
                // The queued entry has been used up, so a second Refill must leave the stock at 6.
                ServiceStation.Refill();
                Assert.Equal(6, m.Stock(0));
            }
        }

        [Fact]
        public void RecieverLights_BlinkOnTheFormTimer()
        {
            using (var m = new Machine())
            {
                var seen = new HashSet<Image>();
                DateTime end = DateTime.Now.AddSeconds(3);
                // Stops after 3 seconds or as soon as two different images have been seen.
                while (DateTime.Now < end && seen.Count < 2)
                {
                    // The test thread runs no message loop, so DoEvents is what lets the form's
                    // timer tick and swap the banknote image.
                    Application.DoEvents();
                    seen.Add(m.Reciever.PbBanknot.Image);
                }
                Assert.Contains(Machine.Get<Image>(m.Reciever, "on"), seen);
                Assert.Contains(Machine.Get<Image>(m.Reciever, "off"), seen);
            }
        }
    }
}
