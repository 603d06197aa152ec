/* STAND-IN, not the real thing: SmartStandbyRpcClient.dll, the native client of the laptop's
 * smart-standby service, which watches user presence and drives standby. Written from the
 * NativeMethods declarations of src/ClientService/SmartStandbyClientService.cs; every value comes
 * from the state table of StandInState.h. */
#include "StandInState.h"

/* Returns 0 on failure, as the real one does. */
API int SmartStandbyClientInitialize(void) { return load(); }

API int ClientSetSmartStandby(BOOL1 enable) { return set("SmartStandbyEnabled", "b", enable); }
API int ClientSetDaysOfWeekOff(int daysOfWeek) { return set("DaysOfWeekOff", "i", daysOfWeek); }
API int ClientSetActiveStartEnd(const char16_t *beginEnd) { return set("ActiveStartEnd", "s", beginEnd); }
API int ClientGetSmartStandbyEnabled(BOOL1 *enabled) { return get("SmartStandbyEnabled", "b", enabled); }
API int ClientGetDaysOfWeekOff(int *daysOfWeek) { return get("DaysOfWeekOff", "i", daysOfWeek); }
API int ClientGetActiveStartEnd(SetStringValue resultCallback) { return get("ActiveStartEnd", "s", resultCallback); }
API int ClientIsAutonomic(BOOL1 *autonomic) { return get("IsAutonomic", "b", autonomic); }
API int ClientSetAutonomic(BOOL1 autonomic) { return set("IsAutonomic", "b", autonomic); }
API int ClientIsPresenceDataSufficient(BOOL1 *isSufficient) { return get("IsPresenceDataSufficient", "b", isSufficient); }
API int ClientGetUserPresenceIntervals(SetStringValue resultCallback) { return get("UserPresenceIntervals", "s", resultCallback); }
API int ClientGetActiveHours(SetStringValue resultCallback) { return get("ActiveHours", "s", resultCallback); }
API int ClientGetServiceSpecVer(int *specVer) { return get("ServiceSpecVer", "i", specVer); }
