/*
 * Creates a battery client and a smart standby client and initializes both. It then reads battery
 * 1, prints its charge threshold before and after setting it, and writes three standby settings
 * before reading them back. Failed calls are only printed, so execution continues past them.
 */
using System;

// Reads the battery and smart standby settings and changes a few, as a caller of both
// libraries does. On the stand-ins, RPC_STANDIN_STATE names the machine's state (see README).
var power = new ThinkPowerClient.RpcClient();
var standby = new SmartStandbyClient.RpcClient();

// Initialization treats a zero result as failure, the reverse of Check, where zero means success.
if (power.ClientInitialize() == 0)
    Console.WriteLine("ClientInitialize failed");
if (standby.SmartStandbyClientInitialize() == 0)
    Console.WriteLine("SmartStandbyClientInitialize failed");

Check("ClientGetRemainingPercentage", power.ClientGetRemainingPercentage(1, out int percentage, out _));
Check("ClientGetDeviceName", power.ClientGetDeviceName(1, out string deviceName, out _));
Console.WriteLine($"Battery 1: {percentage}% remaining, device name {deviceName}");
PrintChargeThreshold();
// Printing the threshold before and after this call shows whether the 60 and 90 values took
// effect.
Check("ClientSetChargeThreshold", power.ClientSetChargeThreshold(1, 60, 90));
PrintChargeThreshold();

Check("ClientSetSmartStandby", standby.ClientSetSmartStandby(true));
Check("ClientSetDaysOfWeekOff", standby.ClientSetDaysOfWeekOff(0b0000111)); // Friday to Sunday
Check("ClientSetActiveStartEnd", standby.ClientSetActiveStartEnd("9,17"));
Check("ClientGetSmartStandbyEnabled", standby.ClientGetSmartStandbyEnabled(out bool enabled));
Check("ClientGetDaysOfWeekOff", standby.ClientGetDaysOfWeekOff(out int daysOff));
Check("ClientGetActiveStartEnd", standby.ClientGetActiveStartEnd(out string startEnd));
Console.WriteLine($"Smart standby: enabled {enabled}, days of week off {daysOff}, active start and end {startEnd}");

void PrintChargeThreshold()
{
    Check("ClientGetChargeThreshold", power.ClientGetChargeThreshold(1, out _, out bool on, out int start, out int stop));
    Console.WriteLine($"Charge threshold of battery 1: enabled {on}, start {start}%, stop {stop}%");
}

static void Check(string call, int result)
{
    // Nonzero results print as eight hex digits, so -1 shows as 0xFFFFFFFF.
    if (result != 0)
        Console.WriteLine($"{call} returned 0x{result:X8}");
}
