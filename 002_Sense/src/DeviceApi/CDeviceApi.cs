/*
 * Wraps a native device-control library that exposes only two generic entry points, DeviceApiSet
 * and DeviceApiGet, each addressed by a 32-bit operation index. Each public method fixes one index
 * and routes its argument as the scalar n, as a caller-owned unmanaged buffer plus size, or
 * through the output pointer pn, then returns the native bool unchanged. Construction calls
 * DeviceApiInit and records success in bDeviceApi. No wrapper checks that flag, so callers test it
 * before other calls and call Close when finished. Many methods are alternate names that forward
 * to another wrapper with identical arguments.
 */
using System;
using System.Runtime.InteropServices;

namespace DeviceApi
{
    /// <summary>
    /// Holds no native handle: every wrapper calls static native functions, so the only
    /// per-instance state is the init result and the cached version number.
    /// </summary>
    class CDeviceApi
    {
        //////////////////////////////////////////////////////////////////////////////////////
        public const int MAX_PATH = 260;

        /// <summary>
        /// Standard Windows base value for application-defined window messages.
        /// </summary>
        public const int WM_USER = 0x0400;

        /// <summary>
        /// Window message identifier kept as a fixed decimal value, not expressed as an offset from
        /// WM_USER.
        /// </summary>
        public const int WM_GYR_MOTION_INT = 32121;
        //////////////////////////////////////////////////////////////////////////////////////

        [DllImport("PM_DeviceApi.dll")]
        public static extern bool DeviceApiInit();

        /// <summary>
        /// These imports use default marshaling, so the bool result is read as a 4-byte Win32 BOOL.
        /// The DLL is resolved by name on first use, which is DeviceApiInit in the constructor, so
        /// a missing library surfaces there as DllNotFoundException.
        /// </summary>
        [DllImport("PM_DeviceApi.dll")]
        public static extern bool DeviceApiDeinit();

        /// <summary>
        /// As the wrappers use it: dwApiIndex selects the operation, p and size describe an
        /// optional input buffer (IntPtr.Zero and 0 when unused), and n carries a scalar argument.
        /// </summary>
        [DllImport("PM_DeviceApi.dll")]
        public static extern bool DeviceApiSet(uint dwApiIndex, IntPtr p, uint size, uint n);

        /// <summary>
        /// Same layout as DeviceApiSet plus pn, an output pointer for a scalar result or a reported
        /// length. Wrappers pass IntPtr.Zero for pn when the result is written into p instead.
        /// </summary>
        [DllImport("PM_DeviceApi.dll")]
        public static extern bool DeviceApiGet(uint dwApiIndex, IntPtr p, uint size, uint n, IntPtr pn);

        /// <summary>
        /// True only when DeviceApiInit succeeded in the constructor. Close does not reset it.
        /// </summary>
        public bool bDeviceApi;
        /// <summary>
        /// Set only after a successful init, and taken from the managed constant in
        /// aDeviceApiGetVersion rather than from the native library. It stays 0 after a failed init
        /// and is not exposed.
        /// </summary>
        private uint dwVersion;

        /// <summary>
        /// The result of DeviceApiInit decides the path. On success the version is cached. On
        /// failure DeviceApiDeinit runs at once, leaving bDeviceApi false and dwVersion 0.
        /// </summary>
        public CDeviceApi()
        {
            bDeviceApi = DeviceApiInit();

            if (bDeviceApi == true)
            {
                dwVersion = aDeviceApiGetVersion();
            }
            else
            {
                DeviceApiDeinit();
            }
        }

        /// <summary>
        /// Empty finalizer: collecting an instance never calls DeviceApiDeinit, so Close is the
        /// only release path after a successful init.
        /// </summary>
        ~CDeviceApi()
        {
        }

        /// <summary>
        /// Calls DeviceApiDeinit whether or not init succeeded, so after a failed init this is a
        /// second deinit call. bDeviceApi keeps its value afterwards.
        /// </summary>
        public void Close()
        {
            DeviceApiDeinit();
        }

        /* Device API Index */
        ///////////////////////////////////////////////////////////////////////////
        public uint aDeviceApiGetVersion()
        {
            // Returns a fixed constant without calling native code, so it reports this wrapper's
            // value rather than anything read from the device.
            return 0x01010400;
        }

        public bool aDeviceReboot()
        {
            // Set commands without data pass a null buffer and size 0. Any argument a command
            // takes travels in n, as in the wrappers below.
            return DeviceApiSet(0x00010001, IntPtr.Zero, 0, 0);
        }

        public bool aDisplaySetOrientation(uint dwDisplayOrientation)
        {
            // The orientation value goes straight into n. Any uint is passed through unchecked by
            // this wrapper.
            return DeviceApiSet(0x00010002, IntPtr.Zero, 0, dwDisplayOrientation);
        }

        public bool aTaskbarSetShow(uint dwShow)
        {
            return DeviceApiSet(0x00010003, IntPtr.Zero, 0, dwShow);
        }

        public bool aTaskbarGetShow(IntPtr pdwShow)
        {
            // Getters reuse the index of their matching setter; only the export called,
            // DeviceApiGet versus DeviceApiSet, differs. Scalar getters like this one pass no
            // input buffer and receive the value through pn, which must point to writable
            // caller-owned memory.
            return DeviceApiGet(0x00010003, IntPtr.Zero, 0, 0, pdwShow);
        }

