/*
 * Wraps a native Smart Standby RPC client library so managed code can read and change its settings
 * through one public class, RpcClient. A static constructor picks one of three AbstractClient
 * implementations once per process, first by runtime major version and then by process bitness.
 * Every public RpcClient method forwards to that shared instance. The implementations differ only
 * in the DLL path their nested NativeMethods class imports from. Scalar values cross through out
 * parameters, while string results come back through a SetStringValue callback whose text is
 * captured into a local before the method returns.
 */
using System;
using System.Runtime.InteropServices ;

namespace SmartStandbyClient
{
    /// <summary>
    /// Interfaces with smart standby client
    /// </summary>
    public class RpcClient
    {
        /// <summary>
        /// Static, so every RpcClient instance shares it and talks to the same native library; the
        /// static constructor sets it once and nothing replaces it afterwards.
        /// </summary>
        private static readonly AbstractClient ActualClient;

        /// <summary>
        /// Runs once, before the first use of RpcClient, and only constructs an object. The runtime
        /// loads the DLL on the first call into a DllImport method, so a DLL that can't be found or
        /// has the wrong architecture fails at that first call, not when the type initializes.
        /// </summary>
        static RpcClient()
        {
            // Environment.Version reports the running runtime, so a major version of 6 or higher
            // picks the variant whose DLL name has no folder. A runtime with a major version below
            // 6 falls through to the bitness checks.
            if (Environment.Version.Major >= 6)
            {
                // Checked before bitness, so on these runtimes the x64 and x86 folder variants are
                // never chosen, whatever the process bitness.
                ActualClient = new RPcClientNet6();
            }
            else if (Environment.Is64BitProcess)
            {
                // Environment.Is64BitProcess describes the running process, not the OS, so a
                // 32-bit process on 64-bit Windows still takes the x86 branch. A process can only
                // load a DLL built for its own bitness, which is why the folder follows the
                // process.
                ActualClient = new RPcClient64();
            }
            else
            {
                // Reached only by a 32-bit process on a runtime whose major version is below 6.
                ActualClient = new RPcClient86();
            }
        }

        /// <summary>
        /// Setup the client service. Must be called first
        /// </summary>
        /// <returns>0 if fail</returns>
        public int SmartStandbyClientInitialize() => ActualClient.Initialize();

        /// <summary>
        /// Turn off/on Smart Standby
        /// </summary>
        /// <param name="enable">set false to disable</param>
        /// <returns>HRESULT</returns>
        public int ClientSetSmartStandby(bool enable) => ActualClient.ClientSetSmartStandby(enable);

        /// <summary>
        /// Set days of week to not check for presence
        /// </summary>
        /// <param name="daysOfWeek">only first 7 bits are valid, with Monday being the highest bit (64)</param>
        /// <returns>HRESULT</returns>
        public int ClientSetDaysOfWeekOff(int daysOfWeek) => ActualClient.ClientSetDaysOfWeekOff(daysOfWeek);

        /// <summary>
        /// Set active hours for which not to check for presence
        /// </summary>
        /// <param name="beginEnd">two integers separated by commas: startHour,endHour</param>
        /// <returns>HRESULT</returns>
        public int ClientSetActiveStartEnd(string beginEnd) => ActualClient.ClientSetActiveStartEnd(beginEnd);

        /// <summary>
        /// Is Smart Standby disabled or not
        /// </summary>
        /// <param name="enabled">false if smart standby is disabled</param>
        /// <returns>HRESULT</returns>
        public int ClientGetSmartStandbyEnabled(out bool enabled) => ActualClient.ClientGetSmartStandbyEnabled(out enabled);

        /// <summary>
        /// Get days of week to not check for presence
        /// </summary>
        /// <param name="daysOfWeek">only first 7 bits are valid, with Monday being the highest bit (64)</param>
        /// <returns>HRESULT</returns>
        public int ClientGetDaysOfWeekOff(out int daysOfWeek) => ActualClient.ClientGetDaysOfWeekOff(out daysOfWeek);

