/*
 * Drives a serial phone or modem through the objKylix component from one dialog form. It covers
 * finding ports, connecting, showing device details, sending SMS, WAP push, smart SMS, vCard and
 * vCalendar data, reading and deleting stored messages, voice calls, DTMF and USSD. Button
 * handlers copy the current box and check-box values into objKylix, call it, and report a
 * non-ERR_NONE enumError through GetErrInfo. Reading a folder completes through events: objKylix
 * raises SMSRead, SMSSent, SMSDelivered, SMSReceived and IncomingCall, and their handlers hop to
 * the UI thread with Invoke before touching controls. kmReadingMsg and the Enabled state of the
 * operation buttons are the state shared between a read request and its SMSRead events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using TorvaRix;
using KylixSMS = TorvaRix.TalreRel;
using KylixMsg = TorvaRix.GarnovelMsg;
using KylixException = TorvaRix.GarnovelException;

namespace KylixSMSDemo
{
	public partial class FormMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// The control fields from here down are assigned in InitializeComponent. The exceptions
		/// are m_tip15s and m_tip30s, which SetAllToolTip creates during Load, so those two are
		/// null until the form has loaded.
		/// </summary>
		private System.Windows.Forms.TextBox txtManufacture;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TextBox txtModel;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.TextBox txtNetwork;
		private System.Windows.Forms.TextBox txtIMEI;
		private System.Windows.Forms.TextBox txtSignal;
		private System.Windows.Forms.GroupBox grpDevice;
		private System.Windows.Forms.TextBox txtBattery;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.TextBox txtFirmware;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.TextBox txtTime;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Button btnSetSMSC;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label lblSMSCoding;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.ColumnHeader Loc;
		private System.Windows.Forms.ColumnHeader Time;
		private System.Windows.Forms.ColumnHeader Status;
		private System.Windows.Forms.ColumnHeader Folder;
		private System.Windows.Forms.ColumnHeader LongInfo;
		private System.Windows.Forms.ColumnHeader Message;
		private System.Windows.Forms.Button btnDisconnect;
		private System.Windows.Forms.ColumnHeader Number;
		private System.Windows.Forms.TextBox txtSMSCNumber;
		private System.Windows.Forms.ComboBox cmbSMSFolders;
		private System.Windows.Forms.Button btnReadFolderSMS;
		private System.Windows.Forms.GroupBox grpUSSD;
		private System.Windows.Forms.TextBox txtUSSD;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Button btnSendUSSD;
		private System.Windows.Forms.TextBox txtWAPURL;
		private System.Windows.Forms.CheckBox cbWAPPush;
		private System.Windows.Forms.GroupBox grpConnection;
        private System.Windows.Forms.Button btnConnect;
		private System.Windows.Forms.ComboBox cmbProtocol;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox cmbPort;
		private System.Windows.Forms.TextBox txtPINCode;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Button btnDeleteSMS;
		private System.Windows.Forms.CheckBox cbIsLongSMS;
		private System.Windows.Forms.Button btnSendSMS;
        private System.Windows.Forms.TextBox txtSMSText;
		private System.Windows.Forms.TextBox txtSMSRecipients;
		private System.Windows.Forms.CheckBox cbIsFlashSMS;
		private System.Windows.Forms.CheckBox cbRequestReport;
		private System.Windows.Forms.CheckBox cbAutoDelNewSMS;
		private System.Windows.Forms.CheckBox cbAutoDelNewReport;
		private System.Windows.Forms.GroupBox grpSMS;
        private System.Windows.Forms.TextBox txtSIMResetTime;
        private System.Windows.Forms.TextBox txtSIMSent;
        private System.Windows.Forms.Label label21;
		private System.Windows.Forms.TextBox txtOwnNumber;
		private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Button btnGetSMSFolders;
		private System.Windows.Forms.Button btnSendSMSToQueue;
		private System.Windows.Forms.GroupBox grpvCard;
		private System.Windows.Forms.Button btnSendvCardFile;
		private System.Windows.Forms.TextBox txtvCardRecipients;
		private System.Windows.Forms.TextBox txtCity;
		private System.Windows.Forms.TextBox txtStreet;
		private System.Windows.Forms.TextBox txtJobTitle;
		private System.Windows.Forms.TextBox txtCompany;
		private System.Windows.Forms.TextBox txtURL;
		private System.Windows.Forms.TextBox txtEmail;
		private System.Windows.Forms.TextBox txtMobile;
		private System.Windows.Forms.TextBox txtPhone;
		private System.Windows.Forms.TextBox txtLastName;
		private System.Windows.Forms.TextBox txtFirstName;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Button btnSendvCard;
        private System.Windows.Forms.Button btnSendvCardToQueue;
		private System.Windows.Forms.GroupBox grpvCalendar;
		private System.Windows.Forms.Button btnSendvCalFile;
		private System.Windows.Forms.Button btnSendvCalToQueue;
		private System.Windows.Forms.Button btnSendvCal;
		private System.Windows.Forms.TextBox txtvCalEndTime;
		private System.Windows.Forms.TextBox txtvCalRecipients;
		private System.Windows.Forms.TextBox txtvCalLoaction;
		private System.Windows.Forms.TextBox txtvCalSummary;
		private System.Windows.Forms.TextBox txtvCalStartTime;
		private System.Windows.Forms.TextBox txtvCalAlarmTime;
		private System.Windows.Forms.CheckBox cbEnableAlarm;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.TextBox txtState;
		private System.Windows.Forms.ComboBox cmbBaudrate;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.TextBox txtIMSI;
		private System.Windows.Forms.TextBox txtURLBiz;
		private System.Windows.Forms.TextBox txtEmailBiz;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.ComboBox cmbSendRetryTimes;
		private System.Windows.Forms.ComboBox cmbSendInterval;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Button btnSearchDevices;
		/// <summary>
		/// Neither dialog is configured by the designer. The Send File handlers set the start
		/// folder, filter and filter index each time just before ShowDialog.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog opfvCard;
		private System.Windows.Forms.OpenFileDialog opfvCalendar;
		private System.Windows.Forms.GroupBox grpVoice;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtCallNumber;
		private System.Windows.Forms.TextBox txtDTMF;
		private System.Windows.Forms.Button btnEndCall;
		private System.Windows.Forms.Button btnDialCall;
		private System.Windows.Forms.CheckBox cbRejectIncomingCall;
		private System.Windows.Forms.Button btnSendDTMF;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.TextBox txtSmartSMSPort;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button btnSendSmartSMS;
		private System.Windows.Forms.ToolTip m_tip15s;
        private System.Windows.Forms.ToolTip m_tip30s;

		/// <summary>
		/// Created in InitializeComponent with this.components passed to its constructor. Its five
		/// events are wired there to the objKylix_ handlers at the end of this class, and its
		/// starting property values are set there before Load and Connect override some of them.
		/// </summary>
		private KylixSMS objKylix; 
		private ListViewNF lstSMSList;
        private Label label9;
        private TextBox txtSplitFormat;
        /// <summary>
        /// Progress window for a folder read. btnReadFolderSMS_Click stores it once ReadAllSMS
        /// accepts the request. objKylix_SMSRead closes it when the folder is empty or the last
        /// message arrives, and btnDisconnect_Click closes it whenever the field is non-null. It
        /// lives in a field because it outlives the click handler that opened it.
        /// </summary>
        private KylixMsg kmReadingMsg;

		/// <summary>
		/// Caption for the ordinary result boxes and KylixMsg windows raised here. The exception
		/// boxes use their own fixed captions instead.
		/// </summary>
		private String strAppTitle = "Kylix SMS .NET Component Demo";

		/// <summary>
		/// InitializeComponent must run first: every control field and objKylix stay null until it
		/// assigns them, and FormMain_Load relies on all of them.
		/// </summary>
		public FormMain()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing goes through the Disconnect handler, so the device is released and a pending
			// read window is closed. The disconnected notice also appears when the user just
			// quits. Exceptions are caught inside that handler, so they cannot stop the close.
			btnDisconnect_Click(sender, e);
		}

		private void FormMain_Load(object sender, System.EventArgs e)
		{
			try
			{
			    // One sample number is copied into the SMS, vCard, vCalendar and call boxes, so
			    // each send path has a recipient to start from.
			    String strPhoneNumber = "12345678";
			    txtSMSRecipients.Text = strPhoneNumber;
			    txtvCardRecipients.Text = strPhoneNumber;
			    txtvCalRecipients.Text = strPhoneNumber;
			    txtCallNumber.Text = strPhoneNumber;
			    // Setting SelectedIndex fires the SelectedIndexChanged handlers wired in
			    // InitializeComponent. cmbProtocol and cmbBaudrate have none, so they only
			    // preselect AT Command and 115200 for btnConnect_Click. cmbSendInterval index 2
			    // and cmbSendRetryTimes index 0 push 2 and 0 into objKylix through their handlers.
			    cmbProtocol.SelectedIndex = 0;
			    cmbBaudrate.SelectedIndex = 4;
			    cmbSendInterval.SelectedIndex = 2; // 2 seconds
			    cmbSendRetryTimes.SelectedIndex = 0;
			    // Fills cmbPort and selects the first port found, so Connect has a port as soon as
			    // the form appears.
			    SearchAllPorts();
			    // These handlers are called directly to derive state the designer does not set.
			    // They produce the coding label from the default text, the English vCard and
			    // vCalendar samples, start, end and alarm times relative to now, and the enabled
			    // state of the alarm and split-format boxes from their check boxes.
			    txtSMSText_TextChanged(sender, e);
			    txtFirstName_DoubleClick(sender, e);
			    txtvCalSummary_DoubleClick(sender, e);
			    txtvCalStartTime_DoubleClick(sender, e);
			    cbEnableAlarm_CheckedChanged(sender, e);
			    cbIsLongSMS_CheckStateChanged(sender, e);
			    // Comes last and creates the ToolTip fields here, so nothing earlier in Load may
			    // use them.
			    SetAllToolTip();
			}
            catch (KylixException kx)
            {
                MessageBox.Show(this, kx.Message, "KylixSMS .NET Component Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "System.Exception");
            }
		}

        /// <summary>
        /// Asks objKylix.Device.SearchComPort about indexes 1 to 31 and adds each non-empty port
        /// name to cmbPort; an empty name means nothing was reported at that index. SelectedIndex
        /// is set back to 0 after every add, so the first port found stays selected. Example: ports
        /// reported at indexes 3 and 7 give two items, with the index 3 one shown.
        /// </summary>
        public void SearchAllPorts()
        {
            try
            {
                for (Int32 i = 1; i < 32; i++)
                {
                    String strCOMn;
                    String strCOMfriendlyName;
                    objKylix.Device.SearchComPort(i, out strCOMn, out strCOMfriendlyName, true);
                    if (strCOMn.Length > 0)
                    {
                        cmbPort.Items.Add(strCOMn);
                        cmbPort.SelectedIndex = 0;
                    }
                }
            }
            catch (KylixException kx)
            {
                MessageBox.Show(this, kx.Message, "KylixSMS .NET Component Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "System.Exception");
            }
        }


        /// <summary>
        /// Scans indexes 0 to 31 and clears cmbPort first, unlike SearchAllPorts. Each port found
        /// is probed with DetectDevice at the OwnNumber search level, so an entry carries the model
        /// when a device answers. strDevFound is rebuilt for each port and appended to strPortList,
        /// which becomes the summary box. km must be closed on every path, and it is closed before
        /// any result box is shown.
        /// </summary>
        private void btnSearchDevices_Click(object sender, EventArgs e)
        {
            int i = 0;
            String strCOMn;
            String strCOMfriendlyName;
            String strDevModel;
            String strDevIMEI;
            String strDevOwnNumber;
            KylixSMS.enumDevProtocol devProtocol;

            KylixMsg km = new KylixMsg("Searching for devices, please wait a few seconds...",
                this.strAppTitle, KylixMsg.enumMsgType.Information);
            try
            {
                String strPortList = "Please set the baudrate of your devices to 115200kbs before calling \"DetectDevice\" method.\r\r\r";
                strPortList += "These are devices connected on this computer:\r";
                cmbPort.Items.Clear();
                String strDevFound="";
                for (i = 0; i < 32; i++)
                {
                    // The out strings are reassigned on every iteration, so the Length test reads
                    // this index's result and never a leftover one.
                    objKylix.Device.SearchComPort(i, out strCOMn, out strCOMfriendlyName, true);
                    if(strCOMn.Length>0)
					{
                        objKylix.Device.DetectDevice(strCOMn, out strDevModel, out strDevIMEI, out strDevOwnNumber, out devProtocol, KylixSMS.enumSearchLevel.OwnNumber);
                        // A port with an empty model is listed with its friendly name; otherwise
                        // the model follows the port name.
                        if (strDevModel.Length == 0)
                        {
                            cmbPort.Items.Add(strCOMn + " " + strCOMfriendlyName);
                            strDevFound = "\r" + strCOMn + "  " + strCOMfriendlyName + "\r";
                        }
                        else
                        {
                            cmbPort.Items.Add(strCOMn + " " + strDevModel);
                            strDevFound = String.Format("\r{0}  {1}\r              IMEI: {2}          OwnNum: {3}\r", strCOMn, strDevModel, strDevIMEI, strDevOwnNumber);
                        }

                        strPortList += strDevFound;
                    }
                }
                km.Close();
                // With no port found, cmbPort stays empty after the Clear above and only the error
                // box is shown. Otherwise the summary lists each port and its first entry is
                // selected.
                if (cmbPort.Items.Count > 0)
                {
                    strPortList += "\r* If your device is not in this list please input port number manually, like \"COM8\"";
                    MessageBox.Show(this, strPortList, strAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cmbPort.SelectedIndex = 0;
                }
                else
                {
                    MessageBox.Show(this, "There are no devices connected on this computer, please check if your device has been opened in other program and try again. ", strAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (KylixException kx)
            {
                km.Close();
                MessageBox.Show(this, kx.Message, "KylixSMS .NET Component Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                km.Close();
                MessageBox.Show(this, ex.Message, "System.Exception");
            }
        }

		/// <summary>
		/// Copies the form's settings into objKylix and connects. On success it fills the device
		/// boxes and folder list by calling txtManufacture_DoubleClick and btnGetFolders_Click
		/// directly. The progress text grows a note about SIM PIN time when a PIN is entered.
		/// Connect and Search are disabled before the attempt, and each failure path enables them
		/// again; after success they stay disabled until btnDisconnect_Click.
		/// </summary>
		private void btnConnect_Click(object sender, EventArgs e)
		{
            KylixSMS.enumError rc = KylixSMS.enumError.ERR_NONE;

            KylixMsg km;
            String strInfo;

            if (txtPINCode.Text.Length == 0)
            {
                strInfo = "Connecting to device, please wait a few seconds...";
            }
            else
            {
                strInfo = "Connecting to device, please wait a few seconds...\r\rIf SIM PIN is required, this may take about 30 to 60 seconds.";
            }

            km = new KylixMsg(strInfo,
                this.strAppTitle, KylixMsg.enumMsgType.Information);
            try
			{
                // Pushes the split format and the long, flash and delivery-report check boxes into
                // objKylix before the connection opens. The send handlers call it again, so later
                // changes also apply.
                this.GetSMSProperties();
                objKylix.LicenseName = "";
                objKylix.LicenseCode = "";
			    objKylix.PINCode = txtPINCode.Text;
			    objKylix.LogFileName = "";
			    objKylix.EnableLog = true;

                btnConnect.Text = "Connecting";
			    btnConnect.Enabled=false;
			    btnSearchDevices.Enabled = false;

			    // The combo text is taken as typed or as listed. An entry added by
			    // btnSearchDevices_Click carries the friendly name or model after the port name.
			    objKylix.Port = cmbPort.Text;
			    // List index 0 (AT Command) becomes enum value 1 and index 1 (Nokia FBUS) value 2.
			    // The combo order therefore has to follow enumDevProtocol's numeric values shifted
			    // by one.
			    objKylix.Protocol = (KylixSMS.enumDevProtocol) (cmbProtocol.SelectedIndex + 1);
			    // The item text, such as "115200", is parsed to the integer 115200 and cast to
			    // enumDevBaudrate. The cast picks the member whose numeric value is that number.
			    objKylix.Baudrate =(KylixSMS.enumDevBaudrate) Convert.ToInt32(cmbBaudrate.SelectedItem.ToString());
			    // The return code, not an exception, carries an ordinary failure. Exceptions are
			    // kept for the catch blocks below.
			    rc = objKylix.Device.Connect();
                km.Close();
                // On a failure code the error text comes from GetErrInfo, and the connection
                // buttons return to their idle state with Disconnect disabled.
                if (rc != KylixSMS.enumError.ERR_NONE)
                {
                    MessageBox.Show(this, "Unable connect to \"" + objKylix.Port + "\"\r\r"
                        + objKylix.GetErrInfo(rc), strAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    btnConnect.Text = "Connect";
                    btnConnect.Enabled = true;
                    btnDisconnect.Enabled = false;
                    btnSearchDevices.Enabled = true;
                }
                else
                {
                    btnSearchDevices.Enabled = false;
                    btnConnect.Text = "Connected";
                    btnConnect.Enabled = false;
                    btnDisconnect.Enabled = true;
                    // Both calls run in the same click, so the user sees device details and a
                    // filled folder list before the success window appears.
                    txtManufacture_DoubleClick(sender, e);
                    btnGetFolders_Click(sender, e);
                    strInfo = "\"" + objKylix.Device.Manufacturer + " "
                        + objKylix.Device.Model
                        + "\" has been connected successfully. \r\rClick \"Read Folder SMS\" button to read all messages.";
                    // km now refers to the success window, replacing the progress window closed
                    // above.
                    km = new KylixMsg(strInfo, strAppTitle, KylixMsg.enumMsgType.OKOnly);
                }
            }
            catch (KylixException kx)
            {
                // The exception paths restore Connect and Search and leave btnDisconnect as it
                // was.
                km.Close();
                btnConnect.Text = "Connect";
                btnConnect.Enabled = true;
                txtManufacture.Enabled = true;
                btnSearchDevices.Enabled = true;
                MessageBox.Show(this, "Unable connect to device \"" + objKylix.Port
                    + "\".\r\r" + kx.Message, "KylixSMS .NET Component Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                km.Close();
                btnConnect.Text = "Connect";
                btnConnect.Enabled = true;
                btnSearchDevices.Enabled = true;
                MessageBox.Show(this, ex.Message, "System.Exception");
            }

		}

		/// <summary>
		/// Closes a read progress window and re-enables the operation buttons before calling
		/// Disconnect, so a read cut off here leaves the form usable. It then clears every device
		/// box, the message list and the folder list, and returns the connection buttons to idle.
		/// If Disconnect throws, the clearing steps after it are skipped and only the error box
		/// shows.
		/// </summary>
		private void btnDisconnect_Click(object sender, EventArgs e)
		{
			try
			{
			    if(kmReadingMsg != null)
			    {
			        kmReadingMsg.Close();
			    }
			    this.EnableButtons();
			    objKylix.Device.Disconnect();
			    new KylixMsg("Device has been disconnected.", this.strAppTitle, KylixMsg.enumMsgType.OKOnly);
	    		txtManufacture.Text = "";
			    txtModel.Text="";
			    txtIMEI.Text="";
			    txtIMSI.Text="";
			    txtNetwork.Text="";
			    txtBattery.Text="";
			    txtSignal.Text="";
			    txtFirmware.Text="";
			    txtTime.Text="";
			    txtOwnNumber.Text="";
			    txtSIMSent.Text="";
			    txtSIMResetTime.Text="";
			    txtSMSCNumber.Text="";
			    cmbBaudrate.Enabled = true;
			    btnConnect.Text = "Connect";
			    btnConnect.Enabled=true;
			    btnDisconnect.Enabled=false;
			    btnSearchDevices.Enabled = true;
			    // The folder list stays empty until btnGetFolders_Click runs again, which
			    // btnConnect_Click does on the next successful connect.
			    lstSMSList.Items.Clear();
			    cmbSMSFolders.Items.Clear();
			}
            catch (KylixException kx)
            {
                MessageBox.Show(this, kx.Message, "KylixSMS .NET Component Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "System.Exception");
            }
        }

        
        /// <summary>
        /// Reads device details one after another and writes each into its box. Update is called
        /// after each write so the box repaints at once instead of after the whole chain of device
        /// calls. txtManufacture shows a placeholder during the reads and receives the manufacturer
        /// name last, so its text marks completion. Return codes are ignored except for GetSIMSent,
        /// whose two boxes keep their old text when it fails.
        /// </summary>
        private void txtManufacture_DoubleClick(object sender, System.EventArgs e)
        {
            KylixSMS.enumError rc = KylixSMS.enumError.ERR_NONE;
            Int32 t_nValue;
            String t_strValue;
            DateTime t_dtValue;

            KylixMsg km = new KylixMsg("Reading device information, please wait for few seconds...", this.strAppTitle, KylixMsg.enumMsgType.Information);
            try
            {
                txtModel.Text = objKylix.Device.Model;
                txtModel.Update();

                txtManufacture.Text = " Reading Info...";
                txtManufacture.Update();

                txtIMEI.Text = objKylix.Device.IMEI;
                txtIMEI.Update();

                txtIMSI.Text = objKylix.Device.IMSI;
                txtIMSI.Update();

                // t_nValue holds the battery level, the signal level and the SIM sent count in
                // turn, and t_strValue the SMSC number, own number and network. Each value is
                // copied to its box before the next call overwrites it.
                objKylix.Device.GetBatteryLevel(out t_nValue);
                txtBattery.Text = t_nValue.ToString();
                txtBattery.Update();

                objKylix.Device.GetSignalLevle(out t_nValue);
                // The signal level gets a percent sign, so 65 is shown as "65%". The battery value
                // is shown bare.
                txtSignal.Text = t_nValue.ToString() + "%";
                txtSignal.Update();

                txtFirmware.Text = objKylix.Device.Firmware;
                txtFirmware.Update();

                rc = objKylix.Device.GetSIMSent(out t_nValue, out t_dtValue);
                if (rc == KylixSMS.enumError.ERR_NONE)
                {
                    txtSIMSent.Text = t_nValue.ToString();
                    txtSIMSent.Update();
                    // Uses the current culture's short date and time formats, so seconds are
                    // dropped. The same text is parsed back by txtSIMResetTime_DoubleClick.
                    txtSIMResetTime.Text = t_dtValue.ToShortDateString() + " " + t_dtValue.ToShortTimeString();
                    txtSIMResetTime.Update();
                }
                objKylix.Device.GetSMSCNumber(out t_strValue);
                txtSMSCNumber.Text = t_strValue;
                txtSMSCNumber.Update();

                objKylix.Device.GetOwnNumber(out t_strValue);
                txtOwnNumber.Text = t_strValue;
                txtOwnNumber.Update();


                objKylix.Device.GetNetworkInfo(out t_strValue);
                txtNetwork.Text = t_strValue;
                txtNetwork.Update();

                // t_dtValue is reused here to hold the device clock.
                objKylix.Device.GetTime(out t_dtValue);
                txtTime.Text = t_dtValue.ToShortDateString() + " " + t_dtValue.ToShortTimeString();
                txtTime.Update();

                txtManufacture.Enabled = true;
                txtManufacture.Text = objKylix.Device.Manufacturer;
                txtManufacture.SelectionLength = 0;
                txtManufacture.Update();

                km.Close();
            }
            catch (KylixException kx)
            {
                km.Close();
                // Clears the placeholder so the box does not claim a read is still running. The
                // boxes filled before the failure keep their values.
                txtManufacture.Text = "";
                MessageBox.Show(this, kx.Message, "KylixSMS .NET Component Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                km.Close();
                MessageBox.Show(this, ex.Message, "System.Exception");
            }

        }


        /// <summary>
        /// Starts reading the selected folder. The combo index is shifted by one because
        /// btnGetFolders_Click adds folder 1 at index 0. Selecting the third entry (index 2) reads
        /// folder 3, and with no selection (index -1) the number 0 is passed. The list is cleared
        /// first because objKylix_SMSRead appends one row per message.
        /// </summary>
        private void btnReadFolderSMS_Click(object sender, System.EventArgs e)
        {
            KylixSMS.enumError rc = KylixSMS.enumError.ERR_NONE;
            int nFolderIndex = 0;
            try
            {
                DisableButtons();
                lstSMSList.Items.Clear();
                nFolderIndex = cmbSMSFolders.SelectedIndex + 1;
                rc = objKylix.SMS.ReadAllSMS(nFolderIndex);
                if (rc == KylixSMS.enumError.ERR_NONE)
                {
                    // The window goes into kmReadingMsg rather than a local, because
                    // objKylix_SMSRead or btnDisconnect_Click closes it later.
                    kmReadingMsg = new KylixMsg("Reading messages from \"" + cmbSMSFolders.SelectedItem.ToString()
                        + "\" folder.\r\rPlease wait a few seconds...", "Reading SMS", KylixMsg.enumMsgType.Information);
                }
                else
                {
                    this.EnableButtons();
                    MessageBox.Show(this, "Read SMS failed!\r\r" + objKylix.GetErrInfo(rc), this.strAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (KylixException kx)
            {
                this.EnableButtons();
                MessageBox.Show(this, kx.Message, "KylixSMS .NET Component Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                this.EnableButtons();
                MessageBox.Show(this, ex.Message, "System.Exception");
            }
            // A read that has started keeps the buttons disabled until objKylix_SMSRead enables
            // them after the last message.
        }

        /// <summary>
        /// Copies four SMS options from the form into objKylix: split format, long SMS, flash SMS
        /// and delivery report. Send interval, retry count, auto-delete and call rejection are
        /// pushed by their own change handlers instead. Errors are shown here and not rethrown, so
        /// callers carry on as if it succeeded.
        /// </summary>
        private void GetSMSProperties()
        {
            try
            {
                objKylix.SplitFormat = txtSplitFormat.Text;
                objKylix.LongSMS = cbIsLongSMS.Checked;
                objKylix.FlashSMS = cbIsFlashSMS.Checked;
                objKylix.DeliveryReport = cbRequestReport.Checked;

            }
            catch (KylixException kx)
            {
                MessageBox.Show(this, kx.Message, "KylixSMS .NET Component Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "System.Exception");
            }
        }
		
		/// <summary>
		/// Sends at once and reports the network reference ID. The progress window and disabled
		/// buttons span the send call. After the try/catch, the button text and buttons are
		/// restored on every path: success, error code or exception.
		/// </summary>
		private void btnSendSMS_Click(object sender, System.EventArgs e)
		{
			Int32 t_nSMSReference=0;
			KylixSMS.enumError rc=KylixSMS.enumError.ERR_NONE;
            KylixMsg km = new KylixMsg("Sending messages, please wait a few seconds...",
                this.strAppTitle, KylixMsg.enumMsgType.Information);
            try
			{
				GetSMSProperties();
				DisableButtons();
				btnSendSMS.Text="Sending...";
				// The check box decides the call, not txtWAPURL's Enabled state. With WAP push
				// checked, the text and URL go through SendWAPPush.
				if(cbWAPPush.Checked)
				{
					rc = objKylix.SMS.SendWAPPush(txtSMSRecipients.Text, txtSMSText.Text, txtWAPURL.Text, out t_nSMSReference);

				}
				else
				{
                    rc = objKylix.SMS.SendSMS(txtSMSRecipients.Text, txtSMSText.Text, out t_nSMSReference);
                }
                km.Close();
                if (rc == KylixSMS.enumError.ERR_NONE)
                {
                    km = new KylixMsg("Message sent to \"" + txtSMSRecipients.Text
                        + "\" has been submitted to network successfully.\r\rReference ID: " + t_nSMSReference.ToString(),
                        this.strAppTitle, KylixMsg.enumMsgType.OKOnly);
                }
                else
                {
                    km = new KylixMsg("Sending message failed.\r\r" + objKylix.GetErrInfo(rc),
                        this.strAppTitle, KylixMsg.enumMsgType.Warning);
                }
            }
            catch (KylixException kx)
            {
                km.Close();
                MessageBox.Show(this, kx.Message, "KylixSMS .NET Component Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                km.Close();
                MessageBox.Show(this, ex.Message, "System.Exception");
            }
			btnSendSMS.Text="Send SMS";
            this.EnableButtons();
        }

		/// <summary>
		/// Adds the message to objKylix's queue at Normal priority and reports the returned ID as a
		/// Unique ID. objKylix_SMSSent also prints a Unique ID, next to the network reference, when
		/// an SMSSent event arrives. No progress window is shown and the buttons stay enabled.
		/// </summary>
		private void btnSendSMSToQueue_Click(object sender, System.EventArgs e)
		{
			Int32 t_nSMSReference=0;
			KylixSMS.enumError rc=KylixSMS.enumError.ERR_NONE;
            try
            {
                GetSMSProperties();

                if(cbWAPPush.Checked)
				{
					rc = objKylix.SMS.SendWAPPushToQueue(txtSMSRecipients.Text, txtSMSText.Text, txtWAPURL.Text, KylixSMS.enumSMSPriority.Normal, out t_nSMSReference);

				}
				else
				{
					rc = objKylix.SMS.SendSMSToQueue(txtSMSRecipients.Text, txtSMSText.Text, KylixSMS.enumSMSPriority.Normal, out t_nSMSReference);
				}

                if (rc == KylixSMS.enumError.ERR_NONE)
                {
                    new KylixMsg("Message sent to \"" + txtSMSRecipients.Text
                        + "\" has been appended to queue successfully.\r\rUnique ID : " + t_nSMSReference.ToString(),
                        this.strAppTitle, KylixMsg.enumMsgType.OKOnly);
                }
                else
                {
                    new KylixMsg("Sending message to queue failed.\r\r" + objKylix.GetErrInfo(rc), 
                        this.strAppTitle, KylixMsg.enumMsgType.Warning);
                }
			}
            catch (KylixException kx)
            {
                MessageBox.Show(this, kx.Message, "KylixSMS .NET Component Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "System.Exception");
            }
		}

		/// <summary>
		/// Queues a smart SMS to the port typed in txtSmartSMSPort.
		/// </summary>
		private void btnSendSmartSMS_Click(object sender, System.EventArgs e)
		{
		    Int32 nSMSReference = 0;
		    KylixSMS.enumError rc = KylixSMS.enumError.ERR_NONE;
            try
            {
                GetSMSProperties();
                // Convert.ToInt16 turns "9204" into 9204. Text that is not a number, or a value
                // above 32767, throws before anything is queued and lands in the generic catch.
                rc = objKylix.SMS.SendSmartSMSToQueue(txtSMSRecipients.Text, txtSMSText.Text, Convert.ToInt16(txtSmartSMSPort.Text), KylixSMS.enumSMSPriority.Normal, out nSMSReference);
                if (rc == KylixSMS.enumError.ERR_NONE)
                {
                    new KylixMsg("Smart SMS sent to \"" + txtSMSRecipients.Text
                        + "\" has been appended to queue successfully.\r\rUnique ID : "
                        + nSMSReference.ToString(), strAppTitle, KylixMsg.enumMsgType.OKOnly);
                }
                else
                {
                    new KylixMsg("Sending smart SMS to queue failed.\r\r" + objKylix.GetErrInfo(rc),
                        this.strAppTitle, KylixMsg.enumMsgType.Warning);
                }
            }
            catch (KylixException kx)
            {
                MessageBox.Show(this, kx.Message, "KylixSMS .NET Component Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "System.Exception");
            }
		}

		/// <summary>
		/// Rebuilds objKylix.vCard from the boxes, starting with Clear so the card is filled from
		/// what the form holds now. btnSendvCard_Click and btnSendvCardToQueue_Click both call this
		/// just before sending. Exceptions are only shown, so the caller still sends whatever was
		/// set before the failure.
		/// </summary>
		private void GetvCardProperties()
		{
            try
            {
                objKylix.vCard.Clear();
                objKylix.vCard.FirstName = this.txtFirstName.Text;
                objKylix.vCard.LastName = this.txtLastName.Text;
                objKylix.vCard.Phone = this.txtPhone.Text;
                objKylix.vCard.Mobile = this.txtMobile.Text;
                objKylix.vCard.Email = this.txtEmail.Text;
                objKylix.vCard.EmailBiz = this.txtEmailBiz.Text;
                objKylix.vCard.URL = this.txtURL.Text;
                objKylix.vCard.URLBiz = this.txtURLBiz.Text;
                objKylix.vCard.Company = this.txtCompany.Text;
                objKylix.vCard.JobTitle = this.txtJobTitle.Text;
                objKylix.vCard.Street = this.txtStreet.Text;
                objKylix.vCard.City = this.txtCity.Text;
                objKylix.vCard.State = this.txtState.Text;
                objKylix.vCard.Phone = this.txtPhone.Text;
                objKylix.vCard.Mobile = this.txtMobile.Text;
            }
            catch (KylixException kx)
            {
                MessageBox.Show(this, kx.Message, "KylixSMS .NET Component Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "System.Exception");
            }
		}

        /// <summary>
        /// Immediate vCard send. SMS options are set first, then the card fields, then Send goes to
        /// txtvCardRecipients. The progress window, disabled buttons and restore steps follow
        /// btnSendSMS_Click, but the result goes to a modal MessageBox rather than a KylixMsg.
        /// </summary>
        private void btnSendvCard_Click(object sender, System.EventArgs e)
		{
			KylixSMS.enumError rc=KylixSMS.enumError.ERR_NONE;
			Int32 t_nSMSReference = 0;

            KylixMsg km = new KylixMsg("Sending vCard, please wait a few seconds...", "Sending vCard", KylixMsg.enumMsgType.Information);
            try
            {
                btnSendvCard.Text = "Sending";
                DisableButtons();
                GetSMSProperties();
                GetvCardProperties();
                rc = objKylix.vCard.Send(txtvCardRecipients.Text, out t_nSMSReference);
                km.Close();
                if (rc == KylixSMS.enumError.ERR_NONE)
                {
                    MessageBox.Show(this, "vCard has been submitted to network successfully.\r\rReference ID : "
                        + t_nSMSReference.ToString(), strAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(this, "Sending vCard failed.\r\r" + objKylix.GetErrInfo(rc), strAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (KylixException kx)
            {
                km.Close();
                MessageBox.Show(this, kx.Message, "KylixSMS .NET Component Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                km.Close();
                MessageBox.Show(this, ex.Message, "System.Exception");
            }
			this.EnableButtons();
			btnSendvCard.Text = "Send";
		}

        /// <summary>
        /// Queued variant. It runs the same two property steps, then SendToQueue at Normal priority
        /// returns a queue ID instead of a network reference, and the buttons stay enabled.
        /// </summary>
        private void btnSendvCardToQueue_Click(object sender, System.EventArgs e)
		{
			KylixSMS.enumError rc=KylixSMS.enumError.ERR_NONE;
			Int32 t_nSMSReference = 0;
            try
            {
                GetSMSProperties();
                GetvCardProperties();
                rc = objKylix.vCard.SendToQueue(txtvCardRecipients.Text, KylixSMS.enumSMSPriority.Normal, out t_nSMSReference);
                if (rc == KylixSMS.enumError.ERR_NONE)
                {
                    new KylixMsg("vCard has been appended to queue successfully.\r\rUnique ID : "
                        + t_nSMSReference.ToString(),
                        this.strAppTitle, KylixMsg.enumMsgType.OKOnly);
                }
                else
                {
                    new KylixMsg("Sending vCard to queue failed.\r\r" + objKylix.GetErrInfo(rc), 
                        this.strAppTitle, KylixMsg.enumMsgType.Warning);
                }
            }
            catch (KylixException kx)
            {
                MessageBox.Show(this, kx.Message, "KylixSMS .NET Component Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "System.Exception");
            }
		}

        /// <summary>
        /// Sends a .vcf file chosen by the user instead of the form fields, so GetvCardProperties
        /// is not called. The dialog opens in the application's startup folder with the vCard
        /// filter selected (FilterIndex counts from 1), and cancelling does nothing. The file goes
        /// through SendFileToQueue, so the ID shown is the queue's.
        /// </summary>
        private void btnSendvCardFile_Click(object sender, System.EventArgs e)
		{
			KylixSMS.enumError rc=KylixSMS.enumError.ERR_NONE;
			Int32 t_nSMSReference = 0;
            try
            {
                this.opfvCard.InitialDirectory = System.Windows.Forms.Application.StartupPath;
                this.opfvCard.Filter = "vCard file (*.vcf)|*.vcf|All files (*.*)|*.*";
                this.opfvCard.FilterIndex = 1;
                if (this.opfvCard.ShowDialog() == DialogResult.OK)
                {
                    GetSMSProperties();
                    rc = objKylix.vCard.SendFileToQueue(txtvCardRecipients.Text, opfvCard.FileName, KylixSMS.enumSMSPriority.Normal, out t_nSMSReference);
                    if (rc == KylixSMS.enumError.ERR_NONE)
                    {
                        new KylixMsg("vCard has been appended to queue successfully.\r\rUnique ID : "
                            + t_nSMSReference.ToString(),
                            this.strAppTitle, KylixMsg.enumMsgType.OKOnly);
                    }
                    else
                    {
                        new KylixMsg("Sending vCard to queue failed.\r\r" + objKylix.GetErrInfo(rc), 
                            this.strAppTitle, KylixMsg.enumMsgType.Warning);
                    }
                }
            }
            catch (KylixException kx)
            {
                MessageBox.Show(this, kx.Message, "KylixSMS .NET Component Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "System.Exception");
            }
		}

		/// <summary>
		/// All three times are parsed with DateTime.Parse under the current culture, the same
		/// culture txtvCalStartTime_DoubleClick formats them with, so that text round-trips. The
		/// alarm time is parsed even when the alarm is off, so its box must still hold a valid
		/// date. If a parse throws, the error is shown and false is returned, so the caller does
		/// not send.
		/// </summary>
		private bool GetvCalendarProperties()
		{
            try
            {
                // The event type is fixed to Meeting, and no box on the form changes it.
                objKylix.vCalendar.EventType = KylixSMS.enumvCalendarType.Meeting;
                objKylix.vCalendar.Summary = txtvCalSummary.Text;
                objKylix.vCalendar.Location = txtvCalLoaction.Text;
                objKylix.vCalendar.StartTime = DateTime.Parse(txtvCalStartTime.Text);
                objKylix.vCalendar.EndTime = DateTime.Parse(txtvCalEndTime.Text);
                objKylix.vCalendar.AlarmTime = DateTime.Parse(txtvCalAlarmTime.Text);
                objKylix.vCalendar.EnableAlarm = cbEnableAlarm.Checked;
                return true;
            }
            catch (KylixException kx)
            {
                MessageBox.Show(this, kx.Message, "KylixSMS .NET Component Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "System.Exception");
            }
            return false;
		}

        /// <summary>
        /// Immediate vCalendar send with the same progress, disable and restore steps as
        /// btnSendvCard_Click.
        /// </summary>
        private void btnSendvCal_Click(object sender, System.EventArgs e)
		{
			KylixSMS.enumError rc = KylixSMS.enumError.ERR_NONE;
			Int32 t_nSMSReference = 0;
            KylixMsg km = new KylixMsg("Sending vCalendar, please wait a few seconds...", "Sending vCalendar", KylixMsg.enumMsgType.Information);
            try
            {
                btnSendvCal.Text = "Sending";

                DisableButtons();
                GetSMSProperties();
                // When GetvCalendarProperties returns false, Send is skipped and rc becomes
                // ERR_INVALID_DATETIME. After the parse-error box, a second "Sending vCalendar
                // failed" box then shows GetErrInfo's text for that code.
                rc = GetvCalendarProperties() ? objKylix.vCalendar.Send(txtvCalRecipients.Text, out t_nSMSReference) : KylixSMS.enumError.ERR_INVALID_DATETIME;
                km.Close();
                if (rc == KylixSMS.enumError.ERR_NONE)
                {
                    MessageBox.Show(this, "vCalendar has been submitted to network successfully.\r\rReference ID : "
                        + t_nSMSReference.ToString(), strAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(this, "Sending vCalendar failed.\r\r" + objKylix.GetErrInfo(rc), strAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (KylixException kx)
            {
                km.Close();
                MessageBox.Show(this, kx.Message, "KylixSMS .NET Component Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                km.Close();
                MessageBox.Show(this, ex.Message, "System.Exception");
            }
			this.EnableButtons();
			btnSendvCal.Text = "Send";
		}

        private void btnSendvCalToQueue_Click(object sender, System.EventArgs e)
		{
			KylixSMS.enumError rc = KylixSMS.enumError.ERR_NONE;
			Int32 t_nSMSReference = 0;
            try
            {
                GetSMSProperties();
                // Same fallback as btnSendvCal_Click: a parse failure becomes ERR_INVALID_DATETIME
                // and the queue is not touched.
                rc = GetvCalendarProperties() ? objKylix.vCalendar.SendToQueue(txtvCalRecipients.Text, KylixSMS.enumSMSPriority.Normal, out t_nSMSReference) : KylixSMS.enumError.ERR_INVALID_DATETIME;
                if (rc == KylixSMS.enumError.ERR_NONE)
                {
                    new KylixMsg("vCarlendar has been appended to queue successfully.\r\rUnique ID : "
                        + t_nSMSReference.ToString(),
                        this.strAppTitle, KylixMsg.enumMsgType.OKOnly);
                }
                else
                {
                    new KylixMsg("Sending vCalendar to queue failed.\r\r" + objKylix.GetErrInfo(rc), 
                        this.strAppTitle, KylixMsg.enumMsgType.Warning);
                }
            }
            catch (KylixException kx)
            {
                MessageBox.Show(this, kx.Message, "KylixSMS .NET Component Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "System.Exception");
            }
		}

        /// <summary>
        /// File variant. The dialog lists .vcs first (FilterIndex 1), then .ics and all files. The
        /// chosen file is queued as is, without reading the vCalendar boxes.
        /// </summary>
        private void btnSendvCalFile_Click(object sender, System.EventArgs e)
		{
			KylixSMS.enumError rc = KylixSMS.enumError.ERR_NONE;
			Int32 t_nSMSReference = 0;
            try
            {
                this.opfvCalendar.InitialDirectory = System.Windows.Forms.Application.StartupPath;
                this.opfvCalendar.Filter = "vCalendar file 1.0 (*.vcs)|*.vcs|vCalendar file 2.0 (*.ics)|*.ics|All files (*.*)|*.*";
                this.opfvCalendar.FilterIndex = 1;
                if (this.opfvCalendar.ShowDialog() == DialogResult.OK)
                {
                    GetSMSProperties();
                    rc = objKylix.vCalendar.SendFileToQueue(txtvCalRecipients.Text, opfvCalendar.FileName, KylixSMS.enumSMSPriority.Normal, out t_nSMSReference);
                    if (rc == KylixSMS.enumError.ERR_NONE)
                    {
                        new KylixMsg("vCarlendar has been appended to queue successfully.\r\rUnique ID : "
                            + t_nSMSReference.ToString(),
                            this.strAppTitle, KylixMsg.enumMsgType.OKOnly);
                    }
                    else
                    {
                        new KylixMsg("Sending vCalendar to queue failed.\r\r" + objKylix.GetErrInfo(rc), 
                            this.strAppTitle, KylixMsg.enumMsgType.Warning);
                    }
                }
            }
            catch (KylixException kx)
            {
                MessageBox.Show(this, kx.Message, "KylixSMS .NET Component Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "System.Exception");
            }
		}

        /// <summary>
        /// Deletes messages in the selected folder, passing 21 and 50 to match the button label,
        /// which is restored afterwards. The folder number uses the same +1 mapping as
        /// btnReadFolderSMS_Click. lstSMSList is not touched, so deleted rows stay visible until
        /// the folder is read again.
        /// </summary>
        private void btnDeleteSMS_Click(object sender, System.EventArgs e)
        {
            KylixMsg km = new KylixMsg("Deleting messages, please wait a few seconds...",
                this.strAppTitle, KylixMsg.enumMsgType.Information);
            try
            {
                KylixSMS.enumError rc = KylixSMS.enumError.ERR_NONE;
                btnDeleteSMS.Text = "Deleting...";
                DisableButtons();
                rc = objKylix.SMS.DeleteSMS(cmbSMSFolders.SelectedIndex + 1, 21, 50);
                km.Close();
                if (rc != KylixSMS.enumError.ERR_NONE)
                {
                    MessageBox.Show(this, "Deleting messages failed!\r\r" + objKylix.GetErrInfo(rc), this.strAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (KylixException kx)
            {
                km.Close();
                MessageBox.Show(this, kx.Message, "KylixSMS .NET Component Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                km.Close();
                MessageBox.Show(this, ex.Message, "System.Exception");
            }
            this.EnableButtons();
            btnDeleteSMS.Text = "Del. SMS (21-50)";
        }

		/// <summary>
		/// Queries folder numbers 1 to 9 and lists their names in cmbSMSFolders, so folder n lands
		/// at combo index n-1; the read and delete handlers undo this with +1. The list is cleared
		/// only when folder 1 answers, so a failure on the very first query leaves the previous
		/// list. Example: with three folders, indexes 0 to 2 fill, and ERR_INVALID_INDEX for folder
		/// 4 ends the loop.
		/// </summary>
		private void btnGetFolders_Click(object sender, System.EventArgs e)
		{
			KylixSMS.enumError rc = KylixSMS.enumError.ERR_NONE;
            try
            {

                for (Int32 i = 1; i < 10; i++)
                {
                    String strFolderName;
                    Int32 nMemory;
                    Int32 nMemUsed;
                    Int32 nMemSize;

                    rc = objKylix.SMS.GetSMSFolders(i, out strFolderName, out nMemory, out nMemUsed, out nMemSize);
                    if (rc == KylixSMS.enumError.ERR_NONE)
                    {
                        if (i == 1)
                        {
                            cmbSMSFolders.Items.Clear();
                        }
                        cmbSMSFolders.Items.Add(strFolderName);
                    }
                    else
                    {
                        // ERR_INVALID_INDEX is taken as the end of the folder list and
                        // stops the loop without a message. Any other error is shown once and also
                        // stops it.
                        if (rc == KylixSMS.enumError.ERR_INVALID_INDEX)
                        {
                            break;
                        }
                        MessageBox.Show(this, "Getting SMS folders failed!\r\r" + objKylix.GetErrInfo(rc), strAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                }
                // Selects the first folder, so Read and Delete have an index straight after
                // connecting.
                if (cmbSMSFolders.Items.Count > 0)
                {
                    cmbSMSFolders.SelectedIndex = 0;
                }
            }
            catch (KylixException kx)
            {
                MessageBox.Show(this, kx.Message, "KylixSMS .NET Component Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "System.Exception");
            }
		}

		/// <summary>
		/// Writes the box's number to the device as the SMS center number.
		/// txtManufacture_DoubleClick filled the box from GetSMSCNumber, so without edits it writes
		/// back the number just read.
		/// </summary>
		private void btnSetSMSC_Click(object sender, System.EventArgs e)
		{
            KylixSMS.enumError rc = KylixSMS.enumError.ERR_NONE;

            try
            {
                rc = objKylix.Device.SetSMSCNumber(txtSMSCNumber.Text);
                if (rc != KylixSMS.enumError.ERR_NONE)
                {
                    MessageBox.Show(this, "Setting SMS center number failed!\r\r" + objKylix.GetErrInfo(rc), strAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(this, "SMS center number has been set to \"" + txtSMSCNumber.Text + "\"", strAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (KylixException kx)
            {
                MessageBox.Show(this, kx.Message, "KylixSMS .NET Component Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "System.Exception");
            }

		}


        /// <summary>
        /// Syncs the device clock to the PC, then reads it back so the box shows what the device
        /// now reports rather than the PC time. If the read-back fails, no box appears and txtTime
        /// keeps its old text.
        /// </summary>
        private void txtTime_DoubleClick(object sender, System.EventArgs e)
        {
            KylixSMS.enumError rc = KylixSMS.enumError.ERR_NONE;
            try
            {
                // Drops the word selection that the double-click made in the text box.
                txtTime.SelectionLength=0;
                rc = objKylix.Device.SyncTimeWithPC();
                if (rc != KylixSMS.enumError.ERR_NONE)
                {
                    MessageBox.Show(this, "Synchronize time failed!\r\r" + objKylix.GetErrInfo(rc), strAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                DateTime ModuleTime;
                rc = objKylix.Device.GetTime(out ModuleTime);
                if (rc == KylixSMS.enumError.ERR_NONE)
                {
                    txtTime.Text = ModuleTime.ToShortDateString() + " " + ModuleTime.ToShortTimeString();
                    MessageBox.Show(this, "Device time has been synchronized with computer!", strAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (KylixException kx)
            {
                MessageBox.Show(this, kx.Message, "KylixSMS .NET Component Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "System.Exception");
            }
        }

        /// <summary>
        /// Saves whatever is typed in txtOwnNumber as the SIM's own number. An empty box is passed
        /// on as an empty string.
        /// </summary>
        private void txtOwnNumber_DoubleClick(object sender, EventArgs e)
        {
            KylixSMS.enumError rc = KylixSMS.enumError.ERR_NONE;
            try
            {
                txtOwnNumber.SelectionLength = 0;
                rc = objKylix.Device.SetOwnNumber(txtOwnNumber.Text);
                if (rc != KylixSMS.enumError.ERR_NONE)
                {
                    MessageBox.Show(this, "Setting own number failed!\r\r" + objKylix.GetErrInfo(rc), strAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                MessageBox.Show(this, "Own number of this SIM card has been set to \"" + txtOwnNumber.Text + "\"", strAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (KylixException kx)
            {
                MessageBox.Show(this, kx.Message, "KylixSMS .NET Component Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "System.Exception");
            }
        }

        /// <summary>
        /// Keeps the device's current sent count and changes only the reset time. The time returned
        /// by GetSIMSent is replaced: an empty txtSIMResetTime gives now, otherwise the box text is
        /// parsed with the current culture. A double-click on an unchanged box therefore writes
        /// back the time it already shows. The box is then rewritten in short date and time form,
        /// without seconds.
        /// </summary>
        private void txtSIMResetTime_DoubleClick(object sender, System.EventArgs e)
        {
            KylixSMS.enumError rc = KylixSMS.enumError.ERR_NONE;
            int nSIMSent = 0;
            try
            {
                txtSIMSent.SelectionLength = 0;
                DateTime ResetTime;
                rc = objKylix.Device.GetSIMSent(out nSIMSent, out ResetTime);
                ResetTime = DateTime.Now;
                if (txtSIMResetTime.TextLength > 0)
                {
                    ResetTime = DateTime.Parse(txtSIMResetTime.Text);
                }
                rc = objKylix.Device.ResetSIMSent(nSIMSent,ResetTime);
                if (rc != KylixSMS.enumError.ERR_NONE)
                {
                    MessageBox.Show(this, "Setting message send counter reset time failed!\r\r" + objKylix.GetErrInfo(rc), strAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                txtSIMResetTime.Text = ResetTime.ToShortDateString() + " " + ResetTime.ToShortTimeString();
                MessageBox.Show(this, "Start time of message send counter has been set to \"" + txtSIMResetTime.Text + "\"", strAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (KylixException kx)
            {
                MessageBox.Show(this, kx.Message, "KylixSMS .NET Component Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "System.Exception");
            }
        }

        /// <summary>
        /// The mirror case: it keeps the device's reset time and sets the count from txtSIMSent,
        /// using 0 when the box is empty. Text that is not an integer makes Convert.ToInt32 throw,
        /// so the generic catch reports it before anything is written.
        /// </summary>
        private void txtSIMSent_DoubleClick(object sender, EventArgs e)
        {
            KylixSMS.enumError rc = KylixSMS.enumError.ERR_NONE;
            try
            {
                txtSIMSent.SelectionLength = 0;
                int nDummy, nCount;
                DateTime ResetTime;
                rc = objKylix.Device.GetSIMSent(out nDummy, out ResetTime);
                if (txtSIMSent.Text.Length > 0)
                {
                    nCount = Convert.ToInt32(txtSIMSent.Text);
                }
                else
                {
                    nCount = 0;
                }
                rc = objKylix.Device.ResetSIMSent(nCount,ResetTime);
                if (rc != KylixSMS.enumError.ERR_NONE)
                {
                    MessageBox.Show(this, "Setting message send counter failed!\r\r" + objKylix.GetErrInfo(rc), strAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                MessageBox.Show(this, "Message send counter has been reset to \"" + nCount.ToString() + "\"", strAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (KylixException kx)
            {
                MessageBox.Show(this, kx.Message, "KylixSMS .NET Component Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "System.Exception");
            }
        }

        /// <summary>
        /// Toggles between the two shown split formats. Any other text, including a hand-edited
        /// one, is replaced by "(#1/#2)#TEXT". A disabled box raises no mouse events, so this runs
        /// only while Long SMS Mode is unchecked.
        /// </summary>
        private void txtSplitFormat_DoubleClick(object sender, System.EventArgs e)
        {
            if (this.txtSplitFormat.Text == "(#1/#2)#TEXT")
            {
                this.txtSplitFormat.Text = "#TEXT(#1/#2)";
            }
            else
            {
                this.txtSplitFormat.Text = "(#1/#2)#TEXT";
            }
        }

        /// <summary>
        /// Dials txtCallNumber with a progress window around the call and shows the result in a
        /// box. Unlike the SMS senders, it leaves the other buttons enabled while dialing.
        /// </summary>
        private void btnDialCall_Click(object sender, System.EventArgs e)
		{
            KylixSMS.enumError rc = KylixSMS.enumError.ERR_NONE;
            KylixMsg km = new KylixMsg("Dialing voice call \"" + txtCallNumber.Text + "\"\r\rPlease wait a few seconds...",
                "Dialing", KylixMsg.enumMsgType.Information);
            try
            {
                rc = objKylix.Call.DialCall(txtCallNumber.Text, 30);
                km.Close();
                if (rc != KylixSMS.enumError.ERR_NONE)
                {
                    MessageBox.Show(this, "Dialing voice call failed.\r\r" + objKylix.GetErrInfo(rc), strAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(this, "Dialing voice call Succeed.", strAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (KylixException kx)
            {
                km.Close();
                MessageBox.Show(this, kx.Message, "KylixSMS .NET Component Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                km.Close();
                MessageBox.Show(this, ex.Message, "System.Exception");
            }
		}

		private void btnEndCall_Click(object sender, System.EventArgs e)
		{
            try
            {
                // EndCall's return value is not checked, so "Call ended." appears unless an
                // exception is thrown.
                objKylix.Call.EndCall();
                MessageBox.Show(this, "Call ended.", strAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (KylixException kx)
            {
                MessageBox.Show(this, kx.Message, "KylixSMS .NET Component Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "System.Exception");
            }

		}

		/// <summary>
		/// Sends the txtDTMF text. Success shows nothing; only a failure code or an exception
		/// produces a box.
		/// </summary>
		private void btnSendDTMF_Click(object sender, System.EventArgs e)
		{
            KylixSMS.enumError rc = KylixSMS.enumError.ERR_NONE;
            try
            {
                rc = objKylix.Call.SendDTMF(txtDTMF.Text);
                if (rc != KylixSMS.enumError.ERR_NONE)
                {
                    MessageBox.Show(this, "Sending DTMF tone failed.\r\r" + objKylix.GetErrInfo(rc), strAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (KylixException kx)
            {
                MessageBox.Show(this, kx.Message, "KylixSMS .NET Component Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "System.Exception");
            }
		}

		/// <summary>
		/// Runs a USSD dialogue. SendUSSD opens it. t_bUserActionRequired true means the network
		/// expects a reply; false means the exchange is over and only the last text is shown.
		/// </summary>
		private void btnDialUSSD_Click(object sender, System.EventArgs e)
		{
			KylixSMS.enumError rc=KylixSMS.enumError.ERR_NONE;
			Int32 t_nRepeat=0;
			String t_strUSSDResult;
			Boolean t_bUserActionRequired;
			// Created before the try so that the finally disposes it on every path, including the
			// early returns.
			FormUSSD objFormUSSD = new FormUSSD();

            try
			{
			    rc = objKylix.USSD.SendUSSD(txtUSSD.Text, out t_strUSSDResult, out t_bUserActionRequired, 30);
			    if (rc != KylixSMS.enumError.ERR_NONE)
			    {
			        MessageBox.Show(this, "Sending USSD command failed.\r\r" + objKylix.GetErrInfo(rc), strAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
			        return;
			    }
			    // Allows at most 10 reply rounds. Each round first checks the latest answer. If no
			    // reply is expected, it shows the text (skipped when empty) and returns from
			    // inside the try, which bypasses ReleaseUSSD, while the finally still disposes
			    // objFormUSSD.
			    for(t_nRepeat=0; t_nRepeat < 10; t_nRepeat++)
			    {
			        if (t_bUserActionRequired == false)
			        {
			            if(t_strUSSDResult.Length > 0)
			            {
			                MessageBox.Show(this, t_strUSSDResult, strAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
			            }
			            return;
			        }
			        // The same FormUSSD instance is reused every round, with the network text
			        // shown and the reply box emptied. A btnResult of 2 or an empty reply stops
			        // the dialogue.
			        objFormUSSD.txtReturn.Text = t_strUSSDResult;
			        objFormUSSD.txtReply.Text="";
			        objFormUSSD.ShowDialog();
			        if (objFormUSSD.btnResult == 2 || objFormUSSD.txtReply.TextLength==0)
			        {
			            break;
			        }
			        // ReplyUSSD refreshes t_strUSSDResult and t_bUserActionRequired for the next
			        // round's check. A failure code stops the loop after an error box.
			        rc = objKylix.USSD.ReplyUSSD(objFormUSSD.txtReply.Text, out t_strUSSDResult, out t_bUserActionRequired, 15);
			        if (rc != KylixSMS.enumError.ERR_NONE)
			        {
			            MessageBox.Show(this, "Sending USSD command \"" + txtUSSD.Text + "\" failed!", strAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
			            break;
			        }
			    }
			    // Reached when the user stops, a reply fails, or 10 rounds pass with the network
			    // still expecting input.
			    objKylix.USSD.ReleaseUSSD();
			}
            catch (KylixException kx)
            {
                MessageBox.Show(this, kx.Message, "KylixSMS .NET Component Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "System.Exception");
            }
            finally
            {
                objFormUSSD.Dispose();
            }
		}

		/// <summary>
		/// Recounts the message text on every edit and also once from FormMain_Load. The locals'
		/// starting values are overwritten by CountSMSText's out parameters.
		/// </summary>
		private void txtSMSText_TextChanged(object sender, System.EventArgs e)
		{
		    Int32 t_nCharLeft = 0;
		    Int32 t_nSMSTotal = 2;
            
            try
            {
                KylixSMS.enumSMSCoding smsCoding = KylixSMS.enumSMSCoding.GSM;

                objKylix.SMS.CountSMSText(txtSMSText.Text, out t_nSMSTotal, out t_nCharLeft, out smsCoding);
                // Writes "total,left,coding", matching the lblSMSCoding tooltip. The designer's
                // "0,160,GSM" reads as 0 messages, 160 characters left, GSM coding.
                lblSMSCoding.Text = t_nSMSTotal.ToString() + "," + t_nCharLeft.ToString() + "," + smsCoding.ToString();
            }
            catch (KylixException kx)
            {
                MessageBox.Show(this, kx.Message, "KylixSMS .NET Component Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "System.Exception");
            }
		}

		/// <summary>
		/// Shows the selected row using the sub-item positions objKylix_SMSRead writes: 0 location,
		/// 1 folder, 2 number, 3 text, 5 time. With no row selected, SelectedItems[0] throws, the
		/// generic catch reports it, and the final box still opens with empty text.
		/// </summary>
		private void lstSMSList_DoubleClick(object sender, System.EventArgs e)
		{
            String t_strMsg = "";
            try
            {
                t_strMsg = "Sender: " + lstSMSList.SelectedItems[0].SubItems[2].Text
                    + "     Time: " + lstSMSList.SelectedItems[0].SubItems[5].Text
                    + "      " + lstSMSList.SelectedItems[0].SubItems[1].Text
                    + " : " + lstSMSList.SelectedItems[0].SubItems[0].Text
                    + "\r\r"
                    + lstSMSList.SelectedItems[0].SubItems[3].Text;
            }
            catch (KylixException kx)
            {
                MessageBox.Show(this, kx.Message, "KylixSMS .NET Component Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "System.Exception");
            }
			MessageBox.Show(this, t_strMsg, "    Received Message (Concatenated SMS Mode)");
		}

		/// <summary>
		/// Enables the URL box only while WAP push is checked. The send handlers read cbWAPPush
		/// itself, not this Enabled state.
		/// </summary>
		private void cbWAPPush_CheckedChanged(object sender, System.EventArgs e)
		{
		    if (cbWAPPush.Checked)
		    {
		        txtWAPURL.Enabled = true;
		    }
		    else
		    {
		        txtWAPURL.Enabled = false;
		    }
		}

		/// <summary>
		/// Unlike the long, flash and report options, which GetSMSProperties copies at send time,
		/// this and the two auto-delete boxes update objKylix as soon as they change.
		/// </summary>
		private void cbRejectIncomingCall_CheckedChanged(object sender, System.EventArgs e)
		{
			objKylix.RejectIncomingCall = cbRejectIncomingCall.Checked;
		}

		/// <summary>
		/// Only the alarm box's Enabled state follows the check box; its text is left as is.
		/// </summary>
		private void cbEnableAlarm_CheckedChanged(object sender, System.EventArgs e)
		{
		    if (cbEnableAlarm.Checked)
		    {
		        txtvCalAlarmTime.Enabled = true;
		    }
		    else
		    {
		        txtvCalAlarmTime.Enabled = false;
		    }
		}

		private void cbAutoDelNewSMS_CheckedChanged(object sender, System.EventArgs e)
		{
			objKylix.AutoDelNewSMS = cbAutoDelNewSMS.Checked;
		}

		private void cbAutoDelNewReport_CheckedChanged(object sender, System.EventArgs e)
		{
			objKylix.AutoDelNewReport = cbAutoDelNewReport.Checked;
		}

        /// <summary>
        /// Long SMS mode disables the split-format box. With long mode off, the format can be
        /// edited or toggled by double-click.
        /// </summary>
        private void cbIsLongSMS_CheckStateChanged(object sender, EventArgs e)
        {
            if (cbIsLongSMS.Checked)
            {
                txtSplitFormat.Enabled = false;
            }
            else
            {
                txtSplitFormat.Enabled = true;
            }
        }

		/// <summary>
		/// SelectedIndex doubles as the value. The list runs "No Interval", 1 to 10 Seconds, so
		/// index 0 sets 0 and index 2 sets 2. New entries must keep that order.
		/// </summary>
		private void cmbSendInterval_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			objKylix.SendInterval = cmbSendInterval.SelectedIndex;
		}

		/// <summary>
		/// Same rule as the interval list: index n means n retries, with "Don't retry" at index 0.
		/// </summary>
		private void cmbSendRetryTimes_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			objKylix.SendRetryTimes = cmbSendRetryTimes.SelectedIndex;
		}

		/// <summary>
		/// Fills the vCard boxes with an English sample. The background colours mark the loaded
		/// sample: the double-clicked name box turns white and the other light yellow, the one
		/// whose double-click loads the other sample.
		/// </summary>
		private void txtFirstName_DoubleClick(object sender, System.EventArgs e)
		{
			txtFirstName.Text = "John";
			txtLastName.Text  = "Smith";
			txtPhone.Text     = "55500001";
			txtMobile.Text    = "55500002";
			txtEmail.Text     = "sales@demo-company.example";
			txtURL.Text       = "www.demo-company.example";
			txtCompany.Text   = "Zalnovan";
			txtJobTitle.Text  = "Manager";
			txtStreet.Text    = "100 Main Street";
			txtCity.Text      = "LA";
			txtState.Text     = "CA";
			txtFirstName.BackColor = Color.White;
			txtLastName.BackColor = Color.LightYellow;
		}

		/// <summary>
		/// Unicode counterpart of txtFirstName_DoubleClick, with the two colours swapped the other
		/// way.
		/// </summary>
		private void txtLastName_DoubleClick(object sender, System.EventArgs e)
		{
			txtFirstName.Text = "王";    
			txtLastName.Text  = "小明";  
			txtPhone.Text     = "55500003";  
			txtMobile.Text    = "55500004";  
			txtEmail.Text     = "sales@demo-company.example";     
			txtURL.Text       = "www.demo-company.example";       
			txtCompany.Text   = "示例软件";  
			txtJobTitle.Text  = "技术经理";  
			txtStreet.Text    = "1号示例路"; 
			txtCity.Text      = "尖沙咀";    
			txtState.Text     = "香港";    
			txtFirstName.BackColor = Color.LightYellow;
			txtLastName.BackColor = Color.White;
		}

		/// <summary>
		/// English vCalendar sample, using the same colour swap as the vCard samples.
		/// </summary>
		private void txtvCalSummary_DoubleClick(object sender, System.EventArgs e)
		{
			txtvCalSummary.Text  = "Company meeting";
			txtvCalLoaction.Text = "Room #512";
			txtvCalSummary.BackColor = Color.White;
			txtvCalLoaction.BackColor = Color.LightYellow;
		}

		/// <summary>
		/// Unicode vCalendar sample, swapping the colours back.
		/// </summary>
		private void txtvCalLoaction_DoubleClick(object sender, System.EventArgs e)
		{
			txtvCalSummary.Text  = "SMS技术讨论会";
			txtvCalLoaction.Text = "公司2号会议室";
			txtvCalSummary.BackColor = Color.LightYellow;
			txtvCalLoaction.BackColor = Color.White;
		}

		/// <summary>
		/// Reads DateTime.Now afresh for each time and adds an offset: start +3, end +10 and alarm
		/// +2 minutes. At 14:00 that gives 14:03, 14:10 and 14:02, so the alarm falls before the
		/// start. The text uses the current culture's short date and time, which
		/// GetvCalendarProperties parses with that same culture; seconds are dropped.
		/// </summary>
		private void txtvCalStartTime_DoubleClick(object sender, System.EventArgs e)
		{
		    DateTime dateT;

			dateT = DateTime.Now;
			dateT = dateT.AddMinutes(3);
			txtvCalStartTime.Text  = dateT.ToShortDateString() + " " + dateT.ToShortTimeString();

			dateT = DateTime.Now;
			dateT = dateT.AddMinutes(10);
			txtvCalEndTime.Text  = dateT.ToShortDateString() + " " + dateT.ToShortTimeString();

			dateT = DateTime.Now;
			dateT = dateT.AddMinutes(2);
			txtvCalAlarmTime.Text  = dateT.ToShortDateString() + " " + dateT.ToShortTimeString();
		}

		/// <summary>
		/// Turns back on the controls DisableButtons switches off. It runs after the immediate SMS,
		/// vCard and vCalendar sends and the delete, on a refused or failed read, when
		/// objKylix_SMSRead finishes a folder, and on disconnect. The queue, Send File, Smart SMS
		/// and Connect buttons are outside this set.
		/// </summary>
		private void EnableButtons()
		{
			btnSendSMS.Enabled = true;
			btnGetSMSFolders.Enabled = true;
			btnReadFolderSMS.Enabled = true;
			btnDeleteSMS.Enabled = true;
			btnSetSMSC.Enabled = true;
			btnGetSMSFolders.Enabled = true;
			btnSendUSSD.Enabled = true;
			btnDialCall.Enabled = true;
			btnEndCall.Enabled = true;
			btnSendDTMF.Enabled = true;
			btnSendvCard.Enabled = true;
			btnSendvCal.Enabled = true;
			btnSendUSSD.Enabled = true;
			btnDialCall.Enabled = true;
			btnEndCall.Enabled = true;
			btnSendDTMF.Enabled = true;
			cmbSMSFolders.Enabled = true;
		}
		
		/// <summary>
		/// Must list the same controls as EnableButtons, or a control stays disabled after an
		/// operation.
		/// </summary>
		private void DisableButtons()
		{
			btnSendSMS.Enabled = false;
			btnGetSMSFolders.Enabled = false;
			btnReadFolderSMS.Enabled = false;
			btnDeleteSMS.Enabled = false;
			btnSetSMSC.Enabled = false;
			btnGetSMSFolders.Enabled = false;
			btnSendUSSD.Enabled = false;
			btnDialCall.Enabled = false;
			btnEndCall.Enabled = false;
			btnSendDTMF.Enabled = false;
			btnSendvCard.Enabled = false;
			btnSendvCal.Enabled = false;
			btnSendUSSD.Enabled = false;
			btnDialCall.Enabled = false;
			btnEndCall.Enabled = false;
			btnSendDTMF.Enabled = false;
			cmbSMSFolders.Enabled = false;
		}

		/// <summary>
		/// Events from objKylix may arrive on another thread. When InvokeRequired is true, the
		/// handler calls itself through Invoke on the UI thread and does nothing else. Invoke waits
		/// for that call, so the raising thread is held while the question box is open. A call
		/// flagged e.HasRejected is only reported; otherwise Yes answers it and No ends it.
		/// </summary>
		private void objKylix_IncomingCall(object sender, CallArgs e)
		{
		    try
		    {
		        // KylixSMS generate real-time event if test or retrieving.
		        if (this.InvokeRequired)
		        {
		            KylixSMS.IncomingCallEventHandler lineHandler = new KylixSMS.IncomingCallEventHandler(this.objKylix_IncomingCall);
		            this.Invoke(lineHandler, new object[] { sender, e });
		        }
		        else
		        {
		            if (e.HasRejected)
		            {
		                MessageBox.Show(this, "Incoming call from \""
		                    + e.CallNumber + "\" has been \r\rrejected at " + e.CallTime.ToShortDateString() + " " + e.CallTime.ToShortTimeString() + " .",
		                    strAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
		                return;
		            }
		            DialogResult result = MessageBox.Show(this, "Incoming call from \"" + e.CallNumber
		                + "\"\r\rDo you want to answer it?", strAppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
		            if (result == DialogResult.Yes)
		            {
		                objKylix.Call.AnswerCall();
		            }
		            else
		            {
		                objKylix.Call.EndCall();
		            }
		        }
	        }
            catch (KylixException kx)
            {
                MessageBox.Show(this, kx.Message, "KylixSMS .NET Component Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "System.Exception");
            }
        }

        /// <summary>
        /// Adds one list row per read event, after the same Invoke hop as the other event handlers.
        /// An e.SMSTotal of 0 means the folder is empty: the buttons come back, the progress window
        /// closes and no row is added. When e.SMSRead equals e.SMSTotal, the same cleanup runs and
        /// the last message is still added below.
        /// </summary>
        private void objKylix_SMSRead(object sender, SMSReadArgs e)
        {
            Int32 i = 0;
		    try
		    {
		        // KylixSMS generate real-time event if test or retrieving.
		        if (this.InvokeRequired)
		        {
		            KylixSMS.SMSReadEventHandler lineHandler = new KylixSMS.SMSReadEventHandler(this.objKylix_SMSRead);
		            this.Invoke(lineHandler, new object[] { sender, e });
		        }
		        else
		        {
		            if (e.SMSTotal == 0)
		            {
		                EnableButtons();
		                kmReadingMsg.Close();
		                MessageBox.Show(this, "There are no messages in this folder.",
		                    strAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
		                return;
		            }
		            if (e.SMSRead == e.SMSTotal)
		            {
		                EnableButtons();
		                kmReadingMsg.Close();
		            }
		            // i is the count before Add, which is the index of the new row; the location
		            // string becomes the row text. The sub-items follow in column order: folder,
		            // number, text, status, time, long info. lstSMSList_DoubleClick reads them by
		            // position, so reorder both together.
		            i = lstSMSList.Items.Count;
		            lstSMSList.Items.Add(e.Location.ToString(), e.Location.ToString());
		            lstSMSList.Items[i].SubItems.Add(e.FolderName);
		            lstSMSList.Items[i].SubItems.Add(e.Number);
		            lstSMSList.Items[i].SubItems.Add(e.Text);
		            lstSMSList.Items[i].SubItems.Add(e.Status.ToString());
		            lstSMSList.Items[i].SubItems.Add(e.Time.ToShortDateString() + " " + e.Time.ToShortTimeString());
		            lstSMSList.Items[i].SubItems.Add(e.LongSMSInfo);
		            lstSMSList.EnsureVisible(i);
		        }
	        }
            catch (KylixException kx)
            {
                MessageBox.Show(this, kx.Message, "KylixSMS .NET Component Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "System.Exception");
            }
		}

        /// <summary>
        /// Opens a NewMessage window with sender, time, folder, location, status and text for an
        /// incoming message, after the Invoke hop to the UI thread. No row is added to lstSMSList.
        /// </summary>
        void objKylix_SMSReceived(object sender, SMSReceivedArgs e)
        {
            try
            {
                // KylixSMS generate real-time event if test or retrieving.
                if (this.InvokeRequired)
                {
                    KylixSMS.SMSReceivedEventHandler lineHandler = new KylixSMS.SMSReceivedEventHandler(this.objKylix_SMSReceived);
                    this.Invoke(lineHandler, new object[] { sender, e });
                }
                else
                {
                    String strMsg;
                    strMsg = String.Format("New message received.\r\rSender:"
                        + e.Number + "            Time:" + e.Time.ToShortDateString() + " " + e.Time.ToShortTimeString()
                        + "\rFolder:" + e.FolderName + "   Location:" + e.Location + "   Status:" + e.Status.ToString() + "\r\r" + e.Text);
                    new KylixMsg(strMsg, strAppTitle, KylixMsg.enumMsgType.NewMessage);
                }
            }
            catch (KylixException kx)
            {
                MessageBox.Show(this, kx.Message, "KylixSMS .NET Component Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "System.Exception");
            }

        }

        /// <summary>
        /// Handles delivery reports. Only enumSMSDelivery.Delivered counts as success; any other
        /// value produces the warning window with the recipient and reference ID.
        /// </summary>
        void objKylix_SMSDelivered(object sender, SMSDeliveredArgs e)
        {
            try
            {
                // KylixSMS generate real-time event if test or retrieving.
                if (this.InvokeRequired)
                {
                    KylixSMS.SMSDeliveredEventHandler lineHandler = new KylixSMS.SMSDeliveredEventHandler(this.objKylix_SMSDelivered);
                    this.Invoke(lineHandler, new object[] { sender, e });
                }
                else if (e.Delivered == KylixSMS.enumSMSDelivery.Delivered)
                {
                    String strMsg = "Message sent to \"" + e.Number + "\" has been delivered successfully.\r\rReference ID: " + e.ReferenceID.ToString();
                    new KylixMsg(strMsg, strAppTitle, KylixMsg.enumMsgType.OKOnly);
                }
                else
                {
                    String strMsg = String.Format("Message delivery failed.\r\r"
                    + "Recipient: \"" + e.Number + "\"\r\r"
                    + "Reference ID: " + e.ReferenceID.ToString());
                    new KylixMsg(strMsg, strAppTitle, KylixMsg.enumMsgType.Warning);
                }
            }
            catch (KylixException kx)
            {
                MessageBox.Show(this, kx.Message, "KylixSMS .NET Component Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "System.Exception");
            }
        }

        /// <summary>
        /// Handles the send result carried by the event. ERR_NONE shows the unique and reference
        /// IDs; any other code shows the unique ID with GetErrInfo's text for that code.
        /// </summary>
        void objKylix_SMSSent(object sender, SMSSentArgs e)
        {
            try
            {
                // KylixSMS generate real-time event if test or retrieving.
                if (this.InvokeRequired)
                {
                    KylixSMS.SMSSentEventHandler lineHandler = new KylixSMS.SMSSentEventHandler(this.objKylix_SMSSent);
                    this.Invoke(lineHandler, new object[] { sender, e });
                }
                else if (e.ErrorCode == KylixSMS.enumError.ERR_NONE)
                {
                    String strMsg = "Message sent to \"" + e.Number + "\" has been submitted to network successfully.\r\rUnique ID : "
                        + e.UniqueID.ToString() + "   Reference ID: " + e.ReferenceID.ToString();
                    new KylixMsg(strMsg,
                        this.strAppTitle, KylixMsg.enumMsgType.OKOnly);
                }
                else
                {
                    String strMsg = String.Format("Sending message failed.\r\r"
                        + "Unique ID: " + e.UniqueID.ToString()) + "\r\r" + objKylix.GetErrInfo(e.ErrorCode);
                    new KylixMsg(strMsg, strAppTitle, KylixMsg.enumMsgType.Warning);
                }
            }
            catch (KylixException kx)
            {
                MessageBox.Show(this, kx.Message, "KylixSMS .NET Component Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "System.Exception");
            }
        }
        
        #region tooltip

		/// <summary>
		/// Creates two ToolTip instances that differ only in display time: 15000 ms for short hints
		/// and 30000 ms for the longer multi-line ones. Both appear after 200 ms and, with
		/// ShowAlways, even when the form is inactive. The tips describe the double-click actions
		/// wired in InitializeComponent, so a changed handler needs its tip text changed here as
		/// well.
		/// </summary>
		private void SetAllToolTip()
		{

			m_tip15s = new System.Windows.Forms.ToolTip();
			m_tip15s.AutoPopDelay = 15000;  // 15 seconds
			m_tip15s.InitialDelay = 200;  // 0.2 second
			m_tip15s.ShowAlways   = true;

			m_tip30s = new System.Windows.Forms.ToolTip();
			m_tip30s.AutoPopDelay = 30000;  // 30 seconds
			m_tip30s.InitialDelay = 200;  // 0.2 second
			m_tip30s.ShowAlways   = true;

			m_tip15s.SetToolTip(this.txtManufacture,  "Double click to refresh device information.");
			m_tip30s.SetToolTip(this.btnSearchDevices, 
				"Search all devices connected on this Computer. This is a bran-new function added " +
				"\rin version 6." +
				"\r\rIt's very useful when you use a 3G HSDPA device. You don't have to test " +
				"\rall four COM ports to get the working one.");  
			m_tip15s.SetToolTip(this.txtTime, "Double click to sync device time with computer.");  


			m_tip15s.SetToolTip(this.txtSMSCNumber, "This is the default SMSC number saved on SIM card.");  
			m_tip30s.SetToolTip(this.txtOwnNumber, "Input own number of this SIM card." +
															   "\rDouble click to save it on SIM Memory.");  

			m_tip30s.SetToolTip(this.txtSIMSent, "Count of messages have been sent by this SIM card since last reset time." +
															  "\rYou can change the value, then double click to save the new value.");
			m_tip30s.SetToolTip(this.txtSIMResetTime, "Last reset time. Double click to reset the time to now.");


			m_tip15s.SetToolTip(this.lblSMSCoding, "Total SMS Count,   Char left,   SMS coding.");	  
			m_tip15s.SetToolTip(this.txtWAPURL, "WAP Push hyper link address.");
			
			
			m_tip30s.SetToolTip(this.txtFirstName, "Double click to change this vCard data to English." +
				                                                   "\r\rvCard functions support more than 30 items. Not only English characters " +
				                                                   "\rbut also Unicode text, like Chinese.");
			m_tip30s.SetToolTip(this.txtLastName, "Double click to change this vCard data to Unicode language, like Chinese." +
				                                                   "\r\rIf your windows doesn't support Chinese they will not display correctly." +
				                                                   "\rYou can input your own Unicode strings.");
			m_tip15s.SetToolTip(this.txtPhone,   "General Phone Number.");
			m_tip15s.SetToolTip(this.txtMobile,  "General Mobile Phone Number.");
			m_tip15s.SetToolTip(this.txtCompany, "Company name.");
			m_tip15s.SetToolTip(this.txtJobTitle,"Job title.");


			m_tip15s.SetToolTip(this.txtvCalSummary, "Double click to change all items to English.");
			m_tip15s.SetToolTip(this.txtvCalLoaction, "Double click to change all items to Unicode, like Chinese." +
				                                                   "\rIf your windows doesn't support Chinese they will not display correctly." +
				                                                   "\rYou can input your own Unicode strings.");
			m_tip30s.SetToolTip(this.txtvCalStartTime, "Start time of this vCalendar." +
				                                                     "\r\rDouble click to set :" +
																	  "\rStart time  = now + 3 minutes." +
																	  "\rEnd time    = now + 10 minutes. " +
				                                                      "\rAlarm time = now + 2 minute.");
			m_tip30s.SetToolTip(this.txtvCalEndTime, "End time of this vCalendar." +
				                                                   "\r\rDouble click on Start Time will make vCalendar testing" +
                                                                   "\rvery easy.   Hope you like it :-)");
			m_tip30s.SetToolTip(this.txtvCalAlarmTime, "Alarm time of this vCalendar." +
				                                                              "\r\rDouble click on Start Time will make vCalendar testing" +
                                                                              "\rvery easy.   Hope you like it :-)");

		}

		#endregion

    }
}