        public bool aDeviceGetHardwareVersion(IntPtr pdwHardwareVersion)
        {
            return DeviceApiGet(0x00020009, IntPtr.Zero, 0, 0, pdwHardwareVersion);
        }

        public bool aDeviceGetHardwareModel(IntPtr pdwHardwareModel)
        {
            return DeviceApiGet(0x0002000A, IntPtr.Zero, 0, 0, pdwHardwareModel);
        }

        public bool aDeviceGetCpldVersion(IntPtr pVersion)
        {
            return DeviceApiGet(0x0002000B, IntPtr.Zero, 0, 0, pVersion);
        }

        public bool aDeviceGetCpldMinorVersion(IntPtr pVersion)
        {
            return DeviceApiGet(0x0002000C, IntPtr.Zero, 0, 0, pVersion);
        }

        public bool aDeviceGetDmdVersion(IntPtr wcsDmdVersion, IntPtr pdwSize)
        {
            // String-style query: wcsDmdVersion receives the text, MAX_PATH is declared as its
            // size, and pdwSize receives a length reported back. The Wi-Fi and Bluetooth name and
            // version getters and aKeybdGetKeymapID follow the same pattern.
            return DeviceApiGet(0x0002000D, wcsDmdVersion, MAX_PATH, 0, pdwSize);
        }

        public bool aDeviceGetSbootInfo(IntPtr pImageInfo)
        {
            // Structure query: the declared size is Marshal.SizeOf of IMAGEINFO_T, the unmanaged
            // size of its layout, so pImageInfo must point to at least that many bytes. The four
            // image-info getters differ only in index.
            return DeviceApiGet(0x0002000E, pImageInfo, (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(IMAGEINFO_T)), 0, IntPtr.Zero);
        }

        public bool aDeviceGetEbootInfo(IntPtr pImageInfo)
        {
            return DeviceApiGet(0x0002000F, pImageInfo, (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(IMAGEINFO_T)), 0, IntPtr.Zero);
        }

        public bool aDeviceGetIplInfo(IntPtr pImageInfo)
        {
            return DeviceApiGet(0x00020010, pImageInfo, (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(IMAGEINFO_T)), 0, IntPtr.Zero);
        }

        public bool aDeviceGetOsInfo(IntPtr pImageInfo)
        {
            return DeviceApiGet(0x00020011, pImageInfo, (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(IMAGEINFO_T)), 0, IntPtr.Zero);
        }

        public bool aDeviceGetOsMajorVersion(IntPtr pMajorNum)
        {
            return DeviceApiGet(0x00020012, IntPtr.Zero, 0, 0, pMajorNum);
        }

        public bool aDeviceGetModelNumber(IntPtr pdwModelNumber, uint size)
        {
            // Caller-sized buffer: size is passed as given and pn is unused, so no length comes
            // back. The caller must allocate a buffer matching size and interpret its contents.
            return DeviceApiGet(0x00030001, pdwModelNumber, size, 0, IntPtr.Zero);
        }

        public bool aDeviceGetModel(IntPtr pdwModelNumber, uint size)
        {
            // Alternate name that forwards unchanged to aDeviceGetModelNumber and so uses the same
            // index.
            return aDeviceGetModelNumber(pdwModelNumber, size);
        }

        public bool aDeviceGetProductNumber(IntPtr wcsProductNumber, uint size)
        {
            return DeviceApiGet(0x00030003, wcsProductNumber, size, 0, IntPtr.Zero);
        }

        public bool aDeviceGetSerialNumber(IntPtr wcsSerialNumber, uint size)
        {
            return DeviceApiGet(0x00030004, wcsSerialNumber, size, 0, IntPtr.Zero);
        }

        public bool aDeviceGetUUID(IntPtr pUuid, uint size)
        {
            return DeviceApiGet(0x00030005, pUuid, size, 0, IntPtr.Zero);
        }

        public bool aDeviceGetLicenseKey(IntPtr wcsLicenseKey, uint size)
        {
            return DeviceApiGet(0x00030006, wcsLicenseKey, size, 0, IntPtr.Zero);
        }

        public bool aDeviceGetBootType(IntPtr pdwBootType)
        {
            return DeviceApiGet(0x00030007, IntPtr.Zero, 0, 0, pdwBootType);
        }

        public bool aDeviceGetLanguage(IntPtr pdwLanguage)
        {
            return DeviceApiGet(0x00030009, IntPtr.Zero, 0, 0, pdwLanguage);
        }

        public bool aDeviceGetScannerType(IntPtr pdwScannerType)
        {
            return DeviceApiGet(0x0003000B, IntPtr.Zero, 0, 0, pdwScannerType);
        }

        public bool aDeviceGetBtMac(IntPtr wcsBtMac)
        {
            // Uses a fixed size of 8 and no length output. aWiFiGetMacAddress and aBtGetMacAddress
            // instead declare MAX_PATH and report a length through pdwSize.
            return DeviceApiGet(0x0003000C, wcsBtMac, 8, 0, IntPtr.Zero);
        }

        public bool aDeviceGetWlanMac(IntPtr wcsWlanMac)
        {
            return DeviceApiGet(0x0003000D, wcsWlanMac, 8, 0, IntPtr.Zero);
        }

