/*
 * Forwards each abstract member of AbstractClient to a like-named export of a native
 * power-management DLL. These members cover cooling modes, airplane power mode, always-on USB,
 * easy resume, charge thresholds, battery readings, gauge reset, smart charge, flip-to-boot and AC
 * discharge. Every override passes its arguments straight to the nested NativeMethods class and
 * returns the native Int32 status unchanged. Results come back through out parameters, except for
 * strings, which native code delivers through a SetStringValue callback. The class holds no
 * fields; the only shared state is the native DLL, which is loaded by the runtime on the first
 * call. The code enforces no call order, ClientInitialize included.
 */
using System;
using System.Runtime.InteropServices;

namespace ThinkPowerClient
{
    /// <summary>
    /// Stateless pass-through over the native exports. Nothing here checks return codes, validates
    /// arguments or converts units, so every value and status a caller sees is exactly what the DLL
    /// produced.
    /// </summary>
    class RPcClient86 : AbstractClient
    {
        /// <summary>
        /// Forwards with no arguments. Nothing in this class records whether it succeeded or blocks
        /// other calls made before it.
        /// </summary>
        public override Int32 ClientInitialize()
            => NativeMethods.ClientInitialize();

        /// <summary>
        /// Capability query. The bool crosses the boundary as a single byte because of the I1
        /// marshaling on the matching import.
        /// </summary>
        public override Int32 ClientIsApsInformationCapable(out bool apsAvailable) 
            => NativeMethods.ClientIsApsInformationCapable(out apsAvailable);

        public override Int32 ClientIsCoolModeCapable(out Boolean coolModeAvailable) 
            => NativeMethods.ClientIsCoolModeCapable(out coolModeAvailable);

        public override Int32 ClientIsIntelligentCoolingCapable(out Boolean inteliCoolAvailable) 
            => NativeMethods.ClientIsIntelligentCoolingCapable(out inteliCoolAvailable);
        /// <summary>
        /// Returns the cooling type as a raw integer. No mapping to named values happens here.
        /// </summary>
        public override Int32 ClientIntelligentCoolingType(out Int32 outValue) 
            => NativeMethods.ClientIntelligentCoolingType(out outValue);

        public override Int32 ClientIsIntelligentCoolingAutoModeSupport(out bool outValue) 
            => NativeMethods.ClientIsIntelligentCoolingAutoModeSupport(out outValue);

        /// <summary>
        /// Setter. The bool goes out as one byte, and the new state is not read back to confirm it.
        /// </summary>
        public override Int32 ClientSetCoolMode(Boolean value) 
            => NativeMethods.ClientSetCoolMode(value);
        public override Int32 ClientSetIntelligentCooling(Boolean value) 
            => NativeMethods.ClientSetIntelligentCooling(value);

        public override Int32 ClientSetIntelligentCoolingAutoMode(Boolean value) 
            => NativeMethods.ClientSetIntelligentCoolingAutoMode(value);

        public override Int32 ClientGetCoolMode(out Boolean outValue) 
            => NativeMethods.ClientGetCoolMode(out outValue);

        public override Int32 ClientGetIntelligentCooling(out Boolean outValue) 
            => NativeMethods.ClientGetIntelligentCooling(out outValue);

        public override Int32 ClientGetIntelligentCoolingAutoMode(out Boolean outValue) 
            => NativeMethods.ClientGetIntelligentCoolingAutoMode(out outValue);

        public override Int32 ClientIsAirplanePowerModeCapable(out Boolean outValue) 
            => NativeMethods.ClientIsAirplanePowerModeCapable(out outValue);

        public override Int32 ClientIsAlwaysOnUsbCapable(out Boolean outValue) 
            => NativeMethods.ClientIsAlwaysOnUsbCapable(out outValue);

        public override Int32 ClientIsEasyResumeCapable(out Boolean outValue) 
            => NativeMethods.ClientIsEasyResumeCapable(out outValue);

        /// <summary>
        /// Returns four values for one slot, in the same order as the native signature. The slot
        /// number is not range-checked, and start and stop are not compared with each other.
        /// </summary>
        public override Int32 ClientGetChargeThreshold(Int32 slotnum, out Boolean iscapable, out Boolean isenabled, out Int32 startval, out Int32 stopval) 
            => NativeMethods.ClientGetChargeThreshold(slotnum, out iscapable, out isenabled, out startval, out stopval);

        public override Int32 ClientGetAirplanPowerMode(out Boolean outValue) 
            => NativeMethods.ClientGetAirplanPowerMode(out outValue);

