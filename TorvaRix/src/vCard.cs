/*
 * Stages contact fields in managed memory and passes them to unmanaged vCard calls, through
 * delegates bound by name in the constructor. Send and SendToQueue first run SetvCardItems, which
 * calls the name, email, URL, job, number, address and extension setters in a fixed order, then
 * call the matching send delegate. The number and address setters are each called three times,
 * once per integer type with its own group of fields. SendFile and SendFileToQueue skip the staged
 * fields entirely. Results flow through the shared Err, and caught exceptions become ERR_UNKNOWN
 * unless EnableExceptions turns them into a GarnovelException.
 */
using System;
using System.Runtime.InteropServices;
using static TorvaRix.TalreRel;

namespace TorvaRix
{
	public class vCard:GarnovelBase
	{
		/// <summary>
		/// Each delegate matches one unmanaged call: strings go as UTF-16 pointers through LPWStr,
		/// integers by value, ids through out ints, and each returns an enumError.
		/// </summary>
		internal delegate enumError aa_ClearvCard();
		internal delegate enumError aa_GetvCardString([MarshalAs(UnmanagedType.LPWStr)]string strString);
		internal delegate enumError aa_SendvCard([MarshalAs(UnmanagedType.LPWStr)]string strRecipients,out int iReferenceID);
		internal delegate enumError aa_SendvCardFile([MarshalAs(UnmanagedType.LPWStr)]string strRecipients, [MarshalAs(UnmanagedType.LPWStr)]string strFileName,out int iReferenceID);
		internal delegate enumError aa_SendvCardFileToQueue([MarshalAs(UnmanagedType.LPWStr)]string strRecipients, [MarshalAs(UnmanagedType.LPWStr)]string strFileName, int iPriority, out int iUniqueID);
		internal delegate enumError aa_SendvCardToQueue([MarshalAs(UnmanagedType.LPWStr)]string strRecipients,int iPriority,out int iUniqueID);
		internal delegate enumError aa_SetvCardAddresses(int iAddressType, [MarshalAs(UnmanagedType.LPWStr)]string strStreet, [MarshalAs(UnmanagedType.LPWStr)]string strCity, [MarshalAs(UnmanagedType.LPWStr)]string strState, [MarshalAs(UnmanagedType.LPWStr)]string strCountry, [MarshalAs(UnmanagedType.LPWStr)]string strZipCode, int iPrintFormat);
		internal delegate enumError aa_SetvCardEmails([MarshalAs(UnmanagedType.LPWStr)]string strEmail, [MarshalAs(UnmanagedType.LPWStr)]string strBizEmail, [MarshalAs(UnmanagedType.LPWStr)]string strPersonalEmail);
		internal delegate enumError aa_SetvCardExtension([MarshalAs(UnmanagedType.LPWStr)]string strExtension);
		internal delegate enumError aa_SetvCardJobInfo([MarshalAs(UnmanagedType.LPWStr)]string stCompany, [MarshalAs(UnmanagedType.LPWStr)]string strJobTitle, [MarshalAs(UnmanagedType.LPWStr)]string strOccupation, [MarshalAs(UnmanagedType.LPWStr)]string strNote);
		internal delegate enumError aa_SetvCardName([MarshalAs(UnmanagedType.LPWStr)]string strFirstName, [MarshalAs(UnmanagedType.LPWStr)]string strLastName, [MarshalAs(UnmanagedType.LPWStr)]string strNickName);
		internal delegate enumError aa_SetvCardNumbers(int iNumberType, [MarshalAs(UnmanagedType.LPWStr)]string strPhone, [MarshalAs(UnmanagedType.LPWStr)]string strMobile, [MarshalAs(UnmanagedType.LPWStr)]string strFax);
		internal delegate enumError aa_SetvCardURLs([MarshalAs(UnmanagedType.LPWStr)]string strURL, [MarshalAs(UnmanagedType.LPWStr)]string strBizURL, [MarshalAs(UnmanagedType.LPWStr)]string strPersonalURL);