        /// <summary>
        /// Get hours for which not to check for presence
        /// </summary>
        /// <param name="startEnd">two integers separated by commas: startHour,endHour</param>
        /// <returns>HRESULT</returns>
        public int ClientGetActiveStartEnd(out string startEnd) => ActualClient.ClientGetActiveStartEnd(out startEnd);

        /// <summary>
        /// Get if the feature is auto or not
        /// </summary>
        /// <returns>HRESULT</returns>
        public int ClientIsAutonomic(out bool autonomic) => ActualClient.ClientIsAutonomic(out autonomic);

        /// <summary>
        /// Set if feature is automatically enabled or not. If set to true, non-configurable options always win in decisioning
        /// </summary>
        /// <returns>HRESULT</returns>
        public int ClientSetAutonomic(bool autonomic) => ActualClient.ClientSetAutonomic(autonomic);

        /// <summary>
        /// Is there  enough presence data for an accurate suggestion
        /// </summary>
        /// <returns>HRESULT</returns>
        public int ClientIsPresenceDataSufficient(out bool isSufficient) => ActualClient.ClientIsPresenceDataSufficient(out isSufficient);

        /// <summary>
        /// Get the presence data used for the suggestion. 
        /// </summary>
        public int ClientGetUserPresenceIntervals(out string intervals) => ActualClient.ClientGetUserPresenceIntervals(out intervals);

        /// <summary>
        ///  Get the current active hrs 
        /// </summary>
        /// <returns>HRESULT</returns>
        public int ClientGetActiveHours(out string activeHours) => ActualClient.ClientGetActiveHours(out activeHours);

        /// <summary>
        /// Gets the specification version of the Smart standby assistant
        /// </summary>
        /// <param name="specVer">Version number, 4 byte, in format [0].[minor].[major].[useless]</param>
        /// <returns>HRESULT</returns>
        public int ClientGetServiceSpecVer(out int specVer) => ActualClient.ClientGetServiceSpecVer(out specVer);
    }

    /// <summary>
    /// Registers the function pointers
    /// </summary>
    internal abstract class AbstractClient
    {
        /// <summary>
        /// Each abstract member mirrors a public RpcClient method one to one. The implementations
        /// pass arguments and results through unchanged and return the native status code as is, so
        /// failures surface only as that int and never as exceptions raised here.
        /// </summary>
        public abstract int Initialize();
        public abstract int ClientSetSmartStandby(bool enable);
        /// <summary>
        /// The mask is passed on without masking. With Monday as 64, per RpcClient's docs, 127 sets
        /// all seven days, and any bits above 127 reach the native side untouched.
        /// </summary>
        public abstract int ClientSetDaysOfWeekOff(int daysOfWeek);
        /// <summary>
        /// The start,end text, for example "8,17", is passed as given. Nothing on the managed side
        /// parses or checks it, so only the returned status can report a malformed string.
        /// </summary>
        public abstract int ClientSetActiveStartEnd(string beginEnd);
        public abstract int ClientGetSmartStandbyEnabled(out bool enabled);
        public abstract int ClientGetDaysOfWeekOff(out int daysOfWeek);
        /// <summary>
        /// Unlike the scalar getters, this one and the two other string getters are built on a
        /// SetStringValue callback rather than a native out parameter.
        /// </summary>
        public abstract int ClientGetActiveStartEnd(out string startEnd);
        public abstract int ClientIsAutonomic(out bool autonomic);
        public abstract int ClientSetAutonomic(bool autonomic);
        public abstract int ClientIsPresenceDataSufficient(out bool isSufficient);
        public abstract int ClientGetUserPresenceIntervals(out string intervals);
        public abstract int ClientGetActiveHours(out string activeHours);
        /// <summary>
        /// The version arrives as one packed 32-bit int; nothing here unpacks it.
        /// </summary>
        public abstract int ClientGetServiceSpecVer(out int specVer);