        public bool aDeviceGetSpecialPartNumber(IntPtr wcsSpecialPartNumber, uint size)
        {
            return DeviceApiGet(0x0003000E, wcsSpecialPartNumber, size, 0, IntPtr.Zero);
        }

        public bool aDeviceGetManufactureDate(IntPtr pManufactureDate, uint size)
        {
            return DeviceApiGet(0x0003000F, pManufactureDate, size, 0, IntPtr.Zero);
        }

        public bool aDeviceGetKeyboardType(IntPtr pKeyboardType)
        {
            return DeviceApiGet(0x00030010, IntPtr.Zero, 0, 0, pKeyboardType);
        }

        public bool aDeviceGetTouchType(IntPtr pTouchType)
        {
            return DeviceApiGet(0x00030011, IntPtr.Zero, 0, 0, pTouchType);
        }

        public bool aDeviceGetDisplayType(IntPtr pDisplayType)
        {
            return DeviceApiGet(0x00030012, IntPtr.Zero, 0, 0, pDisplayType);
        }

        public bool aDeviceGetBluetoothType(IntPtr pBluetoothType)
        {
            return DeviceApiGet(0x00030013, IntPtr.Zero, 0, 0, pBluetoothType);
        }

        public bool aDeviceGetWlanType(IntPtr pWlanType)
        {
            return DeviceApiGet(0x00030014, IntPtr.Zero, 0, 0, pWlanType);
        }

        public bool aDeviceGetWwanType(IntPtr pWwanType)
        {
            return DeviceApiGet(0x00030015, IntPtr.Zero, 0, 0, pWwanType);
        }

        public bool aDeviceGetGpsType(IntPtr pGpsType)
        {
            return DeviceApiGet(0x00030016, IntPtr.Zero, 0, 0, pGpsType);
        }

        public bool aDeviceGetNandType(IntPtr pNandType)
        {
            return DeviceApiGet(0x00030017, IntPtr.Zero, 0, 0, pNandType);
        }

        public bool aDeviceGetCameraType(IntPtr pCameraType)
        {
            return DeviceApiGet(0x00030018, IntPtr.Zero, 0, 0, pCameraType);
        }

        public bool aDeviceGetRfidType(IntPtr pRfidType)
        {
            return DeviceApiGet(0x00030019, IntPtr.Zero, 0, 0, pRfidType);
        }

        public bool aDeviceGetScannerSN(IntPtr pScannerSN, uint size)
        {
            return DeviceApiGet(0x0003001B, pScannerSN, size, 0, IntPtr.Zero);
        }

        public bool aDeviceGetScannerFocus(IntPtr pScannerFocus, uint size)
        {
            return DeviceApiGet(0x0003001C, pScannerFocus, size, 0, IntPtr.Zero);
        }

        public bool aDeviceGetImagerInfo(IntPtr pImagerInfo, uint size)
        {
            return DeviceApiGet(0x0003001D, pImagerInfo, size, 0, IntPtr.Zero);
        }

        public bool aDeviceGetOdmTrackingNumber(IntPtr pOdmTrackingNumber, uint size)
        {
            return DeviceApiGet(0x0003001E, pOdmTrackingNumber, size, 0, IntPtr.Zero);
        }

        public bool aDeviceGetDeviceId(IntPtr pDeviceId, uint size)
        {
            return DeviceApiGet(0x0003001F, pDeviceId, size, 0, IntPtr.Zero);
        }
        
        public bool aDeviceGetFlashLedType(IntPtr pFlashLedType)
        {
            return DeviceApiGet(0x00030020, IntPtr.Zero, 0, 0, pFlashLedType);
        }

        public bool aDeviceGetCpuType(IntPtr pCpuType)
        {
            return DeviceApiGet(0x00030021, IntPtr.Zero, 0, 0, pCpuType);
        }

        public bool aDeviceSoftReset()
        {
            return DeviceApiSet(0x00040001, IntPtr.Zero, 0, 0);
        }

        public bool aDeviceUpdateOsImage(uint bUpdateMode)
        {
            return DeviceApiSet(0x00040002, IntPtr.Zero, 0, bUpdateMode);
        }

        public bool aDeviceSetDebugSerialEnable(uint enable)
        {
            return DeviceApiSet(0x00040003, IntPtr.Zero, 0, enable);
        }

        public bool aDeviceGetDebugSerialEnable(IntPtr pEnable)
        {
            return DeviceApiGet(0x00040003, IntPtr.Zero, 0, 0, pEnable);
        }

        public bool aDeviceSetBatterySuspendTime(uint dwSuspendTime)
        {
            // Battery and external suspend times use separate indices, and each getter below uses
            // the index of its setter. The value passes through without conversion.
            return DeviceApiSet(0x00050001, IntPtr.Zero, 0, dwSuspendTime);
        }

        public bool aDeviceSetExternalSuspendTime(uint dwSuspendTime)
        {
            return DeviceApiSet(0x00050002, IntPtr.Zero, 0, dwSuspendTime);
        }

        public bool aDeviceGetBatterySuspendTime(IntPtr pdwSuspendTime)
        {
            return DeviceApiGet(0x00050001, IntPtr.Zero, 0, 0, pdwSuspendTime);
        }

