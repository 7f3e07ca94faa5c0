/*
 * Stages calendar event fields in managed memory and hands them, through delegates bound by name
 * in the constructor, to a set of unmanaged calendar calls. Send and SendToQueue first run
 * SetvCalendarItems, which formats the three DateTime values as text and pushes info, times,
 * extension and alarm in that order, then call the matching send delegate. SendFile and
 * SendFileToQueue skip the staged fields and pass only recipients and a file name. Every public
 * method stores the native result in the shared Err and returns it. A caught exception becomes
 * ERR_UNKNOWN unless EnableExceptions turns it into a GarnovelException.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using static TorvaRix.TalreRel;

namespace TorvaRix
{
	public class vCalendar : GarnovelBase
	{
		/// <summary>
		/// Each delegate mirrors one unmanaged call: strings cross as UTF-16 pointers through
		/// LPWStr, ids come back through out ints, and every call returns an enumError code.
		/// </summary>
		internal delegate enumError aa_ClearvCalendar();
		internal delegate enumError aa_SendvCalendar([MarshalAs(UnmanagedType.LPWStr)]string strRecipients,out int iReferenceID);
		internal delegate enumError aa_SendvCalendarFile([MarshalAs(UnmanagedType.LPWStr)]string strRecipients,[MarshalAs(UnmanagedType.LPWStr)]string strFileName, out int iReferenceID);
		internal delegate enumError aa_SendvCalendarFileToQueue([MarshalAs(UnmanagedType.LPWStr)]string strRecipients, [MarshalAs(UnmanagedType.LPWStr)]string strFileName, int iPriority, out int iUniqueID);
		internal delegate enumError aa_SendvCalendarToQueue([MarshalAs(UnmanagedType.LPWStr)]string strRecipients, int iPriority, out int iUniqueID);
		internal delegate enumError aa_SetvCalendarAlarm(int iEnableAlarm, [MarshalAs(UnmanagedType.LPWStr)]string strAlarmTime);
		internal delegate enumError aa_SetvCalendarExtension([MarshalAs(UnmanagedType.LPWStr)]string strExtension);
		internal delegate enumError aa_SetvCalendarInfo([MarshalAs(UnmanagedType.LPWStr)]string strSummary, [MarshalAs(UnmanagedType.LPWStr)]string strDescripition, [MarshalAs(UnmanagedType.LPWStr)]string strLocation, [MarshalAs(UnmanagedType.LPWStr)]string strAttach, int iType);
		internal delegate enumError aa_SetvCalendarTime([MarshalAs(UnmanagedType.LPWStr)]string strStartTime, [MarshalAs(UnmanagedType.LPWStr)]string strEndTime);

		/// <summary>
		/// These fields are only held here; nothing reaches the unmanaged side until
		/// SetvCalendarItems runs from Send or SendToQueue.
		/// </summary>
		public enumvCalendarType EventType;
		public string Summary;
		public string Descripition;
		public string Location;
		public string Attach;
		public DateTime StartTime;
		public DateTime EndTime;
		public DateTime AlarmTime;
		public bool EnableAlarm;
		public string Extersion;

		/// <summary>
		/// Bound once in the constructor and then called directly, with no null check before use.
		/// </summary>
		internal aa_ClearvCalendar fClearvCalendar;
		internal aa_SetvCalendarInfo fSetvCalendarInfo;
		internal aa_SetvCalendarTime fSetvCalendarTime;
		internal aa_SetvCalendarAlarm fSetvCalendarAlarm;
		internal aa_SetvCalendarExtension fSetvCalendarExtension;
		internal aa_SendvCalendar fSendvCalendar;
		internal aa_SendvCalendarToQueue fSendvCalendarToQueue;
		internal aa_SendvCalendarFile fSendvCalendarFile;
		internal aa_SendvCalendarFileToQueue fSendvCalendarFileToQueue;

		internal vCalendar()
			: base()
		{
			// Defaults are empty strings, not null, so each LPWStr argument still marshals as a
			// real, zero-length string.
			EventType = enumvCalendarType.Meeting;
			EnableAlarm = true;
			Summary = "";
			Descripition = "";
			Location = "";
			Attach = "";
			Extersion = "";
			// All three times start at the current local time, so an untouched event has start,
			// end and alarm in the same second.
			StartTime = DateTime.Now;
			EndTime = DateTime.Now;
			AlarmTime = DateTime.Now;
			// Each binding passes the delegate type's own name as the lookup string and casts the
			// result back to that delegate type.
			fClearvCalendar = (aa_ClearvCalendar)LoadFun("aa_ClearvCalendar", typeof(aa_ClearvCalendar));
			fSetvCalendarInfo = (aa_SetvCalendarInfo)LoadFun("aa_SetvCalendarInfo", typeof(aa_SetvCalendarInfo));
			fSetvCalendarTime = (aa_SetvCalendarTime)LoadFun("aa_SetvCalendarTime", typeof(aa_SetvCalendarTime));
			fSetvCalendarAlarm = (aa_SetvCalendarAlarm)LoadFun("aa_SetvCalendarAlarm", typeof(aa_SetvCalendarAlarm));
			fSetvCalendarExtension = (aa_SetvCalendarExtension)LoadFun("aa_SetvCalendarExtension", typeof(aa_SetvCalendarExtension));
			fSendvCalendar = (aa_SendvCalendar)LoadFun("aa_SendvCalendar", typeof(aa_SendvCalendar));
			fSendvCalendarToQueue = (aa_SendvCalendarToQueue)LoadFun("aa_SendvCalendarToQueue", typeof(aa_SendvCalendarToQueue));
			fSendvCalendarFile = (aa_SendvCalendarFile)LoadFun("aa_SendvCalendarFile", typeof(aa_SendvCalendarFile));
			fSendvCalendarFileToQueue = (aa_SendvCalendarFileToQueue)LoadFun("aa_SendvCalendarFileToQueue", typeof(aa_SendvCalendarFileToQueue));
		}

		/// <summary>
		/// Formats the three times, then calls the info, time, extension and alarm setters in that
		/// order and returns at the first result other than ERR_NONE, so earlier setters may
		/// already have been applied when a later one fails.
		/// </summary>
		private enumError SetvCalendarItems()
		{
			try {
				//format:"YYYY-MM-DD hh:mm:ss"
				StringBuilder strbStartTime = new StringBuilder();
				// D4 and D2 zero-pad each component, so year 987, month 3, day 2, hour 9, minute
				// 5, second 7 becomes "0987-03-02 09:05:07"; milliseconds are dropped and Kind is
				// ignored.
				strbStartTime.AppendFormat("{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}", StartTime.Year, StartTime.Month, StartTime.Day, StartTime.Hour, StartTime.Minute, StartTime.Second);
				StringBuilder strbEndTime = new StringBuilder();
				strbEndTime.AppendFormat("{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}", EndTime.Year, EndTime.Month, EndTime.Day,EndTime.Hour, EndTime.Minute, EndTime.Second);
				StringBuilder strbAlarmTime = new StringBuilder();
				strbAlarmTime.AppendFormat("{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}", AlarmTime.Year, AlarmTime.Month, AlarmTime.Day, AlarmTime.Hour, AlarmTime.Minute, AlarmTime.Second);
				// EventType is cast to its underlying int before crossing to the unmanaged call.
				Err = fSetvCalendarInfo(Summary, Descripition, Location, Attach, (int)EventType);
				if (Err != enumError.ERR_NONE)
					return Err;
				Err = fSetvCalendarTime(strbStartTime.ToString(), strbEndTime.ToString());
				if (Err != enumError.ERR_NONE)
					return Err;
				Err = fSetvCalendarExtension(Extersion);
				if (Err != enumError.ERR_NONE)
					return Err;
				// The flag is 1 or 0, and the formatted alarm time is sent in both cases.
				if (EnableAlarm)
					Err = fSetvCalendarAlarm(1, strbAlarmTime.ToString());
				else
					Err = fSetvCalendarAlarm(0, strbAlarmTime.ToString());
				// The alarm setter's result is the method's result, since it is the last step.
				return Err;
			}
			catch (Exception ex)
			{
				// With EnableExceptions off, the exception is swallowed and execution falls
				// through to ERR_UNKNOWN.
				if (EnableExceptions)
					throw new GarnovelException("Exception : vCalendar.SetvCalendarItems()\r\r" + ex.Message);
			}
			return enumError.ERR_UNKNOWN;
		}

		/// <summary>
		/// Clears the unmanaged calendar, then resets every managed field to the constructor
		/// defaults and returns the clear call's result.
		/// </summary>
		public enumError Clear()
		{
			try
			{
				// The unmanaged clear runs first, so if it throws, the managed fields keep their
				// old values.
				Err = fClearvCalendar();
				EventType = enumvCalendarType.Meeting;
				EnableAlarm = true;
				Summary = "";
				Descripition = "";
				Location = "";
				Attach = "";
				Extersion = "";
				StartTime = DateTime.Now;
				EndTime = DateTime.Now;
				AlarmTime = DateTime.Now;
				return Err;
			}
			catch (Exception e)
			{
				if (EnableExceptions)
					throw new GarnovelException("Exception : vCalendar.Clear()\r\r" + e.Message);
			}
			return enumError.ERR_UNKNOWN;
		}

		public enumError Send(string Recipients,out int ReferenceID)
		{
			ExceptionNotConnected();
			// Set before the try so the out value is defined when SetvCalendarItems fails and the
			// method returns early.
			ReferenceID=-1;
			try
			{
				// The staged fields must be pushed first, because the send call receives only
				// recipients and an out id.
				Err = SetvCalendarItems();
				if (Err != enumError.ERR_NONE)
					return Err;
				Err = fSendvCalendar(Recipients,out ReferenceID);
				return Err;
			}
			catch (Exception e)
			{
				if (EnableExceptions)
					throw new GarnovelException("Exception : vCalendar.Send()\r\r" + e.Message);
			}
			return enumError.ERR_UNKNOWN;
		}

		public enumError SendToQueue(string Recipients,enumSMSPriority Priority,out int UniqueID)
		{
			ExceptionNotConnected();
			// Defaults to 0, unlike the -1 that Send uses for ReferenceID.
			UniqueID=0;
			try
			{
				Err = SetvCalendarItems();
				if (Err != enumError.ERR_NONE)
					return Err;
				// The priority enum is cast to its underlying int.
				Err = fSendvCalendarToQueue(Recipients,(int)Priority,out UniqueID);
				return Err;
			}
			catch (Exception e)
			{
				if (EnableExceptions)
					throw new GarnovelException("Exception : vCalendar.SendToQueue()\r\r" + e.Message);
			}
			return enumError.ERR_UNKNOWN;
		}

		/// <summary>
		/// Sends a file by name; the staged fields are neither pushed nor changed.
		/// </summary>
		public enumError SendFile(string Recipients, string Filename,out int ReferenceID)
		{
			ExceptionNotConnected();
			ReferenceID=-1;
			try
			{
				Err = fSendvCalendarFile(Recipients, Filename,out ReferenceID);
				return Err;
			}
			catch (Exception e)
			{
				if (EnableExceptions)
					throw new GarnovelException("Exception : vCalendar.SendFile()\r\r" + e.Message);
			}
			return enumError.ERR_UNKNOWN;
		}

		/// <summary>
		/// Queued form of SendFile: Priority is cast to int, and UniqueID is 0 unless the call sets
		/// it.
		/// </summary>
		public enumError SendFileToQueue(string Recipients, string Filename, enumSMSPriority Priority,out int UniqueID)
		{
			ExceptionNotConnected();
			UniqueID=0;
			try
			{
				Err = fSendvCalendarFileToQueue(Recipients,Filename, (int)Priority,out UniqueID);
				return Err;
			}
			catch (Exception e)
			{
				if (EnableExceptions)
					throw new GarnovelException("Exception : vCalendar.SendFileToQueue()\r\r" + e.Message);
			}
			return enumError.ERR_UNKNOWN;
		}
	}
}
