/*
 * Checks the smart standby client by setting each value and reading it back through the matching
 * getter. xUnit builds a new instance of the class for every test, so the constructor's initialize
 * call reloads the sample state each time. Every setter and getter is expected to return 0, and
 * each read is compared against the sample state.
 */
using SmartStandbyClient;
using Xunit;

namespace RpcClients.Tests
{
    /// <summary>
    /// Each job of SmartStandbyClient.RpcClient on the SmartStandbyRpcClient.dll stand-in, with
    /// stubs/sample-state.txt as the machine's state.
    /// </summary>
    public class SmartStandbyClientTests
    {
        private readonly RpcClient client = new RpcClient();

        /// <summary>
        /// The return value is not checked here, unlike the second initialize in
        /// ConnectReadsTheStateAfresh.
        /// </summary>
        public SmartStandbyClientTests() => client.SmartStandbyClientInitialize();

        [Fact]
        public void ConnectReadsTheStateAfresh()
        {
            // The 64 is written without checking the result, and the reconnect below discards it,
            // so the read returns the sample state's 3.
            client.ClientSetDaysOfWeekOff(64);
            // A second initialize on an already initialized client returns 1, not 0.
            Assert.Equal(1, client.SmartStandbyClientInitialize());
            client.ClientGetDaysOfWeekOff(out int days);
            Assert.Equal(3, days);
        }

        [Fact]
        public void SmartStandbyIsTurnedOff()
        {
            client.ClientGetSmartStandbyEnabled(out bool before);
            Assert.Equal(0, client.ClientSetSmartStandby(false));
            Assert.Equal(0, client.ClientGetSmartStandbyEnabled(out bool after));
            Assert.Equal((true, false), (before, after));
        }

        [Fact]
        public void DaysOfWeekOffAreSet()
        {
            // 64 | 1 is 65: both bits are stored as one mask and read back unchanged.
            Assert.Equal(0, client.ClientSetDaysOfWeekOff(64 | 1));
            Assert.Equal(0, client.ClientGetDaysOfWeekOff(out int days));
            Assert.Equal(65, days);
        }

        [Fact]
        public void ActiveStartAndEndAreSet()
        {
            client.ClientGetActiveStartEnd(out string before);
            Assert.Equal(0, client.ClientSetActiveStartEnd("9,17"));
            Assert.Equal(0, client.ClientGetActiveStartEnd(out string after));
            Assert.Equal(("8,18", "9,17"), (before, after));
        }

        [Fact]
        public void AutonomicModeIsSet()
        {
            client.ClientIsAutonomic(out bool before);
            Assert.Equal(0, client.ClientSetAutonomic(true));
            Assert.Equal(0, client.ClientIsAutonomic(out bool after));
            Assert.Equal((false, true), (before, after));
        }

        [Fact]
        public void PresenceDataIsRead()
        {
            Assert.Equal(0, client.ClientIsPresenceDataSufficient(out bool sufficient));
            Assert.Equal(0, client.ClientGetUserPresenceIntervals(out string intervals));
            Assert.Equal(0, client.ClientGetActiveHours(out string activeHours));
            Assert.Equal((true, "07:45-12:10,13:05-18:30", "8,19"), (sufficient, intervals, activeHours));
        }

        [Fact]
        public void ServiceSpecVersionIsRead()
        {
            Assert.Equal(0, client.ClientGetServiceSpecVer(out int version));
            Assert.Equal(0x00020100, version);
        }
    }
}