        public override Int32 ClientGetAirplanPowerModeAutoDetection(out Boolean outValue) 
            => NativeMethods.ClientGetAirplanPowerModeAutoDetection(out outValue);

        /// <summary>
        /// The always-on USB setting is an Int32 rather than a bool, unlike the capability check
        /// above. The setter at 78 likewise takes an Int32 and forwards it without validation.
        /// </summary>
        public override Int32 ClientGetAlwaysOnUSBValue(out Int32 outValue) 
            => NativeMethods.ClientGetAlwaysOnUSBValue(out outValue);

        public override Int32 ClientGetEasyResumeEnabled(out Boolean outValue) 
            => NativeMethods.ClientGetEasyResumeEnabled(out outValue);
        /// <summary>
        /// Returns the lock timeout as the native integer, with no unit conversion.
        /// </summary>
        public override Int32 ClientGetEasyResumeLockTimeout(out Int32 outValue) 
            => NativeMethods.ClientGetEasyResumeLockTimeout(out outValue);

        /// <summary>
        /// Forwards start and stop in that order. Nothing here checks that start is below stop or
        /// within any range, so any rejection comes only as the native status.
        /// </summary>
        public override Int32 ClientSetChargeThreshold(Int32 slotnum, Int32 startVal, Int32 stopVal) 
            => NativeMethods.ClientSetChargeThreshold(slotnum,startVal,stopVal);

        public override Int32 ClientSetAirplanePowerMode(Boolean value) 
            => NativeMethods.ClientSetAirplanePowerMode(value);

        public override Int32 ClientSetAirplanePowerModeAutoDetection(Boolean value) 
            => NativeMethods.ClientSetAirplanePowerModeAutoDetection(value);

        public override Int32 ClientSetAlwaysOnUSB(Int32 value) 
            => NativeMethods.ClientSetAlwaysOnUSB(value);

        public override Int32 ClientSetEasyResumeEnabled(Boolean isEnabled) 
            => NativeMethods.ClientSetEasyResumeEnabled(isEnabled);

        public override Int32 ClientSetEasyResumeLockTimeout(Int32 timeout) 
            => NativeMethods.ClientSetEasyResumeLockTimeout(timeout);

        /// <summary>
        /// Strings cannot come back through a plain out parameter here. Native code instead
        /// receives a SetStringValue callback, and the wrapper copies whatever that callback was
        /// given into outVal once the call has returned.
        /// </summary>
        public override Int32 ClientGetFirmwareVersion(Int32 slotnumber, out string outVal)
        {
            // Starts as string.Empty, so if the callback is never invoked before the call returns,
            // the caller gets an empty string rather than null.
            var outStr = string.Empty;
            // The lambda captures outStr, and each invocation overwrites it, so the last string
            // delivered wins. The delegate exists only as an argument to this call.
            var ret = NativeMethods.ClientGetFirmwareVersion(slotnumber, (stringOut) => outStr = stringOut);
            // Read only after the native call has returned. Only a value delivered during the call
            // reaches the caller.
            outVal = outStr;
            // Returned whether or not a string arrived. Callers must check this status to tell a
            // real empty string from a failure.
            return ret;
        }
            
        /// <summary>
        /// Battery readings from here on share one shape: battery number in, then the value and an
        /// isCapable flag, both written by native code. The value is passed back with no unit
        /// conversion.
        /// </summary>
        public override Int32 ClientGetFullChargeCapacity(Int32 battnum, out Int32 outValue, out Boolean isCapable) 
            => NativeMethods.ClientGetFullChargeCapacity(battnum,out outValue,out isCapable);

        public override Int32 ClientGetDesignCapacity(Int32 battnum, out Int32 outValue, out Boolean isCapable) 
            => NativeMethods.ClientGetDesignCapacity(battnum, out outValue, out isCapable);

        public override Int32 ClientGetDesignVoltage(Int32 battnum, out Int32 outValue, out Boolean isCapable) 
            => NativeMethods.ClientGetDesignVoltage(battnum, out outValue, out isCapable);

        /// <summary>
        /// The serial number comes back as an Int32. Device name and barcode, by contrast, use the
        /// string callback.
        /// </summary>
        public override Int32 ClientGetSerialNumber(Int32 battnum, out Int32 outValue, out Boolean isCapable) 
            => NativeMethods.ClientGetSerialNumber(battnum, out outValue, out isCapable);

        public override Int32 ClientGetAcAdapterWattage(Int32 battnum, out Int32 outValue, out Boolean isCapable) 
            => NativeMethods.ClientGetAcAdapterWattage(battnum, out outValue, out isCapable);

