// Stand-in for the ASCOM client program that loads the driver: creates the Telescope as an
// ITelescopeV3 and does the client's part of one job.
//   Example.exe setup
//   Example.exe rates
//   Example.exe guide <north|south|east|west> <ms>
using System;
using ASCOM.DeviceInterface;

namespace Example
{
    static class Program
    {
        static int Main(string[] args)
        {
            // Created outside the try, so an exception from the constructor is neither caught nor
            // followed by Dispose.
            ITelescopeV3 telescope = new ASCOM.USBIO.Telescope();
            try
            {
                switch (args.Length > 0 ? args[0] : "")
                {
                    case "setup":
                        telescope.SetupDialog();
                        return 0;
                    case "rates":
                        foreach (DriveRates rate in telescope.TrackingRates)
                        {
                            Console.WriteLine("tracking rate: " + rate);
                        }
                        foreach (TelescopeAxes axis in Enum.GetValues(typeof(TelescopeAxes)))
                        {
                            Console.WriteLine(axis + " axis rates: " + telescope.AxisRates(axis).Count);
                        }
                        return 0;
                    case "guide":
                        // ignoreCase accepts any casing of north to west. A missing or bad
                        // argument throws an exception that the catch below does not handle.
                        GuideDirections direction = (GuideDirections)Enum.Parse(typeof(GuideDirections), "guide" + args[1], true);
                        telescope.Connected = true;
                        telescope.PulseGuide(direction, int.Parse(args[2]));
                        telescope.Connected = false;
                        return 0;
                    default:
                        Console.Error.WriteLine("usage: Example.exe setup | rates | guide <north|south|east|west> <ms>");
                        return 2;
                }
            }
            catch (ASCOM.NotConnectedException e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
            finally
            {
                telescope.Dispose();
            }
        }
    }
}