        /// <summary>
        /// Callback type through which native code hands text back. Cdecl has to match the native
        /// declaration, or on x86 the stack is cleaned up the wrong way. CharSet.Unicode makes the
        /// marshaler read the incoming pointer as a UTF-16 string. It is protected in the base so
        /// the NativeMethods class nested in each subclass can name it in its imports.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        protected delegate void SetStringValue(string value);
    }

    /// <summary>
    /// Registers the function pointers
    /// </summary>
    internal class RPcClientNet6 : AbstractClient
    {
        /// <summary>
        /// Like every forwarder here, this only calls the import. If SmartStandbyRpcClient.dll
        /// can't be located, the runtime throws a DllNotFoundException on this first call instead
        /// of returning a status.
        /// </summary>
        public override int Initialize() => NativeMethods.SmartStandbyClientInitialize();
        /// <summary>
        /// The import marshals enable as one byte, so true and false reach native code as 1 and 0.
        /// </summary>
        public override int ClientSetSmartStandby(bool enable) => NativeMethods.ClientSetSmartStandby(enable);
        public override int ClientSetDaysOfWeekOff(int daysOfWeek) => NativeMethods.ClientSetDaysOfWeekOff(daysOfWeek);
        public override int ClientSetActiveStartEnd(string beginEnd) => NativeMethods.ClientSetActiveStartEnd(beginEnd);
        public override int ClientGetSmartStandbyEnabled(out bool enabled) => NativeMethods.ClientGetSmartStandbyEnabled(out enabled);
        public override int ClientGetDaysOfWeekOff(out int daysOfWeek) => NativeMethods.ClientGetDaysOfWeekOff(out daysOfWeek);

        /// <summary>
        /// The native function delivers the range by invoking the callback. The lambda overwrites
        /// tempRange on every invocation, so if it is called twice the last value wins.
        /// </summary>
        public override int ClientGetActiveStartEnd(out string startEnd)
        {
            // Default handed back as startEnd if the callback is never invoked.
            string tempRange = string.Empty;
            // The lambda becomes a SetStringValue delegate for this call. tempRange is read right
            // after the call returns, so only text delivered before the return reaches the caller.
            var result = NativeMethods.ClientGetActiveStartEnd((range) =>
            {
                tempRange = range;
            });
            // Assigned here rather than inside the lambda, because C# does not allow an out
            // parameter to be used inside a lambda.
            startEnd = tempRange;
            // Returned whether or not any text arrived, so callers should check the status before
            // relying on startEnd.
            return result;
        }

        public override int ClientIsAutonomic(out bool autonomic) => NativeMethods.ClientIsAutonomic(out autonomic);
        public override int ClientSetAutonomic(bool autonomic) => NativeMethods.ClientSetAutonomic(autonomic);
        public override int ClientIsPresenceDataSufficient(out bool isSufficient) => NativeMethods.ClientIsPresenceDataSufficient(out isSufficient);

        /// <summary>
        /// Same capture-then-copy pattern as ClientGetActiveStartEnd. The interval text lands in a
        /// local and is copied to the out parameter once the native call has returned.
        /// </summary>
        public override int ClientGetUserPresenceIntervals(out string intervals)
        {
            string tempRange = string.Empty;
            var result = NativeMethods.ClientGetUserPresenceIntervals((range) =>
            {
                tempRange = range;
            });
            intervals = tempRange;
            return result;
        }

        /// <summary>
        /// Same pattern again. activeHours ends up as string.Empty if the callback never fires, and
        /// as the last delivered text if it fires more than once.
        /// </summary>
        public override int ClientGetActiveHours(out string activeHours)
        {
            string tempRange = string.Empty;
            var result = NativeMethods.ClientGetActiveHours((range) =>
            {
                tempRange = range;
            });
            activeHours = tempRange;
            return result;
        }

        /// <summary>
        /// Native code writes the packed version straight into specVer. A fixed-size int needs no
        /// callback.
        /// </summary>
        public override int ClientGetServiceSpecVer(out int specVer) => NativeMethods.ClientGetServiceSpecVer(out specVer);