        /// <summary>
        /// Voltage and current follow the same battnum/value/isCapable pattern as the capacity
        /// readings above.
        /// </summary>
        public override Int32 ClientGetVoltage(Int32 battnum, out Int32 outValue, out Boolean isCapable) 
            => NativeMethods.ClientGetVoltage(battnum, out outValue, out isCapable);
        public override Int32 ClientGetCurrent(Int32 battnum, out Int32 outValue, out Boolean isCapable) 
            => NativeMethods.ClientGetCurrent(battnum, out outValue, out isCapable);

        public override Int32 ClientGetTemperature(Int32 battnum, out Int32 outValue, out Boolean isCapable) 
            => NativeMethods.ClientGetTemperature(battnum, out outValue, out isCapable);

        public override Int32 ClientGetCycleCount(Int32 battnum, out Int32 outValue, out Boolean isCapable) 
            => NativeMethods.ClientGetCycleCount(battnum, out outValue, out isCapable);

        public override Int32 ClientGetRemainingPercentage(Int32 battnum, out Int32 outValue, out Boolean isCapable) 
            => NativeMethods.ClientGetRemainingPercentage(battnum, out outValue, out isCapable);

        public override Int32 ClientGetRemainingCapacity(Int32 battnum, out Int32 outValue, out Boolean isCapable) 
            => NativeMethods.ClientGetRemainingCapacity(battnum, out outValue, out isCapable);

        /// <summary>
        /// Remaining time and charge completion time come back as bare integers, with no conversion
        /// to TimeSpan.
        /// </summary>
        public override Int32 ClientGetRemainingTime(Int32 battnum, out Int32 outValue, out Boolean isCapable) 
            => NativeMethods.ClientGetRemainingTime(battnum, out outValue, out isCapable);
        public override Int32 ClientGetChargeCompletionTime(Int32 battnum, out Int32 outValue, out Boolean isCapable) 
            => NativeMethods.ClientGetChargeCompletionTime(battnum, out outValue, out isCapable);

        /// <summary>
        /// Returns only a boolean, with no isCapable flag.
        /// </summary>
        public override Int32 ClientGetIsAcAttached(Int32 battnum, out Boolean outValue) 
            => NativeMethods.ClientGetIsAcAttached(battnum, out outValue);

        public override Int32 ClientGetIsOnLowerThreshold(Int32 battnum, out Boolean outValue) 
            => NativeMethods.ClientGetIsOnLowerThreshold(battnum, out outValue);

        /// <summary>
        /// Same callback pattern as ClientGetFirmwareVersion. The isCapable out parameter is handed
        /// straight to native code, while the string goes through the captured local.
        /// </summary>
        public override Int32 ClientGetDeviceName(Int32 battnum, out string outValue, out Boolean isCapable)
        {
            var outStr = string.Empty;
            var ret = NativeMethods.ClientGetDeviceName(battnum, (stringOut) => outStr = stringOut,out isCapable);
            outValue = outStr;
            return ret;
        }
        /// <summary>
        /// This is the only method here that yields a barcode string. The reset-history calls below
        /// each take a barcode string as their first argument.
        /// </summary>
        public override Int32 ClientGetBarCodeNumber(Int32 battnum, out string outValue, out Boolean isCapable)
        {
            var outStr = string.Empty;
            var ret = NativeMethods.ClientGetBarCodeNumber(battnum, (stringOut) => outStr = stringOut, out isCapable);
            outValue = outStr;
            return ret;
        }

        /// <summary>
        /// Callback pattern without an isCapable flag. outValue stays empty if native code never
        /// calls back.
        /// </summary>
        public override Int32 ClientGetManufacturerName(Int32 battnum, out string outValue)
        {
            var outStr = string.Empty;
            var ret = NativeMethods.ClientGetManufacturerName(battnum, (stringOut) => outStr = stringOut);
            outValue = outStr;
            return ret;
        }

        /// <summary>
        /// The date comes back as a raw string and is not parsed into a DateTime, so its format is
        /// whatever native code supplies.
        /// </summary>
        public override Int32 ClientGetFirstUsedDate(Int32 battnum, out string outValue, out Boolean isCapable)
        {
            var outStr = string.Empty;
            var ret = NativeMethods.ClientGetFirstUsedDate(battnum, (stringOut) => outStr = stringOut,out isCapable);
            outValue = outStr;
            return ret;
        }
        /// <summary>
        /// Same pattern as ClientGetManufacturerName. The date string is passed through unparsed.
        /// </summary>
        public override Int32 ClientGetLastConditionDate(Int32 battnum, out string outValue)
        {
            var outStr = string.Empty;
            var ret = NativeMethods.ClientGetLastConditionDate(battnum, (stringOut) => outStr = stringOut);
            outValue = outStr;
            return ret;
        }
            

