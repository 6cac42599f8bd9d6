/*
 * Exposes the native exports of SFC3KPCDLL.dll as static .NET methods. Most calls name a device by
 * machine number and turn the native byte status into a bool, where any nonzero byte means
 * success. Strings go to native code as BSTRs or as null-terminated UTF-16 HGlobal blocks, and
 * both kinds are freed in finally blocks. Native out values land in pinned 4-byte arrays that are
 * decoded as little-endian integers. Progress, VoIP and discovery callbacks share a pattern: the
 * public method stores the caller's delegate in a static field and hands native code a core
 * delegate. That core delegate drops the context pointer and forwards to the stored handler, so
 * only the most recently registered handler of each kind receives events.
 */
using System;
using System.IO;

namespace sfc3k
{
    /// <summary>
    /// Has no access modifier, so it is internal to the assembly. Every member is static, and the
    /// only state is the handler and delegate fields declared at the end of the class.
    /// </summary>
    class SFC3KPCDLL
    {
        #region local methods, native
        /// <summary>
        /// Only this import and the two disconnect imports name their EntryPoint. Every other
        /// import relies on the extern method name matching the exported symbol exactly, so
        /// renaming one of those declarations breaks the binding. The IntPtr argument must point to
        /// at least four writable bytes, which GetLastError supplies as a pinned array.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll", EntryPoint = "_GetLastError")]
        static extern byte _GetLastError(int dwMachineNumber, IntPtr dwErrorCode);

        /// <summary>
        /// Returns a byte status. Like most imports here, a wrapper treats any nonzero value as
        /// success.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _ConnectSerial(int dwMachineNumber, int dwCommPort, int dwBaudRate);

        /// <summary>
        /// Receives the IP address as a raw pointer. ConnectTcpip allocates that pointer as a BSTR,
        /// so this side of the call expects BSTR memory rather than a plain UTF-16 block.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _ConnectTcpip(int dwMachineNumber, IntPtr lpszIPAddress, int dwPortNumber, int dwPassWord);

        /// <summary>
        /// Unlike the other string imports, here the interop marshaller itself converts both
        /// strings to BSTRs and passes them by reference. The import returns an int rather than a
        /// byte status and reports its error through a ref int.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern int _ConnectP2p([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string lpszMachineID, 
                                                         [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string lpszServerIPAddress, 
                                                         int dwServerPortNumber, int dwPassWord, ref int dwError);

        /// <summary>
        /// Takes a machine number and returns nothing, so its wrapper cannot report failure.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll", EntryPoint = "_Disconnect")]
        static extern void _Disconnect(int dwMachineNumber);

        /// <summary>
        /// Takes no machine number at all.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll", EntryPoint = "_DisconnectAll")]
        static extern void _DisconnectAll();

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _EnableDevice(int dwMachineNumber, byte bFlag);

        /// <summary>
        /// The enroll data pointer belongs to the caller. The native side writes through it, and
        /// its size is not described here.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _GetEnrollData(int dwMachineNumber, int dwEnrollNumber, IntPtr dwEnrollData);

        /// <summary>
        /// Both pointers are outputs. The enrollment number goes into a four-byte slot, and the
        /// enroll data goes into a caller-provided buffer.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _GetEnrollDataFromIndex(int dwMachineNumber, int dwUserInfoIndex, IntPtr dwEnrollNumber, IntPtr dwEnrollData);

        /// <summary>
        /// The EventProcessingCore delegate is marshalled as a function pointer for native progress
        /// callbacks. The context pointer comes back to the callback unchanged, and the wrappers
        /// always pass zero for it.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _ReadAllEnrollData(int dwMachineNumber, IntPtr pdwUserCount, EventProcessingCore cb, IntPtr context);

        /// <summary>
        /// Sends the caller's enroll data buffer for one enrollment number.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _SetEnrollData(int dwMachineNumber, int dwEnrollNumber, IntPtr dwEnrollData);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _SetEnrollDataToIndex(int dwMachineNumber, int dwUserInfoIndex, int dwEnrollNumber, IntPtr dwEnrollData);

        /// <summary>
        /// Uses the same progress callback shape as _ReadAllEnrollData. The count goes in as a
        /// plain int rather than coming back through a pointer.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _WriteAllEnrollData(int dwMachineNumber, int dwEnrollCount, EventProcessingCore cb, IntPtr context);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _GetUserInfo(int dwMachineNumber, int dwEnrollNumber, IntPtr dwUserInfo);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _SetUserInfo(int dwMachineNumber, int dwEnrollNumber, IntPtr dwUserInfo);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _DeleteEnrollData(int dwMachineNumber, int dwEnrollNumber);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _EmptyEnrollData(int dwMachineNumber);

        /// <summary>
        /// Returns only a status. Any data it produces is read through other calls.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _ReadAllUserID(int dwMachineNumber);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _GetAllUserID(int dwMachineNumber, IntPtr dwEnrollNumber, IntPtr dwEnrollData);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _ModifyPrivilege(int dwMachineNumber, int dwEnrollNumber, int dwMachinePrivilege);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _ReadSuperLogData(int dwMachineNumber);

        /// <summary>
        /// Ten output pointers, each expected to address a four-byte integer slot. Their order is
        /// the contract that GetSuperLogData follows when it pins and decodes them.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _GetSuperLogData(int dwMachineNumber, IntPtr dwEnrollNumber, IntPtr dwDevice, IntPtr dwManipulation, IntPtr dwYear, IntPtr dwMonth, IntPtr dwDay, IntPtr dwHour, IntPtr dwMinute, IntPtr dwSecond, IntPtr dwLumiScore);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _DeleteReadSuperLogData(int dwMachineNumber);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _StartReadSuperLogData(int dwMachineNumber);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _EmptySuperLogData(int dwMachineNumber);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _ReadGeneralLogData(int dwMachineNumber);

        /// <summary>
        /// Thirteen output pointers in a fixed order. GetGeneralLogData pins and decodes them in
        /// exactly this sequence.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _GetGeneralLogData(int dwMachineNumber, IntPtr dwEnrollNumber, IntPtr dwGranted, IntPtr dwMethod, IntPtr dwDoorMode, IntPtr dwFunNumber, IntPtr dwSensor, IntPtr dwYear, IntPtr dwMonth, IntPtr dwDay, IntPtr dwHour, IntPtr dwMinute, IntPtr dwSecond, IntPtr dwLumiScore);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _DeleteReadGeneralLogData(int dwMachineNumber);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _StartReadGeneralLogData(int dwMachineNumber);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _EmptyGeneralLogData(int dwMachineNumber);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _ClearKeeperData(int dwMachineNumber);

        /// <summary>
        /// The string pointer is passed by reference, so native code receives the address of the
        /// wrapper's pointer variable and can overwrite it. The wrapper reads the variable again
        /// after the call.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _GetProductCode(int dwMachineNumber, ref IntPtr lpszProductCode);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _GetSerialNumber(int dwMachineNumber, ref IntPtr lpszSerialNumber);

        /// <summary>
        /// dwStatus selects what is queried. The result is written as four bytes at dwValue, and
        /// the wrapper reads those bytes as unsigned.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _GetDeviceStatus(int dwMachineNumber, int dwStatus, IntPtr dwValue);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _GetDeviceInfo(int dwMachineNumber, int dwInfo, IntPtr dwValue);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _SetDeviceInfo(int dwMachineNumber, int dwInfo, int dwValue);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _GetDeviceLongInfo(int dwMachineNumber, int dwInfo, IntPtr dwValue);

        /// <summary>
        /// Passes a caller-owned pointer, which may carry more than a single int. This contrasts
        /// with _SetDeviceInfo, which takes a plain int value.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _SetDeviceLongInfo(int dwMachineNumber, int dwInfo, IntPtr dwValue);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _GetDoorStatus(int dwMachineNumber, IntPtr dwStatus, IntPtr dwDelay);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _SetDoorStatus(int dwMachineNumber, int dwStatus, int dwDelay);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _GetDeviceTime(int dwMachineNumber, IntPtr dwYear, IntPtr dwMonth, IntPtr dwDay, IntPtr dwHour, IntPtr dwMinute, IntPtr dwSecond, IntPtr dwDayOfWeek);

        /// <summary>
        /// Takes only the machine number, so no date or time value goes from managed code to the
        /// device here.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _SetDeviceTime(int dwMachineNumber);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _PowerOffDevice(int dwMachineNumber);

        /// <summary>
        /// Receives the firmware path as a UTF-16 HGlobal pointer. It also takes the shared
        /// progress callback and a context pointer.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _FirmwareUpgrade(int dwMachineNumber, IntPtr lpszFirmwareImageFilePath, EventProcessingCore cb, IntPtr context);

        /// <summary>
        /// No parameters and no result. Its wrapper forwards the call unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern void _DotNET();

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _SetUserName(int dwMachineNumber, int dwEnrollNumber, ref IntPtr lpszName);

        /// <summary>
        /// The out IntPtr receives a pointer chosen by native code. GetUserName copies the text
        /// from it and never frees it, so that memory stays under native ownership.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _GetUserName(int dwMachineNumber, int dwEnrollNumber, out IntPtr lpszName);

        /// <summary>
        /// Declared, but no wrapper in this class calls it.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _GetMachineIP(IntPtr lpszProduct, int dwMachineNumber, out IntPtr lpszIPBuf);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _GetUserEID(int dwMachineNumber, int dwEnrollNumber, out IntPtr lpszEID);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _SetUserEID(int dwMachineNumber, int dwEnrollNumber, ref IntPtr lpszEID);

        /// <summary>
        /// Mixes output styles: the name arrives through an out pointer, while the offset and color
        /// go into four-byte slots at the two IntPtr addresses.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _GetCompanyName(int dwMachineNumber, out IntPtr lpszCompanyName, IntPtr dwTopOffset, IntPtr dwColor);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _SetCompanyName(int dwMachineNumber, ref IntPtr lpszCompanyName, int dwTopOffset, int dwColor);

        /// <summary>
        /// Both strings are passed by reference to pointer, and the font height crosses as a 32-bit
        /// float.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _SetCompanyName_Ext(int dwMachineNumber, ref IntPtr lpszCompanyName, int dwTopOffset, int dwColor, ref IntPtr lpszFontFace, float dwFontHeight, int dwDecorationFlag);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _SetNotifyMessage_Ext(int dwMachineNumber, ref IntPtr lpszCompanyName, int dwTopOffset, int dwLeftOffset, int dwColor, ref IntPtr lpszFontFace, float dwFontHeight, int dwDecorationFlag, int dwSecond);
		
		/// <summary>
		/// Returns the timeout as a raw int with no status byte.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern int _GetAckTimeOut(int dwMachineNumber);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern void _SetAckTimeOut(int dwMachineNumber, int nTimeout);

        /// <summary>
        /// One BSTR carries both the request and the response. Because it is passed by reference,
        /// native code can replace the pointer with a response string.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _GeneralOperationXML(int dwMachineNumber, ref IntPtr lpszReqNResXML);

