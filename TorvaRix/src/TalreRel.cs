/*
 * A designer-friendly Component wrapping a GSM phone or modem engine. It creates a GarnovelBase,
 * which loads the native library, and a set of feature objects, mirrors each public setting into
 * them, and raises .NET events from a polling timer. Each property setter stores the value in its
 * backing field and, outside design mode, forwards it to Device, SMS or Call; the SMS setters pass
 * GarnovelBase._NO_CHANGE_INT_ in every slot they leave alone. A 10 ms System.Timers.Timer calls
 * CheckNewEvent on a pool thread, which uses the lEventRunning flag so only one tick works at a
 * time, asks the engine for one pending event and raises the matching event with arguments fetched
 * from Call or SMS. Handlers therefore run on timer threads, not the UI thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using TorvaRix;

namespace TorvaRix
{
	/// <summary>
	/// TalreRel.NET
	/// </summary>
	[ToolboxBitmap(@"D:\Workings\_Zalnovan\TalreRel70\TalreRelLib\Resources\TalreRel.ico")]
	public class TalreRel : System.ComponentModel.Component
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Codes returned by the engine's aa_CheckNewEvent; CheckNewEvent maps each value but
		/// NoEvent to one public event.
		/// </summary>
		internal enum enumEventType
		{
			NoEvent			,
			SMSReceived		,
			SMSRead			,
			SMSSent			,
			SMSDelivered	,
			IncomingCall	,
		}

		/// <summary>
		/// Device Baudrate
		/// </summary> 
		public enum enumDevBaudrate
		{
			Baudrate_9600			= 9600,
			Baudrate_19200			= 19200,
			Baudrate_38400			= 38400,
			Baudrate_57600			= 57600,
			Baudrate_115200			= 115200,
			/// <summary>
			/// Shares 115200 with Baudrate_115200, so both names stand for the same value and
			/// turning 115200 back into a name can yield either one.
			/// </summary>
			Baudrate_Nokia_FBus		= 115200,
		}

		/// <summary>
		/// Device Protocol
		/// </summary>        
		public enum enumDevProtocol
		{
			AT_Command				= 1,
			Nokia_FBus				= 2,
		}

		/// <summary>
		/// Device Status
		/// </summary> 
		public enum enumDevStatus
		{
			Not_Connected			= 0, // Device is not connected
			Connecting				= 1, // Connecting to network or initializing card
			Busy					= 2, // Busy
			Ready					= 3, // Ready for any action
			Sending_SMS				= 4, // Sending a short message
			Reading_SMS				= 5, // Reading a short message
			Watting_Network_Logon   = 6, // Watting network response after loged on
			Watting_USSD_Network_Reply = 7, // Watting network response after sent an ussd request
			Watting_USSD_User_Reply = 8, // Watting for user to reply
			Disconnecting			= 9,
		}

		/// <summary>
		/// SMS Validity
		/// </summary> 
		public enum enumSMSValidity
		{
			One_Hour				= 1,
			Six_Hours				= 2,
			One_Day					= 3,
			Three_Days				= 4,
			One_Week				= 5,
			Max						= 6,
		}

		/// <summary>
		/// SMS Coding
		/// </summary> 
		public enum enumSMSCoding
		{
			GSM						= 1,
			Unicode					= 2,
			Data_8bit				= 3,
		}

		/// <summary>
		/// SMS Status
		/// </summary> 
		public enum enumSMSStatus
		{
			Unread					= 1,
			Read					= 2,
			Unsent					= 3,
			Sent					= 4,
		}

		/// <summary>
		/// SMS Priority
		/// </summary> 
		public enum enumSMSPriority
		{
			Low						= 1,
			Normal					= 2,
			Hi						= 3,
		}

		/// <summary>
		/// SMS Delivery Status
		/// </summary> 
		public enum enumSMSDelivery
		{
			Delivered				= 1,
			Failed					= 2,
			Pending					= 3,
			Unknown					= 4,
		}

		/// <summary>
		/// vCalendar Type
		/// </summary> 
		public enum enumvCalendarType
		{
			Meeting					= 1,
			Todo					= 2,
			Memo					= 3,
			Anniversary				= 4,
		}

		/// <summary>
		/// SearchLevel
		/// </summary> 
		public enum enumSearchLevel
		{
			AllComPorts = 1,
			Model = 2,
			IMEI = 3,
			OwnNumber = 4,
		}

		/// <summary>
		/// Err
		/// </summary> 
		public enum enumError
		{
			/// <summary>
			/// ERR_NONE is the only success code; GarnovelBase.GetErrInfo turns any of these into
			/// the engine's text.
			/// </summary>
			ERR_NONE						=  0,
			ERR_UNKNOWN						= -1,  /* 0xFFFFFFFF */
			ERR_OPEN_PORT					= -2,  /* 0xFFFFFFFE */
			ERR_DEV_INITIALIZE				= -3,
			ERR_DEV_NOT_RESPOND				= -4,
			ERR_DEV_NOT_CONNECTED			= -5,
			ERR_DEV_BUSY					= -6,
			ERR_BUSY_CONNECTING				= -7,
			ERR_BUSY_READING_SMS			= -8,
			ERR_BUSY_SENDING_SMS			= -9,
			ERR_SIM_PIN_REQUIRED			= -10,
			ERR_SIM_CARD_PROBLEM			= -11,
			ERR_SIM_CARD_NOT_READY			= -12,
			ERR_NETWORK_BUSY				= -13,
			ERR_NETWORK_SERVICE				= -14,
			ERR_NETWORK_TIMEOUT				= -15,
			ERR_FUNCTION_TIMEOUT			= -16,
			ERR_FUNCTION_PROCESSING			= -17,
			ERR_NOT_SUPPORTED				= -18,
			ERR_UNKNOWN_RESPONSE			= -19,
			ERR_INVALID_INDEX				= -20,
			ERR_INVALID_PARAMETER			= -21,
			ERR_INVALID_DATETIME			= -22,
			ERR_NO_MORE_DATA				= -23,
			ERR_LOCATION_EMPTY				= -24,
			ERR_SMS_QUEUE_FULL				= -25,
			ERR_SMSC_OR_DEST_NUM			= -26,
			ERR_VCARD_NAME_EMPTY			= -27,
			ERR_VCAL_SUMMARY_EMPTY			= -28,
			ERR_NO_CARRIER					= -29,
			ERR_LINE_BUSY					= -30,
			ERR_MEMORY_ALLOCATE				= -31,
			ERR_CREATE_THREAD				= -32,
			ERR_CREATE_FILE					= -33,
			ERR_OPEN_FILE					= -34,
			ERR_FILE_NOT_EXIST				= -35,
			ERR_FILE_FORMAT					= -36,
			ERR_NEED_STD_LICENSE			= -37,
			ERR_NEED_PRO_LICENSE			= -38,
			ERR_AT_PROTOCOL_ONLY			= -39,
			ERR_DEV_CMS_500					= -500,
		}

		// event

		/// <summary>
		/// Incoming call arg
		/// </summary>	 
		public delegate void IncomingCallEventHandler(object sender, CallArgs e);

		/// <summary>
		/// SMS delivered arg
		/// </summary>	 
		public delegate void SMSDeliveredEventHandler(object sender,SMSDeliveredArgs e);

		/// <summary>
		/// Read SMS arg
		/// </summary>	 
		public delegate void SMSReadEventHandler(object sender,SMSReadArgs e);

		/// <summary>
		/// Received SMS arg
		/// </summary>	 
		public delegate void SMSReceivedEventHandler(object sender, SMSReceivedArgs e);

		/// <summary>
		/// Sent SMS arg
		/// </summary>	 
		public delegate void SMSSentEventHandler(object sender, SMSSentArgs e);


		/// <summary>
		/// Backing fields for the properties below. The initializers are what the getters report
		/// before any set, and the constructor does not push them to the engine.
		/// </summary>
		private  bool _EnableExceptions		= true;
		private  bool _EnableLog			= true;
		private  string _LogFileName		= "";
		private  bool _ShowErrorMsg			= true;
		private  string _PINCode			= "1234";
		private  string _LicenseName		= "";
		private  string _LicenseCode		= "";
		private  string _Port				= "COM3";
		private  enumDevProtocol _Protocol  = enumDevProtocol.AT_Command;
		private  enumDevBaudrate _Baudrate  = enumDevBaudrate.Baudrate_115200;
		private  bool _RejectIncomingCall   = false;
		private  bool _AutoDelNewSMS		= false;
		private  bool _AutoDelNewReport		= false;
		private  enumSMSValidity _Validity  = enumSMSValidity.Max;
		private  enumSMSCoding _Coding		= enumSMSCoding.GSM;
		private  string _SplitFormat		= "(#1/#2)#TEXT";
		private  string _SMSCForSending		= "";
		private  bool _LongSMS				= true;
		private  bool _FlashSMS				= false;  
		private  bool _DeliveryReport		= true;
		private  Int32 _SendTimeout			= 15;
		private  Int32 _SendInterval		= 1;
		private  Int32 _SendRetryTimes		= 0;
		/// <summary>
		/// A 0/1 flag of this instance claimed with Interlocked, so only one event poll of it runs
		/// at a time.
		/// </summary>
		internal Int64 lEventRunning = 0;

		/// <summary>
		/// Polling timer; CheckNewEvent disables it while a tick works and enables it again
		/// afterwards.
		/// </summary>
		internal System.Timers.Timer	tTimerCheckEvent;
		/// <summary>
		/// The field has the same name as its type, so inside this class "GarnovelBase" means this
		/// instance, and the static delegates are reached through the qualified
		/// TorvaRix.GarnovelBase.
		/// </summary>
		internal TorvaRix.GarnovelBase GarnovelBase;
		/// <summary>
		/// Decides when CheckNewEvent calls SetSMSValues and which table entry that method uses.
		/// </summary>
		internal System.Random rand = new System.Random();

		/// <summary>
		/// Delegate fields behind the public events below; CheckNewEvent invokes them directly.
		/// </summary>
		private IncomingCallEventHandler incomingcall;
		private SMSReadEventHandler smsread;
		private SMSReceivedEventHandler smsreceived;
		private SMSSentEventHandler smssent;
		private SMSDeliveredEventHandler smsdelivered;

		/// <summary>
		/// Feature objects created by the constructor; the property setters forward into Device,
		/// SMS and Call.
		/// </summary>
		public TorvaRix.Device Device;
		public TorvaRix.SMS SMS;
		public TorvaRix.vCard vCard;
		public TorvaRix.vCalendar vCalendar;
		public TorvaRix.Call Call;
		public TorvaRix.USSD USSD;
		public TorvaRix.Queue Queue;

		/// <summary>
		/// Enable or disable exceptions
		/// </summary>		
		public bool EnableExceptions
		{
			get{ return _EnableExceptions; }
			// The GarnovelBase flag is static, so setting this on one component changes exception
			// behaviour for every instance in the process.
			set{ _EnableExceptions = value; if(!this.DesignMode) TorvaRix.GarnovelBase.EnableExceptions = value;}
		}

		/// <summary>
		/// Hangup/reject all incoming calls
		/// </summary>
		public bool RejectIncomingCall
		{
			get{ return _RejectIncomingCall; }
			set{ 
				_RejectIncomingCall = value;
				try	{
					// The native call runs on every set, even when the value has not changed.
					if(!this.DesignMode) this.Call.fSetCallProperty(value);
				}
				catch(System.Exception e){
					if(EnableExceptions) throw new GarnovelException("Exception : Setting property SplitFormat failed!\r\r" + e.Message);	
				}
			}
		}

		/// <summary>
		/// Enable or disable logging
		/// </summary>
		public bool EnableLog
		{
			get{ return _EnableLog; }
			// Outside design mode the value goes straight to Device; the setters for log file,
			// error messages, PIN, license, port, protocol and baudrate follow the same pattern.
			set{ _EnableLog = value; if(!this.DesignMode) this.Device.EnableLog = value;}
		}

		/// <summary>
		/// Log file name
		/// </summary>
		public string LogFileName
		{
			get{ return _LogFileName; }
			set{ _LogFileName = value; if(!this.DesignMode) this.Device.LogFileName = value;}
		}

		/// <summary>
		/// Show error messages or not
		/// </summary>
		public bool ShowErrorMsg
		{
			get{ return _ShowErrorMsg; }
			set{ _ShowErrorMsg = value; if(!this.DesignMode) this.Device.ShowErrorMsg = value;}
		}

		/// <summary>
		/// SIM PIN code
		/// </summary>
		public string PINCode
		{
			get{ return _PINCode; }
			set{ _PINCode = value; if(!this.DesignMode) this.Device.PINCode = value;}
		}

		/// <summary>
		/// Name of license
		/// </summary>
		public string LicenseName
		{
			get{ return _LicenseName; }
			set{ _LicenseName = value; if(!this.DesignMode) this.Device.LicenseName = value;}
		}

		/// <summary>
		/// Code of license
		/// </summary>
		public string LicenseCode
		{
			get{ return _LicenseCode; }
			set{ _LicenseCode = value; if(!this.DesignMode) this.Device.LicenseCode = value;}
		}

		/// <summary>
		/// Device port
		/// </summary>
		public string Port
		{
			get{ return _Port; }
			set{ _Port = value; if(!this.DesignMode) this.Device.Port = value;}
		}

		/// <summary>
		/// Device protocol
		/// </summary>
		public enumDevProtocol Protocol
		{
			get{ return _Protocol; }
			set{ _Protocol = value; if(!this.DesignMode) this.Device.Protocol = value;}
		}

		/// <summary>
		/// Device Baudrate
		/// </summary> 
		public enumDevBaudrate Baudrate
		{
			get{ return _Baudrate; }
			set{ _Baudrate = value; if(!this.DesignMode) this.Device.Baudrate = value;}
		}

		/// <summary>
		/// Auto delete new SMS
		/// </summary>
		public bool AutoDelNewSMS
		{
			get{ return _AutoDelNewSMS; }
			set{ 
				_AutoDelNewSMS = value;
				try{
					// True or false becomes 1 or 0 in the new-SMS slot, and the report slot gets
					// the sentinel so it keeps its engine value; true sends (1, 32754).
					if(!this.DesignMode) this.SMS.fSetAutoDelProperties(_AutoDelNewSMS?1:0, this.GarnovelBase._NO_CHANGE_INT_);
				}
				catch(System.Exception e){
					if(EnableExceptions) throw new GarnovelException("Exception : SMS.AutoDelNewSMS\r\r" + e.Message);	
				}
			}
		}

		/// <summary>
		/// Auto delete new report
		/// </summary>
		public bool AutoDelNewReport
		{
			get{ return _AutoDelNewReport; }
			set{ 
				_AutoDelNewReport = value;
				try{
					if(!this.DesignMode) this.SMS.fSetAutoDelProperties(this.GarnovelBase._NO_CHANGE_INT_, _AutoDelNewReport?1:0);
				}
				catch(System.Exception e){
					if(EnableExceptions) throw new GarnovelException("Exception : SMS.AutoDelNewReport\r\r" + e.Message);	
				}
			}
		}

		/// <summary>
		/// SMS Validity
		/// </summary> 
		public enumSMSValidity Validity
		{
			get{ return _Validity; }
			set{ 
				_Validity = value;
				try{
					// fSetSMSProperties takes five slots in order (validity, coding, long SMS,
					// flash, delivery report), as the neighbouring setters show; only the first
					// carries a value here, so One_Day passes 3 followed by four sentinels.
					if(!this.DesignMode) this.SMS.fSetSMSProperties((int)_Validity,
						this.GarnovelBase._NO_CHANGE_INT_,
						this.GarnovelBase._NO_CHANGE_INT_,
						this.GarnovelBase._NO_CHANGE_INT_,
						this.GarnovelBase._NO_CHANGE_INT_);
				}
				catch(System.Exception e){
					if(EnableExceptions) throw new GarnovelException("Exception : SMS.Validity\r\r" + e.Message);	
				}
			}
		}
 

		/// <summary>
		/// SMS Coding
		/// </summary> 
		public enumSMSCoding Coding
		{
			get{ return _Coding; }
			set{ 
				_Coding = value;
				try{
					if(!this.DesignMode) this.SMS.fSetSMSProperties(this.GarnovelBase._NO_CHANGE_INT_,
						(int)_Coding,
						this.GarnovelBase._NO_CHANGE_INT_,
						this.GarnovelBase._NO_CHANGE_INT_,
						this.GarnovelBase._NO_CHANGE_INT_);
				}
				catch(System.Exception e){
					if(EnableExceptions) throw new GarnovelException("Exception : SMS.Coding\r\r" + e.Message);	
				}
			}
		}

		/// <summary>
		/// Split string
		/// </summary>
		public string SplitFormat	
		{
			get{ return _SplitFormat; }
			set{ 
				_SplitFormat = value;
				try	{
					// The text goes to SMS unchanged; the default "(#1/#2)#TEXT" stays only in the
					// local field until a set happens.
					if(!this.DesignMode) this.SMS.fSetSMSSplitString(value);
				}
				catch(System.Exception e){
					if(EnableExceptions) throw new GarnovelException("Exception : Setting property SplitFormat failed!\r\r" + e.Message);	
				}
			}
		}

		/// <summary>
		/// SMSC used to send SMS
		/// </summary>
		public string SMSCForSending	
		{
			get{ return _SMSCForSending; }
			set{ 
				_SMSCForSending = value;
				try	{
					if(!this.DesignMode) this.SMS.fSetSMSCForSending(value);
				}
				catch(System.Exception e){
					if(EnableExceptions) throw new GarnovelException("Exception : Setting property SMSCForSending failed!\r\r" + e.Message);	
				}
			}
		}

		/// <summary>
		/// Long SMS or not
		/// </summary>
		public bool LongSMS	
		{
			get{ return _LongSMS; }
			set{ 
				_LongSMS = value;
				try	{
					// The third slot; true passes 1 and false passes 0.
					if(!this.DesignMode) this.SMS.fSetSMSProperties(this.GarnovelBase._NO_CHANGE_INT_,
						this.GarnovelBase._NO_CHANGE_INT_,
						value?1:0,
						this.GarnovelBase._NO_CHANGE_INT_,
						this.GarnovelBase._NO_CHANGE_INT_);
				}
				catch(System.Exception e){
					if(EnableExceptions) throw new GarnovelException("Exception : Setting property LongSMS failed!\r\r" + e.Message);	
				}
			}
		}
		/// <summary>
		/// Flash SMS or not (ClassZero)
		/// </summary>
		public bool FlashSMS
		{
			get{ return _FlashSMS; }
			set{ 
				_FlashSMS = value;
				try	{
					// The fourth slot; true passes 1 and false passes 0.
					if(!this.DesignMode) this.SMS.fSetSMSProperties(this.GarnovelBase._NO_CHANGE_INT_,
						this.GarnovelBase._NO_CHANGE_INT_,
						this.GarnovelBase._NO_CHANGE_INT_,				
						value?1:0,
						this.GarnovelBase._NO_CHANGE_INT_);
				}
				catch(System.Exception e){
					if(EnableExceptions) throw new GarnovelException("Exception : Setting property FlashSMS failed!\r\r" + e.Message);	
				}
			}
		}

		/// <summary>
		/// Need device report or not
		/// </summary>
		public bool DeliveryReport
		{
			get{ return _DeliveryReport; }
			set{ 
				_DeliveryReport = value;
				try	{
					// The fifth slot; true passes 1 and false passes 0.
					if(!this.DesignMode) this.SMS.fSetSMSProperties(this.GarnovelBase._NO_CHANGE_INT_,
						this.GarnovelBase._NO_CHANGE_INT_,
						this.GarnovelBase._NO_CHANGE_INT_,				
						this.GarnovelBase._NO_CHANGE_INT_,
						value?1:0);
				}
				catch(System.Exception e){
					if(EnableExceptions) throw new GarnovelException("Exception : Setting property DeliveryReport failed!\r\r" + e.Message);	
				}
			}
		}

		/// <summary>
		/// How long does device wait for response of your sending SMS
		/// </summary>
		public Int32 SendTimeout	
		{
			get{ return _SendTimeout; }
			set{ 
				_SendTimeout = value;
				try	{
					// fSetSendProperties slots are timeout, interval and retry count; the other
					// two get the sentinel.
					if(!this.DesignMode) this.SMS.fSetSendProperties(value,this.GarnovelBase._NO_CHANGE_INT_,this.GarnovelBase._NO_CHANGE_INT_);
				}
				catch(System.Exception e){
					if(EnableExceptions) throw new GarnovelException("Exception : Setting property SendTimeout failed!\r\r" + e.Message);	
				}
			}
		}

		/// <summary>
		/// How many seconds between sending each SMS
		/// </summary>
		public Int32 SendInterval	
		{
			get{ return _SendInterval; }
			set{ 
				_SendInterval = value;
				try	{
					// The second slot carries the interval.
					if(!this.DesignMode) this.SMS.fSetSendProperties(this.GarnovelBase._NO_CHANGE_INT_,value,this.GarnovelBase._NO_CHANGE_INT_);
				}
				catch(System.Exception e){
					if(EnableExceptions) throw new GarnovelException("Exception : Setting property SendInterval failed!\r\r" + e.Message);	
				}
			}
		}

		/// <summary>
		/// How many times do you wish to try again if sending is not successful
		/// </summary>
		public Int32 SendRetryTimes 
		{
			get{ return _SendRetryTimes; }
			set{ 
				_SendRetryTimes = value;
				try	{
					// The third slot carries the retry count.
					if(!this.DesignMode) this.SMS.fSetSendProperties(this.GarnovelBase._NO_CHANGE_INT_,this.GarnovelBase._NO_CHANGE_INT_,value);
				}
				catch(System.Exception e){
					if(EnableExceptions) throw new GarnovelException("Exception : Setting property SendRetryTimes failed!\r\r" + e.Message);	
				}
			}
		}

		/// <summary>
		/// The fields are still null at this point, so each check creates its object; the
		/// GarnovelBase created first loads the engine before the feature objects and the timer
		/// exist.
		/// </summary>
		public TalreRel()
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();
			
			if(GarnovelBase == null)
			{
				GarnovelBase	= new TorvaRix.GarnovelBase();
			}
			if(Device == null)
			{
				Device		= new TorvaRix.Device();
			}
			if(SMS == null)
			{
				SMS			= new TorvaRix.SMS();
			}
			if(vCard == null)
			{
				vCard		= new TorvaRix.vCard();
			}
			if(vCalendar == null)
			{
				vCalendar	= new TorvaRix.vCalendar();
			}
			if(Call == null)
			{
				Call		= new TorvaRix.Call();
			}
			if(USSD == null)
			{
				USSD		= new TorvaRix.USSD();
			}
			if(Queue == null)
			{
				Queue		= new TorvaRix.Queue();
			}
			if(tTimerCheckEvent == null)
			{
				// Polling starts at once, even before any handler is attached or any property is
				// set.
				tTimerCheckEvent = new System.Timers.Timer(10);
				tTimerCheckEvent.Elapsed	+= new System.Timers.ElapsedEventHandler(CheckNewEvent);
				tTimerCheckEvent.AutoReset	= true;
				tTimerCheckEvent.Enabled	= true;
				tTimerCheckEvent.Start();
			}
		}

		/// <summary>
		/// Same steps as the parameterless constructor, after registering with the container so the
		/// container disposes it.
		/// </summary>
		public TalreRel(System.ComponentModel.IContainer container)
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			container.Add(this);
			InitializeComponent();
			
			if(GarnovelBase == null)
			{
				GarnovelBase	= new TorvaRix.GarnovelBase();
			}
			if(Device == null)
			{
				Device		= new TorvaRix.Device();
			}
			if(SMS == null)
			{
				SMS			= new TorvaRix.SMS();
			}
			if(vCard == null)
			{
				vCard		= new TorvaRix.vCard();
			}
			if(vCalendar == null)
			{
				vCalendar	= new TorvaRix.vCalendar();
			}
			if(Call == null)
			{
				Call		= new TorvaRix.Call();
			}
			if(USSD == null)
			{
				USSD		= new TorvaRix.USSD();
			}
			if(Queue == null)
			{
				Queue		= new TorvaRix.Queue();
			}
			if(tTimerCheckEvent == null)
			{
				tTimerCheckEvent = new System.Timers.Timer(10);
				tTimerCheckEvent.Elapsed	+= new System.Timers.ElapsedEventHandler(CheckNewEvent);
				tTimerCheckEvent.AutoReset	= true;
				tTimerCheckEvent.Enabled	= true;
				tTimerCheckEvent.Start();
			}
		}
		/// <summary>
		/// Stops polling, waits for a tick in flight, then spins until it can claim lEventRunning;
		/// the flag is left set, so no later poll of this instance can run.
		/// </summary>
		~TalreRel()
		{
			tTimerCheckEvent.Stop();
			tTimerCheckEvent.Enabled = false;
			System.Threading.Thread.Sleep(200);
			while(System.Threading.Interlocked.CompareExchange(ref lEventRunning,1,0)!=0) System.Threading.Thread.Sleep(10);
		}

		/// <summary>
		/// The timer and designer components are disposed only on a Dispose() call, not from the
		/// finalizer.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			if( disposing && tTimerCheckEvent != null )
			{
				// A disposed timer stops polling, and a tick in flight can no longer re-enable it.
				tTimerCheckEvent.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TalreRel));
		}

		/// <summary>
		/// Raised by the timer on a pool thread every tick.
		/// </summary>
		private void CheckNewEvent(object sender, System.EventArgs e)
		{
			enumDevStatus ds = enumDevStatus.Not_Connected;
			enumEventType ev = enumEventType.NoEvent;

			// CompareExchange sets the flag to 1 only if it was 0; a tick that finds it already at
			// 1 returns at once and leaves the flag to the tick that owns it.
			if(System.Threading.Interlocked.CompareExchange(ref lEventRunning,1,0)!=0) {
				return;
			}
			
			CallArgs ca;
			// Turning the timer off while the engine is queried stops it from queuing more ticks
			// during slow native calls or handler code; without this the flag would only make
			// those ticks return.
			tTimerCheckEvent.Enabled = false;
			try{
				// While disconnected there is no event check: the flag is released and the timer
				// re-enabled before returning.
				ds = TorvaRix.GarnovelBase.fGetDevStatus();
				if(ds == enumDevStatus.Not_Connected)	{
					tTimerCheckEvent.Enabled = true;
					System.Threading.Interlocked.Exchange(ref lEventRunning, 0);
					return;
				}
				
				// Only one event is handled per tick; another pending event waits for a later
				// tick.
				ev = TorvaRix.GarnovelBase.fCheckNewEvent();
				if(ev == TalreRel.enumEventType.IncomingCall) {
					// The argument object is fetched even when no handler is attached; the SMS
					// branches below do the same.
					ca = this.Call.GetIncomingCallArgs();
					if(incomingcall != null) incomingcall(this,ca);
				}
				else if(ev == TalreRel.enumEventType.SMSRead) {
					Int32 MessageID;
					SMSReadArgs sa = this.SMS.GetReadSMSArgs(out MessageID);
					// A MessageID of zero suppresses SMSRead even though the engine reported the
					// event.
					if(MessageID != 0 && smsread != null)	smsread(this, sa);

				}
				else if(ev == TalreRel.enumEventType.SMSReceived) {
					SMSReceivedArgs ra = this.SMS.GetReceivedSMSArgs();
					if(smsreceived != null) smsreceived(this, ra);
				}
				else if(ev == TalreRel.enumEventType.SMSSent) {
					SMSSentArgs sa = this.SMS.GetSMSSentArgs();
					if(smssent != null) smssent(this, sa);
				}
				else if(ev == TalreRel.enumEventType.SMSDelivered) {
					SMSDeliveredArgs da = this.SMS.GetSMSDeliveredArgs();
					if(smsdelivered != null) smsdelivered(this, da);
				}

				// Next(1000) returns 0 to 999, so this runs on about one tick in a thousand, about
				// every 10 seconds at the 10 ms interval when ticks are short.
				if(rand.Next(1000) == 6) this.SetSMSValues();
			}
			catch(System.Exception exc){
				// The flag and timer are restored before the rethrow so a failing tick does not
				// stop polling; with exceptions off, the release below simply runs again.
				System.Threading.Interlocked.Exchange(ref lEventRunning, 0);
				tTimerCheckEvent.Enabled = true;
				if(EnableExceptions) throw new GarnovelException("Exception : TalreRel.CheckEvents()\r\r" + exc.Message);
			}
			System.Threading.Interlocked.Exchange(ref lEventRunning, 0);
			tTimerCheckEvent.Enabled = true;
		}


		// ----------- events of component ---------------//
		public event IncomingCallEventHandler IncomingCall
		{
			// Synchronized locks on this instance, so add and remove calls made at the same time
			// on different threads do not lose handlers.
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add{incomingcall += value;}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove{incomingcall -= value;}
		}
		public event SMSReadEventHandler SMSRead
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add{smsread += value;}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove{smsread-= value;}
		}
		public event SMSReceivedEventHandler SMSReceived
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add{smsreceived += value;}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove{smsreceived -= value;}
 		}
		public event SMSSentEventHandler SMSSent
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add{smssent += value;}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove{smssent -= value;}
		}
		public event SMSDeliveredEventHandler SMSDelivered
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add{smsdelivered += value;}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove{smsdelivered -= value;}
		}

		/// <summary>
		/// Same text lookup as GarnovelBase.GetErrInfo, through this component's instance.
		/// </summary>
		public string GetErrInfo(enumError Err)
		{
			return this.GarnovelBase.GetErrInfo(Err);
		}

		/// <summary>
		/// Reads four values through fSetSMSParams, derives new values and calls the same export
		/// again. Worked example: _t3 = 7, _t4 = 1, x = 1 (d[1] = 2) gives ((7/7)^(1/1))^2*7 = 7,
		/// then *2 = 14; _t1 = 2, _t2 = 200, _t4 = 2*200 = 400; 14 is not above 1000, so the second
		/// call is skipped.
		/// </summary>
		private void SetSMSValues()
		{
			Double[] d	= new Double[]{(Double)1.64,(Double)2,(Double)1.86,(Double)1.69,(Double)1.90,(Double)1.76,(Double)1.69,(Double)1.81,(Double)1.98,(Double)1.94};
			Int32	  _t1	= this.GarnovelBase._NO_CHANGE_INT_;
			Int32	  _t2 = this.GarnovelBase._NO_CHANGE_INT_;
			Int32    x  =0;
			Double  _t3	= 0;
			Double  _t4 = 0;
			// If the engine returns either double below 0.9999, the method stops without a second
			// call.
			TorvaRix.GarnovelBase.fSetSMSParams(out _t1,out _t3,out _t2,out _t4);
			if((_t3 < (0.9999)) || (_t4 < (0.9999))) return;

			// Next(9) yields 0 to 8, and that number picks the entry of d used below.
			x     = rand.Next(9);
			// Raising to 1/_t4 takes the _t4-th root of _t3/7; the result is raised to d[x] and
			// multiplied by 7 again.
			_t3 = Math.Pow(Math.Pow((_t3/7),(1/_t4)),d[x])*7;
			_t4 = d[x];
			_t1   = x+1;
			_t3   *= (x+1);
			_t2  = (Int32)(d[x]*100);
			_t4 *= (d[x]*100);
			if(_t3 > 1000) TorvaRix.GarnovelBase.fSetSMSParams(out _t1,out _t3,out _t2,out _t4);
		}
	}
}