        public override Int32 ClientGetManufactureDate(Int32 battnum, out string outValue)
        {
            var outStr = string.Empty;
            var ret = NativeMethods.ClientGetManufactureDate(battnum, (stringOut) => outStr = stringOut);
            outValue = outStr;
            return ret;
        }

        /// <summary>
        /// Returns a raw status code. Like the chemistry and health codes below, it is not mapped
        /// to named values here.
        /// </summary>
        public override Int32 ClientGetChargeStatus(Int32 battnum, out Int32 outValue, out Boolean isCapable)
            => NativeMethods.ClientGetChargeStatus(battnum,out outValue,out isCapable);

        public override Int32 ClientGetDeviceChemistry(Int32 battnum, out Int32 outValue, out Boolean isCapable)
            => NativeMethods.ClientGetDeviceChemistry(battnum, out outValue, out isCapable);

        /// <summary>
        /// Condition and controller type return one Int32 with no capability flag.
        /// </summary>
        public override Int32 ClientGetCondition(Int32 battnum, out Int32 outValue)
            => NativeMethods.ClientGetCondition(battnum,out outValue);

        public override Int32 ClientGetControllerType(Int32 battnum, out Int32 outValue)
            => NativeMethods.ClientGetControllerType(battnum, out outValue);

        public override Int32 ClientGetHealthStatus(Int32 battnum, out Int32 outValue, out Boolean isCapable) 
            => NativeMethods.ClientGetHealthStatus(battnum,out outValue, out isCapable);

        /// <summary>
        /// Version and revision arrive as two separate integers and are not combined here.
        /// </summary>
        public override Int32 ClientGetSpecificationInfo(Int32 battnum, out Int32 outVer, out Int32 outRev, out Boolean isCapable)
            => NativeMethods.ClientGetSpecificationInfo(battnum, out outVer, out outRev, out isCapable);

        public override Int32 ClientGetWarrantyInfo(Int32 battnum, out Int32 outValue) 
            => NativeMethods.ClientGetWarrantyInfo(battnum, out outValue);

        /// <summary>
        /// The wrapper is spelled ClientGetSbsExData, but it calls the import ClientGetSBSExData.
        /// The import's name is the export that gets bound, so only that spelling matters for
        /// loading.
        /// </summary>
        public override Int32 ClientGetSbsExData(Int32 battnum, out Int32 acSourceInfoRet, out Boolean isWarrantyValid, out Boolean isNonReplaceableBattery)
            => NativeMethods.ClientGetSBSExData(battnum, out acSourceInfoRet, out isWarrantyValid, out isNonReplaceableBattery);

        /// <summary>
        /// The only override without the Client prefix; it forwards to
        /// ClientUpdateSmartBatteryStatus. The number is passed unchanged, with no shift between
        /// 0-based and 1-based numbering.
        /// </summary>
        public override Int32 UpdateSmartBatteryStatus(Int32 batNum1Based)
            => NativeMethods.ClientUpdateSmartBatteryStatus(batNum1Based);

        /// <summary>
        /// The out flag comes before the slot number, mirroring the import's parameter order.
        /// </summary>
        public override Int32 ClientQueryGaugeResetCapability(out Boolean outValue, Int32 slotnum)
            => NativeMethods.ClientQueryGaugeResetCapability(out outValue,slotnum);

        /// <summary>
        /// Start and stop of a gauge reset are independent calls. No state here tracks whether a
        /// reset is running, so a stop without a start goes straight to native code.
        /// </summary>
        public override Int32 ClientStartBatteryGaugeReset(Int32 battnum)
            => NativeMethods.ClientStartBatteryGaugeReset(battnum);

        public override Int32 ClientStopBatteryGaugeReset(Int32 battnum)
            => NativeMethods.ClientStopBatteryGaugeReset(battnum);

