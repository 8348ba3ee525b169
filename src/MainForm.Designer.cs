namespace SeekThermal_Form
{
	partial class MainForm
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.trackBar_max = new System.Windows.Forms.TrackBar();
			this.trackBar_min = new System.Windows.Forms.TrackBar();
			this.btn_connectSeek = new System.Windows.Forms.Button();
			this.PicBoxMain = new System.Windows.Forms.PictureBox();
			this.chk_AutoRange = new System.Windows.Forms.CheckBox();
			this.btn_GetProcByteStreaming = new System.Windows.Forms.Button();
			this.btn_GetFrame_AsByteArray = new System.Windows.Forms.Button();
			this.PicBoxPalette = new System.Windows.Forms.PictureBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.panel_PalCol2 = new System.Windows.Forms.Panel();
			this.panel_PalCol1 = new System.Windows.Forms.Panel();
			this.rad_Pal_SelfDual = new System.Windows.Forms.RadioButton();
			this.rad_Pal_Rainbow = new System.Windows.Forms.RadioButton();
			this.rad_Pal_Ironbow = new System.Windows.Forms.RadioButton();
			this.rad_Pal_Grayscale = new System.Windows.Forms.RadioButton();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.label_ScaleValues = new System.Windows.Forms.Label();
			this.tabControl2 = new System.Windows.Forms.TabControl();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.label11 = new System.Windows.Forms.Label();
			this.num_BS_SpartPow = new System.Windows.Forms.NumericUpDown();
			this.num_BS_SpartFact = new System.Windows.Forms.NumericUpDown();
			this.num_BS_kernel = new System.Windows.Forms.NumericUpDown();
			this.chk_BilatSmooth = new System.Windows.Forms.CheckBox();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.chk_useRefFrame = new System.Windows.Forms.CheckBox();
			this.btn_Calibrate = new System.Windows.Forms.Button();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.timer_statusbyte = new System.Windows.Forms.Timer(this.components);
			this.txt_dll_log = new System.Windows.Forms.TextBox();
			this.rad_CamRawMode = new System.Windows.Forms.RadioButton();
			this.rad_CamTempMode = new System.Windows.Forms.RadioButton();
			this.txt_FrameInfos = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txt_mouseValue = new System.Windows.Forms.TextBox();
			this.txt_mousePos = new System.Windows.Forms.TextBox();
			this.btn_GetSerialNumber = new System.Windows.Forms.Button();
			this.txt_FwSerial = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.trackBar_max)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar_min)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PicBoxMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PicBoxPalette)).BeginInit();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.tabControl2.SuspendLayout();
			this.tabPage5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.num_BS_SpartPow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.num_BS_SpartFact)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.num_BS_kernel)).BeginInit();
			this.tabPage3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// trackBar_max
			// 
			this.trackBar_max.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.trackBar_max.BackColor = System.Drawing.Color.Salmon;
			this.trackBar_max.Location = new System.Drawing.Point(101, 14);
			this.trackBar_max.Maximum = 65535;
			this.trackBar_max.Name = "trackBar_max";
			this.trackBar_max.Size = new System.Drawing.Size(630, 45);
			this.trackBar_max.TabIndex = 11;
			this.trackBar_max.Value = 14336;
			this.trackBar_max.Scroll += new System.EventHandler(this.TrackBar_maxScroll);
			// 
			// trackBar_min
			// 
			this.trackBar_min.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.trackBar_min.BackColor = System.Drawing.Color.LightSteelBlue;
			this.trackBar_min.Location = new System.Drawing.Point(101, 52);
			this.trackBar_min.Maximum = 65535;
			this.trackBar_min.Name = "trackBar_min";
			this.trackBar_min.Size = new System.Drawing.Size(630, 45);
			this.trackBar_min.TabIndex = 12;
			this.trackBar_min.Value = 14336;
			this.trackBar_min.Scroll += new System.EventHandler(this.TrackBar_minScroll);
			// 
			// btn_connectSeek
			// 
			this.btn_connectSeek.BackColor = System.Drawing.Color.Gainsboro;
			this.btn_connectSeek.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_connectSeek.Location = new System.Drawing.Point(5, 1);
			this.btn_connectSeek.Name = "btn_connectSeek";
			this.btn_connectSeek.Size = new System.Drawing.Size(154, 35);
			this.btn_connectSeek.TabIndex = 14;
			this.btn_connectSeek.Text = "Connect and Stream";
			this.btn_connectSeek.UseVisualStyleBackColor = false;
			this.btn_connectSeek.Click += new System.EventHandler(this.Btn_connectSeekClick);
			// 
			// PicBoxMain
			// 
			this.PicBoxMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.PicBoxMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PicBoxMain.Location = new System.Drawing.Point(5, 3);
			this.PicBoxMain.Name = "PicBoxMain";
			this.PicBoxMain.Size = new System.Drawing.Size(613, 494);
			this.PicBoxMain.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.PicBoxMain.TabIndex = 16;
			this.PicBoxMain.TabStop = false;
			this.PicBoxMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PicBoxMainMouseMove);
			// 
			// chk_AutoRange
			// 
			this.chk_AutoRange.Checked = true;
			this.chk_AutoRange.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chk_AutoRange.Location = new System.Drawing.Point(5, 13);
			this.chk_AutoRange.Name = "chk_AutoRange";
			this.chk_AutoRange.Size = new System.Drawing.Size(90, 27);
			this.chk_AutoRange.TabIndex = 20;
			this.chk_AutoRange.Text = "AutoRange";
			this.chk_AutoRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.chk_AutoRange.UseVisualStyleBackColor = true;
			// 
			// btn_GetProcByteStreaming
			// 
			this.btn_GetProcByteStreaming.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_GetProcByteStreaming.Location = new System.Drawing.Point(5, 278);
			this.btn_GetProcByteStreaming.Name = "btn_GetProcByteStreaming";
			this.btn_GetProcByteStreaming.Size = new System.Drawing.Size(154, 33);
			this.btn_GetProcByteStreaming.TabIndex = 23;
			this.btn_GetProcByteStreaming.Text = "Start Streaming";
			this.btn_GetProcByteStreaming.UseVisualStyleBackColor = true;
			this.btn_GetProcByteStreaming.Click += new System.EventHandler(this.Btn_GetProcByteStreamingClick);
			// 
			// btn_GetFrame_AsByteArray
			// 
			this.btn_GetFrame_AsByteArray.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_GetFrame_AsByteArray.Location = new System.Drawing.Point(5, 245);
			this.btn_GetFrame_AsByteArray.Name = "btn_GetFrame_AsByteArray";
			this.btn_GetFrame_AsByteArray.Size = new System.Drawing.Size(154, 27);
			this.btn_GetFrame_AsByteArray.TabIndex = 11;
			this.btn_GetFrame_AsByteArray.Text = "Get 1 Frame";
			this.btn_GetFrame_AsByteArray.UseVisualStyleBackColor = true;
			this.btn_GetFrame_AsByteArray.Click += new System.EventHandler(this.Btn_GetFrame_AsByteArrayClick);
			// 
			// PicBoxPalette
			// 
			this.PicBoxPalette.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.PicBoxPalette.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PicBoxPalette.Location = new System.Drawing.Point(617, 3);
			this.PicBoxPalette.Name = "PicBoxPalette";
			this.PicBoxPalette.Size = new System.Drawing.Size(21, 494);
			this.PicBoxPalette.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.PicBoxPalette.TabIndex = 26;
			this.PicBoxPalette.TabStop = false;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.panel_PalCol2);
			this.groupBox3.Controls.Add(this.panel_PalCol1);
			this.groupBox3.Controls.Add(this.rad_Pal_SelfDual);
			this.groupBox3.Controls.Add(this.rad_Pal_Rainbow);
			this.groupBox3.Controls.Add(this.rad_Pal_Ironbow);
			this.groupBox3.Controls.Add(this.rad_Pal_Grayscale);
			this.groupBox3.Location = new System.Drawing.Point(3, 3);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(95, 100);
			this.groupBox3.TabIndex = 27;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Palette";
			// 
			// panel_PalCol2
			// 
			this.panel_PalCol2.BackColor = System.Drawing.Color.Lime;
			this.panel_PalCol2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel_PalCol2.Location = new System.Drawing.Point(60, 72);
			this.panel_PalCol2.Name = "panel_PalCol2";
			this.panel_PalCol2.Size = new System.Drawing.Size(28, 22);
			this.panel_PalCol2.TabIndex = 4;
			this.panel_PalCol2.Click += new System.EventHandler(this.panel_PalColAllClick);
			// 
			// panel_PalCol1
			// 
			this.panel_PalCol1.BackColor = System.Drawing.Color.Magenta;
			this.panel_PalCol1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel_PalCol1.Location = new System.Drawing.Point(26, 72);
			this.panel_PalCol1.Name = "panel_PalCol1";
			this.panel_PalCol1.Size = new System.Drawing.Size(28, 22);
			this.panel_PalCol1.TabIndex = 3;
			this.panel_PalCol1.Click += new System.EventHandler(this.panel_PalColAllClick);
			// 
			// rad_Pal_SelfDual
			// 
			this.rad_Pal_SelfDual.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rad_Pal_SelfDual.Location = new System.Drawing.Point(6, 72);
			this.rad_Pal_SelfDual.Name = "rad_Pal_SelfDual";
			this.rad_Pal_SelfDual.Size = new System.Drawing.Size(87, 15);
			this.rad_Pal_SelfDual.TabIndex = 2;
			this.rad_Pal_SelfDual.UseVisualStyleBackColor = true;
			this.rad_Pal_SelfDual.CheckedChanged += new System.EventHandler(this.Rad_Pal_All_CheckedChanged);
			// 
			// rad_Pal_Rainbow
			// 
			this.rad_Pal_Rainbow.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rad_Pal_Rainbow.Location = new System.Drawing.Point(6, 56);
			this.rad_Pal_Rainbow.Name = "rad_Pal_Rainbow";
			this.rad_Pal_Rainbow.Size = new System.Drawing.Size(82, 15);
			this.rad_Pal_Rainbow.TabIndex = 2;
			this.rad_Pal_Rainbow.Text = "Rainbow";
			this.rad_Pal_Rainbow.UseVisualStyleBackColor = true;
			this.rad_Pal_Rainbow.CheckedChanged += new System.EventHandler(this.Rad_Pal_All_CheckedChanged);
			// 
			// rad_Pal_Ironbow
			// 
			this.rad_Pal_Ironbow.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rad_Pal_Ironbow.Location = new System.Drawing.Point(6, 40);
			this.rad_Pal_Ironbow.Name = "rad_Pal_Ironbow";
			this.rad_Pal_Ironbow.Size = new System.Drawing.Size(82, 15);
			this.rad_Pal_Ironbow.TabIndex = 1;
			this.rad_Pal_Ironbow.Text = "Ironbow";
			this.rad_Pal_Ironbow.UseVisualStyleBackColor = true;
			this.rad_Pal_Ironbow.CheckedChanged += new System.EventHandler(this.Rad_Pal_All_CheckedChanged);
			// 
			// rad_Pal_Grayscale
			// 
			this.rad_Pal_Grayscale.Checked = true;
			this.rad_Pal_Grayscale.Cursor = System.Windows.Forms.Cursors.Default;
			this.rad_Pal_Grayscale.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rad_Pal_Grayscale.Location = new System.Drawing.Point(6, 14);
			this.rad_Pal_Grayscale.Name = "rad_Pal_Grayscale";
			this.rad_Pal_Grayscale.Size = new System.Drawing.Size(82, 29);
			this.rad_Pal_Grayscale.TabIndex = 0;
			this.rad_Pal_Grayscale.TabStop = true;
			this.rad_Pal_Grayscale.Text = "Grayscale\r\n(unprocessed)";
			this.rad_Pal_Grayscale.UseVisualStyleBackColor = true;
			this.rad_Pal_Grayscale.CheckedChanged += new System.EventHandler(this.Rad_Pal_All_CheckedChanged);
			// 
			// groupBox4
			// 
			this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox4.Controls.Add(this.label_ScaleValues);
			this.groupBox4.Controls.Add(this.trackBar_min);
			this.groupBox4.Controls.Add(this.chk_AutoRange);
			this.groupBox4.Controls.Add(this.trackBar_max);
			this.groupBox4.Location = new System.Drawing.Point(104, 8);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(636, 100);
			this.groupBox4.TabIndex = 28;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Scale";
			// 
			// label_ScaleValues
			// 
			this.label_ScaleValues.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label_ScaleValues.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_ScaleValues.Location = new System.Drawing.Point(5, 43);
			this.label_ScaleValues.Name = "label_ScaleValues";
			this.label_ScaleValues.Size = new System.Drawing.Size(90, 36);
			this.label_ScaleValues.TabIndex = 21;
			this.label_ScaleValues.Text = "MaxVal:\r\nMinVal:";
			// 
			// tabControl2
			// 
			this.tabControl2.Controls.Add(this.tabPage5);
			this.tabControl2.Controls.Add(this.tabPage3);
			this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl2.Location = new System.Drawing.Point(0, 0);
			this.tabControl2.Name = "tabControl2";
			this.tabControl2.SelectedIndex = 0;
			this.tabControl2.Size = new System.Drawing.Size(644, 188);
			this.tabControl2.TabIndex = 31;
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.label11);
			this.tabPage5.Controls.Add(this.num_BS_SpartPow);
			this.tabPage5.Controls.Add(this.num_BS_SpartFact);
			this.tabPage5.Controls.Add(this.num_BS_kernel);
			this.tabPage5.Controls.Add(this.chk_BilatSmooth);
			this.tabPage5.Location = new System.Drawing.Point(4, 22);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage5.Size = new System.Drawing.Size(636, 162);
			this.tabPage5.TabIndex = 4;
			this.tabPage5.Text = "ThermoProcess";
			this.tabPage5.UseVisualStyleBackColor = true;
			// 
			// label11
			// 
			this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label11.Location = new System.Drawing.Point(20, 31);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(60, 55);
			this.label11.TabIndex = 30;
			this.label11.Text = "Kernel:\r\nSpartFakt:\r\nSpartPow:";
			// 
			// num_BS_SpartPow
			// 
			this.num_BS_SpartPow.DecimalPlaces = 2;
			this.num_BS_SpartPow.Location = new System.Drawing.Point(86, 66);
			this.num_BS_SpartPow.Maximum = new decimal(new int[] {
			1000000,
			0,
			0,
			0});
			this.num_BS_SpartPow.Name = "num_BS_SpartPow";
			this.num_BS_SpartPow.Size = new System.Drawing.Size(58, 20);
			this.num_BS_SpartPow.TabIndex = 29;
			this.num_BS_SpartPow.Value = new decimal(new int[] {
			2,
			0,
			0,
			0});
			// 
			// num_BS_SpartFact
			// 
			this.num_BS_SpartFact.DecimalPlaces = 2;
			this.num_BS_SpartFact.Location = new System.Drawing.Point(86, 47);
			this.num_BS_SpartFact.Maximum = new decimal(new int[] {
			1000000,
			0,
			0,
			0});
			this.num_BS_SpartFact.Name = "num_BS_SpartFact";
			this.num_BS_SpartFact.Size = new System.Drawing.Size(58, 20);
			this.num_BS_SpartFact.TabIndex = 28;
			this.num_BS_SpartFact.Value = new decimal(new int[] {
			10,
			0,
			0,
			0});
			// 
			// num_BS_kernel
			// 
			this.num_BS_kernel.Location = new System.Drawing.Point(86, 28);
			this.num_BS_kernel.Maximum = new decimal(new int[] {
			1000000,
			0,
			0,
			0});
			this.num_BS_kernel.Name = "num_BS_kernel";
			this.num_BS_kernel.Size = new System.Drawing.Size(39, 20);
			this.num_BS_kernel.TabIndex = 27;
			this.num_BS_kernel.Value = new decimal(new int[] {
			3,
			0,
			0,
			0});
			// 
			// chk_BilatSmooth
			// 
			this.chk_BilatSmooth.ForeColor = System.Drawing.Color.MediumBlue;
			this.chk_BilatSmooth.Location = new System.Drawing.Point(37, 6);
			this.chk_BilatSmooth.Name = "chk_BilatSmooth";
			this.chk_BilatSmooth.Size = new System.Drawing.Size(107, 24);
			this.chk_BilatSmooth.TabIndex = 26;
			this.chk_BilatSmooth.Text = "BilateralSmooth";
			this.chk_BilatSmooth.UseVisualStyleBackColor = true;
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.groupBox4);
			this.tabPage3.Controls.Add(this.groupBox3);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(636, 162);
			this.tabPage3.TabIndex = 0;
			this.tabPage3.Text = "View";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// chk_useRefFrame
			// 
			this.chk_useRefFrame.Location = new System.Drawing.Point(7, 435);
			this.chk_useRefFrame.Name = "chk_useRefFrame";
			this.chk_useRefFrame.Size = new System.Drawing.Size(152, 24);
			this.chk_useRefFrame.TabIndex = 10;
			this.chk_useRefFrame.Text = "Use Ref frame";
			this.chk_useRefFrame.UseVisualStyleBackColor = true;
			// 
			// btn_Calibrate
			// 
			this.btn_Calibrate.Location = new System.Drawing.Point(7, 398);
			this.btn_Calibrate.Name = "btn_Calibrate";
			this.btn_Calibrate.Size = new System.Drawing.Size(152, 31);
			this.btn_Calibrate.TabIndex = 7;
			this.btn_Calibrate.Text = "Grab Reference";
			this.btn_Calibrate.UseVisualStyleBackColor = true;
			this.btn_Calibrate.Click += new System.EventHandler(this.Btn_CalibrateClick);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// splitContainer1
			// 
			this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.splitContainer1.BackColor = System.Drawing.Color.RoyalBlue;
			this.splitContainer1.Location = new System.Drawing.Point(165, 1);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Control;
			this.splitContainer1.Panel1.Controls.Add(this.PicBoxMain);
			this.splitContainer1.Panel1.Controls.Add(this.PicBoxPalette);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.Control;
			this.splitContainer1.Panel2.Controls.Add(this.tabControl2);
			this.splitContainer1.Size = new System.Drawing.Size(644, 692);
			this.splitContainer1.SplitterDistance = 500;
			this.splitContainer1.TabIndex = 31;
			// 
			// txt_dll_log
			// 
			this.txt_dll_log.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt_dll_log.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txt_dll_log.Location = new System.Drawing.Point(5, 42);
			this.txt_dll_log.Multiline = true;
			this.txt_dll_log.Name = "txt_dll_log";
			this.txt_dll_log.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txt_dll_log.Size = new System.Drawing.Size(154, 139);
			this.txt_dll_log.TabIndex = 48;
			// 
			// rad_CamRawMode
			// 
			this.rad_CamRawMode.Checked = true;
			this.rad_CamRawMode.Location = new System.Drawing.Point(5, 187);
			this.rad_CamRawMode.Name = "rad_CamRawMode";
			this.rad_CamRawMode.Size = new System.Drawing.Size(154, 24);
			this.rad_CamRawMode.TabIndex = 49;
			this.rad_CamRawMode.TabStop = true;
			this.rad_CamRawMode.Text = "Raw Mode (ushort)";
			this.rad_CamRawMode.UseVisualStyleBackColor = true;
			// 
			// rad_CamTempMode
			// 
			this.rad_CamTempMode.Location = new System.Drawing.Point(5, 209);
			this.rad_CamTempMode.Name = "rad_CamTempMode";
			this.rad_CamTempMode.Size = new System.Drawing.Size(154, 24);
			this.rad_CamTempMode.TabIndex = 49;
			this.rad_CamTempMode.Text = "Temp Mode (float)";
			this.rad_CamTempMode.UseVisualStyleBackColor = true;
			// 
			// txt_FrameInfos
			// 
			this.txt_FrameInfos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt_FrameInfos.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txt_FrameInfos.Location = new System.Drawing.Point(5, 317);
			this.txt_FrameInfos.Multiline = true;
			this.txt_FrameInfos.Name = "txt_FrameInfos";
			this.txt_FrameInfos.Size = new System.Drawing.Size(154, 56);
			this.txt_FrameInfos.TabIndex = 50;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txt_mouseValue);
			this.groupBox1.Controls.Add(this.txt_mousePos);
			this.groupBox1.Location = new System.Drawing.Point(5, 475);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(154, 87);
			this.groupBox1.TabIndex = 51;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "MousePointer";
			// 
			// txt_mouseValue
			// 
			this.txt_mouseValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt_mouseValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txt_mouseValue.Location = new System.Drawing.Point(7, 38);
			this.txt_mouseValue.Name = "txt_mouseValue";
			this.txt_mouseValue.Size = new System.Drawing.Size(141, 38);
			this.txt_mouseValue.TabIndex = 1;
			this.txt_mouseValue.Text = "99999";
			this.txt_mouseValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txt_mousePos
			// 
			this.txt_mousePos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt_mousePos.Location = new System.Drawing.Point(7, 19);
			this.txt_mousePos.Name = "txt_mousePos";
			this.txt_mousePos.Size = new System.Drawing.Size(58, 20);
			this.txt_mousePos.TabIndex = 0;
			this.txt_mousePos.Text = "999x999";
			this.txt_mousePos.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// btn_GetSerialNumber
			// 
			this.btn_GetSerialNumber.Location = new System.Drawing.Point(5, 567);
			this.btn_GetSerialNumber.Name = "btn_GetSerialNumber";
			this.btn_GetSerialNumber.Size = new System.Drawing.Size(152, 31);
			this.btn_GetSerialNumber.TabIndex = 52;
			this.btn_GetSerialNumber.Text = "Get FW/Serial";
			this.btn_GetSerialNumber.UseVisualStyleBackColor = true;
			this.btn_GetSerialNumber.Click += new System.EventHandler(this.btn_GetSerialNumber_Click);
			// 
			// txt_FwSerial
			// 
			this.txt_FwSerial.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt_FwSerial.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txt_FwSerial.Location = new System.Drawing.Point(5, 604);
			this.txt_FwSerial.Multiline = true;
			this.txt_FwSerial.Name = "txt_FwSerial";
			this.txt_FwSerial.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txt_FwSerial.Size = new System.Drawing.Size(154, 56);
			this.txt_FwSerial.TabIndex = 53;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(807, 693);
			this.Controls.Add(this.txt_FwSerial);
			this.Controls.Add(this.btn_GetSerialNumber);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.txt_FrameInfos);
			this.Controls.Add(this.rad_CamTempMode);
			this.Controls.Add(this.rad_CamRawMode);
			this.Controls.Add(this.txt_dll_log);
			this.Controls.Add(this.btn_GetProcByteStreaming);
			this.Controls.Add(this.btn_Calibrate);
			this.Controls.Add(this.chk_useRefFrame);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.btn_GetFrame_AsByteArray);
			this.Controls.Add(this.btn_connectSeek);
			this.Name = "MainForm";
			this.Text = "Seek Thermal .NET V001 extern DLL";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.trackBar_max)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar_min)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PicBoxMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PicBoxPalette)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.tabControl2.ResumeLayout(false);
			this.tabPage5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.num_BS_SpartPow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.num_BS_SpartFact)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.num_BS_kernel)).EndInit();
			this.tabPage3.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		private System.Windows.Forms.Timer timer_statusbyte;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.CheckBox chk_AutoRange;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TabControl tabControl2;
		private System.Windows.Forms.CheckBox chk_useRefFrame;
		private System.Windows.Forms.Button btn_Calibrate;
		private System.Windows.Forms.Label label_ScaleValues;
		private System.Windows.Forms.TrackBar trackBar_min;
		private System.Windows.Forms.TrackBar trackBar_max;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Panel panel_PalCol2;
		private System.Windows.Forms.Panel panel_PalCol1;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.RadioButton rad_Pal_SelfDual;
		private System.Windows.Forms.RadioButton rad_Pal_Grayscale;
		private System.Windows.Forms.RadioButton rad_Pal_Ironbow;
		private System.Windows.Forms.RadioButton rad_Pal_Rainbow;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.PictureBox PicBoxPalette;
		private System.Windows.Forms.Button btn_GetProcByteStreaming;
		private System.Windows.Forms.Button btn_GetFrame_AsByteArray;
		private System.Windows.Forms.PictureBox PicBoxMain;
		private System.Windows.Forms.Button btn_connectSeek;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.CheckBox chk_BilatSmooth;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.NumericUpDown num_BS_SpartPow;
		private System.Windows.Forms.NumericUpDown num_BS_SpartFact;
		private System.Windows.Forms.NumericUpDown num_BS_kernel;
		private System.Windows.Forms.TextBox txt_dll_log;
		private System.Windows.Forms.RadioButton rad_CamRawMode;
		private System.Windows.Forms.RadioButton rad_CamTempMode;
		private System.Windows.Forms.TextBox txt_FrameInfos;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txt_mouseValue;
		private System.Windows.Forms.TextBox txt_mousePos;
		private System.Windows.Forms.Button btn_GetSerialNumber;
		private System.Windows.Forms.TextBox txt_FwSerial;
	}
}
