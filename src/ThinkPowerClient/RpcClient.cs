/*
 * Gives callers one public class, RpcClient, whose methods each forward their arguments and out
 * parameters unchanged to a single shared implementation. A static constructor picks that
 * implementation the first time the type is used, based on the runtime's major version and, on
 * older runtimes, the process bitness. It stores the choice in a static readonly AbstractClient
 * field. AbstractClient declares every operation as an abstract method that returns an int status
 * and hands back results through out parameters. It also declares a protected callback delegate,
 * with a fixed native calling convention, for its subclasses to use.
 */
using System.Runtime.InteropServices;

namespace ThinkPowerClient
{
    public class RpcClient
    {
        /// <summary>
        /// Runs once, before the first instance is created or any static member is used, so
        /// ActualClient is set before any forwarding method can run. If the chosen implementation's
        /// constructor throws, the runtime wraps the exception in a TypeInitializationException.
        /// Every later use of RpcClient then fails the same way for the rest of the process.
        /// </summary>
        static RpcClient()
        {
            // The version check comes first, so bitness is only consulted when it fails. .NET 5
            // reports Major 5 and .NET Framework 4.x reports 4, so both reach the bitness test.
            // For example, a 32-bit .NET Framework process gets RPcClient86, and a 64-bit one gets
            // RPcClient64.
            if (System.Environment.Version.Major >= 6) // .NET 6 or later version
                ActualClient = new RPcClientNet6();
            else if (System.Environment.Is64BitProcess)
                ActualClient = new RPcClient64();
            else
                ActualClient = new RPcClient86();
        }

        /// <summary>
        /// Instances hold no state of their own. Every instance shares the one static ActualClient,
        /// so creating several RpcClient objects never creates more than one implementation.
        /// </summary>
        public RpcClient()
        {
        }

        /// <summary>
        /// Assigned only in the static constructor and readonly afterwards, so the implementation
        /// cannot be swapped at run time. Every subclass assigned here is created with new, so each
        /// must be concrete and override every abstract member of AbstractClient.
        /// </summary>
        private static readonly AbstractClient ActualClient;

        /// <summary>
        /// This layer does not record whether initialization ran or what it returned. Nothing here
        /// stops the other methods from being called before it or after it has returned a failing
        /// status.
        /// </summary>
        public int ClientInitialize()
            => ActualClient.ClientInitialize();

        /// <summary>
        /// The capability queries share one pattern: the int is a status that this layer never
        /// inspects, and the answer arrives in the out bool. C# requires an implementation to
        /// assign every out parameter before it returns normally. So the bool always holds some
        /// value, and the caller must use the returned status to decide whether that value means
        /// anything.
        /// </summary>
        public int ClientIsApsInformationCapable(out bool apsAvailable)
            => ActualClient.ClientIsApsInformationCapable(out apsAvailable);

        public int ClientIsCoolModeCapable(out bool coolModeAvailable)
            => ActualClient.ClientIsCoolModeCapable(out coolModeAvailable);
        public int ClientIsIntelligentCoolingCapable(out bool inteliCoolAvailable)
            => ActualClient.ClientIsIntelligentCoolingCapable(out inteliCoolAvailable);

        /// <summary>
        /// Unlike the neighbouring capability queries, this one reports an int. Its value is passed
        /// through unread, so any mapping from numbers to cooling types belongs to the
        /// implementation and its callers.
        /// </summary>
        public int ClientIntelligentCoolingType(out int outValue)
            => ActualClient.ClientIntelligentCoolingType(out outValue);

        public int ClientIsIntelligentCoolingAutoModeSupport(out bool outValue)
            => ActualClient.ClientIsIntelligentCoolingAutoModeSupport(out outValue);

        /// <summary>
        /// The setters pass the bool straight through and return the implementation's status
        /// untouched. A caller that wants to confirm the change must read it back through the
        /// matching getter, such as ClientGetCoolMode.
        /// </summary>
        public int ClientSetCoolMode(bool value)
            => ActualClient.ClientSetCoolMode(value);

