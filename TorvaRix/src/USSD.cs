/*
 * Wraps three native USSD functions that the internal constructor binds by name. SendUSSD and
 * ReplyUSSD differ only in the native function they call. Each passes a 1024-character buffer for
 * the network reply, trims it afterwards and returns the native flag as UserActionRequired. All
 * three methods follow one pattern: a connection check outside the try, the native call, the
 * result stored in Err, and exceptions either rethrown as GarnovelException or turned into
 * ERR_UNKNOWN.
 */
using System;


using System.Runtime.InteropServices;


namespace TorvaRix
{
    public class USSD:GarnovelBase
    {
        internal aa_SendUSSD fSendUSSD;
        internal aa_ReplyUSSD fReplyUSSD;
        internal aa_ReleaseUSSD fReleaseUSSD;
        /// <summary>
        /// Internal, so USSD objects are created only inside this assembly.
        /// </summary>
        internal USSD()
        {
            fSendUSSD = (aa_SendUSSD)LoadFun("aa_SendUSSD", typeof(aa_SendUSSD));
            fReplyUSSD = (aa_ReplyUSSD)LoadFun("aa_ReplyUSSD", typeof(aa_ReplyUSSD));
            fReleaseUSSD = (aa_ReleaseUSSD)LoadFun("aa_ReleaseUSSD", typeof(aa_ReleaseUSSD));
        }
        public TalreRel.enumError SendUSSD(string Command, out string ReplyFromNetwork, out bool UserActionRequired,int Timeout)
        {            
            ExceptionNotConnected();
            // Both outs are assigned first because the catch path returns ERR_UNKNOWN, and C#
            // requires them set on every normal exit. The reply is replaced by the presized buffer
            // just below.
            ReplyFromNetwork = "";
            UserActionRequired = false;
            try
            {                
                // The 1024-character string serves as the buffer fSendUSSD fills; AutoTrimString
                // trims it afterwards.
                PreSetStringLen(out ReplyFromNetwork, 1024);
                Err = fSendUSSD(Command, ReplyFromNetwork, out UserActionRequired,Timeout);
                ReplyFromNetwork = AutoTrimString(ReplyFromNetwork);
                return Err;
            }
            catch (Exception e)
            {
                if (EnableExceptions)
                {
                    throw new GarnovelException("Exception : USSD.SendUSSD()\r\r" + e.Message);
                }
            }
            return TalreRel.enumError.ERR_UNKNOWN;
        }
        public TalreRel.enumError ReplyUSSD(string Command, out string ReplyFromNetwork, out bool UserActionRequired, int Timeout)
        {
            ExceptionNotConnected();
            ReplyFromNetwork = "";
            UserActionRequired = false;
            try
            {
                // Uses the same 1024-character buffer and trim as SendUSSD, with fReplyUSSD as the
                // native call.
                PreSetStringLen(out ReplyFromNetwork, 1024);
                Err = fReplyUSSD(Command, ReplyFromNetwork, out UserActionRequired, Timeout);
                ReplyFromNetwork = AutoTrimString(ReplyFromNetwork);
                return Err;
            }
            catch (Exception e)
            {
                if (EnableExceptions)
                {
                    throw new GarnovelException("Exception : USSD.ReplyUSSD()\r\r" + e.Message);
                }
            }
            return TalreRel.enumError.ERR_UNKNOWN;
        }
        public TalreRel.enumError ReleaseUSSD()
        {
            ExceptionNotConnected();
            try
            {
                Err = fReleaseUSSD();
                return Err;
            }
            catch (Exception e)
            {
                if (EnableExceptions)
                {
                    throw new GarnovelException("Exception : USSD.ReleaseUSSD()\r\r" + e.Message);
                }
            }
            return TalreRel.enumError.ERR_UNKNOWN;
        }
        /// <summary>
        /// The reply string is marshalled as a wide-string buffer, and bResponseRequired is written
        /// back to the caller's UserActionRequired.
        /// </summary>
        internal delegate TalreRel.enumError aa_SendUSSD([MarshalAs(UnmanagedType.LPWStr)] string strCommand, [MarshalAs(UnmanagedType.LPWStr)] string strReplyFromNetwork, out bool bResponseRequired, int iTimeout);
        internal delegate TalreRel.enumError aa_ReplyUSSD([MarshalAs(UnmanagedType.LPWStr)] string strCommand, [MarshalAs(UnmanagedType.LPWStr)] string strReplyFromNetwork, out bool bResponseRequired, int iTimeout);
        internal delegate TalreRel.enumError aa_ReleaseUSSD();
    }
}
