/*
 * Wraps native call-control functions, looked up by name through LoadFun when a Call is
 * constructed and held as delegates. Each public method runs ExceptionNotConnected outside its try
 * block, calls one delegate, stores the result in Err and returns it. An exception from the
 * delegate becomes a GarnovelException when EnableExceptions is set; otherwise the method returns
 * ERR_UNKNOWN. GetIncomingCallArgs instead reads the pending call event into a CallArgs with
 * number, time and rejection flag.
 */
using System;


using System.Runtime.InteropServices;


namespace TorvaRix
{
    /// <summary>
    /// Payload for call events; HasRejected comes from the native status and is true for any
    /// nonzero value.
    /// </summary>
    public class CallArgs : EventArgs
    {
        public string CallNumber;
        public DateTime CallTime;
        public bool HasRejected;
    }
    public class Call : GarnovelBase
    {
        internal aa_DialCall fDialCall;
        internal aa_AnswerCall fAnswerCall;
        internal aa_EndCall fEndCall;
        internal aa_SendDTMF fSendDTMF;
        internal aa_SetCallProperty fSetCallProperty;
        internal aa_GetCallEvent fGetCallEvent;
        /// <summary>
        /// Reads the current call event through fGetCallEvent. Unlike the public methods it makes
        /// no connection check, and it returns a CallArgs, possibly only partly filled, unless it
        /// throws.
        /// </summary>
        internal CallArgs GetIncomingCallArgs()
        {
            CallArgs Args = new CallArgs();
            try
            {
                int lStatus = 0;
                string strNumber, strTime;
                // Both strings are presized to 64 so they can serve as buffers for fGetCallEvent
                // to fill; AutoTrimString trims them afterwards.
                PreSetStringLen(out strNumber, 64);
                PreSetStringLen(out strTime, 64);
                fGetCallEvent(strNumber, strTime, out lStatus);
                strNumber = AutoTrimString(strNumber);
                strTime = AutoTrimString(strTime);
                // DateTime.Parse runs before CallNumber is set. If the time text cannot be parsed
                // and EnableExceptions is off, the caller gets a CallArgs with a null CallNumber,
                // a default CallTime and HasRejected false.
                Args.CallTime = DateTime.Parse(strTime);
                Args.CallNumber = strNumber;
                // Status 0 means not rejected; any other value, such as 1 or -1, sets HasRejected.
                if (lStatus == 0)
                {
                    Args.HasRejected = false;
                }
                else
                {
                    Args.HasRejected = true;
                }
            }
            catch (Exception e)
            {
                if (EnableExceptions)
                {
                    throw new GarnovelException("Exception : Call.GetIncomingCallArgs()\r\r" + e.Message);
                }
            }
            return Args;
        }
        /// <summary>
        /// All six delegates are bound once here and reused by every later call; the public methods
        /// invoke them without null checks.
        /// </summary>
        public Call()
        {
            fDialCall = (aa_DialCall)LoadFun("aa_DialCall", typeof(aa_DialCall));
            fAnswerCall = (aa_AnswerCall)LoadFun("aa_AnswerCall", typeof(aa_AnswerCall));
            fEndCall = (aa_EndCall)LoadFun("aa_EndCall", typeof(aa_EndCall));
            fSendDTMF = (aa_SendDTMF)LoadFun("aa_SendDTMF", typeof(aa_SendDTMF));
            fSetCallProperty = (aa_SetCallProperty)LoadFun("aa_SetCallProperty", typeof(aa_SetCallProperty));
            fGetCallEvent = (aa_GetCallEvent)LoadFun("aa_GetCallEvent", typeof(aa_GetCallEvent));
        }
        /// <summary>
        /// Timeout goes to the native dial function unchanged. The final ERR_UNKNOWN is reached
        /// only when the call threw and EnableExceptions is off.
        /// </summary>
        public TalreRel.enumError DialCall(string Number, int Timeout)
        {
            ExceptionNotConnected();
            try
            {
                Err = fDialCall(Number, Timeout);
                return Err;
            }
            catch (Exception e)
            {
                if (EnableExceptions)
                {
                    throw new GarnovelException("Exception : Call.DialCall()\r\r" + e.Message);
                }
            }
            return TalreRel.enumError.ERR_UNKNOWN;
        }
        public TalreRel.enumError AnswerCall()
        {
            ExceptionNotConnected();
            try
            {
                Err = fAnswerCall();
                return Err;
            }
            catch (Exception e)
            {
                if (EnableExceptions)
                {
                    throw new GarnovelException("Exception : Call.AnswerCall()\r\r" + e.Message);
                }
            }
            return TalreRel.enumError.ERR_UNKNOWN;
        }
        public TalreRel.enumError EndCall()
        {
            ExceptionNotConnected();
            try
            {
                Err = fEndCall();
                return Err;
            }
            catch (Exception e)
            {
                if (EnableExceptions)
                {
                    throw new GarnovelException("Exception : Call.EndCall()\r\r" + e.Message);
                }
            }
            return TalreRel.enumError.ERR_UNKNOWN;
        }
        /// <summary>
        /// DTMFString is marshalled as a wide string and passed through with no check on its
        /// characters.
        /// </summary>
        public TalreRel.enumError SendDTMF(string DTMFString)
        {
            ExceptionNotConnected();
            try
            {
                Err = fSendDTMF(DTMFString);
                return Err;
            }
            catch (Exception e)
            {
                if (EnableExceptions)
                {
                    throw new GarnovelException("Exception : Call.SendDTMF()\r\r" + e.Message);
                }
            }
            return TalreRel.enumError.ERR_UNKNOWN;
        }
        internal delegate TalreRel.enumError aa_AnswerCall();
        internal delegate TalreRel.enumError aa_DialCall([MarshalAs(UnmanagedType.LPWStr)] string PhoneNumber, int lTimeout);
        internal delegate TalreRel.enumError aa_EndCall();
        /// <summary>
        /// Returns a plain int rather than enumError. The two strings are passed as wide-string
        /// buffers, and lStatus carries the value that GetIncomingCallArgs turns into HasRejected.
        /// </summary>
        internal delegate int aa_GetCallEvent([MarshalAs(UnmanagedType.LPWStr)] string strNumber, [MarshalAs(UnmanagedType.LPWStr)] string strTime, out int lStatus);
        internal delegate TalreRel.enumError aa_SendDTMF([MarshalAs(UnmanagedType.LPWStr)] string DTMFString);
        /// <summary>
        /// Loaded in the constructor; TalreRel.RejectIncomingCall calls it through fSetCallProperty.
        /// </summary>
        internal delegate TalreRel.enumError aa_SetCallProperty(bool bRejectIncomingCall);
    }
}