        public bool aDeviceGetExternalSuspendTime(IntPtr pdwSuspendTime)
        {
            return DeviceApiGet(0x00050002, IntPtr.Zero, 0, 0, pdwSuspendTime);
        }

        public bool aIpmSetMode(uint dwIpmMode)
        {
            return DeviceApiSet(0x00050003, IntPtr.Zero, 0, dwIpmMode);
        }

        public bool aIpmGetMode(IntPtr pdwIpmMode)
        {
            return DeviceApiGet(0x00050003, IntPtr.Zero, 0, 0, pdwIpmMode);
        }

        public bool aBatteryGetInfo(IntPtr pBatteryInfo)
        {
            // The declared size is the unmanaged size of BATTERY_INFO. aDeviceGetBatteryInfo
            // forwards here, so both names read the same structure.
            return DeviceApiGet(0x00050004, pBatteryInfo, (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(BATTERY_INFO)), 0, IntPtr.Zero);
        }

        public bool aDeviceGetBatteryInfo(IntPtr pBatteryInfo)
        {
            return aBatteryGetInfo(pBatteryInfo);
        }

        public bool aBatterySetThreshold(IntPtr pBatteryThreshold)
        {
            // Set with an input structure: pBatteryThreshold is passed with
            // Marshal.SizeOf(BATTERY_THRESHOLD) as its size and n is 0. aBatteryGetThreshold reads
            // the same structure type back under the same index.
            return DeviceApiSet(0x00050005, pBatteryThreshold, (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(BATTERY_THRESHOLD)), 0);
        }

        public bool aDeviceSetBatteryThreshold(IntPtr pBatteryThreshold)
        {
            return aBatterySetThreshold(pBatteryThreshold);
        }

        public bool aBatteryGetThreshold(IntPtr pBatteryThreshold)
        {
            return DeviceApiGet(0x00050005, pBatteryThreshold, (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(BATTERY_THRESHOLD)), 0, IntPtr.Zero);
        }

        public bool aDeviceGetBatteryThreshold(IntPtr pBatteryThreshold)
        {
            return aBatteryGetThreshold(pBatteryThreshold);
        }

        public bool aPowerButtonSetEnable(uint enable)
        {
            return DeviceApiSet(0x00050006, IntPtr.Zero, 0, enable);
        }

        public bool aPowerButtonGetEnable(IntPtr pEnabled)
        {
            return DeviceApiGet(0x00050006, IntPtr.Zero, 0, 0, pEnabled);
        }

        public bool aTouchSetEnable(uint enable)
        {
            return DeviceApiSet(0x00060001, IntPtr.Zero, 0, enable);
        }

        /// <summary>
        /// From here on, several methods are alternate names that forward to a primary wrapper
        /// without changing arguments. Examples are the touch screen, display backlight, phone,
        /// GPS, Wi-Fi and Bluetooth power calls.
        /// </summary>
        public bool aDeviceSetTouchScreenEnable(uint enable)
        {
            return aTouchSetEnable(enable);
        }

        public bool aTouchGetEnable(IntPtr pEnabled)
        {
            return DeviceApiGet(0x00060001, IntPtr.Zero, 0, 0, pEnabled);
        }

        public bool aDeviceGetTouchScreenEnable(IntPtr pEnabled)
        {
            return aTouchGetEnable(pEnabled);
        }

        public bool aKeybdGetType(IntPtr pdwKeybdType)
        {
            // Uses index 0x00070001, a different index from aDeviceGetKeyboardType, so the two
            // calls are separate native operations.
            return DeviceApiGet(0x00070001, IntPtr.Zero, 0, 0, pdwKeybdType);
        }

        public bool aKeybdSetMultitapDelay(uint dwMultitapDelay)
        {
            return DeviceApiSet(0x00070002, IntPtr.Zero, 0, dwMultitapDelay);
        }

        public bool aKeybdGetMultitapDelay(IntPtr pdwMultitapDelay)
        {
            return DeviceApiGet(0x00070002, IntPtr.Zero, 0, 0, pdwMultitapDelay);
        }

        public bool aKeybdSetKeyInputState(uint dwInputState)
        {
            return DeviceApiSet(0x00070003, IntPtr.Zero, 0, dwInputState);
        }

        public bool aKeybdGetKeyInputState(IntPtr pdwInputState)
        {
            return DeviceApiGet(0x00070003, IntPtr.Zero, 0, 0, pdwInputState);
        }

        public bool aKeybdLoadKeymap(IntPtr wcsKeymapFileName, IntPtr pdwErrNo)
        {
            // A load operation routed through DeviceApiGet. The keymap file name is passed as the
            // input buffer with MAX_PATH as its size, and an error number comes back through
            // pdwErrNo. The bool result and the error number are separate outputs.
            return DeviceApiGet(0x00070004, wcsKeymapFileName, MAX_PATH, 0, pdwErrNo);
        }

        public bool aKeybdGetKeymapID(IntPtr wcsKeymapId, IntPtr pdwSize)
        {
            return DeviceApiGet(0x00070005, wcsKeymapId, MAX_PATH, 0, pdwSize);
        }