        /// <summary>
        /// Returns a plain int rather than a byte status. Its wrapper maps a null input or an
        /// exception to zero.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern int _GetDeviceNetworkStatus(IntPtr lpszIPAddress);

        /// <summary>
        /// All the XML helpers take the document as a ref BSTR pointer and the tag name as a BSTR
        /// pointer. The parse functions return the value directly or through a further pointer.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern int _XML_ParseInt(ref IntPtr lpszXML, IntPtr lpszTagname);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern int _XML_ParseLong(ref IntPtr lpszXML, IntPtr lpszTagname);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _XML_ParseBoolean(ref IntPtr lpszXML, IntPtr lpszTagname);

        /// <summary>
        /// The extracted value comes back through a ref pointer that the wrapper reads as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _XML_ParseString(ref IntPtr lpszXML, IntPtr lpszTagname, ref IntPtr lpszValue);

        /// <summary>
        /// pData is an in/out pointer, and dwLen is forwarded unchanged. The Word, Long and Unicode
        /// variants below share this shape.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _XML_ParseBinaryByte(ref IntPtr lpszXML, IntPtr lpszTagname, ref IntPtr pData, int dwLen);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _XML_ParseBinaryWord(ref IntPtr lpszXML, IntPtr lpszTagname, ref IntPtr pData, int dwLen);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _XML_ParseBinaryLong(ref IntPtr lpszXML, IntPtr lpszTagname, ref IntPtr pData, int dwLen);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _XML_ParseBinaryUnicode(ref IntPtr lpszXML, IntPtr lpszTagname, ref IntPtr pData, int dwLen);

        /// <summary>
        /// The add functions take the document by reference so that native code can replace it with
        /// the updated BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _XML_AddInt(ref IntPtr lpszXML, IntPtr lpszTagname, int nValue);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _XML_AddLong(ref IntPtr lpszXML, IntPtr lpszTagname, int dwValue);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _XML_AddBoolean(ref IntPtr lpszXML, IntPtr lpszTagname, byte bValue);

        /// <summary>
        /// Unlike the document and tag, the value pointer is filled from an HGlobal UTF-16 block,
        /// not a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _XML_AddString(ref IntPtr lpszXML, IntPtr lpszTagname, IntPtr lpszValue);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _XML_AddBinaryByte(ref IntPtr lpszXML, IntPtr lpszTagname, IntPtr dwData, int dwLen);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _XML_AddBinaryWord(ref IntPtr lpszXML, IntPtr lpszTagname, IntPtr dwData, int dwLen);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _XML_AddBinaryLong(ref IntPtr lpszXML, IntPtr lpszTagname, IntPtr dwData, int dwLen);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _XML_AddBinaryUnicode(ref IntPtr lpszXML, IntPtr lpszTagname, IntPtr lpszData);

        /// <summary>
        /// The time fields go in as plain ints. The size comes back through a four-byte slot, and
        /// the data goes into a caller-provided buffer.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _GetPhotoLogData(int dwMachineNumber, int dwEnrollNumber, int dwYear, int dwMonth, int dwDay, int dwHour, int dwMinute, int dwSecond, IntPtr dwSize, IntPtr dwData);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _GetUserPhoto(int dwMachineNumber, int dwEnrollNumber, IntPtr dwSize, IntPtr dwData);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _SetUserPhoto(int dwMachineNumber, int dwEnrollNumber, int dwSize, IntPtr dwData);

        /// <summary>
        /// The VoIP callback goes in as a function pointer. Native code reports an error message
        /// through an out pointer that the wrapper reads as UTF-16.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _VoIP_Init(IntPtr lpszRingWaveFile, out IntPtr lpszErrorMessage, int dwReserved, IntPtr context, VoipMessageCore voipEventHandler);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern void _VoIP_SendCommand(int dwCommand, int dwParam, int dwReserved);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern int _VoIP_GetStatus();

        /// <summary>
        /// Writes into the memory at dwParams. VoIP_GetClientInfo supplies that memory as a pinned
        /// int array.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern void _VoIP_GetClientInfo(IntPtr dwParams);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _VoIP_GetImage(IntPtr dwImage);

        /// <summary>
        /// The image goes to a caller buffer, while the width and height go to separate four-byte
        /// slots.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _VoIP_GetImageExt(IntPtr dwImage, IntPtr dwWidth, IntPtr dwHeight);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _VoIP_DeInit(int dwReserved);

        /// <summary>
        /// Returns an int directly. Each discovered device is reported through the
        /// DiscoveredDeviceCore callback.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern int _DiscoverDevices(int dwTimeout, IntPtr context, DiscoveredDeviceCore callback);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _EnrollImageStart(int dwMachineNumber, int dwEnrollNumber, int dwFpNumber);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _EnrollImageNth(int dwMachineNumber, int nStep, IntPtr lpszImageFilePath);

        /// <summary>
        /// Takes a data pointer where _EnrollImageNth takes a file path. Both carry a step number.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _EnrollImageNthLE(int dwMachineNumber, int nStep, IntPtr dwData);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _EnrollImageEnd(int dwMachineNumber);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _SetFunckeyName(int dwMachineNumber, int majorKey, int minorKey, ref IntPtr lpszKeyName);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _GetFunckeyName(int dwMachineNumber, int majorKey, int minorKey, out IntPtr lpszKeyName);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern byte _SetBackgroundImage(int dwMachineNumber, ref IntPtr lpszBitmapFile);

        /// <summary>
        /// The three pointers are read and overwritten in place. The wrapper supplies them as
        /// pinned boxed ints and reads the results back from the boxes.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern void _Util_ConvertGregorian2Persian(IntPtr dwYear, IntPtr dwMonth, IntPtr dwDay);

        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern void _Util_ConvertPersian2Gregorian(IntPtr dwYear, IntPtr dwMonth, IntPtr dwDay);

        /// <summary>
        /// A bool return and a bool argument use the default P/Invoke marshalling, which is a
        /// four-byte Win32 BOOL. Any change to the native signature must keep that width.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("SFC3KPCDLL.dll")]
        static extern bool _Util_ConvertTemplate(IntPtr dwTemplateRaw, IntPtr dwTemplatePacket, bool bFromRaw);
        #endregion

        #region local methods
        /// <summary>
        /// Decodes the error code from the pinned buffer even when the status is zero. The caller
        /// therefore gets whatever native code wrote, or 0 if it wrote nothing, because a new byte
        /// array is zero-filled.
        /// </summary>
        public static bool GetLastError(int dwMachineNumber, out int dwErrorCode)
        {
            // An out parameter must be assigned on every path, and this assignment also covers the
            // catch path.
            dwErrorCode = 0;
            byte[] buff1 = new byte[4];

            // Pinning stops the garbage collector from moving the array while native code holds
            // its address. The handle must be freed, which the finally block does.
            System.Runtime.InteropServices.GCHandle pin1 =
                System.Runtime.InteropServices.GCHandle.Alloc(buff1, System.Runtime.InteropServices.GCHandleType.Pinned);

            IntPtr ptr1 = pin1.AddrOfPinnedObject();
            try
            {
                byte read = _GetLastError(dwMachineNumber, ptr1);
                // BinaryReader always decodes little-endian. For example, bytes 05 00 00 00 yield
                // 5 whatever the platform's byte order.
                BinaryReader reader = new BinaryReader(new MemoryStream(buff1));
                dwErrorCode = reader.ReadInt32();

                return (read > 0);
            }
            catch (Exception)
            {
                // An exception, for example the DLL or an entry point failing to load, becomes
                // false here, and the error code keeps its initial 0.
                return false;
            }
            finally
            {
                // Runs on the success and the exception paths, so the pin never outlives the call.
                pin1.Free();
            }
        }

        /// <summary>
        /// This wrapper has no try/catch, so a load or entry-point exception reaches the caller
        /// instead of becoming false.
        /// </summary>
        public static bool ConnectSerial(int dwMachineNumber, int dwCommPort, int dwBaudRate)
        {
            byte read = _ConnectSerial(dwMachineNumber, dwCommPort, dwBaudRate);
            return (read > 0);
        }

        public static bool ConnectTcpip(int dwMachineNumber, string lpszIPAddress, int dwPortNumber, int dwPassWord)
        {
            // Returns false for a null address before any unmanaged memory is allocated.
            if (lpszIPAddress == null) return false;

            // Copies the address into a new BSTR. That memory is freed with FreeBSTR in the
            // finally block.
            IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToBSTR(lpszIPAddress);
            try
            {
                byte read = _ConnectTcpip(dwMachineNumber, ptr1, dwPortNumber, dwPassWord);
                return (read > 0);
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeBSTR(ptr1);
            }
        }

        /// <summary>
        /// Returns an int from native code, not a bool status. A null argument yields 0 with
        /// dwError 0, and native code is not called in that case.
        /// </summary>
        public static int ConnectP2p(string lpszMachineID, string lpszServerIPAddress, int dwServerPortNumber, int dwPassWord, out int dwError)
        {
            dwError = 0;
            if (lpszServerIPAddress == null || lpszMachineID == null) return 0;

            // The two strings are this method's own parameters passed by reference. Any rewrite
            // native code makes reaches only these locals, never the caller's variables, while
            // dwError is copied back to the caller.
            return _ConnectP2p(ref lpszMachineID, ref lpszServerIPAddress, dwServerPortNumber, dwPassWord, ref dwError);
        }

        public static void Disconnect(int dwMachineNumber)
        {
            _Disconnect(dwMachineNumber);
        }

        public static void DisconnectAll()
        {
            _DisconnectAll();
        }

        /// <summary>
        /// Maps the bool to a single byte, 1 for true and 0 for false, matching the native
        /// parameter type.
        /// </summary>
        public static bool EnableDevice(int dwMachineNumber, bool flag)
        {
            return _EnableDevice(dwMachineNumber, (flag ? (byte)1 : (byte)0)) > 0;
        }

        /// <summary>
        /// Passes the caller's buffer straight through. The caller owns that memory and must keep
        /// it valid for the call.
        /// </summary>
        public static bool GetEnrollData(int dwMachineNumber, int dwEnrollNumber, IntPtr dwEnrollData)
        {
            return _GetEnrollData(dwMachineNumber, dwEnrollNumber, dwEnrollData) > 0;
        }

        /// <summary>
        /// Uses an index instead of an enrollment number. The enrollment number found at that index
        /// comes back through a pinned four-byte buffer, and the enroll data goes into the caller's
        /// buffer.
        /// </summary>
        public static bool GetEnrollDataFromIndex(int dwMachineNumber, int dwUserInfoIndex, out int dwEnrollNumber, IntPtr dwEnrollData)
        {
            dwEnrollNumber = 0;

            byte[] buff1 = new byte[4];
            System.Runtime.InteropServices.GCHandle pin1 =
                System.Runtime.InteropServices.GCHandle.Alloc(buff1, System.Runtime.InteropServices.GCHandleType.Pinned);

            try
            {
                IntPtr ptr1 = pin1.AddrOfPinnedObject();
                bool read = _GetEnrollDataFromIndex(dwMachineNumber, dwUserInfoIndex, ptr1, dwEnrollData) > 0;

                BinaryReader reader = new BinaryReader(new MemoryStream(buff1));
                // Decoded whatever the status was. After a failure that wrote nothing, the
                // zero-filled buffer yields 0.
                dwEnrollNumber = reader.ReadInt32();

                return read;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                pin1.Free();
            }
        }

