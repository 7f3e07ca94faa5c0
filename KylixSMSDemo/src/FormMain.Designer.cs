namespace KylixSMSDemo
{
    partial class FormMain
    {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
    

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KylixSMSDemo.FormMain));
            this.txtManufacture = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txtModel = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.txtNetwork = new System.Windows.Forms.TextBox();
            this.txtIMEI = new System.Windows.Forms.TextBox();
            this.txtSignal = new System.Windows.Forms.TextBox();
            this.grpDevice = new System.Windows.Forms.GroupBox();
            this.txtOwnNumber = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtSIMResetTime = new System.Windows.Forms.TextBox();
            this.txtSIMSent = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.txtIMSI = new System.Windows.Forms.TextBox();
            this.txtBattery = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.txtFirmware = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtTime = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.btnSetSMSC = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblSMSCoding = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.btnDisconnect = new System.Windows.Forms.Button();
            this.txtSMSCNumber = new System.Windows.Forms.TextBox();
            this.cmbSMSFolders = new System.Windows.Forms.ComboBox();
            this.btnReadFolderSMS = new System.Windows.Forms.Button();
            this.grpUSSD = new System.Windows.Forms.GroupBox();
            this.txtUSSD = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.btnSendUSSD = new System.Windows.Forms.Button();
            this.txtWAPURL = new System.Windows.Forms.TextBox();
            this.cbWAPPush = new System.Windows.Forms.CheckBox();
            this.grpConnection = new System.Windows.Forms.GroupBox();
            this.btnSearchDevices = new System.Windows.Forms.Button();
            this.cmbBaudrate = new System.Windows.Forms.ComboBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.cmbProtocol = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbPort = new System.Windows.Forms.ComboBox();
            this.txtPINCode = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.btnDeleteSMS = new System.Windows.Forms.Button();
            this.cbIsLongSMS = new System.Windows.Forms.CheckBox();
            this.btnSendSMS = new System.Windows.Forms.Button();
            this.txtSMSText = new System.Windows.Forms.TextBox();
            this.txtSMSRecipients = new System.Windows.Forms.TextBox();
            this.cbIsFlashSMS = new System.Windows.Forms.CheckBox();
            this.cbRequestReport = new System.Windows.Forms.CheckBox();
            this.cbAutoDelNewSMS = new System.Windows.Forms.CheckBox();
            this.cbAutoDelNewReport = new System.Windows.Forms.CheckBox();
            this.grpSMS = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtSplitFormat = new System.Windows.Forms.TextBox();
            this.txtSmartSMSPort = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnSendSmartSMS = new System.Windows.Forms.Button();
            this.cmbSendRetryTimes = new System.Windows.Forms.ComboBox();
            this.cmbSendInterval = new System.Windows.Forms.ComboBox();
            this.btnGetSMSFolders = new System.Windows.Forms.Button();
            this.btnSendSMSToQueue = new System.Windows.Forms.Button();
            this.grpvCard = new System.Windows.Forms.GroupBox();
            this.label40 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.txtURLBiz = new System.Windows.Forms.TextBox();
            this.txtEmailBiz = new System.Windows.Forms.TextBox();
            this.txtState = new System.Windows.Forms.TextBox();
            this.btnSendvCardToQueue = new System.Windows.Forms.Button();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.btnSendvCard = new System.Windows.Forms.Button();
            this.btnSendvCardFile = new System.Windows.Forms.Button();
            this.txtvCardRecipients = new System.Windows.Forms.TextBox();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.txtStreet = new System.Windows.Forms.TextBox();
            this.txtJobTitle = new System.Windows.Forms.TextBox();
            this.txtCompany = new System.Windows.Forms.TextBox();
            this.txtURL = new System.Windows.Forms.TextBox();
            this.txtMobile = new System.Windows.Forms.TextBox();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.txtLastName = new System.Windows.Forms.TextBox();
            this.txtFirstName = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.grpvCalendar = new System.Windows.Forms.GroupBox();
            this.label34 = new System.Windows.Forms.Label();
            this.btnSendvCalFile = new System.Windows.Forms.Button();
            this.btnSendvCalToQueue = new System.Windows.Forms.Button();
            this.btnSendvCal = new System.Windows.Forms.Button();
            this.txtvCalEndTime = new System.Windows.Forms.TextBox();
            this.txtvCalRecipients = new System.Windows.Forms.TextBox();
            this.txtvCalLoaction = new System.Windows.Forms.TextBox();
            this.txtvCalSummary = new System.Windows.Forms.TextBox();
            this.txtvCalAlarmTime = new System.Windows.Forms.TextBox();
            this.cbEnableAlarm = new System.Windows.Forms.CheckBox();
            this.txtvCalStartTime = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.opfvCard = new System.Windows.Forms.OpenFileDialog();
            this.opfvCalendar = new System.Windows.Forms.OpenFileDialog();
            this.grpVoice = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCallNumber = new System.Windows.Forms.TextBox();
            this.txtDTMF = new System.Windows.Forms.TextBox();
            this.btnEndCall = new System.Windows.Forms.Button();
            this.btnDialCall = new System.Windows.Forms.Button();
            this.cbRejectIncomingCall = new System.Windows.Forms.CheckBox();
            this.btnSendDTMF = new System.Windows.Forms.Button();
            this.Loc = new System.Windows.Forms.ColumnHeader();
            this.Folder = new System.Windows.Forms.ColumnHeader();
            this.Number = new System.Windows.Forms.ColumnHeader();
            this.Message = new System.Windows.Forms.ColumnHeader();
            this.Status = new System.Windows.Forms.ColumnHeader();
            this.Time = new System.Windows.Forms.ColumnHeader();
            this.LongInfo = new System.Windows.Forms.ColumnHeader();
            this.objKylix = new TorvaRix.TalreRel(this.components);
            this.lstSMSList = new KylixSMSDemo.ListViewNF();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.grpDevice.SuspendLayout();
            this.grpUSSD.SuspendLayout();
            this.grpConnection.SuspendLayout();
            this.grpSMS.SuspendLayout();
            this.grpvCard.SuspendLayout();
            this.grpvCalendar.SuspendLayout();
            this.grpVoice.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtManufacture
            // 
            this.txtManufacture.BackColor = System.Drawing.Color.FromArgb(((int)(  ((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(200)))));
            this.txtManufacture.Font = new System.Drawing.Font("Arial", 8.8F);
            this.txtManufacture.Location = new System.Drawing.Point(63, 23);
            this.txtManufacture.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtManufacture.Name = "txtManufacture";
            this.txtManufacture.ReadOnly = true;
            this.txtManufacture.Size = new System.Drawing.Size(129, 21);
            this.txtManufacture.TabIndex = 1;
            this.txtManufacture.DoubleClick += new System.EventHandler(this.txtManufacture_DoubleClick);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 26);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(56, 15);
            this.label15.TabIndex = 0;
            this.label15.Text = "Manufac.";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(22, 59);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(40, 15);
            this.label16.TabIndex = 0;
            this.label16.Text = "Model";
            // 
            // txtModel
            // 
            this.txtModel.Font = new System.Drawing.Font("Arial", 8.8F);
            this.txtModel.Location = new System.Drawing.Point(63, 58);
            this.txtModel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtModel.Name = "txtModel";
            this.txtModel.ReadOnly = true;
            this.txtModel.Size = new System.Drawing.Size(129, 21);
            this.txtModel.TabIndex = 1;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(28, 92);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(30, 15);
            this.label17.TabIndex = 0;
            this.label17.Text = "IMEI";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(9, 157);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(52, 15);
            this.label18.TabIndex = 0;
            this.label18.Text = "Network";
            // 
            // txtNetwork
            // 
            this.txtNetwork.Font = new System.Drawing.Font("Arial", 8.8F);
            this.txtNetwork.Location = new System.Drawing.Point(63, 156);
            this.txtNetwork.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtNetwork.Name = "txtNetwork";
            this.txtNetwork.ReadOnly = true;
            this.txtNetwork.Size = new System.Drawing.Size(129, 21);
            this.txtNetwork.TabIndex = 1;
            // 
            // txtIMEI
            // 
            this.txtIMEI.Font = new System.Drawing.Font("Arial", 8.8F);
            this.txtIMEI.Location = new System.Drawing.Point(63, 91);
            this.txtIMEI.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtIMEI.Name = "txtIMEI";
            this.txtIMEI.ReadOnly = true;
            this.txtIMEI.Size = new System.Drawing.Size(129, 21);
            this.txtIMEI.TabIndex = 1;
            // 
            // txtSignal
            // 
            this.txtSignal.Font = new System.Drawing.Font("Arial", 8.8F);
            this.txtSignal.Location = new System.Drawing.Point(63, 223);
            this.txtSignal.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtSignal.Name = "txtSignal";
            this.txtSignal.ReadOnly = true;
            this.txtSignal.Size = new System.Drawing.Size(129, 21);
            this.txtSignal.TabIndex = 1;
            // 
            // grpDevice
            // 
            this.grpDevice.Controls.Add(this.txtOwnNumber);
            this.grpDevice.Controls.Add(this.label26);
            this.grpDevice.Controls.Add(this.txtSIMResetTime);
            this.grpDevice.Controls.Add(this.txtSIMSent);
            this.grpDevice.Controls.Add(this.label21);
            this.grpDevice.Controls.Add(this.txtManufacture);
            this.grpDevice.Controls.Add(this.label15);
            this.grpDevice.Controls.Add(this.label16);
            this.grpDevice.Controls.Add(this.txtModel);
            this.grpDevice.Controls.Add(this.label33);
            this.grpDevice.Controls.Add(this.label17);
            this.grpDevice.Controls.Add(this.label18);
            this.grpDevice.Controls.Add(this.txtNetwork);
            this.grpDevice.Controls.Add(this.txtIMSI);
            this.grpDevice.Controls.Add(this.txtIMEI);
            this.grpDevice.Controls.Add(this.txtSignal);
            this.grpDevice.Controls.Add(this.txtBattery);
            this.grpDevice.Controls.Add(this.label19);
            this.grpDevice.Controls.Add(this.label20);
            this.grpDevice.Controls.Add(this.txtFirmware);
            this.grpDevice.Controls.Add(this.label22);
            this.grpDevice.Controls.Add(this.txtTime);
            this.grpDevice.Controls.Add(this.label23);
            this.grpDevice.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpDevice.Font = new System.Drawing.Font("Arial", 8.5F);
            this.grpDevice.Location = new System.Drawing.Point(245, 5);
            this.grpDevice.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpDevice.Name = "grpDevice";
            this.grpDevice.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grpDevice.Size = new System.Drawing.Size(204, 407);
            this.grpDevice.TabIndex = 15;
            this.grpDevice.TabStop = false;
            this.grpDevice.Text = "Device";
            // 
            // txtOwnNumber
            // 
            this.txtOwnNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(200)))));
            this.txtOwnNumber.Font = new System.Drawing.Font("Arial", 8.8F);
            this.txtOwnNumber.Location = new System.Drawing.Point(63, 328);
            this.txtOwnNumber.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtOwnNumber.Name = "txtOwnNumber";
            this.txtOwnNumber.Size = new System.Drawing.Size(129, 21);
            this.txtOwnNumber.TabIndex = 8;
            this.txtOwnNumber.DoubleClick += new System.EventHandler(this.txtOwnNumber_DoubleClick);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(0, 329);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(65, 15);
            this.label26.TabIndex = 7;
            this.label26.Text = "Own Num.";
            // 
            // txtSIMResetTime
            // 
            this.txtSIMResetTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(200)))));
            this.txtSIMResetTime.Font = new System.Drawing.Font("Arial", 8.8F);
            this.txtSIMResetTime.Location = new System.Drawing.Point(97, 368);
            this.txtSIMResetTime.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtSIMResetTime.Name = "txtSIMResetTime";
            this.txtSIMResetTime.Size = new System.Drawing.Size(95, 21);
            this.txtSIMResetTime.TabIndex = 6;
            this.txtSIMResetTime.DoubleClick += new System.EventHandler(this.txtSIMResetTime_DoubleClick);
            // 
            // txtSIMSent
            // 
            this.txtSIMSent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(200)))));
            this.txtSIMSent.Font = new System.Drawing.Font("Arial", 8.8F);
            this.txtSIMSent.Location = new System.Drawing.Point(63, 368);
            this.txtSIMSent.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtSIMSent.Name = "txtSIMSent";
            this.txtSIMSent.Size = new System.Drawing.Size(30, 21);
            this.txtSIMSent.TabIndex = 4;
            this.txtSIMSent.DoubleClick += new System.EventHandler(this.txtSIMSent_DoubleClick);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(3, 369);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(55, 15);
            this.label21.TabIndex = 3;
            this.label21.Text = "SIM Sent";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(28, 123);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(30, 15);
            this.label33.TabIndex = 0;
            this.label33.Text = "IMSI";
            // 
            // txtIMSI
            // 
            this.txtIMSI.Font = new System.Drawing.Font("Arial", 8.8F);
            this.txtIMSI.Location = new System.Drawing.Point(63, 122);
            this.txtIMSI.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtIMSI.Name = "txtIMSI";
            this.txtIMSI.ReadOnly = true;
            this.txtIMSI.Size = new System.Drawing.Size(129, 21);
            this.txtIMSI.TabIndex = 1;
            // 
            // txtBattery
            // 
            this.txtBattery.Font = new System.Drawing.Font("Arial", 8.8F);
            this.txtBattery.Location = new System.Drawing.Point(63, 189);
            this.txtBattery.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtBattery.Name = "txtBattery";
            this.txtBattery.ReadOnly = true;
            this.txtBattery.Size = new System.Drawing.Size(129, 21);
            this.txtBattery.TabIndex = 1;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(22, 224);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(42, 15);
            this.label19.TabIndex = 0;
            this.label19.Text = "Signal";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(14, 190);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(44, 15);
            this.label20.TabIndex = 0;
            this.label20.Text = "Battery";
            // 
            // txtFirmware
            // 
            this.txtFirmware.Font = new System.Drawing.Font("Arial", 8.8F);
            this.txtFirmware.Location = new System.Drawing.Point(63, 256);
            this.txtFirmware.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtFirmware.Name = "txtFirmware";
            this.txtFirmware.ReadOnly = true;
            this.txtFirmware.Size = new System.Drawing.Size(129, 21);
            this.txtFirmware.TabIndex = 1;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(6, 257);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(59, 15);
            this.label22.TabIndex = 0;
            this.label22.Text = "Firmware";
            // 
            // txtTime
            // 
            this.txtTime.AccessibleDescription = "";
            this.txtTime.AccessibleName = "";
            this.txtTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(200)))));
            this.txtTime.Font = new System.Drawing.Font("Arial", 8.8F);
            this.txtTime.Location = new System.Drawing.Point(63, 293);
            this.txtTime.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(129, 21);
            this.txtTime.TabIndex = 1;
            this.txtTime.Tag = "";
            this.txtTime.DoubleClick += new System.EventHandler(this.txtTime_DoubleClick);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(28, 294);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(35, 15);
            this.label23.TabIndex = 0;
            this.label23.Text = "Time";
            // 
            // btnSetSMSC
            // 
            this.btnSetSMSC.Font = new System.Drawing.Font("Arial", 8.5F);
            this.btnSetSMSC.Location = new System.Drawing.Point(195, 333);
            this.btnSetSMSC.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSetSMSC.Name = "btnSetSMSC";
            this.btnSetSMSC.Size = new System.Drawing.Size(91, 25);
            this.btnSetSMSC.TabIndex = 7;
            this.btnSetSMSC.Text = "Set SMSC";
            this.btnSetSMSC.Click += new System.EventHandler(this.btnSetSMSC_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(221, 267);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(78, 15);
            this.label7.TabIndex = 10;
            this.label7.Text = "Send Interval";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(226, 301);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(73, 15);
            this.label8.TabIndex = 10;
            this.label8.Text = "Retry Times";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(7, 375);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(42, 15);
            this.label11.TabIndex = 10;
            this.label11.Text = "Folder";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 337);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(41, 15);
            this.label12.TabIndex = 10;
            this.label12.Text = "SMSC";
            // 
            // lblSMSCoding
            // 
            this.lblSMSCoding.AutoSize = true;
            this.lblSMSCoding.Location = new System.Drawing.Point(226, 24);
            this.lblSMSCoding.Name = "lblSMSCoding";
            this.lblSMSCoding.Size = new System.Drawing.Size(67, 15);
            this.lblSMSCoding.TabIndex = 10;
            this.lblSMSCoding.Text = "0,160,GSM";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(14, 23);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(66, 15);
            this.label14.TabIndex = 10;
            this.label14.Text = "Recipients";
            // 
            // btnDisconnect
            // 
            this.btnDisconnect.Enabled = false;
            this.btnDisconnect.Font = new System.Drawing.Font("Arial", 8.5F);
            this.btnDisconnect.Location = new System.Drawing.Point(114, 171);
            this.btnDisconnect.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnDisconnect.Name = "btnDisconnect";
            this.btnDisconnect.Size = new System.Drawing.Size(95, 25);
            this.btnDisconnect.TabIndex = 4;
            this.btnDisconnect.Text = "Disconnect";
            this.btnDisconnect.Click += new System.EventHandler(this.btnDisconnect_Click);
            // 
            // txtSMSCNumber
            // 
            this.txtSMSCNumber.Font = new System.Drawing.Font("Arial", 8.8F);
            this.txtSMSCNumber.Location = new System.Drawing.Point(52, 334);
            this.txtSMSCNumber.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtSMSCNumber.Name = "txtSMSCNumber";
            this.txtSMSCNumber.Size = new System.Drawing.Size(126, 21);
            this.txtSMSCNumber.TabIndex = 9;
            // 
            // cmbSMSFolders
            // 
            this.cmbSMSFolders.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSMSFolders.Font = new System.Drawing.Font("Arial", 8.8F);
            this.cmbSMSFolders.Location = new System.Drawing.Point(52, 372);
            this.cmbSMSFolders.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbSMSFolders.Name = "cmbSMSFolders";
            this.cmbSMSFolders.Size = new System.Drawing.Size(126, 23);
            this.cmbSMSFolders.TabIndex = 8;
            // 
            // btnReadFolderSMS
            // 
            this.btnReadFolderSMS.Font = new System.Drawing.Font("Arial", 8.5F);
            this.btnReadFolderSMS.Location = new System.Drawing.Point(292, 370);
            this.btnReadFolderSMS.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnReadFolderSMS.Name = "btnReadFolderSMS";
            this.btnReadFolderSMS.Size = new System.Drawing.Size(122, 25);
            this.btnReadFolderSMS.TabIndex = 7;
            this.btnReadFolderSMS.Text = "Read Folder SMS";
            this.btnReadFolderSMS.Click += new System.EventHandler(this.btnReadFolderSMS_Click);
            // 
            // grpUSSD
            // 
            this.grpUSSD.Controls.Add(this.txtUSSD);
            this.grpUSSD.Controls.Add(this.label24);
            this.grpUSSD.Controls.Add(this.btnSendUSSD);
            this.grpUSSD.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpUSSD.Font = new System.Drawing.Font("Arial", 8.5F);
            this.grpUSSD.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.grpUSSD.Location = new System.Drawing.Point(14, 219);
            this.grpUSSD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpUSSD.Name = "grpUSSD";
            this.grpUSSD.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpUSSD.Size = new System.Drawing.Size(220, 55);
            this.grpUSSD.TabIndex = 13;
            this.grpUSSD.TabStop = false;
            // 
            // txtUSSD
            // 
            this.txtUSSD.Font = new System.Drawing.Font("Arial", 8.8F);
            this.txtUSSD.Location = new System.Drawing.Point(45, 20);
            this.txtUSSD.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtUSSD.Name = "txtUSSD";
            this.txtUSSD.Size = new System.Drawing.Size(94, 21);
            this.txtUSSD.TabIndex = 9;
            this.txtUSSD.Text = "*125#";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(2, 23);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(41, 15);
            this.label24.TabIndex = 8;
            this.label24.Text = "USSD";
            // 
            // btnSendUSSD
            // 
            this.btnSendUSSD.Font = new System.Drawing.Font("Arial", 8.5F);
            this.btnSendUSSD.Location = new System.Drawing.Point(158, 18);
            this.btnSendUSSD.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSendUSSD.Name = "btnSendUSSD";
            this.btnSendUSSD.Size = new System.Drawing.Size(51, 25);
            this.btnSendUSSD.TabIndex = 7;
            this.btnSendUSSD.Text = "Send";
            this.btnSendUSSD.UseVisualStyleBackColor = true;
            this.btnSendUSSD.Click += new System.EventHandler(this.btnDialUSSD_Click);
            // 
            // txtWAPURL
            // 
            this.txtWAPURL.Font = new System.Drawing.Font("Arial", 9F);
            this.txtWAPURL.Location = new System.Drawing.Point(127, 129);
            this.txtWAPURL.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtWAPURL.Name = "txtWAPURL";
            this.txtWAPURL.Size = new System.Drawing.Size(159, 21);
            this.txtWAPURL.TabIndex = 14;
            this.txtWAPURL.Text = "http://wap.yahoo.com";
            // 
            // cbWAPPush
            // 
            this.cbWAPPush.Location = new System.Drawing.Point(14, 125);
            this.cbWAPPush.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbWAPPush.Name = "cbWAPPush";
            this.cbWAPPush.Size = new System.Drawing.Size(118, 30);
            this.cbWAPPush.TabIndex = 13;
            this.cbWAPPush.Text = " WAP Push URL";
            this.cbWAPPush.CheckedChanged += new System.EventHandler(this.cbWAPPush_CheckedChanged);
            // 
            // grpConnection
            // 
            this.grpConnection.Controls.Add(this.btnSearchDevices);
            this.grpConnection.Controls.Add(this.cmbBaudrate);
            this.grpConnection.Controls.Add(this.btnDisconnect);
            this.grpConnection.Controls.Add(this.btnConnect);
            this.grpConnection.Controls.Add(this.cmbProtocol);
            this.grpConnection.Controls.Add(this.label2);
            this.grpConnection.Controls.Add(this.label1);
            this.grpConnection.Controls.Add(this.label3);
            this.grpConnection.Controls.Add(this.cmbPort);
            this.grpConnection.Controls.Add(this.txtPINCode);
            this.grpConnection.Controls.Add(this.label13);
            this.grpConnection.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpConnection.Font = new System.Drawing.Font("Arial", 8.5F);
            this.grpConnection.Location = new System.Drawing.Point(14, 5);
            this.grpConnection.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpConnection.Name = "grpConnection";
            this.grpConnection.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpConnection.Size = new System.Drawing.Size(220, 212);
            this.grpConnection.TabIndex = 12;
            this.grpConnection.TabStop = false;
            this.grpConnection.Text = "Connection";
            // 
            // btnSearchDevices
            // 
            this.btnSearchDevices.AutoEllipsis = true;
            this.btnSearchDevices.Font = new System.Drawing.Font("Arial", 8.5F);
            this.btnSearchDevices.ForeColor = System.Drawing.Color.OrangeRed;
            this.btnSearchDevices.Location = new System.Drawing.Point(98, 135);
            this.btnSearchDevices.Name = "btnSearchDevices";
            this.btnSearchDevices.Size = new System.Drawing.Size(111, 25);
            this.btnSearchDevices.TabIndex = 7;
            this.btnSearchDevices.Text = "Search Devices";
            this.btnSearchDevices.UseVisualStyleBackColor = true;
            this.btnSearchDevices.Click += new System.EventHandler(this.btnSearchDevices_Click);
            // 
            // cmbBaudrate
            // 
            this.cmbBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaudrate.Font = new System.Drawing.Font("Arial", 8.8F);
            this.cmbBaudrate.FormattingEnabled = true;
            this.cmbBaudrate.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200",
            "Nokia Auto"});
            this.cmbBaudrate.Location = new System.Drawing.Point(58, 99);
            this.cmbBaudrate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbBaudrate.Name = "cmbBaudrate";
            this.cmbBaudrate.Size = new System.Drawing.Size(151, 23);
            this.cmbBaudrate.TabIndex = 6;
            // 
            // btnConnect
            // 
            this.btnConnect.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btnConnect.Font = new System.Drawing.Font("Arial", 8.5F);
            this.btnConnect.Location = new System.Drawing.Point(19, 171);
            this.btnConnect.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(83, 25);
            this.btnConnect.TabIndex = 0;
            this.btnConnect.Text = "Connect";
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // cmbProtocol
            // 
            this.cmbProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProtocol.Font = new System.Drawing.Font("Arial", 8.8F);
            this.cmbProtocol.Items.AddRange(new object[] {
            "AT Command",
            "Nokia FBUS"});
            this.cmbProtocol.Location = new System.Drawing.Point(58, 60);
            this.cmbProtocol.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbProtocol.Name = "cmbProtocol";
            this.cmbProtocol.Size = new System.Drawing.Size(151, 23);
            this.cmbProtocol.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(2, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 15);
            this.label2.TabIndex = 5;
            this.label2.Text = "Protocol";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 15);
            this.label1.TabIndex = 5;
            this.label1.Text = "Port";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(0, 102);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 15);
            this.label3.TabIndex = 5;
            this.label3.Text = "Baudrate";
            // 
            // cmbPort
            // 
            this.cmbPort.DisplayMember = "0";
            this.cmbPort.DropDownWidth = 250;
            this.cmbPort.Font = new System.Drawing.Font("Arial", 8.5F);
            this.cmbPort.ForeColor = System.Drawing.Color.Red;
            this.cmbPort.IntegralHeight = false;
            this.cmbPort.Location = new System.Drawing.Point(36, 24);
            this.cmbPort.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbPort.MaxDropDownItems = 32;
            this.cmbPort.Name = "cmbPort";
            this.cmbPort.Size = new System.Drawing.Size(173, 22);
            this.cmbPort.TabIndex = 1;
            // 
            // txtPINCode
            // 
            this.txtPINCode.Font = new System.Drawing.Font("Arial", 8.8F);
            this.txtPINCode.Location = new System.Drawing.Point(36, 136);
            this.txtPINCode.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtPINCode.Name = "txtPINCode";
            this.txtPINCode.Size = new System.Drawing.Size(58, 21);
            this.txtPINCode.TabIndex = 3;
            this.txtPINCode.Text = "1234";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(4, 138);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(27, 15);
            this.label13.TabIndex = 5;
            this.label13.Text = "PIN";
            // 
            // btnDeleteSMS
            // 
            this.btnDeleteSMS.Font = new System.Drawing.Font("Arial", 8.5F);
            this.btnDeleteSMS.Location = new System.Drawing.Point(292, 333);
            this.btnDeleteSMS.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnDeleteSMS.Name = "btnDeleteSMS";
            this.btnDeleteSMS.Size = new System.Drawing.Size(122, 25);
            this.btnDeleteSMS.TabIndex = 4;
            this.btnDeleteSMS.Text = "Del. SMS (21-50)";
            this.btnDeleteSMS.Click += new System.EventHandler(this.btnDeleteSMS_Click);
            // 
            // cbIsLongSMS
            // 
            this.cbIsLongSMS.AutoSize = true;
            this.cbIsLongSMS.Checked = true;
            this.cbIsLongSMS.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIsLongSMS.Location = new System.Drawing.Point(14, 164);
            this.cbIsLongSMS.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbIsLongSMS.Name = "cbIsLongSMS";
            this.cbIsLongSMS.Size = new System.Drawing.Size(118, 19);
            this.cbIsLongSMS.TabIndex = 3;
            this.cbIsLongSMS.Text = " Long SMS Mode";
            this.cbIsLongSMS.UseVisualStyleBackColor = false;
            this.cbIsLongSMS.CheckStateChanged += new System.EventHandler(this.cbIsLongSMS_CheckStateChanged);
            // 
            // btnSendSMS
            // 
            this.btnSendSMS.Font = new System.Drawing.Font("Arial", 8.5F);
            this.btnSendSMS.Location = new System.Drawing.Point(305, 127);
            this.btnSendSMS.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSendSMS.Name = "btnSendSMS";
            this.btnSendSMS.Size = new System.Drawing.Size(109, 25);
            this.btnSendSMS.TabIndex = 2;
            this.btnSendSMS.Text = "Send SMS";
            this.btnSendSMS.Click += new System.EventHandler(this.btnSendSMS_Click);
            // 
            // txtSMSText
            // 
            this.txtSMSText.Font = new System.Drawing.Font("Arial", 9F);
            this.txtSMSText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtSMSText.Location = new System.Drawing.Point(17, 55);
            this.txtSMSText.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtSMSText.Multiline = true;
            this.txtSMSText.Name = "txtSMSText";
            this.txtSMSText.Size = new System.Drawing.Size(396, 62);
            this.txtSMSText.TabIndex = 1;
            this.txtSMSText.Text = "This is a test message sent by Kylix SMS .NET Component demo program. http://www." +
                "demo-company.example";
            this.txtSMSText.TextChanged += new System.EventHandler(this.txtSMSText_TextChanged);
            // 
            // txtSMSRecipients
            // 
            this.txtSMSRecipients.Font = new System.Drawing.Font("Arial", 8.8F);
            this.txtSMSRecipients.Location = new System.Drawing.Point(85, 21);
            this.txtSMSRecipients.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtSMSRecipients.Name = "txtSMSRecipients";
            this.txtSMSRecipients.Size = new System.Drawing.Size(135, 21);
            this.txtSMSRecipients.TabIndex = 0;
            // 
            // cbIsFlashSMS
            // 
            this.cbIsFlashSMS.AutoSize = true;
            this.cbIsFlashSMS.Location = new System.Drawing.Point(14, 198);
            this.cbIsFlashSMS.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbIsFlashSMS.Name = "cbIsFlashSMS";
            this.cbIsFlashSMS.Size = new System.Drawing.Size(121, 19);
            this.cbIsFlashSMS.TabIndex = 3;
            this.cbIsFlashSMS.Text = " Flash SMS Mode";
            // 
            // cbRequestReport
            // 
            this.cbRequestReport.AutoSize = true;
            this.cbRequestReport.Checked = true;
            this.cbRequestReport.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRequestReport.Location = new System.Drawing.Point(14, 230);
            this.cbRequestReport.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbRequestReport.Name = "cbRequestReport";
            this.cbRequestReport.Size = new System.Drawing.Size(162, 19);
            this.cbRequestReport.TabIndex = 3;
            this.cbRequestReport.Text = " Request Delivery Report";
            // 
            // cbAutoDelNewSMS
            // 
            this.cbAutoDelNewSMS.AutoSize = true;
            this.cbAutoDelNewSMS.Location = new System.Drawing.Point(14, 265);
            this.cbAutoDelNewSMS.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbAutoDelNewSMS.Name = "cbAutoDelNewSMS";
            this.cbAutoDelNewSMS.Size = new System.Drawing.Size(147, 19);
            this.cbAutoDelNewSMS.TabIndex = 3;
            this.cbAutoDelNewSMS.Text = " Auto Delete New SMS";
            this.cbAutoDelNewSMS.CheckedChanged += new System.EventHandler(this.cbAutoDelNewSMS_CheckedChanged);
            // 
            // cbAutoDelNewReport
            // 
            this.cbAutoDelNewReport.AutoSize = true;
            this.cbAutoDelNewReport.Location = new System.Drawing.Point(14, 298);
            this.cbAutoDelNewReport.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbAutoDelNewReport.Name = "cbAutoDelNewReport";
            this.cbAutoDelNewReport.Size = new System.Drawing.Size(159, 19);
            this.cbAutoDelNewReport.TabIndex = 3;
            this.cbAutoDelNewReport.Text = " Auto Delete New Report";
            this.cbAutoDelNewReport.CheckedChanged += new System.EventHandler(this.cbAutoDelNewReport_CheckedChanged);
            // 
            // grpSMS
            // 
            this.grpSMS.Controls.Add(this.label9);
            this.grpSMS.Controls.Add(this.txtSplitFormat);
            this.grpSMS.Controls.Add(this.txtSmartSMSPort);
            this.grpSMS.Controls.Add(this.label6);
            this.grpSMS.Controls.Add(this.btnSendSmartSMS);
            this.grpSMS.Controls.Add(this.cmbSendRetryTimes);
            this.grpSMS.Controls.Add(this.cmbSendInterval);
            this.grpSMS.Controls.Add(this.btnGetSMSFolders);
            this.grpSMS.Controls.Add(this.btnSendSMSToQueue);
            this.grpSMS.Controls.Add(this.txtWAPURL);
            this.grpSMS.Controls.Add(this.cbWAPPush);
            this.grpSMS.Controls.Add(this.txtSMSCNumber);
            this.grpSMS.Controls.Add(this.cmbSMSFolders);
            this.grpSMS.Controls.Add(this.btnReadFolderSMS);
            this.grpSMS.Controls.Add(this.btnDeleteSMS);
            this.grpSMS.Controls.Add(this.cbIsLongSMS);
            this.grpSMS.Controls.Add(this.btnSendSMS);
            this.grpSMS.Controls.Add(this.txtSMSText);
            this.grpSMS.Controls.Add(this.txtSMSRecipients);
            this.grpSMS.Controls.Add(this.cbIsFlashSMS);
            this.grpSMS.Controls.Add(this.cbRequestReport);
            this.grpSMS.Controls.Add(this.cbAutoDelNewSMS);
            this.grpSMS.Controls.Add(this.cbAutoDelNewReport);
            this.grpSMS.Controls.Add(this.btnSetSMSC);
            this.grpSMS.Controls.Add(this.label7);
            this.grpSMS.Controls.Add(this.label8);
            this.grpSMS.Controls.Add(this.label11);
            this.grpSMS.Controls.Add(this.label12);
            this.grpSMS.Controls.Add(this.lblSMSCoding);
            this.grpSMS.Controls.Add(this.label14);
            this.grpSMS.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpSMS.Font = new System.Drawing.Font("Arial", 8.5F);
            this.grpSMS.Location = new System.Drawing.Point(460, 5);
            this.grpSMS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpSMS.Name = "grpSMS";
            this.grpSMS.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpSMS.Size = new System.Drawing.Size(430, 407);
            this.grpSMS.TabIndex = 14;
            this.grpSMS.TabStop = false;
            this.grpSMS.Text = "SMS";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(202, 166);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(101, 15);
            this.label9.TabIndex = 27;
            this.label9.Text = "Split SMS Format";
            // 
            // txtSplitFormat
            // 
            this.txtSplitFormat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(200)))));
            this.txtSplitFormat.Location = new System.Drawing.Point(305, 163);
            this.txtSplitFormat.Name = "txtSplitFormat";
            this.txtSplitFormat.Size = new System.Drawing.Size(109, 21);
            this.txtSplitFormat.TabIndex = 26;
            this.txtSplitFormat.Text = "(#1/#2)#TEXT";
            this.txtSplitFormat.DoubleClick += new System.EventHandler(this.txtSplitFormat_DoubleClick);
            // 
            // txtSmartSMSPort
            // 
            this.txtSmartSMSPort.Location = new System.Drawing.Point(305, 196);
            this.txtSmartSMSPort.Name = "txtSmartSMSPort";
            this.txtSmartSMSPort.Size = new System.Drawing.Size(109, 21);
            this.txtSmartSMSPort.TabIndex = 25;
            this.txtSmartSMSPort.Text = "9204";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(210, 199);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(93, 15);
            this.label6.TabIndex = 24;
            this.label6.Text = "Smart SMS Port";
            // 
            // btnSendSmartSMS
            // 
            this.btnSendSmartSMS.Font = new System.Drawing.Font("Arial", 8.5F);
            this.btnSendSmartSMS.ForeColor = System.Drawing.Color.OrangeRed;
            this.btnSendSmartSMS.Location = new System.Drawing.Point(292, 228);
            this.btnSendSmartSMS.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.btnSendSmartSMS.Name = "btnSendSmartSMS";
            this.btnSendSmartSMS.Size = new System.Drawing.Size(122, 25);
            this.btnSendSmartSMS.TabIndex = 23;
            this.btnSendSmartSMS.Text = "Send Smart SMS";
            this.btnSendSmartSMS.UseVisualStyleBackColor = true;
            this.btnSendSmartSMS.Click += new System.EventHandler(this.btnSendSmartSMS_Click);
            // 
            // cmbSendRetryTimes
            // 
            this.cmbSendRetryTimes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSendRetryTimes.Font = new System.Drawing.Font("Arial", 8.8F);
            this.cmbSendRetryTimes.FormattingEnabled = true;
            this.cmbSendRetryTimes.Items.AddRange(new object[] {
            " Don\'t retry",
            " Retry 1 time",
            " Retry 2 times",
            " Retry 3 times",
            " Retry 4 times",
            " Retry 5 times"});
            this.cmbSendRetryTimes.Location = new System.Drawing.Point(305, 298);
            this.cmbSendRetryTimes.Name = "cmbSendRetryTimes";
            this.cmbSendRetryTimes.Size = new System.Drawing.Size(109, 23);
            this.cmbSendRetryTimes.TabIndex = 22;
            this.cmbSendRetryTimes.SelectedIndexChanged += new System.EventHandler(this.cmbSendRetryTimes_SelectedIndexChanged);
            // 
            // cmbSendInterval
            // 
            this.cmbSendInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSendInterval.Font = new System.Drawing.Font("Arial", 8.8F);
            this.cmbSendInterval.FormattingEnabled = true;
            this.cmbSendInterval.Items.AddRange(new object[] {
            "No Interval",
            " 1   Seconds",
            " 2   Seconds",
            " 3   Seconds",
            " 4   Seconds",
            " 5   Seconds",
            " 6   Seconds",
            " 7   Seconds",
            " 8   Seconds",
            " 9   Seconds",
            " 10 Seconds"});
            this.cmbSendInterval.Location = new System.Drawing.Point(305, 264);
            this.cmbSendInterval.Name = "cmbSendInterval";
            this.cmbSendInterval.Size = new System.Drawing.Size(109, 23);
            this.cmbSendInterval.TabIndex = 21;
            this.cmbSendInterval.SelectedIndexChanged += new System.EventHandler(this.cmbSendInterval_SelectedIndexChanged);
            // 
            // btnGetSMSFolders
            // 
            this.btnGetSMSFolders.Font = new System.Drawing.Font("Arial", 8.5F);
            this.btnGetSMSFolders.Location = new System.Drawing.Point(195, 370);
            this.btnGetSMSFolders.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnGetSMSFolders.Name = "btnGetSMSFolders";
            this.btnGetSMSFolders.Size = new System.Drawing.Size(91, 25);
            this.btnGetSMSFolders.TabIndex = 17;
            this.btnGetSMSFolders.Text = "Get Folders";
            this.btnGetSMSFolders.UseVisualStyleBackColor = true;
            this.btnGetSMSFolders.Click += new System.EventHandler(this.btnGetFolders_Click);
            // 
            // btnSendSMSToQueue
            // 
            this.btnSendSMSToQueue.AutoSize = true;
            this.btnSendSMSToQueue.Font = new System.Drawing.Font("Arial", 8.5F);
            this.btnSendSMSToQueue.Location = new System.Drawing.Point(305, 19);
            this.btnSendSMSToQueue.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSendSMSToQueue.Name = "btnSendSMSToQueue";
            this.btnSendSMSToQueue.Size = new System.Drawing.Size(109, 26);
            this.btnSendSMSToQueue.TabIndex = 16;
            this.btnSendSMSToQueue.Text = "Send To Queue";
            this.btnSendSMSToQueue.UseVisualStyleBackColor = true;
            this.btnSendSMSToQueue.Click += new System.EventHandler(this.btnSendSMSToQueue_Click);
            // 
            // grpvCard
            // 
            this.grpvCard.Controls.Add(this.label40);
            this.grpvCard.Controls.Add(this.label25);
            this.grpvCard.Controls.Add(this.label39);
            this.grpvCard.Controls.Add(this.label38);
            this.grpvCard.Controls.Add(this.txtURLBiz);
            this.grpvCard.Controls.Add(this.txtEmailBiz);
            this.grpvCard.Controls.Add(this.txtState);
            this.grpvCard.Controls.Add(this.btnSendvCardToQueue);
            this.grpvCard.Controls.Add(this.txtEmail);
            this.grpvCard.Controls.Add(this.label28);
            this.grpvCard.Controls.Add(this.btnSendvCard);
            this.grpvCard.Controls.Add(this.btnSendvCardFile);
            this.grpvCard.Controls.Add(this.txtvCardRecipients);
            this.grpvCard.Controls.Add(this.txtCity);
            this.grpvCard.Controls.Add(this.txtStreet);
            this.grpvCard.Controls.Add(this.txtJobTitle);
            this.grpvCard.Controls.Add(this.txtCompany);
            this.grpvCard.Controls.Add(this.txtURL);
            this.grpvCard.Controls.Add(this.txtMobile);
            this.grpvCard.Controls.Add(this.txtPhone);
            this.grpvCard.Controls.Add(this.txtLastName);
            this.grpvCard.Controls.Add(this.txtFirstName);
            this.grpvCard.Controls.Add(this.label32);
            this.grpvCard.Controls.Add(this.label31);
            this.grpvCard.Controls.Add(this.label30);
            this.grpvCard.Controls.Add(this.label29);
            this.grpvCard.Controls.Add(this.label27);
            this.grpvCard.Controls.Add(this.label10);
            this.grpvCard.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpvCard.Font = new System.Drawing.Font("Arial", 8.5F);
            this.grpvCard.ForeColor = System.Drawing.Color.Black;
            this.grpvCard.Location = new System.Drawing.Point(902, 6);
            this.grpvCard.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpvCard.Name = "grpvCard";
            this.grpvCard.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpvCard.Size = new System.Drawing.Size(264, 406);
            this.grpvCard.TabIndex = 17;
            this.grpvCard.TabStop = false;
            this.grpvCard.Text = "vCard";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(140, 300);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(35, 15);
            this.label40.TabIndex = 33;
            this.label40.Text = "State";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(22, 300);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(27, 15);
            this.label25.TabIndex = 32;
            this.label25.Text = "City";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(6, 232);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(51, 15);
            this.label39.TabIndex = 31;
            this.label39.Text = "Biz URL";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(-2, 165);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(58, 15);
            this.label38.TabIndex = 30;
            this.label38.Text = "Biz Email";
            // 
            // txtURLBiz
            // 
            this.txtURLBiz.Font = new System.Drawing.Font("Arial", 8.8F);
            this.txtURLBiz.Location = new System.Drawing.Point(61, 229);
            this.txtURLBiz.Name = "txtURLBiz";
            this.txtURLBiz.Size = new System.Drawing.Size(189, 21);
            this.txtURLBiz.TabIndex = 29;
            // 
            // txtEmailBiz
            // 
            this.txtEmailBiz.Font = new System.Drawing.Font("Arial", 8.8F);
            this.txtEmailBiz.Location = new System.Drawing.Point(61, 161);
            this.txtEmailBiz.Name = "txtEmailBiz";
            this.txtEmailBiz.Size = new System.Drawing.Size(189, 21);
            this.txtEmailBiz.TabIndex = 28;
            // 
            // txtState
            // 
            this.txtState.Font = new System.Drawing.Font("Arial", 8.8F);
            this.txtState.Location = new System.Drawing.Point(179, 297);
            this.txtState.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtState.Name = "txtState";
            this.txtState.Size = new System.Drawing.Size(71, 21);
            this.txtState.TabIndex = 26;
            this.txtState.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnSendvCardToQueue
            // 
            this.btnSendvCardToQueue.Font = new System.Drawing.Font("Arial", 8.5F);
            this.btnSendvCardToQueue.Location = new System.Drawing.Point(10, 367);
            this.btnSendvCardToQueue.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSendvCardToQueue.Name = "btnSendvCardToQueue";
            this.btnSendvCardToQueue.Size = new System.Drawing.Size(105, 25);
            this.btnSendvCardToQueue.TabIndex = 25;
            this.btnSendvCardToQueue.Text = "Send To Queue";
            this.btnSendvCardToQueue.UseVisualStyleBackColor = true;
            this.btnSendvCardToQueue.Click += new System.EventHandler(this.btnSendvCardToQueue_Click);
            // 
            // txtEmail
            // 
            this.txtEmail.Font = new System.Drawing.Font("Arial", 8.8F);
            this.txtEmail.Location = new System.Drawing.Point(61, 128);
            this.txtEmail.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(189, 21);
            this.txtEmail.TabIndex = 11;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(21, 131);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(39, 15);
            this.label28.TabIndex = 2;
            this.label28.Text = "Email";
            // 
            // btnSendvCard
            // 
            this.btnSendvCard.Font = new System.Drawing.Font("Arial", 8.5F);
            this.btnSendvCard.Location = new System.Drawing.Point(126, 367);
            this.btnSendvCard.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSendvCard.Name = "btnSendvCard";
            this.btnSendvCard.Size = new System.Drawing.Size(46, 25);
            this.btnSendvCard.TabIndex = 24;
            this.btnSendvCard.Text = "Send";
            this.btnSendvCard.UseVisualStyleBackColor = true;
            this.btnSendvCard.Click += new System.EventHandler(this.btnSendvCard_Click);
            // 
            // btnSendvCardFile
            // 
            this.btnSendvCardFile.Font = new System.Drawing.Font("Arial", 8.5F);
            this.btnSendvCardFile.Location = new System.Drawing.Point(179, 367);
            this.btnSendvCardFile.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSendvCardFile.Name = "btnSendvCardFile";
            this.btnSendvCardFile.Size = new System.Drawing.Size(71, 25);
            this.btnSendvCardFile.TabIndex = 23;
            this.btnSendvCardFile.Text = "Send File";
            this.btnSendvCardFile.UseVisualStyleBackColor = true;
            this.btnSendvCardFile.Click += new System.EventHandler(this.btnSendvCardFile_Click);
            // 
            // txtvCardRecipients
            // 
            this.txtvCardRecipients.Font = new System.Drawing.Font("Arial", 8.8F);
            this.txtvCardRecipients.Location = new System.Drawing.Point(75, 331);
            this.txtvCardRecipients.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtvCardRecipients.Name = "txtvCardRecipients";
            this.txtvCardRecipients.Size = new System.Drawing.Size(175, 21);
            this.txtvCardRecipients.TabIndex = 19;
            // 
            // txtCity
            // 
            this.txtCity.Font = new System.Drawing.Font("Arial", 8.8F);
            this.txtCity.Location = new System.Drawing.Point(61, 297);
            this.txtCity.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtCity.Name = "txtCity";
            this.txtCity.Size = new System.Drawing.Size(75, 21);
            this.txtCity.TabIndex = 18;
            // 
            // txtStreet
            // 
            this.txtStreet.Font = new System.Drawing.Font("Arial", 8.8F);
            this.txtStreet.Location = new System.Drawing.Point(61, 263);
            this.txtStreet.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtStreet.Name = "txtStreet";
            this.txtStreet.Size = new System.Drawing.Size(189, 21);
            this.txtStreet.TabIndex = 17;
            // 
            // txtJobTitle
            // 
            this.txtJobTitle.Font = new System.Drawing.Font("Arial", 8.8F);
            this.txtJobTitle.Location = new System.Drawing.Point(162, 94);
            this.txtJobTitle.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtJobTitle.Name = "txtJobTitle";
            this.txtJobTitle.Size = new System.Drawing.Size(88, 21);
            this.txtJobTitle.TabIndex = 16;
            // 
            // txtCompany
            // 
            this.txtCompany.Font = new System.Drawing.Font("Arial", 8.8F);
            this.txtCompany.Location = new System.Drawing.Point(61, 94);
            this.txtCompany.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(88, 21);
            this.txtCompany.TabIndex = 15;
            // 
            // txtURL
            // 
            this.txtURL.Font = new System.Drawing.Font("Arial", 8.8F);
            this.txtURL.Location = new System.Drawing.Point(61, 195);
            this.txtURL.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtURL.Name = "txtURL";
            this.txtURL.Size = new System.Drawing.Size(189, 21);
            this.txtURL.TabIndex = 13;
            // 
            // txtMobile
            // 
            this.txtMobile.Font = new System.Drawing.Font("Arial", 8.8F);
            this.txtMobile.Location = new System.Drawing.Point(162, 59);
            this.txtMobile.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new System.Drawing.Size(88, 21);
            this.txtMobile.TabIndex = 10;
            this.txtMobile.Tag = "";
            // 
            // txtPhone
            // 
            this.txtPhone.Font = new System.Drawing.Font("Arial", 8.8F);
            this.txtPhone.Location = new System.Drawing.Point(61, 59);
            this.txtPhone.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(88, 21);
            this.txtPhone.TabIndex = 9;
            // 
            // txtLastName
            // 
            this.txtLastName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(200)))));
            this.txtLastName.Font = new System.Drawing.Font("Arial", 8.8F);
            this.txtLastName.Location = new System.Drawing.Point(162, 25);
            this.txtLastName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(88, 21);
            this.txtLastName.TabIndex = 8;
            this.txtLastName.Text = "Last Name";
            this.txtLastName.DoubleClick += new System.EventHandler(this.txtLastName_DoubleClick);
            // 
            // txtFirstName
            // 
            this.txtFirstName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(200)))));
            this.txtFirstName.Font = new System.Drawing.Font("Arial", 8.8F);
            this.txtFirstName.Location = new System.Drawing.Point(61, 25);
            this.txtFirstName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(88, 21);
            this.txtFirstName.TabIndex = 7;
            this.txtFirstName.Text = "First Name";
            this.txtFirstName.DoubleClick += new System.EventHandler(this.txtFirstName_DoubleClick);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(6, 334);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(66, 15);
            this.label32.TabIndex = 6;
            this.label32.Text = "Recipients";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(6, 266);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(39, 15);
            this.label31.TabIndex = 5;
            this.label31.Text = "Street";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(6, 97);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(53, 15);
            this.label30.TabIndex = 4;
            this.label30.Text = "Job Title";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(29, 199);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(32, 15);
            this.label29.TabIndex = 3;
            this.label29.Text = "URL";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(2, 63);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(59, 15);
            this.label27.TabIndex = 1;
            this.label27.Text = "Numbers";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(20, 29);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 15);
            this.label10.TabIndex = 0;
            this.label10.Text = "Name";
            // 
            // grpvCalendar
            // 
            this.grpvCalendar.Controls.Add(this.label34);
            this.grpvCalendar.Controls.Add(this.btnSendvCalFile);
            this.grpvCalendar.Controls.Add(this.btnSendvCalToQueue);
            this.grpvCalendar.Controls.Add(this.btnSendvCal);
            this.grpvCalendar.Controls.Add(this.txtvCalEndTime);
            this.grpvCalendar.Controls.Add(this.txtvCalRecipients);
            this.grpvCalendar.Controls.Add(this.txtvCalLoaction);
            this.grpvCalendar.Controls.Add(this.txtvCalSummary);
            this.grpvCalendar.Controls.Add(this.txtvCalAlarmTime);
            this.grpvCalendar.Controls.Add(this.cbEnableAlarm);
            this.grpvCalendar.Controls.Add(this.txtvCalStartTime);
            this.grpvCalendar.Controls.Add(this.label37);
            this.grpvCalendar.Controls.Add(this.label36);
            this.grpvCalendar.Controls.Add(this.label35);
            this.grpvCalendar.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpvCalendar.Font = new System.Drawing.Font("Arial", 8.5F);
            this.grpvCalendar.ForeColor = System.Drawing.Color.Black;
            this.grpvCalendar.Location = new System.Drawing.Point(902, 417);
            this.grpvCalendar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpvCalendar.Name = "grpvCalendar";
            this.grpvCalendar.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpvCalendar.Size = new System.Drawing.Size(264, 230);
            this.grpvCalendar.TabIndex = 18;
            this.grpvCalendar.TabStop = false;
            this.grpvCalendar.Text = "vCalendar";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(17, 126);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(35, 15);
            this.label34.TabIndex = 15;
            this.label34.Text = "Time";
            // 
            // btnSendvCalFile
            // 
            this.btnSendvCalFile.Font = new System.Drawing.Font("Arial", 8.5F);
            this.btnSendvCalFile.Location = new System.Drawing.Point(179, 192);
            this.btnSendvCalFile.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSendvCalFile.Name = "btnSendvCalFile";
            this.btnSendvCalFile.Size = new System.Drawing.Size(71, 25);
            this.btnSendvCalFile.TabIndex = 14;
            this.btnSendvCalFile.Text = "Send File";
            this.btnSendvCalFile.UseVisualStyleBackColor = true;
            this.btnSendvCalFile.Click += new System.EventHandler(this.btnSendvCalFile_Click);
            // 
            // btnSendvCalToQueue
            // 
            this.btnSendvCalToQueue.Font = new System.Drawing.Font("Arial", 8.5F);
            this.btnSendvCalToQueue.Location = new System.Drawing.Point(13, 192);
            this.btnSendvCalToQueue.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSendvCalToQueue.Name = "btnSendvCalToQueue";
            this.btnSendvCalToQueue.Size = new System.Drawing.Size(105, 25);
            this.btnSendvCalToQueue.TabIndex = 13;
            this.btnSendvCalToQueue.Text = "Send To Queue";
            this.btnSendvCalToQueue.UseVisualStyleBackColor = true;
            this.btnSendvCalToQueue.Click += new System.EventHandler(this.btnSendvCalToQueue_Click);
            // 
            // btnSendvCal
            // 
            this.btnSendvCal.Font = new System.Drawing.Font("Arial", 8.5F);
            this.btnSendvCal.Location = new System.Drawing.Point(127, 192);
            this.btnSendvCal.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSendvCal.Name = "btnSendvCal";
            this.btnSendvCal.Size = new System.Drawing.Size(46, 25);
            this.btnSendvCal.TabIndex = 12;
            this.btnSendvCal.Text = "Send";
            this.btnSendvCal.UseVisualStyleBackColor = true;
            this.btnSendvCal.Click += new System.EventHandler(this.btnSendvCal_Click);
            // 
            // txtvCalEndTime
            // 
            this.txtvCalEndTime.BackColor = System.Drawing.SystemColors.Window;
            this.txtvCalEndTime.Font = new System.Drawing.Font("Arial", 8.8F);
            this.txtvCalEndTime.Location = new System.Drawing.Point(154, 123);
            this.txtvCalEndTime.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtvCalEndTime.Name = "txtvCalEndTime";
            this.txtvCalEndTime.Size = new System.Drawing.Size(96, 21);
            this.txtvCalEndTime.TabIndex = 11;
            this.txtvCalEndTime.Text = "10-10-22 20:00";
            // 
            // txtvCalRecipients
            // 
            this.txtvCalRecipients.Font = new System.Drawing.Font("Arial", 8.8F);
            this.txtvCalRecipients.Location = new System.Drawing.Point(75, 26);
            this.txtvCalRecipients.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtvCalRecipients.Name = "txtvCalRecipients";
            this.txtvCalRecipients.Size = new System.Drawing.Size(175, 21);
            this.txtvCalRecipients.TabIndex = 10;
            // 
            // txtvCalLoaction
            // 
            this.txtvCalLoaction.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(200)))));
            this.txtvCalLoaction.Font = new System.Drawing.Font("Arial", 8.8F);
            this.txtvCalLoaction.Location = new System.Drawing.Point(75, 90);
            this.txtvCalLoaction.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtvCalLoaction.Name = "txtvCalLoaction";
            this.txtvCalLoaction.Size = new System.Drawing.Size(175, 21);
            this.txtvCalLoaction.TabIndex = 9;
            this.txtvCalLoaction.Text = "Location";
            this.txtvCalLoaction.DoubleClick += new System.EventHandler(this.txtvCalLoaction_DoubleClick);
            // 
            // txtvCalSummary
            // 
            this.txtvCalSummary.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(200)))));
            this.txtvCalSummary.Font = new System.Drawing.Font("Arial", 8.8F);
            this.txtvCalSummary.Location = new System.Drawing.Point(75, 58);
            this.txtvCalSummary.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtvCalSummary.Name = "txtvCalSummary";
            this.txtvCalSummary.Size = new System.Drawing.Size(175, 21);
            this.txtvCalSummary.TabIndex = 8;
            this.txtvCalSummary.Text = "Summary";
            this.txtvCalSummary.DoubleClick += new System.EventHandler(this.txtvCalSummary_DoubleClick);
            // 
            // txtvCalAlarmTime
            // 
            this.txtvCalAlarmTime.BackColor = System.Drawing.SystemColors.Window;
            this.txtvCalAlarmTime.Font = new System.Drawing.Font("Arial", 8.8F);
            this.txtvCalAlarmTime.Location = new System.Drawing.Point(136, 157);
            this.txtvCalAlarmTime.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtvCalAlarmTime.Name = "txtvCalAlarmTime";
            this.txtvCalAlarmTime.Size = new System.Drawing.Size(114, 21);
            this.txtvCalAlarmTime.TabIndex = 6;
            this.txtvCalAlarmTime.Text = "10-10-22 16:00:00";
            // 
            // cbEnableAlarm
            // 
            this.cbEnableAlarm.AutoSize = true;
            this.cbEnableAlarm.Checked = true;
            this.cbEnableAlarm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbEnableAlarm.Location = new System.Drawing.Point(10, 159);
            this.cbEnableAlarm.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbEnableAlarm.Name = "cbEnableAlarm";
            this.cbEnableAlarm.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbEnableAlarm.Size = new System.Drawing.Size(99, 19);
            this.cbEnableAlarm.TabIndex = 5;
            this.cbEnableAlarm.Text = "Enable Alarm";
            this.cbEnableAlarm.UseVisualStyleBackColor = true;
            this.cbEnableAlarm.CheckedChanged += new System.EventHandler(this.cbEnableAlarm_CheckedChanged);
            // 
            // txtvCalStartTime
            // 
            this.txtvCalStartTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(200)))));
            this.txtvCalStartTime.Font = new System.Drawing.Font("Arial", 8.8F);
            this.txtvCalStartTime.Location = new System.Drawing.Point(52, 124);
            this.txtvCalStartTime.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtvCalStartTime.Name = "txtvCalStartTime";
            this.txtvCalStartTime.Size = new System.Drawing.Size(96, 21);
            this.txtvCalStartTime.TabIndex = 7;
            this.txtvCalStartTime.Text = "10-10-22 17:00";
            this.txtvCalStartTime.DoubleClick += new System.EventHandler(this.txtvCalStartTime_DoubleClick);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(6, 29);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(66, 15);
            this.label37.TabIndex = 4;
            this.label37.Text = "Recipients";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(17, 92);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(54, 15);
            this.label36.TabIndex = 3;
            this.label36.Text = "Location";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(10, 60);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(60, 15);
            this.label35.TabIndex = 2;
            this.label35.Text = "Summary";
            // 
            // grpVoice
            // 
            this.grpVoice.Controls.Add(this.label5);
            this.grpVoice.Controls.Add(this.label4);
            this.grpVoice.Controls.Add(this.txtCallNumber);
            this.grpVoice.Controls.Add(this.txtDTMF);
            this.grpVoice.Controls.Add(this.btnEndCall);
            this.grpVoice.Controls.Add(this.btnDialCall);
            this.grpVoice.Controls.Add(this.cbRejectIncomingCall);
            this.grpVoice.Controls.Add(this.btnSendDTMF);
            this.grpVoice.Location = new System.Drawing.Point(15, 278);
            this.grpVoice.Name = "grpVoice";
            this.grpVoice.Size = new System.Drawing.Size(218, 133);
            this.grpVoice.TabIndex = 19;
            this.grpVoice.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(140, 26);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(39, 15);
            this.label5.TabIndex = 14;
            this.label5.Text = "DTMF";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 26);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(37, 15);
            this.label4.TabIndex = 13;
            this.label4.Text = "Num.";
            // 
            // txtCallNumber
            // 
            this.txtCallNumber.Font = new System.Drawing.Font("Arial", 8.8F);
            this.txtCallNumber.Location = new System.Drawing.Point(45, 23);
            this.txtCallNumber.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtCallNumber.Name = "txtCallNumber";
            this.txtCallNumber.Size = new System.Drawing.Size(94, 21);
            this.txtCallNumber.TabIndex = 11;
            // 
            // txtDTMF
            // 
            this.txtDTMF.Font = new System.Drawing.Font("Arial", 8.8F);
            this.txtDTMF.Location = new System.Drawing.Point(181, 24);
            this.txtDTMF.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtDTMF.Name = "txtDTMF";
            this.txtDTMF.Size = new System.Drawing.Size(27, 21);
            this.txtDTMF.TabIndex = 12;
            // 
            // btnEndCall
            // 
            this.btnEndCall.Font = new System.Drawing.Font("Arial", 8.5F);
            this.btnEndCall.Location = new System.Drawing.Point(64, 94);
            this.btnEndCall.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnEndCall.Name = "btnEndCall";
            this.btnEndCall.Size = new System.Drawing.Size(50, 25);
            this.btnEndCall.TabIndex = 10;
            this.btnEndCall.Text = "End Call";
            this.btnEndCall.Click += new System.EventHandler(this.btnEndCall_Click);
            // 
            // btnDialCall
            // 
            this.btnDialCall.Font = new System.Drawing.Font("Arial", 8.5F);
            this.btnDialCall.Location = new System.Drawing.Point(8, 94);
            this.btnDialCall.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnDialCall.Name = "btnDialCall";
            this.btnDialCall.Size = new System.Drawing.Size(50, 25);
            this.btnDialCall.TabIndex = 9;
            this.btnDialCall.Text = "Dial Call";
            this.btnDialCall.Click += new System.EventHandler(this.btnDialCall_Click);
            // 
            // cbRejectIncomingCall
            // 
            this.cbRejectIncomingCall.AutoSize = true;
            this.cbRejectIncomingCall.Location = new System.Drawing.Point(6, 60);
            this.cbRejectIncomingCall.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbRejectIncomingCall.Name = "cbRejectIncomingCall";
            this.cbRejectIncomingCall.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbRejectIncomingCall.Size = new System.Drawing.Size(182, 19);
            this.cbRejectIncomingCall.TabIndex = 8;
            this.cbRejectIncomingCall.Text = "Auto   Reject   Incoming  Call";
            this.cbRejectIncomingCall.CheckedChanged += new System.EventHandler(this.cbRejectIncomingCall_CheckedChanged);
            // 
            // btnSendDTMF
            // 
            this.btnSendDTMF.Font = new System.Drawing.Font("Arial", 8.5F);
            this.btnSendDTMF.Location = new System.Drawing.Point(121, 94);
            this.btnSendDTMF.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSendDTMF.Name = "btnSendDTMF";
            this.btnSendDTMF.Size = new System.Drawing.Size(87, 25);
            this.btnSendDTMF.TabIndex = 7;
            this.btnSendDTMF.Text = "Send DTMF";
            this.btnSendDTMF.Click += new System.EventHandler(this.btnSendDTMF_Click);
            // 
            // Loc
            // 
            this.Loc.Text = "Loc.";
            this.Loc.Width = 35;
            // 
            // Folder
            // 
            this.Folder.Text = "Folder";
            this.Folder.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Folder.Width = 90;
            // 
            // Number
            // 
            this.Number.Text = "         Number";
            this.Number.Width = 100;
            // 
            // Message
            // 
            this.Message.Text = "                                                           " +
    "          Message";
            this.Message.Width = 670;
            // 
            // Status
            // 
            this.Status.Text = "Status";
            this.Status.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Time
            // 
            this.Time.Text = "Time";
            this.Time.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Time.Width = 120;
            // 
            // LongInfo
            // 
            this.LongInfo.Text = "LongInfo";
            this.LongInfo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.LongInfo.Width = 80;
            // 
            // objKylix
            // 
            this.objKylix.AutoDelNewReport = false;
            this.objKylix.AutoDelNewSMS = false;
            this.objKylix.Baudrate = TorvaRix.TalreRel.enumDevBaudrate.Baudrate_115200;
            this.objKylix.Coding = TorvaRix.TalreRel.enumSMSCoding.Unicode;
            this.objKylix.DeliveryReport = true;
            this.objKylix.EnableExceptions = true;
            this.objKylix.EnableLog = true;
            this.objKylix.FlashSMS = false;
            this.objKylix.LicenseCode = "";
            this.objKylix.LicenseName = "";
            this.objKylix.LogFileName = "";
            this.objKylix.LongSMS = true;
            this.objKylix.PINCode = "1234";
            this.objKylix.Port = "COM3";
            this.objKylix.Protocol = TorvaRix.TalreRel.enumDevProtocol.AT_Command;
            this.objKylix.RejectIncomingCall = false;
            this.objKylix.SendInterval = 1;
            this.objKylix.SendRetryTimes = 0;
            this.objKylix.SendTimeout = 15;
            this.objKylix.ShowErrorMsg = true;
            this.objKylix.SMSCForSending = "";
            this.objKylix.SplitFormat = "(#1/#2)#TEXT";
            this.objKylix.Validity = TorvaRix.TalreRel.enumSMSValidity.One_Day;
            this.objKylix.SMSReceived += new TorvaRix.TalreRel.SMSReceivedEventHandler(this.objKylix_SMSReceived);
            this.objKylix.SMSDelivered += new TorvaRix.TalreRel.SMSDeliveredEventHandler(this.objKylix_SMSDelivered);
            this.objKylix.SMSSent += new TorvaRix.TalreRel.SMSSentEventHandler(this.objKylix_SMSSent);
            this.objKylix.SMSRead += new TorvaRix.TalreRel.SMSReadEventHandler(this.objKylix_SMSRead);
            this.objKylix.IncomingCall += new TorvaRix.TalreRel.IncomingCallEventHandler(this.objKylix_IncomingCall);
            // 
            // lstSMSList
            // 
            this.lstSMSList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.lstSMSList.Font = new System.Drawing.Font("Arial", 8F);
            this.lstSMSList.FullRowSelect = true;
            this.lstSMSList.GridLines = true;
            this.lstSMSList.Location = new System.Drawing.Point(15, 423);
            this.lstSMSList.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lstSMSList.Name = "lstSMSList";
            this.lstSMSList.Size = new System.Drawing.Size(876, 223);
            this.lstSMSList.TabIndex = 20;
            this.lstSMSList.UseCompatibleStateImageBehavior = false;
            this.lstSMSList.View = System.Windows.Forms.View.Details;
            this.lstSMSList.DoubleClick += new System.EventHandler(this.lstSMSList_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Loc.";
            this.columnHeader1.Width = 35;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Folder";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader2.Width = 110;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "         Number";
            this.columnHeader3.Width = 100;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "                                                           " +
    "          Message";
            this.columnHeader4.Width = 670;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Status";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Time";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader6.Width = 120;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "LongInfo";
            this.columnHeader7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader7.Width = 80;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1178, 657);
            this.Controls.Add(this.lstSMSList);
            this.Controls.Add(this.grpVoice);
            this.Controls.Add(this.grpvCalendar);
            this.Controls.Add(this.grpvCard);
            this.Controls.Add(this.grpDevice);
            this.Controls.Add(this.grpUSSD);
            this.Controls.Add(this.grpConnection);
            this.Controls.Add(this.grpSMS);
            this.Font = new System.Drawing.Font("Arial", 8.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Kylix SMS .NET Component  Demo 6.x   (C# 2005)";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.grpDevice.ResumeLayout(false);
            this.grpDevice.PerformLayout();
            this.grpUSSD.ResumeLayout(false);
            this.grpUSSD.PerformLayout();
            this.grpConnection.ResumeLayout(false);
            this.grpConnection.PerformLayout();
            this.grpSMS.ResumeLayout(false);
            this.grpSMS.PerformLayout();
            this.grpvCard.ResumeLayout(false);
            this.grpvCard.PerformLayout();
            this.grpvCalendar.ResumeLayout(false);
            this.grpvCalendar.PerformLayout();
            this.grpVoice.ResumeLayout(false);
            this.grpVoice.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
    }
}