        public bool aKeybdSetProgrammableKey(IntPtr pProgrammableKey)
        {
            // Programmable-key settings travel as a KEYBD_PROGRAMMABLE_KEY structure. The getter
            // fills the same structure type under the same index, so a setting can be read back in
            // the form it was written.
            return DeviceApiSet(0x00070006, pProgrammableKey, (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(KEYBD_PROGRAMMABLE_KEY)), 0);
        }

        public bool aKeybdGetProgrammableKey(IntPtr pProgrammableKey)
        {
            return DeviceApiGet(0x00070006, pProgrammableKey, (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(KEYBD_PROGRAMMABLE_KEY)), 0, IntPtr.Zero);
        }

        public bool aKeybdSetInputMode(uint dwInputMode)
        {
            return DeviceApiSet(0x00070007, IntPtr.Zero, 0, dwInputMode);
        }

        public bool aKeybdGetInputMode(IntPtr pdwInputMode)
        {
            return DeviceApiGet(0x00070007, IntPtr.Zero, 0, 0, pdwInputMode);
        }

        public bool aKeybdSetTriggerType(uint trigger, uint type)
        {
            // Packs two values into n: trigger in the high 16 bits and type in the low 16. For
            // trigger 2 and type 5: (2 << 16) + 5 = 0x00020005. Bits of type above 16 are masked
            // off, and bits of trigger above 16 are shifted out of the 32-bit result, so both
            // values must fit in 16 bits.
            return DeviceApiSet(0x00070008, IntPtr.Zero, 0, ((trigger << 16) + (type & 0xFFFF)));
        }

        public bool aDeviceSetTriggerType(uint trigger, uint type)
        {
            return aKeybdSetTriggerType(trigger, type);
        }

        public bool aKeybdGetTriggerType(uint trigger, IntPtr pdwTriggerType)
        {
            // Unlike the setter, the getter passes trigger unshifted in n, and the type comes back
            // through pdwTriggerType.
            return DeviceApiGet(0x00070008, IntPtr.Zero, 0, trigger, pdwTriggerType);
        }

        public bool aDeviceGetTriggerType(uint trigger, IntPtr pdwTriggerType)
        {
            return aKeybdGetTriggerType(trigger, pdwTriggerType);
        }

        public bool aKeybdSetKeyEnable(uint scancode, uint enable)
        {
            // Uses the same packing as aKeybdSetTriggerType: scancode 0x3B with enable 1 gives
            // 0x003B0001. The getter under this index passes the scancode unshifted.
            // aKeybdSetKeyEnableAll uses a separate index with the enable value alone in n.
            return DeviceApiSet(0x00070009, IntPtr.Zero, 0, ((scancode << 16) + (enable & 0xFFFF)));
        }

        public bool aKeybdSetKeyEnableAll(uint enable)
        {
            return DeviceApiSet(0x0007000A, IntPtr.Zero, 0, enable);
        }

        public bool aKeybdGetKeyEnable(uint scancode, IntPtr pEnable)
        {
            return DeviceApiGet(0x00070009, IntPtr.Zero, 0, scancode, pEnable);
        }

        public bool aKeybdSetBacklightEnable(uint enable)
        {
            return DeviceApiSet(0x0007000B, IntPtr.Zero, 0, enable);
        }

        public bool aKeybdGetBacklightEnable(IntPtr pEnable)
        {
            return DeviceApiGet(0x0007000B, IntPtr.Zero, 0, 0, pEnable);
        }

        public bool aKeybdSetBacklightTimeout(uint timeout)
        {
            return DeviceApiSet(0x0007000C, IntPtr.Zero, 0, timeout);
        }

        public bool aKeybdGetBacklightTimeout(IntPtr pTimeout)
        {
            return DeviceApiGet(0x0007000C, IntPtr.Zero, 0, 0, pTimeout);
        }

        public bool aKeybdSetBacklightBrightness(uint timeout)
        {
            return DeviceApiSet(0x0007000D, IntPtr.Zero, 0, timeout);
        }

        public bool aKeybdGetBacklightBrightness(IntPtr pTimeout)
        {
            return DeviceApiGet(0x0007000D, IntPtr.Zero, 0, 0, pTimeout);
        }

        public bool aKeybdSetBacklightOn(uint on)
        {
            return DeviceApiSet(0x0007000E, IntPtr.Zero, 0, on);
        }

        public bool aKeybdGetBacklightOn(IntPtr pOn)
        {
            return DeviceApiGet(0x0007000E, IntPtr.Zero, 0, 0, pOn);
        }

        public bool aBacklightSetEnable(uint enable)
        {
            return DeviceApiSet(0x00080001, IntPtr.Zero, 0, enable);
        }

        public bool aDisplayBkltEnable(uint enable)
        {
            return aBacklightSetEnable(enable);
        }

        public bool aBacklightGetEnable(IntPtr pEnable)
        {
            return DeviceApiGet(0x00080001, IntPtr.Zero, 0, 0, pEnable);
        }

        /// <summary>
        /// Private, so this alternate name of aBacklightGetEnable is reachable only from inside
        /// this class.
        /// </summary>
        private bool aDisplayGetBkltState(IntPtr pEnable)
        {
            return aBacklightGetEnable(pEnable);
        }

        public bool aBacklightSetValue(uint dwValue)
        {
            return DeviceApiSet(0x00080002, IntPtr.Zero, 0, dwValue);
        }

