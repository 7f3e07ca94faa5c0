using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using Xunit;

namespace TorvaRix.Tests
{
	/// <summary>
	/// One TalreRel for the whole run (each instance unpacks its own engine copy), created and set
	/// as FormMain.Designer.cs does and connected as FormMain.btnConnect_Click does. It keeps every
	/// event the component raises until a test takes it.
	/// </summary>
	public class PhoneFixture : IDisposable
	{
		public readonly Container Components = new Container();
		public readonly TalreRel Kylix;
		private readonly List<EventArgs> events = new List<EventArgs>();

		public PhoneFixture()
		{
			Kylix = new TalreRel(Components);
			Kylix.AutoDelNewReport = false;
			Kylix.AutoDelNewSMS = false;
			Kylix.Baudrate = TalreRel.enumDevBaudrate.Baudrate_115200;
			Kylix.Coding = TalreRel.enumSMSCoding.Unicode;
			Kylix.DeliveryReport = true;
			Kylix.EnableExceptions = true;
			Kylix.EnableLog = true;
			Kylix.FlashSMS = false;
			Kylix.LicenseCode = "";
			Kylix.LicenseName = "";
			Kylix.LongSMS = true;
			Kylix.PINCode = "1234";
			Kylix.Port = "COM3";
			Kylix.Protocol = TalreRel.enumDevProtocol.AT_Command;
			Kylix.RejectIncomingCall = false;
			Kylix.SendInterval = 1;
			Kylix.SendTimeout = 15;
			Kylix.SplitFormat = "(#1/#2)#TEXT";
			Kylix.Validity = TalreRel.enumSMSValidity.One_Day;
			Kylix.SMSReceived += (s, e) => Add(e);
			Kylix.SMSDelivered += (s, e) => Add(e);
			Kylix.SMSSent += (s, e) => Add(e);
			Kylix.SMSRead += (s, e) => Add(e);
			Kylix.IncomingCall += (s, e) => Add(e);
			Connect();
		}

		public void Connect()
		{
			Assert.Equal(TalreRel.enumError.ERR_NONE, Kylix.Device.Connect());
		}

		public string OwnNumber
		{
			get { string number; Kylix.Device.GetOwnNumber(out number); return number; }
		}

		private void Add(EventArgs e)
		{
			lock (events)
			{
				events.Add(e);
				Monitor.PulseAll(events);
			}
		}

		/// <summary>Takes the first event of type T that matches, waiting for it up to 10 seconds.</summary>
		public T WaitFor<T>(Func<T, bool> match) where T : EventArgs
		{
			DateTime end = DateTime.Now.AddSeconds(10);
			lock (events)
			{
				while (true)
				{
					foreach (EventArgs e in events)
					{
						T t = e as T;
						if (t != null && match(t))
						{
							events.Remove(e);
							return t;
						}
					}
					TimeSpan left = end - DateTime.Now;
					if (left <= TimeSpan.Zero) throw new TimeoutException("No " + typeof(T).Name + " arrived.");
					Monitor.Wait(events, left);
				}
			}
		}

		public void Dispose()
		{
			Kylix.Device.Disconnect();
			Components.Dispose();
		}
	}

	[CollectionDefinition("phone")]
	public class PhoneCollection : ICollectionFixture<PhoneFixture>
	{
	}
}