        /// <summary>
        /// Takes no battery argument. All three recondition values come back together from a single
        /// call.
        /// </summary>
        public override Int32 ClientGetReconditionState(out Int32 recondBattery, out Int32 recondStage, out Int32 recondStageNum)
            => NativeMethods.ClientGetReconditionState(out recondBattery, out recondStage, out recondStageNum);
        /// <summary>
        /// The barcode is marshaled as a wide-character string because of CharSet.Unicode on the
        /// import. The two UInt32 tick values are returned as separate halves; any combining is
        /// left to the caller.
        /// </summary>
        public override Int32 ClientGetResetResult(string barcode, out int errval, out UInt32 tickhigh, out UInt32 ticklow)
            => NativeMethods.ClientGetResetResult(barcode, out errval, out tickhigh, out ticklow);
        /// <summary>
        /// Start time is returned as two separate UInt32 values, like the tick pair above.
        /// </summary>
        public override Int32 ClientGetResetStartTime(string barcode, out UInt32 starthigh, out UInt32 startlow)
            => NativeMethods.ClientGetResetStartTime(barcode, out starthigh, out startlow);

        /// <summary>
        /// Forwards to the export spelled ClientGetFCCValue. All three capacity figures are
        /// unsigned and passed through as is.
        /// </summary>
        public override Int32 ClientGetFccValue(string barcode, out UInt32 fccBeforeReset, out UInt32 fccAfterReset, out UInt32 designCapacity)
            => NativeMethods.ClientGetFCCValue(barcode, out fccBeforeReset, out fccAfterReset, out designCapacity);

        /// <summary>
        /// Two per-battery boolean queries with no capability flag.
        /// </summary>
        public override Int32 ClientGetTemporaryChargeMode(Int32 battnum, out Boolean outValue)
            => NativeMethods.ClientGetTemporaryChargeMode(battnum, out outValue);
        public override Int32 ClientGetDlsPiCapability(Int32 battnum, out Boolean outValue)
            => NativeMethods.ClientGetDlsPiCapability(battnum, out outValue);

        /// <summary>
        /// Unlike ClientSetChargeThreshold, this takes no slot number. Start and stop are forwarded
        /// without checks.
        /// </summary>
        public override Int32 ClientSetSmartCharge(Int32 startval, Int32 stopval) 
            => NativeMethods.ClientSetSmartCharge(startval,stopval);

        /// <summary>
        /// Seven out values, in the exact order of the native signature: three flags followed by
        /// four integers.
        /// </summary>
        public override Int32 ClientGetSmartCharge(out Boolean iscapable, out Boolean isenabled, out Boolean isclipongoing, out Int32 startval, out Int32 stopval, out Int32 starttimer, out Int32 stoptimer)
            => NativeMethods.ClientGetSmartCharge(out iscapable, out isenabled, out isclipongoing, out startval, out stopval, out starttimer, out stoptimer);

        /// <summary>
        /// The flip-to-boot setter and getter pair. The getter also reports capability.
        /// </summary>
        public override Int32 ClientSetFlipToBoot(bool isEnabled)
            =>NativeMethods.ClientSetFlipToBoot(isEnabled);

        public override Int32 ClientGetFlipToBoot(out Boolean iscapable, out Boolean isenabled)
            => NativeMethods.ClientGetFlipToBoot(out iscapable, out isenabled);

        /// <summary>
        /// Same battnum/value/isCapable pattern, with the lowercase bool alias.
        /// </summary>
        public override Int32 ClientGetBatteryEolPredictionTime(Int32 battnum, out Int32 outValue, out bool isCapable)
            => NativeMethods.ClientGetBatteryEolPredictionTime(battnum, out outValue, out isCapable);

        /// <summary>
        /// AC discharge has a getter that reports capability plus state, and a setter that takes
        /// only the new state.
        /// </summary>
        public override Int32 ClientGetAcDischarge(out Boolean iscapable, out Boolean isenabled)
            => NativeMethods.ClientGetAcDischarge( out iscapable, out isenabled);
        public override Int32 ClientSetAcDischarge(bool isEnabled)
            => NativeMethods.ClientSetAcDischarge(isEnabled);

        /// <summary>
        /// Binds each extern to the export with exactly the same name, since no EntryPoint is
        /// given. Renaming an extern therefore changes which export is looked up. The DLL is loaded
        /// on the first call, and a missing file or export surfaces as DllNotFoundException or
        /// EntryPointNotFoundException at that call.
        /// </summary>
        protected static class NativeMethods 
        {
            /// <summary>
            /// A relative path shared by every import, so changing it retargets them all. The DLL
            /// must be found under an x86 folder on the loader's search path.
            /// </summary>
            internal const string NativeDllName = @"x86\PowerRpcClient.dll";

