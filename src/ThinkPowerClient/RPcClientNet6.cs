/*
 * Binds a native library's exported power, cooling and battery functions through P/Invoke and
 * implements AbstractClient with thin forwarders to them. Each override calls the matching
 * NativeMethods import, passes its arguments and out parameters straight through, and returns the
 * native int unchanged, so callers handle any failure. Text results come back through a callback:
 * the wrapper gives the native function a lambda of type SetStringValue that stores the string in
 * a local, and copies that local into the out parameter after the call returns. The class keeps no
 * fields, so no state is shared between calls.
 */
using System.Runtime.InteropServices;

namespace ThinkPowerClient
{
    /// <summary>
    /// Implements the AbstractClient contract by delegating to NativeMethods. It adds no validation
    /// or range checks, so slot numbers, battery numbers, thresholds, timeouts and barcodes reach
    /// the native library exactly as the caller supplied them.
    /// </summary>
    class RPcClientNet6 : AbstractClient
    {
        /// <summary>
        /// Holds the P/Invoke declarations. Because it is protected and nested, only this class and
        /// types derived from it can reach it. The runtime loads the DLL on the first call to any
        /// of these methods, not when the client is constructed. A missing DLL therefore shows up
        /// as DllNotFoundException, and a missing export as EntryPointNotFoundException, only at
        /// that first call.
        /// </summary>
        protected static class NativeMethods
        {
            /// <summary>
            /// Every import below resolves against this one file name, so changing it retargets all
            /// of them at once. The file is found through the normal native library search when it
            /// is first needed.
            /// </summary>
            internal const string NativeDllName = "PowerRpcClient.dll";

            /// <summary>
            /// The EntryPoint string decides which export is bound, not the C# method name, so it
            /// must match the exported symbol exactly. Cdecl must match how the native function was
            /// built, and a mismatch corrupts the stack on x86. CharSet.Unicode governs how string
            /// arguments are marshalled. The int result goes back to callers untouched.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientInitialize", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientInitialize();

            #region Basic Getter

            /// <summary>
            /// MarshalAs(UnmanagedType.I1) marshals the bool as a single byte instead of the
            /// default four-byte Win32 BOOL. The native out parameter must therefore be one byte
            /// wide, or neighbouring memory is read or overwritten. Each bool parameter in this
            /// class uses the same one-byte marshalling.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientIsApsInformationCapable", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientIsApsInformationCapable([MarshalAs(UnmanagedType.I1)] out bool outValue);

            /// <summary>
            /// Cool mode has this capability query, a setter and a getter further down. They are
            /// independent exports, and nothing in this class makes a set call depend on a prior
            /// capability check.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientIsCoolModeCapable", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientIsCoolModeCapable([MarshalAs(UnmanagedType.I1)] out bool outValue);