		/// <summary>
		/// Assigned once in the constructor from LoadFun and called without null checks.
		/// </summary>
		internal aa_ClearvCard fClearvCard;
		internal aa_SetvCardName fSetvCardName;
		internal aa_SetvCardEmails fSetvCardEmails;
		internal aa_SetvCardURLs fSetvCardURLs;
		internal aa_SetvCardJobInfo fSetvCardJobInfo;
		internal aa_SetvCardExtension fSetvCardExtension;
		internal aa_SetvCardNumbers fSetvCardNumbers;
		internal aa_SetvCardAddresses fSetvCardAddresses;
		internal aa_GetvCardString fGetvCardString;
		internal aa_SendvCard fSendvCard;
		internal aa_SendvCardToQueue fSendvCardToQueue;
		internal aa_SendvCardFile fSendvCardFile;
		internal aa_SendvCardFileToQueue fSendvCardFileToQueue;

		/// <summary>
		/// Passed unchanged as the last argument of all three address calls; 0 by default.
		/// </summary>
		public int PrintFormat;
		/// <summary>
		/// Plain staging fields that only reach the unmanaged side when SetvCardItems runs.
		/// </summary>
		public string FirstName;
		public string LastName;
		public string NickName;
		public string Email;
		public string EmailBiz;
		public string EmailPersonal;
		public string URL;
		public string URLBiz;
		public string URLPersonal;
		public string Company;
		public string JobTitle;
		public string Occupation;
		public string Note;
		public string Extension;
		public string Phone;
		public string PhoneBiz;
		/// <summary>
		/// PhoneHome is grouped with MobilePersonal and FaxHome under number type 3 in
		/// SetvCardItems.
		/// </summary>
		public string PhoneHome;
		public string Mobile;
		public string MobileBiz;
		public string MobilePersonal;
		public string Fax;
		public string FaxBiz;
		public string FaxHome;
		public string Street;
		public string StreetCompany;
		public string StreetHome;
		public string City;
		public string CityCompany;
		public string CityHome;
		public string State;
		public string StateCompany;
		public string StateHome;
		public string Country;
		public string CountryCompany;
		public string CountryHome;
		public string ZipCode;
		public string ZipCodeCompany;
		/// <summary>
		/// Fed to the type 3 address call together with StreetHome, CityHome, StateHome and
		/// CountryHome.
		/// </summary>
		public string ZipCodepHome;

		internal vCard()
			: base()
		{
			// Every public field starts as an empty string or 0, so each LPWStr argument marshals
			// as an empty string rather than a null pointer.
			PrintFormat = 0;
			FirstName = "";
			LastName = "";
			NickName = "";
			Email = "";
			EmailBiz = "";
			EmailPersonal = "";
			URL = "";
			URLBiz = "";
			URLPersonal = "";
			Company = "";
			JobTitle = "";
			Note = "";
			Phone = "";
			PhoneBiz = "";
			PhoneHome = "";
			Mobile = "";
			MobileBiz = "";
			MobilePersonal = "";
			Fax = "";
			FaxBiz = "";
			FaxHome = "";
			Street = "";
			StreetCompany = "";
			StreetHome = "";
			City = "";
			CityCompany = "";
			CityHome = "";
			State = "";
			StateCompany = "";
			StateHome = "";
			Country = "";
			CountryCompany = "";
			CountryHome = "";
			ZipCode = "";
			ZipCodeCompany = "";
			ZipCodepHome = "";
			Extension = "";
			Occupation = "";
			// Each lookup uses the delegate type's name as the string key, and the returned object
			// is cast to that delegate type.
			fClearvCard = (aa_ClearvCard)LoadFun("aa_ClearvCard", typeof(aa_ClearvCard));
			fSetvCardName = (aa_SetvCardName)LoadFun("aa_SetvCardName", typeof(aa_SetvCardName));
			fSetvCardEmails = (aa_SetvCardEmails)LoadFun("aa_SetvCardEmails", typeof(aa_SetvCardEmails));
			fSetvCardURLs = (aa_SetvCardURLs)LoadFun("aa_SetvCardURLs", typeof(aa_SetvCardURLs));
			fSetvCardJobInfo = (aa_SetvCardJobInfo)LoadFun("aa_SetvCardJobInfo", typeof(aa_SetvCardJobInfo));
			fSetvCardExtension = (aa_SetvCardExtension)LoadFun("aa_SetvCardExtension", typeof(aa_SetvCardExtension));
			fSetvCardNumbers = (aa_SetvCardNumbers)LoadFun("aa_SetvCardNumbers", typeof(aa_SetvCardNumbers));
			fSetvCardAddresses = (aa_SetvCardAddresses)LoadFun("aa_SetvCardAddresses", typeof(aa_SetvCardAddresses));
			fGetvCardString = (aa_GetvCardString)LoadFun("aa_GetvCardString", typeof(aa_GetvCardString));
			fSendvCard = (aa_SendvCard)LoadFun("aa_SendvCard", typeof(aa_SendvCard));
			fSendvCardToQueue = (aa_SendvCardToQueue)LoadFun("aa_SendvCardToQueue", typeof(aa_SendvCardToQueue));
			fSendvCardFile = (aa_SendvCardFile)LoadFun("aa_SendvCardFile", typeof(aa_SendvCardFile));
			fSendvCardFileToQueue = (aa_SendvCardFileToQueue)LoadFun("aa_SendvCardFileToQueue", typeof(aa_SendvCardFileToQueue));
		}