        public bool aDisplaySetBkltBrightness(uint dwValue)
        {
            return aBacklightSetValue(dwValue);
        }

        public bool aBacklightGetValue(IntPtr pdwValue)
        {
            return DeviceApiGet(0x00080002, IntPtr.Zero, 0, 0, pdwValue);
        }

        public bool aDisplayGetBkltBrightness(IntPtr pdwValue)
        {
            return aBacklightGetValue(pdwValue);
        }

        public bool aBacklightSetAlwaysOn(uint dwAlwaysOn)
        {
            return DeviceApiSet(0x00080003, IntPtr.Zero, 0, dwAlwaysOn);
        }

        public bool aBacklightGetAlwaysOn(IntPtr pdwAlwaysOn)
        {
            return DeviceApiGet(0x00080003, IntPtr.Zero, 0, 0, pdwAlwaysOn);
        }

        public bool aPhoneSetPowerOn(uint on)
        {
            return DeviceApiSet(0x00090001, IntPtr.Zero, 0, on);
        }

        public bool aPhoneSetPowerState(uint on)
        {
            return aPhoneSetPowerOn(on);
        }

        public bool aPhoneGetPowerOn(IntPtr pPowerOn)
        {
            return DeviceApiGet(0x00090001, IntPtr.Zero, 0, 0, pPowerOn);
        }

        public bool aPhoneGetPowerStatus(IntPtr pPowerOn)
        {
            return aPhoneGetPowerOn(pPowerOn);
        }

        public bool aGpsSetPowerOn(uint on)
        {
            return DeviceApiSet(0x000A0001, IntPtr.Zero, 0, on);
        }

        public bool aGPSSetPowerState(uint on)
        {
            return aGpsSetPowerOn(on);
        }

        public bool aGpsGetPowerOn(IntPtr pPowerOn)
        {
            return DeviceApiGet(0x000A0001, IntPtr.Zero, 0, 0, pPowerOn);
        }

        public bool aGPSGetPowerStatus(IntPtr pPowerOn)
        {
            return aGpsGetPowerOn(pPowerOn);
        }

        public bool aGpsGetPoweredTimeInSuspend(IntPtr pMinutes)
        {
            // The getter comes before its setter here. Both use index 0x000A0002 and pass the
            // value straight through.
            return DeviceApiGet(0x000A0002, IntPtr.Zero, 0, 0, pMinutes);
        }

        public bool aGpsSetPoweredTimeInSuspend(uint minutes)
        {
            return DeviceApiSet(0x000A0002, IntPtr.Zero, 0, minutes);
        }

        public bool aWiFiSetPowerOn(uint dwPowerOn)
        {
            return DeviceApiSet(0x000B0001, IntPtr.Zero, 0, dwPowerOn);
        }

        public bool aWiFiSetPowerState(uint dwPowerOn)
        {
            return aWiFiSetPowerOn(dwPowerOn);
        }

        public bool aWiFiGetPowerOn(IntPtr pdwPowerOn)
        {
            return DeviceApiGet(0x000B0001, IntPtr.Zero, 0, 0, pdwPowerOn);
        }

        public bool aWiFiGetPowerStatus(IntPtr pdwPowerOn)
        {
            return aWiFiGetPowerOn(pdwPowerOn);
        }

        public bool aWiFiGetModuleName(IntPtr wcsModuleName, IntPtr pdwSize)
        {
            return DeviceApiGet(0x000B0002, wcsModuleName, MAX_PATH, 0, pdwSize);
        }

        public bool aWiFiGetDriverVersion(IntPtr wcsDriverVersion, IntPtr pdwSize)
        {
            return DeviceApiGet(0x000B0003, wcsDriverVersion, MAX_PATH, 0, pdwSize);
        }

        public bool aWiFiGetFirmwareVersion(IntPtr wcsFirmwareVersion, IntPtr pdwSize)
        {
            return DeviceApiGet(0x000B0004, wcsFirmwareVersion, MAX_PATH, 0, pdwSize);
        }

        public bool aWiFiGetMacAddress(IntPtr pMacAddress, IntPtr pdwSize)
        {
            // The address is written into pMacAddress with MAX_PATH declared as its size, and the
            // reported length comes back in pdwSize. The caller decides how to read the bytes.
            return DeviceApiGet(0x000B0005, pMacAddress, MAX_PATH, 0, pdwSize);
        }


        public bool aBtInitialize()
        {
            // Bluetooth initialize and terminate are separate set commands with no argument.
            // Nothing in this class enforces calling aBtInitialize before the other Bluetooth
            // wrappers or aBtTerminate after them.
            return DeviceApiSet(0x000C0001, IntPtr.Zero, 0, 0);
        }

        public bool aBtTerminate()
        {
            return DeviceApiSet(0x000C0002, IntPtr.Zero, 0, 0);
        }

        public bool aBtSetPowerOn(uint dwPowerOn)
        {
            return DeviceApiSet(0x000C0003, IntPtr.Zero, 0, dwPowerOn);
        }

        public bool aBtEnable(uint dwPowerOn)
        {
            return aBtSetPowerOn(dwPowerOn);
        }

        public bool aBtGetPowerOn(IntPtr pdwPowerOn)
        {
            return DeviceApiGet(0x000C0003, IntPtr.Zero, 0, 0, pdwPowerOn);
        }