            [DllImport(NativeDllName, EntryPoint = "ClientIsIntelligentCoolingCapable", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientIsIntelligentCoolingCapable([MarshalAs(UnmanagedType.I1)] out bool outValue);

            /// <summary>
            /// Unlike the surrounding capability queries, this one returns an int rather than a
            /// bool. Its values are interpreted by callers, not here.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientIntelligentCoolingType", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientIntelligentCoolingType(out int outValue);

            /// <summary>
            /// Works like the other capability queries: it returns a one-byte bool and has no
            /// input.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientIsIntelligentCoolingAutoModeSupport", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientIsIntelligentCoolingAutoModeSupport([MarshalAs(UnmanagedType.I1)] out bool outValue);

            /// <summary>
            /// The input bool also travels as one byte, so the native parameter must be a
            /// byte-sized type.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientSetCoolMode", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientSetCoolMode([MarshalAs(UnmanagedType.I1)] bool value);

            [DllImport(NativeDllName, EntryPoint = "ClientSetIntelligentCooling", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientSetIntelligentCooling([MarshalAs(UnmanagedType.I1)] bool value);

            /// <summary>
            /// Sets the auto mode flag independently of ClientSetIntelligentCooling. This class
            /// does not enforce any order between the two setters.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientSetIntelligentCoolingAutoMode", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientSetIntelligentCoolingAutoMode([MarshalAs(UnmanagedType.I1)] bool value);

            /// <summary>
            /// Reads back the state written by ClientSetCoolMode through a one-byte out flag.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientGetCoolMode", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetCoolMode([MarshalAs(UnmanagedType.I1)] out bool outValue);

            [DllImport(NativeDllName, EntryPoint = "ClientGetIntelligentCooling", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetIntelligentCooling([MarshalAs(UnmanagedType.I1)] out bool outValue);

            [DllImport(NativeDllName, EntryPoint = "ClientGetIntelligentCoolingAutoMode", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetIntelligentCoolingAutoMode([MarshalAs(UnmanagedType.I1)] out bool outValue);

            /// <summary>
            /// Starts a group of capability queries for separate features. Each query is a single
            /// one-byte out flag with no input.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientIsAirplanePowerModeCapable", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientIsAirplanePowerModeCapable([MarshalAs(UnmanagedType.I1)] out bool outValue);

            [DllImport(NativeDllName, EntryPoint = "ClientIsAlwaysOnUsbCapable", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientIsAlwaysOnUsbCapable([MarshalAs(UnmanagedType.I1)] out bool outValue);

            [DllImport(NativeDllName, EntryPoint = "ClientIsEasyResumeCapable", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientIsEasyResumeCapable([MarshalAs(UnmanagedType.I1)] out bool outValue);

            /// <summary>
            /// Returns four values from one native call. The slot number goes in first, and the
            /// outputs follow in the order the native signature declares them. Reordering these
            /// parameters would silently swap values, because marshalling is positional.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientGetChargeThreshold", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetChargeThreshold(int slotnum,
                                                                [MarshalAs(UnmanagedType.I1)] out bool iscapable, [MarshalAs(UnmanagedType.I1)] out bool isenabled,
                                                                out int startval, out int stopval);

            /// <summary>
            /// This EntryPoint is spelled differently from ClientIsAirplanePowerModeCapable and
            /// ClientSetAirplanePowerMode. It has to match the export as it stands, so do not align
            /// it with those names.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientGetAirplanPowerMode", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetAirplanPowerMode([MarshalAs(UnmanagedType.I1)] out bool outValue);

            /// <summary>
            /// Uses the same spelling as the previous import, and it must match the export in the
            /// same way.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientGetAirplanPowerModeAutoDetection", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetAirplanPowerModeAutoDetection([MarshalAs(UnmanagedType.I1)] out bool outValue);

            /// <summary>
            /// This value travels as an int in both directions, here and in ClientSetAlwaysOnUSB
            /// below, not as a bool.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientGetAlwaysOnUSBValue", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetAlwaysOnUSBValue(out int outValue);

            [DllImport(NativeDllName, EntryPoint = "ClientGetEasyResumeEnabled", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetEasyResumeEnabled([MarshalAs(UnmanagedType.I1)] out bool outValue);

            /// <summary>
            /// The timeout is an int. Its unit is defined by the native side, and this class does
            /// no conversion.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientGetEasyResumeLockTimeout", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetEasyResumeLockTimeout(out int outValue);

            /// <summary>
            /// Takes the slot and both threshold values by value. The managed side checks neither
            /// their range nor whether startVal is below stopVal.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientSetChargeThreshold", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientSetChargeThreshold(int slotnum, int startVal, int stopVal);

            [DllImport(NativeDllName, EntryPoint = "ClientSetAirplanePowerMode", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientSetAirplanePowerMode([MarshalAs(UnmanagedType.I1)] bool value);

            /// <summary>
            /// Sets the auto-detection flag separately from ClientSetAirplanePowerMode. Both are
            /// one-byte bools.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientSetAirplanePowerModeAutoDetection", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientSetAirplanePowerModeAutoDetection([MarshalAs(UnmanagedType.I1)] bool value);

            /// <summary>
            /// Accepts an int rather than a bool, matching the int returned by
            /// ClientGetAlwaysOnUSBValue.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientSetAlwaysOnUSB", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientSetAlwaysOnUSB(int value);

            /// <summary>
            /// Passes a one-byte bool. The parameter name differs from the other setters, but only
            /// position counts across the boundary.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientSetEasyResumeEnabled", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientSetEasyResumeEnabled([MarshalAs(UnmanagedType.I1)] bool isEnabled);

            /// <summary>
            /// The int is forwarded as is, so a negative or zero timeout is not filtered out here.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientSetEasyResumeLockTimeout", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientSetEasyResumeLockTimeout(int timeout);
            #endregion;

            #region Get Battery Information
            /// <summary>
            /// SetStringValue is a delegate that the native code calls to deliver the string. The
            /// marshaller turns it into a function pointer for the duration of the call. Text
            /// results in this block use this callback pattern instead of a caller-allocated
            /// buffer, so no buffer size has to be agreed on.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientGetFirmwareVersion", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetFirmwareVersion(int slotnumber, SetStringValue outVal);

            /// <summary>
            /// Most numeric battery getters share this shape: battery number in, then an int value
            /// and a one-byte capability flag out. The wrapper passes both outputs through without
            /// looking at the flag.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientGetFullChargeCapacity", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetFullChargeCapacity(int battnum, out int outValue, [MarshalAs(UnmanagedType.I1)] out bool isCapable);

            [DllImport(NativeDllName, EntryPoint = "ClientGetDesignCapacity", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetDesignCapacity(int battnum, out int outValue, [MarshalAs(UnmanagedType.I1)] out bool isCapable);

            [DllImport(NativeDllName, EntryPoint = "ClientGetDesignVoltage", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetDesignVoltage(int battnum, out int outValue, [MarshalAs(UnmanagedType.I1)] out bool isCapable);

            /// <summary>
            /// Despite the name, the result is an int, not a string. It is returned exactly as the
            /// native side writes it.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientGetSerialNumber", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetSerialNumber(int battnum, out int outValue, [MarshalAs(UnmanagedType.I1)] out bool isCapable);

            [DllImport(NativeDllName, EntryPoint = "ClientGetAcAdapterWattage", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetAcAdapterWattage(int battnum, out int outValue, [MarshalAs(UnmanagedType.I1)] out bool isCapable);

            /// <summary>
            /// Shares the int-plus-flag shape with the capacity getters, so the same override
            /// pattern applies.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientGetVoltage", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetVoltage(int battnum, out int outValue, [MarshalAs(UnmanagedType.I1)] out bool isCapable);

            [DllImport(NativeDllName, EntryPoint = "ClientGetCurrent", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetCurrent(int battnum, out int outValue, [MarshalAs(UnmanagedType.I1)] out bool isCapable);

            [DllImport(NativeDllName, EntryPoint = "ClientGetTemperature", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetTemperature(int battnum, out int outValue, [MarshalAs(UnmanagedType.I1)] out bool isCapable);

            [DllImport(NativeDllName, EntryPoint = "ClientGetCycleCount", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetCycleCount(int battnum, out int outValue, [MarshalAs(UnmanagedType.I1)] out bool isCapable);

            /// <summary>
            /// Returns an int. Any scaling or range of the value is decided natively, not checked
            /// here.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientGetRemainingPercentage", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetRemainingPercentage(int battnum, out int outValue, [MarshalAs(UnmanagedType.I1)] out bool isCapable);

            [DllImport(NativeDllName, EntryPoint = "ClientGetRemainingCapacity", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetRemainingCapacity(int battnum, out int outValue, [MarshalAs(UnmanagedType.I1)] out bool isCapable);

            /// <summary>
            /// Like ClientGetChargeCompletionTime below, this returns an int whose unit is set by
            /// the native side.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientGetRemainingTime", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetRemainingTime(int battnum, out int outValue, [MarshalAs(UnmanagedType.I1)] out bool isCapable);

            [DllImport(NativeDllName, EntryPoint = "ClientGetChargeCompletionTime", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetChargeCompletionTime(int battnum, out int outValue, [MarshalAs(UnmanagedType.I1)] out bool isCapable);

            /// <summary>
            /// This query and ClientGetIsOnLowerThreshold take a battery number but return only a
            /// bool, with no capability flag.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientGetIsAcAttached", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetIsAcAttached(int battnum, [MarshalAs(UnmanagedType.I1)] out bool outValue);

            [DllImport(NativeDllName, EntryPoint = "ClientGetIsOnLowerThreshold", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetIsOnLowerThreshold(int battnum, [MarshalAs(UnmanagedType.I1)] out bool outValue);

            /// <summary>
            /// A string result with a capability flag. The delegate comes second and isCapable
            /// third, matching the native argument order.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientGetDeviceName", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetDeviceName(int battnum, SetStringValue outValue, [MarshalAs(UnmanagedType.I1)] out bool isCapable);

            /// <summary>
            /// Same layout as ClientGetDeviceName: delegate first, then the one-byte capability
            /// flag.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientGetBarCodeNumber", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetBarCodeNumber(int battnum, SetStringValue outValue, [MarshalAs(UnmanagedType.I1)] out bool isCapable);

            /// <summary>
            /// A string getter with no capability flag, so only the delegate and the status are
            /// returned.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientGetManufacturerName", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetManufacturerName(int battnum, SetStringValue outValue);

            /// <summary>
            /// A date delivered as a string through the callback. No parsing happens on either side
            /// of this class.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientGetFirstUsedDate", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetFirstUsedDate(int battnum, SetStringValue outValue, [MarshalAs(UnmanagedType.I1)] out bool isCapable);

            /// <summary>
            /// Like ClientGetManufactureDate below, this returns a date string with no capability
            /// flag.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientGetLastConditionDate", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetLastConditionDate(int battnum, SetStringValue outValue);

            [DllImport(NativeDllName, EntryPoint = "ClientGetManufactureDate", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetManufactureDate(int battnum, SetStringValue outValue);

            /// <summary>
            /// Returns an int code plus a flag. The codes are interpreted by callers.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientGetChargeStatus", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetChargeStatus(int battnum, out int outValue, [MarshalAs(UnmanagedType.I1)] out bool isCapable);

            [DllImport(NativeDllName, EntryPoint = "ClientGetDeviceChemistry", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetDeviceChemistry(int battnum, out int outValue, [MarshalAs(UnmanagedType.I1)] out bool isCapable);

            /// <summary>
            /// This getter and ClientGetControllerType return just one int, with no capability
            /// flag.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientGetCondition", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetCondition(int battnum, out int outValue);

            [DllImport(NativeDllName, EntryPoint = "ClientGetControllerType", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetControllerType(int battnum, out int outValue);

            [DllImport(NativeDllName, EntryPoint = "ClientGetHealthStatus", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetHealthStatus(int battnum, out int outValue, [MarshalAs(UnmanagedType.I1)] out bool isCapable);

            /// <summary>
            /// Two ints come back from one call, followed by the flag.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientGetSpecificationInfo", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetSpecificationInfo(int battnum, out int outVer, out int outRev, [MarshalAs(UnmanagedType.I1)] out bool isCapable);

            [DllImport(NativeDllName, EntryPoint = "ClientGetWarrantyInfo", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetWarrantyInfo(int battnum, out int outValue);

            /// <summary>
            /// Returns an int and two one-byte bools from one call. The override spells the name
            /// ClientGetSbsExData, while EntryPoint keeps ClientGetSBSExData. Only EntryPoint
            /// matters for binding.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientGetSBSExData", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetSBSExData(int battnum, out int acSourceInfoRet, [MarshalAs(UnmanagedType.I1)] out bool isWarrantyValid, [MarshalAs(UnmanagedType.I1)] out bool isNonReplaceableBattery);

            /// <summary>
            /// The managed wrapper for this import is UpdateSmartBatteryStatus, without the Client
            /// prefix, while the export keeps the prefix.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientUpdateSmartBatteryStatus", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientUpdateSmartBatteryStatus(int batNum1Based);

            /// <summary>
            /// The argument order is unusual: the out flag comes before the slot number. The
            /// wrapper mirrors it, and it must keep matching the native signature.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientQueryGaugeResetCapability", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientQueryGaugeResetCapability([MarshalAs(UnmanagedType.I1)] out bool outValue, int slotnum);

            /// <summary>
            /// Start and stop are separate exports that take only the battery number. This class
            /// does not track whether a reset is running, so callers must pair them.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientStartBatteryGaugeReset", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientStartBatteryGaugeReset(int battnum);

            /// <summary>
            /// Can be called without a preceding start. Any check on that belongs to the native
            /// side.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientStopBatteryGaugeReset", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientStopBatteryGaugeReset(int battnum);

            /// <summary>
            /// Takes no battery number. All three ints come from one native call.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientGetReconditionState", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetReconditionState(out int recondBattery, out int recondStage, out int recondStageNum);

            /// <summary>
            /// Keyed by a barcode string rather than a battery number. With CharSet.Unicode the
            /// string is passed as a null-terminated UTF-16 pointer, so the native parameter must
            /// be a wide-character string, and a null barcode arrives as a null pointer. The two
            /// uint outputs are returned separately, and nothing here combines them.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientGetResetResult", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetResetResult(string barcode, out int errval, out uint tickhigh, out uint ticklow);

            /// <summary>
            /// Keyed by barcode like ClientGetResetResult. Two separate uint outputs come back.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientGetResetStartTime", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetResetStartTime(string barcode, out uint starthigh, out uint startlow);

            /// <summary>
            /// Returns three uint outputs from one barcode-keyed call. The export uses the casing
            /// FCC, while the override is ClientGetFccValue.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientGetFCCValue", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetFCCValue(string barcode, out uint fccBeforeReset, out uint fccAfterReset, out uint designCapacity);

            /// <summary>
            /// A per-battery bool with no capability flag.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientGetTemporaryChargeMode", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetTemporaryChargeMode(int battnum, [MarshalAs(UnmanagedType.I1)] out bool outValue);

            [DllImport(NativeDllName, EntryPoint = "ClientGetDlsPiCapability", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetDlsPiCapability(int battnum, [MarshalAs(UnmanagedType.I1)] out bool outValue);

            /// <summary>
            /// Sets both values in one call. Unlike ClientSetChargeThreshold, it takes no slot
            /// number.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientSetSmartCharge", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientSetSmartCharge(int startval, int stopval);

            /// <summary>
            /// Seven outputs in exactly this order: three one-byte bools followed by four ints. A
            /// change to the order on either side shifts every later value.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientGetSmartCharge", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetSmartCharge([MarshalAs(UnmanagedType.I1)] out bool iscapable, [MarshalAs(UnmanagedType.I1)] out bool isenabled,
                                                            [MarshalAs(UnmanagedType.I1)] out bool isclipongoing,
                                                            out int startval, out int stopval, out int starttimer, out int stoptimer);

            /// <summary>
            /// The bool is marshalled as one byte. The matching getter also reports a capability
            /// flag.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientSetFlipToBoot", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientSetFlipToBoot([MarshalAs(UnmanagedType.I1)] bool value);

            /// <summary>
            /// Capability and state come from one call, in that order.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientGetFlipToBoot", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetFlipToBoot([MarshalAs(UnmanagedType.I1)] out bool iscapable, [MarshalAs(UnmanagedType.I1)] out bool isenabled);

            /// <summary>
            /// The usual battery-number, int and flag shape.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientGetBatteryEolPredictionTime", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetBatteryEolPredictionTime(int battnum, out int outValue, [MarshalAs(UnmanagedType.I1)] out bool isCapable);

            /// <summary>
            /// Capability first, then the enabled state, like ClientGetFlipToBoot.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientGetAcDischarge", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientGetAcDischarge([MarshalAs(UnmanagedType.I1)] out bool iscapable, [MarshalAs(UnmanagedType.I1)] out bool isenabled);

            /// <summary>
            /// One-byte bool input. The return value is not checked here.
            /// </summary>
            [DllImport(NativeDllName, EntryPoint = "ClientSetAcDischarge", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern int ClientSetAcDischarge([MarshalAs(UnmanagedType.I1)] bool value);
            #endregion;
        };

        /// <summary>
        /// Forwards to the native initializer and returns its result. Nothing in this class checks
        /// that result or blocks other calls when initialization has not run or has failed.
        /// </summary>
        public override int ClientInitialize()
        {
            return NativeMethods.ClientInitialize();
        }

        /// <summary>
        /// The out parameter is handed to the native call, so whatever the native side writes is
        /// what the caller sees. The wrapper adds no default value of its own.
        /// </summary>
        public override int ClientIsApsInformationCapable(out bool apsAvailable)
        {
            return NativeMethods.ClientIsApsInformationCapable(out apsAvailable);
        }

        public override int ClientIsCoolModeCapable(out bool coolModeAvailable)
        {
            return NativeMethods.ClientIsCoolModeCapable(out coolModeAvailable);
        }

        public override int ClientIsIntelligentCoolingCapable(out bool inteliCoolAvailable)
        {
            return NativeMethods.ClientIsIntelligentCoolingCapable(out inteliCoolAvailable);
        }

        /// <summary>
        /// The int result is not mapped to any enum here.
        /// </summary>
        public override int ClientIntelligentCoolingType(out int outValue)
        {
            return NativeMethods.ClientIntelligentCoolingType(out outValue);
        }

        public override int ClientIsIntelligentCoolingAutoModeSupport(out bool outValue)
        {
            return NativeMethods.ClientIsIntelligentCoolingAutoModeSupport(out outValue);
        }

        /// <summary>
        /// Forwards the requested state. Whether it took effect can only be read back through
        /// ClientGetCoolMode.
        /// </summary>
        public override int ClientSetCoolMode(bool value)
        {
            return NativeMethods.ClientSetCoolMode(value);
        }

        public override int ClientSetIntelligentCooling(bool value)
        {
            return NativeMethods.ClientSetIntelligentCooling(value);
        }

        public override int ClientSetIntelligentCoolingAutoMode(bool value)
        {
            return NativeMethods.ClientSetIntelligentCoolingAutoMode(value);
        }

        /// <summary>
        /// Reads back the value that ClientSetCoolMode writes.
        /// </summary>
        public override int ClientGetCoolMode(out bool outValue)
        {
            return NativeMethods.ClientGetCoolMode(out outValue);
        }

        public override int ClientGetIntelligentCooling(out bool outValue)
        {
            return NativeMethods.ClientGetIntelligentCooling(out outValue);
        }

        public override int ClientGetIntelligentCoolingAutoMode(out bool outValue)
        {
            return NativeMethods.ClientGetIntelligentCoolingAutoMode(out outValue);
        }

        /// <summary>
        /// Starts a run of one-line capability forwarders that work the same way as
        /// ClientIsApsInformationCapable.
        /// </summary>
        public override int ClientIsAirplanePowerModeCapable(out bool outValue)
        {
            return NativeMethods.ClientIsAirplanePowerModeCapable(out outValue);
        }

        public override int ClientIsAlwaysOnUsbCapable(out bool outValue)
        {
            return NativeMethods.ClientIsAlwaysOnUsbCapable(out outValue);
        }

        public override int ClientIsEasyResumeCapable(out bool outValue)
        {
            return NativeMethods.ClientIsEasyResumeCapable(out outValue);
        }
        /// <summary>
        /// Forwards all four outputs in native order. The slot number is not checked against any
        /// range.
        /// </summary>
        public override int ClientGetChargeThreshold(int slotnum, out bool iscapable, out bool isenabled, out int startval, out int stopval)
        {
            return NativeMethods.ClientGetChargeThreshold(slotnum, out iscapable, out isenabled, out startval, out stopval);
        }
        /// <summary>
        /// The managed name keeps the export's spelling, unlike the AbstractClient members named
        /// ClientIsAirplanePowerModeCapable and ClientSetAirplanePowerMode.
        /// </summary>
        public override int ClientGetAirplanPowerMode(out bool outValue)
        {
            return NativeMethods.ClientGetAirplanPowerMode(out outValue);
        }

        public override int ClientGetAirplanPowerModeAutoDetection(out bool outValue)
        {
            return NativeMethods.ClientGetAirplanPowerModeAutoDetection(out outValue);
        }

        /// <summary>
        /// Returns an int, not a bool. The value is passed back as is.
        /// </summary>
        public override int ClientGetAlwaysOnUSBValue(out int outValue)
        {
            return NativeMethods.ClientGetAlwaysOnUSBValue(out outValue);
        }

        public override int ClientGetEasyResumeEnabled(out bool outValue)
        {
            return NativeMethods.ClientGetEasyResumeEnabled(out outValue);
        }

        public override int ClientGetEasyResumeLockTimeout(out int outValue)
        {
            return NativeMethods.ClientGetEasyResumeLockTimeout(out outValue);
        }

        /// <summary>
        /// Passes the thresholds through untouched. For example, startVal 40 and stopVal 80 reach
        /// the export as exactly 40 and 80, and a reversed pair such as 80 and 40 is not rejected
        /// here.
        /// </summary>
        public override int ClientSetChargeThreshold(int slotnum, int startVal, int stopVal)
        {
            return NativeMethods.ClientSetChargeThreshold(slotnum, startVal, stopVal);
        }

        public override int ClientSetAirplanePowerMode(bool value)
        {
            return NativeMethods.ClientSetAirplanePowerMode(value);
        }

        public override int ClientSetAirplanePowerModeAutoDetection(bool value)
        {
            return NativeMethods.ClientSetAirplanePowerModeAutoDetection(value);
        }

        /// <summary>
        /// The int goes to the native side unchanged, so any value the caller supplies is sent.
        /// </summary>
        public override int ClientSetAlwaysOnUSB(int value)
        {
            return NativeMethods.ClientSetAlwaysOnUSB(value);
        }

        public override int ClientSetEasyResumeEnabled(bool isEnabled)
        {
            return NativeMethods.ClientSetEasyResumeEnabled(isEnabled);
        }

        /// <summary>
        /// No range check, so a timeout of 0 or a negative number is forwarded as is.
        /// </summary>
        public override int ClientSetEasyResumeLockTimeout(int timeout)
        {
            return NativeMethods.ClientSetEasyResumeLockTimeout(timeout);
        }

        #region Get Battery Information
        /// <summary>
        /// Delivers the string through the callback pattern shared by the text getters below. The
        /// native function and its delegate run, then the captured string is copied into the out
        /// parameter.
        /// </summary>
        public override int ClientGetFirmwareVersion(int slotnumber, out string outVal)
        {
            // Starting at string.Empty means a caller gets an empty string, not null, if the
            // native function returns without calling the delegate.
            string outStr = string.Empty;
            // The lambda converts to SetStringValue and captures outStr by closure. Each
            // invocation overwrites outStr, so if the native side called it twice, the last string
            // would win. Nothing in this class keeps a reference to the delegate after the call
            // returns.
            int ret = NativeMethods.ClientGetFirmwareVersion(slotnumber, str =>
            {
                outStr = str;
            });
            // Assigned only after the native call, because C# does not allow an out parameter to
            // be used inside a lambda.
            outVal = outStr;
            // ret is returned whether or not a string arrived, so an empty outVal can come with
            // any status.
            return ret;
        }

        public override int ClientGetFullChargeCapacity(int battnum, out int outValue, out bool isCapable)
        {
            return NativeMethods.ClientGetFullChargeCapacity(battnum, out outValue, out isCapable);
        }

        public override int ClientGetDesignCapacity(int battnum, out int outValue, out bool isCapable)
        {
            return NativeMethods.ClientGetDesignCapacity(battnum, out outValue, out isCapable);
        }

        public override int ClientGetDesignVoltage(int battnum, out int outValue, out bool isCapable)
        {
            return NativeMethods.ClientGetDesignVoltage(battnum, out outValue, out isCapable);
        }

        public override int ClientGetSerialNumber(int battnum, out int outValue, out bool isCapable)
        {
            return NativeMethods.ClientGetSerialNumber(battnum, out outValue, out isCapable);
        }

        public override int ClientGetAcAdapterWattage(int battnum, out int outValue, out bool isCapable)
        {
            return NativeMethods.ClientGetAcAdapterWattage(battnum, out outValue, out isCapable);
        }

        public override int ClientGetVoltage(int battnum, out int outValue, out bool isCapable)
        {
            return NativeMethods.ClientGetVoltage(battnum, out outValue, out isCapable);
        }

        public override int ClientGetCurrent(int battnum, out int outValue, out bool isCapable)
        {
            return NativeMethods.ClientGetCurrent(battnum, out outValue, out isCapable);
        }

        public override int ClientGetTemperature(int battnum, out int outValue, out bool isCapable)
        {
            return NativeMethods.ClientGetTemperature(battnum, out outValue, out isCapable);
        }

        public override int ClientGetCycleCount(int battnum, out int outValue, out bool isCapable)
        {
            return NativeMethods.ClientGetCycleCount(battnum, out outValue, out isCapable);
        }

        public override int ClientGetRemainingPercentage(int battnum, out int outValue, out bool isCapable)
        {
            return NativeMethods.ClientGetRemainingPercentage(battnum, out outValue, out isCapable);
        }

        public override int ClientGetRemainingCapacity(int battnum, out int outValue, out bool isCapable)
        {
            return NativeMethods.ClientGetRemainingCapacity(battnum, out outValue, out isCapable);
        }

        public override int ClientGetRemainingTime(int battnum, out int outValue, out bool isCapable)
        {
            return NativeMethods.ClientGetRemainingTime(battnum, out outValue, out isCapable);
        }

        public override int ClientGetChargeCompletionTime(int battnum, out int outValue, out bool isCapable)
        {
            return NativeMethods.ClientGetChargeCompletionTime(battnum, out outValue, out isCapable);
        }

        public override int ClientGetIsAcAttached(int battnum, out bool outValue)
        {
            return NativeMethods.ClientGetIsAcAttached(battnum, out outValue);
        }

        public override int ClientGetIsOnLowerThreshold(int battnum, out bool outValue)
        {
            return NativeMethods.ClientGetIsOnLowerThreshold(battnum, out outValue);
        }

        /// <summary>
        /// Same callback pattern as ClientGetFirmwareVersion. isCapable is passed directly as an
        /// out argument because it is not written from inside the lambda.
        /// </summary>
        public override int ClientGetDeviceName(int battnum, out string outValue, out bool isCapable)
        {
            string outStr = string.Empty;
            int ret = NativeMethods.ClientGetDeviceName(battnum, str =>
            {
                outStr = str;
            }, out isCapable);
            outValue = outStr;
            return ret;
        }

        /// <summary>
        /// Same callback pattern. outValue stays empty if no string is delivered.
        /// </summary>
        public override int ClientGetBarCodeNumber(int battnum, out string outValue, out bool isCapable)
        {
            string outStr = string.Empty;
            int ret = NativeMethods.ClientGetBarCodeNumber(battnum, str =>
            {
                outStr = str;
            }, out isCapable);
            outValue = outStr;
            return ret;
        }

        /// <summary>
        /// A callback-pattern getter without a capability flag, so only the string and the status
        /// come back.
        /// </summary>
        public override int ClientGetManufacturerName(int battnum, out string outValue)
        {
            string outStr = string.Empty;
            int ret = NativeMethods.ClientGetManufacturerName(battnum, str =>
            {
                outStr = str;
            });
            outValue = outStr;
            return ret;
        }

        /// <summary>
        /// The date arrives as text and is copied as is, with no parsing or validation.
        /// </summary>
        public override int ClientGetFirstUsedDate(int battnum, out string outValue, out bool isCapable)
        {
            string outStr = string.Empty;
            int ret = NativeMethods.ClientGetFirstUsedDate(battnum, str =>
            {
                outStr = str;
            }, out isCapable);
            outValue = outStr;
            return ret;
        }

        /// <summary>
        /// Identical in shape to ClientGetManufacturerName: a string from the callback plus the
        /// native status.
        /// </summary>
        public override int ClientGetLastConditionDate(int battnum, out string outValue)
        {
            string outStr = string.Empty;
            int ret = NativeMethods.ClientGetLastConditionDate(battnum, str =>
            {
                outStr = str;
            });
            outValue = outStr;
            return ret;
        }

        /// <summary>
        /// Same as ClientGetLastConditionDate, for a different export.
        /// </summary>
        public override int ClientGetManufactureDate(int battnum, out string outValue)
        {
            string outStr = string.Empty;
            int ret = NativeMethods.ClientGetManufactureDate(battnum, str =>
            {
                outStr = str;
            });
            outValue = outStr;
            return ret;
        }

        public override int ClientGetChargeStatus(int battnum, out int outValue, out bool isCapable)
        {
            return NativeMethods.ClientGetChargeStatus(battnum, out outValue, out isCapable);
        }

        public override int ClientGetDeviceChemistry(int battnum, out int outValue, out bool isCapable)
        {
            return NativeMethods.ClientGetDeviceChemistry(battnum, out outValue, out isCapable);
        }

        /// <summary>
        /// This getter and ClientGetControllerType below take no capability flag.
        /// </summary>
        public override int ClientGetCondition(int battnum, out int outValue)
        {
            return NativeMethods.ClientGetCondition(battnum, out outValue);
        }

        public override int ClientGetControllerType(int battnum, out int outValue)
        {
            return NativeMethods.ClientGetControllerType(battnum, out outValue);
        }

        public override int ClientGetHealthStatus(int battnum, out int outValue, out bool isCapable)
        {
            return NativeMethods.ClientGetHealthStatus(battnum, out outValue, out isCapable);
        }

        /// <summary>
        /// Both ints and the flag are written by a single native call.
        /// </summary>
        public override int ClientGetSpecificationInfo(int battnum, out int outVer, out int outRev, out bool isCapable)
        {
            return NativeMethods.ClientGetSpecificationInfo(battnum, out outVer, out outRev, out isCapable);
        }

        public override int ClientGetWarrantyInfo(int battnum, out int outValue)
        {
            return NativeMethods.ClientGetWarrantyInfo(battnum, out outValue);
        }

        /// <summary>
        /// The int and two bools are written by one native call. The override's name differs in
        /// case from the export, which this file binds through EntryPoint.
        /// </summary>
        public override int ClientGetSbsExData(int battnum, out int acSourceInfoRet, out bool isWarrantyValid, out bool isNonReplaceableBattery)
        {
            return NativeMethods.ClientGetSBSExData(battnum, out acSourceInfoRet, out isWarrantyValid, out isNonReplaceableBattery);
        }

        /// <summary>
        /// The public name lacks the Client prefix. The battery number is forwarded as given, so
        /// the caller's numbering is what the native side receives.
        /// </summary>
        public override int UpdateSmartBatteryStatus(int batNum1Based)
        {
            return NativeMethods.ClientUpdateSmartBatteryStatus(batNum1Based);
        }

        /// <summary>
        /// Keeps the out-first, slot-second order of the native signature. Swapping it here would
        /// not compile against the import.
        /// </summary>
        public override int ClientQueryGaugeResetCapability(out bool outValue, int slotnum)
        {
            return NativeMethods.ClientQueryGaugeResetCapability(out outValue, slotnum);
        }

        /// <summary>
        /// Starts a reset. This class keeps no record of it, so ClientStopBatteryGaugeReset needs
        /// the same battery number from the caller.
        /// </summary>
        public override int ClientStartBatteryGaugeReset(int battnum)
        {
            return NativeMethods.ClientStartBatteryGaugeReset(battnum);
        }

        public override int ClientStopBatteryGaugeReset(int battnum)
        {
            return NativeMethods.ClientStopBatteryGaugeReset(battnum);
        }

        /// <summary>
        /// All three values come from one native call and take no input.
        /// </summary>
        public override int ClientGetReconditionState(out int recondBattery, out int recondStage, out int recondStageNum)
        {
            return NativeMethods.ClientGetReconditionState(out recondBattery, out recondStage, out recondStageNum);
        }

        /// <summary>
        /// barcode is marshalled as a UTF-16 string for the duration of the call. The error value
        /// and both uint outputs are copied back as written.
        /// </summary>
        public override int ClientGetResetResult(string barcode, out int errval, out uint tickhigh, out uint ticklow)
        {
            return NativeMethods.ClientGetResetResult(barcode, out errval, out tickhigh, out ticklow);
        }

        /// <summary>
        /// Keyed by the same barcode string as ClientGetResetResult.
        /// </summary>
        public override int ClientGetResetStartTime(string barcode, out uint starthigh, out uint startlow)
        {
            return NativeMethods.ClientGetResetStartTime(barcode, out starthigh, out startlow);
        }

        /// <summary>
        /// Three uint outputs come back unchanged from one barcode-keyed call.
        /// </summary>
        public override int ClientGetFccValue(string barcode, out uint fccBeforeReset, out uint fccAfterReset, out uint designCapacity)
        {
            return NativeMethods.ClientGetFCCValue(barcode, out fccBeforeReset, out fccAfterReset, out designCapacity);
        }

        public override int ClientGetTemporaryChargeMode(int battnum, out bool outValue)
        {
            return NativeMethods.ClientGetTemporaryChargeMode(battnum, out outValue);
        }

        public override int ClientGetDlsPiCapability(int battnum, out bool outValue)
        {
            return NativeMethods.ClientGetDlsPiCapability(battnum, out outValue);
        }

        /// <summary>
        /// For example, ClientSetSmartCharge(60, 90) sends 60 and 90 unchanged. No slot or battery
        /// number is involved, and nothing here checks their order.
        /// </summary>
        public override int ClientSetSmartCharge(int startval, int stopval)
        {
            return NativeMethods.ClientSetSmartCharge(startval, stopval);
        }

        /// <summary>
        /// Forwards all seven outputs in the same order as the native signature.
        /// </summary>
        public override int ClientGetSmartCharge(out bool iscapable, out bool isenabled, out bool isclipongoing, out int startval, out int stopval, out int starttimer, out int stoptimer)
        {
            return NativeMethods.ClientGetSmartCharge(out iscapable, out isenabled, out isclipongoing,
                                                      out startval, out stopval, out starttimer, out stoptimer);
        }

        /// <summary>
        /// The managed parameter is named isEnabled, while the import calls it value. Only position
        /// matters across the boundary.
        /// </summary>
        public override int ClientSetFlipToBoot(bool isEnabled)
        {
            return NativeMethods.ClientSetFlipToBoot(isEnabled);
        }

        /// <summary>
        /// Capability and enabled state come from one call.
        /// </summary>
        public override int ClientGetFlipToBoot(out bool iscapable, out bool isenabled)
        {
            return NativeMethods.ClientGetFlipToBoot(out iscapable, out isenabled);
        }

        /// <summary>
        /// Another getter with the battery-number, int and flag shape.
        /// </summary>
        public override int ClientGetBatteryEolPredictionTime(int battnum, out int outValue, out bool isCapable)
        {
            return NativeMethods.ClientGetBatteryEolPredictionTime(battnum, out outValue, out isCapable);
        }

        /// <summary>
        /// The two one-byte bools come back from one call in this order.
        /// </summary>
        public override int ClientGetAcDischarge(out bool iscapable, out bool isenabled)
        {
            return NativeMethods.ClientGetAcDischarge(out iscapable, out isenabled);
        }

        /// <summary>
        /// Forwards the one-byte bool and returns the native result as is.
        /// </summary>
        public override int ClientSetAcDischarge(bool isEnabled)
        {
            return NativeMethods.ClientSetAcDischarge(isEnabled);
        }

        #endregion;
    }
}