		/// <summary>
		/// Pushes every staged field to the native vCard in a fixed order and stops at the first
		/// setter that does not return ERR_NONE. The setters before that point have already been
		/// applied, so a failure can leave the native card partly updated.
		/// </summary>
		private enumError SetvCardItems()
		{
			try {
				// Name, emails, URLs and job info each go in one call, with the arguments in the
				// delegate's parameter order.
				Err = fSetvCardName(FirstName, LastName, NickName);
				if (Err != enumError.ERR_NONE)
					return Err;
				Err = fSetvCardEmails(Email, EmailBiz, EmailPersonal);
				if (Err != enumError.ERR_NONE)
					return Err;
				Err = fSetvCardURLs(URL, URLBiz, URLPersonal);
				if (Err != enumError.ERR_NONE)
					return Err;
				Err = fSetvCardJobInfo(Company, JobTitle, Occupation, Note);
				if (Err != enumError.ERR_NONE)
					return Err;
				// Type 1 takes Phone, Mobile and Fax; type 2 takes the Biz fields; type 3 takes
				// PhoneHome, MobilePersonal and FaxHome.
				Err = fSetvCardNumbers(1, Phone, Mobile, Fax);
				if (Err != enumError.ERR_NONE)
					return Err;
				Err = fSetvCardNumbers(2, PhoneBiz, MobileBiz, FaxBiz);
				if (Err != enumError.ERR_NONE)
					return Err;
				Err = fSetvCardNumbers(3, PhoneHome, MobilePersonal, FaxHome);
				if (Err != enumError.ERR_NONE)
					return Err;
				// Type 1 uses the plain address fields, type 2 the Company fields and type 3 the
				// Home fields, all with the same PrintFormat.
				Err = fSetvCardAddresses(1, Street, City, State, Country, ZipCode, PrintFormat);
				if (Err != enumError.ERR_NONE)
					return Err;
				Err = fSetvCardAddresses(2, StreetCompany, CityCompany, StateCompany, CountryCompany, ZipCodeCompany, PrintFormat);
				if (Err != enumError.ERR_NONE)
					return Err;
				Err = fSetvCardAddresses(3, StreetHome, CityHome, StateHome, CountryHome, ZipCodepHome, PrintFormat);
				if (Err != enumError.ERR_NONE)
					return Err;
				// The extension setter runs last, so its result is what a fully successful pass
				// returns.
				Err = fSetvCardExtension(Extension);
				return Err;
			} catch (Exception ex) {
				// When EnableExceptions is false, the exception is dropped and the method returns
				// ERR_UNKNOWN below.
				if(EnableExceptions)
					throw new GarnovelException("Exception : vCard.SetvCardItems()\r\r"+ex.Message);
			}
			return enumError.ERR_UNKNOWN;
		}

