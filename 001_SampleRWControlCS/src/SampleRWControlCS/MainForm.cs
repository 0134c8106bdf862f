/*
 * A test form for a serial device: the user sets each command's parameters in controls, sends the
 * command through _control, and reads the raw reply and its decoded fields in a log box. On load,
 * saved settings are read and written into the controls. On closing, the port is closed and the
 * control values and window position are read back and saved. Each button handler first copies its
 * controls into its own section of _appData, then hands a lambda to Execute, which logs the
 * command and its arguments, runs it, and logs the reply or the exception message.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TalleLix.DeviceControls;

namespace TalleLix.Demonstrate.SampleRWControlCS
{
	/// <summary>
	/// メインウィンドウ
	///  V31Controlの各コマンドをV31SerialControlで実行し、応答を表示する。
	/// </summary>
	public partial class MainForm : Form
	{
		/// <summary>送受信アプリケーションデータ</summary>
		private Datas.AppData _appData = new Datas.AppData();

		/// <summary>磁気装置の制御</summary>
		private V31SerialControl _control = new V31SerialControl();

		/// <summary>
		/// The constructor also subscribes to ChangeCTS, which the comment says is raised from the
		/// communication thread, so the handler uses BeginInvoke to move ShowCTS onto the UI thread
		/// rather than touching lblCTS directly.
		/// </summary>
		public MainForm()
		{
			InitializeComponent();

			// 回線状態は通信スレッドから通知される
			this._control.ChangeCTS += ( sender, e ) => this.BeginInvoke( new Action<bool>( this.ShowCTS ), e.CTS );
		}

		#region ウィンドウ

		private void MainForm_Load(object sender, EventArgs e)
		{
			// Settings must be loaded before any Export call below, because Export copies these
			// loaded values into the controls.
			this._appData.Load();
			this.Left = this._appData.Left;
			this.Top = this._appData.Top;

			// The static SetControls calls run before the Export calls, so each control is
			// prepared before a saved value is put into it. Text boxes appear only in the Export
			// calls.
			Datas.CommPort.SetControls( cbCommPortName, cbCommPortBaudRate, cbCommPortParity, cbCommPortStopBits );
			Datas.Initialize.SetControls( cbInitializeIniMode, cbInitializeRspMode );
			Datas.Read.SetControls( cbReadMode, cbReadCheck, cbReadTrack );
			Datas.Write.SetControls( cbWriteMode, cbWriteCheck, cbWriteTrack );
			Datas.ISOWrite.SetControls( cbISOWriteTrack );
			Datas.RegisterGaiji.SetControls( nuRegisterGaijiNumber, cbRegisterGaijiSize );
			Datas.RegisterImage.SetControls( nuRegisterImageAddress );
			Datas.PrintSetting.SetControls( cbPrintSettingCard, cbPrintSettingMode, cbPrintSettingAlign, cbPrintSettingFont );
			Datas.PrintImage.SetControls( cbPrintImageMode, cbPrintImageClear, nuPrintImageX, nuPrintImageY, nuPrintImageAddress, nuPrintImageWidth, nuPrintImageHeight );
			Datas.PrintString.SetControls( cbPrintStringMode, cbPrintStringClear, nuPrintStringLine );
			Datas.PrintBarcode.SetControls( cbPrintBarcodeMode, cbPrintBarcodeClear, cbPrintBarcodeKind, cbPrintBarcodeTip, cbPrintBarcodeWidth, nuPrintBarcodeHeight, nuPrintBarcodeX, nuPrintBarcodeY );

			// Export writes each section's saved values into the same controls, in the same order
			// that the matching Import reads them back.
			this._appData.CommPort.Export( cbCommPortName, cbCommPortBaudRate, cbCommPortParity, cbCommPortStopBits );
			this._appData.Initialize.Export( cbInitializeIniMode, cbInitializeRspMode );
			this._appData.Read.Export( cbReadMode, cbReadCheck, cbReadTrack );
			this._appData.Write.Export( cbWriteMode, cbWriteCheck, cbWriteTrack, edWriteData );
			this._appData.ISOWrite.Export( cbISOWriteTrack, edISOWriteData1, edISOWriteData2, edISOWriteData3 );
			this._appData.RegisterGaiji.Export( nuRegisterGaijiNumber, cbRegisterGaijiSize, edRegisterGaijiFile );
			this._appData.RegisterImage.Export( nuRegisterImageAddress, edRegisterImageFile );
			this._appData.PrintSetting.Export( cbPrintSettingCard, cbPrintSettingMode, cbPrintSettingAlign, cbPrintSettingFont );
			this._appData.PrintImage.Export( cbPrintImageMode, cbPrintImageClear, nuPrintImageX, nuPrintImageY, edPrintImageFile, nuPrintImageAddress, nuPrintImageWidth, nuPrintImageHeight );
			this._appData.PrintString.Export( cbPrintStringMode, cbPrintStringClear, nuPrintStringLine, edPrintStringData );
			this._appData.PrintBarcode.Export( cbPrintBarcodeMode, cbPrintBarcodeClear, cbPrintBarcodeKind, cbPrintBarcodeTip, cbPrintBarcodeWidth, nuPrintBarcodeHeight, nuPrintBarcodeX, nuPrintBarcodeY, edPrintBarcodeData );
		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The port is closed before saving, whether or not it was opened, so no command is
			// left running while the form goes away.
			this._control.Close();

			// Every section is imported here because button handlers import only their own
			// section. Without this, edits made to a section that was never sent would be lost
			// when the settings are saved.
			this.ImportCommPort();
			this.ImportInitialize();
			this.ImportRead();
			this.ImportWrite();
			this.ImportISOWrite();
			this.ImportRegisterGaiji();
			this.ImportRegisterImage();
			this.ImportPrintSetting();
			this.ImportPrintImage();
			this.ImportPrintString();
			this.ImportPrintBarcode();
			this._appData.Left = this.Left;
			this._appData.Top = this.Top;
			this._appData.Save();
		}

		#endregion ウィンドウ

		#region コントロールからの入力

		/// <summary>
		/// Each Import copies the current control values into one section of _appData. They are
		/// used both just before a command is sent and when the form closes.
		/// </summary>
		private void ImportCommPort() { this._appData.CommPort.Import( cbCommPortName, cbCommPortBaudRate, cbCommPortParity, cbCommPortStopBits ); }
		private void ImportInitialize() { this._appData.Initialize.Import( cbInitializeIniMode, cbInitializeRspMode ); }
		private void ImportRead() { this._appData.Read.Import( cbReadMode, cbReadCheck, cbReadTrack ); }
		private void ImportWrite() { this._appData.Write.Import( cbWriteMode, cbWriteCheck, cbWriteTrack, edWriteData ); }
		private void ImportISOWrite() { this._appData.ISOWrite.Import( cbISOWriteTrack, edISOWriteData1, edISOWriteData2, edISOWriteData3 ); }
		private void ImportRegisterGaiji() { this._appData.RegisterGaiji.Import( nuRegisterGaijiNumber, cbRegisterGaijiSize, edRegisterGaijiFile ); }
		private void ImportRegisterImage() { this._appData.RegisterImage.Import( nuRegisterImageAddress, edRegisterImageFile ); }
		private void ImportPrintSetting() { this._appData.PrintSetting.Import( cbPrintSettingCard, cbPrintSettingMode, cbPrintSettingAlign, cbPrintSettingFont ); }
		private void ImportPrintImage() { this._appData.PrintImage.Import( cbPrintImageMode, cbPrintImageClear, nuPrintImageX, nuPrintImageY, edPrintImageFile, nuPrintImageAddress, nuPrintImageWidth, nuPrintImageHeight ); }
		private void ImportPrintString() { this._appData.PrintString.Import( cbPrintStringMode, cbPrintStringClear, nuPrintStringLine, edPrintStringData ); }
		private void ImportPrintBarcode() { this._appData.PrintBarcode.Import( cbPrintBarcodeMode, cbPrintBarcodeClear, cbPrintBarcodeKind, cbPrintBarcodeTip, cbPrintBarcodeWidth, nuPrintBarcodeHeight, nuPrintBarcodeX, nuPrintBarcodeY, edPrintBarcodeData ); }

		#endregion コントロールからの入力

		#region 通信ポート

		/// <summary>
		/// The port settings are copied onto _control before Open. Returning null makes Execute log
		/// "OK" rather than parse a reply.
		/// </summary>
		private void btnOpen_Click(object sender, EventArgs e)
		{
			// Importing first means the logged arguments and the opened port both match what the
			// controls show at the moment of the click.
			this.ImportCommPort();
			Datas.CommPort data = this._appData.CommPort;
			this.Execute( "Open", data, () =>
			{
				this._control.PortName = data.PortName;
				this._control.BaudRate = data.BaudRate;
				this._control.Parity = data.Parity;
				this._control.StopBits = data.StopBits;
				this._control.Open();
				return null;
			} );
		}

		/// <summary>
		/// The lamp is cleared directly here because ShowCTS(false) turns it off no matter what the
		/// line state is.
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Execute( "Close", null, () =>
			{
				this._control.Close();
				this.ShowCTS( false );
				return null;
			} );
		}

		/// <summary>
		/// CTSランプの表示
		/// </summary>
		private void ShowCTS(bool cts)
		{
			// The lamp is green only when CTS is reported and the port is open. For example, a
			// CTS=true event that arrives after Close finds IsOpen false and leaves the lamp in
			// the default colour.
			this.lblCTS.BackColor = ( cts && this._control.IsOpen ) ? Color.Lime : SystemColors.Control;
		}

		#endregion 通信ポート

		#region 引数のあるコマンド

		private void btnInitialize_Click(object sender, EventArgs e)
		{
			this.ImportInitialize();
			Datas.Initialize data = this._appData.Initialize;
			this.Execute( "Initialize", data, () => this._control.Initialize( data.IniMode, data.RspMode ) );
		}

		private void btnRead_Click(object sender, EventArgs e)
		{
			this.ImportRead();
			Datas.Read data = this._appData.Read;
			this.Execute( "Read", data, () => this._control.Read( data.Mode, data.Check, data.Track ) );
		}

		private void btnWrite_Click(object sender, EventArgs e)
		{
			this.ImportWrite();
			Datas.Write data = this._appData.Write;
			// The text in data.Data is turned into the byte array the command sends by
			// DeviceData.Encode.
			this.Execute( "Write", data, () => this._control.Write( data.Mode, data.Check, data.Track, Datas.DeviceData.Encode( data.Data ) ) );
		}

		private void btnISOWrite_Click(object sender, EventArgs e)
		{
			this.ImportISOWrite();
			Datas.ISOWrite data = this._appData.ISOWrite;
			this.Execute( "WriteForISO", data, () =>
			{
				byte[] data1 = Datas.DeviceData.Encode( data.Data1 );
				byte[] data2 = Datas.DeviceData.Encode( data.Data2 );
				byte[] data3 = Datas.DeviceData.Encode( data.Data3 );
				// Each length passed is the byte count of the encoded array, not the character
				// count of the text, cast to the ushort the command takes.
				return this._control.WriteForISO( data.Track, (ushort)data1.Length, data1, (ushort)data2.Length, data2, (ushort)data3.Length, data3 );
			} );
		}

		private void btnRegisterGaiji_Click(object sender, EventArgs e)
		{
			this.ImportRegisterGaiji();
			Datas.RegisterGaiji data = this._appData.RegisterGaiji;
			this.Execute( "RegisterGaiji", data, () =>
			{
				ushort width, height;
				// RegisterGaiji gets its size from data.Size. Only the packed bytes from
				// PackBitmap are passed on.
				return this._control.RegisterGaiji( data.Number, data.Size, Datas.DeviceData.PackBitmap( data.File, out width, out height ) );
			} );
		}

		private void btnRegisterImage_Click(object sender, EventArgs e)
		{
			this.ImportRegisterImage();
			Datas.RegisterImage data = this._appData.RegisterImage;
			this.Execute( "RegisterImage", data, () =>
			{
				ushort width, height;
				byte[] image = Datas.DeviceData.PackBitmap( data.File, out width, out height );
				// The width and height that PackBitmap reports from the file are sent with the
				// packed bytes, so the dimensions match the image actually read.
				return this._control.RegisterImage( data.Address, width, height, image );
			} );
		}

		private void btnPrintSetting_Click(object sender, EventArgs e)
		{
			this.ImportPrintSetting();
			Datas.PrintSetting data = this._appData.PrintSetting;
			this.Execute( "PrintSetting", data, () => this._control.PrintSetting( data.Card, data.Mode, data.Align, data.Font ) );
		}

		private void btnPrintImage_Click(object sender, EventArgs e)
		{
			this.ImportPrintImage();
			Datas.PrintImage data = this._appData.PrintImage;
			this.Execute( "PrintImage", data, () =>
			{
				ushort width, height;
				byte[] image = Datas.DeviceData.PackBitmap( data.File, out width, out height );
				// This overload sends the bitmap bytes themselves. btnPrintImageAddress_Click
				// instead refers to an image by its address.
				return this._control.PrintImage( data.Mode, data.Clear, width, height, data.X, data.Y, image );
			} );
		}

		private void btnPrintImageAddress_Click(object sender, EventArgs e)
		{
			this.ImportPrintImage();
			Datas.PrintImage data = this._appData.PrintImage;
			// Here no file is read: the width and height come from the numeric controls and must
			// describe the image registered at data.Address.
			this.Execute( "PrintImage", data, () => this._control.PrintImage( data.Mode, data.Clear, data.Width, data.Height, data.X, data.Y, data.Address ) );
		}

		private void btnPrintString_Click(object sender, EventArgs e)
		{
			this.ImportPrintString();
			Datas.PrintString data = this._appData.PrintString;
			this.Execute( "PrintString", data, () => this._control.PrintString( data.Mode, data.Clear, data.Line, Datas.DeviceData.Encode( data.Data ) ) );
		}

		private void btnPrintBarcode_Click(object sender, EventArgs e)
		{
			this.ImportPrintBarcode();
			Datas.PrintBarcode data = this._appData.PrintBarcode;
			// The barcode content is encoded into bytes, while every other field is passed through
			// from the saved section.
			this.Execute( "PrintBarcode", data, () => this._control.PrintBarcode( data.Mode, data.Clear, data.Kind, data.Tip, data.Width, data.Height, data.X, data.Y, Datas.DeviceData.Encode( data.Data ) ) );
		}

		private void btnRegisterGaijiFile_Click(object sender, EventArgs e) { this.SelectFile( edRegisterGaijiFile ); }
		private void btnRegisterImageFile_Click(object sender, EventArgs e) { this.SelectFile( edRegisterImageFile ); }
		private void btnPrintImageFile_Click(object sender, EventArgs e) { this.SelectFile( edPrintImageFile ); }

		/// <summary>
		/// ビットマップファイルを選択する
		/// </summary>
		private void SelectFile(TextBox ed)
		{
			// The dialog opens on the current path. If it is cancelled, the text box is left
			// unchanged.
			this.openFileDialog.FileName = ed.Text;
			if(this.openFileDialog.ShowDialog( this ) == DialogResult.OK) ed.Text = this.openFileDialog.FileName;
		}

		#endregion 引数のあるコマンド

		#region 引数のないコマンド

		/// <summary>
		/// These commands take no arguments, so their methods are passed directly as
		/// Func&lt;byte[]&gt; and Execute logs only the command name.
		/// </summary>
		private void btnStatusRead_Click(object sender, EventArgs e) { this.Execute( "StatusRead", null, this._control.StatusRead ); }
		private void btnCancel_Click(object sender, EventArgs e) { this.Execute( "Cancel", null, this._control.Cancel ); }
		private void btnGetResponse_Click(object sender, EventArgs e) { this.Execute( "GetResponse", null, this._control.GetResponse ); }
		private void btnEject_Click(object sender, EventArgs e) { this.Execute( "Eject", null, this._control.Eject ); }
		private void btnCleaning_Click(object sender, EventArgs e) { this.Execute( "Cleaning", null, this._control.Cleaning ); }
		private void btnGetVersion_Click(object sender, EventArgs e) { this.Execute( "GetVersion", null, this._control.GetVersion ); }

		private void btnGetSensorStatus_Click(object sender, EventArgs e)
		{
			this.Execute( "GetSensorStatus", null, () =>
			{
				bool sensor1 = false, sensor2 = false, sensor3 = false, sensor4 = false, sensor5 = false;
				// The sensor flags come back through ref parameters and are logged inside the
				// lambda. They therefore appear before the raw reply, which Execute logs only
				// after the call returns.
				byte[] binRes = this._control.GetSensorStatus( ref sensor1, ref sensor2, ref sensor3, ref sensor4, ref sensor5 );
				this.Log( string.Format( "  センサー①={0} ②={1} ③={2} ④={3} ⑤={4}", sensor1, sensor2, sensor3, sensor4, sensor5 ) );
				return binRes;
			} );
		}

		private void btnSetClock_Click(object sender, EventArgs e)
		{
			// The time is taken once, so the logged text and the value sent to the device are the
			// same instant.
			DateTime now = DateTime.Now;
			this.Execute( "SetClock", now.ToString( _fmtClock ), () => this._control.SetClock( now ) );
		}

		private void btnGetClock_Click(object sender, EventArgs e)
		{
			this.Execute( "GetClock", null, () =>
			{
				// MinValue is only the starting value for the ref parameter. The log shows
				// whatever GetClock leaves in it.
				DateTime clock = DateTime.MinValue;
				byte[] binRes = this._control.GetClock( ref clock );
				this.Log( "  時刻=" + clock.ToString( _fmtClock ) );
				return binRes;
			} );
		}

		#endregion 引数のないコマンド

		#region ログ

		/// <summary>
		/// コマンドを実行し、引数と応答をログに表示する。例外の場合はそのメッセージを表示する。
		/// </summary>
		/// <param name="name">コマンド名</param>
		/// <param name="data">引数(nullは引数なし)</param>
		/// <param name="call">コマンド(応答を返す)</param>
		private void Execute(string name, object data, Func<byte[]> call)
		{
			// With arguments, the line reads like "Read : " followed by the section's ToString
			// output. A null data logs the command name alone.
			this.Log( ( data == null ) ? name : ( name + " : " + data ) );
			try
			{
				byte[] binRes = call();
				// A null reply is how Open and Close show they have nothing to report, so only
				// "OK" is logged and no parsing is tried.
				if(binRes == null)
				{
					this.Log( "  OK" );
					return;
				}

				// Bytes are logged as hex pairs separated by spaces. For example, {0x02, 0xA1}
				// becomes "02 A1".
				this.Log( "  " + BitConverter.ToString( binRes ).Replace( '-', ' ' ) );
				// The reply is parsed into its fields, each logged as two hex digits. A null Data
				// is logged as empty.
				V31Response res = new V31Response( binRes );
				this.Log( string.Format
				(
					 "  LEN=0x{0:X2},CMD=0x{1:X2},RPS1=0x{2:X2},RPS2=0x{3:X2},RPS3=0x{4:X2},DATA={5}"
					,res.LEN
					,res.CMD
					,res.RPS1
					,res.RPS2
					,res.RPS3
					,( res.Data == null ) ? "" : BitConverter.ToString( res.Data ).Replace( '-', ' ' )
				) );
			}
			catch(Exception ex)
			{
				// Any exception is caught here, including ones from Encode or PackBitmap inside
				// the lambda, so a failed command adds a message to the log and the form stays
				// usable.
				this.Log( "  " + ex.Message );
			}
		}

		/// <summary>
		/// ログに1行表示する
		/// </summary>
		private void Log(string text)
		{
			// Each call adds one line. It is reached only from UI-thread handlers, since Execute
			// runs on the button-click thread.
			this.edLog.AppendText( text + Environment.NewLine );
		}

		/// <summary>
		/// This format is shared by the SetClock argument and the GetClock result, so the two log
		/// lines can be compared directly.
		/// </summary>
		private const string _fmtClock = "yyyy/MM/dd HH:mm:ss";

		#endregion ログ
	}
}
