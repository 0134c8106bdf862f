namespace TalleLix.Demonstrate.SampleRWControlCS
{
    partial class MainForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.grpCommPort = new System.Windows.Forms.GroupBox();
            this.lblCommPortName = new System.Windows.Forms.Label();
            this.cbCommPortName = new System.Windows.Forms.ComboBox();
            this.lblCommPortBaudRate = new System.Windows.Forms.Label();
            this.cbCommPortBaudRate = new System.Windows.Forms.ComboBox();
            this.lblCommPortParity = new System.Windows.Forms.Label();
            this.cbCommPortParity = new System.Windows.Forms.ComboBox();
            this.lblCommPortStopBits = new System.Windows.Forms.Label();
            this.cbCommPortStopBits = new System.Windows.Forms.ComboBox();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblCTS = new System.Windows.Forms.Label();
            this.grpInitialize = new System.Windows.Forms.GroupBox();
            this.lblInitializeIniMode = new System.Windows.Forms.Label();
            this.cbInitializeIniMode = new System.Windows.Forms.ComboBox();
            this.lblInitializeRspMode = new System.Windows.Forms.Label();
            this.cbInitializeRspMode = new System.Windows.Forms.ComboBox();
            this.btnInitialize = new System.Windows.Forms.Button();
            this.grpRead = new System.Windows.Forms.GroupBox();
            this.lblReadMode = new System.Windows.Forms.Label();
            this.cbReadMode = new System.Windows.Forms.ComboBox();
            this.lblReadCheck = new System.Windows.Forms.Label();
            this.cbReadCheck = new System.Windows.Forms.ComboBox();
            this.lblReadTrack = new System.Windows.Forms.Label();
            this.cbReadTrack = new System.Windows.Forms.ComboBox();
            this.btnRead = new System.Windows.Forms.Button();
            this.grpCommands = new System.Windows.Forms.GroupBox();
            this.btnStatusRead = new System.Windows.Forms.Button();
            this.btnGetSensorStatus = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnGetResponse = new System.Windows.Forms.Button();
            this.btnEject = new System.Windows.Forms.Button();
            this.btnCleaning = new System.Windows.Forms.Button();
            this.btnSetClock = new System.Windows.Forms.Button();
            this.btnGetClock = new System.Windows.Forms.Button();
            this.btnGetVersion = new System.Windows.Forms.Button();
            this.grpWrite = new System.Windows.Forms.GroupBox();
            this.lblWriteMode = new System.Windows.Forms.Label();
            this.cbWriteMode = new System.Windows.Forms.ComboBox();
            this.lblWriteCheck = new System.Windows.Forms.Label();
            this.cbWriteCheck = new System.Windows.Forms.ComboBox();
            this.lblWriteTrack = new System.Windows.Forms.Label();
            this.cbWriteTrack = new System.Windows.Forms.ComboBox();
            this.lblWriteData = new System.Windows.Forms.Label();
            this.edWriteData = new System.Windows.Forms.TextBox();
            this.btnWrite = new System.Windows.Forms.Button();
            this.grpISOWrite = new System.Windows.Forms.GroupBox();
            this.lblISOWriteTrack = new System.Windows.Forms.Label();
            this.cbISOWriteTrack = new System.Windows.Forms.ComboBox();
            this.lblISOWriteData1 = new System.Windows.Forms.Label();
            this.edISOWriteData1 = new System.Windows.Forms.TextBox();
            this.lblISOWriteData2 = new System.Windows.Forms.Label();
            this.edISOWriteData2 = new System.Windows.Forms.TextBox();
            this.lblISOWriteData3 = new System.Windows.Forms.Label();
            this.edISOWriteData3 = new System.Windows.Forms.TextBox();
            this.btnISOWrite = new System.Windows.Forms.Button();
            this.grpRegisterGaiji = new System.Windows.Forms.GroupBox();
            this.lblRegisterGaijiNumber = new System.Windows.Forms.Label();
            this.nuRegisterGaijiNumber = new System.Windows.Forms.NumericUpDown();
            this.lblRegisterGaijiSize = new System.Windows.Forms.Label();
            this.cbRegisterGaijiSize = new System.Windows.Forms.ComboBox();
            this.lblRegisterGaijiFile = new System.Windows.Forms.Label();
            this.edRegisterGaijiFile = new System.Windows.Forms.TextBox();
            this.btnRegisterGaijiFile = new System.Windows.Forms.Button();
            this.btnRegisterGaiji = new System.Windows.Forms.Button();
            this.grpRegisterImage = new System.Windows.Forms.GroupBox();
            this.lblRegisterImageAddress = new System.Windows.Forms.Label();
            this.nuRegisterImageAddress = new System.Windows.Forms.NumericUpDown();
            this.lblRegisterImageFile = new System.Windows.Forms.Label();
            this.edRegisterImageFile = new System.Windows.Forms.TextBox();
            this.btnRegisterImageFile = new System.Windows.Forms.Button();
            this.btnRegisterImage = new System.Windows.Forms.Button();
            this.grpPrintSetting = new System.Windows.Forms.GroupBox();
            this.lblPrintSettingCard = new System.Windows.Forms.Label();
            this.cbPrintSettingCard = new System.Windows.Forms.ComboBox();
            this.lblPrintSettingMode = new System.Windows.Forms.Label();
            this.cbPrintSettingMode = new System.Windows.Forms.ComboBox();
            this.lblPrintSettingAlign = new System.Windows.Forms.Label();
            this.cbPrintSettingAlign = new System.Windows.Forms.ComboBox();
            this.lblPrintSettingFont = new System.Windows.Forms.Label();
            this.cbPrintSettingFont = new System.Windows.Forms.ComboBox();
            this.btnPrintSetting = new System.Windows.Forms.Button();
            this.grpPrintImage = new System.Windows.Forms.GroupBox();
            this.lblPrintImageMode = new System.Windows.Forms.Label();
            this.cbPrintImageMode = new System.Windows.Forms.ComboBox();
            this.lblPrintImageClear = new System.Windows.Forms.Label();
            this.cbPrintImageClear = new System.Windows.Forms.ComboBox();
            this.lblPrintImageX = new System.Windows.Forms.Label();
            this.nuPrintImageX = new System.Windows.Forms.NumericUpDown();
            this.lblPrintImageY = new System.Windows.Forms.Label();
            this.nuPrintImageY = new System.Windows.Forms.NumericUpDown();
            this.lblPrintImageFile = new System.Windows.Forms.Label();
            this.edPrintImageFile = new System.Windows.Forms.TextBox();
            this.btnPrintImageFile = new System.Windows.Forms.Button();
            this.btnPrintImage = new System.Windows.Forms.Button();
            this.lblPrintImageAddress = new System.Windows.Forms.Label();
            this.nuPrintImageAddress = new System.Windows.Forms.NumericUpDown();
            this.lblPrintImageWidth = new System.Windows.Forms.Label();
            this.nuPrintImageWidth = new System.Windows.Forms.NumericUpDown();
            this.lblPrintImageHeight = new System.Windows.Forms.Label();
            this.nuPrintImageHeight = new System.Windows.Forms.NumericUpDown();
            this.btnPrintImageAddress = new System.Windows.Forms.Button();
            this.grpPrintString = new System.Windows.Forms.GroupBox();
            this.lblPrintStringMode = new System.Windows.Forms.Label();
            this.cbPrintStringMode = new System.Windows.Forms.ComboBox();
            this.lblPrintStringClear = new System.Windows.Forms.Label();
            this.cbPrintStringClear = new System.Windows.Forms.ComboBox();
            this.lblPrintStringLine = new System.Windows.Forms.Label();
            this.nuPrintStringLine = new System.Windows.Forms.NumericUpDown();
            this.lblPrintStringData = new System.Windows.Forms.Label();
            this.edPrintStringData = new System.Windows.Forms.TextBox();
            this.btnPrintString = new System.Windows.Forms.Button();
            this.grpPrintBarcode = new System.Windows.Forms.GroupBox();
            this.lblPrintBarcodeMode = new System.Windows.Forms.Label();
            this.cbPrintBarcodeMode = new System.Windows.Forms.ComboBox();
            this.lblPrintBarcodeClear = new System.Windows.Forms.Label();
            this.cbPrintBarcodeClear = new System.Windows.Forms.ComboBox();
            this.lblPrintBarcodeKind = new System.Windows.Forms.Label();
            this.cbPrintBarcodeKind = new System.Windows.Forms.ComboBox();
            this.lblPrintBarcodeTip = new System.Windows.Forms.Label();
            this.cbPrintBarcodeTip = new System.Windows.Forms.ComboBox();
            this.lblPrintBarcodeWidth = new System.Windows.Forms.Label();
            this.cbPrintBarcodeWidth = new System.Windows.Forms.ComboBox();
            this.lblPrintBarcodeHeight = new System.Windows.Forms.Label();
            this.nuPrintBarcodeHeight = new System.Windows.Forms.NumericUpDown();
            this.lblPrintBarcodeX = new System.Windows.Forms.Label();
            this.nuPrintBarcodeX = new System.Windows.Forms.NumericUpDown();
            this.lblPrintBarcodeY = new System.Windows.Forms.Label();
            this.nuPrintBarcodeY = new System.Windows.Forms.NumericUpDown();
            this.lblPrintBarcodeData = new System.Windows.Forms.Label();
            this.edPrintBarcodeData = new System.Windows.Forms.TextBox();
            this.btnPrintBarcode = new System.Windows.Forms.Button();
            this.edLog = new System.Windows.Forms.TextBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.grpCommPort.SuspendLayout();
            this.grpInitialize.SuspendLayout();
            this.grpRead.SuspendLayout();
            this.grpCommands.SuspendLayout();
            this.grpWrite.SuspendLayout();
            this.grpISOWrite.SuspendLayout();
            this.grpRegisterGaiji.SuspendLayout();
            this.grpRegisterImage.SuspendLayout();
            this.grpPrintSetting.SuspendLayout();
            this.grpPrintImage.SuspendLayout();
            this.grpPrintString.SuspendLayout();
            this.grpPrintBarcode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuRegisterGaijiNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuRegisterImageAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuPrintImageX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuPrintImageY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuPrintImageAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuPrintImageWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuPrintImageHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuPrintStringLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuPrintBarcodeHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuPrintBarcodeX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuPrintBarcodeY)).BeginInit();
            this.SuspendLayout();
            // 
            // grpCommPort
            // 
            this.grpCommPort.Controls.Add(this.lblCommPortName);
            this.grpCommPort.Controls.Add(this.cbCommPortName);
            this.grpCommPort.Controls.Add(this.lblCommPortBaudRate);
            this.grpCommPort.Controls.Add(this.cbCommPortBaudRate);
            this.grpCommPort.Controls.Add(this.lblCommPortParity);
            this.grpCommPort.Controls.Add(this.cbCommPortParity);
            this.grpCommPort.Controls.Add(this.lblCommPortStopBits);
            this.grpCommPort.Controls.Add(this.cbCommPortStopBits);
            this.grpCommPort.Controls.Add(this.btnOpen);
            this.grpCommPort.Controls.Add(this.btnClose);
            this.grpCommPort.Controls.Add(this.lblCTS);
            this.grpCommPort.Location = new System.Drawing.Point(12, 12);
            this.grpCommPort.Name = "grpCommPort";
            this.grpCommPort.Size = new System.Drawing.Size(270, 181);
            this.grpCommPort.TabIndex = 0;
            this.grpCommPort.TabStop = false;
            this.grpCommPort.Text = "通信ポート";
            // 
            // lblCommPortName
            // 
            this.lblCommPortName.AutoSize = true;
            this.lblCommPortName.Location = new System.Drawing.Point(6, 21);
            this.lblCommPortName.Name = "lblCommPortName";
            this.lblCommPortName.Size = new System.Drawing.Size(90, 12);
            this.lblCommPortName.TabIndex = 0;
            this.lblCommPortName.Text = "ポート名";
            // 
            // cbCommPortName
            // 
            this.cbCommPortName.FormattingEnabled = true;
            this.cbCommPortName.Location = new System.Drawing.Point(100, 18);
            this.cbCommPortName.Name = "cbCommPortName";
            this.cbCommPortName.Size = new System.Drawing.Size(160, 19);
            this.cbCommPortName.TabIndex = 1;
            // 
            // lblCommPortBaudRate
            // 
            this.lblCommPortBaudRate.AutoSize = true;
            this.lblCommPortBaudRate.Location = new System.Drawing.Point(6, 47);
            this.lblCommPortBaudRate.Name = "lblCommPortBaudRate";
            this.lblCommPortBaudRate.Size = new System.Drawing.Size(90, 12);
            this.lblCommPortBaudRate.TabIndex = 2;
            this.lblCommPortBaudRate.Text = "ボーレート";
            // 
            // cbCommPortBaudRate
            // 
            this.cbCommPortBaudRate.FormattingEnabled = true;
            this.cbCommPortBaudRate.Location = new System.Drawing.Point(100, 44);
            this.cbCommPortBaudRate.Name = "cbCommPortBaudRate";
            this.cbCommPortBaudRate.Size = new System.Drawing.Size(160, 19);
            this.cbCommPortBaudRate.TabIndex = 3;
            // 
            // lblCommPortParity
            // 
            this.lblCommPortParity.AutoSize = true;
            this.lblCommPortParity.Location = new System.Drawing.Point(6, 73);
            this.lblCommPortParity.Name = "lblCommPortParity";
            this.lblCommPortParity.Size = new System.Drawing.Size(90, 12);
            this.lblCommPortParity.TabIndex = 4;
            this.lblCommPortParity.Text = "パリティ";
            // 
            // cbCommPortParity
            // 
            this.cbCommPortParity.FormattingEnabled = true;
            this.cbCommPortParity.Location = new System.Drawing.Point(100, 70);
            this.cbCommPortParity.Name = "cbCommPortParity";
            this.cbCommPortParity.Size = new System.Drawing.Size(160, 19);
            this.cbCommPortParity.TabIndex = 5;
            // 
            // lblCommPortStopBits
            // 
            this.lblCommPortStopBits.AutoSize = true;
            this.lblCommPortStopBits.Location = new System.Drawing.Point(6, 99);
            this.lblCommPortStopBits.Name = "lblCommPortStopBits";
            this.lblCommPortStopBits.Size = new System.Drawing.Size(90, 12);
            this.lblCommPortStopBits.TabIndex = 6;
            this.lblCommPortStopBits.Text = "ストップビット";
            // 
            // cbCommPortStopBits
            // 
            this.cbCommPortStopBits.FormattingEnabled = true;
            this.cbCommPortStopBits.Location = new System.Drawing.Point(100, 96);
            this.cbCommPortStopBits.Name = "cbCommPortStopBits";
            this.cbCommPortStopBits.Size = new System.Drawing.Size(160, 19);
            this.cbCommPortStopBits.TabIndex = 7;
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(6, 122);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(126, 23);
            this.btnOpen.TabIndex = 8;
            this.btnOpen.Text = "オープン";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(138, 122);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(126, 23);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "クローズ";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblCTS
            // 
            this.lblCTS.BackColor = System.Drawing.SystemColors.Control;
            this.lblCTS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCTS.Location = new System.Drawing.Point(6, 151);
            this.lblCTS.Name = "lblCTS";
            this.lblCTS.Size = new System.Drawing.Size(60, 20);
            this.lblCTS.TabIndex = 10;
            this.lblCTS.Text = "CTS";
            this.lblCTS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grpInitialize
            // 
            this.grpInitialize.Controls.Add(this.lblInitializeIniMode);
            this.grpInitialize.Controls.Add(this.cbInitializeIniMode);
            this.grpInitialize.Controls.Add(this.lblInitializeRspMode);
            this.grpInitialize.Controls.Add(this.cbInitializeRspMode);
            this.grpInitialize.Controls.Add(this.btnInitialize);
            this.grpInitialize.Location = new System.Drawing.Point(12, 199);
            this.grpInitialize.Name = "grpInitialize";
            this.grpInitialize.Size = new System.Drawing.Size(270, 103);
            this.grpInitialize.TabIndex = 1;
            this.grpInitialize.TabStop = false;
            this.grpInitialize.Text = "初期化";
            // 
            // lblInitializeIniMode
            // 
            this.lblInitializeIniMode.AutoSize = true;
            this.lblInitializeIniMode.Location = new System.Drawing.Point(6, 21);
            this.lblInitializeIniMode.Name = "lblInitializeIniMode";
            this.lblInitializeIniMode.Size = new System.Drawing.Size(90, 12);
            this.lblInitializeIniMode.TabIndex = 0;
            this.lblInitializeIniMode.Text = "動作モード";
            // 
            // cbInitializeIniMode
            // 
            this.cbInitializeIniMode.FormattingEnabled = true;
            this.cbInitializeIniMode.Location = new System.Drawing.Point(100, 18);
            this.cbInitializeIniMode.Name = "cbInitializeIniMode";
            this.cbInitializeIniMode.Size = new System.Drawing.Size(160, 19);
            this.cbInitializeIniMode.TabIndex = 1;
            // 
            // lblInitializeRspMode
            // 
            this.lblInitializeRspMode.AutoSize = true;
            this.lblInitializeRspMode.Location = new System.Drawing.Point(6, 47);
            this.lblInitializeRspMode.Name = "lblInitializeRspMode";
            this.lblInitializeRspMode.Size = new System.Drawing.Size(90, 12);
            this.lblInitializeRspMode.TabIndex = 2;
            this.lblInitializeRspMode.Text = "レスポンスモード";
            // 
            // cbInitializeRspMode
            // 
            this.cbInitializeRspMode.FormattingEnabled = true;
            this.cbInitializeRspMode.Location = new System.Drawing.Point(100, 44);
            this.cbInitializeRspMode.Name = "cbInitializeRspMode";
            this.cbInitializeRspMode.Size = new System.Drawing.Size(160, 19);
            this.cbInitializeRspMode.TabIndex = 3;
            // 
            // btnInitialize
            // 
            this.btnInitialize.Location = new System.Drawing.Point(6, 70);
            this.btnInitialize.Name = "btnInitialize";
            this.btnInitialize.Size = new System.Drawing.Size(258, 23);
            this.btnInitialize.TabIndex = 4;
            this.btnInitialize.Text = "初期化";
            this.btnInitialize.UseVisualStyleBackColor = true;
            this.btnInitialize.Click += new System.EventHandler(this.btnInitialize_Click);
            // 
            // grpRead
            // 
            this.grpRead.Controls.Add(this.lblReadMode);
            this.grpRead.Controls.Add(this.cbReadMode);
            this.grpRead.Controls.Add(this.lblReadCheck);
            this.grpRead.Controls.Add(this.cbReadCheck);
            this.grpRead.Controls.Add(this.lblReadTrack);
            this.grpRead.Controls.Add(this.cbReadTrack);
            this.grpRead.Controls.Add(this.btnRead);
            this.grpRead.Location = new System.Drawing.Point(12, 308);
            this.grpRead.Name = "grpRead";
            this.grpRead.Size = new System.Drawing.Size(270, 129);
            this.grpRead.TabIndex = 2;
            this.grpRead.TabStop = false;
            this.grpRead.Text = "カードリード";
            // 
            // lblReadMode
            // 
            this.lblReadMode.AutoSize = true;
            this.lblReadMode.Location = new System.Drawing.Point(6, 21);
            this.lblReadMode.Name = "lblReadMode";
            this.lblReadMode.Size = new System.Drawing.Size(90, 12);
            this.lblReadMode.TabIndex = 0;
            this.lblReadMode.Text = "リードモード";
            // 
            // cbReadMode
            // 
            this.cbReadMode.FormattingEnabled = true;
            this.cbReadMode.Location = new System.Drawing.Point(100, 18);
            this.cbReadMode.Name = "cbReadMode";
            this.cbReadMode.Size = new System.Drawing.Size(160, 19);
            this.cbReadMode.TabIndex = 1;
            // 
            // lblReadCheck
            // 
            this.lblReadCheck.AutoSize = true;
            this.lblReadCheck.Location = new System.Drawing.Point(6, 47);
            this.lblReadCheck.Name = "lblReadCheck";
            this.lblReadCheck.Size = new System.Drawing.Size(90, 12);
            this.lblReadCheck.TabIndex = 2;
            this.lblReadCheck.Text = "リードチェック";
            // 
            // cbReadCheck
            // 
            this.cbReadCheck.FormattingEnabled = true;
            this.cbReadCheck.Location = new System.Drawing.Point(100, 44);
            this.cbReadCheck.Name = "cbReadCheck";
            this.cbReadCheck.Size = new System.Drawing.Size(160, 19);
            this.cbReadCheck.TabIndex = 3;
            // 
            // lblReadTrack
            // 
            this.lblReadTrack.AutoSize = true;
            this.lblReadTrack.Location = new System.Drawing.Point(6, 73);
            this.lblReadTrack.Name = "lblReadTrack";
            this.lblReadTrack.Size = new System.Drawing.Size(90, 12);
            this.lblReadTrack.TabIndex = 4;
            this.lblReadTrack.Text = "リードトラック";
            // 
            // cbReadTrack
            // 
            this.cbReadTrack.FormattingEnabled = true;
            this.cbReadTrack.Location = new System.Drawing.Point(100, 70);
            this.cbReadTrack.Name = "cbReadTrack";
            this.cbReadTrack.Size = new System.Drawing.Size(160, 19);
            this.cbReadTrack.TabIndex = 5;
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(6, 96);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(258, 23);
            this.btnRead.TabIndex = 6;
            this.btnRead.Text = "リード";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // grpCommands
            // 
            this.grpCommands.Controls.Add(this.btnStatusRead);
            this.grpCommands.Controls.Add(this.btnGetSensorStatus);
            this.grpCommands.Controls.Add(this.btnCancel);
            this.grpCommands.Controls.Add(this.btnGetResponse);
            this.grpCommands.Controls.Add(this.btnEject);
            this.grpCommands.Controls.Add(this.btnCleaning);
            this.grpCommands.Controls.Add(this.btnSetClock);
            this.grpCommands.Controls.Add(this.btnGetClock);
            this.grpCommands.Controls.Add(this.btnGetVersion);
            this.grpCommands.Location = new System.Drawing.Point(12, 443);
            this.grpCommands.Name = "grpCommands";
            this.grpCommands.Size = new System.Drawing.Size(270, 109);
            this.grpCommands.TabIndex = 3;
            this.grpCommands.TabStop = false;
            this.grpCommands.Text = "コマンド";
            // 
            // btnStatusRead
            // 
            this.btnStatusRead.Location = new System.Drawing.Point(6, 18);
            this.btnStatusRead.Name = "btnStatusRead";
            this.btnStatusRead.Size = new System.Drawing.Size(82, 23);
            this.btnStatusRead.TabIndex = 0;
            this.btnStatusRead.Text = "ステータス";
            this.btnStatusRead.UseVisualStyleBackColor = true;
            this.btnStatusRead.Click += new System.EventHandler(this.btnStatusRead_Click);
            // 
            // btnGetSensorStatus
            // 
            this.btnGetSensorStatus.Location = new System.Drawing.Point(94, 18);
            this.btnGetSensorStatus.Name = "btnGetSensorStatus";
            this.btnGetSensorStatus.Size = new System.Drawing.Size(82, 23);
            this.btnGetSensorStatus.TabIndex = 1;
            this.btnGetSensorStatus.Text = "センサー";
            this.btnGetSensorStatus.UseVisualStyleBackColor = true;
            this.btnGetSensorStatus.Click += new System.EventHandler(this.btnGetSensorStatus_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(182, 18);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(82, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnGetResponse
            // 
            this.btnGetResponse.Location = new System.Drawing.Point(6, 47);
            this.btnGetResponse.Name = "btnGetResponse";
            this.btnGetResponse.Size = new System.Drawing.Size(82, 23);
            this.btnGetResponse.TabIndex = 3;
            this.btnGetResponse.Text = "レスポンス";
            this.btnGetResponse.UseVisualStyleBackColor = true;
            this.btnGetResponse.Click += new System.EventHandler(this.btnGetResponse_Click);
            // 
            // btnEject
            // 
            this.btnEject.Location = new System.Drawing.Point(94, 47);
            this.btnEject.Name = "btnEject";
            this.btnEject.Size = new System.Drawing.Size(82, 23);
            this.btnEject.TabIndex = 4;
            this.btnEject.Text = "排出";
            this.btnEject.UseVisualStyleBackColor = true;
            this.btnEject.Click += new System.EventHandler(this.btnEject_Click);
            // 
            // btnCleaning
            // 
            this.btnCleaning.Location = new System.Drawing.Point(182, 47);
            this.btnCleaning.Name = "btnCleaning";
            this.btnCleaning.Size = new System.Drawing.Size(82, 23);
            this.btnCleaning.TabIndex = 5;
            this.btnCleaning.Text = "クリーニング";
            this.btnCleaning.UseVisualStyleBackColor = true;
            this.btnCleaning.Click += new System.EventHandler(this.btnCleaning_Click);
            // 
            // btnSetClock
            // 
            this.btnSetClock.Location = new System.Drawing.Point(6, 76);
            this.btnSetClock.Name = "btnSetClock";
            this.btnSetClock.Size = new System.Drawing.Size(82, 23);
            this.btnSetClock.TabIndex = 6;
            this.btnSetClock.Text = "時計設定";
            this.btnSetClock.UseVisualStyleBackColor = true;
            this.btnSetClock.Click += new System.EventHandler(this.btnSetClock_Click);
            // 
            // btnGetClock
            // 
            this.btnGetClock.Location = new System.Drawing.Point(94, 76);
            this.btnGetClock.Name = "btnGetClock";
            this.btnGetClock.Size = new System.Drawing.Size(82, 23);
            this.btnGetClock.TabIndex = 7;
            this.btnGetClock.Text = "時刻取得";
            this.btnGetClock.UseVisualStyleBackColor = true;
            this.btnGetClock.Click += new System.EventHandler(this.btnGetClock_Click);
            // 
            // btnGetVersion
            // 
            this.btnGetVersion.Location = new System.Drawing.Point(182, 76);
            this.btnGetVersion.Name = "btnGetVersion";
            this.btnGetVersion.Size = new System.Drawing.Size(82, 23);
            this.btnGetVersion.TabIndex = 8;
            this.btnGetVersion.Text = "バージョン";
            this.btnGetVersion.UseVisualStyleBackColor = true;
            this.btnGetVersion.Click += new System.EventHandler(this.btnGetVersion_Click);
            // 
            // grpWrite
            // 
            this.grpWrite.Controls.Add(this.lblWriteMode);
            this.grpWrite.Controls.Add(this.cbWriteMode);
            this.grpWrite.Controls.Add(this.lblWriteCheck);
            this.grpWrite.Controls.Add(this.cbWriteCheck);
            this.grpWrite.Controls.Add(this.lblWriteTrack);
            this.grpWrite.Controls.Add(this.cbWriteTrack);
            this.grpWrite.Controls.Add(this.lblWriteData);
            this.grpWrite.Controls.Add(this.edWriteData);
            this.grpWrite.Controls.Add(this.btnWrite);
            this.grpWrite.Location = new System.Drawing.Point(288, 12);
            this.grpWrite.Name = "grpWrite";
            this.grpWrite.Size = new System.Drawing.Size(270, 155);
            this.grpWrite.TabIndex = 4;
            this.grpWrite.TabStop = false;
            this.grpWrite.Text = "カードライト";
            // 
            // lblWriteMode
            // 
            this.lblWriteMode.AutoSize = true;
            this.lblWriteMode.Location = new System.Drawing.Point(6, 21);
            this.lblWriteMode.Name = "lblWriteMode";
            this.lblWriteMode.Size = new System.Drawing.Size(90, 12);
            this.lblWriteMode.TabIndex = 0;
            this.lblWriteMode.Text = "ライトモード";
            // 
            // cbWriteMode
            // 
            this.cbWriteMode.FormattingEnabled = true;
            this.cbWriteMode.Location = new System.Drawing.Point(100, 18);
            this.cbWriteMode.Name = "cbWriteMode";
            this.cbWriteMode.Size = new System.Drawing.Size(160, 19);
            this.cbWriteMode.TabIndex = 1;
            // 
            // lblWriteCheck
            // 
            this.lblWriteCheck.AutoSize = true;
            this.lblWriteCheck.Location = new System.Drawing.Point(6, 47);
            this.lblWriteCheck.Name = "lblWriteCheck";
            this.lblWriteCheck.Size = new System.Drawing.Size(90, 12);
            this.lblWriteCheck.TabIndex = 2;
            this.lblWriteCheck.Text = "パリティ";
            // 
            // cbWriteCheck
            // 
            this.cbWriteCheck.FormattingEnabled = true;
            this.cbWriteCheck.Location = new System.Drawing.Point(100, 44);
            this.cbWriteCheck.Name = "cbWriteCheck";
            this.cbWriteCheck.Size = new System.Drawing.Size(160, 19);
            this.cbWriteCheck.TabIndex = 3;
            // 
            // lblWriteTrack
            // 
            this.lblWriteTrack.AutoSize = true;
            this.lblWriteTrack.Location = new System.Drawing.Point(6, 73);
            this.lblWriteTrack.Name = "lblWriteTrack";
            this.lblWriteTrack.Size = new System.Drawing.Size(90, 12);
            this.lblWriteTrack.TabIndex = 4;
            this.lblWriteTrack.Text = "トラック";
            // 
            // cbWriteTrack
            // 
            this.cbWriteTrack.FormattingEnabled = true;
            this.cbWriteTrack.Location = new System.Drawing.Point(100, 70);
            this.cbWriteTrack.Name = "cbWriteTrack";
            this.cbWriteTrack.Size = new System.Drawing.Size(160, 19);
            this.cbWriteTrack.TabIndex = 5;
            // 
            // lblWriteData
            // 
            this.lblWriteData.AutoSize = true;
            this.lblWriteData.Location = new System.Drawing.Point(6, 99);
            this.lblWriteData.Name = "lblWriteData";
            this.lblWriteData.Size = new System.Drawing.Size(90, 12);
            this.lblWriteData.TabIndex = 6;
            this.lblWriteData.Text = "磁気データ";
            // 
            // edWriteData
            // 
            this.edWriteData.Location = new System.Drawing.Point(100, 96);
            this.edWriteData.Name = "edWriteData";
            this.edWriteData.Size = new System.Drawing.Size(160, 19);
            this.edWriteData.TabIndex = 7;
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(6, 122);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(258, 23);
            this.btnWrite.TabIndex = 8;
            this.btnWrite.Text = "ライト";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // grpISOWrite
            // 
            this.grpISOWrite.Controls.Add(this.lblISOWriteTrack);
            this.grpISOWrite.Controls.Add(this.cbISOWriteTrack);
            this.grpISOWrite.Controls.Add(this.lblISOWriteData1);
            this.grpISOWrite.Controls.Add(this.edISOWriteData1);
            this.grpISOWrite.Controls.Add(this.lblISOWriteData2);
            this.grpISOWrite.Controls.Add(this.edISOWriteData2);
            this.grpISOWrite.Controls.Add(this.lblISOWriteData3);
            this.grpISOWrite.Controls.Add(this.edISOWriteData3);
            this.grpISOWrite.Controls.Add(this.btnISOWrite);
            this.grpISOWrite.Location = new System.Drawing.Point(288, 173);
            this.grpISOWrite.Name = "grpISOWrite";
            this.grpISOWrite.Size = new System.Drawing.Size(270, 155);
            this.grpISOWrite.TabIndex = 5;
            this.grpISOWrite.TabStop = false;
            this.grpISOWrite.Text = "ＩＳＯライト";
            // 
            // lblISOWriteTrack
            // 
            this.lblISOWriteTrack.AutoSize = true;
            this.lblISOWriteTrack.Location = new System.Drawing.Point(6, 21);
            this.lblISOWriteTrack.Name = "lblISOWriteTrack";
            this.lblISOWriteTrack.Size = new System.Drawing.Size(90, 12);
            this.lblISOWriteTrack.TabIndex = 0;
            this.lblISOWriteTrack.Text = "トラック";
            // 
            // cbISOWriteTrack
            // 
            this.cbISOWriteTrack.FormattingEnabled = true;
            this.cbISOWriteTrack.Location = new System.Drawing.Point(100, 18);
            this.cbISOWriteTrack.Name = "cbISOWriteTrack";
            this.cbISOWriteTrack.Size = new System.Drawing.Size(160, 19);
            this.cbISOWriteTrack.TabIndex = 1;
            // 
            // lblISOWriteData1
            // 
            this.lblISOWriteData1.AutoSize = true;
            this.lblISOWriteData1.Location = new System.Drawing.Point(6, 47);
            this.lblISOWriteData1.Name = "lblISOWriteData1";
            this.lblISOWriteData1.Size = new System.Drawing.Size(90, 12);
            this.lblISOWriteData1.TabIndex = 2;
            this.lblISOWriteData1.Text = "トラック1";
            // 
            // edISOWriteData1
            // 
            this.edISOWriteData1.Location = new System.Drawing.Point(100, 44);
            this.edISOWriteData1.Name = "edISOWriteData1";
            this.edISOWriteData1.Size = new System.Drawing.Size(160, 19);
            this.edISOWriteData1.TabIndex = 3;
            // 
            // lblISOWriteData2
            // 
            this.lblISOWriteData2.AutoSize = true;
            this.lblISOWriteData2.Location = new System.Drawing.Point(6, 73);
            this.lblISOWriteData2.Name = "lblISOWriteData2";
            this.lblISOWriteData2.Size = new System.Drawing.Size(90, 12);
            this.lblISOWriteData2.TabIndex = 4;
            this.lblISOWriteData2.Text = "トラック2";
            // 
            // edISOWriteData2
            // 
            this.edISOWriteData2.Location = new System.Drawing.Point(100, 70);
            this.edISOWriteData2.Name = "edISOWriteData2";
            this.edISOWriteData2.Size = new System.Drawing.Size(160, 19);
            this.edISOWriteData2.TabIndex = 5;
            // 
            // lblISOWriteData3
            // 
            this.lblISOWriteData3.AutoSize = true;
            this.lblISOWriteData3.Location = new System.Drawing.Point(6, 99);
            this.lblISOWriteData3.Name = "lblISOWriteData3";
            this.lblISOWriteData3.Size = new System.Drawing.Size(90, 12);
            this.lblISOWriteData3.TabIndex = 6;
            this.lblISOWriteData3.Text = "トラック3";
            // 
            // edISOWriteData3
            // 
            this.edISOWriteData3.Location = new System.Drawing.Point(100, 96);
            this.edISOWriteData3.Name = "edISOWriteData3";
            this.edISOWriteData3.Size = new System.Drawing.Size(160, 19);
            this.edISOWriteData3.TabIndex = 7;
            // 
            // btnISOWrite
            // 
            this.btnISOWrite.Location = new System.Drawing.Point(6, 122);
            this.btnISOWrite.Name = "btnISOWrite";
            this.btnISOWrite.Size = new System.Drawing.Size(258, 23);
            this.btnISOWrite.TabIndex = 8;
            this.btnISOWrite.Text = "ＩＳＯライト";
            this.btnISOWrite.UseVisualStyleBackColor = true;
            this.btnISOWrite.Click += new System.EventHandler(this.btnISOWrite_Click);
            // 
            // grpRegisterGaiji
            // 
            this.grpRegisterGaiji.Controls.Add(this.lblRegisterGaijiNumber);
            this.grpRegisterGaiji.Controls.Add(this.nuRegisterGaijiNumber);
            this.grpRegisterGaiji.Controls.Add(this.lblRegisterGaijiSize);
            this.grpRegisterGaiji.Controls.Add(this.cbRegisterGaijiSize);
            this.grpRegisterGaiji.Controls.Add(this.lblRegisterGaijiFile);
            this.grpRegisterGaiji.Controls.Add(this.edRegisterGaijiFile);
            this.grpRegisterGaiji.Controls.Add(this.btnRegisterGaijiFile);
            this.grpRegisterGaiji.Controls.Add(this.btnRegisterGaiji);
            this.grpRegisterGaiji.Location = new System.Drawing.Point(288, 334);
            this.grpRegisterGaiji.Name = "grpRegisterGaiji";
            this.grpRegisterGaiji.Size = new System.Drawing.Size(270, 129);
            this.grpRegisterGaiji.TabIndex = 6;
            this.grpRegisterGaiji.TabStop = false;
            this.grpRegisterGaiji.Text = "外字登録";
            // 
            // lblRegisterGaijiNumber
            // 
            this.lblRegisterGaijiNumber.AutoSize = true;
            this.lblRegisterGaijiNumber.Location = new System.Drawing.Point(6, 21);
            this.lblRegisterGaijiNumber.Name = "lblRegisterGaijiNumber";
            this.lblRegisterGaijiNumber.Size = new System.Drawing.Size(90, 12);
            this.lblRegisterGaijiNumber.TabIndex = 0;
            this.lblRegisterGaijiNumber.Text = "外字No";
            // 
            // nuRegisterGaijiNumber
            // 
            this.nuRegisterGaijiNumber.Location = new System.Drawing.Point(100, 18);
            this.nuRegisterGaijiNumber.Name = "nuRegisterGaijiNumber";
            this.nuRegisterGaijiNumber.Size = new System.Drawing.Size(160, 19);
            this.nuRegisterGaijiNumber.TabIndex = 1;
            // 
            // lblRegisterGaijiSize
            // 
            this.lblRegisterGaijiSize.AutoSize = true;
            this.lblRegisterGaijiSize.Location = new System.Drawing.Point(6, 47);
            this.lblRegisterGaijiSize.Name = "lblRegisterGaijiSize";
            this.lblRegisterGaijiSize.Size = new System.Drawing.Size(90, 12);
            this.lblRegisterGaijiSize.TabIndex = 2;
            this.lblRegisterGaijiSize.Text = "外字サイズ";
            // 
            // cbRegisterGaijiSize
            // 
            this.cbRegisterGaijiSize.FormattingEnabled = true;
            this.cbRegisterGaijiSize.Location = new System.Drawing.Point(100, 44);
            this.cbRegisterGaijiSize.Name = "cbRegisterGaijiSize";
            this.cbRegisterGaijiSize.Size = new System.Drawing.Size(160, 19);
            this.cbRegisterGaijiSize.TabIndex = 3;
            // 
            // lblRegisterGaijiFile
            // 
            this.lblRegisterGaijiFile.AutoSize = true;
            this.lblRegisterGaijiFile.Location = new System.Drawing.Point(6, 73);
            this.lblRegisterGaijiFile.Name = "lblRegisterGaijiFile";
            this.lblRegisterGaijiFile.Size = new System.Drawing.Size(90, 12);
            this.lblRegisterGaijiFile.TabIndex = 4;
            this.lblRegisterGaijiFile.Text = "ビットマップ";
            // 
            // edRegisterGaijiFile
            // 
            this.edRegisterGaijiFile.Location = new System.Drawing.Point(100, 70);
            this.edRegisterGaijiFile.Name = "edRegisterGaijiFile";
            this.edRegisterGaijiFile.Size = new System.Drawing.Size(130, 19);
            this.edRegisterGaijiFile.TabIndex = 5;
            // 
            // btnRegisterGaijiFile
            // 
            this.btnRegisterGaijiFile.Location = new System.Drawing.Point(234, 69);
            this.btnRegisterGaijiFile.Name = "btnRegisterGaijiFile";
            this.btnRegisterGaijiFile.Size = new System.Drawing.Size(26, 21);
            this.btnRegisterGaijiFile.TabIndex = 6;
            this.btnRegisterGaijiFile.Text = "...";
            this.btnRegisterGaijiFile.UseVisualStyleBackColor = true;
            this.btnRegisterGaijiFile.Click += new System.EventHandler(this.btnRegisterGaijiFile_Click);
            // 
            // btnRegisterGaiji
            // 
            this.btnRegisterGaiji.Location = new System.Drawing.Point(6, 96);
            this.btnRegisterGaiji.Name = "btnRegisterGaiji";
            this.btnRegisterGaiji.Size = new System.Drawing.Size(258, 23);
            this.btnRegisterGaiji.TabIndex = 7;
            this.btnRegisterGaiji.Text = "外字登録";
            this.btnRegisterGaiji.UseVisualStyleBackColor = true;
            this.btnRegisterGaiji.Click += new System.EventHandler(this.btnRegisterGaiji_Click);
            // 
            // grpRegisterImage
            // 
            this.grpRegisterImage.Controls.Add(this.lblRegisterImageAddress);
            this.grpRegisterImage.Controls.Add(this.nuRegisterImageAddress);
            this.grpRegisterImage.Controls.Add(this.lblRegisterImageFile);
            this.grpRegisterImage.Controls.Add(this.edRegisterImageFile);
            this.grpRegisterImage.Controls.Add(this.btnRegisterImageFile);
            this.grpRegisterImage.Controls.Add(this.btnRegisterImage);
            this.grpRegisterImage.Location = new System.Drawing.Point(288, 469);
            this.grpRegisterImage.Name = "grpRegisterImage";
            this.grpRegisterImage.Size = new System.Drawing.Size(270, 103);
            this.grpRegisterImage.TabIndex = 7;
            this.grpRegisterImage.TabStop = false;
            this.grpRegisterImage.Text = "イメージファイルの登録";
            // 
            // lblRegisterImageAddress
            // 
            this.lblRegisterImageAddress.AutoSize = true;
            this.lblRegisterImageAddress.Location = new System.Drawing.Point(6, 21);
            this.lblRegisterImageAddress.Name = "lblRegisterImageAddress";
            this.lblRegisterImageAddress.Size = new System.Drawing.Size(90, 12);
            this.lblRegisterImageAddress.TabIndex = 0;
            this.lblRegisterImageAddress.Text = "アドレス";
            // 
            // nuRegisterImageAddress
            // 
            this.nuRegisterImageAddress.Location = new System.Drawing.Point(100, 18);
            this.nuRegisterImageAddress.Name = "nuRegisterImageAddress";
            this.nuRegisterImageAddress.Size = new System.Drawing.Size(160, 19);
            this.nuRegisterImageAddress.TabIndex = 1;
            // 
            // lblRegisterImageFile
            // 
            this.lblRegisterImageFile.AutoSize = true;
            this.lblRegisterImageFile.Location = new System.Drawing.Point(6, 47);
            this.lblRegisterImageFile.Name = "lblRegisterImageFile";
            this.lblRegisterImageFile.Size = new System.Drawing.Size(90, 12);
            this.lblRegisterImageFile.TabIndex = 2;
            this.lblRegisterImageFile.Text = "ビットマップ";
            // 
            // edRegisterImageFile
            // 
            this.edRegisterImageFile.Location = new System.Drawing.Point(100, 44);
            this.edRegisterImageFile.Name = "edRegisterImageFile";
            this.edRegisterImageFile.Size = new System.Drawing.Size(130, 19);
            this.edRegisterImageFile.TabIndex = 3;
            // 
            // btnRegisterImageFile
            // 
            this.btnRegisterImageFile.Location = new System.Drawing.Point(234, 43);
            this.btnRegisterImageFile.Name = "btnRegisterImageFile";
            this.btnRegisterImageFile.Size = new System.Drawing.Size(26, 21);
            this.btnRegisterImageFile.TabIndex = 4;
            this.btnRegisterImageFile.Text = "...";
            this.btnRegisterImageFile.UseVisualStyleBackColor = true;
            this.btnRegisterImageFile.Click += new System.EventHandler(this.btnRegisterImageFile_Click);
            // 
            // btnRegisterImage
            // 
            this.btnRegisterImage.Location = new System.Drawing.Point(6, 70);
            this.btnRegisterImage.Name = "btnRegisterImage";
            this.btnRegisterImage.Size = new System.Drawing.Size(258, 23);
            this.btnRegisterImage.TabIndex = 5;
            this.btnRegisterImage.Text = "イメージ登録";
            this.btnRegisterImage.UseVisualStyleBackColor = true;
            this.btnRegisterImage.Click += new System.EventHandler(this.btnRegisterImage_Click);
            // 
            // grpPrintSetting
            // 
            this.grpPrintSetting.Controls.Add(this.lblPrintSettingCard);
            this.grpPrintSetting.Controls.Add(this.cbPrintSettingCard);
            this.grpPrintSetting.Controls.Add(this.lblPrintSettingMode);
            this.grpPrintSetting.Controls.Add(this.cbPrintSettingMode);
            this.grpPrintSetting.Controls.Add(this.lblPrintSettingAlign);
            this.grpPrintSetting.Controls.Add(this.cbPrintSettingAlign);
            this.grpPrintSetting.Controls.Add(this.lblPrintSettingFont);
            this.grpPrintSetting.Controls.Add(this.cbPrintSettingFont);
            this.grpPrintSetting.Controls.Add(this.btnPrintSetting);
            this.grpPrintSetting.Location = new System.Drawing.Point(564, 12);
            this.grpPrintSetting.Name = "grpPrintSetting";
            this.grpPrintSetting.Size = new System.Drawing.Size(270, 155);
            this.grpPrintSetting.TabIndex = 8;
            this.grpPrintSetting.TabStop = false;
            this.grpPrintSetting.Text = "設定情報の印字";
            // 
            // lblPrintSettingCard
            // 
            this.lblPrintSettingCard.AutoSize = true;
            this.lblPrintSettingCard.Location = new System.Drawing.Point(6, 21);
            this.lblPrintSettingCard.Name = "lblPrintSettingCard";
            this.lblPrintSettingCard.Size = new System.Drawing.Size(90, 12);
            this.lblPrintSettingCard.TabIndex = 0;
            this.lblPrintSettingCard.Text = "カード種類";
            // 
            // cbPrintSettingCard
            // 
            this.cbPrintSettingCard.FormattingEnabled = true;
            this.cbPrintSettingCard.Location = new System.Drawing.Point(100, 18);
            this.cbPrintSettingCard.Name = "cbPrintSettingCard";
            this.cbPrintSettingCard.Size = new System.Drawing.Size(160, 19);
            this.cbPrintSettingCard.TabIndex = 1;
            // 
            // lblPrintSettingMode
            // 
            this.lblPrintSettingMode.AutoSize = true;
            this.lblPrintSettingMode.Location = new System.Drawing.Point(6, 47);
            this.lblPrintSettingMode.Name = "lblPrintSettingMode";
            this.lblPrintSettingMode.Size = new System.Drawing.Size(90, 12);
            this.lblPrintSettingMode.TabIndex = 2;
            this.lblPrintSettingMode.Text = "印字方法";
            // 
            // cbPrintSettingMode
            // 
            this.cbPrintSettingMode.FormattingEnabled = true;
            this.cbPrintSettingMode.Location = new System.Drawing.Point(100, 44);
            this.cbPrintSettingMode.Name = "cbPrintSettingMode";
            this.cbPrintSettingMode.Size = new System.Drawing.Size(160, 19);
            this.cbPrintSettingMode.TabIndex = 3;
            // 
            // lblPrintSettingAlign
            // 
            this.lblPrintSettingAlign.AutoSize = true;
            this.lblPrintSettingAlign.Location = new System.Drawing.Point(6, 73);
            this.lblPrintSettingAlign.Name = "lblPrintSettingAlign";
            this.lblPrintSettingAlign.Size = new System.Drawing.Size(90, 12);
            this.lblPrintSettingAlign.TabIndex = 4;
            this.lblPrintSettingAlign.Text = "印字座標";
            // 
            // cbPrintSettingAlign
            // 
            this.cbPrintSettingAlign.FormattingEnabled = true;
            this.cbPrintSettingAlign.Location = new System.Drawing.Point(100, 70);
            this.cbPrintSettingAlign.Name = "cbPrintSettingAlign";
            this.cbPrintSettingAlign.Size = new System.Drawing.Size(160, 19);
            this.cbPrintSettingAlign.TabIndex = 5;
            // 
            // lblPrintSettingFont
            // 
            this.lblPrintSettingFont.AutoSize = true;
            this.lblPrintSettingFont.Location = new System.Drawing.Point(6, 99);
            this.lblPrintSettingFont.Name = "lblPrintSettingFont";
            this.lblPrintSettingFont.Size = new System.Drawing.Size(90, 12);
            this.lblPrintSettingFont.TabIndex = 6;
            this.lblPrintSettingFont.Text = "フォント";
            // 
            // cbPrintSettingFont
            // 
            this.cbPrintSettingFont.FormattingEnabled = true;
            this.cbPrintSettingFont.Location = new System.Drawing.Point(100, 96);
            this.cbPrintSettingFont.Name = "cbPrintSettingFont";
            this.cbPrintSettingFont.Size = new System.Drawing.Size(160, 19);
            this.cbPrintSettingFont.TabIndex = 7;
            // 
            // btnPrintSetting
            // 
            this.btnPrintSetting.Location = new System.Drawing.Point(6, 122);
            this.btnPrintSetting.Name = "btnPrintSetting";
            this.btnPrintSetting.Size = new System.Drawing.Size(258, 23);
            this.btnPrintSetting.TabIndex = 8;
            this.btnPrintSetting.Text = "印字設定";
            this.btnPrintSetting.UseVisualStyleBackColor = true;
            this.btnPrintSetting.Click += new System.EventHandler(this.btnPrintSetting_Click);
            // 
            // grpPrintImage
            // 
            this.grpPrintImage.Controls.Add(this.lblPrintImageMode);
            this.grpPrintImage.Controls.Add(this.cbPrintImageMode);
            this.grpPrintImage.Controls.Add(this.lblPrintImageClear);
            this.grpPrintImage.Controls.Add(this.cbPrintImageClear);
            this.grpPrintImage.Controls.Add(this.lblPrintImageX);
            this.grpPrintImage.Controls.Add(this.nuPrintImageX);
            this.grpPrintImage.Controls.Add(this.lblPrintImageY);
            this.grpPrintImage.Controls.Add(this.nuPrintImageY);
            this.grpPrintImage.Controls.Add(this.lblPrintImageFile);
            this.grpPrintImage.Controls.Add(this.edPrintImageFile);
            this.grpPrintImage.Controls.Add(this.btnPrintImageFile);
            this.grpPrintImage.Controls.Add(this.btnPrintImage);
            this.grpPrintImage.Controls.Add(this.lblPrintImageAddress);
            this.grpPrintImage.Controls.Add(this.nuPrintImageAddress);
            this.grpPrintImage.Controls.Add(this.lblPrintImageWidth);
            this.grpPrintImage.Controls.Add(this.nuPrintImageWidth);
            this.grpPrintImage.Controls.Add(this.lblPrintImageHeight);
            this.grpPrintImage.Controls.Add(this.nuPrintImageHeight);
            this.grpPrintImage.Controls.Add(this.btnPrintImageAddress);
            this.grpPrintImage.Location = new System.Drawing.Point(564, 173);
            this.grpPrintImage.Name = "grpPrintImage";
            this.grpPrintImage.Size = new System.Drawing.Size(270, 288);
            this.grpPrintImage.TabIndex = 9;
            this.grpPrintImage.TabStop = false;
            this.grpPrintImage.Text = "イメージの印字";
            // 
            // lblPrintImageMode
            // 
            this.lblPrintImageMode.AutoSize = true;
            this.lblPrintImageMode.Location = new System.Drawing.Point(6, 21);
            this.lblPrintImageMode.Name = "lblPrintImageMode";
            this.lblPrintImageMode.Size = new System.Drawing.Size(90, 12);
            this.lblPrintImageMode.TabIndex = 0;
            this.lblPrintImageMode.Text = "実行モード";
            // 
            // cbPrintImageMode
            // 
            this.cbPrintImageMode.FormattingEnabled = true;
            this.cbPrintImageMode.Location = new System.Drawing.Point(100, 18);
            this.cbPrintImageMode.Name = "cbPrintImageMode";
            this.cbPrintImageMode.Size = new System.Drawing.Size(160, 19);
            this.cbPrintImageMode.TabIndex = 1;
            // 
            // lblPrintImageClear
            // 
            this.lblPrintImageClear.AutoSize = true;
            this.lblPrintImageClear.Location = new System.Drawing.Point(6, 47);
            this.lblPrintImageClear.Name = "lblPrintImageClear";
            this.lblPrintImageClear.Size = new System.Drawing.Size(90, 12);
            this.lblPrintImageClear.TabIndex = 2;
            this.lblPrintImageClear.Text = "バッファクリア";
            // 
            // cbPrintImageClear
            // 
            this.cbPrintImageClear.FormattingEnabled = true;
            this.cbPrintImageClear.Location = new System.Drawing.Point(100, 44);
            this.cbPrintImageClear.Name = "cbPrintImageClear";
            this.cbPrintImageClear.Size = new System.Drawing.Size(160, 19);
            this.cbPrintImageClear.TabIndex = 3;
            // 
            // lblPrintImageX
            // 
            this.lblPrintImageX.AutoSize = true;
            this.lblPrintImageX.Location = new System.Drawing.Point(6, 73);
            this.lblPrintImageX.Name = "lblPrintImageX";
            this.lblPrintImageX.Size = new System.Drawing.Size(90, 12);
            this.lblPrintImageX.TabIndex = 4;
            this.lblPrintImageX.Text = "Ｘ座標";
            // 
            // nuPrintImageX
            // 
            this.nuPrintImageX.Location = new System.Drawing.Point(100, 70);
            this.nuPrintImageX.Name = "nuPrintImageX";
            this.nuPrintImageX.Size = new System.Drawing.Size(160, 19);
            this.nuPrintImageX.TabIndex = 5;
            // 
            // lblPrintImageY
            // 
            this.lblPrintImageY.AutoSize = true;
            this.lblPrintImageY.Location = new System.Drawing.Point(6, 99);
            this.lblPrintImageY.Name = "lblPrintImageY";
            this.lblPrintImageY.Size = new System.Drawing.Size(90, 12);
            this.lblPrintImageY.TabIndex = 6;
            this.lblPrintImageY.Text = "Ｙ座標";
            // 
            // nuPrintImageY
            // 
            this.nuPrintImageY.Location = new System.Drawing.Point(100, 96);
            this.nuPrintImageY.Name = "nuPrintImageY";
            this.nuPrintImageY.Size = new System.Drawing.Size(160, 19);
            this.nuPrintImageY.TabIndex = 7;
            // 
            // lblPrintImageFile
            // 
            this.lblPrintImageFile.AutoSize = true;
            this.lblPrintImageFile.Location = new System.Drawing.Point(6, 125);
            this.lblPrintImageFile.Name = "lblPrintImageFile";
            this.lblPrintImageFile.Size = new System.Drawing.Size(90, 12);
            this.lblPrintImageFile.TabIndex = 8;
            this.lblPrintImageFile.Text = "ビットマップ";
            // 
            // edPrintImageFile
            // 
            this.edPrintImageFile.Location = new System.Drawing.Point(100, 122);
            this.edPrintImageFile.Name = "edPrintImageFile";
            this.edPrintImageFile.Size = new System.Drawing.Size(130, 19);
            this.edPrintImageFile.TabIndex = 9;
            // 
            // btnPrintImageFile
            // 
            this.btnPrintImageFile.Location = new System.Drawing.Point(234, 121);
            this.btnPrintImageFile.Name = "btnPrintImageFile";
            this.btnPrintImageFile.Size = new System.Drawing.Size(26, 21);
            this.btnPrintImageFile.TabIndex = 10;
            this.btnPrintImageFile.Text = "...";
            this.btnPrintImageFile.UseVisualStyleBackColor = true;
            this.btnPrintImageFile.Click += new System.EventHandler(this.btnPrintImageFile_Click);
            // 
            // btnPrintImage
            // 
            this.btnPrintImage.Location = new System.Drawing.Point(6, 148);
            this.btnPrintImage.Name = "btnPrintImage";
            this.btnPrintImage.Size = new System.Drawing.Size(258, 23);
            this.btnPrintImage.TabIndex = 11;
            this.btnPrintImage.Text = "ファイルを印字";
            this.btnPrintImage.UseVisualStyleBackColor = true;
            this.btnPrintImage.Click += new System.EventHandler(this.btnPrintImage_Click);
            // 
            // lblPrintImageAddress
            // 
            this.lblPrintImageAddress.AutoSize = true;
            this.lblPrintImageAddress.Location = new System.Drawing.Point(6, 180);
            this.lblPrintImageAddress.Name = "lblPrintImageAddress";
            this.lblPrintImageAddress.Size = new System.Drawing.Size(90, 12);
            this.lblPrintImageAddress.TabIndex = 12;
            this.lblPrintImageAddress.Text = "アドレス";
            // 
            // nuPrintImageAddress
            // 
            this.nuPrintImageAddress.Location = new System.Drawing.Point(100, 177);
            this.nuPrintImageAddress.Name = "nuPrintImageAddress";
            this.nuPrintImageAddress.Size = new System.Drawing.Size(160, 19);
            this.nuPrintImageAddress.TabIndex = 13;
            // 
            // lblPrintImageWidth
            // 
            this.lblPrintImageWidth.AutoSize = true;
            this.lblPrintImageWidth.Location = new System.Drawing.Point(6, 206);
            this.lblPrintImageWidth.Name = "lblPrintImageWidth";
            this.lblPrintImageWidth.Size = new System.Drawing.Size(90, 12);
            this.lblPrintImageWidth.TabIndex = 14;
            this.lblPrintImageWidth.Text = "幅";
            // 
            // nuPrintImageWidth
            // 
            this.nuPrintImageWidth.Location = new System.Drawing.Point(100, 203);
            this.nuPrintImageWidth.Name = "nuPrintImageWidth";
            this.nuPrintImageWidth.Size = new System.Drawing.Size(160, 19);
            this.nuPrintImageWidth.TabIndex = 15;
            // 
            // lblPrintImageHeight
            // 
            this.lblPrintImageHeight.AutoSize = true;
            this.lblPrintImageHeight.Location = new System.Drawing.Point(6, 232);
            this.lblPrintImageHeight.Name = "lblPrintImageHeight";
            this.lblPrintImageHeight.Size = new System.Drawing.Size(90, 12);
            this.lblPrintImageHeight.TabIndex = 16;
            this.lblPrintImageHeight.Text = "高さ";
            // 
            // nuPrintImageHeight
            // 
            this.nuPrintImageHeight.Location = new System.Drawing.Point(100, 229);
            this.nuPrintImageHeight.Name = "nuPrintImageHeight";
            this.nuPrintImageHeight.Size = new System.Drawing.Size(160, 19);
            this.nuPrintImageHeight.TabIndex = 17;
            // 
            // btnPrintImageAddress
            // 
            this.btnPrintImageAddress.Location = new System.Drawing.Point(6, 255);
            this.btnPrintImageAddress.Name = "btnPrintImageAddress";
            this.btnPrintImageAddress.Size = new System.Drawing.Size(258, 23);
            this.btnPrintImageAddress.TabIndex = 18;
            this.btnPrintImageAddress.Text = "登録イメージを印字";
            this.btnPrintImageAddress.UseVisualStyleBackColor = true;
            this.btnPrintImageAddress.Click += new System.EventHandler(this.btnPrintImageAddress_Click);
            // 
            // grpPrintString
            // 
            this.grpPrintString.Controls.Add(this.lblPrintStringMode);
            this.grpPrintString.Controls.Add(this.cbPrintStringMode);
            this.grpPrintString.Controls.Add(this.lblPrintStringClear);
            this.grpPrintString.Controls.Add(this.cbPrintStringClear);
            this.grpPrintString.Controls.Add(this.lblPrintStringLine);
            this.grpPrintString.Controls.Add(this.nuPrintStringLine);
            this.grpPrintString.Controls.Add(this.lblPrintStringData);
            this.grpPrintString.Controls.Add(this.edPrintStringData);
            this.grpPrintString.Controls.Add(this.btnPrintString);
            this.grpPrintString.Location = new System.Drawing.Point(840, 12);
            this.grpPrintString.Name = "grpPrintString";
            this.grpPrintString.Size = new System.Drawing.Size(270, 155);
            this.grpPrintString.TabIndex = 10;
            this.grpPrintString.TabStop = false;
            this.grpPrintString.Text = "文字列の印字";
            // 
            // lblPrintStringMode
            // 
            this.lblPrintStringMode.AutoSize = true;
            this.lblPrintStringMode.Location = new System.Drawing.Point(6, 21);
            this.lblPrintStringMode.Name = "lblPrintStringMode";
            this.lblPrintStringMode.Size = new System.Drawing.Size(90, 12);
            this.lblPrintStringMode.TabIndex = 0;
            this.lblPrintStringMode.Text = "実行モード";
            // 
            // cbPrintStringMode
            // 
            this.cbPrintStringMode.FormattingEnabled = true;
            this.cbPrintStringMode.Location = new System.Drawing.Point(100, 18);
            this.cbPrintStringMode.Name = "cbPrintStringMode";
            this.cbPrintStringMode.Size = new System.Drawing.Size(160, 19);
            this.cbPrintStringMode.TabIndex = 1;
            // 
            // lblPrintStringClear
            // 
            this.lblPrintStringClear.AutoSize = true;
            this.lblPrintStringClear.Location = new System.Drawing.Point(6, 47);
            this.lblPrintStringClear.Name = "lblPrintStringClear";
            this.lblPrintStringClear.Size = new System.Drawing.Size(90, 12);
            this.lblPrintStringClear.TabIndex = 2;
            this.lblPrintStringClear.Text = "バッファクリア";
            // 
            // cbPrintStringClear
            // 
            this.cbPrintStringClear.FormattingEnabled = true;
            this.cbPrintStringClear.Location = new System.Drawing.Point(100, 44);
            this.cbPrintStringClear.Name = "cbPrintStringClear";
            this.cbPrintStringClear.Size = new System.Drawing.Size(160, 19);
            this.cbPrintStringClear.TabIndex = 3;
            // 
            // lblPrintStringLine
            // 
            this.lblPrintStringLine.AutoSize = true;
            this.lblPrintStringLine.Location = new System.Drawing.Point(6, 73);
            this.lblPrintStringLine.Name = "lblPrintStringLine";
            this.lblPrintStringLine.Size = new System.Drawing.Size(90, 12);
            this.lblPrintStringLine.TabIndex = 4;
            this.lblPrintStringLine.Text = "展開開始行";
            // 
            // nuPrintStringLine
            // 
            this.nuPrintStringLine.Location = new System.Drawing.Point(100, 70);
            this.nuPrintStringLine.Name = "nuPrintStringLine";
            this.nuPrintStringLine.Size = new System.Drawing.Size(160, 19);
            this.nuPrintStringLine.TabIndex = 5;
            // 
            // lblPrintStringData
            // 
            this.lblPrintStringData.AutoSize = true;
            this.lblPrintStringData.Location = new System.Drawing.Point(6, 99);
            this.lblPrintStringData.Name = "lblPrintStringData";
            this.lblPrintStringData.Size = new System.Drawing.Size(90, 12);
            this.lblPrintStringData.TabIndex = 6;
            this.lblPrintStringData.Text = "文字データ";
            // 
            // edPrintStringData
            // 
            this.edPrintStringData.Location = new System.Drawing.Point(100, 96);
            this.edPrintStringData.Name = "edPrintStringData";
            this.edPrintStringData.Size = new System.Drawing.Size(160, 19);
            this.edPrintStringData.TabIndex = 7;
            // 
            // btnPrintString
            // 
            this.btnPrintString.Location = new System.Drawing.Point(6, 122);
            this.btnPrintString.Name = "btnPrintString";
            this.btnPrintString.Size = new System.Drawing.Size(258, 23);
            this.btnPrintString.TabIndex = 8;
            this.btnPrintString.Text = "文字列印字";
            this.btnPrintString.UseVisualStyleBackColor = true;
            this.btnPrintString.Click += new System.EventHandler(this.btnPrintString_Click);
            // 
            // grpPrintBarcode
            // 
            this.grpPrintBarcode.Controls.Add(this.lblPrintBarcodeMode);
            this.grpPrintBarcode.Controls.Add(this.cbPrintBarcodeMode);
            this.grpPrintBarcode.Controls.Add(this.lblPrintBarcodeClear);
            this.grpPrintBarcode.Controls.Add(this.cbPrintBarcodeClear);
            this.grpPrintBarcode.Controls.Add(this.lblPrintBarcodeKind);
            this.grpPrintBarcode.Controls.Add(this.cbPrintBarcodeKind);
            this.grpPrintBarcode.Controls.Add(this.lblPrintBarcodeTip);
            this.grpPrintBarcode.Controls.Add(this.cbPrintBarcodeTip);
            this.grpPrintBarcode.Controls.Add(this.lblPrintBarcodeWidth);
            this.grpPrintBarcode.Controls.Add(this.cbPrintBarcodeWidth);
            this.grpPrintBarcode.Controls.Add(this.lblPrintBarcodeHeight);
            this.grpPrintBarcode.Controls.Add(this.nuPrintBarcodeHeight);
            this.grpPrintBarcode.Controls.Add(this.lblPrintBarcodeX);
            this.grpPrintBarcode.Controls.Add(this.nuPrintBarcodeX);
            this.grpPrintBarcode.Controls.Add(this.lblPrintBarcodeY);
            this.grpPrintBarcode.Controls.Add(this.nuPrintBarcodeY);
            this.grpPrintBarcode.Controls.Add(this.lblPrintBarcodeData);
            this.grpPrintBarcode.Controls.Add(this.edPrintBarcodeData);
            this.grpPrintBarcode.Controls.Add(this.btnPrintBarcode);
            this.grpPrintBarcode.Location = new System.Drawing.Point(840, 173);
            this.grpPrintBarcode.Name = "grpPrintBarcode";
            this.grpPrintBarcode.Size = new System.Drawing.Size(270, 285);
            this.grpPrintBarcode.TabIndex = 11;
            this.grpPrintBarcode.TabStop = false;
            this.grpPrintBarcode.Text = "バーコードの印字";
            // 
            // lblPrintBarcodeMode
            // 
            this.lblPrintBarcodeMode.AutoSize = true;
            this.lblPrintBarcodeMode.Location = new System.Drawing.Point(6, 21);
            this.lblPrintBarcodeMode.Name = "lblPrintBarcodeMode";
            this.lblPrintBarcodeMode.Size = new System.Drawing.Size(90, 12);
            this.lblPrintBarcodeMode.TabIndex = 0;
            this.lblPrintBarcodeMode.Text = "実行モード";
            // 
            // cbPrintBarcodeMode
            // 
            this.cbPrintBarcodeMode.FormattingEnabled = true;
            this.cbPrintBarcodeMode.Location = new System.Drawing.Point(100, 18);
            this.cbPrintBarcodeMode.Name = "cbPrintBarcodeMode";
            this.cbPrintBarcodeMode.Size = new System.Drawing.Size(160, 19);
            this.cbPrintBarcodeMode.TabIndex = 1;
            // 
            // lblPrintBarcodeClear
            // 
            this.lblPrintBarcodeClear.AutoSize = true;
            this.lblPrintBarcodeClear.Location = new System.Drawing.Point(6, 47);
            this.lblPrintBarcodeClear.Name = "lblPrintBarcodeClear";
            this.lblPrintBarcodeClear.Size = new System.Drawing.Size(90, 12);
            this.lblPrintBarcodeClear.TabIndex = 2;
            this.lblPrintBarcodeClear.Text = "バッファクリア";
            // 
            // cbPrintBarcodeClear
            // 
            this.cbPrintBarcodeClear.FormattingEnabled = true;
            this.cbPrintBarcodeClear.Location = new System.Drawing.Point(100, 44);
            this.cbPrintBarcodeClear.Name = "cbPrintBarcodeClear";
            this.cbPrintBarcodeClear.Size = new System.Drawing.Size(160, 19);
            this.cbPrintBarcodeClear.TabIndex = 3;
            // 
            // lblPrintBarcodeKind
            // 
            this.lblPrintBarcodeKind.AutoSize = true;
            this.lblPrintBarcodeKind.Location = new System.Drawing.Point(6, 73);
            this.lblPrintBarcodeKind.Name = "lblPrintBarcodeKind";
            this.lblPrintBarcodeKind.Size = new System.Drawing.Size(90, 12);
            this.lblPrintBarcodeKind.TabIndex = 4;
            this.lblPrintBarcodeKind.Text = "種類";
            // 
            // cbPrintBarcodeKind
            // 
            this.cbPrintBarcodeKind.FormattingEnabled = true;
            this.cbPrintBarcodeKind.Location = new System.Drawing.Point(100, 70);
            this.cbPrintBarcodeKind.Name = "cbPrintBarcodeKind";
            this.cbPrintBarcodeKind.Size = new System.Drawing.Size(160, 19);
            this.cbPrintBarcodeKind.TabIndex = 5;
            // 
            // lblPrintBarcodeTip
            // 
            this.lblPrintBarcodeTip.AutoSize = true;
            this.lblPrintBarcodeTip.Location = new System.Drawing.Point(6, 99);
            this.lblPrintBarcodeTip.Name = "lblPrintBarcodeTip";
            this.lblPrintBarcodeTip.Size = new System.Drawing.Size(90, 12);
            this.lblPrintBarcodeTip.TabIndex = 6;
            this.lblPrintBarcodeTip.Text = "解説文字";
            // 
            // cbPrintBarcodeTip
            // 
            this.cbPrintBarcodeTip.FormattingEnabled = true;
            this.cbPrintBarcodeTip.Location = new System.Drawing.Point(100, 96);
            this.cbPrintBarcodeTip.Name = "cbPrintBarcodeTip";
            this.cbPrintBarcodeTip.Size = new System.Drawing.Size(160, 19);
            this.cbPrintBarcodeTip.TabIndex = 7;
            // 
            // lblPrintBarcodeWidth
            // 
            this.lblPrintBarcodeWidth.AutoSize = true;
            this.lblPrintBarcodeWidth.Location = new System.Drawing.Point(6, 125);
            this.lblPrintBarcodeWidth.Name = "lblPrintBarcodeWidth";
            this.lblPrintBarcodeWidth.Size = new System.Drawing.Size(90, 12);
            this.lblPrintBarcodeWidth.TabIndex = 8;
            this.lblPrintBarcodeWidth.Text = "バーの幅";
            // 
            // cbPrintBarcodeWidth
            // 
            this.cbPrintBarcodeWidth.FormattingEnabled = true;
            this.cbPrintBarcodeWidth.Location = new System.Drawing.Point(100, 122);
            this.cbPrintBarcodeWidth.Name = "cbPrintBarcodeWidth";
            this.cbPrintBarcodeWidth.Size = new System.Drawing.Size(160, 19);
            this.cbPrintBarcodeWidth.TabIndex = 9;
            // 
            // lblPrintBarcodeHeight
            // 
            this.lblPrintBarcodeHeight.AutoSize = true;
            this.lblPrintBarcodeHeight.Location = new System.Drawing.Point(6, 151);
            this.lblPrintBarcodeHeight.Name = "lblPrintBarcodeHeight";
            this.lblPrintBarcodeHeight.Size = new System.Drawing.Size(90, 12);
            this.lblPrintBarcodeHeight.TabIndex = 10;
            this.lblPrintBarcodeHeight.Text = "高さ";
            // 
            // nuPrintBarcodeHeight
            // 
            this.nuPrintBarcodeHeight.Location = new System.Drawing.Point(100, 148);
            this.nuPrintBarcodeHeight.Name = "nuPrintBarcodeHeight";
            this.nuPrintBarcodeHeight.Size = new System.Drawing.Size(160, 19);
            this.nuPrintBarcodeHeight.TabIndex = 11;
            // 
            // lblPrintBarcodeX
            // 
            this.lblPrintBarcodeX.AutoSize = true;
            this.lblPrintBarcodeX.Location = new System.Drawing.Point(6, 177);
            this.lblPrintBarcodeX.Name = "lblPrintBarcodeX";
            this.lblPrintBarcodeX.Size = new System.Drawing.Size(90, 12);
            this.lblPrintBarcodeX.TabIndex = 12;
            this.lblPrintBarcodeX.Text = "Ｘ座標";
            // 
            // nuPrintBarcodeX
            // 
            this.nuPrintBarcodeX.Location = new System.Drawing.Point(100, 174);
            this.nuPrintBarcodeX.Name = "nuPrintBarcodeX";
            this.nuPrintBarcodeX.Size = new System.Drawing.Size(160, 19);
            this.nuPrintBarcodeX.TabIndex = 13;
            // 
            // lblPrintBarcodeY
            // 
            this.lblPrintBarcodeY.AutoSize = true;
            this.lblPrintBarcodeY.Location = new System.Drawing.Point(6, 203);
            this.lblPrintBarcodeY.Name = "lblPrintBarcodeY";
            this.lblPrintBarcodeY.Size = new System.Drawing.Size(90, 12);
            this.lblPrintBarcodeY.TabIndex = 14;
            this.lblPrintBarcodeY.Text = "Ｙ座標";
            // 
            // nuPrintBarcodeY
            // 
            this.nuPrintBarcodeY.Location = new System.Drawing.Point(100, 200);
            this.nuPrintBarcodeY.Name = "nuPrintBarcodeY";
            this.nuPrintBarcodeY.Size = new System.Drawing.Size(160, 19);
            this.nuPrintBarcodeY.TabIndex = 15;
            // 
            // lblPrintBarcodeData
            // 
            this.lblPrintBarcodeData.AutoSize = true;
            this.lblPrintBarcodeData.Location = new System.Drawing.Point(6, 229);
            this.lblPrintBarcodeData.Name = "lblPrintBarcodeData";
            this.lblPrintBarcodeData.Size = new System.Drawing.Size(90, 12);
            this.lblPrintBarcodeData.TabIndex = 16;
            this.lblPrintBarcodeData.Text = "データ";
            // 
            // edPrintBarcodeData
            // 
            this.edPrintBarcodeData.Location = new System.Drawing.Point(100, 226);
            this.edPrintBarcodeData.Name = "edPrintBarcodeData";
            this.edPrintBarcodeData.Size = new System.Drawing.Size(160, 19);
            this.edPrintBarcodeData.TabIndex = 17;
            // 
            // btnPrintBarcode
            // 
            this.btnPrintBarcode.Location = new System.Drawing.Point(6, 252);
            this.btnPrintBarcode.Name = "btnPrintBarcode";
            this.btnPrintBarcode.Size = new System.Drawing.Size(258, 23);
            this.btnPrintBarcode.TabIndex = 18;
            this.btnPrintBarcode.Text = "バーコード印字";
            this.btnPrintBarcode.UseVisualStyleBackColor = true;
            this.btnPrintBarcode.Click += new System.EventHandler(this.btnPrintBarcode_Click);
            // 
            // edLog
            // 
            this.edLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edLog.Location = new System.Drawing.Point(12, 578);
            this.edLog.Multiline = true;
            this.edLog.Name = "edLog";
            this.edLog.ReadOnly = true;
            this.edLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.edLog.Size = new System.Drawing.Size(1098, 200);
            this.edLog.TabIndex = 12;
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "ビットマップ|*.bmp;*.png;*.gif|すべてのファイル|*.*";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1122, 790);
            this.Controls.Add(this.grpCommPort);
            this.Controls.Add(this.grpInitialize);
            this.Controls.Add(this.grpRead);
            this.Controls.Add(this.grpCommands);
            this.Controls.Add(this.grpWrite);
            this.Controls.Add(this.grpISOWrite);
            this.Controls.Add(this.grpRegisterGaiji);
            this.Controls.Add(this.grpRegisterImage);
            this.Controls.Add(this.grpPrintSetting);
            this.Controls.Add(this.grpPrintImage);
            this.Controls.Add(this.grpPrintString);
            this.Controls.Add(this.grpPrintBarcode);
            this.Controls.Add(this.edLog);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "SampleRWControlCS";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.grpCommPort.ResumeLayout(false);
            this.grpCommPort.PerformLayout();
            this.grpInitialize.ResumeLayout(false);
            this.grpInitialize.PerformLayout();
            this.grpRead.ResumeLayout(false);
            this.grpRead.PerformLayout();
            this.grpCommands.ResumeLayout(false);
            this.grpCommands.PerformLayout();
            this.grpWrite.ResumeLayout(false);
            this.grpWrite.PerformLayout();
            this.grpISOWrite.ResumeLayout(false);
            this.grpISOWrite.PerformLayout();
            this.grpRegisterGaiji.ResumeLayout(false);
            this.grpRegisterGaiji.PerformLayout();
            this.grpRegisterImage.ResumeLayout(false);
            this.grpRegisterImage.PerformLayout();
            this.grpPrintSetting.ResumeLayout(false);
            this.grpPrintSetting.PerformLayout();
            this.grpPrintImage.ResumeLayout(false);
            this.grpPrintImage.PerformLayout();
            this.grpPrintString.ResumeLayout(false);
            this.grpPrintString.PerformLayout();
            this.grpPrintBarcode.ResumeLayout(false);
            this.grpPrintBarcode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuRegisterGaijiNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuRegisterImageAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuPrintImageX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuPrintImageY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuPrintImageAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuPrintImageWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuPrintImageHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuPrintStringLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuPrintBarcodeHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuPrintBarcodeX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuPrintBarcodeY)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpCommPort;
        private System.Windows.Forms.Label lblCommPortName;
        private System.Windows.Forms.ComboBox cbCommPortName;
        private System.Windows.Forms.Label lblCommPortBaudRate;
        private System.Windows.Forms.ComboBox cbCommPortBaudRate;
        private System.Windows.Forms.Label lblCommPortParity;
        private System.Windows.Forms.ComboBox cbCommPortParity;
        private System.Windows.Forms.Label lblCommPortStopBits;
        private System.Windows.Forms.ComboBox cbCommPortStopBits;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblCTS;
        private System.Windows.Forms.GroupBox grpInitialize;
        private System.Windows.Forms.Label lblInitializeIniMode;
        private System.Windows.Forms.ComboBox cbInitializeIniMode;
        private System.Windows.Forms.Label lblInitializeRspMode;
        private System.Windows.Forms.ComboBox cbInitializeRspMode;
        private System.Windows.Forms.Button btnInitialize;
        private System.Windows.Forms.GroupBox grpRead;
        private System.Windows.Forms.Label lblReadMode;
        private System.Windows.Forms.ComboBox cbReadMode;
        private System.Windows.Forms.Label lblReadCheck;
        private System.Windows.Forms.ComboBox cbReadCheck;
        private System.Windows.Forms.Label lblReadTrack;
        private System.Windows.Forms.ComboBox cbReadTrack;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.GroupBox grpCommands;
        private System.Windows.Forms.Button btnStatusRead;
        private System.Windows.Forms.Button btnGetSensorStatus;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnGetResponse;
        private System.Windows.Forms.Button btnEject;
        private System.Windows.Forms.Button btnCleaning;
        private System.Windows.Forms.Button btnSetClock;
        private System.Windows.Forms.Button btnGetClock;
        private System.Windows.Forms.Button btnGetVersion;
        private System.Windows.Forms.GroupBox grpWrite;
        private System.Windows.Forms.Label lblWriteMode;
        private System.Windows.Forms.ComboBox cbWriteMode;
        private System.Windows.Forms.Label lblWriteCheck;
        private System.Windows.Forms.ComboBox cbWriteCheck;
        private System.Windows.Forms.Label lblWriteTrack;
        private System.Windows.Forms.ComboBox cbWriteTrack;
        private System.Windows.Forms.Label lblWriteData;
        private System.Windows.Forms.TextBox edWriteData;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.GroupBox grpISOWrite;
        private System.Windows.Forms.Label lblISOWriteTrack;
        private System.Windows.Forms.ComboBox cbISOWriteTrack;
        private System.Windows.Forms.Label lblISOWriteData1;
        private System.Windows.Forms.TextBox edISOWriteData1;
        private System.Windows.Forms.Label lblISOWriteData2;
        private System.Windows.Forms.TextBox edISOWriteData2;
        private System.Windows.Forms.Label lblISOWriteData3;
        private System.Windows.Forms.TextBox edISOWriteData3;
        private System.Windows.Forms.Button btnISOWrite;
        private System.Windows.Forms.GroupBox grpRegisterGaiji;
        private System.Windows.Forms.Label lblRegisterGaijiNumber;
        private System.Windows.Forms.NumericUpDown nuRegisterGaijiNumber;
        private System.Windows.Forms.Label lblRegisterGaijiSize;
        private System.Windows.Forms.ComboBox cbRegisterGaijiSize;
        private System.Windows.Forms.Label lblRegisterGaijiFile;
        private System.Windows.Forms.TextBox edRegisterGaijiFile;
        private System.Windows.Forms.Button btnRegisterGaijiFile;
        private System.Windows.Forms.Button btnRegisterGaiji;
        private System.Windows.Forms.GroupBox grpRegisterImage;
        private System.Windows.Forms.Label lblRegisterImageAddress;
        private System.Windows.Forms.NumericUpDown nuRegisterImageAddress;
        private System.Windows.Forms.Label lblRegisterImageFile;
        private System.Windows.Forms.TextBox edRegisterImageFile;
        private System.Windows.Forms.Button btnRegisterImageFile;
        private System.Windows.Forms.Button btnRegisterImage;
        private System.Windows.Forms.GroupBox grpPrintSetting;
        private System.Windows.Forms.Label lblPrintSettingCard;
        private System.Windows.Forms.ComboBox cbPrintSettingCard;
        private System.Windows.Forms.Label lblPrintSettingMode;
        private System.Windows.Forms.ComboBox cbPrintSettingMode;
        private System.Windows.Forms.Label lblPrintSettingAlign;
        private System.Windows.Forms.ComboBox cbPrintSettingAlign;
        private System.Windows.Forms.Label lblPrintSettingFont;
        private System.Windows.Forms.ComboBox cbPrintSettingFont;
        private System.Windows.Forms.Button btnPrintSetting;
        private System.Windows.Forms.GroupBox grpPrintImage;
        private System.Windows.Forms.Label lblPrintImageMode;
        private System.Windows.Forms.ComboBox cbPrintImageMode;
        private System.Windows.Forms.Label lblPrintImageClear;
        private System.Windows.Forms.ComboBox cbPrintImageClear;
        private System.Windows.Forms.Label lblPrintImageX;
        private System.Windows.Forms.NumericUpDown nuPrintImageX;
        private System.Windows.Forms.Label lblPrintImageY;
        private System.Windows.Forms.NumericUpDown nuPrintImageY;
        private System.Windows.Forms.Label lblPrintImageFile;
        private System.Windows.Forms.TextBox edPrintImageFile;
        private System.Windows.Forms.Button btnPrintImageFile;
        private System.Windows.Forms.Button btnPrintImage;
        private System.Windows.Forms.Label lblPrintImageAddress;
        private System.Windows.Forms.NumericUpDown nuPrintImageAddress;
        private System.Windows.Forms.Label lblPrintImageWidth;
        private System.Windows.Forms.NumericUpDown nuPrintImageWidth;
        private System.Windows.Forms.Label lblPrintImageHeight;
        private System.Windows.Forms.NumericUpDown nuPrintImageHeight;
        private System.Windows.Forms.Button btnPrintImageAddress;
        private System.Windows.Forms.GroupBox grpPrintString;
        private System.Windows.Forms.Label lblPrintStringMode;
        private System.Windows.Forms.ComboBox cbPrintStringMode;
        private System.Windows.Forms.Label lblPrintStringClear;
        private System.Windows.Forms.ComboBox cbPrintStringClear;
        private System.Windows.Forms.Label lblPrintStringLine;
        private System.Windows.Forms.NumericUpDown nuPrintStringLine;
        private System.Windows.Forms.Label lblPrintStringData;
        private System.Windows.Forms.TextBox edPrintStringData;
        private System.Windows.Forms.Button btnPrintString;
        private System.Windows.Forms.GroupBox grpPrintBarcode;
        private System.Windows.Forms.Label lblPrintBarcodeMode;
        private System.Windows.Forms.ComboBox cbPrintBarcodeMode;
        private System.Windows.Forms.Label lblPrintBarcodeClear;
        private System.Windows.Forms.ComboBox cbPrintBarcodeClear;
        private System.Windows.Forms.Label lblPrintBarcodeKind;
        private System.Windows.Forms.ComboBox cbPrintBarcodeKind;
        private System.Windows.Forms.Label lblPrintBarcodeTip;
        private System.Windows.Forms.ComboBox cbPrintBarcodeTip;
        private System.Windows.Forms.Label lblPrintBarcodeWidth;
        private System.Windows.Forms.ComboBox cbPrintBarcodeWidth;
        private System.Windows.Forms.Label lblPrintBarcodeHeight;
        private System.Windows.Forms.NumericUpDown nuPrintBarcodeHeight;
        private System.Windows.Forms.Label lblPrintBarcodeX;
        private System.Windows.Forms.NumericUpDown nuPrintBarcodeX;
        private System.Windows.Forms.Label lblPrintBarcodeY;
        private System.Windows.Forms.NumericUpDown nuPrintBarcodeY;
        private System.Windows.Forms.Label lblPrintBarcodeData;
        private System.Windows.Forms.TextBox edPrintBarcodeData;
        private System.Windows.Forms.Button btnPrintBarcode;
        private System.Windows.Forms.TextBox edLog;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
    }
}