        public int ClientSetIntelligentCooling(bool value)
            => ActualClient.ClientSetIntelligentCooling(value);

        public int ClientSetIntelligentCoolingAutoMode(bool value)
            => ActualClient.ClientSetIntelligentCoolingAutoMode(value);

        public int ClientGetCoolMode(out bool outValue)
            => ActualClient.ClientGetCoolMode(out outValue);

        public int ClientGetIntelligentCooling(out bool outValue)
            => ActualClient.ClientGetIntelligentCooling(out outValue);

        public int ClientGetIntelligentCoolingAutoMode(out bool outValue)
            => ActualClient.ClientGetIntelligentCoolingAutoMode(out outValue);

        public int ClientIsAirplanePowerModeCapable(out bool outValue)
            => ActualClient.ClientIsAirplanePowerModeCapable(out outValue);

        public int ClientIsAlwaysOnUsbCapable(out bool outValue)
            => ActualClient.ClientIsAlwaysOnUsbCapable(out outValue);

        public int ClientIsEasyResumeCapable(out bool outValue)
            => ActualClient.ClientIsEasyResumeCapable(out outValue);

        /// <summary>
        /// Returns capability, enabled state and both threshold values in one call for the given
        /// slot. The slot number reaches the implementation unchanged, so the caller decides
        /// whether it counts from zero or one.
        /// </summary>
        public int ClientGetChargeThreshold(int slotnum, out bool iscapable, out bool isenabled, out int startval,
            out int stopval)
            => ActualClient.ClientGetChargeThreshold(slotnum, out iscapable, out isenabled, out startval, out stopval);

        public int ClientGetAirplanPowerMode(out bool outValue)
            => ActualClient.ClientGetAirplanPowerMode(out outValue);

        public int ClientGetAirplanPowerModeAutoDetection(out bool outValue)
            => ActualClient.ClientGetAirplanPowerModeAutoDetection(out outValue);

        /// <summary>
        /// Always-on USB is exchanged as an int rather than a bool, in both this getter and
        /// ClientSetAlwaysOnUSB. Any integer is accepted and forwarded, and only the implementation
        /// decides which values are valid.
        /// </summary>
        public int ClientGetAlwaysOnUSBValue(out int outValue)
            => ActualClient.ClientGetAlwaysOnUSBValue(out outValue);

        public int ClientGetEasyResumeEnabled(out bool outValue)
            => ActualClient.ClientGetEasyResumeEnabled(out outValue);

        public int ClientGetEasyResumeLockTimeout(out int outValue)
            => ActualClient.ClientGetEasyResumeLockTimeout(out outValue);

        /// <summary>
        /// No range or ordering check happens here. A call with start 40 and stop 80 reaches the
        /// implementation as 40 and 80, and so would a start above the stop or a negative slot.
        /// </summary>
        public int ClientSetChargeThreshold(int slotnum, int startVal, int stopVal)
            => ActualClient.ClientSetChargeThreshold(slotnum, startVal, stopVal);

        public int ClientSetAirplanePowerMode(bool value)
            => ActualClient.ClientSetAirplanePowerMode(value);

        public int ClientSetAirplanePowerModeAutoDetection(bool value)
            => ActualClient.ClientSetAirplanePowerModeAutoDetection(value);

        public int ClientSetAlwaysOnUSB(int value)
            => ActualClient.ClientSetAlwaysOnUSB(value);

        public int ClientSetEasyResumeEnabled(bool isEnabled)
            => ActualClient.ClientSetEasyResumeEnabled(isEnabled);

        /// <summary>
        /// The timeout is forwarded as a bare int with no unit conversion or bounds check. Zero and
        /// negative values reach the implementation unchanged.
        /// </summary>
        public int ClientSetEasyResumeLockTimeout(int timeout)
            => ActualClient.ClientSetEasyResumeLockTimeout(timeout);

