/*
 * Wraps a native device library in a managed class: the constructor binds each delegate field to a
 * native export by name through LoadFun, and the public members call those delegates. Connect
 * pushes the settings held in the internal fields (debug mode, PIN code, license, port, protocol,
 * baud rate) to the native side before opening the link, so those fields must be set before it
 * runs. Text results travel through a string buffer sized by PreSetStringLen, passed to the native
 * call and then trimmed by AutoTrimString. Date and time values cross the boundary as text. Device
 * queries call ExceptionNotConnected first; port search, detection, version, connect, disconnect,
 * the timeout setters and status do not.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace TorvaRix
{
    /// <summary>
    /// Each public member wraps one native call. Except for the time and counter members, it stores
    /// the result in Err and returns it. On a managed exception it either throws GarnovelException
    /// or returns ERR_UNKNOWN, an empty string or Ready, depending on EnableExceptions.
    /// </summary>
    public class Device : GarnovelBase
    {
        /// <summary>
        /// Each delegate type mirrors one native export. LPWStr marshals strings as null-terminated
        /// UTF-16, and out int parameters are passed by pointer. String parameters such as ComPort
        /// and PortDesc serve the wrappers below as result buffers.
        /// </summary>
        internal delegate TalreRel.enumError aa_SearchComPort(int iIndex, [MarshalAs(UnmanagedType.LPWStr)] string ComPort, [MarshalAs(UnmanagedType.LPWStr)] string PortDesc, int lUseFilter);
        internal aa_SearchComPort fSearchComPort;

        /// <summary>
        /// lSearchLevel receives the integer value of enumSearchLevel. lProtocol comes back as a
        /// raw integer, which DetectDevice maps to enumDevProtocol.
        /// </summary>
        internal delegate TalreRel.enumError aa_DetectDevice([MarshalAs(UnmanagedType.LPWStr)] string Port, [MarshalAs(UnmanagedType.LPWStr)] string Model, [MarshalAs(UnmanagedType.LPWStr)] string IMEI, [MarshalAs(UnmanagedType.LPWStr)] string OwnNumber, out int lProtocol, int lSearchLevel);
        internal aa_DetectDevice fDetectDevice;

        /// <summary>
        /// Protocol and Baudrate are plain integers here; Connect casts its enum fields to Int32
        /// before passing them.
        /// </summary>
        internal delegate TalreRel.enumError aa_Connect([MarshalAs(UnmanagedType.LPWStr)] string Port, int Protocol, int Baudrate);
        internal aa_Connect fConnect;

        internal delegate TalreRel.enumError aa_Disconnect();
        internal aa_Disconnect fDisconnect;

        /// <summary>
        /// strResult is the buffer Command sizes to 2048 characters, and iTimeout is passed through
        /// unchanged.
        /// </summary>
        internal delegate TalreRel.enumError aa_Command([MarshalAs(UnmanagedType.LPWStr)] string strCommand, [MarshalAs(UnmanagedType.LPWStr)] string strResult, int iTimeout);
        internal aa_Command fCommand;

        internal delegate TalreRel.enumError aa_SetPINCode([MarshalAs(UnmanagedType.LPWStr)] string PINCode);
        internal aa_SetPINCode fSetPINCode;

        /// <summary>
        /// For delegate calls, bool parameters marshal by default as 4-byte Win32 BOOL values.
        /// </summary>
        internal delegate TalreRel.enumError aa_SetDebugMode(bool bEnableLog, bool bShowErrMsg, [MarshalAs(UnmanagedType.LPWStr)] string LogFileName);
        internal aa_SetDebugMode fSetDebugMode;

        internal delegate TalreRel.enumError aa_GetVersionInfo([MarshalAs(UnmanagedType.LPWStr)] string strVersion);
        internal aa_GetVersionInfo fGetVersionInfo;

        internal delegate TalreRel.enumError aa_SetLicense([MarshalAs(UnmanagedType.LPWStr)] string LicenseName, [MarshalAs(UnmanagedType.LPWStr)] string LicenseCode);
        internal aa_SetLicense fSetLicense;

        internal delegate TalreRel.enumError aa_GetManufacturer([MarshalAs(UnmanagedType.LPWStr)] string Manufacturer);
        internal aa_GetManufacturer fGetManufacturer;

        internal delegate TalreRel.enumError aa_GetModel([MarshalAs(UnmanagedType.LPWStr)] string Model);
        internal aa_GetModel fGetModel;

        internal delegate TalreRel.enumError aa_GetNetworkInfo([MarshalAs(UnmanagedType.LPWStr)] string strNetwork);
        internal aa_GetNetworkInfo fGetNetworkInfo;

        internal delegate TalreRel.enumError aa_GetIMEI([MarshalAs(UnmanagedType.LPWStr)] string IMEI);
        internal aa_GetIMEI fGetIMEI;

        internal delegate TalreRel.enumError aa_GetIMSI([MarshalAs(UnmanagedType.LPWStr)] string IMSI);
        internal aa_GetIMSI fGetIMSI;

        internal delegate TalreRel.enumError aa_GetFirmware([MarshalAs(UnmanagedType.LPWStr)] string Firmware);
        internal aa_GetFirmware fGetFirmware;

        internal delegate TalreRel.enumError aa_GetBatteryLevel(out int iBattery);
        internal aa_GetBatteryLevel fGetBattery;

        internal delegate TalreRel.enumError aa_GetSignalLevel(out int iSignal);
        internal aa_GetSignalLevel fGetSignal;

        internal delegate TalreRel.enumError aa_SyncTimeWithPC();
        internal aa_SyncTimeWithPC fSyncTimeWithPC;

        internal delegate TalreRel.enumError aa_GetTime([MarshalAs(UnmanagedType.LPWStr)] string strDateTime);
        internal aa_GetTime fGetTime;

        internal delegate TalreRel.enumError aa_SetTime([MarshalAs(UnmanagedType.LPWStr)] string strDateTime);
        internal aa_SetTime fSetTime;

        internal delegate TalreRel.enumError aa_GetSMSCNumber([MarshalAs(UnmanagedType.LPWStr)] string SMSCNumber);
        internal aa_GetSMSCNumber fGetSMSCNumber;

        internal delegate TalreRel.enumError aa_SetSMSCNumber([MarshalAs(UnmanagedType.LPWStr)] string SMSCNumber);
        internal aa_SetSMSCNumber fSetSMSCNumber;

        internal delegate TalreRel.enumError aa_GetOwnNumber([MarshalAs(UnmanagedType.LPWStr)] string OwnNumber);
        internal aa_GetOwnNumber fGetOwnNumber;

        internal delegate TalreRel.enumError aa_SetOwnNumber([MarshalAs(UnmanagedType.LPWStr)] string OwnNumber);
        internal aa_SetOwnNumber fSetOwnNumber;

        /// <summary>
        /// The counter comes back through iSIMSent and the reset time as text in strResetTime,
        /// which GetSIMSent parses.
        /// </summary>
        internal delegate TalreRel.enumError aa_GetSMSCounter(out int iSIMSent, [MarshalAs(UnmanagedType.LPWStr)] string strResetTime);
        internal aa_GetSMSCounter fGetSMSCounter;

        internal delegate TalreRel.enumError aa_ResetSMSCounter(int iSIMSent, [MarshalAs(UnmanagedType.LPWStr)] string strResetTime);
        /// <summary>
        /// The field name differs from the export it is bound to: the constructor loads
        /// "aa_ResetSMSCounter" into fResetSIMSent.
        /// </summary>
        internal aa_ResetSMSCounter fResetSIMSent;

        /// <summary>
        /// Both timeouts are plain integers passed through unchanged by SetMethodTimeout.
        /// </summary>
        internal delegate TalreRel.enumError aa_SetMethodTimeout(int iWaitDevTimeout, int iExitBeforeTimeout);
        internal aa_SetMethodTimeout fSetMethodTimeout;

        internal delegate TalreRel.enumError aa_SetPINSIMTimeout(int ilWaitPINTimeout, int iWaitSIMTimeout);
        internal aa_SetPINSIMTimeout fSetPINSIMTimeout;

        /// <summary>
        /// ShowErrorMsg and EnableLog are passed by Connect to fSetDebugMode. In this class no
        /// other member reads the configuration fields, so changing them takes effect only when
        /// Connect runs again.
        /// </summary>
        internal bool ShowErrorMsg = false;
        /// <summary>
        /// Connect passes Baudrate and Protocol as integers unless the caller changes them first.
        /// </summary>
        internal TalreRel.enumDevBaudrate Baudrate = TalreRel.enumDevBaudrate.Baudrate_115200;
        internal TalreRel.enumDevProtocol Protocol = TalreRel.enumDevProtocol.AT_Command;
        internal bool EnableLog = true;

        /// <summary>
        /// These empty defaults go to the native setup calls as they are; Connect does not check
        /// them first.
        /// </summary>
        internal string Port = "";
        internal string PINCode = "";
        internal string LogFileName = "";
        internal string LicenseName = "";
        internal string LicenseCode = "";

        /// <summary>
        /// Binds every delegate field by export name. Each string must match the native export, and
        /// each cast must match the delegate type passed to LoadFun, or the cast or the later call
        /// fails.
        /// </summary>
        public Device()
        {
            fSearchComPort = (Device.aa_SearchComPort)LoadFun("aa_SearchComPort", typeof(Device.aa_SearchComPort));
            fDetectDevice = (Device.aa_DetectDevice)LoadFun("aa_DetectDevice", typeof(Device.aa_DetectDevice));
            fConnect = (Device.aa_Connect)LoadFun("aa_Connect", typeof(Device.aa_Connect));
            fDisconnect = (Device.aa_Disconnect)LoadFun("aa_Disconnect", typeof(Device.aa_Disconnect));
            fCommand = (Device.aa_Command)LoadFun("aa_Command", typeof(Device.aa_Command));
            fSetPINCode = (Device.aa_SetPINCode)LoadFun("aa_SetPINCode", typeof(Device.aa_SetPINCode));
            fSetDebugMode = (Device.aa_SetDebugMode)LoadFun("aa_SetDebugMode", typeof(Device.aa_SetDebugMode));
            fGetVersionInfo = (Device.aa_GetVersionInfo)LoadFun("aa_GetVersionInfo", typeof(Device.aa_GetVersionInfo));
            fSetLicense = (Device.aa_SetLicense)LoadFun("aa_SetLicense", typeof(Device.aa_SetLicense));
            fGetManufacturer = (Device.aa_GetManufacturer)LoadFun("aa_GetManufacturer", typeof(Device.aa_GetManufacturer));
            fGetModel = (Device.aa_GetModel)LoadFun("aa_GetModel", typeof(Device.aa_GetModel));
            fGetNetworkInfo = (Device.aa_GetNetworkInfo)LoadFun("aa_GetNetworkInfo", typeof(Device.aa_GetNetworkInfo));
            fGetIMEI = (Device.aa_GetIMEI)LoadFun("aa_GetIMEI", typeof(Device.aa_GetIMEI));
            fGetIMSI = (Device.aa_GetIMSI)LoadFun("aa_GetIMSI", typeof(Device.aa_GetIMSI));
            fGetFirmware = (Device.aa_GetFirmware)LoadFun("aa_GetFirmware", typeof(Device.aa_GetFirmware));
            fGetBattery = (Device.aa_GetBatteryLevel)LoadFun("aa_GetBatteryLevel", typeof(Device.aa_GetBatteryLevel));
            fGetSignal = (Device.aa_GetSignalLevel)LoadFun("aa_GetSignalLevel", typeof(Device.aa_GetSignalLevel));
            fSyncTimeWithPC = (Device.aa_SyncTimeWithPC)LoadFun("aa_SyncTimeWithPC", typeof(Device.aa_SyncTimeWithPC));
            fGetTime = (Device.aa_GetTime)LoadFun("aa_GetTime", typeof(Device.aa_GetTime));
            fSetTime = (Device.aa_SetTime)LoadFun("aa_SetTime", typeof(Device.aa_SetTime));
            fGetSMSCNumber = (Device.aa_GetSMSCNumber)LoadFun("aa_GetSMSCNumber", typeof(Device.aa_GetSMSCNumber));
            fSetSMSCNumber = (Device.aa_SetSMSCNumber)LoadFun("aa_SetSMSCNumber", typeof(Device.aa_SetSMSCNumber));
            fGetOwnNumber = (Device.aa_GetOwnNumber)LoadFun("aa_GetOwnNumber", typeof(Device.aa_GetOwnNumber));
            fSetOwnNumber = (Device.aa_SetOwnNumber)LoadFun("aa_SetOwnNumber", typeof(Device.aa_SetOwnNumber));
            fGetSMSCounter = (Device.aa_GetSMSCounter)LoadFun("aa_GetSMSCounter", typeof(Device.aa_GetSMSCounter));
            fResetSIMSent = (Device.aa_ResetSMSCounter)LoadFun("aa_ResetSMSCounter", typeof(Device.aa_ResetSMSCounter));
            fSetMethodTimeout = (Device.aa_SetMethodTimeout)LoadFun("aa_SetMethodTimeout", typeof(Device.aa_SetMethodTimeout));
            fSetPINSIMTimeout = (Device.aa_SetPINSIMTimeout)LoadFun("aa_SetPINSIMTimeout", typeof(Device.aa_SetPINSIMTimeout));
        }

        //
        //  Device Version Information
        //

        public string VersionInfo
        {
            get
            {
                // strTemp is a member, not a local, so every string getter on one instance reuses
                // the same field.
                try
                {

                    // 32 is the buffer size requested for the version text; a longer result
                    // depends on how the native side handles the buffer.
                    PreSetStringLen(out strTemp, 32);
                    Err = fGetVersionInfo(strTemp);
                    strTemp = AutoTrimString(strTemp);
                    return strTemp;
                }
                catch (Exception ex)
                {

                    // When exceptions are off, control falls through to return "". Err is not
                    // reset on this path: it keeps the native code if the failure came after the
                    // call, or its earlier value if the call itself threw.
                    if (EnableExceptions)
                    {
                        throw new GarnovelException("Exception : Device.VersionInfo\r\r" + ex.Message);
                    }
                }

                return "";

            }
        }

        public string Manufacturer
        {
            get
            {
                // This runs before the try, so anything it throws reaches the caller directly and
                // is not wrapped in GarnovelException.
                this.ExceptionNotConnected();

                try
                {
                    // The manufacturer buffer is 64 characters. Model, IMEI and IMSI use 128, and
                    // Firmware uses 64.
                    PreSetStringLen(out strTemp, 64);
                    Err = fGetManufacturer(strTemp);
                    strTemp = AutoTrimString(strTemp);
                    return strTemp;
                }
                catch (Exception ex)
                {
                    if (EnableExceptions)
                    {
                        throw new GarnovelException("Exception : Device.Manufacturer\r\r" + ex.Message);
                    }

                }
                return "";
            }
        }

        public string Model
        {
            get
            {
                this.ExceptionNotConnected();


                try
                {
                    PreSetStringLen(out strTemp, 128);
                    Err = fGetModel(strTemp);
                    strTemp = AutoTrimString(strTemp);
                    return strTemp;
                }
                catch (Exception ex)
                {
                    if (EnableExceptions)
                    {
                        throw new GarnovelException("Exception : Device.Model\r\r" + ex.Message);
                    }

                }

                return "";
            }
        }

        public string IMEI
        {
            get
            {
                this.ExceptionNotConnected();

                try
                {
                    PreSetStringLen(out strTemp, 128);
                    Err = fGetIMEI(strTemp);
                    strTemp = AutoTrimString(strTemp);
                    return strTemp;
                }
                catch (Exception ex)
                {

                    if (EnableExceptions)
                    {
                        throw new GarnovelException("Exception : Device.IMEI\r\r" + ex.Message);
                    }


                }
                return "";
            }

        }

        public string IMSI
        {
            get
            {
                this.ExceptionNotConnected();

                try
                {
                    PreSetStringLen(out strTemp, 128);
                    Err = fGetIMSI(strTemp);
                    strTemp = AutoTrimString(strTemp);
                    return strTemp;
                }
                catch (Exception ex)
                {

                    if (EnableExceptions)
                    {
                        throw new GarnovelException("Exception : Device.IMSI\r\r" + ex.Message);
                    }

                }
                return "";
            }


        }

        public string Firmware
        {
            get
            {
                this.ExceptionNotConnected();

                try
                {
                    PreSetStringLen(out strTemp, 64);
                    Err = fGetFirmware(strTemp);
                    strTemp = AutoTrimString(strTemp);
                    return strTemp;
                }
                catch (Exception ex)
                {

                    if (EnableExceptions)
                    {
                        throw new GarnovelException("Exception : Device.Firmware\r\r" + ex.Message);
                    }

                }
                return "";
            }

        }

        /// <summary>
        /// Pushes the configuration fields to the native library in a fixed order (debug mode, PIN,
        /// license) and then opens the port.
        /// </summary>
        public TalreRel.enumError Connect()
        {
            try
            {
                // Err is overwritten by each step and only fConnect's code is returned. A failure
                // code from the debug, PIN or license call does not stop the sequence.
                Err = fSetDebugMode(EnableLog, ShowErrorMsg, LogFileName);
                Err = fSetPINCode(PINCode);
                Err = fSetLicense(LicenseName, LicenseCode);
                // The enum fields are cast to Int32 to match the native signature, so the native
                // side must use the same numeric values as enumDevProtocol and enumDevBaudrate.
                Err = fConnect(Port, (Int32)Protocol, (Int32)Baudrate);
                return Err;
            }
            catch (Exception ex)
            {

                if (EnableExceptions)
                {
                    throw new GarnovelException("Exception : Device.Connect()\r\r" + ex.Message);
                }

            }
            return TalreRel.enumError.ERR_UNKNOWN;
        }

        public TalreRel.enumError Disconnect()
        {
            try
            {
                Err = fDisconnect();
                // With exceptions on, a non-NONE code throws here inside the try. The catch below
                // then wraps it again, so the caller sees "Exception : Device.Disconnect()"
                // followed by this message. With exceptions off, the failing code is returned as
                // is.
                if (Err != TalreRel.enumError.ERR_NONE && EnableExceptions)
                {
                    throw new GarnovelException("Exception : Disconnecting device error! \r\r");
                }
                return Err;
            }
            catch (Exception ex)
            {

                if (EnableExceptions)
                {
                    throw new GarnovelException("Exception : Device.Disconnect()\r\r" + ex.Message);
                }

            }
            return TalreRel.enumError.ERR_UNKNOWN;
        }

        /// <summary>
        /// Neither value is checked for sign or range before it is passed on.
        /// </summary>
        public TalreRel.enumError SetMethodTimeout(Int32 iWaitDevTimeout, Int32 iExitBeforeTimeout)
        {
            try
            {
                Err = fSetMethodTimeout(iWaitDevTimeout, iExitBeforeTimeout);
                return Err;
            }
            catch (Exception ex)
            {

                if (EnableExceptions)
                {
                    throw new GarnovelException("Exception : Device.SetMethodTimeout()\r\r" + ex.Message);
                }

            }
            return TalreRel.enumError.ERR_UNKNOWN;
        }

        /// <summary>
        /// Takes the same pass-through path as SetMethodTimeout. The native call does not need a
        /// connection first, because ExceptionNotConnected is not called here.
        /// </summary>
        public TalreRel.enumError SetPINSIMTimeout(Int32 ilWaitPINTimeout, Int32 iWaitSIMTimeout)
        {

            try
            {
                Err = fSetPINSIMTimeout(ilWaitPINTimeout, iWaitSIMTimeout);
                return Err;
            }
            catch (Exception ex)
            {

                if (EnableExceptions)
                {
                    throw new GarnovelException("Exception : Device.SetPINSIMTimeout()\r\r" + ex.Message);
                }

            }
            return TalreRel.enumError.ERR_UNKNOWN;
        }

        /// <summary>
        /// Returns Ready both when fGetDevStatus is null and when the call throws with exceptions
        /// off, so Ready alone does not show that the native status was read.
        /// </summary>
        public TalreRel.enumDevStatus GetDevStatus()
        {
            try
            {
                TalreRel.enumDevStatus DevStatus = TalreRel.enumDevStatus.Ready;
                if (fGetDevStatus != null)
                {
                    // Unlike the other members, this does not store anything in Err.
                    DevStatus = fGetDevStatus();
                }

                return DevStatus;
            }
            catch (Exception ex)
            {

                if (EnableExceptions)
                {
                    throw new GarnovelException("Exception : Device.GetDevStatus()\r\r" + ex.Message);
                }

            }
            return TalreRel.enumDevStatus.Ready;
        }

        public TalreRel.enumError Command(string Command, out string Result, Int32 Timeout)
        {
            // Result is set to "" before the try because an out parameter must be assigned on
            // every path, including the catch path that returns ERR_UNKNOWN.
            ExceptionNotConnected();
            Result = "";
            try
            {
                // The command reply buffer is 2048 characters, the largest in this class.
                PreSetStringLen(out Result, 2048);
                // The command text and timeout reach the native side unchanged, and the reply is
                // trimmed only after the call returns.
                Err = fCommand(Command, Result, Timeout);
                Result = AutoTrimString(Result);

                return Err;
            }
            catch (Exception ex)
            {

                if (EnableExceptions)
                {
                    throw new GarnovelException("Exception : Device.Command()\r\r" + ex.Message);
                }

            }
            return TalreRel.enumError.ERR_UNKNOWN;
        }

        public TalreRel.enumError GetNetworkInfo(out string NetworkInfo)
        {
            ExceptionNotConnected();

            NetworkInfo = "";
            try
            {
                // The network text buffer is 256 characters, and AutoTrimString produces the
                // returned value.
                PreSetStringLen(out NetworkInfo, 256);
                Err = fGetNetworkInfo(NetworkInfo);
                NetworkInfo = AutoTrimString(NetworkInfo);

                return Err;
            }
            catch (Exception ex)
            {

                if (EnableExceptions)
                {
                    throw new GarnovelException("Exception : Device.GetNetworkInfo()\r\r" + ex.Message);
                }

            }
            return TalreRel.enumError.ERR_UNKNOWN;
        }

        public TalreRel.enumError GetBatteryLevel(out int Battery)
        {
            ExceptionNotConnected();

            // Battery is given 0 before the try so the out parameter is assigned on the catch
            // path. On success, fGetBattery overwrites it directly through the out pointer.
            Battery = 0;
            try
            {
                Err = fGetBattery(out Battery);

                return Err;
            }
            catch (Exception ex)
            {

                if (EnableExceptions)
                {
                    throw new GarnovelException("Exception : Device.GetBatteryLevel()\r\r" + ex.Message);
                }

            }
            return TalreRel.enumError.ERR_UNKNOWN;
        }

        public TalreRel.enumError GetSignalLevle(out int Signal)
        {
            ExceptionNotConnected();

            // As in GetBatteryLevel, Signal stays 0 if the native call throws before writing it.
            Signal = 0;
            try
            {
                Err = fGetSignal(out Signal);

                return Err;
            }
            catch (Exception ex)
            {

                if (EnableExceptions)
                {
                    throw new GarnovelException("Exception : Device.GetSignalLevle()\r\r" + ex.Message);
                }

            }
            return TalreRel.enumError.ERR_UNKNOWN;
        }

        public TalreRel.enumError SyncTimeWithPC()
        {
            ExceptionNotConnected();
            try
            {
                // Takes no arguments; the time source is chosen on the native side.
                Err = fSyncTimeWithPC();

                return Err;
            }
            catch (Exception ex)
            {

                if (EnableExceptions)
                {
                    throw new GarnovelException("Exception : Device.SyncTimeWithPC()\r\r" + ex.Message);
                }

            }
            return TalreRel.enumError.ERR_UNKNOWN;
        }

        public TalreRel.enumError GetTime(out DateTime DevTime)
        {
            ExceptionNotConnected();
            // DevTime defaults to the current local time. The caller gets that value whenever the
            // native call fails or parsing throws with exceptions off, so the return code must be
            // checked before DevTime is used.
            DevTime = DateTime.Now;
            try
            {
                string strTime = "";

                PreSetStringLen(out strTime, 64);
                Err = fGetTime(strTime);

                // Stops before parsing on any code other than ERR_NONE, so a failed read never
                // reaches DateTime.Parse.
                if (Err != TalreRel.enumError.ERR_NONE)
                {
                    return Err;
                }

                strTime = AutoTrimString(strTime);
                // DateTime.Parse uses the current culture, so the device text must be readable
                // under it. An unreadable value throws and goes to the catch below.
                DevTime = System.DateTime.Parse(strTime);

                return Err;

            }
            catch (Exception ex)
            {

                if (EnableExceptions)
                {
                    throw new GarnovelException("Exception : Device.GetTime()\r\r" + ex.Message);
                }

            }
            return TalreRel.enumError.ERR_UNKNOWN;
        }

        public TalreRel.enumError SetTime(DateTime DevTime)
        {
            ExceptionNotConnected();
            try
            {

                System.Text.StringBuilder strTime = new System.Text.StringBuilder();

                // Builds the text as year-month-day hour:minute:second with zero padding, so year
                // 987 becomes "0987" and minute 5 becomes "05". Milliseconds and the DateTime Kind
                // are dropped.
                strTime.AppendFormat("{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}", DevTime.Year, DevTime.Month, DevTime.Day, DevTime.Hour, DevTime.Minute, DevTime.Second);

                Err = fSetTime(strTime.ToString());

                return Err;
            }
            catch (Exception ex)
            {

                if (EnableExceptions)
                {
                    throw new GarnovelException("Exception : Device.SetTime()\r\r" + ex.Message);
                }

            }
            return TalreRel.enumError.ERR_UNKNOWN;
        }

        public TalreRel.enumError SetOwnNumber(string Number)
        {
            ExceptionNotConnected();

            try
            {
                // The number string is passed straight to the native call without any format
                // check.
                Err = fSetOwnNumber(Number);
                return Err;
            }
            catch (Exception ex)
            {

                if (EnableExceptions)
                {
                    throw new GarnovelException("Exception : Device.SetOwnNumber()\r\r" + ex.Message);
                }

            }
            return TalreRel.enumError.ERR_UNKNOWN;
        }

        public TalreRel.enumError GetOwnNumber(out string Number)
        {
            ExceptionNotConnected();

            // Number is assigned before the try so the out parameter has a value if the catch
            // returns ERR_UNKNOWN.
            Number = "";
            try
            {
                // Own-number and SMSC-number buffers are both 64 characters.
                PreSetStringLen(out Number, 64);
                Err = fGetOwnNumber(Number);
                Number = AutoTrimString(Number);

                return Err;
            }
            catch (Exception ex)
            {

                if (EnableExceptions)
                {
                    throw new GarnovelException("Exception : Device.GetOwnNumber()\r\r" + ex.Message);
                }

            }
            return TalreRel.enumError.ERR_UNKNOWN;
        }

        public TalreRel.enumError SetSMSCNumber(string Number)
        {
            ExceptionNotConnected();

            try
            {
                // Passes the number through unchanged, just as SetOwnNumber does.
                Err = fSetSMSCNumber(Number);
                return Err;
            }
            catch (Exception ex)
            {

                if (EnableExceptions)
                {
                    throw new GarnovelException("Exception : Device.SetSMSCNumber()\r\r" + ex.Message);
                }

            }
            return TalreRel.enumError.ERR_UNKNOWN;
        }

        public TalreRel.enumError GetSMSCNumber(out string Number)
        {
            ExceptionNotConnected();

            Number = "";
            try
            {
                PreSetStringLen(out Number, 64);
                Err = fGetSMSCNumber(Number);
                Number = AutoTrimString(Number);

                return Err;
            }
            catch (Exception ex)
            {

                if (EnableExceptions)
                {
                    throw new GarnovelException("Exception : Device.GetSMSCNumber()\r\r" + ex.Message);
                }

            }
            return TalreRel.enumError.ERR_UNKNOWN;
        }

        public TalreRel.enumError GetSIMSent(out int SIMSent, out DateTime ResetTime)
        {
            ExceptionNotConnected();

            SIMSent = 0;
            // ResetTime defaults to the current local time and keeps it only when an exception is
            // swallowed. Every other path assigns it again.
            ResetTime = DateTime.Now;
            try
            {
                string sResetTime;
                PreSetStringLen(out sResetTime, 64);
                Err = fGetSMSCounter(out SIMSent, sResetTime);
                sResetTime = AutoTrimString(sResetTime);

                // Only negative codes count as failure here, so a positive non-NONE code with long
                // enough text still goes on to parsing. Text shorter than 17 characters, such as
                // an empty buffer (length 0), takes the fallback instead of reaching
                // DateTime.Parse.
                if ((Int32)Err < 0 || sResetTime.Length < 17)
                {
                    // The fallback is a fixed constant, so callers get the same ResetTime whenever
                    // the counter text is missing or too short.
                    ResetTime = DateTime.Parse("2010-01-01 00:00:00");
                    return Err;
                }

                // As in GetTime, parsing is culture-dependent, and a string of 17 or more
                // characters that cannot be parsed throws into the catch below.
                ResetTime = System.DateTime.Parse(sResetTime);
                return Err;
            }
            catch (Exception ex)
            {

                if (EnableExceptions)
                {
                    throw new GarnovelException("Exception : Device.GetSIMSent()\r\r" + ex.Message);
                }

            }
            return TalreRel.enumError.ERR_UNKNOWN;
        }

        public TalreRel.enumError ResetSIMSent(Int32 SIMSent, DateTime ResetTime)
        {
            ExceptionNotConnected();

            try
            {
                System.Text.StringBuilder strTime = new System.Text.StringBuilder();

                // Uses the same zero-padded date-time text as SetTime, so both native setters
                // receive time in one layout.
                strTime.AppendFormat("{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}", ResetTime.Year, ResetTime.Month, ResetTime.Day, ResetTime.Hour, ResetTime.Minute, ResetTime.Second);
                Err = fResetSIMSent(SIMSent, strTime.ToString());

                return Err;
            }
            catch (Exception ex)
            {

                if (EnableExceptions)
                {
                    throw new GarnovelException("Exception : Device.ResetSIMSent()\r\r" + ex.Message);
                }

            }
            return TalreRel.enumError.ERR_UNKNOWN;
        }

        /// <summary>
        /// ComPort and PortDesc are first set to "" so the out parameters are assigned on the catch
        /// path, then sized to 32 and 128 characters for the native call.
        /// </summary>
        public TalreRel.enumError SearchComPort(Int32 Index, out string ComPort, out string PortDesc, bool UseFilter)
        {
            ComPort = "";
            PortDesc = "";
            try
            {
                PreSetStringLen(out ComPort, 32);
                PreSetStringLen(out PortDesc, 128);

                // The bool is sent as 1 or 0 because the native signature takes an int flag.
                if (UseFilter)
                {
                    Err = fSearchComPort(Index, ComPort, PortDesc, 1);
                }
                else
                {
                    Err = fSearchComPort(Index, ComPort, PortDesc, 0);
                }

                // Both strings are trimmed even when Err reports failure, so callers should check
                // the return code before trusting them.
                ComPort = AutoTrimString(ComPort);
                PortDesc = AutoTrimString(PortDesc);

                return Err;
            }
            catch (Exception ex)
            {

                if (EnableExceptions)
                {
                    throw new GarnovelException("Exception : Device.SearchComPort()\r\r" + ex.Message);
                }

            }
            return TalreRel.enumError.ERR_UNKNOWN;
        }

        public TalreRel.enumError DetectDevice(string Port, out string Model, out string IMEI, out string OwnNumber, out TalreRel.enumDevProtocol Protocol, TalreRel.enumSearchLevel SearchLevel)
        {
            // lProtocol starts at 0 and is overwritten through the out pointer by the native call.
            Int32 lProtocol = 0;

            Model = "";
            IMEI = "";
            OwnNumber = "";
            // Protocol defaults to AT_Command, and the caller keeps that value if an exception is
            // swallowed.
            Protocol = TalreRel.enumDevProtocol.AT_Command;
            try
            {
                // Each of the three result buffers is 128 characters.
                PreSetStringLen(out Model, 128);
                PreSetStringLen(out IMEI, 128);
                PreSetStringLen(out OwnNumber, 128);


                Err = fDetectDevice(Port, Model, IMEI, OwnNumber, out lProtocol, (Int32)SearchLevel);

                Model = AutoTrimString(Model);
                IMEI = AutoTrimString(IMEI);
                OwnNumber = AutoTrimString(OwnNumber);
                // Only the exact integer value of AT_Command maps to AT_Command. Every other
                // value, including codes this enum does not define, becomes Nokia_FBus.
                if (lProtocol == (Int32)TalreRel.enumDevProtocol.AT_Command)
                {
                    Protocol = TalreRel.enumDevProtocol.AT_Command;
                }
                else
                {
                    Protocol = TalreRel.enumDevProtocol.Nokia_FBus;
                }

                return Err;
            }
            catch (Exception ex)
            {

                if (EnableExceptions)
                {
                    throw new GarnovelException("Exception : Device.DetectDevice()\r\r" + ex.Message);
                }

            }
            return TalreRel.enumError.ERR_UNKNOWN;
        }

    }

}
