/*
 * Event-argument types for SMS read, received, sent, delivered and folder reports, each an
 * EventArgs subclass handed to event handlers. Most expose public fields with no validation. The
 * folder type instead wraps its values in properties filled through an internal constructor.
 */
using System;



namespace TorvaRix
{
    /// <summary>
    /// Has the same fields as SMSReceivedArgs, plus the SMSRead and SMSTotal counters.
    /// </summary>
    public class SMSReadArgs:EventArgs
    {
        public TalreRel.enumSMSCoding Coding;
        public TalreRel.enumSMSStatus Status;
        public DateTime Time;
        public int FolderID;
        public int Location;
        public int ReferenceID;
        public int SMSRead;
        public int SMSTotal;
        public string Number;
        public string Text;
        public string SMSCNumber;
        public string LongSMSInfo;
        public string FolderName;
    }
    public class SMSReceivedArgs : EventArgs
    {
        public TalreRel.enumSMSCoding Coding;
        public TalreRel.enumSMSStatus Status;
        public DateTime Time;
        public int FolderID;
        public int Location;
        public int ReferenceID;
        public string Number;
        public string Text;
        public string SMSCNumber;
        public string LongSMSInfo;
        public string FolderName;
    }
    /// <summary>
    /// Carries the send result as a TalreRel.enumError rather than a bool, alongside the number and
    /// two integer identifiers.
    /// </summary>
    public class SMSSentArgs : EventArgs
    {
        public TalreRel.enumError ErrorCode;
        public string Number;
        public int ReferenceID;
        public int UniqueID;
    }
    /// <summary>
    /// Pairs the delivery state, a TalreRel.enumSMSDelivery value, with the message's number, text,
    /// time and ReferenceID.
    /// </summary>
    public class SMSDeliveredArgs : EventArgs
    {
        public string Number;
        public string Text;
        public DateTime Time;
        public int ReferenceID;
        public TalreRel.enumSMSDelivery Delivered;
    }
    /// <summary>
    /// Its constructor is internal, so only this assembly creates instances, but the public setters
    /// let handlers change every value afterwards.
    /// </summary>
    public class SMSFolderArgs : EventArgs
    {
        private int _FolderID;
        private int _MemID;
        private int _MemUsed;
        private int _MemSize;
        private string _FolderName;
        public int FolderID
        {
            get
            {
                return _FolderID;
            }
            set
            {
                _FolderID = value;
            }
        }
        public int MemID
        {
            get
            {
                return _MemID;
            }
            set
            {
                _MemID = value;
            }
        }
        public int MemUsed
        {
            get
            {
                return _MemUsed;
            }
            set
            {
                _MemUsed = value;
            }
        }
        public int MemSize
        {
            get
            {
                return _MemSize;
            }
            set
            {
                _MemSize = value;
            }
        }
        public string FolderName
        {
            get
            {
                return _FolderName;
            }
            set
            {
                _FolderName = value;
            }
        }
        /// <summary>
        /// Copies the five values as given with no range checks; for example, MemUsed 12 with
        /// MemSize 10 is stored unchanged.
        /// </summary>
        internal  SMSFolderArgs(int FolderID,int MemID,int MemUsed,int MemSize,string FolderName)
        {
            _FolderID = FolderID;
            _MemID = MemID;
            _MemUsed = MemUsed;
            _MemSize = MemSize;
            _FolderName = FolderName;
        }
    }
}