        public int ClientGetFirmwareVersion(int slotnumber, out string outVal)
            => ActualClient.ClientGetFirmwareVersion(slotnumber, out outVal);

        /// <summary>
        /// The per-battery readings from here on share one shape: a battery number in, a value out
        /// and an isCapable flag out. The flag lets a caller tell an unsupported reading apart from
        /// a real value, as long as the returned status is also checked.
        /// </summary>
        public int ClientGetFullChargeCapacity(int battnum, out int outValue, out bool isCapable)
            => ActualClient.ClientGetFullChargeCapacity(battnum, out outValue, out isCapable);

        public int ClientGetDesignCapacity(int battnum, out int outValue, out bool isCapable)
            => ActualClient.ClientGetDesignCapacity(battnum, out outValue, out isCapable);

        public int ClientGetDesignVoltage(int battnum, out int outValue, out bool isCapable)
            => ActualClient.ClientGetDesignVoltage(battnum, out outValue, out isCapable);

        public int ClientGetSerialNumber(int battnum, out int outValue, out bool isCapable)
            => ActualClient.ClientGetSerialNumber(battnum, out outValue, out isCapable);

        public int ClientGetAcAdapterWattage(int battnum, out int outValue, out bool isCapable)
            => ActualClient.ClientGetAcAdapterWattage(battnum, out outValue, out isCapable);

        public int ClientGetVoltage(int battnum, out int outValue, out bool isCapable)
            => ActualClient.ClientGetVoltage(battnum, out outValue, out isCapable);

        public int ClientGetCurrent(int battnum, out int outValue, out bool isCapable)
            => ActualClient.ClientGetCurrent(battnum, out outValue, out isCapable);

        public int ClientGetTemperature(int battnum, out int outValue, out bool isCapable)
            => ActualClient.ClientGetTemperature(battnum, out outValue, out isCapable);

        public int ClientGetCycleCount(int battnum, out int outValue, out bool isCapable)
            => ActualClient.ClientGetCycleCount(battnum, out outValue, out isCapable);

        public int ClientGetRemainingPercentage(int battnum, out int outValue, out bool isCapable)
            => ActualClient.ClientGetRemainingPercentage(battnum, out outValue, out isCapable);

        public int ClientGetRemainingCapacity(int battnum, out int outValue, out bool isCapable)
            => ActualClient.ClientGetRemainingCapacity(battnum, out outValue, out isCapable);

        public int ClientGetRemainingTime(int battnum, out int outValue, out bool isCapable)
            => ActualClient.ClientGetRemainingTime(battnum, out outValue, out isCapable);

        public int ClientGetChargeCompletionTime(int battnum, out int outValue, out bool isCapable)
            => ActualClient.ClientGetChargeCompletionTime(battnum, out outValue, out isCapable);

        /// <summary>
        /// These two queries, and several string and int readings below, have no isCapable output.
        /// For them, the returned status is the only sign that the reading is not supported.
        /// </summary>
        public int ClientGetIsAcAttached(int battnum, out bool outValue)
            => ActualClient.ClientGetIsAcAttached(battnum, out outValue);

        public int ClientGetIsOnLowerThreshold(int battnum, out bool outValue)
            => ActualClient.ClientGetIsOnLowerThreshold(battnum, out outValue);

        /// <summary>
        /// The string readings come back through out string parameters. This layer does not replace
        /// a null or empty result, so callers should expect either.
        /// </summary>
        public int ClientGetDeviceName(int battnum, out string outValue, out bool isCapable)
            => ActualClient.ClientGetDeviceName(battnum, out outValue, out isCapable);

        public int ClientGetBarCodeNumber(int battnum, out string outValue, out bool isCapable)
            => ActualClient.ClientGetBarCodeNumber(battnum, out outValue, out isCapable);

