// Stand-in for UsbLibrary, the USB HID component that USBIOv2 calls, together with the USB-IO
// board that it reaches. The board that is plugged in is named by the environment variable
// USBIO_DEVICE as VID:PID in hex (1352:0120 is a USB-IO2.0); unset, none is found. SendData prints
// each output report to standard output as one line of hex, in place of sending it to the board.
using System;

namespace UsbLibrary
{
    public class SpecifiedDevice
    {
        public static SpecifiedDevice FindSpecifiedDevice(int vid, int pid)
        {
            string plugged = Environment.GetEnvironmentVariable("USBIO_DEVICE");
            if (string.IsNullOrEmpty(plugged))
            {
                return null;
            }
            string[] ids = plugged.Split(':');
            if (Convert.ToInt32(ids[0], 16) == vid && Convert.ToInt32(ids[1], 16) == pid)
            {
                return new SpecifiedDevice();
            }
            return null;
        }

        public void SendData(byte[] data)
        {
            Console.WriteLine(BitConverter.ToString(data).Replace('-', ' '));
        }

        public void Dispose()
        {
        }
    }
}
