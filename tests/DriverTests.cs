/*
 * Runs each driver job through ITelescopeV3 as a client would and checks the HID reports that
 * UsbLibrary's SpecifiedDevice prints. The constructor saves the four bit settings and the
 * polarity, sets bits 0 to 3 active low, and sends standard output into a buffer. Dispose restores
 * all of these and saves them again. Start points USBIO_DEVICE at a board and creates a fresh
 * Telescope, and Reports splits the buffer into one report per line. Parallel runs are off because
 * every test shares Settings.Default, Console.Out and the environment variable.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ASCOM;
using ASCOM.DeviceInterface;
using ASCOM.USBIO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Each job through the driver as the example client joins it. The UsbLibrary stand-in prints
    /// each report to standard output, which the tests read back.
    /// </summary>
    public class DriverTests : IDisposable
    {
        /// <summary>
        /// VID:PID in hex; the driver names this board USB-IO2.0, version 2.
        /// </summary>
        const string USBIO2 = "1352:0120";
        readonly StringWriter reports = new StringWriter();
        readonly TextWriter stdout = Console.Out;
        /// <summary>
        /// Saved in the order RA plus, RA minus, DEC plus, DEC minus, the same order SetBits takes
        /// them.
        /// </summary>
        readonly int[] savedBits;
        readonly bool savedActiveHigh;
        ITelescopeV3 telescope;

        static ASCOM.USBIO.Properties.Settings Settings
        {
            get { return ASCOM.USBIO.Properties.Settings.Default; }
        }

        public DriverTests()
        {
            savedBits = new[] { Settings.UsbIoRaPlusNum, Settings.UsbIoRaMinusNum, Settings.UsbIoDecPlusNum, Settings.UsbIoDecMinusNum };
            savedActiveHigh = Settings.IsActiveHigh;
            SetBits(0, 1, 2, 3);
            Settings.IsActiveHigh = false;
            Console.SetOut(reports);
        }

        public void Dispose()
        {
            // A test that disposes the driver itself sets the field to null so it is not disposed
            // twice.
            if (telescope != null)
            {
                telescope.Dispose();
            }
            Console.SetOut(stdout);
            Environment.SetEnvironmentVariable("USBIO_DEVICE", null);
            SetBits(savedBits[0], savedBits[1], savedBits[2], savedBits[3]);
            Settings.IsActiveHigh = savedActiveHigh;
            // Saving here matters because the setup tests save through the dialog, and the
            // restored values would otherwise be lost from user.config.
            Settings.Save();
        }

        static void SetBits(int raPlus, int raMinus, int decPlus, int decMinus)
        {
            Settings.UsbIoRaPlusNum = raPlus;
            Settings.UsbIoRaMinusNum = raMinus;
            Settings.UsbIoDecPlusNum = decPlus;
            Settings.UsbIoDecMinusNum = decMinus;
        }

        /// <summary>
        /// The variable is set before the Telescope is created, because the tests expect board
        /// lookup and the saved settings to be read at creation. The previous driver is disposed
        /// first so it releases its board.
        /// </summary>
        ITelescopeV3 Start(string device)
        {
            if (telescope != null)
            {
                telescope.Dispose();
            }
            Environment.SetEnvironmentVariable("USBIO_DEVICE", device);
            telescope = new Telescope();
            return telescope;
        }

        string[] Reports()
        {
            // Splitting on both CR and LF and dropping empty entries keeps a CRLF line end from
            // adding blank reports.
            return reports.ToString().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>Shows the setup dialog and hands it to act once it is on screen.</summary>
        static void RunSetup(ITelescopeV3 driver, Action<Form> act)
        {
            // Declared as null first so that the lambda can refer to itself and unsubscribe.
            EventHandler onIdle = null;
            onIdle = (sender, e) =>
            {
                Form dialog = Application.OpenForms.OfType<SetupDialogForm>().FirstOrDefault();
                // The Visible check waits until the dialog is actually on screen. Unsubscribing
                // before act runs stops later idle events from running act again.
                if (dialog != null && dialog.Visible)
                {
                    Application.Idle -= onIdle;
                    act(dialog);
                }
            };
            Application.Idle += onIdle;
            driver.SetupDialog();
        }

        static void Select(Form dialog, params int[] bits)
        {
            // Each combo box's index is the bit number. The Setup_Ok test selects 3, 2, 1, 0 and
            // reads back bits 3, 2, 1, 0.
            string[] names = { "comboBoxRAPlus", "comboBoxRAMinus", "comboBoxDECPlus", "comboBoxDECMinus" };
            for (int i = 0; i < 4; i++)
            {
                ((ComboBox)dialog.Controls[names[i]]).SelectedIndex = bits[i];
            }
        }

        static void Mouse(Control button, string onEvent)
        {
            // OnMouseDown and OnMouseUp are protected, so reflection raises them as a left press
            // at 0,0 with one click.
            typeof(Control).GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(button, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
        }

        [Fact]
        public void Start_FindsTheBoardThatIsPluggedIn()
        {
            ITelescopeV3 driver = Start(USBIO2);
            Assert.Equal("USB-IO2.0", Telescope.usbIoName);
            Assert.Equal(2, Telescope.usbIoVersion);
            driver.Connected = true;
            Assert.True(driver.Connected);
        }

        [Fact]
        public void Start_WithNoBoard_CannotConnect()
        {
            ITelescopeV3 driver = Start(null);
            Assert.False(Telescope.canUse);
            // With USBIO_DEVICE unset no device is found, so connecting throws and Connected stays
            // false.
            Assert.Throws<NotConnectedException>(() => driver.Connected = true);
            Assert.False(driver.Connected);
        }

        [Fact]
        public void Guide_DrivesTheMappedBitThenAllOff()
        {
            ITelescopeV3 driver = Start(USBIO2);
            driver.Connected = true;
            driver.PulseGuide(GuideDirections.guideNorth, 10);
            driver.PulseGuide(GuideDirections.guideSouth, 10);
            driver.PulseGuide(GuideDirections.guideEast, 10);
            driver.PulseGuide(GuideDirections.guideWest, 10);

            // Each pulse sends two 65-byte reports: one with the mapped bit cleared, then one with
            // all four bits high.
            string[] sent = Reports();
            Assert.Equal(8, sent.Length);
            Assert.All(sent, report => Assert.Equal(0x41, report.Split(' ').Length));
            // north clears DEC plus (bit 2), south DEC minus (bit 3), east RA minus (bit 1), west RA plus (bit 0)
            string[] values = { "0B", "0F", "07", "0F", "0D", "0F", "0E", "0F" };
            for (int i = 0; i < sent.Length; i++)
            {
                Assert.StartsWith("00 21 02 " + values[i] + " ", sent[i]);
            }
        }

        [Fact]
        public void Guide_VersionOneBoard_GetsItsNineByteReport()
        {
            // Any VID:PID other than the USB-IO2.0 pair here is driven with the 9-byte layout.
            // Only the first and third bytes and the FF padding are checked.
            ITelescopeV3 driver = Start("0BFE:1003");
            driver.Connected = true;
            driver.PulseGuide(GuideDirections.guideNorth, 10);

            string[] sent = Reports();
            Assert.Equal(2, sent.Length);
            Assert.Matches("^00 02 0B [0-9A-F]{2} FF FF FF FF FF$", sent[0]);
            Assert.Matches("^00 02 0F [0-9A-F]{2} FF FF FF FF FF$", sent[1]);
        }

        [Fact]
        public void Guide_SavedActiveHigh_InvertsTheByteAtTheNextStart()
        {
            // Set before Start because polarity is read when the driver is created. Inverting
            // gives 0B to F4 and 0F to F0.
            Settings.IsActiveHigh = true;
            ITelescopeV3 driver = Start(USBIO2);
            driver.Connected = true;
            driver.PulseGuide(GuideDirections.guideNorth, 10);

            string[] sent = Reports();
            Assert.StartsWith("00 21 02 F4 ", sent[0]);
            Assert.StartsWith("00 21 02 F0 ", sent[1]);
        }

        [Fact]
        public void Guide_NotConnectedOrFailedWrite_Throws()
        {
            ITelescopeV3 driver = Start(USBIO2);
            Assert.Throws<NotConnectedException>(() => driver.PulseGuide(GuideDirections.guideNorth, 10));
            // A refused pulse writes nothing.
            Assert.Empty(Reports());

            // A released board fails the write and its retry.
            driver.Connected = true;
            driver.Dispose();
            Assert.Throws<NotConnectedException>(() => driver.PulseGuide(GuideDirections.guideNorth, 10));
            // The driver is already disposed, so the test's Dispose must skip it.
            telescope = null;
        }

        [Fact]
        public void Setup_OkSavesTheBitsForTheNextStart()
        {
            RunSetup(Start(USBIO2), dialog =>
            {
                Select(dialog, 3, 2, 1, 0);
                ((Button)dialog.Controls["cmdOK"]).PerformClick();
            });

            // Reload re-reads user.config, so the check sees what the OK button saved and not the
            // values held in memory.
            Settings.Reload();
            Start(USBIO2);
            Assert.Equal(new[] { 3, 2, 1, 0 }, new[] { Telescope.usbioRaPlusNum, Telescope.usbioRaMinusNum, Telescope.usbioDecPlusNum, Telescope.usbioDecMinusNum });
        }

        [Fact]
        public void Setup_RepeatedBit_IsRefusedAndNothingSaved()
        {
            // Saves the constructor's bits 0, 1, 2, 3 so that Reload below has this baseline to
            // return.
            Settings.Save();
            bool refused = false;
            EventHandler closeMessage = (sender, e) =>
            {
                // Any other visible form is taken as the refusal message. Closing it lets
                // PerformClick return.
                Form message = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is SetupDialogForm));
                if (message != null && message.Visible)
                {
                    refused = true;
                    message.Close();
                }
            };
            RunSetup(Start(USBIO2), dialog =>
            {
                Select(dialog, 0, 0, 2, 3);
                Application.Idle += closeMessage;
                ((Button)dialog.Controls["cmdOK"]).PerformClick();
                Application.Idle -= closeMessage;
            });

            Assert.True(refused);
            Settings.Reload();
            Assert.Equal(new[] { 0, 1, 2, 3 }, new[] { Settings.UsbIoRaPlusNum, Settings.UsbIoRaMinusNum, Settings.UsbIoDecPlusNum, Settings.UsbIoDecMinusNum });
        }

        [Fact]
        public void Setup_TestButton_DrivesItsBitWhileHeld()
        {
            // The dialog is built directly, but Start is still needed so that a board is found for
            // the test buttons.
            Start(USBIO2);
            using (SetupDialogForm dialog = new SetupDialogForm())
            {
                Control north = dialog.Controls["buttonTestDecPlus"];
                Mouse(north, "OnMouseDown");
                // While one test button is held, the others are disabled.
                Assert.False(dialog.Controls["buttonTestRAPlus"].Enabled);
                Mouse(north, "OnMouseUp");
                Assert.True(dialog.Controls["buttonTestRAPlus"].Enabled);
            }

            string[] sent = Reports();
            Assert.StartsWith("00 21 02 0B ", sent[0]);
            Assert.StartsWith("00 21 02 0F ", sent[1]);
        }

        [Fact]
        public void Rates_NoAxisRatesAndOnlySidereal()
        {
            ITelescopeV3 driver = Start(null);
            foreach (TelescopeAxes axis in Enum.GetValues(typeof(TelescopeAxes)))
            {
                Assert.Equal(0, driver.AxisRates(axis).Count);
            }
            ITrackingRates rates = driver.TrackingRates;
            Assert.Equal(1, rates.Count);
            // Tracking rates are indexed from 1, so index 1 holds sidereal and index 0 is out of
            // range.
            Assert.Equal(DriveRates.driveSidereal, rates[1]);
            Assert.Throws<IndexOutOfRangeException>(() => rates[0]);
        }

        [Fact]
        public void About_OpensFormAbout()
        {
            Start(null);
            using (SetupDialogForm dialog = new SetupDialogForm())
            {
                // The dialog is shown before the click, and Single then requires exactly one About
                // form to be open.
                dialog.Show();
                ((Button)dialog.Controls["buttonAbout"]).PerformClick();
                Form about = Application.OpenForms.OfType<FormAbout>().Single();
                Assert.True(about.Visible);
                about.Close();
            }
        }
    }
}