        public int ClientGetManufacturerName(int battnum, out string outValue)
            => ActualClient.ClientGetManufacturerName(battnum, out outValue);

        public int ClientGetFirstUsedDate(int battnum, out string outValue, out bool isCapable)
            => ActualClient.ClientGetFirstUsedDate(battnum, out outValue, out isCapable);

        public int ClientGetLastConditionDate(int battnum, out string outValue)
            => ActualClient.ClientGetLastConditionDate(battnum, out outValue);

        public int ClientGetManufactureDate(int battnum, out string outValue)
            => ActualClient.ClientGetManufactureDate(battnum, out outValue);

        public int ClientGetChargeStatus(int battnum, out int outValue, out bool isCapable)
            => ActualClient.ClientGetChargeStatus(battnum, out outValue, out isCapable);

        public int ClientGetDeviceChemistry(int battnum, out int outValue, out bool isCapable)
            => ActualClient.ClientGetDeviceChemistry(battnum, out outValue, out isCapable);

        public int ClientGetCondition(int battnum, out int outValue)
            => ActualClient.ClientGetCondition(battnum, out outValue);

        public int ClientGetControllerType(int battnum, out int outValue)
            => ActualClient.ClientGetControllerType(battnum, out outValue);

        public int ClientGetHealthStatus(int battnum, out int outValue, out bool isCapable)
            => ActualClient.ClientGetHealthStatus(battnum, out outValue, out isCapable);

        /// <summary>
        /// Version and revision come back as two separate ints. They are not combined or formatted
        /// here.
        /// </summary>
        public int ClientGetSpecificationInfo(int battnum, out int outVer, out int outRev, out bool isCapable)
            => ActualClient.ClientGetSpecificationInfo(battnum, out outVer, out outRev, out isCapable);

        public int ClientGetWarrantyInfo(int battnum, out int outValue)
            => ActualClient.ClientGetWarrantyInfo(battnum, out outValue);

        /// <summary>
        /// Returns three unrelated results from one call. The caller gets the AC source information
        /// as an int and two independent flags, all under the same status.
        /// </summary>
        public int ClientGetSbsExData(int battnum, out int acSourceInfoRet, out bool isWarrantyValid,
            out bool isNonReplaceableBattery)
            => ActualClient.ClientGetSbsExData(battnum, out acSourceInfoRet, out isWarrantyValid,
                out isNonReplaceableBattery);

        /// <summary>
        /// The battery number is forwarded exactly as given. Nothing in this class adjusts it
        /// between numbering schemes, even though other members name their battery parameter
        /// differently.
        /// </summary>
        public int UpdateSmartBatteryStatus(int batNum1Based)
            => ActualClient.UpdateSmartBatteryStatus(batNum1Based);

        /// <summary>
        /// The parameter order is reversed compared with its neighbours, with the out flag first
        /// and the slot number second. Callers must write the arguments in this order.
        /// </summary>
        public int ClientQueryGaugeResetCapability(out bool outValue, int slotnum)
            => ActualClient.ClientQueryGaugeResetCapability(out outValue, slotnum);

        /// <summary>
        /// Starting and stopping a gauge reset are both selected by battery number. The queries
        /// after the recondition-state call identify a reset by a barcode string instead. Within
        /// this class, ClientGetBarCodeNumber is the member that turns a battery number into such a
        /// string.
        /// </summary>
        public int ClientStartBatteryGaugeReset(int battnum) => ActualClient.ClientStartBatteryGaugeReset(battnum);
        public int ClientStopBatteryGaugeReset(int battnum) => ActualClient.ClientStopBatteryGaugeReset(battnum);

        /// <summary>
        /// Takes no battery argument. The battery concerned comes back as one of the three out
        /// values, alongside the stage information.
        /// </summary>
        public int ClientGetReconditionState(out int recondBattery,
            out int recondStage, out int recondStageNum)
            => ActualClient.ClientGetReconditionState(out recondBattery, out recondStage, out recondStageNum);

