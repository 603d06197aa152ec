/* STAND-IN, not the real thing: PowerRpcClient.dll, the native client of the laptop's power
 * service, which drives its firmware and battery. Written from the NativeMethods declarations of
 * src/ThinkPowerClient/RPcClientNet6.cs; every value comes from the state table of StandInState.h. */
#include "StandInState.h"

/* The key of a per-battery call: name.N */
static const char *battery_key(const char *name, int battery)
{
    static char key[128];
    snprintf(key, sizeof key, "%s.%d", name, battery);
    return key;
}

/* Per-battery getters of one int and a capability */
#define BATTERY_INT(name) \
    API int ClientGet##name(int battnum, int *outValue, BOOL1 *isCapable) \
    { return get(battery_key(#name, battnum), "ic", outValue, isCapable); }
/* Per-battery getters of one string, with or without a capability */
#define BATTERY_STRING(name) \
    API int ClientGet##name(int battnum, SetStringValue outValue) \
    { return get(battery_key(#name, battnum), "s", outValue); }
#define BATTERY_CAPABLE_STRING(name) \
    API int ClientGet##name(int battnum, SetStringValue outValue, BOOL1 *isCapable) \
    { return get(battery_key(#name, battnum), "sc", outValue, isCapable); }

API int ClientInitialize(void) { return load(); }

API int ClientIsApsInformationCapable(BOOL1 *outValue) { return get("IsApsInformationCapable", "b", outValue); }
API int ClientIsCoolModeCapable(BOOL1 *outValue) { return get("IsCoolModeCapable", "b", outValue); }
API int ClientIsIntelligentCoolingCapable(BOOL1 *outValue) { return get("IsIntelligentCoolingCapable", "b", outValue); }
API int ClientIntelligentCoolingType(int *outValue) { return get("IntelligentCoolingType", "i", outValue); }
API int ClientIsIntelligentCoolingAutoModeSupport(BOOL1 *outValue) { return get("IsIntelligentCoolingAutoModeSupport", "b", outValue); }
API int ClientSetCoolMode(BOOL1 value) { return set("CoolMode", "b", value); }
API int ClientSetIntelligentCooling(BOOL1 value) { return set("IntelligentCooling", "b", value); }
API int ClientSetIntelligentCoolingAutoMode(BOOL1 value) { return set("IntelligentCoolingAutoMode", "b", value); }
API int ClientGetCoolMode(BOOL1 *outValue) { return get("CoolMode", "b", outValue); }
API int ClientGetIntelligentCooling(BOOL1 *outValue) { return get("IntelligentCooling", "b", outValue); }
API int ClientGetIntelligentCoolingAutoMode(BOOL1 *outValue) { return get("IntelligentCoolingAutoMode", "b", outValue); }
API int ClientIsAirplanePowerModeCapable(BOOL1 *outValue) { return get("IsAirplanePowerModeCapable", "b", outValue); }
API int ClientIsAlwaysOnUsbCapable(BOOL1 *outValue) { return get("IsAlwaysOnUsbCapable", "b", outValue); }
API int ClientIsEasyResumeCapable(BOOL1 *outValue) { return get("IsEasyResumeCapable", "b", outValue); }

API int ClientGetChargeThreshold(int slotnum, BOOL1 *iscapable, BOOL1 *isenabled, int *startval, int *stopval)
{
    return get(battery_key("ChargeThreshold", slotnum), "cbii", iscapable, isenabled, startval, stopval);
}

API int ClientGetAirplanPowerMode(BOOL1 *outValue) { return get("AirplanPowerMode", "b", outValue); }
API int ClientGetAirplanPowerModeAutoDetection(BOOL1 *outValue) { return get("AirplanPowerModeAutoDetection", "b", outValue); }
API int ClientGetAlwaysOnUSBValue(int *outValue) { return get("AlwaysOnUSBValue", "i", outValue); }
API int ClientGetEasyResumeEnabled(BOOL1 *outValue) { return get("EasyResumeEnabled", "b", outValue); }
API int ClientGetEasyResumeLockTimeout(int *outValue) { return get("EasyResumeLockTimeout", "i", outValue); }
API int ClientSetChargeThreshold(int slotnum, int startVal, int stopVal)
{
    return set(battery_key("ChargeThreshold", slotnum), "-ii", startVal, stopVal);
}
API int ClientSetAirplanePowerMode(BOOL1 value) { return set("AirplanPowerMode", "b", value); }
API int ClientSetAirplanePowerModeAutoDetection(BOOL1 value) { return set("AirplanPowerModeAutoDetection", "b", value); }
API int ClientSetAlwaysOnUSB(int value) { return set("AlwaysOnUSBValue", "i", value); }
API int ClientSetEasyResumeEnabled(BOOL1 isEnabled) { return set("EasyResumeEnabled", "b", isEnabled); }
API int ClientSetEasyResumeLockTimeout(int timeout) { return set("EasyResumeLockTimeout", "i", timeout); }

BATTERY_STRING(FirmwareVersion)
BATTERY_INT(FullChargeCapacity)
BATTERY_INT(DesignCapacity)
BATTERY_INT(DesignVoltage)
BATTERY_INT(SerialNumber)
BATTERY_INT(AcAdapterWattage)
BATTERY_INT(Voltage)
BATTERY_INT(Current)
BATTERY_INT(Temperature)
BATTERY_INT(CycleCount)
BATTERY_INT(RemainingPercentage)
BATTERY_INT(RemainingCapacity)
BATTERY_INT(RemainingTime)
BATTERY_INT(ChargeCompletionTime)
API int ClientGetIsAcAttached(int battnum, BOOL1 *outValue) { return get(battery_key("IsAcAttached", battnum), "b", outValue); }
API int ClientGetIsOnLowerThreshold(int battnum, BOOL1 *outValue) { return get(battery_key("IsOnLowerThreshold", battnum), "b", outValue); }
BATTERY_CAPABLE_STRING(DeviceName)
BATTERY_CAPABLE_STRING(BarCodeNumber)
BATTERY_STRING(ManufacturerName)
BATTERY_CAPABLE_STRING(FirstUsedDate)
BATTERY_STRING(LastConditionDate)
BATTERY_STRING(ManufactureDate)
BATTERY_INT(ChargeStatus)
BATTERY_INT(DeviceChemistry)
API int ClientGetCondition(int battnum, int *outValue) { return get(battery_key("Condition", battnum), "i", outValue); }
API int ClientGetControllerType(int battnum, int *outValue) { return get(battery_key("ControllerType", battnum), "i", outValue); }
BATTERY_INT(HealthStatus)
API int ClientGetSpecificationInfo(int battnum, int *outVer, int *outRev, BOOL1 *isCapable)
{
    return get(battery_key("SpecificationInfo", battnum), "iic", outVer, outRev, isCapable);
}
API int ClientGetWarrantyInfo(int battnum, int *outValue) { return get(battery_key("WarrantyInfo", battnum), "i", outValue); }
API int ClientGetSBSExData(int battnum, int *acSourceInfoRet, BOOL1 *isWarrantyValid, BOOL1 *isNonReplaceableBattery)
{
    return get(battery_key("SBSExData", battnum), "ibb", acSourceInfoRet, isWarrantyValid, isNonReplaceableBattery);
}

/* A refresh from the device: battery N's keys read afresh from the state file, less the slot's
 * charge threshold, a setting that the refresh must not undo. */
API int ClientUpdateSmartBatteryStatus(int batNum1Based)
{
    static struct entry file[MAX_KEYS];
    char suffix[16];
    int n = read_state(file), found = 0;
    size_t suffix_length = (size_t)snprintf(suffix, sizeof suffix, ".%d", batNum1Based);
    for (int i = 0; i < n; i++) {
        size_t length = strlen(file[i].key);
        struct entry *e;
        if (length <= suffix_length || strcmp(file[i].key + length - suffix_length, suffix)
            || !strncmp(file[i].key, "ChargeThreshold.", 16))
            continue;
        if (!(e = find(table, count, file[i].key)) && count < MAX_KEYS)
            e = &table[count++];
        if (e)
            *e = file[i];
        found = 1;
    }
    return found ? S_OK : E_FAIL;
}

API int ClientQueryGaugeResetCapability(BOOL1 *outValue, int slotnum)
{
    return get(battery_key("QueryGaugeResetCapability", slotnum), "b", outValue);
}

/* Writes battery as the reconditioning battery when battnum can reset its gauge. */
static int gauge_reset(int battnum, int battery)
{
    BOOL1 capable;
    if (ClientQueryGaugeResetCapability(&capable, battnum) != S_OK || !capable)
        return E_FAIL;
    return set("ReconditionState", "i", battery);
}

API int ClientStartBatteryGaugeReset(int battnum) { return gauge_reset(battnum, battnum); }
API int ClientStopBatteryGaugeReset(int battnum) { return gauge_reset(battnum, 0); }
API int ClientGetReconditionState(int *recondBattery, int *recondStage, int *recondStageNum)
{
    return get("ReconditionState", "iii", recondBattery, recondStage, recondStageNum);
}

/* The key of a per-barcode call: name.BARCODE */
static const char *barcode_key(const char *name, const char16_t *barcode)
{
    static char key[128];
    char text[96];
    to_utf8(barcode, text, sizeof text);
    snprintf(key, sizeof key, "%s.%s", name, text);
    return key;
}

API int ClientGetResetResult(const char16_t *barcode, int *errval, unsigned *tickhigh, unsigned *ticklow)
{
    return get(barcode_key("ResetResult", barcode), "iuu", errval, tickhigh, ticklow);
}
API int ClientGetResetStartTime(const char16_t *barcode, unsigned *starthigh, unsigned *startlow)
{
    return get(barcode_key("ResetStartTime", barcode), "uu", starthigh, startlow);
}
API int ClientGetFCCValue(const char16_t *barcode, unsigned *fccBeforeReset, unsigned *fccAfterReset, unsigned *designCapacity)
{
    return get(barcode_key("FCCValue", barcode), "uuu", fccBeforeReset, fccAfterReset, designCapacity);
}

API int ClientGetTemporaryChargeMode(int battnum, BOOL1 *outValue) { return get(battery_key("TemporaryChargeMode", battnum), "b", outValue); }
API int ClientGetDlsPiCapability(int battnum, BOOL1 *outValue) { return get(battery_key("DlsPiCapability", battnum), "b", outValue); }
API int ClientSetSmartCharge(int startval, int stopval) { return set("SmartCharge", "--ii", startval, stopval); }
API int ClientGetSmartCharge(BOOL1 *iscapable, BOOL1 *isenabled, BOOL1 *isclipongoing,
                             int *startval, int *stopval, int *starttimer, int *stoptimer)
{
    return get("SmartCharge", "cbbiiii", iscapable, isenabled, isclipongoing, startval, stopval, starttimer, stoptimer);
}
API int ClientSetFlipToBoot(BOOL1 value) { return set("FlipToBoot", "b", value); }
API int ClientGetFlipToBoot(BOOL1 *iscapable, BOOL1 *isenabled) { return get("FlipToBoot", "cb", iscapable, isenabled); }
BATTERY_INT(BatteryEolPredictionTime)
API int ClientGetAcDischarge(BOOL1 *iscapable, BOOL1 *isenabled) { return get("AcDischarge", "cb", iscapable, isenabled); }
API int ClientSetAcDischarge(BOOL1 value) { return set("AcDischarge", "b", value); }