        public bool aBtStatus(IntPtr pdwPowerOn)
        {
            return aBtGetPowerOn(pdwPowerOn);
        }

        public bool aBtSetPinCode(IntPtr pBluetoothPair)
        {
            // Pairing data travels as a BT_PAIR structure. The by-address variant passes the same
            // structure type under a different index, so as far as this wrapper goes the two
            // differ only in index.
            return DeviceApiSet(0x000C0009, pBluetoothPair, (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(BT_PAIR)), 0);
        }

        public bool aBtSetPinCodeByAddress(IntPtr pBluetoothPair)
        {
            return DeviceApiSet(0x000C000F, pBluetoothPair, (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(BT_PAIR)), 0);
        }

        public bool aBtGetModuleName(IntPtr wcsModuleName, IntPtr pdwSize)
        {
            return DeviceApiGet(0x000C000A, wcsModuleName, MAX_PATH, 0, pdwSize);
        }

        public bool aBtGetMacAddress(IntPtr pMacAddress, IntPtr pdwSize)
        {
            return DeviceApiGet(0x000C000B, pMacAddress, MAX_PATH, 0, pdwSize);
        }

        public bool aBtInquiryAllDevices(IntPtr pBluetoothPair, IntPtr pdwCount)
        {
            // The declared size covers one BT_PAIR whatever count is reported through pdwCount.
            return DeviceApiGet(0x000C000C, pBluetoothPair, (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(BT_PAIR)), 0, pdwCount);
        }

        public bool aBtInquiryDeviceCount(IntPtr pdwCount)
        {
            // Unlike the other scalar getters, the count pointer is passed as the buffer with size
            // 0 and pn is IntPtr.Zero. Any result therefore reaches the caller only through the
            // memory behind pdwCount passed as p.
            return DeviceApiGet(0x000C000D, pdwCount, 0, 0, IntPtr.Zero);
        }

        public bool aBtFindDeviceByAddress(IntPtr pBluetoothPair)
        {
            // Only the BT_PAIR buffer is passed and pn is unused, so any input and any result
            // share that one buffer.
            return DeviceApiGet(0x000C000E, pBluetoothPair, (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(BT_PAIR)), 0, IntPtr.Zero);
        }

        public bool aBtConnectDevice(IntPtr pBluetoothPair)
        {
            return DeviceApiSet(0x000C0010, pBluetoothPair, (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(BT_PAIR)), 0);
        }

        public bool aBtConnectDeviceByAddress(IntPtr pBluetoothPair)
        {
            return DeviceApiSet(0x000C0011, pBluetoothPair, (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(BT_PAIR)), 0);
        }

        public bool aBtDisconnectDevice(IntPtr pBluetoothPair)
        {
            return DeviceApiSet(0x000C0012, pBluetoothPair, (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(BT_PAIR)), 0);
        }

        public bool aBtA2DPConnect(IntPtr wcsAddress)
        {
            // The address buffer is declared as MAX_PATH long regardless of the string's length.
            // aBtA2DPDisconnect uses the same convention.
            return DeviceApiSet(0x000C0013, wcsAddress, MAX_PATH, 0);
        }

        public bool aBtA2DPDisconnect(IntPtr wcsAddress)
        {
            return DeviceApiSet(0x000C0014, wcsAddress, MAX_PATH, 0);
        }

        public bool aBuzzerSetSystemVolume(uint dwVolume)
        {
            return DeviceApiSet(0x000E0001, IntPtr.Zero, 0, dwVolume);
        }

        public bool aBuzzerGetSystemVolume(IntPtr pdwVolume)
        {
            return DeviceApiGet(0x000E0001, IntPtr.Zero, 0, 0, pdwVolume);
        }

        public bool aBuzzerSetDecodeVolume(uint dwVolume)
        {
            return DeviceApiSet(0x000E0002, IntPtr.Zero, 0, dwVolume);
        }

        public bool aBuzzerGetDecodeVolume(IntPtr pdwVolume)
        {
            return DeviceApiGet(0x000E0002, IntPtr.Zero, 0, 0, pdwVolume);
        }

        public bool aBuzzerPlay(uint BuzzerSound)
        {
            return DeviceApiSet(0x000E0003, IntPtr.Zero, 0, BuzzerSound);
        }

        public bool aVibratorOn(uint on)
        {
            return DeviceApiSet(0x000F0001, IntPtr.Zero, 0, on);
        }

        public bool aLedSet(uint dwControl)
        {
            // The LED control word goes in n for both directions. aLedGet passes it the same way
            // and receives the status through pdwLedStatus.
            return DeviceApiSet(0x00100001, IntPtr.Zero, 0, dwControl);
        }

        public bool aLedGet(uint dwControl, IntPtr pdwLedStatus)
        {
            return DeviceApiGet(0x00100001, IntPtr.Zero, 0, dwControl, pdwLedStatus);
        }

        public bool aFlashLightOn(uint on)
        {
            return DeviceApiSet(0x00100002, IntPtr.Zero, 0, on);
        }

        public bool aFlashLightSetMode(uint dwMode)
        {
            return DeviceApiSet(0x00100003, IntPtr.Zero, 0, dwMode);
        }

