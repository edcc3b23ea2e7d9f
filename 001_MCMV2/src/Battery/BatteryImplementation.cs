/*
 * Reads the Android battery state on demand and maps it to the two enums declared below. Each
 * property getter builds an IntentFilter for ACTION_BATTERY_CHANGED and calls RegisterReceiver
 * with a null receiver, which returns the last sticky battery broadcast as an Intent without
 * registering a receiver. The getter then reads extras from that Intent. No state is kept between
 * calls, so every property read queries the system again, and the getters can be called in any
 * order.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;

namespace Battery
{
    public class BatteryImplementation
    {
        public BatteryImplementation()
        {
        }

        /// <summary>
        /// Percentage of charge, computed from the level and scale extras of the sticky broadcast
        /// and rounded down. The surrounding catch rethrows any exception unchanged.
        /// </summary>
        public int RemainingChargePercent 
        { 
            get
            {
                try
                {
                    using (var iFilter = new IntentFilter(Intent.ActionBatteryChanged))
                    using (var battery = Application.Context.RegisterReceiver(null, iFilter))
                    {
                        var level = battery.GetIntExtra(BatteryManager.ExtraLevel, -1);
                        var scale = battery.GetIntExtra(BatteryManager.ExtraScale, -1);

                        // Multiplying by 100D makes the division floating point before Floor is
                        // applied. For example, level 57 with scale 100 gives 57, and level 1 with
                        // scale 3 gives 33.33, which becomes 33.
                        return (int)System.Math.Floor((level * 100D) / scale);
                    }
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Reduces the broadcast's plug and status extras to the local BatteryStatus.
        /// </summary>
        public BatteryStatus Status
        {
            get
            {
                try
                {
                    using (var iFilter = new IntentFilter(Intent.ActionBatteryChanged))
                    using (var battery = Application.Context.RegisterReceiver(null, iFilter))
                    {
                        var status = battery.GetIntExtra(BatteryManager.ExtraStatus, -1);

                        // how are we charging?
                        var chargePlug = (BatteryPlugged)battery.GetIntExtra(BatteryManager.ExtraPlugged, -1);
                        var usbCharge = chargePlug == BatteryPlugged.Usb;
                        var acCharge = chargePlug == BatteryPlugged.Ac;
                        var wirelessCharge = chargePlug == BatteryPlugged.Wireless;

                        // A USB, AC or wireless plug takes precedence over the status extra. A
                        // plugged device whose status extra says Full still returns Charging, so
                        // Full is only returned when none of these plugs is reported.
                        if (usbCharge || acCharge || wirelessCharge)
                        {
                            return BatteryStatus.Charging;
                        }

                        // Android status values without a case here, including Android's own
                        // Unknown, fall through to BatteryStatus.Unknown.
                        switch (status)
                        {
                            case (int)Android.OS.BatteryStatus.Charging: return BatteryStatus.Charging;
                            case (int)Android.OS.BatteryStatus.Discharging: return BatteryStatus.Discharging;
                            case (int)Android.OS.BatteryStatus.Full: return BatteryStatus.Full;
                            case (int)Android.OS.BatteryStatus.NotCharging: return BatteryStatus.NotCharging;
                            default: return BatteryStatus.Unknown;
                        }
                    }
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Reports which plug is feeding the device. When no USB, AC or wireless plug is reported,
        /// including the -1 default used when the extra is absent, the result is Battery.
        /// </summary>
        public PowerSource PowerSource
        {
            get
            {
                try
                {
                    using (var iFilter = new IntentFilter(Intent.ActionBatteryChanged))
                    using (var battery = Application.Context.RegisterReceiver(null, iFilter))
                    {
                        // how are we charging?
                        var chargePlug = (BatteryPlugged)battery.GetIntExtra(BatteryManager.ExtraPlugged, -1);
                        var usbCharge = chargePlug == BatteryPlugged.Usb;
                        var acCharge = chargePlug == BatteryPlugged.Ac;
                        var wirelessCharge = chargePlug == BatteryPlugged.Wireless;
                        if (!usbCharge && !acCharge && !wirelessCharge)
                        {
                            return PowerSource.Battery;
                        }

                        if (usbCharge)
                            return PowerSource.Usb;

                        if (acCharge)
                            return PowerSource.Ac;

                        if (wirelessCharge)
                            return PowerSource.Wireless;
                        
                        return PowerSource.Other;
                    }
                }
                catch
                {
                    throw;
                }
            }
        }
    }

    #region Enum

    public enum BatteryStatus
    {
        Charging,
        Discharging,
        Full,
        NotCharging,
        Unknown,
    }

    public enum PowerSource
    {
        Battery,
        Ac,
        Usb,
        Wireless,
        Other,
    }

    #endregion // Enum
}