        /// <summary>
        /// Called by native code as the progress callback for ReadAllEnrollData, WriteAllEnrollData
        /// and FirmwareUpgrade. It ignores the context pointer, which those callers always pass as
        /// zero. It forwards to whichever handler was stored last, or does nothing when that
        /// handler is null.
        /// </summary>
        protected static void event_processing_core(IntPtr context, short ActionType, short Percent, int EnrollNumber)
        {
            if (event_processing != null) event_processing(ActionType, Percent, EnrollNumber);
        }

        /// <summary>
        /// Stores cb in the shared static field before the native call, because progress events
        /// reach it only through event_processing_core. The field is not cleared afterwards, so it
        /// keeps this handler until another call replaces it.
        /// </summary>
        public static bool ReadAllEnrollData(int dwMachineNumber, out int dwUserCount, EventProcessing cb)
        {
            event_processing = cb;
            dwUserCount = 0;

            byte[] buff1 = new byte[4];

            System.Runtime.InteropServices.GCHandle pin1 =
                System.Runtime.InteropServices.GCHandle.Alloc(buff1, System.Runtime.InteropServices.GCHandleType.Pinned);

            try
            {
                IntPtr ptr1 = pin1.AddrOfPinnedObject();
                // The core delegate is created inline and no field holds it, so nothing in this
                // class keeps it reachable after the call returns. VoIP_Init differs here: it
                // stores its delegate in a static field.
                bool read = _ReadAllEnrollData(dwMachineNumber, ptr1, new EventProcessingCore(event_processing_core), (IntPtr)0) > 0;

                BinaryReader reader = new BinaryReader(new MemoryStream(buff1));
                // The user count is decoded from the pinned buffer even when the status is false.
                dwUserCount = reader.ReadInt32();

                return (read);
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                pin1.Free();
            }
        }

        public static bool SetEnrollData(int dwMachineNumber, int dwEnrollNumber, IntPtr dwEnrollData)
        {
            return _SetEnrollData(dwMachineNumber, dwEnrollNumber, dwEnrollData) > 0;
        }

        public static bool SetEnrollDataToIndex(int dwMachineNumber, int dwUserInfoIndex, int dwEnrollNumber, IntPtr dwEnrollData)
        {
            return _SetEnrollDataToIndex(dwMachineNumber, dwUserInfoIndex, dwEnrollNumber, dwEnrollData) > 0;
        }

        /// <summary>
        /// Replaces the shared progress handler with cb and then calls native code. There is no
        /// try/catch, so interop exceptions propagate to the caller.
        /// </summary>
        public static bool WriteAllEnrollData(int dwMachineNumber, int dwEnrollCount, EventProcessing cb)
        {
            event_processing = cb;
            return _WriteAllEnrollData(dwMachineNumber, dwEnrollCount, new EventProcessingCore(event_processing_core), (IntPtr)0) > 0;
        }

        /// <summary>
        /// Both user-info wrappers pass the caller's buffer pointer through unchanged and only
        /// convert the status byte.
        /// </summary>
        public static bool GetUserInfo(int dwMachineNumber, int dwEnrollNumber, IntPtr dwUserInfo)
        {
            return _GetUserInfo(dwMachineNumber, dwEnrollNumber, dwUserInfo) > 0;
        }

        public static bool SetUserInfo(int dwMachineNumber, int dwEnrollNumber, IntPtr dwUserInfo)
        {
            return _SetUserInfo(dwMachineNumber, dwEnrollNumber, dwUserInfo) > 0;
        }

        public static bool DeleteEnrollData(int dwMachineNumber, int dwEnrollNumber)
        {
            return _DeleteEnrollData(dwMachineNumber, dwEnrollNumber) > 0;
        }

        public static bool EmptyEnrollData(int dwMachineNumber)
        {
            return _EmptyEnrollData(dwMachineNumber) > 0;
        }

        /// <summary>
        /// Returns only a status; this wrapper produces no user data itself.
        /// </summary>
        public static bool ReadAllUserID(int dwMachineNumber)
        {
            return _ReadAllUserID(dwMachineNumber) > 0;
        }

        /// <summary>
        /// The enrollment number goes into a pinned four-byte buffer and the data into the caller's
        /// buffer. Both are filled by one native call, and the status comes back after decoding.
        /// </summary>
        public static bool GetAllUserID(int dwMachineNumber, out int dwEnrollNumber, IntPtr dwEnrollData)
        {
            byte[] buff1 = new byte[4];
            dwEnrollNumber = 0;

            System.Runtime.InteropServices.GCHandle pin1 =
                System.Runtime.InteropServices.GCHandle.Alloc(buff1, System.Runtime.InteropServices.GCHandleType.Pinned);

            try
            {
                IntPtr ptr1 = pin1.AddrOfPinnedObject();
                bool read = _GetAllUserID(dwMachineNumber, ptr1, dwEnrollData) > 0;

                BinaryReader reader = new BinaryReader(new MemoryStream(buff1));
                dwEnrollNumber = reader.ReadInt32();

                return (read);
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                pin1.Free();
            }
        }

        /// <summary>
        /// Forwards the privilege value as a plain int with no range check in managed code.
        /// </summary>
        public static bool ModifyPrivilege(int dwMachineNumber, int dwEnrollNumber, int dwMachinePrivilege)
        {
            return _ModifyPrivilege(dwMachineNumber, dwEnrollNumber, dwMachinePrivilege) > 0;
        }

        /// <summary>
        /// Returns only the native status. GetSuperLogData is the wrapper that decodes log fields.
        /// </summary>
        public static bool ReadSuperLogData(int dwMachineNumber)
        {
            return _ReadSuperLogData(dwMachineNumber) > 0;
        }

        /// <summary>
        /// Turns ten native output slots into ten out ints. Each slot is a separate zero-filled
        /// four-byte array, pinned for the duration of the call and decoded little-endian
        /// afterwards.
        /// </summary>
        public static bool GetSuperLogData(int dwMachineNumber, out int dwEnrollNumber, out int dwDevice, out int dwManipulation, out int dwYear, out int dwMonth, out int dwDay, out int dwHour, out int dwMinute, out int dwSecond, out int dwLumiScore)
        {
            byte[] buff1 = new byte[4];
            byte[] buff2 = new byte[4];
            byte[] buff3 = new byte[4];
            byte[] buff4 = new byte[4];
            byte[] buff5 = new byte[4];
            byte[] buff6 = new byte[4];
            byte[] buff7 = new byte[4];
            byte[] buff8 = new byte[4];
            byte[] buff9 = new byte[4];
            byte[] buff10 = new byte[4];

            System.Runtime.InteropServices.GCHandle pin1 =
                System.Runtime.InteropServices.GCHandle.Alloc(buff1, System.Runtime.InteropServices.GCHandleType.Pinned);
            System.Runtime.InteropServices.GCHandle pin2 =
                System.Runtime.InteropServices.GCHandle.Alloc(buff2, System.Runtime.InteropServices.GCHandleType.Pinned);
            System.Runtime.InteropServices.GCHandle pin3 =
                System.Runtime.InteropServices.GCHandle.Alloc(buff3, System.Runtime.InteropServices.GCHandleType.Pinned);
            System.Runtime.InteropServices.GCHandle pin4 =
                System.Runtime.InteropServices.GCHandle.Alloc(buff4, System.Runtime.InteropServices.GCHandleType.Pinned);
            System.Runtime.InteropServices.GCHandle pin5 =
                System.Runtime.InteropServices.GCHandle.Alloc(buff5, System.Runtime.InteropServices.GCHandleType.Pinned);
            System.Runtime.InteropServices.GCHandle pin6 =
                System.Runtime.InteropServices.GCHandle.Alloc(buff6, System.Runtime.InteropServices.GCHandleType.Pinned);
            System.Runtime.InteropServices.GCHandle pin7 =
                System.Runtime.InteropServices.GCHandle.Alloc(buff7, System.Runtime.InteropServices.GCHandleType.Pinned);
            System.Runtime.InteropServices.GCHandle pin8 =
                System.Runtime.InteropServices.GCHandle.Alloc(buff8, System.Runtime.InteropServices.GCHandleType.Pinned);
            System.Runtime.InteropServices.GCHandle pin9 =
                System.Runtime.InteropServices.GCHandle.Alloc(buff9, System.Runtime.InteropServices.GCHandleType.Pinned);
            System.Runtime.InteropServices.GCHandle pin10 =
                System.Runtime.InteropServices.GCHandle.Alloc(buff10, System.Runtime.InteropServices.GCHandleType.Pinned);

            // All outs are zeroed before the try block. An exception part-way through decoding
            // therefore leaves the fields decoded so far set and the rest at 0, and the method
            // returns false.
            dwEnrollNumber = 0;
            dwDevice = 0;
            dwManipulation = 0;
            dwYear = 0;
            dwMonth = 0;
            dwDay = 0;
            dwHour = 0;
            dwMinute = 0;
            dwSecond = 0;
            dwLumiScore = 0;

            try
            {
                IntPtr ptr1 = pin1.AddrOfPinnedObject();
                IntPtr ptr2 = pin2.AddrOfPinnedObject();
                IntPtr ptr3 = pin3.AddrOfPinnedObject();
                IntPtr ptr4 = pin4.AddrOfPinnedObject();
                IntPtr ptr5 = pin5.AddrOfPinnedObject();
                IntPtr ptr6 = pin6.AddrOfPinnedObject();
                IntPtr ptr7 = pin7.AddrOfPinnedObject();
                IntPtr ptr8 = pin8.AddrOfPinnedObject();
                IntPtr ptr9 = pin9.AddrOfPinnedObject();
                IntPtr ptr10 = pin10.AddrOfPinnedObject();

                // The pointer order must match the native parameter order: enrollment, device,
                // manipulation, year, month, day, hour, minute, second, score. Swapping two
                // pointers silently swaps the decoded fields.
                bool read = _GetSuperLogData(dwMachineNumber, ptr1, ptr2, ptr3, ptr4, ptr5, ptr6, ptr7, ptr8, ptr9, ptr10) > 0;

                BinaryReader reader = new BinaryReader(new MemoryStream(buff1));
                dwEnrollNumber = reader.ReadInt32();

                reader = new BinaryReader(new MemoryStream(buff2));
                dwDevice = reader.ReadInt32();

                reader = new BinaryReader(new MemoryStream(buff3));
                dwManipulation = reader.ReadInt32();

                reader = new BinaryReader(new MemoryStream(buff4));
                dwYear = reader.ReadInt32();

                reader = new BinaryReader(new MemoryStream(buff5));
                dwMonth = reader.ReadInt32();

                reader = new BinaryReader(new MemoryStream(buff6));
                dwDay = reader.ReadInt32();

                reader = new BinaryReader(new MemoryStream(buff7));
                dwHour = reader.ReadInt32();

                reader = new BinaryReader(new MemoryStream(buff8));
                dwMinute = reader.ReadInt32();

                reader = new BinaryReader(new MemoryStream(buff9));
                dwSecond = reader.ReadInt32();

                reader = new BinaryReader(new MemoryStream(buff10));
                dwLumiScore = reader.ReadInt32();

                // Every field is decoded before the status is returned. On a false status, a slot
                // that native code did not touch reads as 0.
                return (read);
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                // The ten handles are freed in the finally block so that none stays pinned after
                // an exception.
                pin1.Free();
                pin2.Free();
                pin3.Free();
                pin4.Free();
                pin5.Free();
                pin6.Free();
                pin7.Free();
                pin8.Free();
                pin9.Free();
                pin10.Free();
            }
        }

