/*
 * Static front for BatteryImplementation that decides whether the device has enough power to keep
 * working. Every property read goes through one shared static BatteryImplementation, which queries
 * the system afresh each time.
 */
using TALLEDOR.WRTL;

namespace Battery
{
    public class BatteryInterface
    {
        public static int LIMIT_WORKING_PERCENTAGE_BATTERY = 30;

        static BatteryImplementation Battery = new BatteryImplementation();

        public BatteryInterface()
        {
        }

        /// <summary>
        /// True whenever Status returns Charging, which covers any USB, AC or wireless plug as well
        /// as a Charging status extra.
        /// </summary>
        public static bool IsDeviceBatteryPlugged
        {
            get             
            {
                if (Battery.Status == BatteryStatus.Charging) 
                    return true;
                else 
                    return false;
            }
        }

        public static int DeviceBatteryPercentageLeft
        {
            get             
            {
                return Battery.RemainingChargePercent;
            }
        }

        public static bool IsOkToWorking
        {
            get
            {
                bool R;
                // False only when the device is not charging and the charge is strictly below the
                // limit. For example, 25% unplugged gives false, 25% plugged gives true, and
                // exactly 30% unplugged gives true.
                if (!IsDeviceBatteryPlugged && DeviceBatteryPercentageLeft < LIMIT_WORKING_PERCENTAGE_BATTERY)
                    R = false;
                else
                    R = true;

                WTrace.LOG("BATTERY INTERFACE",
                    "Device IsOkToWorking = " + R.ToString() +
                    " || IsDeviceBatteryPlugged = " + IsDeviceBatteryPlugged.ToString() +
                    " || RemainingChargePercent = " + DeviceBatteryPercentageLeft.ToString() +
                    " Battery Status = " + Battery.Status.ToString() +
                    " || Battery PowerSource = " + Battery.PowerSource.ToString());

                return R;
            }
        }
    }
}
