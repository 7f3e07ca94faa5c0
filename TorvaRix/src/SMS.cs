/*
 * Wraps a native SMS library behind managed methods. The constructor binds each library export to
 * a typed delegate through LoadFun, and it also sets up a 20-slot folder cache. Each public method
 * follows the same steps: check the connection, preset its out values, call one delegate, store
 * the result in Err and return it. The internal Get*Args methods build event argument objects.
 * They pass fixed-length preallocated strings into the event exports, then trim and parse what
 * comes back. If a call throws, the method returns ERR_UNKNOWN, or throws a GarnovelException when
 * EnableExceptions is set.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;      


namespace TorvaRix
{
	/// <summary>
	/// 送簡訊相關的類別
	/// </summary>
	public class SMS : GarnovelBase
	{
		/// <summary>
		/// 簡訊資料夾相關資訊
		/// </summary>
		public SMSFolderArgs[]	SMSFolders	= new SMSFolderArgs[20];

		/// <summary>
		/// 建構式
		/// </summary>
		public SMS()
		{
			// Every slot gets an object here, so GetSMSFolders can assign fields on
			// SMSFolders[FolderID-1] without a null check. Slots that are never queried keep these
			// starting values.
			for (int i=0; i<SMSFolders.Length; i++)
			{
				SMSFolders[i] = new SMSFolderArgs(1, 1, 0, 0, "");
			}

			// Each export is looked up by name and cast to its delegate type; every call below
			// goes through these fields, so they are null until this constructor has run. One
			// field name differs from its export: fGetSMSFolders is bound to
			// aa_GetSMSFolderStatus.
			fSetSMSSplitString				= (aa_SetSMSSplitString)LoadFun("aa_SetSMSSplitString", typeof(aa_SetSMSSplitString));
			fSetSMSCForSending				= (aa_SetSMSCForSending)LoadFun("aa_SetSMSCForSending", typeof(aa_SetSMSCForSending));
			fSetSMSProperties				= (aa_SetSMSProperties)LoadFun("aa_SetSMSProperties", typeof(aa_SetSMSProperties));
			fSetSendProperties				= (aa_SetSendProperties)LoadFun("aa_SetSendProperties", typeof(aa_SetSendProperties));
			fSetAutoDelProperties			= (aa_SetAutoDelProperties)LoadFun("aa_SetAutoDelProperties", typeof(aa_SetAutoDelProperties));
			fCountSMSText					= (aa_CountSMSText)LoadFun("aa_CountSMSText", typeof(aa_CountSMSText));
			fGetSMSFolders					= (aa_GetSMSFolderStatus)LoadFun("aa_GetSMSFolderStatus", typeof(aa_GetSMSFolderStatus));
			fReadAllSMS						= (aa_ReadAllSMS)LoadFun("aa_ReadAllSMS", typeof(aa_ReadAllSMS));
			fDeleteSMS						= (aa_DeleteSMS)LoadFun("aa_DeleteSMS", typeof(aa_DeleteSMS));
			fSendSMS						= (aa_SendSMS)LoadFun("aa_SendSMS", typeof(aa_SendSMS));
			fSendSMSToQueue					= (aa_SendSMSToQueue)LoadFun("aa_SendSMSToQueue", typeof(aa_SendSMSToQueue));
			fSendWAPPush					= (aa_SendWAPPush)LoadFun("aa_SendWAPPush", typeof(aa_SendWAPPush));
			fSendWAPPushToQueue				= (aa_SendWAPPushToQueue)LoadFun("aa_SendWAPPushToQueue", typeof(aa_SendWAPPushToQueue));
			fSendSmartSMS					= (aa_SendSmartSMS)LoadFun("aa_SendSmartSMS", typeof(aa_SendSmartSMS));
			fSendSmartSMSToQueue			= (aa_SendSmartSMSToQueue)LoadFun("aa_SendSmartSMSToQueue", typeof(aa_SendSmartSMSToQueue));
		

			// These event exports are used only by the internal Get*Args methods near the end of
			// the class, not by the public methods.
			fGetSMSSentEvent				= (aa_GetSMSSentEvent)LoadFun("aa_GetSMSSentEvent", typeof(aa_GetSMSSentEvent));
			fGetNewSMSEvent					= (aa_GetNewSMSEvent)LoadFun("aa_GetNewSMSEvent", typeof(aa_GetNewSMSEvent));
			fGetReadSMSEvent				= (aa_GetReadSMSEvent)LoadFun("aa_GetReadSMSEvent", typeof(aa_GetReadSMSEvent));
		
		}



		/// <summary>
		/// 在寄出簡訊之前，可用來判斷簡訊的長度與份數，並回傳半形字的剩餘個數 
		/// </summary>
		/// <param name="MsgText">簡訊內容</param>
		/// <param name="SMSCount">簡訊份數</param>
		/// <param name="CharLeft">剩餘的字數</param>
		/// <param name="Coding">編碼型態</param>
		/// <returns>錯誤碼</returns>
		public TalreRel.enumError CountSMSText( string MsgText, out int SMSCount, out int CharLeft, out TalreRel.enumSMSCoding Coding )
		{
			// The out values are set first so they are defined if the native call throws; Coding
			// stays GSM unless the call succeeds. This method, unlike the others, runs no
			// ExceptionNotConnected check.
			SMSCount		= 0;
			CharLeft		= 0;
			Coding			= TalreRel.enumSMSCoding.GSM;

			try
			{
				// The delegate returns coding as a plain int, so it goes into lCoding and is cast
				// to the enum only on ERR_NONE. For example, if the call returns an error with
				// lCoding 8, Coding still reads GSM, while SMSCount and CharLeft hold whatever the
				// call wrote.
				int	lCoding = (int)TalreRel.enumSMSCoding.GSM;

				Err = fCountSMSText( MsgText , out SMSCount , out CharLeft , out lCoding );

				if ( Err == TalreRel.enumError.ERR_NONE )
					Coding = (TalreRel.enumSMSCoding)lCoding;

				return Err;
			}
			catch( Exception e )
			{
				// When EnableExceptions is false, the exception is dropped and control falls to
				// ERR_UNKNOWN. Err is not updated in that case, because the assignment never
				// completed.
				if ( EnableExceptions )
					throw new GarnovelException( "Exception : SMS.CountSMSText()\r\r" + e.Message );
			}
			return TalreRel.enumError.ERR_UNKNOWN;
		}


		/// <summary>
		/// 取得收件匣、寄件備份匣、草稿匣、傳出匣的簡訊容量資訊
		/// </summary>
		/// <param name="FolderID">1=收件匣, 2=寄件備份匣, 3=草稿匣, 4=傳出匣</param>
		/// <param name="FolderName">信箱名稱</param>
		/// <param name="Memory">儲存裝置總數</param>
		/// <param name="MemUsed">已經使用的數量</param>
		/// <param name="MemSize">總大小，單位是byte</param>
		/// <returns>錯誤碼</returns>
		public TalreRel.enumError GetSMSFolders( int FolderID , out string FolderName , out int Memory , out int MemUsed , out int MemSize )
		{
			// This check sits outside the try, so anything it throws reaches the caller unwrapped
			// rather than becoming ERR_UNKNOWN.
			ExceptionNotConnected();
			
			FolderName		= "";
			Memory			= 0;
			MemUsed			= 0;
			MemSize			= 0;

			try
			{
				string ptrFolder;
				// A 128-character string is preallocated for the folder name. The native call
				// writes into this buffer, and AutoTrimString then cuts it back to the real name.
				PreSetStringLen( out ptrFolder , 128 );

				Err = fGetSMSFolders( FolderID , ptrFolder , out Memory , out MemUsed , out MemSize );

				// The name is trimmed and returned before the error check, so a caller gets
				// whatever text the call left even when Err is not ERR_NONE.
				FolderName = AutoTrimString( ptrFolder );

				// On error, the out values reach the caller but SMSFolders is left untouched, so
				// the cache keeps only results from successful calls.
				if ( Err != TalreRel.enumError.ERR_NONE )
					return Err;

				// FolderID is 1-based while the array is 0-based, so FolderID 1 updates slot 0; a
				// FolderID below 1 or above 20 throws IndexOutOfRange, which the catch turns into
				// ERR_UNKNOWN or a GarnovelException.
				SMSFolders[FolderID-1].FolderID			= FolderID;
				// The library's total memory count is stored in the field named MemID.
				SMSFolders[FolderID-1].MemID			= Memory;
				SMSFolders[FolderID-1].MemUsed			= MemUsed;
				SMSFolders[FolderID-1].MemSize			= MemSize;
				SMSFolders[FolderID-1].FolderName		= FolderName;
				
				return Err;
			}
			catch( Exception e )
			{
				if ( EnableExceptions )
					throw new GarnovelException( "Exception : SMS.GetSMSFolders()\r\r" + e.Message );
			}
			return TalreRel.enumError.ERR_UNKNOWN;
		}


		/// <summary>
		/// 讀取信箱中所有的簡訊
		/// </summary>
		/// <param name="FolderID">信箱代碼  1=收件匣, 2=寄件備份匣, 3=草稿匣, 4=傳出匣</param>
		/// <returns>錯誤碼</returns>
		public TalreRel.enumError ReadAllSMS( int FolderID )
		{
			ExceptionNotConnected();

			try
			{
				// Only an error code comes back; this method returns no message data itself.
				Err = fReadAllSMS( FolderID );
				return Err;
			}
			catch( Exception e )
			{
				if ( EnableExceptions )
					throw new GarnovelException( "Exception : SMS.ReadAllSMS()\r\r" + e.Message );
			}
			return TalreRel.enumError.ERR_UNKNOWN;
		}


		/// <summary>
		/// 刪除指定信箱中的多封簡訊
		/// </summary>
		/// <param name="FolderID">信箱代碼  1=收件匣, 2=寄件備份匣, 3=草稿匣, 4=傳出匣</param>
		/// <param name="Start">起始編號</param>
		/// <param name="End">結束編號</param>
		/// <returns>錯誤碼</returns>
		public TalreRel.enumError DeleteSMS( int FolderID , int Start , int End )
		{
			ExceptionNotConnected();

			try
			{
				// Start and End are forwarded unchecked, so their ordering and range are left to
				// the native function.
				Err = fDeleteSMS( FolderID , Start , End );
				return Err;
			}
			catch( Exception e )
			{
				if ( EnableExceptions )
					throw new GarnovelException( "Exception : SMS.DeleteSMS()\r\r" + e.Message );
			}
			return TalreRel.enumError.ERR_UNKNOWN;
		}


		/// <summary>
		/// 寄送簡訊
		/// </summary>
		/// <param name="Recipients">電話號碼 (多筆資料時，用逗號隔開)</param>
		/// <param name="MsgText">簡訊內容</param>
		/// <param name="ReferenceID">參照值</param>
		/// <returns>錯誤碼</returns>
		public TalreRel.enumError SendSMS( string Recipients , string MsgText , out int ReferenceID )
		{
			ExceptionNotConnected();

			// ReferenceID starts at -1, so a caller can tell when the native call threw before
			// assigning it.
			ReferenceID = -1;

			try
			{
				Err = fSendSMS( Recipients , MsgText , out ReferenceID );
				return Err;
			}
			catch( Exception e )
			{
				if ( EnableExceptions )
					throw new GarnovelException( "Exception : SMS.SendSMS()\r\r" + e.Message );
			}
			return TalreRel.enumError.ERR_UNKNOWN;
		}


		/// <summary>
		/// 將簡訊放入佇列中傳送
		/// </summary>
		/// <param name="Recipients">電話號碼 (多筆資料時，用逗號隔開)</param>
		/// <param name="MsgText">簡訊內容</param>
		/// <param name="Priority">簡訊優先權</param>
		/// <param name="UniqueID">簡訊代碼</param>
		/// <returns>錯誤碼</returns>
		public TalreRel.enumError SendSMSToQueue( string Recipients , string MsgText , TalreRel.enumSMSPriority Priority , out int UniqueID )
		{
			ExceptionNotConnected();
			// UniqueID is preset to 0 here and in SendWAPPushToQueue, but to -1 in
			// SendSmartSMSToQueue, so the value left after a thrown call differs between the queue
			// methods.
			UniqueID	= 0;

			try
			{
				// The priority enum is passed as its int value, because the delegate takes an int.
				Err = fSendSMSToQueue( Recipients , MsgText , (int)Priority , out UniqueID );
				return Err;
			}
			catch( Exception e )
			{
				if ( EnableExceptions )
					throw new GarnovelException( "Exception : SMS.SendSMSToQueue()\r\r" + e.Message );
			}
			return TalreRel.enumError.ERR_UNKNOWN;
		}


		/// <summary>
		/// 傳送WAP Push簡訊
		/// </summary>
		/// <param name="Recipients">電話號碼 (多筆資料時，用逗號隔開)</param>
		/// <param name="MsgText">簡訊內容</param>
		/// <param name="WAPURL">WAP的URL網址</param>
		/// <param name="ReferenceID">參照值</param>
		/// <returns>錯誤碼</returns>
		public TalreRel.enumError SendWAPPush( string Recipients , string MsgText , string WAPURL , out int ReferenceID )
		{
			ExceptionNotConnected();

			// ReferenceID is preset to -1, as in SendSMS.
			ReferenceID = -1;

			try
			{
				Err = fSendWAPPush( Recipients , MsgText , WAPURL , out ReferenceID );
				return Err;
			}
			catch( Exception e )
			{
				if ( EnableExceptions )
					throw new GarnovelException( "Exception : SMS.SendWAPPush()\r\r" + e.Message );
			}
			return TalreRel.enumError.ERR_UNKNOWN;
		}


		/// <summary>
		/// 將WAP Push簡訊放入佇列中傳送
		/// </summary>
		/// <param name="Recipients">電話號碼 (多筆資料時，用逗號隔開)</param>
		/// <param name="MsgText">簡訊內容</param>
		/// <param name="WAPURL">WAP的URL網址</param>
		/// <param name="Priority">簡訊優先權</param>
		/// <param name="UniqueID">簡訊代碼</param>
		/// <returns>錯誤碼</returns>
		public TalreRel.enumError SendWAPPushToQueue( string Recipients , string MsgText , string WAPURL , TalreRel.enumSMSPriority Priority , out int UniqueID )
		{
			ExceptionNotConnected();

			UniqueID	= 0;

			try
			{
				// The URL is marshalled as a wide string, alongside the recipients and text.
				Err = fSendWAPPushToQueue( Recipients , MsgText , WAPURL , (int)Priority , out UniqueID );

				return Err;
			}
			catch( Exception e )
			{
				if ( EnableExceptions )
					throw new GarnovelException( "Exception : SMS.SendWAPPushToQueue()\r\r" + e.Message );
			}
			return TalreRel.enumError.ERR_UNKNOWN;
		}


		/// <summary>
		/// 傳送Smart SMS簡訊
		/// </summary>
		/// <param name="Recipients">電話號碼 (多筆資料時，用逗號隔開)</param>
		/// <param name="MsgText">簡訊內容</param>
		/// <param name="Port">連接埠號碼(port)</param>
		/// <param name="ReferenceID">參照值</param>
		/// <returns>錯誤碼</returns>
		public TalreRel.enumError SendSmartSMS( string Recipients , string MsgText , int Port , out int ReferenceID )
		{
			ExceptionNotConnected();
			ReferenceID = -1;

			try
			{
				// Port is passed through unchanged; no range check is made on it.
				Err = fSendSmartSMS( Recipients , MsgText , Port , out ReferenceID );

				return Err;
			}
			catch( Exception e )
			{
				if ( EnableExceptions )
					throw new GarnovelException( "Exception : SMS.SendSmartSMS()\r\r" + e.Message );
			}
			return TalreRel.enumError.ERR_UNKNOWN;
		}


		/// <summary>
		/// 將Smart SMS簡訊放入佇列中傳送
		/// </summary>
		/// <param name="Recipients">電話號碼 (多筆資料時，用逗號隔開)</param>
		/// <param name="MsgText">簡訊內容</param>
		/// <param name="Port">連接埠號碼(port)</param>
		/// <param name="Priority">簡訊優先權</param>
		/// <param name="UniqueID">簡訊代碼</param>
		/// <returns>錯誤碼</returns>
		public TalreRel.enumError SendSmartSMSToQueue( string Recipients , string MsgText , int Port , TalreRel.enumSMSPriority Priority , out int UniqueID )
		{
			ExceptionNotConnected();
			// The -1 preset here differs from the 0 that the other queue methods use.
			UniqueID = -1;

			try
			{
				Err = fSendSmartSMSToQueue( Recipients , MsgText , Port , (int)Priority , out UniqueID );

				return Err;
			}
			catch( Exception e )
			{
				if ( EnableExceptions )
					throw new GarnovelException( "Exception : SMS.SendSmartSMSToQueue()\r\r" + e.Message );
			}
			return TalreRel.enumError.ERR_UNKNOWN;
		}

		#region internal class functions and delegates

		#region TalreRel.dll function delegate & method

		/// <summary>
		/// Every string parameter is marshalled as LPWStr, a null-terminated UTF-16 pointer. Every
		/// return value is read as an enumError code.
		/// </summary>
		internal delegate TalreRel.enumError aa_SetSMSSplitString( [ MarshalAs(UnmanagedType.LPWStr) ] string strSMSSliptString );
		internal delegate TalreRel.enumError aa_SetSMSCForSending( [ MarshalAs(UnmanagedType.LPWStr) ] string strSMSCForSending );
		internal delegate TalreRel.enumError aa_SetSMSProperties( int iSMSValidity , int iSMSCoding , int iLongSMS , int iFlashSMS , int iRequestReport );
		internal delegate TalreRel.enumError aa_SetSendProperties( int iSendTimeout , int iSendInterval , int iSendRetryTimes );
		internal delegate TalreRel.enumError aa_SetAutoDelProperties( int lAutoDelNewSMS , int lAtuoDelAllReport );
		
		internal delegate TalreRel.enumError aa_CountSMSText( [ MarshalAs(UnmanagedType.LPWStr) ] string strMsgText , out int iSMSCount , out int iCharLeft , out int iCoding );
		internal delegate TalreRel.enumError aa_GetSMSFolderStatus( int iFolderID , [ MarshalAs(UnmanagedType.LPWStr) ] string strFolderName , out int iMemory , out int iUsed , out int iMemSize );
		internal delegate TalreRel.enumError aa_ReadAllSMS( int iFolderID );
		internal delegate TalreRel.enumError aa_DeleteSMS( int iFolderID , int iStart, int iEnd );
		
		internal delegate TalreRel.enumError aa_SendSMS( [ MarshalAs(UnmanagedType.LPWStr) ] string strRecipients , [ MarshalAs(UnmanagedType.LPWStr) ] string strMsgText , out int iReferenceID );
		internal delegate TalreRel.enumError aa_SendSMSToQueue( [ MarshalAs(UnmanagedType.LPWStr) ] string strRecipients , [ MarshalAs(UnmanagedType.LPWStr) ] string strMsgText , int iPriority , out int iUniqueID );
		internal delegate TalreRel.enumError aa_SendWAPPush( [ MarshalAs(UnmanagedType.LPWStr) ] string strRecipients , [ MarshalAs(UnmanagedType.LPWStr) ] string strMsgText , [ MarshalAs(UnmanagedType.LPWStr) ] string strWAPURL , out int iReferenceID );
		internal delegate TalreRel.enumError aa_SendWAPPushToQueue( [ MarshalAs(UnmanagedType.LPWStr) ] string strRecipients , [ MarshalAs(UnmanagedType.LPWStr) ] string strMsgText , [ MarshalAs(UnmanagedType.LPWStr) ] string strWAPURL , int iPriority , out int iUniqueID );
		internal delegate TalreRel.enumError aa_SendSmartSMS( [ MarshalAs(UnmanagedType.LPWStr) ] string strRecipients , [ MarshalAs(UnmanagedType.LPWStr) ] string strMsgText , int iPort , out int lReferenceID );
		internal delegate TalreRel.enumError aa_SendSmartSMSToQueue( [ MarshalAs(UnmanagedType.LPWStr) ] string strRecipients , [ MarshalAs(UnmanagedType.LPWStr) ] string strMsgText , int iPort , int iPriority , out int lUniqueID );

		/// <summary>
		/// Every field starts null and is filled in by the constructor; calling a method whose
		/// delegate failed to load throws, and the catch then handles it.
		/// </summary>
		internal aa_SetSMSSplitString		fSetSMSSplitString			= null;
		internal aa_SetSMSCForSending		fSetSMSCForSending			= null;
		internal aa_SetSMSProperties		fSetSMSProperties			= null;
		internal aa_SetSendProperties		fSetSendProperties			= null;
		internal aa_SetAutoDelProperties	fSetAutoDelProperties		= null;
		internal aa_CountSMSText			fCountSMSText				= null;
		internal aa_GetSMSFolderStatus		fGetSMSFolders				= null;
		internal aa_ReadAllSMS				fReadAllSMS					= null;
		internal aa_DeleteSMS				fDeleteSMS					= null;
		internal aa_SendSMS					fSendSMS					= null;
		internal aa_SendSMSToQueue			fSendSMSToQueue				= null;
		internal aa_SendWAPPush				fSendWAPPush				= null;
		internal aa_SendWAPPushToQueue		fSendWAPPushToQueue			= null;
		internal aa_SendSmartSMS			fSendSmartSMS				= null;
		internal aa_SendSmartSMSToQueue		fSendSmartSMSToQueue		= null;
		#endregion

		#region events

		internal delegate int aa_GetNewEvent();
		/// <summary>
		/// The event delegates return a plain int rather than enumError. Only GetReadSMSArgs uses
		/// that value, reading it as a flag for whether a message was returned.
		/// </summary>
		internal delegate int aa_GetSMSSentEvent( [ MarshalAs(UnmanagedType.LPWStr) ] string strRecipients , out int lUniqueID , out int lReference , out int lError );
		internal delegate int aa_GetNewSMSEvent( out int lFolder  , [ MarshalAs(UnmanagedType.LPWStr) ] string strFolderName , out int lLocation , [ MarshalAs(UnmanagedType.LPWStr) ] string strNumber , [ MarshalAs(UnmanagedType.LPWStr) ] string strText , [ MarshalAs(UnmanagedType.LPWStr) ] string strDateTime , [ MarshalAs(UnmanagedType.LPWStr) ] string strSMSC , [ MarshalAs(UnmanagedType.LPWStr) ] string strLongSMSInfo , out int lCoding , out int lStatus , out int lReference );
		internal delegate int aa_GetReadSMSEvent( out int lFolder  , [ MarshalAs(UnmanagedType.LPWStr) ] string strFolderName , out int lLocation , [ MarshalAs(UnmanagedType.LPWStr) ] string strNumber , [ MarshalAs(UnmanagedType.LPWStr) ] string strText , [ MarshalAs(UnmanagedType.LPWStr) ] string strDateTime , [ MarshalAs(UnmanagedType.LPWStr) ] string strSMSC , [ MarshalAs(UnmanagedType.LPWStr) ] string strLongSMSInfo , out int lCoding , out int lStatus , out int lReference , out int lSMSRead , out int lSMSTotal );

		/// <summary>
		/// These fields are filled in by the constructor and called only by the Get*Args methods
		/// below.
		/// </summary>
		internal aa_GetSMSSentEvent			fGetSMSSentEvent			= null;
		internal aa_GetNewSMSEvent			fGetNewSMSEvent				= null;
		internal aa_GetReadSMSEvent			fGetReadSMSEvent			= null;
		#endregion


				
		/// <summary>
		/// HaveSMS carries the read-event export's return value, so a caller can tell whether Args
		/// describes a real message. The export fills six string buffers and seven integers, and
		/// all of them are copied into a new SMSReadArgs.
		/// </summary>
		internal SMSReadArgs GetReadSMSArgs( out int HaveSMS )
		{
			SMSReadArgs	Args				= new SMSReadArgs();

			int		lHaveSMS				= 0;
			int		lFolder					= 0;
			int		lLocation				= 0;
			int		lSMSRead				= 0;
			int		lSMSTotal				= 0;

			int		lCoding					= 0;
			int		lStatus					= 0;
			// lReference starts at -1, so a call that never writes it leaves ReferenceID at -1
			// rather than 0.
			int		lReference				= -1;

			try
			{
				string ptrFolder;
				PreSetStringLen( out ptrFolder , 128 );
				string ptrNumber;
				PreSetStringLen( out ptrNumber , 64 );
				string ptrText;
				// The text buffer is 10240 characters, much larger than the other buffers, so that
				// long message bodies fit. The number, time and SMSC buffers are 64 characters,
				// and the long-SMS info buffer is 32.
				PreSetStringLen( out ptrText , 10240 );
				string ptrDateTime;
				PreSetStringLen( out ptrDateTime , 64 );
				string ptrSMSC;
				PreSetStringLen( out ptrSMSC , 64 );
				string ptrLongSMSInfo;
				PreSetStringLen( out ptrLongSMSInfo , 32 );

				// The preallocated strings are passed in as buffers for the export to write into,
				// and the integer results come back through out parameters.
				lHaveSMS = fGetReadSMSEvent( out lFolder , ptrFolder, out lLocation , ptrNumber , ptrText , ptrDateTime , ptrSMSC , ptrLongSMSInfo , out lCoding , out lStatus , out lReference , out lSMSRead , out lSMSTotal );

				ptrFolder			= AutoTrimString(ptrFolder);
				ptrNumber			= AutoTrimString(ptrNumber);
				ptrText				= AutoTrimString(ptrText);
				ptrDateTime			= AutoTrimString(ptrDateTime);
				ptrSMSC				= AutoTrimString(ptrSMSC);
				ptrLongSMSInfo		= AutoTrimString(ptrLongSMSInfo);

				Args.FolderName		= ptrFolder;
				Args.FolderID		= lFolder;
				Args.Location		= lLocation;
				Args.Number			= ptrNumber;
				Args.Text			= ptrText;
				// DateTime.Parse throws on an empty or unrecognised time string. Fields assigned
				// before this line keep their values, and the rest stay at their defaults. For
				// example, FolderName through Text are set, but Time onward are not.
				Args.Time			= DateTime.Parse( ptrDateTime );
				Args.SMSCNumber		= ptrSMSC;
				Args.LongSMSInfo	= ptrLongSMSInfo;
				Args.Coding			= (TalreRel.enumSMSCoding)lCoding;
				Args.Status			= (TalreRel.enumSMSStatus)lStatus;
				Args.ReferenceID	= lReference;
				Args.SMSRead		= lSMSRead;
				Args.SMSTotal		= lSMSTotal;
			}
			catch( Exception e )
			{
				// Any failure forces lHaveSMS to 0, so a partly filled Args is never reported as a
				// message.
				lHaveSMS = 0;
				if ( EnableExceptions )
					throw new GarnovelException( "Exception : SMS.GetReadSMSArgs()\r\r" + e.Message );
			}

			// This line runs only when the catch did not rethrow. With EnableExceptions set,
			// HaveSMS is never assigned, because the exception leaves the method.
			HaveSMS = lHaveSMS;
			return Args;	
		}


		/// <summary>
		/// Uses the same buffers and parsing as GetReadSMSArgs but calls the new-message export.
		/// Its int return value is ignored, so the result gives no sign of whether a message was
		/// actually present.
		/// </summary>
		internal SMSReceivedArgs GetReceivedSMSArgs()
		{
			SMSReceivedArgs		Args				= new SMSReceivedArgs();

			try
			{
				int		lFolder					= 0;
				int		lLocation				= 0;
				int		lCoding					= 0;
				int		lStatus					= 0;
				// -1 is the ReferenceID left in place when the export does not write a reference.
				int		lReference				= -1;

				string ptrFolder;
				PreSetStringLen( out ptrFolder , 128 );
				string ptrNumber;
				PreSetStringLen( out ptrNumber , 64 );
				string ptrText;
				PreSetStringLen( out ptrText , 10240 );
				string ptrDateTime;
				PreSetStringLen( out ptrDateTime , 64 );
				string ptrSMSC;
				PreSetStringLen( out ptrSMSC , 64 );
				string ptrLongSMSInfo;
				PreSetStringLen( out ptrLongSMSInfo , 32 );

				fGetNewSMSEvent( out lFolder , ptrFolder, out lLocation , ptrNumber , ptrText , ptrDateTime , ptrSMSC , ptrLongSMSInfo , out lCoding , out lStatus , out lReference );

				ptrFolder			= AutoTrimString(ptrFolder);
				ptrNumber			= AutoTrimString(ptrNumber);
				ptrText				= AutoTrimString(ptrText);
				ptrDateTime			= AutoTrimString(ptrDateTime);
				ptrSMSC				= AutoTrimString(ptrSMSC);
				ptrLongSMSInfo		= AutoTrimString(ptrLongSMSInfo);

				Args.FolderID		= lFolder;
				Args.Location		= lLocation;
				Args.FolderName		= ptrFolder;
				Args.Number			= ptrNumber;
				Args.Text			= ptrText;
				// A time string that cannot be parsed throws here and ends up in the catch. Fields
				// set before this line remain, and the rest stay at their defaults.
				Args.Time			= DateTime.Parse(ptrDateTime);
				Args.SMSCNumber		= ptrSMSC;
				Args.LongSMSInfo	= ptrLongSMSInfo;
				Args.Coding			= (TalreRel.enumSMSCoding)lCoding;
				Args.Status			= (TalreRel.enumSMSStatus)lStatus;
				Args.ReferenceID	= lReference;
			}
			catch( Exception e )
			{
				if ( EnableExceptions )
					throw new GarnovelException( "Exception : SMS.GetReceivedSMSArgs()\r\r" + e.Message );
			}

			return Args;
		}


		/// <summary>
		/// Reads the sent-event export into an SMSSentArgs. The export writes the recipient numbers
		/// into a 128-character buffer and returns the unique ID, reference and error through out
		/// parameters.
		/// </summary>
		internal SMSSentArgs GetSMSSentArgs()
		{
			SMSSentArgs		Args				= new SMSSentArgs();
			
			try
			{
				string	ptrNumbers;
				int		lError					= 0;
				int		lUniqueID				= 0;
				int		lReference				= -1;

				PreSetStringLen( out ptrNumbers , 128 );

				// The int return of the export is ignored here, just as in GetReceivedSMSArgs.
				fGetSMSSentEvent( ptrNumbers , out lUniqueID , out lReference , out lError );

				ptrNumbers						= AutoTrimString(ptrNumbers);
				
				Args.Number						= ptrNumbers;
				// The per-message error comes back as a plain int and is cast to enumError, so a
				// value not defined in the enum is kept as its raw number.
				Args.ErrorCode					= (TalreRel.enumError)lError;
				Args.UniqueID					= lUniqueID;
				Args.ReferenceID				= lReference;
			}
			catch( Exception e )
			{
				if ( EnableExceptions )
					throw new GarnovelException( "Exception : SMS.GetSMSSentArgs()\r\r" + e.Message );
			}

			return Args;
		}


		/// <summary>
		/// Calls the same new-message export as GetReceivedSMSArgs but fills an SMSDeliveredArgs.
		/// </summary>
		internal SMSDeliveredArgs GetSMSDeliveredArgs()
		{
			SMSDeliveredArgs		Args				= new SMSDeliveredArgs();

			try
			{
				int		lFolder					= 0;
				int		lLocation				= 0;
				int		lCoding					= 0;
				int		lStatus					= 0;
				int		lReference				= -1;

				string ptrFolder;
				PreSetStringLen( out ptrFolder , 128 );
				string ptrNumber;
				PreSetStringLen( out ptrNumber , 64 );
				string ptrText;
				PreSetStringLen( out ptrText , 10240 );
				string ptrDateTime;
				PreSetStringLen( out ptrDateTime , 64 );
				string ptrSMSC;
				PreSetStringLen( out ptrSMSC , 64 );
				string ptrLongSMSInfo;
				PreSetStringLen( out ptrLongSMSInfo , 32 );

				// Folder, location, coding, SMSC and long-SMS info are written by the call but
				// never copied into Args.
				fGetNewSMSEvent( out lFolder , ptrFolder, out lLocation , ptrNumber , ptrText , ptrDateTime , ptrSMSC , ptrLongSMSInfo , out lCoding , out lStatus , out lReference );

				ptrFolder			= AutoTrimString(ptrFolder);
				ptrNumber			= AutoTrimString(ptrNumber);
				ptrText				= AutoTrimString(ptrText);
				ptrDateTime			= AutoTrimString(ptrDateTime);
				ptrSMSC				= AutoTrimString(ptrSMSC);
				ptrLongSMSInfo		= AutoTrimString(ptrLongSMSInfo);

				Args.Number			= ptrNumber;
				Args.Text			= ptrText;
				// An unparseable time string throws here; Number and Text are already set at that
				// point, while Delivered and ReferenceID keep their defaults.
				Args.Time			= DateTime.Parse(ptrDateTime);
				// The status integer is reinterpreted as an enumSMSDelivery value rather than the
				// enumSMSStatus cast that the other two event readers use.
				Args.Delivered		= (TalreRel.enumSMSDelivery)lStatus;
				Args.ReferenceID	= lReference;
			}
			catch( Exception e )
			{
				if ( EnableExceptions )
					throw new GarnovelException( "Exception : SMS.GetSMSDeliveredArgs()\r\r" + e.Message );
			}

			return Args;
		}

		#endregion
	}
}