        /// <summary>
        /// Each time value is returned as two separate uint outputs, here and in
        /// ClientGetResetStartTime. This layer never joins them into a single number. The barcode
        /// string, including null or empty, is forwarded unchecked.
        /// </summary>
        public int ClientGetResetResult(string barcode, out int errval, out uint tickhigh, out uint ticklow)
            => ActualClient.ClientGetResetResult(barcode, out errval, out tickhigh, out ticklow);

        public int ClientGetResetStartTime(string barcode, out uint starthigh, out uint startlow)
            => ActualClient.ClientGetResetStartTime(barcode, out starthigh, out startlow);

        /// <summary>
        /// Returns the capacity before and after a reset together with the design capacity, all as
        /// uint. A caller can compare them directly without a second call to
        /// ClientGetDesignCapacity.
        /// </summary>
        public int ClientGetFccValue(string barcode, out uint fccBeforeReset, out uint fccAfterReset,
            out uint designCapacity)
            => ActualClient.ClientGetFccValue(barcode, out fccBeforeReset, out fccAfterReset, out designCapacity);

        public int ClientGetTemporaryChargeMode(int battnum, out bool outValue)
            => ActualClient.ClientGetTemporaryChargeMode(battnum, out outValue);

        public int ClientGetDlsPiCapability(int battnum, out bool outValue)
            => ActualClient.ClientGetDlsPiCapability(battnum, out outValue);

        /// <summary>
        /// Unlike ClientSetChargeThreshold, this setter takes no slot or battery number. The two
        /// values are forwarded unchecked, in the same start-then-stop order that
        /// ClientGetSmartCharge uses for its outputs.
        /// </summary>
        public int ClientSetSmartCharge(int startval, int stopval)
            => ActualClient.ClientSetSmartCharge(startval, stopval);

        /// <summary>
        /// One call returns all seven outputs, so a caller gets every value under a single status.
        /// The caller cannot tell from the status alone which individual output failed.
        /// </summary>
        public int ClientGetSmartCharge(out bool iscapable, out bool isenabled, out bool isclipongoing, out int startval,
            out int stopval, out int starttimer, out int stoptimer)
            => ActualClient.ClientGetSmartCharge(out iscapable, out isenabled, out isclipongoing, out startval, out stopval, out starttimer, out stoptimer);

        /// <summary>
        /// Flip-to-boot and AC discharge follow the same paired shape. The getter reports
        /// capability and enabled state, and the setter takes only the desired bool, so capability
        /// is not checked before the setter forwards.
        /// </summary>
        public int ClientSetFlipToBoot(bool isEnabled)
            => ActualClient.ClientSetFlipToBoot(isEnabled);
        public int ClientGetFlipToBoot(out bool iscapable, out bool isenabled)
            => ActualClient.ClientGetFlipToBoot(out iscapable, out isenabled);

        /// <summary>
        /// Follows the per-battery reading shape. The value is forwarded as an int with no unit
        /// conversion.
        /// </summary>
        public int ClientGetBatteryEolPredictionTime(int battnum, out int outValue, out bool isCapable)
            => ActualClient.ClientGetBatteryEolPredictionTime(battnum, out outValue, out isCapable);

        public int ClientGetAcDischarge(out bool iscapable, out bool isenabled)
            => ActualClient.ClientGetAcDischarge(out iscapable, out isenabled);

        public int ClientSetAcDischarge(bool isEnabled)
            => ActualClient.ClientSetAcDischarge(isEnabled);

    }

