//tabs=4
// --------------------------------------------------------------------------------
//
// ASCOM Telescope driver for AscomUsbio
//
// Description:	Relay Shield with USB-IO 
//
// Implements:	ASCOM Telescope interface version: 3.0.0
//
// --------------------------------------------------------------------------------
//
//

// This is used to define code in the template that is specific to one class implementation
// unused code canbe deleted and this definition removed.
#define Telescope

using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

using ASCOM;
using ASCOM.DeviceInterface;
using com.bridenia.IO.USBIOV2;

namespace ASCOM.USBIO
{
    /// <summary>
    /// The driver that an ASCOM client loads. It guides the mount by driving one relay of the
    /// USB-IO for each direction: a cleared bit drives its relay, 0x0f turns all of them off.
    /// </summary>
    [ComVisible(true)]
    [Guid("cf672520-dfb5-4bca-97fe-05956f063d5a")]
    [ProgId("ASCOM.USBIO.Telescope")]
    [ClassInterface(ClassInterfaceType.None)]
    public class Telescope : ITelescopeV3
    {
        const int USBIO_ALL_OFF = 0x0f;

        // Shared with SetupDialogForm, which shows and edits them.
        internal static string usbIoName;
        internal static int usbIoVersion;
        internal static int usbioRaPlusNum;
        internal static int usbioRaMinusNum;
        internal static int usbioDecPlusNum;
        internal static int usbioDecMinusNum;
        internal static bool isActiveHigh;
        internal static bool canUse;

        private USBIOv2 usbio;
        private bool connectedState;

        /// <summary>
        /// Loads the saved settings and looks for a board. isActiveHigh is handed to the board only
        /// here, so a change to it takes effect at the next start.
        /// </summary>
        public Telescope()
        {
            usbioRaPlusNum = Properties.Settings.Default.UsbIoRaPlusNum;
            usbioRaMinusNum = Properties.Settings.Default.UsbIoRaMinusNum;
            usbioDecPlusNum = Properties.Settings.Default.UsbIoDecPlusNum;
            usbioDecMinusNum = Properties.Settings.Default.UsbIoDecMinusNum;
            isActiveHigh = Properties.Settings.Default.IsActiveHigh;

            usbio = new USBIOv2();
            usbio.init(isActiveHigh);
            canUse = usbio.CanUse;
            usbIoName = usbio.UsbioName;
            usbIoVersion = usbio.UsbioVersion;
        }

        public void SetupDialog()
        {
            using (SetupDialogForm F = new SetupDialogForm())
            {
                if (F.ShowDialog() == DialogResult.OK)
                {
                    Properties.Settings.Default.UsbIoRaPlusNum = usbioRaPlusNum;
                    Properties.Settings.Default.UsbIoRaMinusNum = usbioRaMinusNum;
                    Properties.Settings.Default.UsbIoDecPlusNum = usbioDecPlusNum;
                    Properties.Settings.Default.UsbIoDecMinusNum = usbioDecMinusNum;
                    Properties.Settings.Default.IsActiveHigh = isActiveHigh;
                    Properties.Settings.Default.Save();
                }
            }
        }

        public bool Connected
        {
            get { return connectedState; }
            set
            {
                if (value && !canUse)
                {
                    throw new NotConnectedException("No USB-IO was found");
                }
                connectedState = value;
            }
        }

        /// <summary>
        /// Drives the relay of the direction for Duration ms, with the bits that the setup
        /// dialog's TEST buttons drive: north DEC plus, south DEC minus, east RA minus, west RA plus.
        /// </summary>
        public void PulseGuide(GuideDirections Direction, int Duration)
        {
            if (!connectedState)
            {
                throw new NotConnectedException("PulseGuide");
            }
            int[] bits = { usbioDecPlusNum, usbioDecMinusNum, usbioRaMinusNum, usbioRaPlusNum };
            write((byte)(USBIO_ALL_OFF - (1 << bits[(int)Direction])));
            Thread.Sleep(Duration);
            write(USBIO_ALL_OFF);
        }