        /// <summary>
        /// A separate class per implementation is needed because the DllImport library name must be
        /// a compile-time constant, so each DLL path needs its own set of imports. The three
        /// NativeMethods classes differ only in NativeDllName.
        /// </summary>
        protected static class NativeMethods
        {
            /// <summary>
            /// With no folder in the name, the runtime's usual native library search locates the
            /// file.
            /// </summary>
            internal const string NativeDllName = "SmartStandbyRpcClient.dll";

            /// <summary>
            /// Every import here uses Cdecl and CharSet.Unicode. For ClientSetActiveStartEnd, the
            /// charset makes the string travel as a UTF-16 pointer.
            /// </summary>
            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            internal static extern int SmartStandbyClientInitialize();

            /// <summary>
            /// I1 makes the bool a one-byte value. Without it, the marshaler would use the
            /// four-byte Win32 BOOL and the native side would read the wrong width.
            /// </summary>
            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            internal static extern int ClientSetSmartStandby([MarshalAs(UnmanagedType.I1)] bool enable);

            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            internal static extern int ClientSetDaysOfWeekOff(int daysOfWeek);

            /// <summary>
            /// beginEnd is marshaled as a UTF-16 string pointer that lives for the length of this
            /// call.
            /// </summary>
            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            internal static extern int ClientSetActiveStartEnd(string beginEnd);

            /// <summary>
            /// Native code writes one byte. It is read back as false for 0 and true for any other
            /// value.
            /// </summary>
            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            internal static extern int ClientGetSmartStandbyEnabled([MarshalAs(UnmanagedType.I1)] out bool enabled);

            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            internal static extern int ClientGetDaysOfWeekOff(out int daysOfWeek);

            /// <summary>
            /// Takes the callback instead of an out string. The delegate is marshaled to a function
            /// pointer that native code calls with the result text.
            /// </summary>
            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            internal static extern int ClientGetActiveStartEnd(SetStringValue resultCallback);

            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            internal static extern int ClientIsAutonomic([MarshalAs(UnmanagedType.I1)] out bool autonomic);

            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            internal static extern int ClientSetAutonomic([MarshalAs(UnmanagedType.I1)] bool autonomic);

            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            internal static extern int ClientIsPresenceDataSufficient([MarshalAs(UnmanagedType.I1)] out bool isSufficient);

            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            internal static extern int ClientGetUserPresenceIntervals(SetStringValue resultCallback);

            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            internal static extern int ClientGetActiveHours(SetStringValue resultCallback);

            /// <summary>
            /// A plain 32-bit int written by native code.
            /// </summary>
            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            internal static extern int ClientGetServiceSpecVer(out int specVer);
        }
    }

    /// <summary>
    /// Registers the function pointers
    /// </summary>
    internal class RPcClient86 : AbstractClient
    {
        /// <summary>
        /// Behaves exactly like RPcClientNet6 apart from the DLL path. A signature change to one
        /// variant has to be made in all three, or the abstract contract and the imports drift
        /// apart.
        /// </summary>
        public override int Initialize() => NativeMethods.SmartStandbyClientInitialize();
        public override int ClientSetSmartStandby(bool enable) => NativeMethods.ClientSetSmartStandby(enable);
        public override int ClientSetDaysOfWeekOff(int daysOfWeek) => NativeMethods.ClientSetDaysOfWeekOff(daysOfWeek);
        public override int ClientSetActiveStartEnd(string beginEnd) => NativeMethods.ClientSetActiveStartEnd(beginEnd);
        public override int ClientGetSmartStandbyEnabled(out bool enabled) => NativeMethods.ClientGetSmartStandbyEnabled(out enabled);
        public override int ClientGetDaysOfWeekOff(out int daysOfWeek) => NativeMethods.ClientGetDaysOfWeekOff(out daysOfWeek);

        /// <summary>
        /// Returns the native status even when the callback never ran, leaving startEnd as
        /// string.Empty.
        /// </summary>
        public override int ClientGetActiveStartEnd(out string startEnd)
        {
            string tempRange = string.Empty;
            var result = NativeMethods.ClientGetActiveStartEnd((range) =>
            {
                tempRange = range;
            });
            startEnd = tempRange;
            return result;
        }