    /// <summary>
    /// Defines the full contract behind RpcClient, which mirrors it one method for one. Adding an
    /// operation means adding an abstract member here, overriding it in each implementation chosen
    /// by RpcClient's static constructor, and adding a forwarding method to RpcClient. Being
    /// internal, it stays hidden from callers outside this assembly, which reach it only through
    /// RpcClient.
    /// </summary>
    internal abstract class AbstractClient
    {
        /// <summary>
        /// Each abstract member returns an int status and reports data through out parameters.
        /// Implementations must therefore assign every out parameter before returning normally,
        /// even on a failing status.
        /// </summary>
        public abstract int ClientInitialize();

        public abstract int ClientIsApsInformationCapable(out bool apsAvailable);

        public abstract int ClientIsCoolModeCapable(out bool coolModeAvailable);
        public abstract int ClientIsIntelligentCoolingCapable(out bool inteliCoolAvailable);

        public abstract int ClientIntelligentCoolingType(out int outValue);

        public abstract int ClientIsIntelligentCoolingAutoModeSupport(out bool outValue);

        public abstract int ClientSetCoolMode(bool value);
        public abstract int ClientSetIntelligentCooling(bool value);

        public abstract int ClientSetIntelligentCoolingAutoMode(bool value);

        public abstract int ClientGetCoolMode(out bool outValue);

        public abstract int ClientGetIntelligentCooling(out bool outValue);

        public abstract int ClientGetIntelligentCoolingAutoMode(out bool outValue);

        public abstract int ClientIsAirplanePowerModeCapable(out bool outValue);

        public abstract int ClientIsAlwaysOnUsbCapable(out bool outValue);

        public abstract int ClientIsEasyResumeCapable(out bool outValue);

        public abstract int ClientGetChargeThreshold(int slotnum, out bool iscapable, out bool isenabled,
            out int startval, out int stopval);

        public abstract int ClientGetAirplanPowerMode(out bool outValue);

        public abstract int ClientGetAirplanPowerModeAutoDetection(out bool outValue);

        public abstract int ClientGetAlwaysOnUSBValue(out int outValue);

        public abstract int ClientGetEasyResumeEnabled(out bool outValue);

        public abstract int ClientGetEasyResumeLockTimeout(out int outValue);

        public abstract int ClientSetChargeThreshold(int slotnum, int startVal, int stopVal);

        public abstract int ClientSetAirplanePowerMode(bool value);

        public abstract int ClientSetAirplanePowerModeAutoDetection(bool value);

        public abstract int ClientSetAlwaysOnUSB(int value);

        public abstract int ClientSetEasyResumeEnabled(bool isEnabled);

        public abstract int ClientSetEasyResumeLockTimeout(int timeout);

        public abstract int ClientGetFirmwareVersion(int slotnumber, out string outVal);

        public abstract int ClientGetFullChargeCapacity(int battnum, out int outValue, out bool isCapable);

        public abstract int ClientGetDesignCapacity(int battnum, out int outValue, out bool isCapable);

        public abstract int ClientGetDesignVoltage(int battnum, out int outValue, out bool isCapable);

        public abstract int ClientGetSerialNumber(int battnum, out int outValue, out bool isCapable);

        public abstract int ClientGetAcAdapterWattage(int battnum, out int outValue, out bool isCapable);

        public abstract int ClientGetVoltage(int battnum, out int outValue, out bool isCapable);

        public abstract int ClientGetCurrent(int battnum, out int outValue, out bool isCapable);

        public abstract int ClientGetTemperature(int battnum, out int outValue, out bool isCapable);

        public abstract int ClientGetCycleCount(int battnum, out int outValue, out bool isCapable);

        public abstract int ClientGetRemainingPercentage(int battnum, out int outValue, out bool isCapable);

        public abstract int ClientGetRemainingCapacity(int battnum, out int outValue, out bool isCapable);

        public abstract int ClientGetRemainingTime(int battnum, out int outValue, out bool isCapable);

        public abstract int ClientGetChargeCompletionTime(int battnum, out int outValue, out bool isCapable);

        public abstract int ClientGetIsAcAttached(int battnum, out bool outValue);