        /// <summary>
        /// The super-log wrappers from here on return only the native status.
        /// </summary>
        public static bool DeleteReadSuperLogData(int dwMachineNumber)
        {
            return _DeleteReadSuperLogData(dwMachineNumber) > 0;
        }

        public static bool StartReadSuperLogData(int dwMachineNumber)
        {
            return _StartReadSuperLogData(dwMachineNumber) > 0;
        }

        public static bool EmptySuperLogData(int dwMachineNumber)
        {
            return _EmptySuperLogData(dwMachineNumber) > 0;
        }

        /// <summary>
        /// Returns only the native status. GetGeneralLogData is the wrapper that decodes log
        /// fields.
        /// </summary>
        public static bool ReadGeneralLogData(int dwMachineNumber)
        {
            return _ReadGeneralLogData(dwMachineNumber) > 0;
        }

        /// <summary>
        /// Works like GetSuperLogData but with thirteen slots. The order is enrollment, granted,
        /// method, door mode, function number, sensor, then year, month, day, hour, minute, second
        /// and score.
        /// </summary>
        public static bool GetGeneralLogData(int dwMachineNumber, out int dwEnrollNumber, out int dwGranted, out int dwMethod, out int dwDoorMode, out int dwFunNumber, out int dwSensor, out int dwYear, out int dwMonth, out int dwDay, out int dwHour, out int dwMinute, out int dwSecond, out int dwLumiScore)
        {
            byte[] buff1 = new byte[4];
            byte[] buff2 = new byte[4];
            byte[] buff3 = new byte[4];
            byte[] buff4 = new byte[4];
            byte[] buff5 = new byte[4];
            byte[] buff6 = new byte[4];
            byte[] buff7 = new byte[4];
            byte[] buff8 = new byte[4];
            byte[] buff9 = new byte[4];
            byte[] buff10 = new byte[4];
            byte[] buff11 = new byte[4];
            byte[] buff12 = new byte[4];
            byte[] buff13 = new byte[4];

            System.Runtime.InteropServices.GCHandle pin1 =
                System.Runtime.InteropServices.GCHandle.Alloc(buff1, System.Runtime.InteropServices.GCHandleType.Pinned);
            System.Runtime.InteropServices.GCHandle pin2 =
                System.Runtime.InteropServices.GCHandle.Alloc(buff2, System.Runtime.InteropServices.GCHandleType.Pinned);
            System.Runtime.InteropServices.GCHandle pin3 =
                System.Runtime.InteropServices.GCHandle.Alloc(buff3, System.Runtime.InteropServices.GCHandleType.Pinned);
            System.Runtime.InteropServices.GCHandle pin4 =
                System.Runtime.InteropServices.GCHandle.Alloc(buff4, System.Runtime.InteropServices.GCHandleType.Pinned);
            System.Runtime.InteropServices.GCHandle pin5 =
                System.Runtime.InteropServices.GCHandle.Alloc(buff5, System.Runtime.InteropServices.GCHandleType.Pinned);
            System.Runtime.InteropServices.GCHandle pin6 =
                System.Runtime.InteropServices.GCHandle.Alloc(buff6, System.Runtime.InteropServices.GCHandleType.Pinned);
            System.Runtime.InteropServices.GCHandle pin7 =
                System.Runtime.InteropServices.GCHandle.Alloc(buff7, System.Runtime.InteropServices.GCHandleType.Pinned);
            System.Runtime.InteropServices.GCHandle pin8 =
                System.Runtime.InteropServices.GCHandle.Alloc(buff8, System.Runtime.InteropServices.GCHandleType.Pinned);
            System.Runtime.InteropServices.GCHandle pin9 =
                System.Runtime.InteropServices.GCHandle.Alloc(buff9, System.Runtime.InteropServices.GCHandleType.Pinned);
            System.Runtime.InteropServices.GCHandle pin10 =
                System.Runtime.InteropServices.GCHandle.Alloc(buff10, System.Runtime.InteropServices.GCHandleType.Pinned);
            System.Runtime.InteropServices.GCHandle pin11 =
                System.Runtime.InteropServices.GCHandle.Alloc(buff11, System.Runtime.InteropServices.GCHandleType.Pinned);
            System.Runtime.InteropServices.GCHandle pin12 =
                System.Runtime.InteropServices.GCHandle.Alloc(buff12, System.Runtime.InteropServices.GCHandleType.Pinned);
            System.Runtime.InteropServices.GCHandle pin13 =
                System.Runtime.InteropServices.GCHandle.Alloc(buff13, System.Runtime.InteropServices.GCHandleType.Pinned);

            // Zeroed up front, so the catch path returns false with whatever fields had been
            // decoded and zeros for the rest.
            dwEnrollNumber = 0;
            dwGranted = 0;
            dwMethod = 0;
            dwDoorMode = 0;
            dwFunNumber = 0;
            dwSensor = 0;
            dwYear = 0;
            dwMonth = 0;
            dwDay = 0;
            dwHour = 0;
            dwMinute = 0;
            dwSecond = 0;
            dwLumiScore = 0;

            try
            {
                IntPtr ptr1 = pin1.AddrOfPinnedObject();
                IntPtr ptr2 = pin2.AddrOfPinnedObject();
                IntPtr ptr3 = pin3.AddrOfPinnedObject();
                IntPtr ptr4 = pin4.AddrOfPinnedObject();
                IntPtr ptr5 = pin5.AddrOfPinnedObject();
                IntPtr ptr6 = pin6.AddrOfPinnedObject();
                IntPtr ptr7 = pin7.AddrOfPinnedObject();
                IntPtr ptr8 = pin8.AddrOfPinnedObject();
                IntPtr ptr9 = pin9.AddrOfPinnedObject();
                IntPtr ptr10 = pin10.AddrOfPinnedObject();
                IntPtr ptr11 = pin11.AddrOfPinnedObject();
                IntPtr ptr12 = pin12.AddrOfPinnedObject();
                IntPtr ptr13 = pin13.AddrOfPinnedObject();

                // The thirteen pointers follow the native parameter order exactly. Reordering them
                // would mislabel the decoded values.
                bool read = _GetGeneralLogData(dwMachineNumber, ptr1, ptr2, ptr3, ptr4, ptr5, ptr6, ptr7, ptr8, ptr9, ptr10, ptr11, ptr12, ptr13) > 0;

                BinaryReader reader = new BinaryReader(new MemoryStream(buff1));
                dwEnrollNumber = reader.ReadInt32();

                reader = new BinaryReader(new MemoryStream(buff2));
                dwGranted = reader.ReadInt32();

                reader = new BinaryReader(new MemoryStream(buff3));
                dwMethod = reader.ReadInt32();

                reader = new BinaryReader(new MemoryStream(buff4));
                dwDoorMode = reader.ReadInt32();

                reader = new BinaryReader(new MemoryStream(buff5));
                dwFunNumber = reader.ReadInt32();

                reader = new BinaryReader(new MemoryStream(buff6));
                dwSensor = reader.ReadInt32();

                reader = new BinaryReader(new MemoryStream(buff7));
                dwYear = reader.ReadInt32();

                reader = new BinaryReader(new MemoryStream(buff8));
                dwMonth = reader.ReadInt32();

                reader = new BinaryReader(new MemoryStream(buff9));
                dwDay = reader.ReadInt32();

                reader = new BinaryReader(new MemoryStream(buff10));
                dwHour = reader.ReadInt32();

                reader = new BinaryReader(new MemoryStream(buff11));
                dwMinute = reader.ReadInt32();

                reader = new BinaryReader(new MemoryStream(buff12));
                dwSecond = reader.ReadInt32();

                reader = new BinaryReader(new MemoryStream(buff13));
                dwLumiScore = reader.ReadInt32();

                // Returns the status only after all thirteen fields are decoded.
                return (read);
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                pin1.Free();
                pin2.Free();
                pin3.Free();
                pin4.Free();
                pin5.Free();
                pin6.Free();
                pin7.Free();
                pin8.Free();
                pin9.Free();
                pin10.Free();
                pin11.Free();
                pin12.Free();
                pin13.Free();
            }
        }

        public static bool DeleteReadGeneralLogData(int dwMachineNumber)
        {
            return _DeleteReadGeneralLogData(dwMachineNumber) > 0;
        }

        public static bool StartReadGeneralLogData(int dwMachineNumber)
        {
            return _StartReadGeneralLogData(dwMachineNumber) > 0;
        }

        public static bool EmptyGeneralLogData(int dwMachineNumber)
        {
            return _EmptyGeneralLogData(dwMachineNumber) > 0;
        }

        /// <summary>
        /// Returns only the native status for the given machine.
        /// </summary>
        public static bool ClearKeeperData(int dwMachineNumber)
        {
            return _ClearKeeperData(dwMachineNumber) > 0;
        }

        /// <summary>
        /// Starts from a BSTR made of an empty string and passes the pointer variable by reference.
        /// Afterwards it converts whatever pointer that variable holds into the out string.
        /// </summary>
        public static bool GetProductCode(int dwMachineNumber, out string lpszProductCode)
        {
            lpszProductCode = "";

            IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToBSTR(lpszProductCode);
            try
            {
                byte read = _GetProductCode(dwMachineNumber, ref ptr1);
                lpszProductCode = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ptr1); 
                return (read > 0);
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                // Frees the pointer currently held in ptr1. If native code replaced it, that is
                // the returned pointer, not the initial empty BSTR.
                System.Runtime.InteropServices.Marshal.FreeBSTR(ptr1);
            }
        }