        /// <summary>
        /// A failed write is retried once, as in the setup dialog.
        /// </summary>
        private static void write(byte value)
        {
            if (!USBIOv2.usbOut(1, value) && !USBIOv2.usbOut(1, value))
            {
                throw new NotConnectedException("USB-IO Write Error Occured");
            }
        }

        public IAxisRates AxisRates(TelescopeAxes Axis)
        {
            return new AxisRates(Axis);
        }

        public ITrackingRates TrackingRates
        {
            get { return new TrackingRates(); }
        }

        public void Dispose()
        {
            usbio.Dispose();
        }
    }

    /// <summary>
    /// Minimum and maximum of one axis rate, handed out through AxisRates. Both setters accept any
    /// value without checking their order.
    /// </summary>
    [ComVisible(true)]
    [Guid("04e1f3fc-643c-45ad-8713-7eddc1749e5e")]
    [ClassInterface(ClassInterfaceType.None)]
    public class Rate : IRate
    {
        private double maximum;

        private double minimum;

        #region Rate Constructor
        internal Rate(double minimum, double maximum)
        {
            this.maximum = maximum;
            this.minimum = minimum;
        }
        #endregion

        public void Dispose()
        {
        }

        #region IRate Members

        public double Maximum
        {
            get { return maximum; }
            set { maximum = value; }
        }

        public double Minimum
        {
            get { return minimum; }
            set { minimum = value; }
        }

        #endregion
    }

    [ComVisible(true)]
    [Guid("2df7354f-ce2d-418f-80ae-ed7a597c7744")]
    [ClassInterface(ClassInterfaceType.None)]
    public class AxisRates : IAxisRates, IEnumerable
    {
        private TelescopeAxes axis;
        private readonly Rate[] rates;

        #region AxisRates Constructor
        /// <summary>
        /// Every listed axis gets an empty array, so Count is 0 and clients are offered no axis
        /// rates. An axis outside the three cases leaves rates null, and Count or enumeration then
        /// throws.
        /// </summary>
        internal AxisRates(TelescopeAxes axis)
        {
            this.axis = axis;
            switch (axis) {
                case TelescopeAxes.axisPrimary:
                    rates = new Rate[0];
                    break;
                case TelescopeAxes.axisSecondary:
                    rates = new Rate[0];
                    break;
                case TelescopeAxes.axisTertiary:
                    rates = new Rate[0];
                    break;
            }
        }
        #endregion

        #region ICollection Members

        public int Count
        {
            get { return rates.Length; }
        }

        public void Dispose()
        {
        }

        #endregion

        #region IEnumerable Members

        public IEnumerator GetEnumerator()
        {
            return rates.GetEnumerator();
        }

        #endregion

        #region IAxisRates Members

        public IRate this[int index]
        {
            // Clients index from 1, so index 1 reads element 0. With the empty arrays any index
            // throws.
            get { return rates[index - 1]; } // 1 based
        }
        #endregion
    }

    [ComVisible(true)]
    [Guid("9a550b3b-c3a9-4557-a9d6-516b7b5f35d3")]
    [ClassInterface(ClassInterfaceType.None)]
    public class TrackingRates : ITrackingRates, IEnumerable
    {
        private readonly DriveRates[] trackingRates;

        #region TrackingRates Constructor
        /// <summary>
        /// Sidereal is the only tracking rate, so Count is 1 and enumeration yields just
        /// driveSidereal.
        /// </summary>
        internal TrackingRates()
        {
            this.trackingRates = new[] {
                DriveRates.driveSidereal,
            };
        }
        #endregion

        #region ICollection Members

        public int Count
        {
            get { return this.trackingRates.Length; }
        }

        #endregion

        #region IEnumerable Members

        public IEnumerator GetEnumerator()
        {
            return this.trackingRates.GetEnumerator();
        }

        #endregion

        public void Dispose()
        {
        }

        #region ITrackingRates Members
        public DriveRates this[int index]
        {
            get {
                // Index 1 returns driveSidereal, while 0 or 2 throws IndexOutOfRangeException.
                return this.trackingRates[index - 1]; // 1 based
            }
        }
        #endregion
    }
}