		/// <summary>
		/// Calls the unmanaged clear and then restores every public field to the constructor
		/// defaults, whatever Err holds.
		/// </summary>
		public enumError Clear()
		{
			try {
				// Runs before the managed resets, so an exception here leaves the staged fields
				// unchanged.
				Err=fClearvCard();
				PrintFormat = 0;
				FirstName = "";
				LastName = "";
				NickName = "";
				Email = "";
				EmailBiz = "";
				EmailPersonal = "";
				URL = "";
				URLBiz = "";
				URLPersonal = "";
				Company = "";
				JobTitle = "";
				Note = "";
				Phone = "";
				PhoneBiz = "";
				PhoneHome = "";
				Mobile = "";
				MobileBiz = "";
				MobilePersonal = "";
				Fax = "";
				FaxBiz = "";
				FaxHome = "";
				Street = "";
				StreetCompany = "";
				StreetHome = "";
				City = "";
				CityCompany = "";
				CityHome = "";
				State = "";
				StateCompany = "";
				StateHome = "";
				Country = "";
				CountryCompany = "";
				CountryHome = "";
				ZipCode = "";
				ZipCodeCompany = "";
				ZipCodepHome = "";
				Extension = "";
				// The reset happens even when the clear call returned an error code; that code is
				// still what the method returns.
				Occupation = "";
				return Err;
			} catch (Exception e)
			{
				if (EnableExceptions)
					throw new GarnovelException("Exception : vCard.Clear()\r\r" + e.Message);
			}
			return enumError.ERR_UNKNOWN;
		}

		/// <summary>
		/// Pushes all staged fields, then sends to Recipients, and returns the first error code
		/// from either step.
		/// </summary>
		public enumError Send(string Recipients,out int ReferenceID)
		{
			ExceptionNotConnected();
			// Assigned before the try so an early return after a failed SetvCardItems still leaves
			// ReferenceID at -1.
			ReferenceID=-1;
			try
			{
				// Without this step the send would use whatever the unmanaged card held from
				// before.
				Err = SetvCardItems();
				if (Err != enumError.ERR_NONE)
					return Err;
				Err = fSendvCard(Recipients,out ReferenceID);
				return Err;
			}
			catch (Exception e)
			{
				if (EnableExceptions)
					throw new GarnovelException("Exception : vCard.Send()\r\r" + e.Message);
			}
			return enumError.ERR_UNKNOWN;
		}

		/// <summary>
		/// Same path as Send, but it queues with a priority and reports a UniqueID that starts at
		/// 0.
		/// </summary>
		public enumError SendToQueue(string Recipients,enumSMSPriority Priority,out int UniqueID)
		{
			ExceptionNotConnected();
			UniqueID=0;
			try
			{
				Err = SetvCardItems();
				if (Err != enumError.ERR_NONE)
					return Err;
				// Priority crosses as its underlying int value.
				Err = fSendvCardToQueue(Recipients,(int)Priority,out UniqueID);
				return Err;
			}
			catch (Exception e)
			{
				if (EnableExceptions)
					throw new GarnovelException("Exception : vCard.SendToQueue()\r\r" + e.Message);
			}
			return enumError.ERR_UNKNOWN;
		}

		/// <summary>
		/// Sends the named file and ignores the staged fields; only Recipients and Filename reach
		/// the call.
		/// </summary>
		public enumError SendFile(string Recipients, string Filename,out int ReferenceID)
		{
			ExceptionNotConnected();
			ReferenceID = -1;
			try
			{
				Err = fSendvCardFile(Recipients, Filename,out ReferenceID);
				return Err;
			}
			catch (Exception e)
			{
				if (EnableExceptions)
					throw new GarnovelException("Exception : vCard.SendFile()\r\r" + e.Message);
			}
			return enumError.ERR_UNKNOWN;
		}

		/// <summary>
		/// Queued form of SendFile: the fields are not pushed, Priority is cast to int, and
		/// UniqueID is 0 unless the call sets it.
		/// </summary>
		public enumError SendFileToQueue(string Recipients, string Filename, enumSMSPriority Priority,out int UniqueID)
		{
			ExceptionNotConnected();
			UniqueID=0;
			try
			{
				Err = fSendvCardFileToQueue(Recipients,Filename, (int)Priority,out UniqueID);
				return Err;
			}
			catch (Exception e)
			{
				if (EnableExceptions)
					throw new GarnovelException("Exception : vCard.SendFileToQueue()\r\r" + e.Message);
			}
			return enumError.ERR_UNKNOWN;
		}
	}
}