        public bool aFlashLightGetMode(IntPtr pdwMode)
        {
            return DeviceApiGet(0x00100003, IntPtr.Zero, 0, 0, pdwMode);
        }

        public bool aFlashModeSetBrightness(uint dwBrightness)
        {
            return DeviceApiSet(0x00100004, IntPtr.Zero, 0, dwBrightness);
        }

        public bool aFlashModeGetBrightness(IntPtr pdwBrightness)
        {
            return DeviceApiGet(0x00100004, IntPtr.Zero, 0, 0, pdwBrightness);
        }

        public bool aFlashModeSetTimeout(uint dwTimeout)
        {
            return DeviceApiSet(0x00100005, IntPtr.Zero, 0, dwTimeout);
        }

        public bool aFlashModeGetTimeout(IntPtr pdwTimeout)
        {
            return DeviceApiGet(0x00100005, IntPtr.Zero, 0, 0, pdwTimeout);
        }

        public bool aTorchModeSetBrightness(uint dwBrightness)
        {
            return DeviceApiSet(0x00100006, IntPtr.Zero, 0, dwBrightness);
        }

        public bool aTorchModeGetBrightness(IntPtr pdwBrightness)
        {
            return DeviceApiGet(0x00100006, IntPtr.Zero, 0, 0, pdwBrightness);
        }

        public bool aSensorSupported(uint type, IntPtr pSupported)
        {
            // In all sensor calls the sensor type travels in n. Here the support flag returns
            // through pSupported.
            return DeviceApiGet(0x00110002, IntPtr.Zero, 0, type, pSupported);
        }

        public bool aSensorSetEnable(uint type, uint enable)
        {
            // Departs from the usual layout: enable travels in the size argument with a null
            // buffer, while n carries the sensor type. The matching getter passes size 0 and reads
            // the state through pEnabled.
            return DeviceApiSet(0x00110003, IntPtr.Zero, enable, type);
        }

        public bool aSensorGetEnable(uint type, IntPtr pEnabled)
        {
            return DeviceApiGet(0x00110003, IntPtr.Zero, 0, type, pEnabled);
        }

        public bool aSensorSetOperationMode(uint type, IntPtr pMode)
        {
            // The operation mode is exchanged as a SENSOR_OPERATION_MODE_T structure with the
            // sensor type in n. Set and get share index 0x00110004.
            return DeviceApiSet(0x00110004, pMode, (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(SENSOR_OPERATION_MODE_T)), type);
        }

        public bool aSensorGetOperationMode(uint type, IntPtr pMode)
        {
            return DeviceApiGet(0x00110004, pMode, (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(SENSOR_OPERATION_MODE_T)), type, IntPtr.Zero);
        }

        public bool aSensorGetCurrentValue(uint type, IntPtr pValues, uint numOfValues)
        {
            // The declared size is numOfValues times the 4-byte size of Int32, so three values
            // give 3 * 4 = 12 and pValues must cover that many bytes. The uint-by-int product is
            // formed as a long, and the cast to uint keeps its low 32 bits.
            return DeviceApiGet(0x00110009, pValues, (uint)(numOfValues * System.Runtime.InteropServices.Marshal.SizeOf(typeof(Int32))), type, IntPtr.Zero);
        }

        public bool aAccelerometerRunCalibration()
        {
            // The accelerometer, gyroscope and compass calibration commands take no arguments and
            // return only the native success flag.
            return DeviceApiSet(0x0011000A, IntPtr.Zero, 0, 0);
        }

        public bool aAccelerometerSetDisplayRotation(uint enable)
        {
            return DeviceApiSet(0x0011000B, IntPtr.Zero, 0, enable);
        }

        public bool aAccelerometerGetDisplayRotation(IntPtr pEnabled)
        {
            return DeviceApiGet(0x0011000B, IntPtr.Zero, 0, 0, pEnabled);
        }

        public bool aAccelerometerSetDisplayOff(uint enable)
        {
            return DeviceApiSet(0x0011000C, IntPtr.Zero, 0, enable);
        }

        public bool aAccelerometerGetDisplayOff(IntPtr pEnabled)
        {
            return DeviceApiGet(0x0011000C, IntPtr.Zero, 0, 0, pEnabled);
        }

        public bool aAccelerometerSetSuspend(uint enable)
        {
            return DeviceApiSet(0x0011000D, IntPtr.Zero, 0, enable);
        }

        public bool aAccelerometerGetSuspend(IntPtr pEnabled)
        {
            return DeviceApiGet(0x0011000D, IntPtr.Zero, 0, 0, pEnabled);
        }

        public bool aGyroscopeRunCalibration()
        {
            return DeviceApiSet(0x0011000E, IntPtr.Zero, 0, 0);
        }

        public bool aGyroscopeSetIntTarget(IntPtr hTargetWnd)
        {
            // The window handle is passed in n after conversion through int to uint. In a 64-bit
            // process, the explicit IntPtr-to-int conversion throws OverflowException when the
            // handle does not fit 32 bits. A negative int becomes a large uint.
            return DeviceApiSet(0x00110010, IntPtr.Zero, 0, (uint)(int)hTargetWnd);
        }

        public bool aCompassRunCalibration()
        {
            return DeviceApiSet(0x0011000F, IntPtr.Zero, 0, 0);
        }

    }
}
