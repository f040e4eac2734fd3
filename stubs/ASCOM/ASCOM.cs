// Stand-in for the ASCOM Platform, the host that loads this driver: only the members that the
// driver implements or calls. The real SettingsProvider keeps the settings in the ASCOM Profile;
// this one derives from LocalFileSettingsProvider, which keeps them in the user's user.config.
using System;
using System.Collections;

namespace ASCOM.DeviceInterface
{
    public enum TelescopeAxes
    {
        axisPrimary,
        axisSecondary,
        axisTertiary
    }

    public enum DriveRates
    {
        driveSidereal
    }

    public enum GuideDirections
    {
        guideNorth = 0,
        guideSouth = 1,
        guideEast = 2,
        guideWest = 3
    }

    public interface IRate
    {
        double Maximum { get; set; }
        double Minimum { get; set; }
        void Dispose();
    }

    public interface IAxisRates
    {
        int Count { get; }
        IRate this[int index] { get; }
        IEnumerator GetEnumerator();
        void Dispose();
    }

    public interface ITrackingRates
    {
        int Count { get; }
        DriveRates this[int index] { get; }
        IEnumerator GetEnumerator();
        void Dispose();
    }

    public interface ITelescopeV3
    {
        bool Connected { get; set; }
        void SetupDialog();
        void PulseGuide(GuideDirections Direction, int Duration);
        IAxisRates AxisRates(TelescopeAxes Axis);
        ITrackingRates TrackingRates { get; }
        void Dispose();
    }
}

namespace ASCOM
{
    public class NotConnectedException : Exception
    {
        public NotConnectedException(string message) : base(message)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class DeviceIdAttribute : Attribute
    {
        public DeviceIdAttribute(string deviceId)
        {
        }

        public string DeviceName { get; set; }
    }

    public class SettingsProvider : System.Configuration.LocalFileSettingsProvider
    {
    }
}