            /// <summary>
            /// Every import uses cdecl, where the caller cleans the stack. This must match how the
            /// DLL exports its functions, or on 32-bit the stack is unbalanced after each call.
            /// CharSet has no effect on imports without string parameters.
            /// </summary>
            [DllImport(NativeDllName, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientInitialize();


            /// <summary>
            /// By default a bool is marshaled as a four-byte Win32 BOOL. I1 marshals it as one byte
            /// instead, so native code must read or write a single byte.
            /// </summary>
            [DllImport(NativeDllName, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientIsApsInformationCapable([MarshalAs(UnmanagedType.I1)] out Boolean outValue);


            [DllImport(NativeDllName, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientIsCoolModeCapable([MarshalAs(UnmanagedType.I1)] out Boolean outValue);

            [DllImport(NativeDllName, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientIsIntelligentCoolingCapable([MarshalAs(UnmanagedType.I1)] out Boolean outValue);

            [DllImport(NativeDllName, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientIntelligentCoolingType(out Int32 outValue);

            /// <summary>
            /// This import omits CharSet. With only a bool parameter, the omission changes nothing
            /// about marshaling.
            /// </summary>
            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientIsIntelligentCoolingAutoModeSupport([MarshalAs(UnmanagedType.I1)] out bool outValue);

            [DllImport(NativeDllName, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientSetCoolMode([MarshalAs(UnmanagedType.I1)] bool value);

            [DllImport(NativeDllName, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientSetIntelligentCooling([MarshalAs(UnmanagedType.I1)]Boolean value);

            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientSetIntelligentCoolingAutoMode([MarshalAs(UnmanagedType.I1)] Boolean value);

            [DllImport(NativeDllName, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetCoolMode([MarshalAs(UnmanagedType.I1)]out Boolean outValue);

            [DllImport(NativeDllName, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetIntelligentCooling([MarshalAs(UnmanagedType.I1)]out Boolean outValue);

            [DllImport(NativeDllName, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetIntelligentCoolingAutoMode([MarshalAs(UnmanagedType.I1)]out Boolean outValue);

            [DllImport(NativeDllName, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientIsAirplanePowerModeCapable([MarshalAs(UnmanagedType.I1)]out Boolean outValue);

            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientIsAlwaysOnUsbCapable([MarshalAs(UnmanagedType.I1)] out Boolean outValue);

            [DllImport(NativeDllName, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientIsEasyResumeCapable([MarshalAs(UnmanagedType.I1)]out Boolean outValue);

            /// <summary>
            /// Mixes one-byte booleans with four-byte integers, in the order native code writes
            /// them.
            /// </summary>
            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetChargeThreshold(Int32 slotnum, [MarshalAs(UnmanagedType.I1)]out Boolean iscapable, [MarshalAs(UnmanagedType.I1)]out Boolean isenabled, out Int32 startval, out Int32 stopval);

            [DllImport(NativeDllName, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetAirplanPowerMode([MarshalAs(UnmanagedType.I1)]out Boolean outValue);

            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetAirplanPowerModeAutoDetection([MarshalAs(UnmanagedType.I1)]out Boolean outValue);

            /// <summary>
            /// Plain Int32 outs need no MarshalAs attribute. They are blittable and passed as
            /// pointers to 32-bit integers.
            /// </summary>
            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetAlwaysOnUSBValue(out Int32 outValue);

            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetEasyResumeEnabled([MarshalAs(UnmanagedType.I1)]out Boolean outValue);

            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetEasyResumeLockTimeout(out Int32 outValue);

            /// <summary>
            /// Takes three integers passed by value. No strings are involved despite the CharSet
            /// setting.
            /// </summary>
            [DllImport(NativeDllName, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientSetChargeThreshold(Int32 slotnum, Int32 startVal, Int32 stopVal);

            [DllImport(NativeDllName, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientSetAirplanePowerMode([MarshalAs(UnmanagedType.I1)] bool value);

            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientSetAirplanePowerModeAutoDetection([MarshalAs(UnmanagedType.I1)] bool value);

            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientSetAlwaysOnUSB(Int32 value);

            [DllImport(NativeDllName, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientSetEasyResumeEnabled([MarshalAs(UnmanagedType.I1)]bool isEnabled);

            [DllImport(NativeDllName, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientSetEasyResumeLockTimeout(Int32 timeout);

            /// <summary>
            /// SetStringValue is marshaled as a function pointer. How its string argument is
            /// converted is set by that delegate type's own declaration, not by this import's
            /// CharSet.
            /// </summary>
            [DllImport(NativeDllName, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetFirmwareVersion(Int32 slotnumber,SetStringValue outVal);

            [DllImport(NativeDllName, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetFullChargeCapacity(Int32 battnum,out Int32 outValue, [MarshalAs(UnmanagedType.I1)] out Boolean isCapable);

            [DllImport(NativeDllName, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetDesignCapacity(Int32 battnum, out Int32 outValue, [MarshalAs(UnmanagedType.I1)] out Boolean isCapable);

            [DllImport(NativeDllName, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetDesignVoltage(Int32 battnum, out Int32 outValue, [MarshalAs(UnmanagedType.I1)] out Boolean isCapable);

            [DllImport(NativeDllName, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetSerialNumber(Int32 battnum, out Int32 outValue, [MarshalAs(UnmanagedType.I1)]  out Boolean isCapable);

            [DllImport(NativeDllName, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetAcAdapterWattage(Int32 battnum, out Int32 outValue, [MarshalAs(UnmanagedType.I1)] out Boolean isCapable);

            [DllImport(NativeDllName, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetVoltage(Int32 battnum, out Int32 outValue, [MarshalAs(UnmanagedType.I1)] out Boolean isCapable);

            [DllImport(NativeDllName, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetCurrent(Int32 battnum, out Int32 outValue, [MarshalAs(UnmanagedType.I1)] out Boolean isCapable);

            [DllImport(NativeDllName, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetTemperature(Int32 battnum, out Int32 outValue, [MarshalAs(UnmanagedType.I1)] out Boolean isCapable);

            [DllImport(NativeDllName, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetCycleCount(Int32 battnum, out Int32 outValue, [MarshalAs(UnmanagedType.I1)] out Boolean isCapable);

            [DllImport(NativeDllName, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetRemainingPercentage(Int32 battnum, out Int32 outValue, [MarshalAs(UnmanagedType.I1)] out Boolean isCapable);

            [DllImport(NativeDllName, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetRemainingCapacity(Int32 battnum, out Int32 outValue, [MarshalAs(UnmanagedType.I1)] out Boolean isCapable);

            [DllImport(NativeDllName, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetRemainingTime(Int32 battnum, out Int32 outValue, [MarshalAs(UnmanagedType.I1)] out Boolean isCapable);

            [DllImport(NativeDllName, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetChargeCompletionTime(Int32 battnum, out Int32 outValue, [MarshalAs(UnmanagedType.I1)] out Boolean isCapable);

            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetIsAcAttached(Int32 battnum, [MarshalAs(UnmanagedType.I1)]out Boolean outValue);

            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetIsOnLowerThreshold(Int32 battnum, [MarshalAs(UnmanagedType.I1)]out Boolean outValue);

            /// <summary>
            /// Puts the callback in the middle of the parameters, with the one-byte capability flag
            /// last. The wrapper passes its isCapable straight through.
            /// </summary>
            [DllImport(NativeDllName, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetDeviceName(Int32 battnum, SetStringValue outValue, [MarshalAs(UnmanagedType.I1)] out Boolean isCapable);

            [DllImport(NativeDllName, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetBarCodeNumber(Int32 battnum, SetStringValue outValue, [MarshalAs(UnmanagedType.I1)] out Boolean isCapable);

            /// <summary>
            /// Callback-only string imports, with no capability flag.
            /// </summary>
            [DllImport(NativeDllName, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetManufacturerName(Int32 battnum, SetStringValue outValue);

            [DllImport(NativeDllName, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetFirstUsedDate(Int32 battnum, SetStringValue outValue, [MarshalAs(UnmanagedType.I1)] out Boolean isCapable);

            [DllImport(NativeDllName, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetLastConditionDate(Int32 battnum, SetStringValue outValue);

            [DllImport(NativeDllName, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetManufactureDate(Int32 battnum, SetStringValue outValue);

            /// <summary>
            /// This and the following integer-code imports omit CharSet, which makes no difference
            /// because they have no string parameters.
            /// </summary>
            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetChargeStatus(Int32 battnum, out Int32 outValue, [MarshalAs(UnmanagedType.I1)] out Boolean isCapable);

            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetDeviceChemistry(Int32 battnum, out Int32 outValue, [MarshalAs(UnmanagedType.I1)]out Boolean isCapable);


            /// <summary>
            /// Only an integer out, with no capability byte.
            /// </summary>
            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetCondition(Int32 battnum, out Int32 outValue);

            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetControllerType(Int32 battnum, out Int32 outValue);

            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetHealthStatus(Int32 battnum, out Int32 outValue, [MarshalAs(UnmanagedType.I1)]out Boolean isCapable);

            /// <summary>
            /// Two integer outs followed by a one-byte flag.
            /// </summary>
            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetSpecificationInfo(Int32 battnum, out Int32 outVer, out Int32 outRev, [MarshalAs(UnmanagedType.I1)]out Boolean isCapable);

            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetWarrantyInfo(Int32 battnum, out Int32 outValue);

            /// <summary>
            /// Bound to the export ClientGetSBSExData; its wrapper carries a different name.
            /// </summary>
            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetSBSExData(Int32 battnum, out Int32 acSourceInfoRet, 
                [MarshalAs(UnmanagedType.I1)]out Boolean isWarrantyValid, [MarshalAs(UnmanagedType.I1)]out Boolean isNonReplaceableBattery);


            /// <summary>
            /// Bound under the Client-prefixed name, even though the wrapper drops that prefix.
            /// </summary>
            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientUpdateSmartBatteryStatus(Int32 batNum1Based);

            /// <summary>
            /// The one-byte out flag comes before the slot number. The argument order must stay as
            /// the export expects.
            /// </summary>
            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientQueryGaugeResetCapability([MarshalAs(UnmanagedType.I1)]out Boolean outValue, Int32 slotnum);
            /// <summary>
            /// Takes only a battery number. Its result reaches the caller only as the status code.
            /// </summary>
            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientStartBatteryGaugeReset(Int32 battnum);

            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientStopBatteryGaugeReset(Int32 battnum);

            /// <summary>
            /// Three integer outs and no input.
            /// </summary>
            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetReconditionState(out Int32 recondBattery, out Int32 recondStage, out Int32 recondStageNum);
            /// <summary>
            /// CharSet.Unicode here does matter, because barcode is a string: it is passed as a
            /// pointer to a wide-character string for the duration of the call. The extern's Int32
            /// errval is the same type as the wrapper's int.
            /// </summary>
            [DllImport(NativeDllName, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetResetResult(string barcode, out Int32 errval, out UInt32 tickhigh, out UInt32 ticklow);
            /// <summary>
            /// Same wide-string barcode input as the import above, with two unsigned outs.
            /// </summary>
            [DllImport(NativeDllName, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetResetStartTime(string barcode, out UInt32 starthigh, out UInt32 startlow);
            /// <summary>
            /// Three UInt32 outs following the barcode string.
            /// </summary>
            [DllImport(NativeDllName, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetFCCValue(string barcode, out UInt32 fccBeforeReset, out UInt32 fccAfterReset, out UInt32 designCapacity);

            /// <summary>
            /// One-byte boolean outs on per-battery queries.
            /// </summary>
            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetTemporaryChargeMode(Int32 battnum, [MarshalAs(UnmanagedType.I1)]out Boolean outValue);

            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetDlsPiCapability(Int32 battnum, [MarshalAs(UnmanagedType.I1)]out Boolean outValue);
            /// <summary>
            /// Two integers by value, with no slot number.
            /// </summary>
            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientSetSmartCharge(Int32 startval, Int32 stopval);

            /// <summary>
            /// Seven pointers: three one-byte flags, then four 32-bit integers.
            /// </summary>
            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetSmartCharge([MarshalAs(UnmanagedType.I1)] out Boolean iscapable, [MarshalAs(UnmanagedType.I1)] out Boolean isenabled, [MarshalAs(UnmanagedType.I1)] out Boolean isclipongoing, out Int32 startval, out Int32 stopval, out Int32 starttimer, out Int32 stoptimer);

            /// <summary>
            /// The one-byte bool input for the flip-to-boot setter.
            /// </summary>
            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientSetFlipToBoot([MarshalAs(UnmanagedType.I1)] bool value);
            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetFlipToBoot([MarshalAs(UnmanagedType.I1)] out Boolean iscapable, [MarshalAs(UnmanagedType.I1)] out Boolean isenabled);

            /// <summary>
            /// Declared with the lowercase bool alias, which is the same type as Boolean and
            /// marshaled the same way under I1.
            /// </summary>
            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetBatteryEolPredictionTime(Int32 battnum, out Int32 outValue, [MarshalAs(UnmanagedType.I1)] out bool isCapable);

            /// <summary>
            /// Two one-byte outs, capability first, then state.
            /// </summary>
            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientGetAcDischarge([MarshalAs(UnmanagedType.I1)] out Boolean iscapable, [MarshalAs(UnmanagedType.I1)] out Boolean isenabled);
            /// <summary>
            /// The setter takes the state as a single byte.
            /// </summary>
            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl)]
            internal static extern Int32 ClientSetAcDischarge([MarshalAs(UnmanagedType.I1)] bool value);

        }

    }
}
