/*
 * Drives a 16-channel universal I/O module reached through a CIO connection: each channel's combo
 * box sets it as DO or DI, check boxes write output bits, and ON/OFF labels show input bits. The
 * constructor subscribes to EventCenter and fills the channel-indexed control arrays. Load then
 * fills the About list, exports and applies UI texts, and reads the channel configuration. The
 * first Activated event starts RunMonitor, a polling loop on the UI thread that keeps itself
 * responsive with Application.DoEvents. The loop ends when runFlag is cleared by Exit, a grade-2
 * config event or Closing, and the shared activated flag gates event handling and configuration
 * writes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using System.Reflection;

namespace LANNOTRA
{
	public class frmRemote_8KUIO : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		public string assemName = string.Empty;
		public string assemVer = string.Empty;
		private System.Windows.Forms.ListBox lstEvent;
		private System.Windows.Forms.CheckBox ckLogOption;
		private System.Windows.Forms.TabPage tbEvent;
		private System.Windows.Forms.Button btnSaveEvent;
		private System.Windows.Forms.Button btnClear;
		private System.Windows.Forms.StatusBar statusBar;
		private System.Windows.Forms.TabPage tbAbout;
		private System.Windows.Forms.ListBox lstAbout;
		private System.Windows.Forms.TabPage tbPWM;
		private System.Windows.Forms.CheckBox ckDO7;
		private System.Windows.Forms.CheckBox ckDO6;
		private System.Windows.Forms.CheckBox ckDO5;
		private System.Windows.Forms.CheckBox ckDO4;
		private System.Windows.Forms.CheckBox ckDO3;
		private System.Windows.Forms.CheckBox ckDO2;
		private System.Windows.Forms.CheckBox ckDO1;
		private System.Windows.Forms.CheckBox ckDO0;
		private System.Windows.Forms.ComboBox cboMode7;
		private System.Windows.Forms.ComboBox cboMode6;
		private System.Windows.Forms.ComboBox cboMode5;
		private System.Windows.Forms.ComboBox cboMode4;
		private System.Windows.Forms.ComboBox cboMode3;
		private System.Windows.Forms.ComboBox cboMode2;
		private System.Windows.Forms.ComboBox cboMode1;
		private System.Windows.Forms.ComboBox cboMode0;
		private System.Windows.Forms.Label lbCh7;
		private System.Windows.Forms.Label lbCh6;
		private System.Windows.Forms.Label lbCh5;
		private System.Windows.Forms.Label lbCh4;
		private System.Windows.Forms.Label lbCh3;
		private System.Windows.Forms.Label lbCh2;
		private System.Windows.Forms.Label lbCh1;
		private System.Windows.Forms.Label lbCh0;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.TabControl tabPWM;
		private System.Windows.Forms.CheckBox ckDO15;
		private System.Windows.Forms.CheckBox ckDO14;
		private System.Windows.Forms.CheckBox ckDO13;
		private System.Windows.Forms.CheckBox ckDO12;
		private System.Windows.Forms.CheckBox ckDO11;
		private System.Windows.Forms.CheckBox ckDO10;
		private System.Windows.Forms.CheckBox ckDO9;
		private System.Windows.Forms.CheckBox ckDO8;
		private System.Windows.Forms.ComboBox cboMode15;
		private System.Windows.Forms.ComboBox cboMode14;
		private System.Windows.Forms.ComboBox cboMode13;
		private System.Windows.Forms.ComboBox cboMode12;
		private System.Windows.Forms.ComboBox cboMode11;
		private System.Windows.Forms.ComboBox cboMode10;
		private System.Windows.Forms.ComboBox cboMode9;
		private System.Windows.Forms.ComboBox cboMode8;
		private System.Windows.Forms.Label lbCh15;
		private System.Windows.Forms.Label lbCh14;
		private System.Windows.Forms.Label lbCh13;
		private System.Windows.Forms.Label lbCh12;
		private System.Windows.Forms.Label lbCh11;
		private System.Windows.Forms.Label lbCh10;
		private System.Windows.Forms.Label lbCh9;
		private System.Windows.Forms.Label lbCh8;
		private System.Windows.Forms.Label lbDI12;
		private System.Windows.Forms.Label lbDI9;
		private System.Windows.Forms.Label lbDI13;
		private System.Windows.Forms.Label lbDI8;
		private System.Windows.Forms.Label lbDI15;
		private System.Windows.Forms.Label lbDI10;
		private System.Windows.Forms.Label lbDI11;
		private System.Windows.Forms.Label lbDI14;
		private System.Windows.Forms.Label lbDI4;
		private System.Windows.Forms.Label lbDI1;
		private System.Windows.Forms.Label lbDI5;
		private System.Windows.Forms.Label lbDI0;
		private System.Windows.Forms.Label lbDI7;
		private System.Windows.Forms.Label lbDI2;
		private System.Windows.Forms.Label lbDI3;
		private System.Windows.Forms.Label lbDI6;

		/// <summary>
		/// Connection and module handle; ID, Firmware and the channel counts are all read through
		/// its module.
		/// </summary>
		private CIO gIO;
		private bool OfflineFlag;
		private bool frmActivated;
		/// <summary>
		/// Gate checked by OnConfigEvent, OnExceptionMessage, SetUIOConfig and the Activated
		/// handler; false until the first activation and again after Closing.
		/// </summary>
		private bool activated;
		/// <summary>
		/// Keeps RunMonitor looping while true; Exit, Closing and grade-2 config events clear it.
		/// </summary>
		private bool runFlag;
		private Color offColor;
		private Color onColor;
		private Color offForeColor;
		private Color onForeColor;

		/// <summary>
		/// Filled by ConfigID so that index i is channel i, the same number stored in each combo
		/// box's and check box's Tag.
		/// </summary>
		private ComboBox[] uConfig = new ComboBox[16];
		private CheckBox[] uDO = new CheckBox[16];
		private Label[] uDI = new Label[16];

		private byte[] DOBit = new byte[16];
		private byte[] DIBit = new byte[16];
		/// <summary>
		/// Current mode per channel: 0 means DO and 1 means DI, matching the combo items "DO"
		/// (index 0) and "DI" (index 1).
		/// </summary>
		private byte[] uioBit = new byte[16];

		/// <summary>
		/// Handlers are subscribed before the controls exist, but they do nothing until activated
		/// becomes true.
		/// </summary>
		public frmRemote_8KUIO(CIO io,bool ifOffline)
		{	
			gIO = io;
			OfflineFlag = ifOffline;
			Assembly currentAssem = Assembly.GetExecutingAssembly();
			AssemblyName assemInfo = currentAssem.GetName();
			assemName = assemInfo.Name;		
			assemVer = assemInfo.Version.ToString();
			
			//Control color Initial
			onColor = Color.Lime;
			onForeColor = Color.DimGray;
			offColor = Color.FromArgb(0x00,0x40,0x00);
			offForeColor = Color.LightGray;

			EventCenter.doConfigEvent += new EventCenter.ConfigEventHandler(OnConfigEvent);
			EventCenter.ExceptionEvent += new EventCenter.ExceptionHandler(OnExceptionMessage);
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Has to follow InitializeComponent, because the control fields are null until then.
			ConfigID();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRemote_8KUIO));
			this.lstEvent = new System.Windows.Forms.ListBox();
			this.ckLogOption = new System.Windows.Forms.CheckBox();
			this.tbEvent = new System.Windows.Forms.TabPage();
			this.btnSaveEvent = new System.Windows.Forms.Button();
			this.btnClear = new System.Windows.Forms.Button();
			this.statusBar = new System.Windows.Forms.StatusBar();
			this.tbAbout = new System.Windows.Forms.TabPage();
			this.lstAbout = new System.Windows.Forms.ListBox();
			this.tbPWM = new System.Windows.Forms.TabPage();
			this.lbDI12 = new System.Windows.Forms.Label();
			this.lbDI9 = new System.Windows.Forms.Label();
			this.lbDI13 = new System.Windows.Forms.Label();
			this.lbDI8 = new System.Windows.Forms.Label();
			this.lbDI15 = new System.Windows.Forms.Label();
			this.lbDI10 = new System.Windows.Forms.Label();
			this.lbDI11 = new System.Windows.Forms.Label();
			this.lbDI14 = new System.Windows.Forms.Label();
			this.lbDI4 = new System.Windows.Forms.Label();
			this.lbDI1 = new System.Windows.Forms.Label();
			this.lbDI5 = new System.Windows.Forms.Label();
			this.lbDI0 = new System.Windows.Forms.Label();
			this.lbDI7 = new System.Windows.Forms.Label();
			this.lbDI2 = new System.Windows.Forms.Label();
			this.lbDI3 = new System.Windows.Forms.Label();
			this.lbDI6 = new System.Windows.Forms.Label();
			this.ckDO15 = new System.Windows.Forms.CheckBox();
			this.ckDO14 = new System.Windows.Forms.CheckBox();
			this.ckDO13 = new System.Windows.Forms.CheckBox();
			this.ckDO12 = new System.Windows.Forms.CheckBox();
			this.ckDO11 = new System.Windows.Forms.CheckBox();
			this.ckDO10 = new System.Windows.Forms.CheckBox();
			this.ckDO9 = new System.Windows.Forms.CheckBox();
			this.ckDO8 = new System.Windows.Forms.CheckBox();
			this.cboMode15 = new System.Windows.Forms.ComboBox();
			this.cboMode14 = new System.Windows.Forms.ComboBox();
			this.cboMode13 = new System.Windows.Forms.ComboBox();
			this.cboMode12 = new System.Windows.Forms.ComboBox();
			this.cboMode11 = new System.Windows.Forms.ComboBox();
			this.cboMode10 = new System.Windows.Forms.ComboBox();
			this.cboMode9 = new System.Windows.Forms.ComboBox();
			this.cboMode8 = new System.Windows.Forms.ComboBox();
			this.lbCh15 = new System.Windows.Forms.Label();
			this.lbCh14 = new System.Windows.Forms.Label();
			this.lbCh13 = new System.Windows.Forms.Label();
			this.lbCh12 = new System.Windows.Forms.Label();
			this.lbCh11 = new System.Windows.Forms.Label();
			this.lbCh10 = new System.Windows.Forms.Label();
			this.lbCh9 = new System.Windows.Forms.Label();
			this.lbCh8 = new System.Windows.Forms.Label();
			this.ckDO7 = new System.Windows.Forms.CheckBox();
			this.ckDO6 = new System.Windows.Forms.CheckBox();
			this.ckDO5 = new System.Windows.Forms.CheckBox();
			this.ckDO4 = new System.Windows.Forms.CheckBox();
			this.ckDO3 = new System.Windows.Forms.CheckBox();
			this.ckDO2 = new System.Windows.Forms.CheckBox();
			this.ckDO1 = new System.Windows.Forms.CheckBox();
			this.ckDO0 = new System.Windows.Forms.CheckBox();
			this.cboMode7 = new System.Windows.Forms.ComboBox();
			this.cboMode6 = new System.Windows.Forms.ComboBox();
			this.cboMode5 = new System.Windows.Forms.ComboBox();
			this.cboMode4 = new System.Windows.Forms.ComboBox();
			this.cboMode3 = new System.Windows.Forms.ComboBox();
			this.cboMode2 = new System.Windows.Forms.ComboBox();
			this.cboMode1 = new System.Windows.Forms.ComboBox();
			this.cboMode0 = new System.Windows.Forms.ComboBox();
			this.lbCh7 = new System.Windows.Forms.Label();
			this.lbCh6 = new System.Windows.Forms.Label();
			this.lbCh5 = new System.Windows.Forms.Label();
			this.lbCh4 = new System.Windows.Forms.Label();
			this.lbCh3 = new System.Windows.Forms.Label();
			this.lbCh2 = new System.Windows.Forms.Label();
			this.lbCh1 = new System.Windows.Forms.Label();
			this.lbCh0 = new System.Windows.Forms.Label();
			this.btnExit = new System.Windows.Forms.Button();
			this.tabPWM = new System.Windows.Forms.TabControl();
			this.tbEvent.SuspendLayout();
			this.tbAbout.SuspendLayout();
			this.tbPWM.SuspendLayout();
			this.tabPWM.SuspendLayout();
			this.SuspendLayout();
			// 
			// lstEvent
			// 
			this.lstEvent.Location = new System.Drawing.Point(3, 3);
			this.lstEvent.Name = "lstEvent";
			this.lstEvent.Size = new System.Drawing.Size(514, 178);
			this.lstEvent.TabIndex = 117;
			// 
			// ckLogOption
			// 
			this.ckLogOption.Location = new System.Drawing.Point(315, 189);
			this.ckLogOption.Name = "ckLogOption";
			this.ckLogOption.Size = new System.Drawing.Size(147, 15);
			this.ckLogOption.TabIndex = 118;
			this.ckLogOption.Text = "Log All Commands";
			// 
			// tbEvent
			// 
			this.tbEvent.Controls.Add(this.ckLogOption);
			this.tbEvent.Controls.Add(this.lstEvent);
			this.tbEvent.Controls.Add(this.btnSaveEvent);
			this.tbEvent.Controls.Add(this.btnClear);
			this.tbEvent.Location = new System.Drawing.Point(4, 25);
			this.tbEvent.Name = "tbEvent";
			this.tbEvent.Size = new System.Drawing.Size(593, 246);
			this.tbEvent.Text = "Event";
			// 
			// btnSaveEvent
			// 
			this.btnSaveEvent.Location = new System.Drawing.Point(3, 187);
			this.btnSaveEvent.Name = "btnSaveEvent";
			this.btnSaveEvent.Size = new System.Drawing.Size(177, 23);
			this.btnSaveEvent.TabIndex = 116;
			this.btnSaveEvent.Text = "Save to path\\log_report\\";
			this.btnSaveEvent.Click += new System.EventHandler(this.btnSaveEvent_Click);
			// 
			// btnClear
			// 
			this.btnClear.Location = new System.Drawing.Point(198, 186);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(102, 23);
			this.btnClear.TabIndex = 115;
			this.btnClear.Text = "Clear";
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// statusBar
			// 
			this.statusBar.Location = new System.Drawing.Point(0, 316);
			this.statusBar.Name = "statusBar";
			this.statusBar.Size = new System.Drawing.Size(614, 24);
			// 
			// tbAbout
			// 
			this.tbAbout.Controls.Add(this.lstAbout);
			this.tbAbout.Location = new System.Drawing.Point(4, 25);
			this.tbAbout.Name = "tbAbout";
			this.tbAbout.Size = new System.Drawing.Size(593, 246);
			this.tbAbout.Text = "About";
			// 
			// lstAbout
			// 
			this.lstAbout.Location = new System.Drawing.Point(3, 3);
			this.lstAbout.Name = "lstAbout";
			this.lstAbout.Size = new System.Drawing.Size(515, 178);
			this.lstAbout.TabIndex = 2;
			// 
			// tbPWM
			// 
			this.tbPWM.Controls.Add(this.lbDI12);
			this.tbPWM.Controls.Add(this.lbDI9);
			this.tbPWM.Controls.Add(this.lbDI13);
			this.tbPWM.Controls.Add(this.lbDI8);
			this.tbPWM.Controls.Add(this.lbDI15);
			this.tbPWM.Controls.Add(this.lbDI10);
			this.tbPWM.Controls.Add(this.lbDI11);
			this.tbPWM.Controls.Add(this.lbDI14);
			this.tbPWM.Controls.Add(this.lbDI4);
			this.tbPWM.Controls.Add(this.lbDI1);
			this.tbPWM.Controls.Add(this.lbDI5);
			this.tbPWM.Controls.Add(this.lbDI0);
			this.tbPWM.Controls.Add(this.lbDI7);
			this.tbPWM.Controls.Add(this.lbDI2);
			this.tbPWM.Controls.Add(this.lbDI3);
			this.tbPWM.Controls.Add(this.lbDI6);
			this.tbPWM.Controls.Add(this.ckDO15);
			this.tbPWM.Controls.Add(this.ckDO14);
			this.tbPWM.Controls.Add(this.ckDO13);
			this.tbPWM.Controls.Add(this.ckDO12);
			this.tbPWM.Controls.Add(this.ckDO11);
			this.tbPWM.Controls.Add(this.ckDO10);
			this.tbPWM.Controls.Add(this.ckDO9);
			this.tbPWM.Controls.Add(this.ckDO8);
			this.tbPWM.Controls.Add(this.cboMode15);
			this.tbPWM.Controls.Add(this.cboMode14);
			this.tbPWM.Controls.Add(this.cboMode13);
			this.tbPWM.Controls.Add(this.cboMode12);
			this.tbPWM.Controls.Add(this.cboMode11);
			this.tbPWM.Controls.Add(this.cboMode10);
			this.tbPWM.Controls.Add(this.cboMode9);
			this.tbPWM.Controls.Add(this.cboMode8);
			this.tbPWM.Controls.Add(this.lbCh15);
			this.tbPWM.Controls.Add(this.lbCh14);
			this.tbPWM.Controls.Add(this.lbCh13);
			this.tbPWM.Controls.Add(this.lbCh12);
			this.tbPWM.Controls.Add(this.lbCh11);
			this.tbPWM.Controls.Add(this.lbCh10);
			this.tbPWM.Controls.Add(this.lbCh9);
			this.tbPWM.Controls.Add(this.lbCh8);
			this.tbPWM.Controls.Add(this.ckDO7);
			this.tbPWM.Controls.Add(this.ckDO6);
			this.tbPWM.Controls.Add(this.ckDO5);
			this.tbPWM.Controls.Add(this.ckDO4);
			this.tbPWM.Controls.Add(this.ckDO3);
			this.tbPWM.Controls.Add(this.ckDO2);
			this.tbPWM.Controls.Add(this.ckDO1);
			this.tbPWM.Controls.Add(this.ckDO0);
			this.tbPWM.Controls.Add(this.cboMode7);
			this.tbPWM.Controls.Add(this.cboMode6);
			this.tbPWM.Controls.Add(this.cboMode5);
			this.tbPWM.Controls.Add(this.cboMode4);
			this.tbPWM.Controls.Add(this.cboMode3);
			this.tbPWM.Controls.Add(this.cboMode2);
			this.tbPWM.Controls.Add(this.cboMode1);
			this.tbPWM.Controls.Add(this.cboMode0);
			this.tbPWM.Controls.Add(this.lbCh7);
			this.tbPWM.Controls.Add(this.lbCh6);
			this.tbPWM.Controls.Add(this.lbCh5);
			this.tbPWM.Controls.Add(this.lbCh4);
			this.tbPWM.Controls.Add(this.lbCh3);
			this.tbPWM.Controls.Add(this.lbCh2);
			this.tbPWM.Controls.Add(this.lbCh1);
			this.tbPWM.Controls.Add(this.lbCh0);
			this.tbPWM.Location = new System.Drawing.Point(4, 25);
			this.tbPWM.Name = "tbPWM";
			this.tbPWM.Size = new System.Drawing.Size(593, 246);
			this.tbPWM.Text = "PWM";
			this.tbPWM.Click += new System.EventHandler(this.Write_DOBit);
			// 
			// lbDI12
			// 
			this.lbDI12.Location = new System.Drawing.Point(356, 123);
			this.lbDI12.Name = "lbDI12";
			this.lbDI12.Size = new System.Drawing.Size(30, 15);
			this.lbDI12.Tag = "4";
			this.lbDI12.Text = "OFF";
			// 
			// lbDI9
			// 
			this.lbDI9.Location = new System.Drawing.Point(356, 41);
			this.lbDI9.Name = "lbDI9";
			this.lbDI9.Size = new System.Drawing.Size(30, 15);
			this.lbDI9.Tag = "1";
			this.lbDI9.Text = "OFF";
			// 
			// lbDI13
			// 
			this.lbDI13.Location = new System.Drawing.Point(356, 152);
			this.lbDI13.Name = "lbDI13";
			this.lbDI13.Size = new System.Drawing.Size(30, 15);
			this.lbDI13.Tag = "5";
			this.lbDI13.Text = "OFF";
			// 
			// lbDI8
			// 
			this.lbDI8.Location = new System.Drawing.Point(356, 16);
			this.lbDI8.Name = "lbDI8";
			this.lbDI8.Size = new System.Drawing.Size(30, 15);
			this.lbDI8.Tag = "0";
			this.lbDI8.Text = "OFF";
			// 
			// lbDI15
			// 
			this.lbDI15.Location = new System.Drawing.Point(356, 210);
			this.lbDI15.Name = "lbDI15";
			this.lbDI15.Size = new System.Drawing.Size(30, 15);
			this.lbDI15.Tag = "7";
			this.lbDI15.Text = "OFF";
			// 
			// lbDI10
			// 
			this.lbDI10.Location = new System.Drawing.Point(356, 68);
			this.lbDI10.Name = "lbDI10";
			this.lbDI10.Size = new System.Drawing.Size(30, 15);
			this.lbDI10.Tag = "2";
			this.lbDI10.Text = "OFF";
			// 
			// lbDI11
			// 
			this.lbDI11.Location = new System.Drawing.Point(356, 95);
			this.lbDI11.Name = "lbDI11";
			this.lbDI11.Size = new System.Drawing.Size(30, 15);
			this.lbDI11.Tag = "3";
			this.lbDI11.Text = "OFF";
			// 
			// lbDI14
			// 
			this.lbDI14.Location = new System.Drawing.Point(356, 181);
			this.lbDI14.Name = "lbDI14";
			this.lbDI14.Size = new System.Drawing.Size(30, 15);
			this.lbDI14.Tag = "6";
			this.lbDI14.Text = "OFF";
			// 
			// lbDI4
			// 
			this.lbDI4.Location = new System.Drawing.Point(135, 121);
			this.lbDI4.Name = "lbDI4";
			this.lbDI4.Size = new System.Drawing.Size(30, 15);
			this.lbDI4.Tag = "4";
			this.lbDI4.Text = "OFF";
			// 
			// lbDI1
			// 
			this.lbDI1.Location = new System.Drawing.Point(135, 39);
			this.lbDI1.Name = "lbDI1";
			this.lbDI1.Size = new System.Drawing.Size(30, 15);
			this.lbDI1.Tag = "1";
			this.lbDI1.Text = "OFF";
			// 
			// lbDI5
			// 
			this.lbDI5.Location = new System.Drawing.Point(135, 150);
			this.lbDI5.Name = "lbDI5";
			this.lbDI5.Size = new System.Drawing.Size(30, 15);
			this.lbDI5.Tag = "5";
			this.lbDI5.Text = "OFF";
			// 
			// lbDI0
			// 
			this.lbDI0.Location = new System.Drawing.Point(135, 14);
			this.lbDI0.Name = "lbDI0";
			this.lbDI0.Size = new System.Drawing.Size(30, 15);
			this.lbDI0.Tag = "0";
			this.lbDI0.Text = "OFF";
			// 
			// lbDI7
			// 
			this.lbDI7.Location = new System.Drawing.Point(135, 208);
			this.lbDI7.Name = "lbDI7";
			this.lbDI7.Size = new System.Drawing.Size(30, 15);
			this.lbDI7.Tag = "7";
			this.lbDI7.Text = "OFF";
			// 
			// lbDI2
			// 
			this.lbDI2.Location = new System.Drawing.Point(135, 66);
			this.lbDI2.Name = "lbDI2";
			this.lbDI2.Size = new System.Drawing.Size(30, 15);
			this.lbDI2.Tag = "2";
			this.lbDI2.Text = "OFF";
			// 
			// lbDI3
			// 
			this.lbDI3.Location = new System.Drawing.Point(135, 93);
			this.lbDI3.Name = "lbDI3";
			this.lbDI3.Size = new System.Drawing.Size(30, 15);
			this.lbDI3.Tag = "3";
			this.lbDI3.Text = "OFF";
			// 
			// lbDI6
			// 
			this.lbDI6.Location = new System.Drawing.Point(135, 179);
			this.lbDI6.Name = "lbDI6";
			this.lbDI6.Size = new System.Drawing.Size(30, 15);
			this.lbDI6.Tag = "6";
			this.lbDI6.Text = "OFF";
			// 
			// ckDO15
			// 
			this.ckDO15.Location = new System.Drawing.Point(362, 209);
			this.ckDO15.Name = "ckDO15";
			this.ckDO15.Size = new System.Drawing.Size(24, 22);
			this.ckDO15.TabIndex = 582;
			this.ckDO15.Tag = "15";
			this.ckDO15.Click += new System.EventHandler(this.Write_DOBit);
			// 
			// ckDO14
			// 
			this.ckDO14.Location = new System.Drawing.Point(362, 181);
			this.ckDO14.Name = "ckDO14";
			this.ckDO14.Size = new System.Drawing.Size(24, 22);
			this.ckDO14.TabIndex = 581;
			this.ckDO14.Tag = "14";
			this.ckDO14.Click += new System.EventHandler(this.Write_DOBit);
			// 
			// ckDO13
			// 
			this.ckDO13.Location = new System.Drawing.Point(362, 151);
			this.ckDO13.Name = "ckDO13";
			this.ckDO13.Size = new System.Drawing.Size(24, 22);
			this.ckDO13.TabIndex = 580;
			this.ckDO13.Tag = "13";
			this.ckDO13.Click += new System.EventHandler(this.Write_DOBit);
			// 
			// ckDO12
			// 
			this.ckDO12.Location = new System.Drawing.Point(362, 123);
			this.ckDO12.Name = "ckDO12";
			this.ckDO12.Size = new System.Drawing.Size(24, 22);
			this.ckDO12.TabIndex = 579;
			this.ckDO12.Tag = "12";
			this.ckDO12.Click += new System.EventHandler(this.Write_DOBit);
			// 
			// ckDO11
			// 
			this.ckDO11.Location = new System.Drawing.Point(362, 96);
			this.ckDO11.Name = "ckDO11";
			this.ckDO11.Size = new System.Drawing.Size(24, 22);
			this.ckDO11.TabIndex = 578;
			this.ckDO11.Tag = "11";
			this.ckDO11.Click += new System.EventHandler(this.Write_DOBit);
			// 
			// ckDO10
			// 
			this.ckDO10.Location = new System.Drawing.Point(362, 69);
			this.ckDO10.Name = "ckDO10";
			this.ckDO10.Size = new System.Drawing.Size(24, 22);
			this.ckDO10.TabIndex = 577;
			this.ckDO10.Tag = "10";
			this.ckDO10.Click += new System.EventHandler(this.Write_DOBit);
			// 
			// ckDO9
			// 
			this.ckDO9.Location = new System.Drawing.Point(362, 41);
			this.ckDO9.Name = "ckDO9";
			this.ckDO9.Size = new System.Drawing.Size(24, 22);
			this.ckDO9.TabIndex = 576;
			this.ckDO9.Tag = "9";
			this.ckDO9.Click += new System.EventHandler(this.Write_DOBit);
			// 
			// ckDO8
			// 
			this.ckDO8.Location = new System.Drawing.Point(362, 15);
			this.ckDO8.Name = "ckDO8";
			this.ckDO8.Size = new System.Drawing.Size(24, 22);
			this.ckDO8.TabIndex = 575;
			this.ckDO8.Tag = "8";
			this.ckDO8.Click += new System.EventHandler(this.Write_DOBit);
			// 
			// cboMode15
			// 
			this.cboMode15.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.cboMode15.Items.Add("DO");
			this.cboMode15.Items.Add("DI");
			this.cboMode15.Location = new System.Drawing.Point(270, 208);
			this.cboMode15.Name = "cboMode15";
			this.cboMode15.Size = new System.Drawing.Size(80, 19);
			this.cboMode15.TabIndex = 574;
			this.cboMode15.Tag = "15";
			this.cboMode15.SelectedIndexChanged += new System.EventHandler(this.SetUIOConfig);
			// 
			// cboMode14
			// 
			this.cboMode14.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.cboMode14.Items.Add("DO");
			this.cboMode14.Items.Add("DI");
			this.cboMode14.Location = new System.Drawing.Point(270, 180);
			this.cboMode14.Name = "cboMode14";
			this.cboMode14.Size = new System.Drawing.Size(80, 19);
			this.cboMode14.TabIndex = 573;
			this.cboMode14.Tag = "14";
			this.cboMode14.SelectedIndexChanged += new System.EventHandler(this.SetUIOConfig);
			// 
			// cboMode13
			// 
			this.cboMode13.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.cboMode13.Items.Add("DO");
			this.cboMode13.Items.Add("DI");
			this.cboMode13.Location = new System.Drawing.Point(270, 150);
			this.cboMode13.Name = "cboMode13";
			this.cboMode13.Size = new System.Drawing.Size(80, 19);
			this.cboMode13.TabIndex = 572;
			this.cboMode13.Tag = "13";
			this.cboMode13.SelectedIndexChanged += new System.EventHandler(this.SetUIOConfig);
			// 
			// cboMode12
			// 
			this.cboMode12.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.cboMode12.Items.Add("DO");
			this.cboMode12.Items.Add("DI");
			this.cboMode12.Location = new System.Drawing.Point(270, 122);
			this.cboMode12.Name = "cboMode12";
			this.cboMode12.Size = new System.Drawing.Size(80, 19);
			this.cboMode12.TabIndex = 571;
			this.cboMode12.Tag = "12";
			this.cboMode12.SelectedIndexChanged += new System.EventHandler(this.SetUIOConfig);
			// 
			// cboMode11
			// 
			this.cboMode11.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.cboMode11.Items.Add("DO");
			this.cboMode11.Items.Add("DI");
			this.cboMode11.Location = new System.Drawing.Point(270, 95);
			this.cboMode11.Name = "cboMode11";
			this.cboMode11.Size = new System.Drawing.Size(80, 19);
			this.cboMode11.TabIndex = 570;
			this.cboMode11.Tag = "11";
			this.cboMode11.SelectedIndexChanged += new System.EventHandler(this.SetUIOConfig);
			// 
			// cboMode10
			// 
			this.cboMode10.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.cboMode10.Items.Add("DO");
			this.cboMode10.Items.Add("DI");
			this.cboMode10.Location = new System.Drawing.Point(270, 68);
			this.cboMode10.Name = "cboMode10";
			this.cboMode10.Size = new System.Drawing.Size(80, 19);
			this.cboMode10.TabIndex = 569;
			this.cboMode10.Tag = "10";
			this.cboMode10.SelectedIndexChanged += new System.EventHandler(this.SetUIOConfig);
			// 
			// cboMode9
			// 
			this.cboMode9.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.cboMode9.Items.Add("DO");
			this.cboMode9.Items.Add("DI");
			this.cboMode9.Location = new System.Drawing.Point(270, 40);
			this.cboMode9.Name = "cboMode9";
			this.cboMode9.Size = new System.Drawing.Size(80, 19);
			this.cboMode9.TabIndex = 568;
			this.cboMode9.Tag = "9";
			this.cboMode9.SelectedIndexChanged += new System.EventHandler(this.SetUIOConfig);
			// 
			// cboMode8
			// 
			this.cboMode8.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.cboMode8.Items.Add("DO");
			this.cboMode8.Items.Add("DI");
			this.cboMode8.Location = new System.Drawing.Point(270, 14);
			this.cboMode8.Name = "cboMode8";
			this.cboMode8.Size = new System.Drawing.Size(80, 19);
			this.cboMode8.TabIndex = 567;
			this.cboMode8.Tag = "8";
			this.cboMode8.SelectedIndexChanged += new System.EventHandler(this.SetUIOConfig);
			// 
			// lbCh15
			// 
			this.lbCh15.Location = new System.Drawing.Point(222, 208);
			this.lbCh15.Name = "lbCh15";
			this.lbCh15.Size = new System.Drawing.Size(42, 18);
			this.lbCh15.Text = "CH:15";
			// 
			// lbCh14
			// 
			this.lbCh14.Location = new System.Drawing.Point(222, 180);
			this.lbCh14.Name = "lbCh14";
			this.lbCh14.Size = new System.Drawing.Size(42, 20);
			this.lbCh14.Text = "CH:14";
			// 
			// lbCh13
			// 
			this.lbCh13.Location = new System.Drawing.Point(222, 150);
			this.lbCh13.Name = "lbCh13";
			this.lbCh13.Size = new System.Drawing.Size(42, 20);
			this.lbCh13.Text = "CH:13";
			// 
			// lbCh12
			// 
			this.lbCh12.Location = new System.Drawing.Point(222, 122);
			this.lbCh12.Name = "lbCh12";
			this.lbCh12.Size = new System.Drawing.Size(42, 20);
			this.lbCh12.Text = "CH:12";
			// 
			// lbCh11
			// 
			this.lbCh11.Location = new System.Drawing.Point(222, 95);
			this.lbCh11.Name = "lbCh11";
			this.lbCh11.Size = new System.Drawing.Size(42, 20);
			this.lbCh11.Text = "CH:11";
			// 
			// lbCh10
			// 
			this.lbCh10.Location = new System.Drawing.Point(222, 68);
			this.lbCh10.Name = "lbCh10";
			this.lbCh10.Size = new System.Drawing.Size(42, 20);
			this.lbCh10.Text = "CH:10";
			// 
			// lbCh9
			// 
			this.lbCh9.Location = new System.Drawing.Point(222, 40);
			this.lbCh9.Name = "lbCh9";
			this.lbCh9.Size = new System.Drawing.Size(42, 20);
			this.lbCh9.Text = "CH:09";
			// 
			// lbCh8
			// 
			this.lbCh8.Location = new System.Drawing.Point(222, 14);
			this.lbCh8.Name = "lbCh8";
			this.lbCh8.Size = new System.Drawing.Size(42, 20);
			this.lbCh8.Text = "CH:08";
			// 
			// ckDO7
			// 
			this.ckDO7.Location = new System.Drawing.Point(141, 208);
			this.ckDO7.Name = "ckDO7";
			this.ckDO7.Size = new System.Drawing.Size(24, 22);
			this.ckDO7.TabIndex = 469;
			this.ckDO7.Tag = "7";
			this.ckDO7.Click += new System.EventHandler(this.Write_DOBit);
			// 
			// ckDO6
			// 
			this.ckDO6.Location = new System.Drawing.Point(141, 180);
			this.ckDO6.Name = "ckDO6";
			this.ckDO6.Size = new System.Drawing.Size(24, 22);
			this.ckDO6.TabIndex = 468;
			this.ckDO6.Tag = "6";
			this.ckDO6.Click += new System.EventHandler(this.Write_DOBit);
			// 
			// ckDO5
			// 
			this.ckDO5.Location = new System.Drawing.Point(141, 150);
			this.ckDO5.Name = "ckDO5";
			this.ckDO5.Size = new System.Drawing.Size(24, 22);
			this.ckDO5.TabIndex = 467;
			this.ckDO5.Tag = "5";
			this.ckDO5.Click += new System.EventHandler(this.Write_DOBit);
			// 
			// ckDO4
			// 
			this.ckDO4.Location = new System.Drawing.Point(141, 122);
			this.ckDO4.Name = "ckDO4";
			this.ckDO4.Size = new System.Drawing.Size(24, 22);
			this.ckDO4.TabIndex = 466;
			this.ckDO4.Tag = "4";
			this.ckDO4.Click += new System.EventHandler(this.Write_DOBit);
			// 
			// ckDO3
			// 
			this.ckDO3.Location = new System.Drawing.Point(141, 95);
			this.ckDO3.Name = "ckDO3";
			this.ckDO3.Size = new System.Drawing.Size(24, 22);
			this.ckDO3.TabIndex = 465;
			this.ckDO3.Tag = "3";
			this.ckDO3.Click += new System.EventHandler(this.Write_DOBit);
			// 
			// ckDO2
			// 
			this.ckDO2.Location = new System.Drawing.Point(141, 68);
			this.ckDO2.Name = "ckDO2";
			this.ckDO2.Size = new System.Drawing.Size(24, 22);
			this.ckDO2.TabIndex = 464;
			this.ckDO2.Tag = "2";
			this.ckDO2.Click += new System.EventHandler(this.Write_DOBit);
			// 
			// ckDO1
			// 
			this.ckDO1.Location = new System.Drawing.Point(141, 40);
			this.ckDO1.Name = "ckDO1";
			this.ckDO1.Size = new System.Drawing.Size(24, 22);
			this.ckDO1.TabIndex = 463;
			this.ckDO1.Tag = "1";
			this.ckDO1.Click += new System.EventHandler(this.Write_DOBit);
			// 
			// ckDO0
			// 
			this.ckDO0.Location = new System.Drawing.Point(141, 14);
			this.ckDO0.Name = "ckDO0";
			this.ckDO0.Size = new System.Drawing.Size(24, 22);
			this.ckDO0.TabIndex = 462;
			this.ckDO0.Tag = "0";
			this.ckDO0.Click += new System.EventHandler(this.Write_DOBit);
			// 
			// cboMode7
			// 
			this.cboMode7.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.cboMode7.Items.Add("DO");
			this.cboMode7.Items.Add("DI");
			this.cboMode7.Location = new System.Drawing.Point(49, 207);
			this.cboMode7.Name = "cboMode7";
			this.cboMode7.Size = new System.Drawing.Size(80, 19);
			this.cboMode7.TabIndex = 461;
			this.cboMode7.Tag = "7";
			this.cboMode7.SelectedIndexChanged += new System.EventHandler(this.SetUIOConfig);
			// 
			// cboMode6
			// 
			this.cboMode6.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.cboMode6.Items.Add("DO");
			this.cboMode6.Items.Add("DI");
			this.cboMode6.Location = new System.Drawing.Point(49, 179);
			this.cboMode6.Name = "cboMode6";
			this.cboMode6.Size = new System.Drawing.Size(80, 19);
			this.cboMode6.TabIndex = 460;
			this.cboMode6.Tag = "6";
			this.cboMode6.SelectedIndexChanged += new System.EventHandler(this.SetUIOConfig);
			// 
			// cboMode5
			// 
			this.cboMode5.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.cboMode5.Items.Add("DO");
			this.cboMode5.Items.Add("DI");
			this.cboMode5.Location = new System.Drawing.Point(49, 149);
			this.cboMode5.Name = "cboMode5";
			this.cboMode5.Size = new System.Drawing.Size(80, 19);
			this.cboMode5.TabIndex = 459;
			this.cboMode5.Tag = "5";
			this.cboMode5.SelectedIndexChanged += new System.EventHandler(this.SetUIOConfig);
			// 
			// cboMode4
			// 
			this.cboMode4.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.cboMode4.Items.Add("DO");
			this.cboMode4.Items.Add("DI");
			this.cboMode4.Location = new System.Drawing.Point(49, 121);
			this.cboMode4.Name = "cboMode4";
			this.cboMode4.Size = new System.Drawing.Size(80, 19);
			this.cboMode4.TabIndex = 458;
			this.cboMode4.Tag = "4";
			this.cboMode4.SelectedIndexChanged += new System.EventHandler(this.SetUIOConfig);
			// 
			// cboMode3
			// 
			this.cboMode3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.cboMode3.Items.Add("DO");
			this.cboMode3.Items.Add("DI");
			this.cboMode3.Location = new System.Drawing.Point(49, 94);
			this.cboMode3.Name = "cboMode3";
			this.cboMode3.Size = new System.Drawing.Size(80, 19);
			this.cboMode3.TabIndex = 457;
			this.cboMode3.Tag = "3";
			this.cboMode3.SelectedIndexChanged += new System.EventHandler(this.SetUIOConfig);
			// 
			// cboMode2
			// 
			this.cboMode2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.cboMode2.Items.Add("DO");
			this.cboMode2.Items.Add("DI");
			this.cboMode2.Location = new System.Drawing.Point(49, 67);
			this.cboMode2.Name = "cboMode2";
			this.cboMode2.Size = new System.Drawing.Size(80, 19);
			this.cboMode2.TabIndex = 456;
			this.cboMode2.Tag = "2";
			this.cboMode2.SelectedIndexChanged += new System.EventHandler(this.SetUIOConfig);
			// 
			// cboMode1
			// 
			this.cboMode1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.cboMode1.Items.Add("DO");
			this.cboMode1.Items.Add("DI");
			this.cboMode1.Location = new System.Drawing.Point(49, 39);
			this.cboMode1.Name = "cboMode1";
			this.cboMode1.Size = new System.Drawing.Size(80, 19);
			this.cboMode1.TabIndex = 455;
			this.cboMode1.Tag = "1";
			this.cboMode1.SelectedIndexChanged += new System.EventHandler(this.SetUIOConfig);
			// 
			// cboMode0
			// 
			this.cboMode0.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.cboMode0.Items.Add("DO");
			this.cboMode0.Items.Add("DI");
			this.cboMode0.Location = new System.Drawing.Point(49, 13);
			this.cboMode0.Name = "cboMode0";
			this.cboMode0.Size = new System.Drawing.Size(80, 19);
			this.cboMode0.TabIndex = 446;
			this.cboMode0.Tag = "0";
			this.cboMode0.SelectedIndexChanged += new System.EventHandler(this.SetUIOConfig);
			// 
			// lbCh7
			// 
			this.lbCh7.Location = new System.Drawing.Point(1, 207);
			this.lbCh7.Name = "lbCh7";
			this.lbCh7.Size = new System.Drawing.Size(42, 18);
			this.lbCh7.Text = "CH:07";
			// 
			// lbCh6
			// 
			this.lbCh6.Location = new System.Drawing.Point(1, 179);
			this.lbCh6.Name = "lbCh6";
			this.lbCh6.Size = new System.Drawing.Size(42, 20);
			this.lbCh6.Text = "CH:06";
			// 
			// lbCh5
			// 
			this.lbCh5.Location = new System.Drawing.Point(1, 149);
			this.lbCh5.Name = "lbCh5";
			this.lbCh5.Size = new System.Drawing.Size(42, 20);
			this.lbCh5.Text = "CH:05";
			// 
			// lbCh4
			// 
			this.lbCh4.Location = new System.Drawing.Point(1, 121);
			this.lbCh4.Name = "lbCh4";
			this.lbCh4.Size = new System.Drawing.Size(42, 20);
			this.lbCh4.Text = "CH:04";
			// 
			// lbCh3
			// 
			this.lbCh3.Location = new System.Drawing.Point(1, 94);
			this.lbCh3.Name = "lbCh3";
			this.lbCh3.Size = new System.Drawing.Size(42, 20);
			this.lbCh3.Text = "CH:03";
			// 
			// lbCh2
			// 
			this.lbCh2.Location = new System.Drawing.Point(1, 67);
			this.lbCh2.Name = "lbCh2";
			this.lbCh2.Size = new System.Drawing.Size(42, 20);
			this.lbCh2.Text = "CH:02";
			// 
			// lbCh1
			// 
			this.lbCh1.Location = new System.Drawing.Point(1, 39);
			this.lbCh1.Name = "lbCh1";
			this.lbCh1.Size = new System.Drawing.Size(42, 20);
			this.lbCh1.Text = "CH:01";
			// 
			// lbCh0
			// 
			this.lbCh0.Location = new System.Drawing.Point(1, 13);
			this.lbCh0.Name = "lbCh0";
			this.lbCh0.Size = new System.Drawing.Size(42, 20);
			this.lbCh0.Text = "CH:00";
			// 
			// btnExit
			// 
			this.btnExit.Location = new System.Drawing.Point(16, 286);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(74, 24);
			this.btnExit.TabIndex = 488;
			this.btnExit.Text = "Exit";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// tabPWM
			// 
			this.tabPWM.Controls.Add(this.tbPWM);
			this.tabPWM.Controls.Add(this.tbEvent);
			this.tabPWM.Controls.Add(this.tbAbout);
			this.tabPWM.Location = new System.Drawing.Point(12, 2);
			this.tabPWM.Name = "tabPWM";
			this.tabPWM.SelectedIndex = 0;
			this.tabPWM.Size = new System.Drawing.Size(601, 275);
			this.tabPWM.TabIndex = 487;
			// 
			// frmRemote_8KUIO
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(614, 340);
			this.Controls.Add(this.statusBar);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.tabPWM);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmRemote_8KUIO";
			this.Text = "frmRemote_8KUIO";
			this.Load += new System.EventHandler(this.frmRemote_8KUIO_Load);
			this.Activated += new System.EventHandler(this.frmRemote_8KUIO_Activated);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmRemote_8KUIO_Closing);
			this.tbEvent.ResumeLayout(false);
			this.tbAbout.ResumeLayout(false);
			this.tbPWM.ResumeLayout(false);
			this.tabPWM.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		private void frmRemote_8KUIO_Load(object sender, System.EventArgs e)
		{
			try
			{
			    // Steps run in order inside one try, so an exception skips the remaining steps but
			    // the title is still set below.
			    LoadVer();
				//Save & Load Config file
				SaveUILanguage();
				// Runs after SaveUILanguage, so the English defaults are recorded from the
				// designer texts before any translation replaces them.
				LoadUILanguage();
				LoadConfig(gIO);
			}
			catch(Exception ex)
			{
				EventCenter.Raise(ex.Message,"Exception at FormLoad");
			}
			//Get module basic information
			if(gIO.isRemote ==true && gIO.isOffline ==true)
			{
				// An offline remote module shows firmware and the offline tag. X4 pads to four hex
				// digits, so firmware 0x12A shows as "012A".
				this.Text =ID + " Firmware[" + string.Format("{0:X4}", Firmware) + "] [Offline Configuration]";
			}
			else if(gIO.isOffline ==true && gIO.isRemote == false)
			{
				this.Text =ID + " [Offline Configuration]";
			}
			else
			{
                this.Text = ID + " Firmware[" + string.Format("{0:X4}", Firmware) + "]";
			}
            //開啟程式時 顯示 數位IO第一個索引頁
            tabPWM.SelectedIndex = 0;
			// Announces this form to EventCenter with the module ID and window handle.
			EventCenter.ActivatedEvent(ID,base.Handle);
		}
		#region Button Event
		//Load Config Information
		private void LoadConfig(CIO io)
		{
			// The io argument is not passed on; GetUIOConfig reads through gIO.
			GetUIOConfig();
		}

		/// <summary>
		/// Reads the module's per-channel configuration bytes and, only when the status is 0,
		/// copies them into uioBit, selects each combo box and shows either the check box or the
		/// label for each channel. A nonzero status leaves the existing display and uioBit
		/// unchanged.
		/// </summary>
		private void GetUIOConfig()
		{
			short status = -1;
			CmdDebug c =new CmdDebug("GetUIOConfig");
			ushort config =0;
			byte[] pConfig =new byte[16];

			status =DIOProtocol.GetUIOConfig(gIO,ref c,ref config,pConfig);

			if(status ==0)
			{
				for(int i =0; i<16 ; i++)
				{
					uioBit[i] =pConfig[i];
					// Setting SelectedIndex raises SelectedIndexChanged into SetUIOConfig. During
					// Load activated is still false, so these raised events send nothing to the
					// module.
					uConfig[i].SelectedIndex = pConfig[i];

					// Zero means DO, so the writable check box is shown. Any other value is
					// treated as DI for visibility.
					if(pConfig[i] ==0)
					{
						uDO[i].Visible =true;  
						uDI[i].Visible =false; 
					}
					else
					{
						uDO[i].Visible =false;  
						uDI[i].Visible =true;  
					}
				}
			}

		}

		/// <summary>
		/// Polls the inputs continuously with no delay between reads. It returns only after runFlag
		/// goes false, and each pass pumps pending messages so clicks, mode changes and closing are
		/// still handled.
		/// </summary>
		private void RunMonitor()
		{
			int step =0;
			short status;
			uint sizeDI =0;
			byte[] pBitDI =new byte[16];

			while (runFlag)
			{
				try
				{
					CmdDebug c2 =new CmdDebug("ReadDO");
					// On success pBitDI holds one byte per channel for all 16 channels, covering
					// DO channels as well as DI channels.
					status =DIOProtocol.ReadDI(gIO,ref c2,ref sizeDI,pBitDI);

					
					//讀取結果回來後 刷新顯示

					if(status ==0)
					{
						// The gate is cleared while controls are rewritten, so config and
						// exception events and SetUIOConfig are ignored during the refresh. It
						// stays untouched if the read failed.
						activated =false;

						for (short i= 0; i<16 ; i++)
						{
							// Example: channel 3 in DO mode (uioBit[3]==0) with pBitDI[3]==1 gets
							// ckDO3 checked, while channel 9 in DI mode with pBitDI[9]==1 gets
							// lbDI9 set to "ON" in lime.
							if(pBitDI[i]==1)
							{
								//DI
								if(uioBit[i]==1)
								{
									uDI[i].Text ="ON";
									uDI[i].BackColor =onColor;
									uDI[i].ForeColor =onForeColor;
								}
								else
								{
									uDO[i].Checked =true;
								}
							}
							else
							{
								//DI
								if(uioBit[i]==1)
								{
									uDI[i].Text ="OFF";
									uDI[i].BackColor =offColor;
									uDI[i].ForeColor =offForeColor;
								}
								else
								{
									uDO[i].Checked =false;
								}
							}
						}

						activated =true;
					}

					// Without this the UI thread would never process input while the loop runs,
					// and Exit could never clear runFlag.
					Application.DoEvents();
				}
				catch(Exception ex)
				{
					// The loop continues after the message box, so an error that recurs on every
					// read shows a box on every pass. step is never changed from 0.
					MessageBox.Show(ex.Message,"Exception happened at Step " + step);
				}
			}
		}
		#endregion

		/// <summary>
		/// The labels are placed by field name; their Tag values (0-7 on both columns) are not read
		/// by the code here.
		/// </summary>
		private void ConfigID()
		{
            uConfig[0] = cboMode0;
		    uConfig[1] = cboMode1;
			uConfig[2] = cboMode2;
			uConfig[3] = cboMode3;
			uConfig[4] = cboMode4;
			uConfig[5] = cboMode5;
			uConfig[6] = cboMode6;
			uConfig[7] = cboMode7;
			uConfig[8] = cboMode8;
			uConfig[9] = cboMode9;
			uConfig[10] =cboMode10;
			uConfig[11] =cboMode11;
			uConfig[12] =cboMode12;
			uConfig[13] =cboMode13;
			uConfig[14] =cboMode14;
			uConfig[15] =cboMode15;


			uDO[0] =ckDO0;
			uDO[1] =ckDO1;
			uDO[2] =ckDO2;
			uDO[3] =ckDO3;
			uDO[4] =ckDO4;
			uDO[5] =ckDO5;
			uDO[6] =ckDO6;
			uDO[7] =ckDO7;
			uDO[8] =ckDO8;
			uDO[9] =ckDO9;
			uDO[10] = ckDO10;
			uDO[11] = ckDO11;
			uDO[12] = ckDO12;
			uDO[13] = ckDO13;
			uDO[14] = ckDO14;
			uDO[15] = ckDO15;

			uDI[0] = lbDI0;
			uDI[1] = lbDI1;
			uDI[2] = lbDI2;
			uDI[3] = lbDI3;
			uDI[4] = lbDI4;
			uDI[5] = lbDI5;
			uDI[6] = lbDI6;
			uDI[7] = lbDI7;
			uDI[8] = lbDI8;
			uDI[9] = lbDI9;
			uDI[10] =lbDI10;
			uDI[11] =lbDI11;
			uDI[12] =lbDI12;
			uDI[13] =lbDI13;
			uDI[14] =lbDI14;
			uDI[15] =lbDI15;

		}

		#region Event Handle
		/// <summary>
		/// Only shown once the form is active; exceptionSource is the box text and msg is the
		/// caption.
		/// </summary>
		private void OnExceptionMessage(string exceptionSource, string msg)
		{
			if(activated ==true)
			{
			    MessageBox.Show(exceptionSource,msg);
			}
		}
		/// <summary>
		/// Grades 0 and 4 update the status bar, logging only when "Log All Commands" is checked.
		/// Grades 1, 3, 5 and 6 always log and show a box. Grade 2 stops polling and closes the
		/// form. Other grades only pump messages.
		/// </summary>
		private void OnConfigEvent(int grade, string title, string message)
		{
			if(activated ==true)
			{
				switch(grade)
				{
						//Normal_Status
					case 0 : 
						if(ckLogOption.Checked ==true)
						{
						    lstEvent.Items.Add(title + "==>" + message);
						}
						statusBar.Text =title + "==>" + message;
						break;

						//Alarm
					case 1 : 
					    MessageBox.Show(message,title);
						lstEvent.Items.Add(title + "==>" + message);
						break;

						//Fatal_Error_And_Exit
					case 2 : 
						if(ckLogOption.Checked ==true)
						{
							lstEvent.Items.Add(title + "==>" + message);
						}					
						MessageBox.Show(Var.communicationConfigInfo,message);
						// Clearing runFlag before Close lets RunMonitor return once control comes
						// back to the loop.
						runFlag =false;
						this.Close();
						break;

						//Communication_Config_Error
					case 3 : 
						lstEvent.Items.Add(title + "==>" + message);
						MessageBox.Show(Var.communicationConfigError,message);
						break;

						//Log_message_only
					case 4 : 
						if(ckLogOption.Checked ==true)
						{
							lstEvent.Items.Add(title + "==>" + message);
						}
						statusBar.Text =title + "==>" + message;
						break;
						//Possible_Init_Config
					case 5 : 
						MessageBox.Show(Var.possibleInitConfigInfo,title);
						lstEvent.Items.Add(title + "==>" + message);
						break;
						//ZT-DIO Driver Really Condition Only
					case 6 : 
						MessageBox.Show(Var.ZTConfigInfo,title);
						lstEvent.Items.Add(title + "==>" + message);
						break;
				}
				Application.DoEvents();
			}
		}
		#endregion	

		#region Language Arrangement
		/// <summary>
		/// Collects name/text pairs from top-level controls and from the direct children of each
		/// tab page, skipping combo boxes, text boxes, list boxes and empty texts. Tab page names
		/// are recorded even if their text is empty, and the result is saved as the "English" set
		/// for this module ID.
		/// </summary>
		private void SaveUILanguage()
		{
			string name = string.Empty;
			string text = string.Empty;
			ArrayList uiName = new ArrayList();
			ArrayList uiText = new ArrayList();
			try
			{
				//For Form
				foreach(Control ctrl in this.Controls)
				{					
					if(!(ctrl is ComboBox) && !(ctrl is TextBox))
					{
						if(ctrl is TabControl)
						{
							TabControl tab = (TabControl)ctrl;
							for(int i=0;i<tab.TabPages.Count;i++)
							{
								name = tab.TabPages[i].Name;
								text = tab.TabPages[i].Text;
								uiName.Add(name);
								uiText.Add(text);
								foreach(Control c in tab.TabPages[i].Controls)
								{
									if(!(c is ComboBox) && !(c is TextBox) && !(c is ListBox))
									{
										name = c.Name;
										text = c.Text;
										if(text != "" && text != null)
										{
											uiName.Add(name);
											uiText.Add(text);
										}
									}
								}
							}
						}
						else
						{
							if(!(ctrl is ListBox))
							{
								name = ctrl.Name;
								text = ctrl.Text;
								if( text != "" && text != null)
								{
									uiName.Add(name);
									uiText.Add(text);
								}
							}
						}
					}
				}
				// The false argument is passed through to Document.SaveUILanguage unchanged.
				Document.SaveUILanguage(ID,"English",uiName,uiText,false);
			}
			catch(Exception ex)
			{
				EventCenter.Raise(ex.Message,"Exception at SaveUILanguage");
			}
		}
		/// <summary>
		/// Applies the chosen language by matching control names against the loaded list. The first
		/// matching entry wins, and controls with no entry keep their current text.
		/// </summary>
		private void LoadUILanguage()
		{
			ArrayList uiName = new ArrayList();
			ArrayList uiText = new ArrayList();
			try
			{
				// When no language data is returned, all texts stay as they are.
				if(Document.LoadLanguage(ID,Utility.UseLanguage,ref uiName,ref uiText))
				{
					foreach(Control ctrl in this.Controls)
					{
						if(!(ctrl is ComboBox))
						{
							if(ctrl is TabControl)
							{
								TabControl tab =(TabControl)ctrl;
								for(int i =0;i<tab.TabPages.Count;i++)
								{
									for(int j =0 ;j < uiName.Count;j++)
									{
										if(tab.TabPages[i].Name ==(string)uiName[j])
										{
											tab.TabPages[i].Text =(string)uiText[j];
											break;
										}
									} 
									foreach(Control c in tab.TabPages[i].Controls)
									{
										if(!(c is ComboBox) && !(c is ListBox))
										{
											for(int n =0 ;n < uiName.Count;n++)
											{
												if(c.Name ==(string)uiName[n])
												{
													c.Text =(string)uiText[n];
													break;
												}
											}
										}
									}
								}
							}
							else
							{
								if(!(ctrl is ListBox))
								{
									for(int n =0 ;n < uiName.Count;n++)
									{
										if(ctrl.Name ==(string)uiName[n])
										{
											ctrl.Text =(string)uiText[n];
											break;
										}
									}
								}
							}
						}
					}
				}
			}
			catch(Exception ex)
			{
				EventCenter.Raise(ex.Message,"Exception at LoadUILanguage");
			}
		}
		#endregion

        #region Button OnClick
        /// <summary>
        /// Clearing runFlag first lets the polling loop stop once Close returns control to it.
        /// </summary>
        private void btnExit_Click(object sender, System.EventArgs e)
		{
			this.runFlag =false;
			this.Close();
		}
		#endregion
		#region Public & Private Property
		//ID & DOCH
		public string ID
		{
			// Reads straight through gIO.module, so it needs gIO to be non-null.
			get{return gIO.module.ID;}
		}
		public short DOCh
		{
			get{return gIO.module.doCh;}
		}
		public short DICh
		{
			get{return gIO.module.diCh;}
		}
		public short AICh
		{
			get{return gIO.module.aiCh;}
		}
		/// <summary>
		/// The raw module firmware is converted by Utility.ToFirmware; the result is formatted as
		/// four hex digits in the title.
		/// </summary>
		public int Firmware
		{
			get{return Utility.ToFirmware(gIO.module.Firmware);}
		}
		#endregion

		#region Important Variables
		//Version & Module Status
		private void LoadVer()
		{
			// Lists three assembly versions: this form's own assembly, IOModule's and Utility's.
			lstAbout.Items.Add(assemName + ".dll Version :" + assemVer);
			lstAbout.Items.Add(IOModule.assemName + ".dll Version :" + IOModule.assemVer);
			lstAbout.Items.Add(Utility.assemName + ".dll Version :" + Utility.assemVer);
		}
		public short CFCh
		{
			get{return gIO.module.cfCh;}
		}
		#endregion

        #region Log Event
        /// <summary>
        /// Writes each event line separately through Document.TLog. An exception part-way leaves
        /// the earlier lines written and is reported through EventCenter.
        /// </summary>
        private void btnSaveEvent_Click(object sender, System.EventArgs e)
		{
			try
			{
				for(int i=0 ; i < lstEvent.Items.Count ;i++)
				{
				    Document.TLog(ID,lstEvent.Items[i].ToString());
				}
				statusBar.Text ="Save Event Log OK";
			}
			catch(Exception ex)
			{
				EventCenter.Raise(ex.Message,"Exception at SaveEventMessage");
			}
		}
		private void btnClear_Click(object sender, System.EventArgs e)
		{
			lstEvent.Items.Clear();
		}
		#endregion
		#region Control Event
		/// <summary>
		/// Runs when a channel's mode is changed and the form is active. It stores the new mode in
		/// uioBit, packs all 16 modes into one ushort with Utility.BitToLong and sends it. On
		/// success it rereads the configuration so the display follows the module. On failure,
		/// uioBit keeps the chosen value.
		/// </summary>
		private void SetUIOConfig(object sender, System.EventArgs e)
		{			
			ushort config =0;
			short status =-1;

			if(activated ==true)
			{
				//Refresh DI/DO State
				short j =short.Parse(((ComboBox)sender).Tag.ToString());
				uioBit[j] =(byte)uConfig[j].SelectedIndex;

				config =(ushort)Utility.BitToLong(uioBit,16);
				
				CmdDebug c =new CmdDebug("SetUIOConfig");
				status =DIOProtocol.SetUIOConfig(gIO,ref c,config);
				
				if(status ==0)
				{
					GetUIOConfig();
				}
			}
		}

		/// <summary>
		/// RunMonitor does not return while polling, so this handler stays on the stack for the
		/// form's working life. Activated events raised during DoEvents see activated true and
		/// start nothing new.
		/// </summary>
		private void frmRemote_8KUIO_Activated(object sender, System.EventArgs e)
		{
			if(!activated)
			{
				frmActivated =true;
				runFlag =true;
				activated =true;
				try
				{
					RunMonitor();
				}
				catch(Exception ex)
				{
					// Reached only if RunMonitor itself throws outside its own try, for example
					// from DoEvents.
					runFlag =false;
					EventCenter.Raise(ex.Message,"Run Monitor Error");
				}
			}
		}
		#endregion

		/// <summary>
		/// Removing a newly created delegate detaches the handler registered in the constructor,
		/// because delegates with the same target and method compare equal.
		/// </summary>
		private void frmRemote_8KUIO_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			//Exit Thread Monitor
			EventCenter.doConfigEvent -= new EventCenter.ConfigEventHandler(OnConfigEvent);
			EventCenter.ExceptionEvent -= new EventCenter.ExceptionHandler(OnExceptionMessage);
			runFlag =false;   
			activated =false;
		}

		/// <summary>
		/// Also wired to the PWM tab page's Click, where the sender is not a CheckBox and the
		/// method returns early. A CheckBox toggles Checked before raising Click, so the written
		/// bit is the new state. The WriteDOBit status is not checked.
		/// </summary>
		private void Write_DOBit(object sender, System.EventArgs e)
		{
			CheckBox box = sender as CheckBox;
			if(box == null)
			{
				return;
			}
			short ch =short.Parse(box.Tag.ToString());

			CmdDebug c =new CmdDebug("WriteDOBit");

			if(uDO[ch].Checked ==true)
			{
				DIOProtocol.WriteDOBit(gIO,ref c,ch,1);
			}
			else
			{
				DIOProtocol.WriteDOBit(gIO,ref c,ch,0);				
			}
		}
	}
}