        /// <summary>
        /// Uses the same pattern as GetProductCode: an empty BSTR goes in by reference and the
        /// updated pointer is read back and freed.
        /// </summary>
        public static bool GetSerialNumber(int dwMachineNumber, out string lpszSerialNumber)
        {
            lpszSerialNumber = "";

            IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToBSTR(lpszSerialNumber);
            try
            {
                byte read = _GetSerialNumber(dwMachineNumber, ref ptr1);
                lpszSerialNumber = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ptr1);
                return (read > 0);
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeBSTR(ptr1);
            }
        }

        /// <summary>
        /// Reads the slot as unsigned. For example, bytes FF FF FF FF give 4294967295, not -1.
        /// </summary>
        public static bool GetDeviceStatus(int dwMachineNumber, int dwStatus, out uint dwValue)
        {
            dwValue = 0;

            byte[] buff1 = new byte[4];

            System.Runtime.InteropServices.GCHandle pin1 =
                System.Runtime.InteropServices.GCHandle.Alloc(buff1, System.Runtime.InteropServices.GCHandleType.Pinned);

            try
            {
                IntPtr ptr1 = pin1.AddrOfPinnedObject();
                byte read = _GetDeviceStatus(dwMachineNumber, dwStatus, ptr1);

                BinaryReader reader = new BinaryReader(new MemoryStream(buff1));
                dwValue = reader.ReadUInt32();

                return (read > 0);
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                pin1.Free();
            }
        }

        /// <summary>
        /// Uses the same decoding as GetDeviceStatus. dwInfo selects the item, and the four bytes
        /// are read as an unsigned int.
        /// </summary>
        public static bool GetDeviceInfo(int dwMachineNumber, int dwInfo, out uint dwValue)
        {
            dwValue = 0;

            byte[] buff1 = new byte[4];

            System.Runtime.InteropServices.GCHandle pin1 =
                System.Runtime.InteropServices.GCHandle.Alloc(buff1, System.Runtime.InteropServices.GCHandleType.Pinned);

            try
            {
                IntPtr ptr1 = pin1.AddrOfPinnedObject();
                byte read = _GetDeviceInfo(dwMachineNumber, dwInfo, ptr1);

                BinaryReader reader = new BinaryReader(new MemoryStream(buff1));
                dwValue = reader.ReadUInt32();

                return (read > 0);
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                pin1.Free();
            }
        }

        /// <summary>
        /// Takes a signed int, while GetDeviceInfo returns a uint. A value above int.MaxValue read
        /// by GetDeviceInfo must be cast before it can be written back.
        /// </summary>
        public static bool SetDeviceInfo(int dwMachineNumber, int dwInfo, int dwValue)
        {
            return _SetDeviceInfo(dwMachineNumber, dwInfo, dwValue) > 0;
        }

        /// <summary>
        /// The caller owns the buffer at dwValue. The try/catch here only turns interop exceptions
        /// into false.
        /// </summary>
        public static bool GetDeviceLongInfo(int dwMachineNumber, int dwInfo, IntPtr dwValue)
        {
            try
            {
                return _GetDeviceLongInfo(dwMachineNumber, dwInfo, dwValue) > 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Sends the caller's buffer unchanged. As with the getter, only exceptions are mapped to
        /// false.
        /// </summary>
        public static bool SetDeviceLongInfo(int dwMachineNumber, int dwInfo, IntPtr dwValue)
        {
            try
            {
                return _SetDeviceLongInfo(dwMachineNumber, dwInfo, dwValue) > 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Decodes two pinned slots, status first and delay second, matching the native argument
        /// order.
        /// </summary>
        public static bool GetDoorStatus(int dwMachineNumber, out int dwStatus, out int dwDelay)
        {
            byte[] buff1 = new byte[4];
            byte[] buff2 = new byte[4];

            System.Runtime.InteropServices.GCHandle pin1 =
                System.Runtime.InteropServices.GCHandle.Alloc(buff1, System.Runtime.InteropServices.GCHandleType.Pinned);
            System.Runtime.InteropServices.GCHandle pin2 =
                System.Runtime.InteropServices.GCHandle.Alloc(buff2, System.Runtime.InteropServices.GCHandleType.Pinned);

            dwStatus = 0;
            dwDelay = 0;

            try
            {
                IntPtr ptr1 = pin1.AddrOfPinnedObject();
                IntPtr ptr2 = pin2.AddrOfPinnedObject();
                bool read = _GetDoorStatus(dwMachineNumber, ptr1, ptr2) > 0;

                BinaryReader reader = new BinaryReader(new MemoryStream(buff1));
                dwStatus = reader.ReadInt32();

                reader = new BinaryReader(new MemoryStream(buff2));
                dwDelay = reader.ReadInt32();

                return (read);
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                pin1.Free();
                pin2.Free();
            }
        }

        /// <summary>
        /// Sends status and delay as plain ints with no validation.
        /// </summary>
        public static bool SetDoorStatus(int dwMachineNumber, int dwStatus, int dwDelay)
        {
            return _SetDoorStatus(dwMachineNumber, dwStatus, dwDelay) > 0;
        }

        /// <summary>
        /// Decodes seven slots in native argument order: year, month, day, hour, minute, second,
        /// day of week. All are zeroed first, so a failed call without writes yields zeros.
        /// </summary>
        public static bool GetDeviceTime(int dwMachineNumber, out int dwYear, out int dwMonth, out int dwDay, out int dwHour, out int dwMinute, out int dwSecond, out int dwDayOfWeek)
        {
            byte[] buff1 = new byte[4];
            byte[] buff2 = new byte[4];
            byte[] buff3 = new byte[4];
            byte[] buff4 = new byte[4];
            byte[] buff5 = new byte[4];
            byte[] buff6 = new byte[4];
            byte[] buff7 = new byte[4];

            System.Runtime.InteropServices.GCHandle pin1 =
                System.Runtime.InteropServices.GCHandle.Alloc(buff1, System.Runtime.InteropServices.GCHandleType.Pinned);
            System.Runtime.InteropServices.GCHandle pin2 =
                System.Runtime.InteropServices.GCHandle.Alloc(buff2, System.Runtime.InteropServices.GCHandleType.Pinned);
            System.Runtime.InteropServices.GCHandle pin3 =
                System.Runtime.InteropServices.GCHandle.Alloc(buff3, System.Runtime.InteropServices.GCHandleType.Pinned);
            System.Runtime.InteropServices.GCHandle pin4 =
                System.Runtime.InteropServices.GCHandle.Alloc(buff4, System.Runtime.InteropServices.GCHandleType.Pinned);
            System.Runtime.InteropServices.GCHandle pin5 =
                System.Runtime.InteropServices.GCHandle.Alloc(buff5, System.Runtime.InteropServices.GCHandleType.Pinned);
            System.Runtime.InteropServices.GCHandle pin6 =
                System.Runtime.InteropServices.GCHandle.Alloc(buff6, System.Runtime.InteropServices.GCHandleType.Pinned);
            System.Runtime.InteropServices.GCHandle pin7 =
                System.Runtime.InteropServices.GCHandle.Alloc(buff7, System.Runtime.InteropServices.GCHandleType.Pinned);

            dwYear = 0;
            dwMonth = 0;
            dwDay = 0;
            dwHour = 0;
            dwMinute = 0;
            dwSecond = 0;
            dwDayOfWeek = 0;

            try
            {
                IntPtr ptr1 = pin1.AddrOfPinnedObject();
                IntPtr ptr2 = pin2.AddrOfPinnedObject();
                IntPtr ptr3 = pin3.AddrOfPinnedObject();
                IntPtr ptr4 = pin4.AddrOfPinnedObject();
                IntPtr ptr5 = pin5.AddrOfPinnedObject();
                IntPtr ptr6 = pin6.AddrOfPinnedObject();
                IntPtr ptr7 = pin7.AddrOfPinnedObject();

                // The pointer order has to stay in step with the decoding below: slot 1 is the
                // year, slot 7 the day of week.
                bool read = _GetDeviceTime(dwMachineNumber, ptr1, ptr2, ptr3, ptr4, ptr5, ptr6, ptr7) > 0;

                BinaryReader reader = new BinaryReader(new MemoryStream(buff1));
                dwYear = reader.ReadInt32();

                reader = new BinaryReader(new MemoryStream(buff2));
                dwMonth = reader.ReadInt32();

                reader = new BinaryReader(new MemoryStream(buff3));
                dwDay = reader.ReadInt32();

                reader = new BinaryReader(new MemoryStream(buff4));
                dwHour = reader.ReadInt32();

                reader = new BinaryReader(new MemoryStream(buff5));
                dwMinute = reader.ReadInt32();

                reader = new BinaryReader(new MemoryStream(buff6));
                dwSecond = reader.ReadInt32();

                reader = new BinaryReader(new MemoryStream(buff7));
                dwDayOfWeek = reader.ReadInt32();

                return (read);
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                pin1.Free();
                pin2.Free();
                pin3.Free();
                pin4.Free();
                pin5.Free();
                pin6.Free();
                pin7.Free();
            }
        }

        /// <summary>
        /// Passes no date or time, only the machine number.
        /// </summary>
        public static bool SetDeviceTime(int dwMachineNumber)
        {
            return _SetDeviceTime(dwMachineNumber) > 0;
        }

        /// <summary>
        /// Returns only the native status; nothing here confirms the device's state afterwards.
        /// </summary>
        public static bool PowerOffDevice(int dwMachineNumber)
        {
            return _PowerOffDevice(dwMachineNumber) > 0;
        }

        /// <summary>
        /// The path is copied into a null-terminated UTF-16 HGlobal block, not a BSTR, and freed
        /// with FreeHGlobal. The shared progress handler is replaced before the call.
        /// </summary>
        public static bool FirmwareUpgrade(int dwMachineNumber, string lpszFirmwareImageFilePath, EventProcessing cb)
        {
            IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(lpszFirmwareImageFilePath);
            event_processing = cb;

            try
            {
                // The inline core delegate routes progress events to cb through
                // event_processing_core, with a context of zero.
                return _FirmwareUpgrade(dwMachineNumber, ptr1, new EventProcessingCore(event_processing_core), (IntPtr)0) > 0;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr1);
            }
        }

        /// <summary>
        /// Forwards a parameterless native call with no result.
        /// </summary>
        public static void DotNET()
        {
            _DotNET();
        }

        /// <summary>
        /// A null name returns false before allocation. Otherwise the name goes into an HGlobal
        /// UTF-16 block whose pointer variable is passed by reference and freed afterwards.
        /// </summary>
        public static bool SetUserName(int dwMachineNumber, int dwEnrollNumber, string lpszName)
        {
            if (lpszName == null) return false;

            IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(lpszName);
            try
            {
                return _SetUserName(dwMachineNumber, dwEnrollNumber, ref ptr1) > 0;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr1);
            }
        }

        /// <summary>
        /// The out pointer comes from native code and is only read, never freed, by this wrapper.
        /// PtrToStringUni returns null for a zero pointer, so the "" set up front can end up as
        /// null.
        /// </summary>
        public static bool GetUserName(int dwMachineNumber, int dwEnrollNumber, out string lpszName)
        {
            IntPtr ptr1 = (IntPtr)0;
            lpszName = "";

            try
            {
                byte read = _GetUserName(dwMachineNumber, dwEnrollNumber, out ptr1);
                lpszName = System.Runtime.InteropServices.Marshal.PtrToStringUni(ptr1);
                return (read > 0);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Same pattern as GetUserName: the string comes from a pointer owned by native code, and a
        /// zero pointer gives null rather than "".
        /// </summary>
        public static bool GetUserEID(int dwMachineNumber, int dwEnrollNumber, out string lpszEID)
        {
            IntPtr ptr1 = (IntPtr)0;
            lpszEID = "";

            try
            {
                byte read = _GetUserEID(dwMachineNumber, dwEnrollNumber, out ptr1);
                lpszEID = System.Runtime.InteropServices.Marshal.PtrToStringUni(ptr1);
                return (read > 0);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns false for a null EID. Otherwise the string is marshalled and freed exactly as in
        /// SetUserName.
        /// </summary>
        public static bool SetUserEID(int dwMachineNumber, int dwEnrollNumber, string lpszEID)
        {
            if (lpszEID == null) return false;

            IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(lpszEID);
            try
            {
                return _SetUserEID(dwMachineNumber, dwEnrollNumber, ref ptr1) > 0;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr1);
            }
        }

        /// <summary>
        /// Combines two output styles. The name comes through an out pointer read as UTF-16, and
        /// the offset and color come through pinned four-byte buffers.
        /// </summary>
        public static bool GetCompanyName(int dwMachineNumber, out string lpszCompanyName, out int dwTopOffset, out int dwColor)
        {
            byte[] buff1 = new byte[4];
            byte[] buff2 = new byte[4];

            IntPtr ptr1 = (IntPtr)0;

            System.Runtime.InteropServices.GCHandle pin1 =
                System.Runtime.InteropServices.GCHandle.Alloc(buff1, System.Runtime.InteropServices.GCHandleType.Pinned);
            System.Runtime.InteropServices.GCHandle pin2 =
                System.Runtime.InteropServices.GCHandle.Alloc(buff2, System.Runtime.InteropServices.GCHandleType.Pinned);

            lpszCompanyName = "";
            dwTopOffset = 0;
            dwColor = 0;

            try
            {
                IntPtr ptr2 = pin1.AddrOfPinnedObject();
                IntPtr ptr3 = pin2.AddrOfPinnedObject();

                // ptr1 receives a pointer owned by native code, which the finally block does not
                // free. Only the two pinned buffers are released there.
                bool read = _GetCompanyName(dwMachineNumber, out ptr1, ptr2, ptr3) > 0;

                // Returns null if native code leaves the pointer at zero.
                lpszCompanyName = System.Runtime.InteropServices.Marshal.PtrToStringUni(ptr1);

                BinaryReader reader = new BinaryReader(new MemoryStream(buff1));
                dwTopOffset = reader.ReadInt32();

                reader = new BinaryReader(new MemoryStream(buff2));
                dwColor = reader.ReadInt32();

                return (read);
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                pin1.Free();
                pin2.Free();
            }
        }

        /// <summary>
        /// A null name returns false without calling native code. The UTF-16 copy is freed whether
        /// or not the call throws.
        /// </summary>
        public static bool SetCompanyName(int dwMachineNumber, string lpszCompanyName, int dwTopOffset, int dwColor)
        {
            if (lpszCompanyName == null) return false;
            
            IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(lpszCompanyName);
            try
            {
                return _SetCompanyName(dwMachineNumber, ref ptr1, dwTopOffset, dwColor) > 0;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr1);
            }
        }

        /// <summary>
        /// Both strings are required, and either being null returns false. Each gets its own
        /// HGlobal block, and both blocks are freed in the finally block.
        /// </summary>
        public static bool SetCompanyName_Ext(int dwMachineNumber, string lpszCompanyName, int dwTopOffset, int dwColor, string lpszFontFace, float dwFontHeight, int dwDecorationFlag)
        {
            if (lpszCompanyName == null || lpszFontFace == null) return false;

            IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(lpszCompanyName);
            IntPtr ptr2 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(lpszFontFace);

            try
            {
                return _SetCompanyName_Ext(dwMachineNumber, ref ptr1, dwTopOffset, dwColor, ref ptr2, dwFontHeight, dwDecorationFlag) > 0;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr1);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr2);
            }
        }

        /// <summary>
        /// Marshals like SetCompanyName_Ext and adds a left offset and a seconds value. The first
        /// string is passed in the same position as the company name in that method.
        /// </summary>
        public static bool SetNotifyMessage_Ext(int dwMachineNumber, string lpszCompanyName, int dwTopOffset, int dwLeftOffset, int dwColor, string lpszFontFace, float dwFontHeight, int dwDecorationFlag, int dwSecond)
        {
            if (lpszCompanyName == null || lpszFontFace == null) return false;

            IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(lpszCompanyName);
            IntPtr ptr2 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(lpszFontFace);

            try
            {
                return _SetNotifyMessage_Ext(dwMachineNumber, ref ptr1, dwTopOffset, dwLeftOffset, dwColor, ref ptr2, dwFontHeight, dwDecorationFlag, dwSecond) > 0;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr1);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr2);
            }
        }
		
		/// <summary>
		/// Returns the native int unchanged with no exception handling; the unit of the value is
		/// not shown here.
		/// </summary>
		public static int GetAckTimeOut(int dwMachineNumber)
		{
			return _GetAckTimeOut(dwMachineNumber);
		}
		
		/// <summary>
		/// Passes the timeout through. The native call returns nothing, so success cannot be
		/// observed here.
		/// </summary>
		public static void SetAckTimeOut(int dwMachineNumber, int nTimeout)
		{
			_SetAckTimeOut(dwMachineNumber, nTimeout);
		}

        /// <summary>
        /// The request string is copied into a BSTR, and the same pointer variable carries the
        /// response back. lpszReqNResXML is overwritten with the response even when the status byte
        /// is zero.
        /// </summary>
        public static bool GeneralOperationXML(int dwMachineNumber, ref string lpszReqNResXML)
        {
            IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToBSTR(lpszReqNResXML);
            try
            {
                byte read = _GeneralOperationXML(dwMachineNumber, ref ptr1);
                lpszReqNResXML = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ptr1);
                return (read > 0);
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeBSTR(ptr1);
            }
        }

        /// <summary>
        /// Returns 0 both for a null address and for an exception. Any other value is the native
        /// result passed through unchanged.
        /// </summary>
        public static int GetDeviceNetworkStatus(string lpszIPAddress)
        {
            if (lpszIPAddress == null) return 0;

            IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(lpszIPAddress);

            try
            {
                return _GetDeviceNetworkStatus(ptr1);
            }
            catch (Exception)
            {
                return 0;
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr1);
            }
        }

        /// <summary>
        /// lpszXML is taken by reference, but this wrapper never writes it back, so the caller's
        /// string stays as it was. A caught exception returns -1; otherwise the native int is
        /// returned as is.
        /// </summary>
        public static int XML_ParseInt(ref string lpszXML, string lpszTagname)
        {
            IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToBSTR(lpszXML);
            IntPtr ptr2 = System.Runtime.InteropServices.Marshal.StringToBSTR(lpszTagname);

            try
            {
                return _XML_ParseInt(ref ptr1, ptr2);
            }
            catch (Exception)
            {
                return -1;
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeBSTR(ptr1);
                System.Runtime.InteropServices.Marshal.FreeBSTR(ptr2);
            }
        }

        /// <summary>
        /// Same shape as XML_ParseInt. The native result is a 32-bit int, so despite the name no
        /// 64-bit value comes back.
        /// </summary>
        public static int XML_ParseLong(ref string lpszXML, string lpszTagname)
        {
            IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToBSTR(lpszXML);
            IntPtr ptr2 = System.Runtime.InteropServices.Marshal.StringToBSTR(lpszTagname);

            try
            {
                return _XML_ParseLong(ref ptr1, ptr2);
            }
            catch (Exception)
            {
                return -1;
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeBSTR(ptr1);
                System.Runtime.InteropServices.Marshal.FreeBSTR(ptr2);
            }
        }

        /// <summary>
        /// Has the same name as the extern but different parameter types. The inner call passes a
        /// ref IntPtr and an IntPtr, so overload resolution picks the native import rather than
        /// recursing.
        /// </summary>
        public static bool _XML_ParseBoolean(ref string lpszXML, string lpszTagname)
        {
            IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToBSTR(lpszXML);
            IntPtr ptr2 = System.Runtime.InteropServices.Marshal.StringToBSTR(lpszTagname);

            try
            {
                return _XML_ParseBoolean(ref ptr1, ptr2)>0;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeBSTR(ptr1);
                System.Runtime.InteropServices.Marshal.FreeBSTR(ptr2);
            }
        }

        /// <summary>
        /// Allocates three BSTRs: the document, the tag and an empty value whose pointer native
        /// code can replace. The value is read from ptr3 after the call, and all three variables
        /// are freed in the finally block.
        /// </summary>
        public static bool XML_ParseString(ref string lpszXML, string lpszTagname, out string lpszValue)
        {
            IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToBSTR(lpszXML);
            IntPtr ptr2 = System.Runtime.InteropServices.Marshal.StringToBSTR(lpszTagname);

            lpszValue = "";
            IntPtr ptr3 = System.Runtime.InteropServices.Marshal.StringToBSTR(lpszValue);

            try
            {              
                byte read = _XML_ParseString(ref ptr1, ptr2, ref ptr3);
                lpszValue = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ptr3);
                return (read > 0);
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeBSTR(ptr1);
                System.Runtime.InteropServices.Marshal.FreeBSTR(ptr2);
                System.Runtime.InteropServices.Marshal.FreeBSTR(ptr3);
            }
        }

        /// <summary>
        /// pData is this method's own parameter, passed to native code by reference. Bytes written
        /// into the buffer it points to reach the caller, but a replaced pointer does not. dwLen is
        /// forwarded unchanged.
        /// </summary>
        public static bool XML_ParseBinaryByte(ref string lpszXML, string lpszTagname, IntPtr pData, int dwLen)
        {
            IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToBSTR(lpszXML);
            IntPtr ptr2 = System.Runtime.InteropServices.Marshal.StringToBSTR(lpszTagname);

            try
            {
                return _XML_ParseBinaryByte(ref ptr1, ptr2, ref pData, dwLen) > 0;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeBSTR(ptr1);
                System.Runtime.InteropServices.Marshal.FreeBSTR(ptr2);
            }
        }

        /// <summary>
        /// Same pattern as XML_ParseBinaryByte: the caller's buffer pointer and length pass
        /// through, and the pointer itself is not returned.
        /// </summary>
        public static bool XML_ParseBinaryWord(ref string lpszXML, string lpszTagname, IntPtr pData, int dwLen)
        {
            IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToBSTR(lpszXML);
            IntPtr ptr2 = System.Runtime.InteropServices.Marshal.StringToBSTR(lpszTagname);

            try
            {
                return _XML_ParseBinaryWord(ref ptr1, ptr2, ref pData, dwLen) > 0;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeBSTR(ptr1);
                System.Runtime.InteropServices.Marshal.FreeBSTR(ptr2);
            }
        }

        /// <summary>
        /// Same pattern again. Only the buffer contents, not the pointer, can reach the caller.
        /// </summary>
        public static bool XML_ParseBinaryLong(ref string lpszXML, string lpszTagname, IntPtr pData, int dwLen)
        {
            IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToBSTR(lpszXML);
            IntPtr ptr2 = System.Runtime.InteropServices.Marshal.StringToBSTR(lpszTagname);

            try
            {
                return _XML_ParseBinaryLong(ref ptr1, ptr2, ref pData, dwLen) > 0;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeBSTR(ptr1);
                System.Runtime.InteropServices.Marshal.FreeBSTR(ptr2);
            }
        }

        /// <summary>
        /// Returns the data as a string through a BSTR that native code can replace, like
        /// XML_ParseString. dwLen is forwarded with it.
        /// </summary>
        public static bool XML_ParseBinaryUnicode(ref string lpszXML, string lpszTagname, out string pData, int dwLen)
        {
            IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToBSTR(lpszXML);
            IntPtr ptr2 = System.Runtime.InteropServices.Marshal.StringToBSTR(lpszTagname);

            pData = "";
            IntPtr ptr3 = System.Runtime.InteropServices.Marshal.StringToBSTR(pData);

            try
            {
                byte read = _XML_ParseBinaryUnicode(ref ptr1, ptr2, ref ptr3, dwLen);
                pData = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ptr3);
                return (read > 0);
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeBSTR(ptr1);
                System.Runtime.InteropServices.Marshal.FreeBSTR(ptr2);
                System.Runtime.InteropServices.Marshal.FreeBSTR(ptr3);
            }
        }

        /// <summary>
        /// Each add helper round-trips the document: it goes into a BSTR, native code may replace
        /// it by reference, and the result is copied back into lpszXML. The copy happens before the
        /// status is checked, so the caller's string changes even when the status is zero.
        /// </summary>
        public static bool XML_AddInt(ref string lpszXML, string lpszTagname, int nValue)
        {
            IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToBSTR(lpszXML);
            IntPtr ptr2 = System.Runtime.InteropServices.Marshal.StringToBSTR(lpszTagname);

            try
            {
                byte read = _XML_AddInt(ref ptr1, ptr2, nValue);
                lpszXML = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ptr1);

                return (read > 0);
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeBSTR(ptr1);
                System.Runtime.InteropServices.Marshal.FreeBSTR(ptr2);
            }
        }

        /// <summary>
        /// The value is a 32-bit int although the name says Long, matching the native parameter.
        /// </summary>
        public static bool XML_AddLong(ref string lpszXML, string lpszTagname, int dwValue)
        {
            IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToBSTR(lpszXML);
            IntPtr ptr2 = System.Runtime.InteropServices.Marshal.StringToBSTR(lpszTagname);

            try
            {
                byte read = _XML_AddLong(ref ptr1, ptr2, dwValue);
                lpszXML = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ptr1);

                return (read > 0);
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeBSTR(ptr1);
                System.Runtime.InteropServices.Marshal.FreeBSTR(ptr2);
            }
        }

        /// <summary>
        /// Converts the bool to 1 or 0 before the call, as EnableDevice does.
        /// </summary>
        public static bool XML_AddBoolean(ref string lpszXML, string lpszTagname, bool bValue)
        {
            IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToBSTR(lpszXML);
            IntPtr ptr2 = System.Runtime.InteropServices.Marshal.StringToBSTR(lpszTagname);

            try
            {
                byte read = _XML_AddBoolean(ref ptr1, ptr2, (bValue ? (byte)1 : (byte)0));
                lpszXML = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ptr1);

                return (read > 0);
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeBSTR(ptr1);
                System.Runtime.InteropServices.Marshal.FreeBSTR(ptr2);
            }
        }

        /// <summary>
        /// Uses two allocators: BSTRs for the document and tag, and an HGlobal UTF-16 block for the
        /// value. Each must be released by its matching Free call, which the finally block does.
        /// </summary>
        public static bool XML_AddString(ref string lpszXML, string lpszTagname, string lpszValue)
        {
            IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToBSTR(lpszXML);
            IntPtr ptr2 = System.Runtime.InteropServices.Marshal.StringToBSTR(lpszTagname);
            IntPtr ptr3 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(lpszValue);

            try
            {
                byte read = _XML_AddString(ref ptr1, ptr2, ptr3);
                lpszXML = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ptr1);

                return (read > 0);
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeBSTR(ptr1);
                System.Runtime.InteropServices.Marshal.FreeBSTR(ptr2);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr3);
            }
        }

        /// <summary>
        /// The binary source stays in the caller's memory. Only the document string is marshalled
        /// and copied back.
        /// </summary>
        public static bool XML_AddBinaryByte(ref string lpszXML, string lpszTagname, IntPtr dwData, int dwLen)
        {
            IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToBSTR(lpszXML);
            IntPtr ptr2 = System.Runtime.InteropServices.Marshal.StringToBSTR(lpszTagname);

            try
            {
                byte read = _XML_AddBinaryByte(ref ptr1, ptr2, dwData, dwLen);
                lpszXML = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ptr1);

                return (read > 0);
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeBSTR(ptr1);
                System.Runtime.InteropServices.Marshal.FreeBSTR(ptr2);
            }
        }

        public static bool XML_AddBinaryWord(ref string lpszXML, string lpszTagname, IntPtr dwData, int dwLen)
        {
            IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToBSTR(lpszXML);
            IntPtr ptr2 = System.Runtime.InteropServices.Marshal.StringToBSTR(lpszTagname);

            try
            {
                byte read = _XML_AddBinaryWord(ref ptr1, ptr2, dwData, dwLen);
                lpszXML = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ptr1);

                return (read > 0);
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeBSTR(ptr1);
                System.Runtime.InteropServices.Marshal.FreeBSTR(ptr2);
            }
        }

        public static bool XML_AddBinaryLong(ref string lpszXML, string lpszTagname, IntPtr dwData, int dwLen)
        {
            IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToBSTR(lpszXML);
            IntPtr ptr2 = System.Runtime.InteropServices.Marshal.StringToBSTR(lpszTagname);

            try
            {
                byte read = _XML_AddBinaryLong(ref ptr1, ptr2, dwData, dwLen);
                lpszXML = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ptr1);

                return (read > 0);
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeBSTR(ptr1);
                System.Runtime.InteropServices.Marshal.FreeBSTR(ptr2);
            }
        }

        /// <summary>
        /// The data string goes in as an HGlobal UTF-16 block, unlike the binary variants, which
        /// take a caller pointer and a length.
        /// </summary>
        public static bool XML_AddBinaryUnicode(ref string lpszXML, string lpszTagname, string lpszData)
        {
            IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToBSTR(lpszXML);
            IntPtr ptr2 = System.Runtime.InteropServices.Marshal.StringToBSTR(lpszTagname);
            IntPtr ptr3 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(lpszData);

            try
            {
                byte read = _XML_AddBinaryUnicode(ref ptr1, ptr2, ptr3);
                lpszXML = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(ptr1);

                return (read > 0);
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeBSTR(ptr1);
                System.Runtime.InteropServices.Marshal.FreeBSTR(ptr2);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr3);
            }
        }

        /// <summary>
        /// The time fields go in as plain ints. The size comes back through a pinned buffer and the
        /// photo bytes into the caller's buffer. dwSize is decoded even on failure, and stays 0 if
        /// nothing was written.
        /// </summary>
        public static bool GetPhotoLogData(int dwMachineNumber, int dwEnrollNumber, int dwYear, int dwMonth, int dwDay, int dwHour, int dwMinute, int dwSecond, out int dwSize, IntPtr dwData)
        {
            byte[] buff1 = new byte[4];

            System.Runtime.InteropServices.GCHandle pin1 =
                System.Runtime.InteropServices.GCHandle.Alloc(buff1, System.Runtime.InteropServices.GCHandleType.Pinned);

            dwSize = 0;
            try
            {
                bool read = _GetPhotoLogData(dwMachineNumber, dwEnrollNumber, dwYear, dwMonth, dwDay, dwHour, dwMinute, dwSecond, pin1.AddrOfPinnedObject(), dwData) > 0;

                BinaryReader reader = new BinaryReader(new MemoryStream(buff1));
                dwSize = reader.ReadInt32();

                return (read);
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                pin1.Free();
            }
        }

        /// <summary>
        /// Same pattern as GetPhotoLogData, keyed only by enrollment number.
        /// </summary>
        public static bool GetUserPhoto(int dwMachineNumber, int dwEnrollNumber, out int dwSize, IntPtr dwData)
        {
            byte[] buff1 = new byte[4];

            System.Runtime.InteropServices.GCHandle pin1 =
                System.Runtime.InteropServices.GCHandle.Alloc(buff1, System.Runtime.InteropServices.GCHandleType.Pinned);

            dwSize = 0;
            try
            {
                bool read = _GetUserPhoto(dwMachineNumber, dwEnrollNumber, pin1.AddrOfPinnedObject(), dwData) > 0;

                BinaryReader reader = new BinaryReader(new MemoryStream(buff1));
                dwSize = reader.ReadInt32();

                return (read);
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                pin1.Free();
            }
        }

        /// <summary>
        /// Sends the caller's buffer and its size as given.
        /// </summary>
        public static bool SetUserPhoto(int dwMachineNumber, int dwEnrollNumber, int dwSize, IntPtr dwData)
        {
            return _SetUserPhoto(dwMachineNumber, dwEnrollNumber, dwSize, dwData) > 0;
        }

        /// <summary>
        /// Forwards native VoIP messages to the handler stored by VoIP_Init and drops the context
        /// pointer. Once VoIP_DeInit sets the handler to null, messages are ignored.
        /// </summary>
        protected static void voip_message_core(IntPtr context, int wParam, int lParam)
        {
            if (voip_message != null) voip_message(wParam, lParam);
        }

        /// <summary>
        /// Stores both the handler and its core delegate in static fields. The static reference
        /// keeps the core delegate reachable after this method returns, so the function pointer
        /// held by native code stays valid for later messages.
        /// </summary>
        public static bool VoIP_Init(string lpszRingWaveFile, out string lpszErrorMessage, int dwReserved, VoipMessage voipEventHandler)
        {
            IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(lpszRingWaveFile);
            lpszErrorMessage = "";

            IntPtr ptr2 = (IntPtr)0;

            try
            {
                voip_message = voipEventHandler;
                voip_message_core_delegate = new VoipMessageCore(voip_message_core);
                bool read = _VoIP_Init(ptr1, out ptr2, dwReserved, (IntPtr)0, voip_message_core_delegate) > 0;

                // The error message pointer belongs to native code and is not freed here. A zero
                // pointer makes lpszErrorMessage null.
                lpszErrorMessage = System.Runtime.InteropServices.Marshal.PtrToStringUni(ptr2);
                return (read);
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                // Only the ring-file copy is freed. The error message pointer and the stored
                // delegates stay in place.
                System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr1);
            }
        }

        public static void VoIP_SendCommand(int dwCommand, int dwParam, int dwReserved)
        {
            _VoIP_SendCommand(dwCommand, dwParam, dwReserved);
        }

        /// <summary>
        /// Returns the native status int unchanged.
        /// </summary>
        public static int VoIP_GetStatus()
        {
            return _VoIP_GetStatus();
        }

        /// <summary>
        /// Pins the caller's array so that native code can write into it in place. The array must
        /// be large enough for what native code writes, and exceptions are swallowed, leaving its
        /// contents as they were.
        /// </summary>
        public static void VoIP_GetClientInfo(int[] dwParams)
        {
            System.Runtime.InteropServices.GCHandle pin1 =
                System.Runtime.InteropServices.GCHandle.Alloc(dwParams, System.Runtime.InteropServices.GCHandleType.Pinned);

            try
            {
                IntPtr ptr1 = pin1.AddrOfPinnedObject();
                _VoIP_GetClientInfo(ptr1);
            }
            catch (Exception)
            {
            }
            finally
            {
                pin1.Free();
            }
        }

        public static bool VoIP_GetImage(IntPtr dwImage)
        {
            return _VoIP_GetImage(dwImage) > 0;
        }

        /// <summary>
        /// Width and height come back through two pinned four-byte buffers. The image is written
        /// into the caller's buffer.
        /// </summary>
        public static bool VoIP_GetImageExt(IntPtr dwImage, out int dwWidth, out int dwHeight)
        {
            byte[] buff1 = new byte[4];
            byte[] buff2 = new byte[4];

            System.Runtime.InteropServices.GCHandle pin1 =
                System.Runtime.InteropServices.GCHandle.Alloc(buff1, System.Runtime.InteropServices.GCHandleType.Pinned);
            System.Runtime.InteropServices.GCHandle pin2 =
                System.Runtime.InteropServices.GCHandle.Alloc(buff2, System.Runtime.InteropServices.GCHandleType.Pinned);

            dwWidth = 0;
            dwHeight = 0;
            try
            {
                bool read = _VoIP_GetImageExt(dwImage, pin1.AddrOfPinnedObject(), pin2.AddrOfPinnedObject()) > 0;

                BinaryReader reader = new BinaryReader(new MemoryStream(buff1));
                dwWidth = reader.ReadInt32();

                reader = new BinaryReader(new MemoryStream(buff2));
                dwHeight = reader.ReadInt32();

                return (read);
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                pin1.Free();
                pin2.Free();
            }
        }

        /// <summary>
        /// Clears the handler before native teardown, so any message arriving during or after the
        /// call hits the null check in voip_message_core. The stored core delegate is left set.
        /// </summary>
        public static bool VoIP_DeInit(int dwReserved)
        {
            voip_message = null;
            return _VoIP_DeInit(dwReserved) > 0;
        }

        /// <summary>
        /// Called by native code for each reported device and forwards the fields unchanged to the
        /// stored handler. The ip and other values stay raw ints.
        /// </summary>
        protected static void discovered_device_core(IntPtr context, int id, int ip, int port, int password, int pcbtype, int pcbrev, IntPtr reserved)
        {
            if (discovered_device != null) discovered_device(id, ip, port, password, pcbtype, pcbrev, reserved);
        }

        /// <summary>
        /// Replaces the static discovery handler and creates the core delegate inline, so nothing
        /// keeps that delegate reachable after this call returns. The native int result is returned
        /// as is.
        /// </summary>
        public static int DiscoverDevices(int dwTimeout, DiscoveredDevice callback)
        {
            discovered_device = callback;

            return _DiscoverDevices(dwTimeout, (IntPtr)0, new DiscoveredDeviceCore(discovered_device_core));
        }

        /// <summary>
        /// Starts the image-enroll sequence for one enrollment and finger number. The wrappers keep
        /// no state between Start, Nth and End, so any ordering rule is up to the caller and native
        /// code.
        /// </summary>
        public static bool EnrollImageStart(int dwMachineNumber, int dwEnrollNumber, int dwFpNumber)
        {
            return _EnrollImageStart(dwMachineNumber, dwEnrollNumber, dwFpNumber) > 0;
        }

        /// <summary>
        /// The image path goes in as an HGlobal UTF-16 block and is freed afterwards. nStep is
        /// forwarded unchanged.
        /// </summary>
        public static bool EnrollImageNth(int dwMachineNumber, int nStep, string lpszImageFilePath)
        {
            IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(lpszImageFilePath);

            try
            {
                return _EnrollImageNth(dwMachineNumber, nStep, ptr1) > 0;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr1);
            }
        }

        /// <summary>
        /// Same step as EnrollImageNth, but it passes the caller's data buffer instead of a file
        /// path.
        /// </summary>
        public static bool EnrollImageNthLE(int dwMachineNumber, int nStep, IntPtr dwData)
        {
            return _EnrollImageNthLE(dwMachineNumber, nStep, dwData) > 0;
        }

        public static bool EnrollImageEnd(int dwMachineNumber)
        {
            return _EnrollImageEnd(dwMachineNumber) > 0;
        }

        /// <summary>
        /// A null name returns false. Otherwise the name is passed as a reference to an HGlobal
        /// UTF-16 pointer and freed in the finally block.
        /// </summary>
        public static bool SetFunckeyName(int dwMachineNumber, int majorKey, int minorKey, string lpszKeyName)
        {
            if (lpszKeyName == null) return false;

            IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(lpszKeyName);
            try
            {
                return _SetFunckeyName(dwMachineNumber, majorKey, minorKey, ref ptr1) > 0;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr1);
            }
        }

        /// <summary>
        /// Reads a name pointer owned by native code without freeing it. A zero pointer leaves
        /// lpszKeyName null.
        /// </summary>
        public static bool GetFunckeyName(int dwMachineNumber, int majorKey, int minorKey, out string lpszKeyName)
        {
            IntPtr ptr1 = (IntPtr)0;
            lpszKeyName = "";

            try
            {
                byte read = _GetFunckeyName(dwMachineNumber, majorKey, minorKey, out ptr1);
                lpszKeyName = System.Runtime.InteropServices.Marshal.PtrToStringUni(ptr1);
                return (read > 0);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Only the path string crosses the boundary; the file is opened, if at all, on the native
        /// side.
        /// </summary>
        public static bool SetBackgroundImage(int dwMachineNumber, string lpszBitmapFile)
        {
            if (lpszBitmapFile == null) return false;

            IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(lpszBitmapFile);
            try
            {
                return _SetBackgroundImage(dwMachineNumber, ref ptr1) > 0;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr1);
            }
        }

        /// <summary>
        /// GCHandle.Alloc boxes each int, and native code rewrites those boxes in place through the
        /// pinned addresses. Reading Target then unboxes the new values into the ref parameters. On
        /// an exception the ref values are left as they were passed.
        /// </summary>
        public static void Util_ConvertGregorian2Persian(ref int dwYear, ref int dwMonth, ref int dwDay)
        {
            System.Runtime.InteropServices.GCHandle pin1 =
                System.Runtime.InteropServices.GCHandle.Alloc(dwYear, System.Runtime.InteropServices.GCHandleType.Pinned);
            System.Runtime.InteropServices.GCHandle pin2 =
                System.Runtime.InteropServices.GCHandle.Alloc(dwMonth, System.Runtime.InteropServices.GCHandleType.Pinned);
            System.Runtime.InteropServices.GCHandle pin3 =
                System.Runtime.InteropServices.GCHandle.Alloc(dwDay, System.Runtime.InteropServices.GCHandleType.Pinned);


            try
            {
                _Util_ConvertGregorian2Persian(pin1.AddrOfPinnedObject(), pin2.AddrOfPinnedObject(), pin3.AddrOfPinnedObject());

                // Target returns the boxed object that native code modified. Reading the original
                // ref variables here would return the inputs, not the converted values.
                dwYear = (int)pin1.Target;
                dwMonth = (int)pin2.Target;
                dwDay = (int)pin3.Target;
            }
            catch (Exception)
            {
            }
            finally
            {
                pin1.Free();
                pin2.Free();
                pin3.Free();
            }
        }

        /// <summary>
        /// Uses the same box-pin-unbox sequence as the Gregorian-to-Persian method, with the native
        /// conversion reversed.
        /// </summary>
        public static void Util_ConvertPersian2Gregorian(ref int dwYear, ref int dwMonth, ref int dwDay)
        {
            System.Runtime.InteropServices.GCHandle pin1 =
                System.Runtime.InteropServices.GCHandle.Alloc(dwYear, System.Runtime.InteropServices.GCHandleType.Pinned);
            System.Runtime.InteropServices.GCHandle pin2 =
                System.Runtime.InteropServices.GCHandle.Alloc(dwMonth, System.Runtime.InteropServices.GCHandleType.Pinned);
            System.Runtime.InteropServices.GCHandle pin3 =
                System.Runtime.InteropServices.GCHandle.Alloc(dwDay, System.Runtime.InteropServices.GCHandleType.Pinned);


            try
            {
                _Util_ConvertPersian2Gregorian(pin1.AddrOfPinnedObject(), pin2.AddrOfPinnedObject(), pin3.AddrOfPinnedObject());

                dwYear = (int)pin1.Target;
                dwMonth = (int)pin2.Target;
                dwDay = (int)pin3.Target;
            }
            catch (Exception)
            {
            }
            finally
            {
                pin1.Free();
                pin2.Free();
                pin3.Free();
            }
        }

        /// <summary>
        /// Passes both buffers and the flag through unchanged and returns the native bool. Both
        /// buffers belong to the caller.
        /// </summary>
        public static bool Util_ConvertTemplate(IntPtr dwTemplateRaw, IntPtr dwTemplatePacket, bool bFromRaw)
        {
            return _Util_ConvertTemplate(dwTemplateRaw, dwTemplatePacket, bFromRaw);
        }
        #endregion

        #region public events (delegates)
        /// <summary>
        /// The public delegates omit the context pointer that their Core counterparts take. The
        /// Core shapes must match the native callback signature exactly.
        /// </summary>
        public delegate void DiscoveredDevice(int id, int ip, int port, int password, int pcbtype, int pcbrev, IntPtr reserved);
        protected delegate void DiscoveredDeviceCore(IntPtr context, int id, int ip, int port, int password, int pcbtype, int pcbrev, IntPtr reserved);
        /// <summary>
        /// Written only by DiscoverDevices and never cleared, so it keeps the last discovery
        /// handler.
        /// </summary>
        private static DiscoveredDevice discovered_device = null;

        public delegate void EventProcessing(short ActionType, short Percent, int EnrollNumber);
        protected delegate void EventProcessingCore(IntPtr context, short ActionType, short Percent, int EnrollNumber);
        /// <summary>
        /// ReadAllEnrollData, WriteAllEnrollData and FirmwareUpgrade all share this field. Two such
        /// operations running at once would both report progress to whichever handler was set last.
        /// </summary>
        protected static EventProcessing event_processing = null;

        public delegate void VoipMessage(int wParam, int lParam);
        protected delegate void VoipMessageCore(IntPtr context, int wParam, int lParam);
        /// <summary>
        /// Set by VoIP_Init and cleared by VoIP_DeInit. voip_message_core checks it before
        /// forwarding.
        /// </summary>
        private static VoipMessage voip_message = null;
        /// <summary>
        /// Holds the delegate handed to _VoIP_Init so that it stays reachable between calls.
        /// VoIP_DeInit does not clear it.
        /// </summary>
        private static VoipMessageCore voip_message_core_delegate = null;
        #endregion
    }
}