        public abstract int ClientGetIsOnLowerThreshold(int battnum, out bool outValue);

        public abstract int ClientGetDeviceName(int battnum, out string outValue, out bool isCapable);

        public abstract int ClientGetBarCodeNumber(int battnum, out string outValue, out bool isCapable);

        public abstract int ClientGetManufacturerName(int battnum, out string outValue);

        public abstract int ClientGetFirstUsedDate(int battnum, out string outValue, out bool isCapable);

        public abstract int ClientGetLastConditionDate(int battnum, out string outValue);

        public abstract int ClientGetManufactureDate(int battnum, out string outValue);

        public abstract int ClientGetChargeStatus(int battnum, out int outValue, out bool isCapable);

        public abstract int ClientGetDeviceChemistry(int battnum, out int outValue, out bool isCapable);

        public abstract int ClientGetCondition(int battnum, out int outValue);

        public abstract int ClientGetControllerType(int battnum, out int outValue);

        public abstract int ClientGetHealthStatus(int battnum, out int outValue, out bool isCapable);

        public abstract int ClientGetSpecificationInfo(int battnum, out int outVer, out int outRev, out bool isCapable);

        public abstract int ClientGetWarrantyInfo(int battnum, out int outValue);

        public abstract int ClientGetSbsExData(int battnum, out int acSourceInfoRet, out bool isWarrantyValid,
            out bool isNonReplaceableBattery);

        public abstract int UpdateSmartBatteryStatus(int batNum1Based);

        /// <summary>
        /// Keeps the out-first, slot-second parameter order that RpcClient exposes. An override
        /// must use the same order to match.
        /// </summary>
        public abstract int ClientQueryGaugeResetCapability(out bool outValue, int slotnum);

        public abstract int ClientStartBatteryGaugeReset(int battnum);
        
        public abstract int ClientStopBatteryGaugeReset(int battnum);
        
        public abstract int ClientGetReconditionState(out int recondBattery,
            out int recondStage, out int recondStageNum);
        
        public abstract int ClientGetResetResult(string barcode, out int errval,
            out uint tickhigh, out uint ticklow);
        
        public abstract int ClientGetResetStartTime(string barcode, out uint starthigh, out uint startlow);
        
        /// <summary>
        /// Barcode-keyed like ClientGetResetResult and ClientGetResetStartTime. Overrides receive
        /// the barcode string exactly as the caller passed it to RpcClient.
        /// </summary>
        public abstract int ClientGetFccValue(string barcode, out uint fccBeforeReset, out uint fccAfterReset, out uint designCapacity);
        
        public abstract int ClientGetTemporaryChargeMode(int battnum, out bool outValue);
        
        public abstract int ClientGetDlsPiCapability(int battnum, out bool outValue);
        
        public abstract int ClientSetSmartCharge(int startval, int stopval);
        
        public abstract int ClientGetSmartCharge(out bool iscapable, out bool isenabled, out bool isclipongoing,
            out int startval, out int stopval, out int starttimer, out int stoptimer);
        
        public abstract int ClientSetFlipToBoot(bool isEnabled);
        
        public abstract int ClientGetFlipToBoot(out bool iscapable, out bool isenabled);

        public abstract int ClientGetBatteryEolPredictionTime(int battnum, out int outValue, out bool isCapable);

        public abstract int ClientGetAcDischarge(out bool iscapable, out bool isenabled);
        
        public abstract int ClientSetAcDischarge(bool isEnabled);

        /// <summary>
        /// Protected and nested, so only AbstractClient subclasses can use it. The attribute
        /// governs how native code calls the delegate once it is marshaled to a function pointer:
        /// the cdecl calling convention, with the string argument marshaled as a UTF-16 wide
        /// string. A delegate passed this way must stay referenced for as long as native code may
        /// call it, or the garbage collector can reclaim it.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        protected delegate void SetStringValue(string value);
    }

}