        public override int ClientIsAutonomic(out bool autonomic) => NativeMethods.ClientIsAutonomic(out autonomic);
        public override int ClientSetAutonomic(bool autonomic) => NativeMethods.ClientSetAutonomic(autonomic);
        public override int ClientIsPresenceDataSufficient(out bool isSufficient) => NativeMethods.ClientIsPresenceDataSufficient(out isSufficient);

        /// <summary>
        /// Captures the interval text the same way. With several callback invocations, only the
        /// last one is kept.
        /// </summary>
        public override int ClientGetUserPresenceIntervals(out string intervals)
        {
            string tempRange = string.Empty;
            var result = NativeMethods.ClientGetUserPresenceIntervals((range) =>
            {
                tempRange = range;
            });
            intervals = tempRange;
            return result;
        }

        /// <summary>
        /// The out value is assigned only after the native call returns, because a lambda cannot
        /// write an out parameter directly.
        /// </summary>
        public override int ClientGetActiveHours(out string activeHours)
        {
            string tempRange = string.Empty;
            var result = NativeMethods.ClientGetActiveHours((range) =>
            {
                tempRange = range;
            });
            activeHours = tempRange;
            return result;
        }

        /// <summary>
        /// Plain pass-through; the packed version int is written by native code.
        /// </summary>
        public override int ClientGetServiceSpecVer(out int specVer) => NativeMethods.ClientGetServiceSpecVer(out specVer);

        protected static class NativeMethods
        {
            /// <summary>
            /// Relative path into an x86 folder. It is loaded only by a 32-bit process on a runtime
            /// older than major version 6, so the file there has to be a 32-bit build.
            /// </summary>
            internal const string NativeDllName = "x86\\SmartStandbyRpcClient.dll";

            /// <summary>
            /// These signatures match RPcClientNet6.NativeMethods one for one. Keep them identical
            /// so every variant expects the same native exports.
            /// </summary>
            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            internal static extern int SmartStandbyClientInitialize();

            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            internal static extern int ClientSetSmartStandby([MarshalAs(UnmanagedType.I1)] bool enable);

            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            internal static extern int ClientSetDaysOfWeekOff(int daysOfWeek);

            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            internal static extern int ClientSetActiveStartEnd(string beginEnd);

            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            internal static extern int ClientGetSmartStandbyEnabled([MarshalAs(UnmanagedType.I1)] out bool enabled);

            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            internal static extern int ClientGetDaysOfWeekOff(out int daysOfWeek);

            /// <summary>
            /// The wrapper above reads the captured text only after this call returns.
            /// </summary>
            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            internal static extern int ClientGetActiveStartEnd(SetStringValue resultCallback);

            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            internal static extern int ClientIsAutonomic([MarshalAs(UnmanagedType.I1)] out bool autonomic);

            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            internal static extern int ClientSetAutonomic([MarshalAs(UnmanagedType.I1)] bool autonomic);

            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            internal static extern int ClientIsPresenceDataSufficient([MarshalAs(UnmanagedType.I1)] out bool isSufficient);

            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            internal static extern int ClientGetUserPresenceIntervals(SetStringValue resultCallback);

            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            internal static extern int ClientGetActiveHours(SetStringValue resultCallback);

            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            internal static extern int ClientGetServiceSpecVer(out int specVer);
        }
    }

    /// <summary>
    /// Registers the function pointers
    /// </summary>
    internal class RPcClient64 : AbstractClient
    {
        /// <summary>
        /// Chosen only for a 64-bit process on a runtime whose major version is below 6.
        /// </summary>
        public override int Initialize() => NativeMethods.SmartStandbyClientInitialize();
        public override int ClientSetSmartStandby(bool enable) => NativeMethods.ClientSetSmartStandby(enable);
        public override int ClientSetDaysOfWeekOff(int daysOfWeek) => NativeMethods.ClientSetDaysOfWeekOff(daysOfWeek);
        public override int ClientSetActiveStartEnd(string beginEnd) => NativeMethods.ClientSetActiveStartEnd(beginEnd);
        public override int ClientGetSmartStandbyEnabled(out bool enabled) => NativeMethods.ClientGetSmartStandbyEnabled(out enabled);
        public override int ClientGetDaysOfWeekOff(out int daysOfWeek) => NativeMethods.ClientGetDaysOfWeekOff(out daysOfWeek);

