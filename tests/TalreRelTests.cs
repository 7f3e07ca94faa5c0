/*
 * Drives one TalreRel component, supplied by PhoneFixture through the "phone" collection, against
 * a connected phone, and checks each feature by its return code and by the event it raises
 * afterwards. The fixture's WaitFor takes an event-argument type and a predicate and returns the
 * matching event's arguments, which is how a send is tied to its report or receipt. Tests that
 * change shared settings (own number, port, protocol, exceptions, queue state) put them back
 * before ending, so later tests still find a ready device. The two AppDomain tests build and tear
 * down components of their own instead.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using Xunit;
using E = TorvaRix.TalreRel.enumError;

namespace TorvaRix.Tests
{
	/// <summary>
	/// One test for each thing TalreRel does as the demo uses it, then the branches and error paths
	/// those rest on. The tests share one connected component and run one at a time.
	/// </summary>
	[Collection("phone")]
	public class TalreRelTests
	{
		private readonly PhoneFixture phone;
		/// <summary>
		/// Taken from the fixture, so every test here acts on the same connection and state.
		/// </summary>
		private readonly TalreRel kylix;

		public TalreRelTests(PhoneFixture phone)
		{
			this.phone = phone;
			this.kylix = phone.Kylix;
		}

		[Fact]
		public void ConnectAndDeviceInformation()
		{
			string port, desc, model, imei, own;
			TalreRel.enumDevProtocol protocol;
			// For argument 3 the port must come back as COM3; port and desc are then joined with a
			// space to form the DetectDevice argument.
			Assert.Equal(E.ERR_NONE, kylix.Device.SearchComPort(3, out port, out desc, true));
			Assert.Equal("COM3", port);
			// With search level OwnNumber, DetectDevice also fills own, which must match the
			// fixture's number.
			Assert.Equal(E.ERR_NONE, kylix.Device.DetectDevice(port + " " + desc, out model, out imei, out own, out protocol, TalreRel.enumSearchLevel.OwnNumber));
			Assert.Equal(TalreRel.enumDevProtocol.AT_Command, protocol);
			Assert.Equal(TalreRel.enumDevStatus.Ready, kylix.Device.GetDevStatus());
			Assert.Equal(model, kylix.Device.Model);
			Assert.Equal(imei, kylix.Device.IMEI);
			Assert.Equal(phone.OwnNumber, own);
			Assert.NotEmpty(kylix.Device.Manufacturer);
			Assert.NotEmpty(kylix.Device.IMSI);
			Assert.NotEmpty(kylix.Device.Firmware);
			Assert.NotEmpty(kylix.Device.VersionInfo);
			string network, reply;
			int battery, signal;
			Assert.Equal(E.ERR_NONE, kylix.Device.GetNetworkInfo(out network));
			Assert.NotEmpty(network);
			Assert.Equal(E.ERR_NONE, kylix.Device.GetBatteryLevel(out battery));
			Assert.Equal(E.ERR_NONE, kylix.Device.GetSignalLevle(out signal));
			Assert.InRange(battery, 1, 100);
			Assert.InRange(signal, 1, 100);
			Assert.Equal(E.ERR_NONE, kylix.Device.Command("AT+CGSN", out reply, 5));
			// The raw AT reply is the IMEI, then CRLF, then OK.
			Assert.Equal(imei + "\r\nOK", reply);
			// GetErrInfo must give text for a code even when that error hasn't happened.
			Assert.NotEmpty(kylix.GetErrInfo(E.ERR_OPEN_PORT));
		}

		[Fact]
		public void Clock()
		{
			DateTime time;
			Assert.Equal(E.ERR_NONE, kylix.Device.SetTime(new DateTime(2021, 3, 5, 9, 7, 3)));
			Assert.Equal(E.ERR_NONE, kylix.Device.GetTime(out time));
			// The read-back clock may run up to three seconds past the set time, allowing for the
			// set and get round trip.
			Assert.InRange(time, new DateTime(2021, 3, 5, 9, 7, 3), new DateTime(2021, 3, 5, 9, 7, 6));
			Assert.Equal(E.ERR_NONE, kylix.Device.SyncTimeWithPC());
			Assert.Equal(E.ERR_NONE, kylix.Device.GetTime(out time));
			// After syncing with the PC, device time must fall between three seconds before and
			// one second after now.
			Assert.InRange(time, DateTime.Now.AddSeconds(-3), DateTime.Now.AddSeconds(1));
		}

		[Fact]
		public void SMSCAndOwnNumber()
		{
			string own = phone.OwnNumber, number;
			Assert.Equal(E.ERR_NONE, kylix.Device.SetSMSCNumber("+15550177"));
			Assert.Equal(E.ERR_NONE, kylix.Device.GetSMSCNumber(out number));
			Assert.Equal("+15550177", number);
			Assert.Equal(E.ERR_NONE, kylix.Device.SetOwnNumber("+15550166"));
			// Setting the own number on the device must show through the fixture's OwnNumber.
			Assert.Equal("+15550166", phone.OwnNumber);
			// Restored so later tests that send to themselves still reach this phone.
			kylix.Device.SetOwnNumber(own);
		}

		[Fact]
		public void SMSCounter()
		{
			int sent, reference;
			DateTime reset = new DateTime(2024, 6, 1, 8, 30, 0), time;
			// The counter is reset to 5; a 200-character GSM text needs two concatenated parts of
			// up to 153 characters, so it must read 5 + 2 = 7, with the reset time unchanged.
			Assert.Equal(E.ERR_NONE, kylix.Device.ResetSIMSent(5, reset));
			Assert.Equal(E.ERR_NONE, kylix.SMS.SendSMS("5550001", new string('x', 200), out reference));
			Assert.Equal(E.ERR_NONE, kylix.Device.GetSIMSent(out sent, out time));
			Assert.Equal(7, sent);
			Assert.Equal(reset, time);
		}

		[Fact]
		public void CountingAText()
		{
			int count, left;
			TalreRel.enumSMSCoding coding;
			// 161 GSM characters exceed one 160-character message, so two parts of 153 carry 306,
			// and 306 - 161 = 145 remain.
			Assert.Equal(E.ERR_NONE, kylix.SMS.CountSMSText(new string('a', 161), out count, out left, out coding));
			Assert.Equal(new object[] { 2, 145, TalreRel.enumSMSCoding.GSM }, new object[] { count, left, coding });
			// Characters outside the GSM alphabet force Unicode, where one message holds 70, so 3
			// characters leave 67.
			Assert.Equal(E.ERR_NONE, kylix.SMS.CountSMSText("王小明", out count, out left, out coding));
			Assert.Equal(new object[] { 1, 67, TalreRel.enumSMSCoding.Unicode }, new object[] { count, left, coding });
		}

		[Fact]
		public void SendingAnSMSWithDeliveryReportAndReceipt()
		{
			int reference;
			string own = phone.OwnNumber;
			// Sending to the phone's own number yields both a delivery report, matched by
			// reference ID, and an incoming message, matched by text.
			Assert.Equal(E.ERR_NONE, kylix.SMS.SendSMS(own, "Hello me", out reference));
			SMSDeliveredArgs report = phone.WaitFor<SMSDeliveredArgs>(d => d.ReferenceID == reference);
			Assert.Equal(TalreRel.enumSMSDelivery.Delivered, report.Delivered);
			Assert.Equal(own, report.Number);
			SMSReceivedArgs received = phone.WaitFor<SMSReceivedArgs>(r => r.Text == "Hello me");
			Assert.Equal(own, received.Number);
			Assert.Equal("Inbox", received.FolderName);
			Assert.Equal(TalreRel.enumSMSStatus.Unread, received.Status);
		}

		[Fact]
		public void QueuedSendRaisesSMSSent()
		{
			int uid;
			// A queued send returns a unique ID at once; the reference ID arrives only with the
			// SMSSent event, where it must be non-zero.
			Assert.Equal(E.ERR_NONE, kylix.SMS.SendSMSToQueue("5550002", "queued", TalreRel.enumSMSPriority.Normal, out uid));
			SMSSentArgs sent = phone.WaitFor<SMSSentArgs>(s => s.UniqueID == uid);
			Assert.Equal(E.ERR_NONE, sent.ErrorCode);
			Assert.Equal("5550002", sent.Number);
			Assert.NotEqual(0, sent.ReferenceID);
		}

		[Fact]
		public void WAPPushAndSmartSMS()
		{
			int reference;
			string own = phone.OwnNumber;
			Assert.Equal(E.ERR_NONE, kylix.SMS.SendWAPPush(own, "News", "http://wap.example/news", out reference));
			// The WAP push arrives as a message that starts with the title and contains the URL.
			Assert.Contains("http://wap.example/news", phone.WaitFor<SMSReceivedArgs>(r => r.Text.StartsWith("News")).Text);
			Assert.Equal(E.ERR_NONE, kylix.SMS.SendSmartSMS(own, "smart data", 9204, out reference));
			phone.WaitFor<SMSReceivedArgs>(r => r.Text == "smart data");
		}

		[Fact]
		public void Folders()
		{
			string name;
			int memory, used, size;
			string[] names = { "Inbox", "Sent", "Drafts", "Outbox" };
			// Folder indexes start at 1 while SMSFolders starts at 0, hence i - 1; each call must
			// also fill the matching SMSFolders entry, and the test bounds used by memory.
			for (int i = 1; i <= 4; i++)
			{
				Assert.Equal(E.ERR_NONE, kylix.SMS.GetSMSFolders(i, out name, out memory, out used, out size));
				Assert.Equal(names[i - 1], name);
				Assert.Equal(names[i - 1], kylix.SMS.SMSFolders[i - 1].FolderName);
				Assert.Equal(memory, kylix.SMS.SMSFolders[i - 1].MemID);
				Assert.InRange(used, 0, memory);
			}
		}

		[Fact]
		public void ReadingAFolderThroughSMSRead()
		{
			int reference;
			// The GUID makes the text unique, so older inbox messages can't satisfy the waits
			// below.
			string text = "read me " + Guid.NewGuid();
			Assert.Equal(E.ERR_NONE, kylix.SMS.SendSMS(phone.OwnNumber, text, out reference));
			phone.WaitFor<SMSReceivedArgs>(r => r.Text == text);
			// ReadAllSMS reports each message of the folder through SMSRead events rather than
			// through its return value.
			Assert.Equal(E.ERR_NONE, kylix.SMS.ReadAllSMS(1));
			SMSReadArgs mine = phone.WaitFor<SMSReadArgs>(r => r.Text == text);
			Assert.Equal(TalreRel.enumSMSStatus.Unread, mine.Status);
			Assert.Equal("Inbox", mine.FolderName);
			Assert.InRange(mine.SMSRead, 1, mine.SMSTotal);
			// The first read marks the message read, so a second pass must report it as Read.
			Assert.Equal(E.ERR_NONE, kylix.SMS.ReadAllSMS(1));
			Assert.Equal(TalreRel.enumSMSStatus.Read, phone.WaitFor<SMSReadArgs>(r => r.Text == text).Status);
			Assert.Equal(E.ERR_NONE, kylix.SMS.ReadAllSMS(3));
			// Folder 3 is expected empty, which shows as an event with SMSTotal 0.
			phone.WaitFor<SMSReadArgs>(r => r.SMSTotal == 0);
		}

		[Fact]
		public void Deleting()
		{
			int reference, memory, used, size;
			string name;
			Assert.Equal(E.ERR_NONE, kylix.SMS.SendSMS("5550003", "to delete", out reference));
			kylix.SMS.GetSMSFolders(2, out name, out memory, out used, out size);
			Assert.NotEqual(0, used);
			// DeleteSMS is given folder 2, 1 and the folder's memory ID, after which the folder's
			// used count must be 0.
			Assert.Equal(E.ERR_NONE, kylix.SMS.DeleteSMS(2, 1, memory));
			kylix.SMS.GetSMSFolders(2, out name, out memory, out used, out size);
			Assert.Equal(0, used);
		}

		[Fact]
		public void SendingAvCard()
		{
			int reference;
			// Cleared first because the shared vCard keeps fields set by other tests.
			kylix.vCard.Clear();
			kylix.vCard.FirstName = "John";
			kylix.vCard.LastName = "Smith";
			kylix.vCard.Mobile = "55500002";
			kylix.vCard.City = "LA";
			Assert.Equal(E.ERR_NONE, kylix.vCard.Send(phone.OwnNumber, out reference));
			string card = phone.WaitFor<SMSReceivedArgs>(r => r.Text.Contains("FN:John Smith")).Text;
			Assert.StartsWith("BEGIN:VCARD\r\nVERSION:2.1\r\nN:Smith;John\r\n", card);
			Assert.Contains("TEL;CELL:55500002\r\n", card);
			// ADR has seven fields and only the city, the fourth, is set, so the rest stay empty
			// between semicolons.
			Assert.Contains("ADR:;;;LA;;;\r\n", card);

			// One temp file is reused: a valid card sends, plain text fails as ERR_FILE_FORMAT,
			// and once the file is deleted the path gives ERR_FILE_NOT_EXIST.
			string file = Path.GetTempFileName();
			File.WriteAllText(file, "BEGIN:VCARD\r\nVERSION:2.1\r\nN:Doe;Jane\r\nEND:VCARD\r\n");
			Assert.Equal(E.ERR_NONE, kylix.vCard.SendFile(phone.OwnNumber, file, out reference));
			phone.WaitFor<SMSReceivedArgs>(r => r.Text.Contains("N:Doe;Jane"));
			File.WriteAllText(file, "plain text");
			Assert.Equal(E.ERR_FILE_FORMAT, kylix.vCard.SendFile(phone.OwnNumber, file, out reference));
			File.Delete(file);
			Assert.Equal(E.ERR_FILE_NOT_EXIST, kylix.vCard.SendFile(phone.OwnNumber, file, out reference));
		}

		[Fact]
		public void SendingAvCalendar()
		{
			int reference;
			kylix.vCalendar.Clear();
			kylix.vCalendar.Summary = "Company meeting";
			kylix.vCalendar.Location = "Room #512";
			kylix.vCalendar.StartTime = new DateTime(2021, 3, 5, 9, 7, 3);
			kylix.vCalendar.EndTime = new DateTime(2021, 3, 5, 10, 0, 0);
			kylix.vCalendar.EnableAlarm = false;
			Assert.Equal(E.ERR_NONE, kylix.vCalendar.Send(phone.OwnNumber, out reference));
			string calendar = phone.WaitFor<SMSReceivedArgs>(r => r.Text.Contains("SUMMARY:Company meeting")).Text;
			Assert.StartsWith("BEGIN:VCALENDAR\r\nVERSION:1.0\r\nBEGIN:VEVENT\r\nCATEGORIES:MEETING\r\n", calendar);
			// Times are written as yyyyMMddTHHmmss with no zone suffix.
			Assert.Contains("LOCATION:Room #512\r\nDTSTART:20210305T090703\r\nDTEND:20210305T100000\r\nEND:VEVENT", calendar);
			kylix.vCalendar.Summary = "";
			// An empty summary is rejected before anything is sent.
			Assert.Equal(E.ERR_VCAL_SUMMARY_EMPTY, kylix.vCalendar.Send(phone.OwnNumber, out reference));
		}

		[Fact]
		public void USSDDialogue()
		{
			string reply;
			bool replyRequired;
			// SendUSSD returns the network's text and whether a reply is expected; ReplyUSSD
			// continues the session until replyRequired turns false.
			Assert.Equal(E.ERR_NONE, kylix.USSD.SendUSSD("*125#", out reply, out replyRequired, 30));
			Assert.True(replyRequired);
			Assert.Contains("*125#", reply);
			Assert.Equal(E.ERR_NONE, kylix.USSD.ReplyUSSD("2", out reply, out replyRequired, 15));
			Assert.False(replyRequired);
			Assert.Contains("2", reply);
			Assert.Equal(E.ERR_NONE, kylix.USSD.ReleaseUSSD());
			// After release, text that isn't a USSD code is rejected as an invalid parameter.
			Assert.Equal(E.ERR_INVALID_PARAMETER, kylix.USSD.SendUSSD("balance", out reply, out replyRequired, 30));
		}

		[Fact]
		public void CallWithIncomingCall()
		{
			string own = phone.OwnNumber;
			// Dialing its own number makes the phone see its own incoming call, raising CallArgs
			// with the caller's number.
			Assert.Equal(E.ERR_NONE, kylix.Call.DialCall(own, 30));
			CallArgs call = phone.WaitFor<CallArgs>(c => true);
			Assert.Equal(own, call.CallNumber);
			Assert.False(call.HasRejected);
			Assert.Equal(E.ERR_NONE, kylix.Call.AnswerCall());
			Assert.Equal(E.ERR_NONE, kylix.Call.SendDTMF("12#"));
			// x is not a DTMF symbol, so the string is refused.
			Assert.Equal(E.ERR_INVALID_PARAMETER, kylix.Call.SendDTMF("12x"));
			Assert.Equal(E.ERR_NONE, kylix.Call.EndCall());
			// After EndCall no call is up, so tones fail with ERR_NO_CARRIER.
			Assert.Equal(E.ERR_NO_CARRIER, kylix.Call.SendDTMF("1"));

			// The flag is set back to false straight after dialing, before the wait, yet the call
			// event must still report HasRejected.
			kylix.RejectIncomingCall = true;
			Assert.Equal(E.ERR_NONE, kylix.Call.DialCall(own, 30));
			kylix.RejectIncomingCall = false;
			Assert.True(phone.WaitFor<CallArgs>(c => true).HasRejected);
			Assert.Equal(E.ERR_INVALID_PARAMETER, kylix.Call.DialCall("", 30));
		}

		[Fact]
		public void QueueClass()
		{
			int first, second;
			// Pausing keeps entries from going out, so both stay counted; SyncIDWithDB(500) makes
			// the next unique ID 500.
			Assert.Equal(E.ERR_NONE, kylix.Queue.Pause());
			Assert.False(kylix.Queue.IsRunning());
			Assert.Equal(E.ERR_NONE, kylix.Queue.SyncIDWithDB(500));
			Assert.Equal(E.ERR_NONE, kylix.SMS.SendSMSToQueue("5550004", "one", TalreRel.enumSMSPriority.Normal, out first));
			kylix.vCard.FirstName = "Queued";
			Assert.Equal(E.ERR_NONE, kylix.vCard.SendToQueue("5550004", TalreRel.enumSMSPriority.Low, out second));
			Assert.Equal(500, first);
			Assert.Equal(2, kylix.Queue.UnsentCount);
			// FreeCount is QueueSize less the unsent entries.
			Assert.Equal(kylix.Queue.QueueSize - 2, kylix.Queue.FreeCount);
			Assert.Equal(E.ERR_NONE, kylix.Queue.RemoveID(first));
			// Removing the same ID a second time gives ERR_INVALID_INDEX.
			Assert.Equal(E.ERR_INVALID_INDEX, kylix.Queue.RemoveID(first));
			Assert.Equal(1, kylix.Queue.UnsentCount);
			Assert.Equal(E.ERR_NONE, kylix.Queue.Resume());
			Assert.True(kylix.Queue.IsRunning());
			// After Resume only the vCard entry remains, and its SMSSent event shows it went out.
			phone.WaitFor<SMSSentArgs>(s => s.UniqueID == second);
			Assert.Equal(E.ERR_NONE, kylix.Queue.Pause());
			kylix.SMS.SendSMSToQueue("5550004", "two", TalreRel.enumSMSPriority.Normal, out first);
			// Clear drops the entry queued while paused; the queue is resumed afterwards so other
			// tests find it running.
			Assert.Equal(E.ERR_NONE, kylix.Queue.Clear());
			Assert.Equal(0, kylix.Queue.UnsentCount);
			kylix.Queue.Resume();
		}

		[Fact]
		public void ConnectionErrors()
		{
			kylix.Port = "COM9";
			// COM9 can't be opened at all; COM3 with the Nokia FBus protocol opens, but the phone
			// doesn't answer.
			Assert.Equal(E.ERR_OPEN_PORT, kylix.Device.Connect());
			kylix.Port = "COM3";
			kylix.Protocol = TalreRel.enumDevProtocol.Nokia_FBus;
			Assert.Equal(E.ERR_DEV_NOT_RESPOND, kylix.Device.Connect());
			kylix.Protocol = TalreRel.enumDevProtocol.AT_Command;

			Assert.Equal(E.ERR_NONE, kylix.Device.Disconnect());
			try
			{
				int reference, sent;
				DateTime reset;
				// While disconnected with EnableExceptions on, property reads and calls throw
				// GarnovelException instead of returning codes; turning exceptions off makes the
				// same failure return ERR_DEV_NOT_CONNECTED.
				Assert.Equal(TalreRel.enumDevStatus.Not_Connected, kylix.Device.GetDevStatus());
				Assert.Throws<GarnovelException>(() => kylix.Device.Model);
				Assert.Throws<GarnovelException>(() => kylix.SMS.SendSMS("5550005", "x", out reference));
				kylix.EnableExceptions = false;
				// A failed counter read gives the fixed fallback reset time.
				Assert.Equal(E.ERR_DEV_NOT_CONNECTED, kylix.Device.GetSIMSent(out sent, out reset));
				Assert.Equal(new DateTime(2010, 1, 1), reset);
			}
			finally
			{
				// Restores exceptions and reconnects through the fixture even when an assertion
				// fails, so later tests aren't left disconnected.
				kylix.EnableExceptions = true;
				phone.Connect();
			}
		}

		[Fact]
		public void SendAndFolderErrors()
		{
			int reference;
			string name;
			int memory, used, size;
			// Empty numbers, and a comma-separated list with an entry containing letters, are
			// rejected as ERR_SMSC_OR_DEST_NUM for both direct and queued sends.
			Assert.Equal(E.ERR_SMSC_OR_DEST_NUM, kylix.SMS.SendSMS("", "x", out reference));
			Assert.Equal(E.ERR_SMSC_OR_DEST_NUM, kylix.SMS.SendSMS("5550006,12ab", "x", out reference));
			Assert.Equal(E.ERR_SMSC_OR_DEST_NUM, kylix.SMS.SendSMSToQueue("", "x", TalreRel.enumSMSPriority.Normal, out reference));
			// The demo reads ERR_INVALID_INDEX as the end of the folder list.
			Assert.Equal(E.ERR_INVALID_INDEX, kylix.SMS.GetSMSFolders(5, out name, out memory, out used, out size));
			// For these arguments, both 0 and 6 are rejected as invalid indexes.
			Assert.Equal(E.ERR_INVALID_INDEX, kylix.SMS.DeleteSMS(1, 0, 5));
			Assert.Equal(E.ERR_INVALID_INDEX, kylix.SMS.DeleteSMS(1, 6, 5));
			kylix.vCard.Clear();
			// A cleared vCard has no name, so Send refuses it.
			Assert.Equal(E.ERR_VCARD_NAME_EMPTY, kylix.vCard.Send("5550006", out reference));
		}

		/// <summary>
		/// Runs job in an AppDomain of its own, whose statics and engine copy are its own, so a
		/// component can be created and ended there without touching the shared one, and returns
		/// what the job counted as received.
		/// </summary>
		private static object ReceivedInOwnDomain(CrossAppDomainDelegate job)
		{
			// The new domain copies this domain's setup so it loads the same assemblies.
			AppDomain domain = AppDomain.CreateDomain("own", null, AppDomain.CurrentDomain.SetupInformation);
			try
			{
				domain.DoCallBack(job);
				// The job leaves its result in the domain data slot "received", read here before
				// Unload discards the domain.
				return domain.GetData("received");
			}
			finally
			{
				// Runs even when the job throws, so no domain outlives the test.
				AppDomain.Unload(domain);
			}
		}

		[Fact]
		public void DisposingStopsEventPolling()
		{
			// Expects one message counted before Dispose and still one after, so nothing arrives
			// once disposed.
			Assert.Equal("1 1", ReceivedInOwnDomain(ReceiveOnceThenDispose));
		}

		private static void ReceiveOnceThenDispose()
		{
			int received = 0, reference;
			string own;
			TalreRel kylix = new TalreRel();
			kylix.Port = "COM3";
			kylix.SMSReceived += (s, e) => received++;
			kylix.Device.Connect();
			kylix.Device.GetOwnNumber(out own);
			kylix.SMS.SendSMS(own, "before dispose", out reference);
			// Polls up to 100 times at 50 ms, about five seconds, stopping at the first receipt.
			for (int i = 0; i < 100 && received == 0; i++) Thread.Sleep(50);
			// Captured before Dispose so the result can compare it with any later arrivals.
			string before = received.ToString();
			kylix.Dispose();
			// Sent after Dispose, with a second's wait for any event it could still raise.
			kylix.SMS.SendSMS(own, "after dispose", out reference);
			Thread.Sleep(1000);
			AppDomain.CurrentDomain.SetData("received", before + " " + received);
		}

		[Fact]
		public void FinalizingOneComponentLeavesAnotherPolling()
		{
			// Expects the survivor to count exactly one message after the other component was
			// finalized.
			Assert.Equal(1, ReceivedInOwnDomain(FinalizeOneThenReceiveOnAnother));
		}

		private static void FinalizeOneThenReceiveOnAnother()
		{
			int received = 0, reference;
			string own;
			TalreRel finalized = new TalreRel(), kylix = new TalreRel();
			// Finalize is protected, so it is invoked through reflection; SuppressFinalize keeps
			// the GC from running it a second time.
			typeof(TalreRel).GetMethod("Finalize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(finalized, null);
			GC.SuppressFinalize(finalized);
			kylix.Port = "COM3";
			kylix.SMSReceived += (s, e) => received++;
			kylix.Device.Connect();
			kylix.Device.GetOwnNumber(out own);
			kylix.SMS.SendSMS(own, "after another's finalizer", out reference);
			for (int i = 0; i < 100 && received == 0; i++) Thread.Sleep(50);
			kylix.Dispose();
			AppDomain.CurrentDomain.SetData("received", received);
		}
	}
}
