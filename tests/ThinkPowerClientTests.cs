/*
 * Exercises the power client against the sample machine state, covering cooling, airplane power
 * mode, always-on USB, easy resume, smart charge, flip to boot, AC discharge, battery slot data
 * and battery gauge reset. xUnit creates a fresh instance for each test, and its constructor
 * initializes the client, which reloads the sample state, so a test may change settings freely.
 * Battery calls take a slot number. Slot 1 holds a battery in the sample state and slot 2 does
 * not, which is how the failure path is reached. Reset result and FCC queries are keyed by a
 * barcode string rather than a slot.
 */
using ThinkPowerClient;
using Xunit;

// The native state lives as long as the test process: no two tests at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RpcClients.Tests
{
    /// <summary>
    /// Each job of ThinkPowerClient.RpcClient on the PowerRpcClient.dll stand-in, with
    /// stubs/sample-state.txt as the machine's state.
    /// </summary>
    public class ThinkPowerClientTests
    {
        /// <summary>
        /// 0x80004005 does not fit in an int, so unchecked is needed to reinterpret its bits as the
        /// negative value that failing calls return. It is the HRESULT E_FAIL.
        /// </summary>
        private const int EFail = unchecked((int)0x80004005);
        private readonly RpcClient client = new RpcClient();

        /// <summary>
        /// Gives the per-slot integer getters one shared shape. Their out parameters rule out Func,
        /// so this delegate lets BatteryInformationIsRead hold the method groups in one table.
        /// </summary>
        private delegate int IntGetter(int battnum, out int outValue, out bool isCapable);

        public ThinkPowerClientTests() => client.ClientInitialize();

        [Fact]
        public void ConnectReadsTheStateAfresh()
        {
            // Cool mode is turned on and then the client reconnects. The reconnect drops the
            // change, because the sample state has cool mode off, and the second initialize
            // returns 1.
            client.ClientSetCoolMode(true);
            Assert.Equal(1, client.ClientInitialize());
            client.ClientGetCoolMode(out bool coolMode);
            Assert.False(coolMode);
        }

        [Fact]
        public void CoolingModesAreReportedAndSet()
        {
            Assert.Equal(0, client.ClientIsCoolModeCapable(out bool coolCapable));
            client.ClientIsIntelligentCoolingCapable(out bool intelligentCapable);
            client.ClientIntelligentCoolingType(out int type);
            client.ClientIsIntelligentCoolingAutoModeSupport(out bool autoSupported);
            // All three capability flags are true in the sample state. The type value 2 is
            // compared as given.
            Assert.True(coolCapable && intelligentCapable && autoSupported);
            Assert.Equal(2, type);

            Assert.Equal(0, client.ClientSetCoolMode(true));
            Assert.Equal(0, client.ClientSetIntelligentCooling(false));
            Assert.Equal(0, client.ClientSetIntelligentCoolingAutoMode(true));
            client.ClientGetCoolMode(out bool coolMode);
            client.ClientGetIntelligentCooling(out bool intelligent);
            Assert.Equal(0, client.ClientGetIntelligentCoolingAutoMode(out bool autoMode));
            // Each setter takes effect on its own: cool mode on, intelligent cooling off and auto
            // mode on are read back exactly as written.
            Assert.True(coolMode && !intelligent && autoMode);
        }

        [Fact]
        public void AirplanePowerModeIsSet()
        {
            client.ClientIsAirplanePowerModeCapable(out bool capable);
            Assert.True(capable);
            Assert.Equal(0, client.ClientSetAirplanePowerMode(true));
            Assert.Equal(0, client.ClientSetAirplanePowerModeAutoDetection(false));
            Assert.Equal(0, client.ClientGetAirplanPowerMode(out bool mode));
            Assert.Equal(0, client.ClientGetAirplanPowerModeAutoDetection(out bool autoDetection));
            Assert.True(mode);
            Assert.False(autoDetection);
        }

        [Fact]
        public void AlwaysOnUsbIsSet()
        {
            client.ClientIsAlwaysOnUsbCapable(out bool capable);
            client.ClientGetAlwaysOnUSBValue(out int before);
            Assert.Equal(0, client.ClientSetAlwaysOnUSB(2));
            Assert.Equal(0, client.ClientGetAlwaysOnUSBValue(out int after));
            Assert.True(capable);
            // Always-on USB is an integer setting rather than a flag. It moves from the sample
            // state's 1 to the 2 written above.
            Assert.Equal((1, 2), (before, after));
        }

        [Fact]
        public void EasyResumeIsSet()
        {
            client.ClientIsEasyResumeCapable(out bool capable);
            Assert.True(capable);
            Assert.Equal(0, client.ClientSetEasyResumeEnabled(true));
            Assert.Equal(0, client.ClientSetEasyResumeLockTimeout(10));
            client.ClientGetEasyResumeEnabled(out bool enabled);
            client.ClientGetEasyResumeLockTimeout(out int timeout);
            Assert.True(enabled);
            Assert.Equal(10, timeout);
        }

        [Fact]
        public void ChargeThresholdsAreSetPerSlot()
        {
            // Slot 1 starts with thresholds 40 and 80, enabled. After the set, the read shows 50
            // and 90, with capable and enabled still true.
            Assert.Equal(0, client.ClientGetChargeThreshold(1, out bool capable, out bool enabled, out int start, out int stop));
            Assert.Equal((true, true, 40, 80), (capable, enabled, start, stop));
            Assert.Equal(0, client.ClientSetChargeThreshold(1, 50, 90));
            client.ClientGetChargeThreshold(1, out capable, out enabled, out start, out stop);
            Assert.Equal((true, true, 50, 90), (capable, enabled, start, stop));
        }

        [Fact]
        public void BatteryInformationIsRead()
        {
            Assert.Equal(0, client.UpdateSmartBatteryStatus(1));
            // Pairs each getter with the value the sample state holds for slot 1. Current is the
            // only negative one, -1250.
            var ints = new (IntGetter, int)[]
            {
                (client.ClientGetFullChargeCapacity, 5420), (client.ClientGetDesignCapacity, 5700),
                (client.ClientGetDesignVoltage, 11580), (client.ClientGetSerialNumber, 1234),
                (client.ClientGetAcAdapterWattage, 65), (client.ClientGetVoltage, 12410),
                (client.ClientGetCurrent, -1250), (client.ClientGetTemperature, 31),
                (client.ClientGetCycleCount, 142), (client.ClientGetRemainingPercentage, 87),
                (client.ClientGetRemainingCapacity, 4715), (client.ClientGetRemainingTime, 213),
                (client.ClientGetChargeCompletionTime, 0), (client.ClientGetChargeStatus, 2),
                (client.ClientGetDeviceChemistry, 1), (client.ClientGetHealthStatus, 1),
                (client.ClientGetBatteryEolPredictionTime, 1460),
            };
            foreach (var (getter, expected) in ints)
            {
                // Every getter must return 0 and report capable true along with the expected
                // value.
                Assert.Equal(0, getter(1, out int value, out bool capable));
                Assert.Equal((expected, true), (value, capable));
            }

            client.ClientGetFirmwareVersion(1, out string firmware);
            client.ClientGetManufacturerName(1, out string manufacturer);
            client.ClientGetFirstUsedDate(1, out string firstUsed, out bool firstUsedCapable);
            client.ClientGetLastConditionDate(1, out string lastCondition);
            Assert.Equal(0, client.ClientGetManufactureDate(1, out string manufactured));
            // Dates come back as strings in year/month/day form and are compared as text, not
            // parsed.
            Assert.Equal(("0003-0A7C-0100-0004", "SMP", "2024/03/18", true, "2026/11/02", "2023/12/05"),
                (firmware, manufacturer, firstUsed, firstUsedCapable, lastCondition, manufactured));

            client.ClientGetIsAcAttached(1, out bool acAttached);
            client.ClientGetIsOnLowerThreshold(1, out bool onLowerThreshold);
            client.ClientGetCondition(1, out int condition);
            client.ClientGetControllerType(1, out int controllerType);
            client.ClientGetWarrantyInfo(1, out int warranty);
            client.ClientGetTemporaryChargeMode(1, out bool temporaryChargeMode);
            client.ClientGetDlsPiCapability(1, out bool dlsPi);
            Assert.Equal((false, false, 0, 1, 1, false, true),
                (acAttached, onLowerThreshold, condition, controllerType, warranty, temporaryChargeMode, dlsPi));

            Assert.Equal(0, client.ClientGetSpecificationInfo(1, out int version, out int revision, out bool specCapable));
            Assert.Equal(0, client.ClientGetSbsExData(1, out int acSource, out bool warrantyValid, out bool nonReplaceable));
            Assert.Equal((3, 1, true, 2, true, false), (version, revision, specCapable, acSource, warrantyValid, nonReplaceable));
        }

        [Fact]
        public void BatteryGaugeResetStartsAndStops()
        {
            Assert.Equal(0, client.ClientQueryGaugeResetCapability(out bool capable, 1));
            Assert.True(capable);
            Assert.Equal(0, client.ClientStartBatteryGaugeReset(1));
            // Starting a reset on slot 1 makes the recondition state report battery 1, with stage
            // and stage number 0. Stopping it sets the battery back to 0.
            client.ClientGetReconditionState(out int battery, out int stage, out int stageNum);
            Assert.Equal((1, 0, 0), (battery, stage, stageNum));
            Assert.Equal(0, client.ClientStopBatteryGaugeReset(1));
            client.ClientGetReconditionState(out battery, out _, out _);
            Assert.Equal(0, battery);

            // These calls are keyed by the barcode X2YL5A instead of a slot number. The tick comes
            // back as two uint halves, high and low.
            Assert.Equal(0, client.ClientGetResetResult("X2YL5A", out int error, out uint tickHigh, out uint tickLow));
            Assert.Equal((0, 30125455u, 2749910016u), (error, tickHigh, tickLow));
            Assert.Equal(0, client.ClientGetFccValue("X2YL5A", out uint before, out uint after, out uint design));
            Assert.Equal((5010u, 5420u, 5700u), (before, after, design));
        }

        [Fact]
        public void SmartChargeIsSet()
        {
            Assert.Equal(0, client.ClientSetSmartCharge(60, 95));
            Assert.Equal(0, client.ClientGetSmartCharge(out bool capable, out bool enabled, out bool clipOngoing,
                out int start, out int stop, out int startTimer, out int stopTimer));
            // Only start and stop come from the set call. Capable, clip ongoing and both timers,
            // 22 and 6, are read from the sample state.
            Assert.Equal((true, true, false, 60, 95, 22, 6), (capable, enabled, clipOngoing, start, stop, startTimer, stopTimer));
        }

        [Fact]
        public void FlipToBootIsSet()
        {
            Assert.Equal(0, client.ClientSetFlipToBoot(false));
            Assert.Equal(0, client.ClientGetFlipToBoot(out bool capable, out bool enabled));
            Assert.Equal((true, false), (capable, enabled));
        }

        [Fact]
        public void AcDischargeIsSet()
        {
            Assert.Equal(0, client.ClientSetAcDischarge(true));
            Assert.Equal(0, client.ClientGetAcDischarge(out bool capable, out bool enabled));
            Assert.Equal((true, true), (capable, enabled));
        }

        [Fact]
        public void ApsInformationCapabilityIsRead()
        {
            Assert.Equal(0, client.ClientIsApsInformationCapable(out bool capable));
            Assert.True(capable);
        }

        [Fact]
        public void AMissingBatterySlotIsNotCapableAndFails()
        {
            // On a missing slot the calls return E_FAIL but still assign their out parameters: 0
            // or an empty string for the value, and false for capable.
            Assert.Equal(EFail, client.ClientGetFullChargeCapacity(2, out int capacity, out bool capable));
            Assert.Equal((0, false), (capacity, capable));
            Assert.Equal(EFail, client.ClientGetChargeThreshold(2, out capable, out _, out _, out _));
            Assert.False(capable);
            Assert.Equal(EFail, client.ClientSetChargeThreshold(2, 50, 90));
            Assert.Equal(EFail, client.ClientGetDeviceName(2, out string name, out capable));
            Assert.Equal((string.Empty, false), (name, capable));
            Assert.Equal(EFail, client.UpdateSmartBatteryStatus(2));
            Assert.Equal(EFail, client.ClientStartBatteryGaugeReset(2));
        }

        [Fact]
        public void StringsCrossAsUtf16()
        {
            Assert.Equal(0, client.ClientGetDeviceName(1, out string name, out bool capable));
            // The en dash in the expected name is outside ASCII, so this exact match shows the
            // name crosses as UTF-16 without being narrowed.
            Assert.Equal(("5B10W13975 Li-ion, 57 Wh – 3 cell", true), (name, capable));
            Assert.Equal(0, client.ClientGetBarCodeNumber(1, out string barcode, out capable));
            // The barcode read from slot 1 is passed straight back as the key. It must round-trip
            // exactly for the lookup to return 0 and the start tick.
            Assert.Equal(0, client.ClientGetResetStartTime(barcode, out uint startHigh, out uint startLow));
            Assert.Equal((30125400u, 1200000000u), (startHigh, startLow));
        }

        [Fact]
        public void UpdateSmartBatteryStatusKeepsWhatWasSet()
        {
            client.ClientSetChargeThreshold(1, 50, 90);
            client.ClientSetCoolMode(true);
            // Unlike ClientInitialize, refreshing slot 1 keeps the values set since the last
            // connect, so thresholds 50 and 90 and cool mode on all survive.
            Assert.Equal(0, client.UpdateSmartBatteryStatus(1));
            client.ClientGetChargeThreshold(1, out _, out _, out int start, out int stop);
            client.ClientGetCoolMode(out bool coolMode);
            Assert.Equal((50, 90, true), (start, stop, coolMode));
        }
    }
}