        /// <summary>
        /// Same callback capture. string.Empty comes back as startEnd when the native side calls
        /// nothing.
        /// </summary>
        public override int ClientGetActiveStartEnd(out string startEnd)
        {
            string tempRange = string.Empty;
            var result = NativeMethods.ClientGetActiveStartEnd((range) =>
            {
                tempRange = range;
            });
            startEnd = tempRange;
            return result;
        }

        public override int ClientIsAutonomic(out bool autonomic) => NativeMethods.ClientIsAutonomic(out autonomic);
        public override int ClientSetAutonomic(bool autonomic) => NativeMethods.ClientSetAutonomic(autonomic);
        public override int ClientIsPresenceDataSufficient(out bool isSufficient) => NativeMethods.ClientIsPresenceDataSufficient(out isSufficient);

        /// <summary>
        /// Intervals arrive through the callback and are copied to the out parameter after the
        /// call.
        /// </summary>
        public override int ClientGetUserPresenceIntervals(out string intervals)
        {
            string tempRange = string.Empty;
            var result = NativeMethods.ClientGetUserPresenceIntervals((range) =>
            {
                tempRange = range;
            });
            intervals = tempRange;
            return result;
        }

        /// <summary>
        /// Active hours come back the same way. The status is returned whether or not text was
        /// delivered.
        /// </summary>
        public override int ClientGetActiveHours(out string activeHours)
        {
            string tempRange = string.Empty;
            var result = NativeMethods.ClientGetActiveHours((range) =>
            {
                tempRange = range;
            });
            activeHours = tempRange;
            return result;
        }

        public override int ClientGetServiceSpecVer(out int specVer) => NativeMethods.ClientGetServiceSpecVer(out specVer);

        protected static class NativeMethods
        {
            /// <summary>
            /// Relative path into an x64 folder, which must hold a 64-bit build. Loading a 32-bit
            /// DLL into this process throws a BadImageFormatException on the first call.
            /// </summary>
            internal const string NativeDllName = "x64\\SmartStandbyRpcClient.dll";

            /// <summary>
            /// Same imports as the other two variants; only the library path above differs.
            /// </summary>
            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            internal static extern int SmartStandbyClientInitialize();

            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            internal static extern int ClientSetSmartStandby([MarshalAs(UnmanagedType.I1)] bool enable);

            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            internal static extern int ClientSetDaysOfWeekOff(int daysOfWeek);

            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            internal static extern int ClientSetActiveStartEnd(string beginEnd);

            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            internal static extern int ClientGetSmartStandbyEnabled([MarshalAs(UnmanagedType.I1)] out bool enabled);

            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            internal static extern int ClientGetDaysOfWeekOff(out int daysOfWeek);

            /// <summary>
            /// The callback delegate lives for the duration of this call, and the wrapper reads the
            /// captured text right after it returns.
            /// </summary>
            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            internal static extern int ClientGetActiveStartEnd(SetStringValue resultCallback);

            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            internal static extern int ClientIsAutonomic([MarshalAs(UnmanagedType.I1)] out bool autonomic);

            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            internal static extern int ClientSetAutonomic([MarshalAs(UnmanagedType.I1)] bool autonomic);

            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            internal static extern int ClientIsPresenceDataSufficient([MarshalAs(UnmanagedType.I1)] out bool isSufficient);

            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            internal static extern int ClientGetUserPresenceIntervals(SetStringValue resultCallback);

            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            internal static extern int ClientGetActiveHours(SetStringValue resultCallback);

            /// <summary>
            /// specVer is written as one 32-bit int and returned to the caller unchanged.
            /// </summary>
            [DllImport(NativeDllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            internal static extern int ClientGetServiceSpecVer(out int specVer);
        }
    }
}
