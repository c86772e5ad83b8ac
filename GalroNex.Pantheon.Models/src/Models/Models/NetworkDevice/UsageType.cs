/*
 * Usage report views numbered from 1, and each of the first three has a Description key;
 * default(UsageType) is 0, which names no member.
 */
using System.ComponentModel;

namespace GalroNex.Pantheon.Models.Models.NetworkDevice
{
    public enum UsageType
    {
        [Description("ACCOUNT.NETWORK_DEVICES.USAGE_REPORT.DAILY_USE")]
        DailyUse = 1,
        [Description("ACCOUNT.NETWORK_DEVICES.USAGE_REPORT.RUNNING_TOTAL")]
        RunningTotal,
        [Description("ACCOUNT.NETWORK_DEVICES.USAGE_REPORT.AVERAGE_DAILY_USE")]
        AverageDailyUse,
        /// <summary>
        /// Appstream, Cbs and Vm reuse the values 1, 2 and 3, so converting one of them to text may
        /// give the name of an earlier member.
        /// </summary>
        Appstream = DailyUse,
        Cbs = RunningTotal,
        Vm = AverageDailyUse
    }
}
