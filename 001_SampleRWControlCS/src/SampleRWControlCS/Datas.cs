/*
 * Keeps the parameter values behind each device command panel of a Windows Forms screen and moves
 * them to and from the controls; most values are one-byte codes from 0x30 upward, and the rest are
 * strings, numbers and file paths. Each settings class follows one pattern: static SetControls
 * fills combo box lists and numeric ranges once, Export writes the stored values into the
 * controls, and Import reads the controls back, keeping the old value for any text it cannot
 * match. Choice holds the shared code-to-text tables that most classes use for this matching.
 * AppData holds one instance of every settings class plus the window position and saves or loads
 * them as XML in a file under the user's application data folder. DeviceData turns strings and
 * bitmap files into byte arrays.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using TalleLix.DeviceControls;
using System.IO;

namespace TalleLix.Demonstrate.SampleRWControlCS.Datas
{
	/// <summary>
	/// バーコードの印字
	/// </summary>
	public class PrintBarcode : ICloneable
	{
		/// <summary>動作モード</summary>
		public byte Mode
		{
			// Stores any byte. Import only ever writes 0x30, 0x31 or 0x32 here, and for any other
			// value Export leaves the mode combo box text as it was.
			get{ return this._mode; }
			set{ this._mode = value; }
		}

		/// <summary>印字バッファのクリア</summary>
		public byte Clear
		{
			get{ return this._clear; }
			set{ this._clear = value; }
		}

		/// <summary>バーコードの種類</summary>
		public byte Kind
		{
			// Holds one of the codes 0x30 to 0x33, which match the texts _strKind30 to _strKind33
			// by their suffix.
			get{ return this._kind; }
			set{ this._kind = value; }
		}

		/// <summary>余白の出力</summary>
		public byte Tip
		{
			get{ return this._tip; }
			set{ this._tip = value; }
		}

		/// <summary>先行バーの幅</summary>
		public byte Width
		{
			// Holds a code, 0x30 or 0x31, not a dot count. The matching list texts are _strWidth30
			// and _strWidth31.
			get{ return this._width; }
			set{ this._width = value; }
		}

		/// <summary>印字高さ</summary>
		public byte Height
		{
			get{ return this._height; }
			set{ this._height = value; }
		}

		/// <summary>印字位置の横座標</summary>
		public byte X
		{
			get{ return this._x; }
			set{ this._x = value; }
		}

		/// <summary>印字位置の縦座標</summary>
		public byte Y
		{
			get{ return this._y; }
			set{ this._y = value; }
		}

		/// <summary>バーコードデータ</summary>
		public string Data
		{
			get{ return this._data; }
			set{ this._data = value; }
		}

		/// <summary>
		/// コントロールの情報を設定する
		/// </summary>
		/// <param name="cb">コンボボックス</param>
		/// <param name="nu">数値アップダウン</param>
		public static void SetControls
		(
			ComboBox cbPrintBarcodeMode,
			ComboBox cbPrintBarcodeClear,
			ComboBox cbPrintBarcodeKind,
			ComboBox cbPrintBarcodeTip,
			ComboBox cbPrintBarcodeWidth,
			NumericUpDown nuPrintBarcodeHeight,
			NumericUpDown nuPrintBarcodeX,
			NumericUpDown nuPrintBarcodeY
		)
		{
			// 動作モードを設定する
			cbPrintBarcodeMode.Items.AddRange( new Object[]
			{
				Datas.PrintBarcode._strMode30,
				Datas.PrintBarcode._strMode31,
				Datas.PrintBarcode._strMode32,
			} );

			// 印字バッファのクリアを設定する
			cbPrintBarcodeClear.Items.AddRange( new Object[]
			{
				Datas.PrintBarcode._strClear30,
				Datas.PrintBarcode._strClear31,
			} );

			// バーコードの種類を設定する
			cbPrintBarcodeKind.Items.AddRange( new Object[]
			{
				Datas.PrintBarcode._strKind30,
				Datas.PrintBarcode._strKind31,
				Datas.PrintBarcode._strKind32,
				Datas.PrintBarcode._strKind33,
			} );

			// 余白の出力を設定する
			cbPrintBarcodeTip.Items.AddRange( new Object[]
			{
				Datas.PrintBarcode._strTip30,
				Datas.PrintBarcode._strTip31,
			} );

			// 先行バーの幅を設定する
			cbPrintBarcodeWidth.Items.AddRange( new Object[]
			{
				Datas.PrintBarcode._strWidth30,
				Datas.PrintBarcode._strWidth31,
			} );

			// 印字高さを設定する
			nuPrintBarcodeHeight.Maximum = Datas.PrintBarcode._maxHeight;
			// Export assigns _height, _x and _y to these controls' Value properties, which throw
			// ArgumentOutOfRangeException outside Minimum..Maximum, so the stored values must lie
			// within these bounds when Export runs.
			nuPrintBarcodeHeight.Minimum = Datas.PrintBarcode._minHeight;

			// 印字位置の横座標を設定する
			nuPrintBarcodeX.Maximum = Datas.PrintBarcode._maxX;
			nuPrintBarcodeX.Minimum = Datas.PrintBarcode._minX;

			// 印字位置の縦座標を設定する
			nuPrintBarcodeY.Maximum = Datas.PrintBarcode._maxY;
			nuPrintBarcodeY.Minimum = Datas.PrintBarcode._minY;
		}

		/// <summary>
		/// オブジェクトの文字列表現を返す
		/// </summary>
		/// <returns>オブジェクトの文字列表現</returns>
		public override string ToString()
		{
			// Byte codes print as two upper-case hex digits and the sizes and positions print in
			// decimal. For example, Mode 0x31 with Height 10 and Data "123" gives
			// "Mode=0x31,...,Height=10,...,Data=123". GetHashCode depends on this string covering
			// the same nine fields that Equals compares.
			return string.Format
			(
				 "Mode=0x{0:X2},Clear=0x{1:X2},Kind=0x{2:X2},Tip=0x{3:X2},Width=0x{4:X2},Height={5},X={6},Y={7},Data={8}"
				,this._mode
				,this._clear
				,this._kind
				,this._tip
				,this._width
				,this._height
				,this._x
				,this._y
				,this._data
			);
		}

		/// <summary>
		/// ハッシュ関数
		/// </summary>
		/// <returns>ハッシュ値</returns>
		public override int GetHashCode()
		{
			// Hashes the ToString text, so two objects that Equals calls equal always get the same
			// hash. A field added to Equals must also be added to ToString to keep this true.
			return this.ToString().GetHashCode();
		}

		/// <summary>
		/// 等価比較
		/// </summary>
		/// <param name="obj">比較対象</param>
		/// <returns>オブジェクトが等しいかどうかの値(true:等しい/false:等しくない)</returns>
		public override bool Equals(object obj)
		{
			bool ret = false;

			if(obj != null)
			{
				// The same reference is equal without any field being compared.
				if(obj == this) ret = true;
				else if(obj is Datas.PrintBarcode)
				{
					Datas.PrintBarcode rt = (Datas.PrintBarcode)obj;
					// Every field must match. The string == operator compares Data by content, and
					// two null Data values count as equal.
					ret = (
						(rt._mode == this._mode)
						&&
						(rt._clear == this._clear)
						&&
						(rt._kind == this._kind)
						&&
						(rt._tip == this._tip)
						&&
						(rt._width == this._width)
						&&
						(rt._height == this._height)
						&&
						(rt._x == this._x)
						&&
						(rt._y == this._y)
						&&
						(rt._data == this._data)
					);
				}
			}

			return ret;
		}

		/// <summary>
		/// オブジェクトの複製
		/// </summary>
		/// <returns>複製されたオブジェクト</returns>
		public object Clone()
		{
			// Every field is a byte or a string, so copying each one gives a copy that shares no
			// changeable state with this object. A new field has to be copied here as well.
			Datas.PrintBarcode clone = new Datas.PrintBarcode();

			clone._mode = this._mode;
			clone._clear = this._clear;
			clone._kind = this._kind;
			clone._tip = this._tip;
			clone._width = this._width;
			clone._height = this._height;
			clone._x = this._x;
			clone._y = this._y;
			clone._data = this._data;

			return clone;
		}

		/// <summary>
		/// コントロールへデータを出力する
		/// </summary>
		/// <param name="cb">コンボボックス</param>
		/// <param name="nu">数値アップダウン</param>
		/// <param name="tb">テキストボックス</param>
		public void Export
		(
			ComboBox cbPrintBarcodeMode,
			ComboBox cbPrintBarcodeClear,
			ComboBox cbPrintBarcodeKind,
			ComboBox cbPrintBarcodeTip,
			ComboBox cbPrintBarcodeWidth,
			NumericUpDown nuPrintBarcodeHeight,
			NumericUpDown nuPrintBarcodeX,
			NumericUpDown nuPrintBarcodeY,
			TextBox edPrintBarcodeData
		)
		{
			// 動作モードを参照する
			switch(this._mode)
			{
				// There is no default case, so a code outside 0x30 to 0x32 leaves the combo box
				// showing its previous text.
				case 0x30 : cbPrintBarcodeMode.Text = Datas.PrintBarcode._strMode30 ; break;
				case 0x31 : cbPrintBarcodeMode.Text = Datas.PrintBarcode._strMode31 ; break;
				case 0x32 : cbPrintBarcodeMode.Text = Datas.PrintBarcode._strMode32 ; break;
			}

			// 印字バッファのクリアを参照する
			switch(this._clear)
			{
				case 0x30 : cbPrintBarcodeClear.Text = Datas.PrintBarcode._strClear30 ; break;
				case 0x31 : cbPrintBarcodeClear.Text = Datas.PrintBarcode._strClear31 ; break;
			}

			// バーコードの種類を参照する
			switch(this._kind)
			{
				case 0x30 : cbPrintBarcodeKind.Text = Datas.PrintBarcode._strKind30 ; break;
				case 0x31 : cbPrintBarcodeKind.Text = Datas.PrintBarcode._strKind31 ; break;
				case 0x32 : cbPrintBarcodeKind.Text = Datas.PrintBarcode._strKind32 ; break;
				case 0x33 : cbPrintBarcodeKind.Text = Datas.PrintBarcode._strKind33 ; break;
			}

			// 余白の出力を参照する
			switch(this._tip)
			{
				case 0x30 : cbPrintBarcodeTip.Text = Datas.PrintBarcode._strTip30 ; break;
				case 0x31 : cbPrintBarcodeTip.Text = Datas.PrintBarcode._strTip31 ; break;
			}

			// 先行バーの幅を参照する
			switch(this._width)
			{
				case 0x30 : cbPrintBarcodeWidth.Text = Datas.PrintBarcode._strWidth30 ; break;
				case 0x31 : cbPrintBarcodeWidth.Text = Datas.PrintBarcode._strWidth31 ; break;
			}

			// Setting a Value outside the control's Minimum..Maximum throws
			// ArgumentOutOfRangeException, so SetControls should have set the ranges before this
			// runs.
			nuPrintBarcodeHeight.Value = this._height;
			nuPrintBarcodeX.Value = this._x;
			nuPrintBarcodeY.Value = this._y;
			edPrintBarcodeData.Text = this._data;
		}

		/// <summary>
		/// コントロールからデータを入力する
		/// </summary>
		/// <param name="cb">コンボボックス</param>
		/// <param name="nu">数値アップダウン</param>
		/// <param name="tb">テキストボックス</param>
		public void Import
		(
			ComboBox cbPrintBarcodeMode,
			ComboBox cbPrintBarcodeClear,
			ComboBox cbPrintBarcodeKind,
			ComboBox cbPrintBarcodeTip,
			ComboBox cbPrintBarcodeWidth,
			NumericUpDown nuPrintBarcodeHeight,
			NumericUpDown nuPrintBarcodeX,
			NumericUpDown nuPrintBarcodeY,
			TextBox edPrintBarcodeData
		)
		{
			// 動作モードを参照する
			switch(cbPrintBarcodeMode.Text)
			{
				// C# switch cases need compile-time constants, which is why the texts are const
				// fields. Text that matches no case, such as something typed by hand, leaves _mode
				// as it was.
				case Datas.PrintBarcode._strMode30 : this._mode = 0x30 ; break;
				case Datas.PrintBarcode._strMode31 : this._mode = 0x31 ; break;
				case Datas.PrintBarcode._strMode32 : this._mode = 0x32 ; break;
			}

			// 印字バッファのクリアを参照する
			switch(cbPrintBarcodeClear.Text)
			{
				case Datas.PrintBarcode._strClear30 : this._clear = 0x30 ; break;
				case Datas.PrintBarcode._strClear31 : this._clear = 0x31 ; break;
			}

			// バーコードの種類を参照する
			switch(cbPrintBarcodeKind.Text)
			{
				case Datas.PrintBarcode._strKind30 : this._kind = 0x30 ; break;
				case Datas.PrintBarcode._strKind31 : this._kind = 0x31 ; break;
				case Datas.PrintBarcode._strKind32 : this._kind = 0x32 ; break;
				case Datas.PrintBarcode._strKind33 : this._kind = 0x33 ; break;
			}

			// 余白の出力を参照する
			switch(cbPrintBarcodeTip.Text)
			{
				case Datas.PrintBarcode._strTip30 : this._tip = 0x30 ; break;
				case Datas.PrintBarcode._strTip31 : this._tip = 0x31 ; break;
			}

			// 先行バーの幅を参照する
			switch(cbPrintBarcodeWidth.Text)
			{
				case Datas.PrintBarcode._strWidth30 : this._width = 0x30 ; break;
				case Datas.PrintBarcode._strWidth31 : this._width = 0x31 ; break;
			}

			// The explicit decimal-to-byte cast would throw OverflowException above 255, but the
			// ranges from SetControls keep height at most 48 and X and Y at most 30 and 64.
			this._height = (byte)nuPrintBarcodeHeight.Value;
			this._x = (byte)nuPrintBarcodeX.Value;
			this._y = (byte)nuPrintBarcodeY.Value;
			this._data = edPrintBarcodeData.Text;
		}

		/// <summary>
		/// Each string is both a list item added by SetControls and the key that Import and Export
		/// match on, so editing one text keeps all three in step. The suffix is the byte code it
		/// maps to; for example, _strKind32 stands for 0x32.
		/// </summary>
		private const string _strMode30 = "展開＋印字";
		private const string _strMode31 = "展開";
		private const string _strMode32 = "展開＋印字＋排出";
		private const string _strClear30 = "印字バッファをクリアする";
		private const string _strClear31 = "印字バッファをクリアしない";
		private const string _strKind30 = "JAN標準";
		private const string _strKind31 = "JAN短縮";
		private const string _strKind32 = "NW-7";
		private const string _strKind33 = "CODE39";
		private const string _strTip30 = "あり";
		private const string _strTip31 = "なし";
		private const string _strWidth30 = "２ドット";
		private const string _strWidth31 = "３ドット";
		private const byte _minHeight = 1;
		private const byte _maxHeight = 48;
		private const byte _minX = 0;
		private const byte _maxX = 30;
		private const byte _minY = 0;
		/// <summary>
		/// 2*32 evaluates to 64, the largest Y the numeric control allows.
		/// </summary>
		private const byte _maxY = 2*32;

		/// <summary>
		/// Each code default of 0x30 is the first item in its list, so a new object selects the
		/// first choice in every combo box.
		/// </summary>
		private byte _mode = 0x30;
		private byte _clear = 0x30;
		private byte _kind = 0x30;
		private byte _tip = 0x30;
		private byte _width = 0x30;
		/// <summary>
		/// Starts at _minHeight, not 0, so the value stays inside the height control's range of 1
		/// to 48.
		/// </summary>
		private byte _height = _minHeight;
		private byte _x = 0;
		private byte _y = 0;
		private string _data = "";
	}

	/// <summary>
	/// 通信ポートパラメータ
	/// </summary>
	public class CommPort : ICloneable
	{
		/// <summary>ポート名</summary>
		public string PortName
		{
			get{ return this._portName; }
			set{ this._portName = value; }
		}

		/// <summary>ボーレート</summary>
		public V31SerialControl.BAUDRATE BaudRate
		{
			get{ return this._baudRate; }
			set{ this._baudRate = value; }
		}

		/// <summary>パリティ</summary>
		public V31SerialControl.PARITY Parity
		{
			get{ return this._parity; }
			set{ this._parity = value; }
		}

		/// <summary>ストップビット</summary>
		public V31SerialControl.STOPBITS StopBits
		{
			get{ return this._stopBits; }
			set{ this._stopBits = value; }
		}

		/// <summary>
		/// コントロールの情報を設定する
		/// </summary>
		public static void SetControls
		(
			ComboBox cbCommPortName,
			ComboBox cbCommPortBaudRate,
			ComboBox cbCommPortParity,
			ComboBox cbCommPortStopBits
		)
		{
			// システムで認識しているポート名を設定する
			cbCommPortName.Items.AddRange( V31SerialControl.GetPortNames() );

			// ボーレートを設定する
			foreach(V31SerialControl.BAUDRATE baudRate in Enum.GetValues(typeof(V31SerialControl.BAUDRATE)))
			{
				// Each BAUDRATE member is listed as its integer value in decimal. Import parses
				// this text back and Export writes the same form, so all three must keep the same
				// format.
				cbCommPortBaudRate.Items.Add( ((int)baudRate).ToString() );
			}

			// パリティを設定する
			cbCommPortParity.Items.AddRange( new Object[]
			{
				Datas.AppData._strParityNone,
				Datas.AppData._strParityEven,
				Datas.AppData._strParityOdd,
			} );

			// ストップビットを設定する
			cbCommPortStopBits.Items.AddRange( new Object[]
			{
				Datas.AppData._strStopBitsOne,
				Datas.AppData._strStopBitsTwo,
			} );
		}

		/// <summary>
		/// オブジェクトの文字列表現を返す
		/// </summary>
		/// <returns>オブジェクトの文字列表現</returns>
		public override string ToString()
		{
			// The baud rate is written as its integer value. Parity and stop bits use the default
			// enum formatting, which gives their member names.
			return string.Format
			(
				 "PortName={0},BaudRate={1},Parity={2},StopBits={3}"
				,this._portName
				,(int)this._baudRate
				,this._parity
				,this._stopBits
			);
		}

		/// <summary>
		/// ハッシュ関数
		/// </summary>
		/// <returns>ハッシュ値</returns>
		public override int GetHashCode()
		{
			return this.ToString().GetHashCode();
		}

		/// <summary>
		/// 等価比較
		/// </summary>
		/// <param name="obj">比較対象</param>
		/// <returns>オブジェクトが等しいかどうかの値(true:等しい/false:等しくない)</returns>
		public override bool Equals(object obj)
		{
			// The as operator yields null for a null argument or any other type, and the && chain
			// then returns false without reading rt's fields.
			Datas.CommPort rt = obj as Datas.CommPort;
			return (rt != null)
				&& (rt._portName == this._portName)
				&& (rt._baudRate == this._baudRate)
				&& (rt._parity == this._parity)
				&& (rt._stopBits == this._stopBits);
		}

		/// <summary>
		/// オブジェクトの複製
		/// </summary>
		/// <returns>複製されたオブジェクト</returns>
		public object Clone()
		{
			// A shallow copy is a full copy here because the fields are one string and three
			// enums, none of which can be changed in place.
			return this.MemberwiseClone();
		}

		/// <summary>
		/// コントロールへデータを出力する
		/// </summary>
		public void Export
		(
			ComboBox cbCommPortName,
			ComboBox cbCommPortBaudRate,
			ComboBox cbCommPortParity,
			ComboBox cbCommPortStopBits
		)
		{
			// The port name is written as plain text, with no check that it appears among the
			// names SetControls listed.
			cbCommPortName.Text = this._portName;
			cbCommPortBaudRate.Text = ((int)this._baudRate).ToString();

			// パリティを参照する
			switch(this._parity)
			{
				case V31SerialControl.PARITY.NO   : cbCommPortParity.Text = Datas.AppData._strParityNone ; break;
				case V31SerialControl.PARITY.EVEN : cbCommPortParity.Text = Datas.AppData._strParityEven ; break;
				case V31SerialControl.PARITY.ODD  : cbCommPortParity.Text = Datas.AppData._strParityOdd  ; break;
			}

			// ストップビットを参照する
			switch(this._stopBits)
			{
				case V31SerialControl.STOPBITS.ONE : cbCommPortStopBits.Text = Datas.AppData._strStopBitsOne ; break;
				case V31SerialControl.STOPBITS.TWO : cbCommPortStopBits.Text = Datas.AppData._strStopBitsTwo ; break;
			}
		}

		/// <summary>
		/// コントロールからデータを入力する
		/// </summary>
		public void Import
		(
			ComboBox cbCommPortName,
			ComboBox cbCommPortBaudRate,
			ComboBox cbCommPortParity,
			ComboBox cbCommPortStopBits
		)
		{
			// The port name is copied as entered, so an empty box gives an empty port name.
			this._portName = cbCommPortName.Text;

			// ボーレートを参照する
			int baudRate;
			// Text such as "abc" fails TryParse, and a number that is not the value of any
			// BAUDRATE member fails IsDefined. In both cases _baudRate keeps its previous value
			// instead of taking an undefined enum value.
			if(int.TryParse(cbCommPortBaudRate.Text, out baudRate) && Enum.IsDefined(typeof(V31SerialControl.BAUDRATE), baudRate))
			{
				this._baudRate = (V31SerialControl.BAUDRATE)baudRate;
			}

			// パリティを参照する
			switch(cbCommPortParity.Text)
			{
				// Parity and stop bits match on the display constants kept in AppData. Unknown
				// text keeps the current value.
				case Datas.AppData._strParityNone : this._parity = V31SerialControl.PARITY.NO   ; break;
				case Datas.AppData._strParityEven : this._parity = V31SerialControl.PARITY.EVEN ; break;
				case Datas.AppData._strParityOdd  : this._parity = V31SerialControl.PARITY.ODD  ; break;
			}

			// ストップビットを参照する
			switch(cbCommPortStopBits.Text)
			{
				case Datas.AppData._strStopBitsOne : this._stopBits = V31SerialControl.STOPBITS.ONE ; break;
				case Datas.AppData._strStopBitsTwo : this._stopBits = V31SerialControl.STOPBITS.TWO ; break;
			}
		}

		/// <summary>
		/// The baud rate, parity and stop bit defaults come from fields of V31SerialControl, while
		/// the port starts as COM1.
		/// </summary>
		private string _portName = "COM1";
		private V31SerialControl.BAUDRATE _baudRate = V31SerialControl._defBaudRate;
		private V31SerialControl.PARITY _parity = V31SerialControl._defParity;
		private V31SerialControl.STOPBITS _stopBits = V31SerialControl._defStopBits;
	}

	/// <summary>
	/// 初期化
	/// </summary>
	public class Initialize : ICloneable
	{
		/// <summary>動作モード</summary>
		public byte IniMode
		{
			get{ return this._iniMode; }
			set{ this._iniMode = value; }
		}

		/// <summary>レスポンスモード</summary>
		public byte RspMode
		{
			get{ return this._rspMode; }
			set{ this._rspMode = value; }
		}

		/// <summary>
		/// コントロールの情報を設定する
		/// </summary>
		public static void SetControls
		(
			ComboBox cbInitializeIniMode,
			ComboBox cbInitializeRspMode
		)
		{
			// 動作モードを設定する
			Datas.Initialize._iniModes.SetControl( cbInitializeIniMode );

			// レスポンスモードを設定する
			Datas.Initialize._rspModes.SetControl( cbInitializeRspMode );
		}

		/// <summary>
		/// オブジェクトの文字列表現を返す
		/// </summary>
		/// <returns>オブジェクトの文字列表現</returns>
		public override string ToString()
		{
			// Both codes print as two hex digits, for example "IniMode=0x30,RspMode=0x32". These
			// are the same fields Equals compares.
			return string.Format
			(
				 "IniMode=0x{0:X2},RspMode=0x{1:X2}"
				,this._iniMode
				,this._rspMode
			);
		}

		/// <summary>
		/// ハッシュ関数
		/// </summary>
		/// <returns>ハッシュ値</returns>
		public override int GetHashCode()
		{
			return this.ToString().GetHashCode();
		}

		/// <summary>
		/// 等価比較
		/// </summary>
		/// <param name="obj">比較対象</param>
		/// <returns>オブジェクトが等しいかどうかの値(true:等しい/false:等しくない)</returns>
		public override bool Equals(object obj)
		{
			Datas.Initialize rt = obj as Datas.Initialize;
			return (rt != null)
				&& (rt._iniMode == this._iniMode)
				&& (rt._rspMode == this._rspMode);
		}

		/// <summary>
		/// オブジェクトの複製
		/// </summary>
		/// <returns>複製されたオブジェクト</returns>
		public object Clone()
		{
			// MemberwiseClone is enough here because both fields are bytes.
			return this.MemberwiseClone();
		}

		/// <summary>
		/// コントロールへデータを出力する
		/// </summary>
		public void Export
		(
			ComboBox cbInitializeIniMode,
			ComboBox cbInitializeRspMode
		)
		{
			// Choice.Export looks up each code, and a code not in its table leaves that combo box
			// text unchanged.
			Datas.Initialize._iniModes.Export( cbInitializeIniMode, this._iniMode );
			Datas.Initialize._rspModes.Export( cbInitializeRspMode, this._rspMode );
		}

		/// <summary>
		/// コントロールからデータを入力する
		/// </summary>
		public void Import
		(
			ComboBox cbInitializeIniMode,
			ComboBox cbInitializeRspMode
		)
		{
			// The current field is passed as the fallback, so when the combo box text is unknown
			// Import returns it and the value stays the same.
			this._iniMode = Datas.Initialize._iniModes.Import( cbInitializeIniMode, this._iniMode );
			this._rspMode = Datas.Initialize._rspModes.Import( cbInitializeRspMode, this._rspMode );
		}

		/// <summary>
		/// The name-and-codes constructor builds list texts from the name and each code in hex, so
		/// 0x31 becomes "動作モード31h". Both tables here hold 0x30 to 0x32.
		/// </summary>
		private static readonly Datas.Choice _iniModes = new Datas.Choice( "動作モード", 0x30, 0x31, 0x32 );
		private static readonly Datas.Choice _rspModes = new Datas.Choice( "レスポンスモード", 0x30, 0x31, 0x32 );

		private byte _iniMode = 0x30;
		private byte _rspMode = 0x30;
	}

	/// <summary>
	/// カードリード
	/// </summary>
	public class Read : ICloneable
	{
		/// <summary>リードモード</summary>
		public byte Mode
		{
			get{ return this._mode; }
			set{ this._mode = value; }
		}

		/// <summary>リードチェック</summary>
		public byte Check
		{
			get{ return this._check; }
			set{ this._check = value; }
		}

		/// <summary>リードトラック</summary>
		public byte Track
		{
			get{ return this._track; }
			set{ this._track = value; }
		}

		/// <summary>
		/// コントロールの情報を設定する
		/// </summary>
		public static void SetControls
		(
			ComboBox cbReadMode,
			ComboBox cbReadCheck,
			ComboBox cbReadTrack
		)
		{
			// リードモードを設定する
			Datas.Read._modes.SetControl( cbReadMode );

			// リードチェックを設定する
			Datas.Read._checks.SetControl( cbReadCheck );

			// リードトラックを設定する
			Datas.Choice.Track.SetControl( cbReadTrack );
		}

		/// <summary>
		/// オブジェクトの文字列表現を返す
		/// </summary>
		/// <returns>オブジェクトの文字列表現</returns>
		public override string ToString()
		{
			return string.Format
			(
				 "Mode=0x{0:X2},Check=0x{1:X2},Track=0x{2:X2}"
				,this._mode
				,this._check
				,this._track
			);
		}

		/// <summary>
		/// ハッシュ関数
		/// </summary>
		/// <returns>ハッシュ値</returns>
		public override int GetHashCode()
		{
			return this.ToString().GetHashCode();
		}

		/// <summary>
		/// 等価比較
		/// </summary>
		/// <param name="obj">比較対象</param>
		/// <returns>オブジェクトが等しいかどうかの値(true:等しい/false:等しくない)</returns>
		public override bool Equals(object obj)
		{
			Datas.Read rt = obj as Datas.Read;
			return (rt != null)
				&& (rt._mode == this._mode)
				&& (rt._check == this._check)
				&& (rt._track == this._track);
		}

		/// <summary>
		/// オブジェクトの複製
		/// </summary>
		/// <returns>複製されたオブジェクト</returns>
		public object Clone()
		{
			return this.MemberwiseClone();
		}

		/// <summary>
		/// コントロールへデータを出力する
		/// </summary>
		public void Export
		(
			ComboBox cbReadMode,
			ComboBox cbReadCheck,
			ComboBox cbReadTrack
		)
		{
			Datas.Read._modes.Export( cbReadMode, this._mode );
			Datas.Read._checks.Export( cbReadCheck, this._check );
			// Track uses the Choice table shared with Write and ISOWrite, which holds codes 0x30
			// to 0x36, so all three panels list the same seven tracks.
			Datas.Choice.Track.Export( cbReadTrack, this._track );
		}

		/// <summary>
		/// コントロールからデータを入力する
		/// </summary>
		public void Import
		(
			ComboBox cbReadMode,
			ComboBox cbReadCheck,
			ComboBox cbReadTrack
		)
		{
			// Each field falls back to its own current value when the combo box text is not one of
			// the table's texts.
			this._mode = Datas.Read._modes.Import( cbReadMode, this._mode );
			this._check = Datas.Read._checks.Import( cbReadCheck, this._check );
			this._track = Datas.Choice.Track.Import( cbReadTrack, this._track );
		}

		/// <summary>
		/// Six read modes, 0x30 to 0x35, listed as "リードモード30h" through "リードモード35h".
		/// </summary>
		private static readonly Datas.Choice _modes = new Datas.Choice( "リードモード", 0x30, 0x31, 0x32, 0x33, 0x34, 0x35 );
		private static readonly Datas.Choice _checks = new Datas.Choice( "リードチェック", 0x30, 0x31, 0x32 );

		private byte _mode = 0x30;
		private byte _check = 0x30;
		private byte _track = 0x30;
	}

	/// <summary>
	/// カードライト
	/// </summary>
	public class Write : ICloneable
	{
		/// <summary>ライトモード</summary>
		public byte Mode
		{
			get{ return this._mode; }
			set{ this._mode = value; }
		}

		/// <summary>パリティ</summary>
		public byte Check
		{
			// Stored under the name Check but listed under the label "パリティ", with codes 0x30 and
			// 0x31.
			get{ return this._check; }
			set{ this._check = value; }
		}

		/// <summary>トラック</summary>
		public byte Track
		{
			get{ return this._track; }
			set{ this._track = value; }
		}

		/// <summary>磁気データ</summary>
		public string Data
		{
			get{ return this._data; }
			set{ this._data = value; }
		}

		/// <summary>
		/// コントロールの情報を設定する
		/// </summary>
		public static void SetControls
		(
			ComboBox cbWriteMode,
			ComboBox cbWriteCheck,
			ComboBox cbWriteTrack
		)
		{
			// ライトモードを設定する
			Datas.Write._modes.SetControl( cbWriteMode );

			// パリティを設定する
			Datas.Write._checks.SetControl( cbWriteCheck );

			// トラックを設定する
			Datas.Choice.Track.SetControl( cbWriteTrack );
		}

		/// <summary>
		/// オブジェクトの文字列表現を返す
		/// </summary>
		/// <returns>オブジェクトの文字列表現</returns>
		public override string ToString()
		{
			return string.Format
			(
				 "Mode=0x{0:X2},Check=0x{1:X2},Track=0x{2:X2},Data={3}"
				,this._mode
				,this._check
				,this._track
				,this._data
			);
		}

		/// <summary>
		/// ハッシュ関数
		/// </summary>
		/// <returns>ハッシュ値</returns>
		public override int GetHashCode()
		{
			return this.ToString().GetHashCode();
		}

		/// <summary>
		/// 等価比較
		/// </summary>
		/// <param name="obj">比較対象</param>
		/// <returns>オブジェクトが等しいかどうかの値(true:等しい/false:等しくない)</returns>
		public override bool Equals(object obj)
		{
			Datas.Write rt = obj as Datas.Write;
			return (rt != null)
				&& (rt._mode == this._mode)
				&& (rt._check == this._check)
				&& (rt._track == this._track)
				&& (rt._data == this._data);
		}

		/// <summary>
		/// オブジェクトの複製
		/// </summary>
		/// <returns>複製されたオブジェクト</returns>
		public object Clone()
		{
			// All fields are bytes or an immutable string, so the copy and the original cannot
			// affect each other.
			return this.MemberwiseClone();
		}

		/// <summary>
		/// コントロールへデータを出力する
		/// </summary>
		public void Export
		(
			ComboBox cbWriteMode,
			ComboBox cbWriteCheck,
			ComboBox cbWriteTrack,
			TextBox edWriteData
		)
		{
			Datas.Write._modes.Export( cbWriteMode, this._mode );
			Datas.Write._checks.Export( cbWriteCheck, this._check );
			Datas.Choice.Track.Export( cbWriteTrack, this._track );
			edWriteData.Text = this._data;
		}

		/// <summary>
		/// コントロールからデータを入力する
		/// </summary>
		public void Import
		(
			ComboBox cbWriteMode,
			ComboBox cbWriteCheck,
			ComboBox cbWriteTrack,
			TextBox edWriteData
		)
		{
			this._mode = Datas.Write._modes.Import( cbWriteMode, this._mode );
			this._check = Datas.Write._checks.Import( cbWriteCheck, this._check );
			this._track = Datas.Choice.Track.Import( cbWriteTrack, this._track );
			// Data is taken as text, and this method does no conversion to bytes.
			this._data = edWriteData.Text;
		}

		/// <summary>
		/// The write mode codes are 0x30, 0x31, 0x33 and 0x34. 0x32 has no entry, so Export leaves
		/// the combo box text unchanged for it and Import never produces it.
		/// </summary>
		private static readonly Datas.Choice _modes = new Datas.Choice( "ライトモード", 0x30, 0x31, 0x33, 0x34 );
		private static readonly Datas.Choice _checks = new Datas.Choice( "パリティ", 0x30, 0x31 );

		private byte _mode = 0x30;
		private byte _check = 0x30;
		private byte _track = 0x30;
		private string _data = "";
	}

	/// <summary>
	/// ＩＳＯ記録情報
	/// </summary>
	public class ISOWrite : ICloneable
	{
		/// <summary>トラック</summary>
		public byte Track
		{
			get{ return this._track; }
			set{ this._track = value; }
		}

		/// <summary>トラック1のデータ</summary>
		public string Data1
		{
			get{ return this._data1; }
			set{ this._data1 = value; }
		}

		/// <summary>トラック2のデータ</summary>
		public string Data2
		{
			get{ return this._data2; }
			set{ this._data2 = value; }
		}

		/// <summary>トラック3のデータ</summary>
		public string Data3
		{
			get{ return this._data3; }
			set{ this._data3 = value; }
		}

		/// <summary>
		/// コントロールの情報を設定する
		/// </summary>
		public static void SetControls
		(
			ComboBox cbISOWriteTrack
		)
		{
			// トラックを設定する
			Datas.Choice.Track.SetControl( cbISOWriteTrack );
		}

		/// <summary>
		/// オブジェクトの文字列表現を返す
		/// </summary>
		/// <returns>オブジェクトの文字列表現</returns>
		public override string ToString()
		{
			// Covers all four fields that Equals compares, which keeps GetHashCode consistent with
			// Equals.
			return string.Format
			(
				 "Track=0x{0:X2},Data1={1},Data2={2},Data3={3}"
				,this._track
				,this._data1
				,this._data2
				,this._data3
			);
		}

		/// <summary>
		/// ハッシュ関数
		/// </summary>
		/// <returns>ハッシュ値</returns>
		public override int GetHashCode()
		{
			return this.ToString().GetHashCode();
		}

		/// <summary>
		/// 等価比較
		/// </summary>
		/// <param name="obj">比較対象</param>
		/// <returns>オブジェクトが等しいかどうかの値(true:等しい/false:等しくない)</returns>
		public override bool Equals(object obj)
		{
			Datas.ISOWrite rt = obj as Datas.ISOWrite;
			return (rt != null)
				&& (rt._track == this._track)
				&& (rt._data1 == this._data1)
				&& (rt._data2 == this._data2)
				&& (rt._data3 == this._data3);
		}

		/// <summary>
		/// オブジェクトの複製
		/// </summary>
		/// <returns>複製されたオブジェクト</returns>
		public object Clone()
		{
			return this.MemberwiseClone();
		}

		/// <summary>
		/// コントロールへデータを出力する
		/// </summary>
		public void Export
		(
			ComboBox cbISOWriteTrack,
			TextBox edISOWriteData1,
			TextBox edISOWriteData2,
			TextBox edISOWriteData3
		)
		{
			// Only the track goes through a code table. The three data strings are copied straight
			// into their text boxes.
			Datas.Choice.Track.Export( cbISOWriteTrack, this._track );
			edISOWriteData1.Text = this._data1;
			edISOWriteData2.Text = this._data2;
			edISOWriteData3.Text = this._data3;
		}

		/// <summary>
		/// コントロールからデータを入力する
		/// </summary>
		public void Import
		(
			ComboBox cbISOWriteTrack,
			TextBox edISOWriteData1,
			TextBox edISOWriteData2,
			TextBox edISOWriteData3
		)
		{
			// The track keeps its old value for unknown text, but the data fields always take the
			// text boxes' contents, including empty strings.
			this._track = Datas.Choice.Track.Import( cbISOWriteTrack, this._track );
			this._data1 = edISOWriteData1.Text;
			this._data2 = edISOWriteData2.Text;
			this._data3 = edISOWriteData3.Text;
		}

		private byte _track = 0x30;
		private string _data1 = "";
		private string _data2 = "";
		private string _data3 = "";
	}

	/// <summary>
	/// 外字登録
	/// </summary>
	public class RegisterGaiji : ICloneable
	{
		/// <summary>外字No</summary>
		public byte Number
		{
			get{ return this._number; }
			set{ this._number = value; }
		}

		/// <summary>外字サイズ</summary>
		public byte Size
		{
			get{ return this._size; }
			set{ this._size = value; }
		}

		/// <summary>外字のビットマップファイル</summary>
		public string File
		{
			get{ return this._file; }
			set{ this._file = value; }
		}

		/// <summary>
		/// コントロールの情報を設定する
		/// </summary>
		public static void SetControls
		(
			NumericUpDown nuRegisterGaijiNumber,
			ComboBox cbRegisterGaijiSize
		)
		{
			// 外字Noを設定する
			nuRegisterGaijiNumber.Maximum = 255;
			// Number is limited to 1..255, so Import's byte cast cannot overflow and 0 cannot be
			// entered. The field default of 1 matches this Minimum.
			nuRegisterGaijiNumber.Minimum = 1;

			// 外字サイズを設定する
			Datas.RegisterGaiji._sizes.SetControl( cbRegisterGaijiSize );
		}

		/// <summary>
		/// オブジェクトの文字列表現を返す
		/// </summary>
		/// <returns>オブジェクトの文字列表現</returns>
		public override string ToString()
		{
			// Number prints in decimal, while Size prints as its hex code, for example
			// "Number=1,Size=0x30,File=".
			return string.Format
			(
				 "Number={0},Size=0x{1:X2},File={2}"
				,this._number
				,this._size
				,this._file
			);
		}

		/// <summary>
		/// ハッシュ関数
		/// </summary>
		/// <returns>ハッシュ値</returns>
		public override int GetHashCode()
		{
			return this.ToString().GetHashCode();
		}

		/// <summary>
		/// 等価比較
		/// </summary>
		/// <param name="obj">比較対象</param>
		/// <returns>オブジェクトが等しいかどうかの値(true:等しい/false:等しくない)</returns>
		public override bool Equals(object obj)
		{
			Datas.RegisterGaiji rt = obj as Datas.RegisterGaiji;
			return (rt != null)
				&& (rt._number == this._number)
				&& (rt._size == this._size)
				&& (rt._file == this._file);
		}

		/// <summary>
		/// オブジェクトの複製
		/// </summary>
		/// <returns>複製されたオブジェクト</returns>
		public object Clone()
		{
			return this.MemberwiseClone();
		}

		/// <summary>
		/// コントロールへデータを出力する
		/// </summary>
		public void Export
		(
			NumericUpDown nuRegisterGaijiNumber,
			ComboBox cbRegisterGaijiSize,
			TextBox edRegisterGaijiFile
		)
		{
			// Requires _number to lie within 1 to 255 once SetControls has run, because setting
			// Value outside that range throws ArgumentOutOfRangeException.
			nuRegisterGaijiNumber.Value = this._number;
			Datas.RegisterGaiji._sizes.Export( cbRegisterGaijiSize, this._size );
			edRegisterGaijiFile.Text = this._file;
		}

		/// <summary>
		/// コントロールからデータを入力する
		/// </summary>
		public void Import
		(
			NumericUpDown nuRegisterGaijiNumber,
			ComboBox cbRegisterGaijiSize,
			TextBox edRegisterGaijiFile
		)
		{
			this._number = (byte)nuRegisterGaijiNumber.Value;
			this._size = Datas.RegisterGaiji._sizes.Import( cbRegisterGaijiSize, this._size );
			this._file = edRegisterGaijiFile.Text;
		}

		/// <summary>
		/// Uses the constructor that takes explicit texts, matched to the codes by index: 0x30
		/// shows "24×24", 0x31 "16×16", 0x32 "12×24" and 0x33 "8×16".
		/// </summary>
		private static readonly Datas.Choice _sizes = new Datas.Choice( new byte[]{ 0x30, 0x31, 0x32, 0x33 }, "24×24", "16×16", "12×24", "8×16" );

		private byte _number = 1;
		private byte _size = 0x30;
		private string _file = "";
	}

	/// <summary>
	/// イメージファイルの登録
	/// </summary>
	public class RegisterImage : ICloneable
	{
		/// <summary>ページアドレス</summary>
		public ushort Address
		{
			get{ return this._address; }
			set{ this._address = value; }
		}

		/// <summary>イメージのビットマップファイル</summary>
		public string File
		{
			get{ return this._file; }
			set{ this._file = value; }
		}

		/// <summary>
		/// コントロールの情報を設定する
		/// </summary>
		public static void SetControls
		(
			NumericUpDown nuRegisterImageAddress
		)
		{
			// ページアドレスを設定する
			nuRegisterImageAddress.Maximum = ushort.MaxValue;
			// The range covers the whole ushort span 0..65535, so the cast in Import always fits.
			nuRegisterImageAddress.Minimum = 0;
		}

		/// <summary>
		/// オブジェクトの文字列表現を返す
		/// </summary>
		/// <returns>オブジェクトの文字列表現</returns>
		public override string ToString()
		{
			return string.Format
			(
				 "Address={0},File={1}"
				,this._address
				,this._file
			);
		}

		/// <summary>
		/// ハッシュ関数
		/// </summary>
		/// <returns>ハッシュ値</returns>
		public override int GetHashCode()
		{
			return this.ToString().GetHashCode();
		}

		/// <summary>
		/// 等価比較
		/// </summary>
		/// <param name="obj">比較対象</param>
		/// <returns>オブジェクトが等しいかどうかの値(true:等しい/false:等しくない)</returns>
		public override bool Equals(object obj)
		{
			Datas.RegisterImage rt = obj as Datas.RegisterImage;
			return (rt != null)
				&& (rt._address == this._address)
				&& (rt._file == this._file);
		}

		/// <summary>
		/// オブジェクトの複製
		/// </summary>
		/// <returns>複製されたオブジェクト</returns>
		public object Clone()
		{
			return this.MemberwiseClone();
		}

		/// <summary>
		/// コントロールへデータを出力する
		/// </summary>
		public void Export
		(
			NumericUpDown nuRegisterImageAddress,
			TextBox edRegisterImageFile
		)
		{
			nuRegisterImageAddress.Value = this._address;
			edRegisterImageFile.Text = this._file;
		}

		/// <summary>
		/// コントロールからデータを入力する
		/// </summary>
		public void Import
		(
			NumericUpDown nuRegisterImageAddress,
			TextBox edRegisterImageFile
		)
		{
			this._address = (ushort)nuRegisterImageAddress.Value;
			this._file = edRegisterImageFile.Text;
		}

		private ushort _address = 0;
		private string _file = "";
	}

	/// <summary>
	/// 設定情報の印字
	/// </summary>
	public class PrintSetting : ICloneable
	{
		/// <summary>カード種類</summary>
		public byte Card
		{
			get{ return this._card; }
			set{ this._card = value; }
		}

		/// <summary>印字方法</summary>
		public byte Mode
		{
			get{ return this._mode; }
			set{ this._mode = value; }
		}

		/// <summary>印字座標</summary>
		public byte Align
		{
			get{ return this._align; }
			set{ this._align = value; }
		}

		/// <summary>フォント</summary>
		public byte Font
		{
			get{ return this._font; }
			set{ this._font = value; }
		}

		/// <summary>
		/// コントロールの情報を設定する
		/// </summary>
		public static void SetControls
		(
			ComboBox cbPrintSettingCard,
			ComboBox cbPrintSettingMode,
			ComboBox cbPrintSettingAlign,
			ComboBox cbPrintSettingFont
		)
		{
			// カード種類を設定する
			Datas.PrintSetting._cards.SetControl( cbPrintSettingCard );

			// 印字方法を設定する
			Datas.PrintSetting._modes.SetControl( cbPrintSettingMode );

			// 印字座標を設定する
			Datas.PrintSetting._aligns.SetControl( cbPrintSettingAlign );

			// フォントを設定する
			Datas.PrintSetting._fonts.SetControl( cbPrintSettingFont );
		}

		/// <summary>
		/// オブジェクトの文字列表現を返す
		/// </summary>
		/// <returns>オブジェクトの文字列表現</returns>
		public override string ToString()
		{
			// All four codes print as two hex digits, in the same field set that Equals checks.
			return string.Format
			(
				 "Card=0x{0:X2},Mode=0x{1:X2},Align=0x{2:X2},Font=0x{3:X2}"
				,this._card
				,this._mode
				,this._align
				,this._font
			);
		}

		/// <summary>
		/// ハッシュ関数
		/// </summary>
		/// <returns>ハッシュ値</returns>
		public override int GetHashCode()
		{
			return this.ToString().GetHashCode();
		}

		/// <summary>
		/// 等価比較
		/// </summary>
		/// <param name="obj">比較対象</param>
		/// <returns>オブジェクトが等しいかどうかの値(true:等しい/false:等しくない)</returns>
		public override bool Equals(object obj)
		{
			Datas.PrintSetting rt = obj as Datas.PrintSetting;
			return (rt != null)
				&& (rt._card == this._card)
				&& (rt._mode == this._mode)
				&& (rt._align == this._align)
				&& (rt._font == this._font);
		}

		/// <summary>
		/// オブジェクトの複製
		/// </summary>
		/// <returns>複製されたオブジェクト</returns>
		public object Clone()
		{
			return this.MemberwiseClone();
		}

		/// <summary>
		/// コントロールへデータを出力する
		/// </summary>
		public void Export
		(
			ComboBox cbPrintSettingCard,
			ComboBox cbPrintSettingMode,
			ComboBox cbPrintSettingAlign,
			ComboBox cbPrintSettingFont
		)
		{
			Datas.PrintSetting._cards.Export( cbPrintSettingCard, this._card );
			Datas.PrintSetting._modes.Export( cbPrintSettingMode, this._mode );
			Datas.PrintSetting._aligns.Export( cbPrintSettingAlign, this._align );
			Datas.PrintSetting._fonts.Export( cbPrintSettingFont, this._font );
		}

		/// <summary>
		/// コントロールからデータを入力する
		/// </summary>
		public void Import
		(
			ComboBox cbPrintSettingCard,
			ComboBox cbPrintSettingMode,
			ComboBox cbPrintSettingAlign,
			ComboBox cbPrintSettingFont
		)
		{
			this._card = Datas.PrintSetting._cards.Import( cbPrintSettingCard, this._card );
			this._mode = Datas.PrintSetting._modes.Import( cbPrintSettingMode, this._mode );
			this._align = Datas.PrintSetting._aligns.Import( cbPrintSettingAlign, this._align );
			this._font = Datas.PrintSetting._fonts.Import( cbPrintSettingFont, this._font );
		}

		/// <summary>
		/// The card codes are not contiguous: 0x30, 0x32 to 0x34 and 0x37 to 0x3B, nine entries in
		/// all. Any other code leaves the combo box text unchanged on Export and cannot come from
		/// Import.
		/// </summary>
		private static readonly Datas.Choice _cards = new Datas.Choice( "カード種類", 0x30, 0x32, 0x33, 0x34, 0x37, 0x38, 0x39, 0x3A, 0x3B );
		private static readonly Datas.Choice _modes = new Datas.Choice( "印字方法", 0x30, 0x31 );
		/// <summary>
		/// Align offers only 0x30, 0x33 and 0x34.
		/// </summary>
		private static readonly Datas.Choice _aligns = new Datas.Choice( "印字座標", 0x30, 0x33, 0x34 );
		private static readonly Datas.Choice _fonts = new Datas.Choice( "フォント", 0x30, 0x31 );

		private byte _card = 0x30;
		private byte _mode = 0x30;
		private byte _align = 0x30;
		private byte _font = 0x30;
	}

	/// <summary>
	/// イメージの印字
	/// </summary>
	public class PrintImage : ICloneable
	{
		/// <summary>実行モード</summary>
		public byte Mode
		{
			get{ return this._mode; }
			set{ this._mode = value; }
		}

		/// <summary>印字バッファのクリア</summary>
		public byte Clear
		{
			get{ return this._clear; }
			set{ this._clear = value; }
		}

		/// <summary>印字位置の横座標</summary>
		public ushort X
		{
			get{ return this._x; }
			set{ this._x = value; }
		}

		/// <summary>印字位置の縦座標</summary>
		public ushort Y
		{
			get{ return this._y; }
			set{ this._y = value; }
		}

		/// <summary>イメージのビットマップファイル</summary>
		public string File
		{
			get{ return this._file; }
			set{ this._file = value; }
		}

		/// <summary>登録したアドレス</summary>
		public ushort Address
		{
			get{ return this._address; }
			set{ this._address = value; }
		}

		/// <summary>登録したイメージの幅</summary>
		public ushort Width
		{
			get{ return this._width; }
			set{ this._width = value; }
		}

		/// <summary>登録したイメージの高さ</summary>
		public ushort Height
		{
			get{ return this._height; }
			set{ this._height = value; }
		}

		/// <summary>
		/// コントロールの情報を設定する
		/// </summary>
		public static void SetControls
		(
			ComboBox cbPrintImageMode,
			ComboBox cbPrintImageClear,
			NumericUpDown nuPrintImageX,
			NumericUpDown nuPrintImageY,
			NumericUpDown nuPrintImageAddress,
			NumericUpDown nuPrintImageWidth,
			NumericUpDown nuPrintImageHeight
		)
		{
			// 実行モードを設定する
			Datas.Choice.ExecMode.SetControl( cbPrintImageMode );

			// 印字バッファのクリアを設定する
			Datas.Choice.Clear.SetControl( cbPrintImageClear );

			// 印字位置の横座標を設定する
			nuPrintImageX.Maximum = 319;
			// X runs 0..319 and Y 0..575, while Width and Height run 1..320 and 1..576. These
			// maxima are above NumericUpDown's default Maximum of 100, so these ranges must be in
			// place before Export assigns larger values.
			nuPrintImageX.Minimum = 0;

			// 印字位置の縦座標を設定する
			nuPrintImageY.Maximum = 575;
			nuPrintImageY.Minimum = 0;

			// 登録したアドレスを設定する
			nuPrintImageAddress.Maximum = ushort.MaxValue;
			nuPrintImageAddress.Minimum = 0;

			// 登録したイメージの幅を設定する
			nuPrintImageWidth.Maximum = 320;
			nuPrintImageWidth.Minimum = 1;

			// 登録したイメージの高さを設定する
			nuPrintImageHeight.Maximum = 576;
			nuPrintImageHeight.Minimum = 1;
		}

		/// <summary>
		/// オブジェクトの文字列表現を返す
		/// </summary>
		/// <returns>オブジェクトの文字列表現</returns>
		public override string ToString()
		{
			// X, Y, Address, Width and Height print in decimal, and only Mode and Clear print as
			// hex codes.
			return string.Format
			(
				 "Mode=0x{0:X2},Clear=0x{1:X2},X={2},Y={3},File={4},Address={5},Width={6},Height={7}"
				,this._mode
				,this._clear
				,this._x
				,this._y
				,this._file
				,this._address
				,this._width
				,this._height
			);
		}

		/// <summary>
		/// ハッシュ関数
		/// </summary>
		/// <returns>ハッシュ値</returns>
		public override int GetHashCode()
		{
			return this.ToString().GetHashCode();
		}

		/// <summary>
		/// 等価比較
		/// </summary>
		/// <param name="obj">比較対象</param>
		/// <returns>オブジェクトが等しいかどうかの値(true:等しい/false:等しくない)</returns>
		public override bool Equals(object obj)
		{
			Datas.PrintImage rt = obj as Datas.PrintImage;
			return (rt != null)
				&& (rt._mode == this._mode)
				&& (rt._clear == this._clear)
				&& (rt._x == this._x)
				&& (rt._y == this._y)
				&& (rt._file == this._file)
				&& (rt._address == this._address)
				&& (rt._width == this._width)
				&& (rt._height == this._height);
		}

		/// <summary>
		/// オブジェクトの複製
		/// </summary>
		/// <returns>複製されたオブジェクト</returns>
		public object Clone()
		{
			return this.MemberwiseClone();
		}

		/// <summary>
		/// コントロールへデータを出力する
		/// </summary>
		public void Export
		(
			ComboBox cbPrintImageMode,
			ComboBox cbPrintImageClear,
			NumericUpDown nuPrintImageX,
			NumericUpDown nuPrintImageY,
			TextBox edPrintImageFile,
			NumericUpDown nuPrintImageAddress,
			NumericUpDown nuPrintImageWidth,
			NumericUpDown nuPrintImageHeight
		)
		{
			// Mode and Clear use the Choice tables shared with PrintString, whose texts equal the
			// constants PrintBarcode uses for its own mode and clear lists.
			Datas.Choice.ExecMode.Export( cbPrintImageMode, this._mode );
			Datas.Choice.Clear.Export( cbPrintImageClear, this._clear );
			nuPrintImageX.Value = this._x;
			nuPrintImageY.Value = this._y;
			edPrintImageFile.Text = this._file;
			nuPrintImageAddress.Value = this._address;
			nuPrintImageWidth.Value = this._width;
			nuPrintImageHeight.Value = this._height;
		}

		/// <summary>
		/// コントロールからデータを入力する
		/// </summary>
		public void Import
		(
			ComboBox cbPrintImageMode,
			ComboBox cbPrintImageClear,
			NumericUpDown nuPrintImageX,
			NumericUpDown nuPrintImageY,
			TextBox edPrintImageFile,
			NumericUpDown nuPrintImageAddress,
			NumericUpDown nuPrintImageWidth,
			NumericUpDown nuPrintImageHeight
		)
		{
			this._mode = Datas.Choice.ExecMode.Import( cbPrintImageMode, this._mode );
			this._clear = Datas.Choice.Clear.Import( cbPrintImageClear, this._clear );
			// The ushort casts cannot overflow because every range set in SetControls stays within
			// 0..65535.
			this._x = (ushort)nuPrintImageX.Value;
			this._y = (ushort)nuPrintImageY.Value;
			this._file = edPrintImageFile.Text;
			this._address = (ushort)nuPrintImageAddress.Value;
			this._width = (ushort)nuPrintImageWidth.Value;
			this._height = (ushort)nuPrintImageHeight.Value;
		}

		private byte _mode = 0x30;
		private byte _clear = 0x30;
		private ushort _x = 0;
		private ushort _y = 0;
		private string _file = "";
		private ushort _address = 0;
		/// <summary>
		/// Width and Height start at 1, matching their controls' Minimum, so a fresh object exports
		/// without an out-of-range error.
		/// </summary>
		private ushort _width = 1;
		private ushort _height = 1;
	}

	/// <summary>
	/// 文字列の印字
	/// </summary>
	public class PrintString : ICloneable
	{
		/// <summary>実行モード</summary>
		public byte Mode
		{
			get{ return this._mode; }
			set{ this._mode = value; }
		}

		/// <summary>印字バッファのクリア</summary>
		public byte Clear
		{
			get{ return this._clear; }
			set{ this._clear = value; }
		}

		/// <summary>展開開始行</summary>
		public byte Line
		{
			get{ return this._line; }
			set{ this._line = value; }
		}

		/// <summary>文字データ</summary>
		public string Data
		{
			get{ return this._data; }
			set{ this._data = value; }
		}

		/// <summary>
		/// コントロールの情報を設定する
		/// </summary>
		public static void SetControls
		(
			ComboBox cbPrintStringMode,
			ComboBox cbPrintStringClear,
			NumericUpDown nuPrintStringLine
		)
		{
			// 実行モードを設定する
			Datas.Choice.ExecMode.SetControl( cbPrintStringMode );

			// 印字バッファのクリアを設定する
			Datas.Choice.Clear.SetControl( cbPrintStringClear );

			// 展開開始行を設定する
			nuPrintStringLine.Maximum = 20;
			// Line is limited to 0..20, and Import casts the value to byte.
			nuPrintStringLine.Minimum = 0;
		}

		/// <summary>
		/// オブジェクトの文字列表現を返す
		/// </summary>
		/// <returns>オブジェクトの文字列表現</returns>
		public override string ToString()
		{
			return string.Format
			(
				 "Mode=0x{0:X2},Clear=0x{1:X2},Line={2},Data={3}"
				,this._mode
				,this._clear
				,this._line
				,this._data
			);
		}

		/// <summary>
		/// ハッシュ関数
		/// </summary>
		/// <returns>ハッシュ値</returns>
		public override int GetHashCode()
		{
			return this.ToString().GetHashCode();
		}

		/// <summary>
		/// 等価比較
		/// </summary>
		/// <param name="obj">比較対象</param>
		/// <returns>オブジェクトが等しいかどうかの値(true:等しい/false:等しくない)</returns>
		public override bool Equals(object obj)
		{
			Datas.PrintString rt = obj as Datas.PrintString;
			return (rt != null)
				&& (rt._mode == this._mode)
				&& (rt._clear == this._clear)
				&& (rt._line == this._line)
				&& (rt._data == this._data);
		}

		/// <summary>
		/// オブジェクトの複製
		/// </summary>
		/// <returns>複製されたオブジェクト</returns>
		public object Clone()
		{
			return this.MemberwiseClone();
		}

		/// <summary>
		/// コントロールへデータを出力する
		/// </summary>
		public void Export
		(
			ComboBox cbPrintStringMode,
			ComboBox cbPrintStringClear,
			NumericUpDown nuPrintStringLine,
			TextBox edPrintStringData
		)
		{
			Datas.Choice.ExecMode.Export( cbPrintStringMode, this._mode );
			Datas.Choice.Clear.Export( cbPrintStringClear, this._clear );
			nuPrintStringLine.Value = this._line;
			edPrintStringData.Text = this._data;
		}

		/// <summary>
		/// コントロールからデータを入力する
		/// </summary>
		public void Import
		(
			ComboBox cbPrintStringMode,
			ComboBox cbPrintStringClear,
			NumericUpDown nuPrintStringLine,
			TextBox edPrintStringData
		)
		{
			this._mode = Datas.Choice.ExecMode.Import( cbPrintStringMode, this._mode );
			this._clear = Datas.Choice.Clear.Import( cbPrintStringClear, this._clear );
			this._line = (byte)nuPrintStringLine.Value;
			this._data = edPrintStringData.Text;
		}

		private byte _mode = 0x30;
		private byte _clear = 0x30;
		private byte _line = 0;
		private string _data = "";
	}

	/// <summary>
	/// コンボボックスの選択肢(装置に送るコードと表示文字列の対応)
	/// </summary>
	internal class Choice
	{
		/// <summary>実行モード</summary>
		internal static readonly Datas.Choice ExecMode = new Datas.Choice( new byte[]{ 0x30, 0x31, 0x32 }, "展開＋印字", "展開", "展開＋印字＋排出" );

		/// <summary>印字バッファのクリア</summary>
		internal static readonly Datas.Choice Clear = new Datas.Choice( new byte[]{ 0x30, 0x31 }, "印字バッファをクリアする", "印字バッファをクリアしない" );

		/// <summary>トラック</summary>
		internal static readonly Datas.Choice Track = new Datas.Choice( "トラック", 0x30, 0x31, 0x32, 0x33, 0x34, 0x35, 0x36 );

		/// <summary>
		/// 表示文字列を指定して選択肢を作る
		/// </summary>
		/// <param name="codes">コード</param>
		/// <param name="texts">コードごとの表示文字列</param>
		internal Choice(byte[] codes, params string[] texts)
		{
			// codes and texts are parallel arrays: the text at index i stands for the code at
			// index i, so both must have the same length and order. The arrays are kept as given,
			// not copied. The second constructor builds the texts by formatting each code as the
			// name plus two hex digits and "h"; for example, "トラック" with 0x35 gives "トラック35h".
			this._codes = codes;
			this._texts = texts;
		}

		/// <summary>
		/// 名称とコードから表示文字列(例:"トラック30h")を作って選択肢を作る
		/// </summary>
		/// <param name="name">名称</param>
		/// <param name="codes">コード</param>
		internal Choice(string name, params byte[] codes)
			: this( codes, Array.ConvertAll( codes, code => string.Format( "{0}{1:X2}h", name, code ) ) )
		{
		}

		/// <summary>
		/// コンボボックスに選択肢を設定する
		/// </summary>
		internal void SetControl(ComboBox cb)
		{
			// Appends every text, so calling it twice on the same combo box lists each choice
			// twice.
			cb.Items.AddRange( this._texts );
		}

		/// <summary>
		/// コードに対応する表示文字列をコンボボックスへ出力する
		/// </summary>
		internal void Export(ComboBox cb, byte code)
		{
			// Searches codes from the start. For a code that is not in the table, index is -1 and
			// the combo box keeps its current text. If codes were duplicated, the first match
			// would win.
			int index = Array.IndexOf( this._codes, code );
			if(index >= 0) cb.Text = this._texts[index];
		}

		/// <summary>
		/// コンボボックスの表示文字列に対応するコードを返す
		/// </summary>
		/// <returns>対応するコード(選択肢にない場合はcode)</returns>
		internal byte Import(ComboBox cb, byte code)
		{
			// Array.IndexOf matches the text exactly. With no match the caller's code comes back,
			// and callers pass their current value, so the field stays unchanged.
			int index = Array.IndexOf( this._texts, cb.Text );
			return (index >= 0) ? this._codes[index] : code;
		}

		private readonly byte[] _codes;
		private readonly string[] _texts;
	}

	/// <summary>
	/// 装置に送るデータへの変換
	/// </summary>
	public static class DeviceData
	{
		/// <summary>
		/// 文字列を装置に送るバイト列(コードページ932)に変換する
		/// </summary>
		/// <param name="text">文字列</param>
		/// <returns>バイト列</returns>
		public static byte[] Encode(string text)
		{
			// Encodes with code page 932. A null text is treated as empty and gives a zero-length
			// array.
			return System.Text.Encoding.GetEncoding( 932 ).GetBytes( text ?? "" );
		}

		/// <summary>
		/// ビットマップファイルを装置に送るイメージデータに変換する
		///  1バイトに8ドット(上位ビットが左)、暗いドットを1とし、各行はバイト単位に切り上げる。
		/// </summary>
		/// <param name="file">ビットマップファイル</param>
		/// <param name="width">ビットマップの幅を受け取る</param>
		/// <param name="height">ビットマップの高さを受け取る</param>
		/// <returns>イメージデータ</returns>
		public static byte[] PackBitmap(string file, out ushort width, out ushort height)
		{
			// The Bitmap is disposed when the block ends, even if reading pixels throws. No
			// exception is caught here, so an unreadable file raises to the caller.
			using(System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap( file ))
			{
				width = (ushort)bitmap.Width;
				height = (ushort)bitmap.Height;

				// stride is the number of bytes per row, rounded up. Width 10 gives (10 + 7) / 8 =
				// 2, so the last 6 bits of each row stay 0.
				int stride = (width + 7) / 8;
				// The buffer size comes from V31Control.GetNecessaryBytes, and the indexing below
				// needs at least stride × height bytes. A new byte array starts all zero, so only
				// dark pixels need setting.
				byte[] data = new byte[V31Control.GetNecessaryBytes( width, height )];
				for(int y = 0; y < height; y++)
				{
					for(int x = 0; x < width; x++)
					{
						// GetBrightness returns a value from 0 to 1. Anything below 0.5 counts as
						// a dark dot and sets a bit, so black becomes 1 and white stays 0.
						if(bitmap.GetPixel( x, y ).GetBrightness() < 0.5f)
						{
							// Pixel (x, y) lands in row y, byte x / 8, at bit 0x80 >> (x % 8). For
							// width 10, pixel x = 9, y = 1 goes to data[1 * 2 + 1] = data[3] with
							// mask 0x40.
							data[(y * stride) + (x / 8)] |= (byte)(0x80 >> (x % 8));
						}
					}
				}
				// Returned inside the using block, so the bitmap is disposed after width, height
				// and all pixels have been read.
				return data;
			}
		}
	}

	/// <summary>
	/// 送受信アプリケーションデータクラス
	/// </summary>
	public class AppData : ICloneable
	{
		/// <summary>ウィンドウ位置(X座標)</summary>
		public int Left
		{
			// XmlSerializer in Load and Save reads and writes this class only through public
			// members such as these get/set properties, so each setting needs such a property to
			// be persisted. The private fields are not serialized directly.
			get{ return this._left; }
			set{ this._left = value; }
		}

		/// <summary>ウィンドウ位置(Y座標)</summary>
		public int Top
		{
			get{ return this._top; }
			set{ this._top = value; }
		}

		/// <summary>通信ポートパラメータ</summary>
		public Datas.CommPort CommPort
		{
			get{ return this._commPort; }
			set{ this._commPort = value; }
		}

		/// <summary>初期化</summary>
		public Datas.Initialize Initialize
		{
			get{ return this._initialize; }
			set{ this._initialize = value; }
		}

		/// <summary>カードリード</summary>
		public Datas.Read Read
		{
			get{ return this._read; }
			set{ this._read = value; }
		}

		/// <summary>カードライト</summary>
		public Datas.Write Write
		{
			get{ return this._write; }
			set{ this._write = value; }
		}

		/// <summary>外字登録</summary>
		public Datas.RegisterGaiji RegisterGaiji
		{
			get{ return this._registerGaiji; }
			set{ this._registerGaiji = value; }
		}

		/// <summary>イメージファイルの登録</summary>
		public Datas.RegisterImage RegisterImage
		{
			get{ return this._registerImage; }
			set{ this._registerImage = value; }
		}

		/// <summary>設定情報の印字</summary>
		public Datas.PrintSetting PrintSetting
		{
			get{ return this._printSetting; }
			set{ this._printSetting = value; }
		}

		/// <summary>イメージの印字</summary>
		public Datas.PrintImage PrintImage
		{
			get{ return this._printImage; }
			set{ this._printImage = value; }
		}

		/// <summary>文字列の印字</summary>
		public Datas.PrintString PrintString
		{
			get{ return this._printString; }
			set{ this._printString = value; }
		}

		/// <summary>バーコードの印字</summary>
		public Datas.PrintBarcode PrintBarcode
		{
			get{ return this._printBarcode; }
			set{ this._printBarcode = value; }
		}

        /// <summary>ＩＳＯ記録情報</summary>
        public Datas.ISOWrite ISOWrite
        {
            // Persisted like the other sections. If the file has no element for it, Load keeps the
            // default ISOWrite that the deserialized object was constructed with.
            get { return this._isoWrite; }
            set { this._isoWrite = value; }
        }

		/// <summary>設定保存ファイルのフルパス</summary>
		static AppData()
		{
			// アプリケーションデータフォルダのパスを取得する
			string strPath = System.IO.Path.Combine
			(
				 System.Environment.GetFolderPath( System.Environment.SpecialFolder.ApplicationData )
				,Application.CompanyName + @"\" + Application.ProductName
			);
			
			// アプリケーションデータフォルダが存在しない場合は作成する
			System.IO.Directory.CreateDirectory( strPath );

			// フルパスを作る
			Datas.AppData._configFile = System.IO.Path.Combine
			(
				 strPath
				 ,Application.ProductName + "_" + Application.ProductVersion
			) + Datas.AppData._configExt;
		}

		/// <summary>
		/// ハッシュ関数
		/// </summary>
		/// <returns>ハッシュ値</returns>
		public override int GetHashCode()
		{
			return this.ToString().GetHashCode();
		}

		/// <summary>
		/// 等価比較
		/// </summary>
		/// <param name="obj">比較対象</param>
		/// <returns>オブジェクトが等しいかどうかの値(true:等しい/false:等しくない)</returns>
		public override bool Equals(object obj)
		{
			bool ret = false;

			if(obj != null)
			{
				if(obj == this) ret = true;
				else if(obj is Datas.AppData)
				{
					Datas.AppData rt = (Datas.AppData)obj;
					// The window position must match, and each section is compared through its own
					// Equals, which checks it field by field.
					ret = (
						(rt._left == this._left)
						&&
						(rt._top == this._top)
						&&
						rt._commPort.Equals(this._commPort)
						&&
						rt._initialize.Equals(this._initialize)
						&&
						rt._read.Equals(this._read)
						&&
						rt._write.Equals(this._write)
						&&
						rt._registerGaiji.Equals(this._registerGaiji)
						&&
						rt._registerImage.Equals(this._registerImage)
						&&
						rt._printSetting.Equals(this._printSetting)
						&&
						rt._printImage.Equals(this._printImage)
						&&
						rt._printString.Equals(this._printString)
						&&
						rt._printBarcode.Equals(this._printBarcode)
						&&
						rt._isoWrite.Equals(this._isoWrite)
					);
				}
			}

			return ret;
		}

		/// <summary>
		/// オブジェクトの複製
		/// </summary>
		/// <returns>複製されたオブジェクト</returns>
		public object Clone()
		{
			// Each section is cloned, so changing a section object of the copy never alters this
			// object. The window position is copied by value.
			Datas.AppData clone = new Datas.AppData();

			clone._left = this._left;
			clone._top = this._top;
			clone._commPort = (Datas.CommPort)this._commPort.Clone();
			clone._initialize = (Datas.Initialize)this._initialize.Clone();
			clone._read = (Datas.Read)this._read.Clone();
			clone._write = (Datas.Write)this._write.Clone();
			clone._registerGaiji = (Datas.RegisterGaiji)this._registerGaiji.Clone();
			clone._registerImage = (Datas.RegisterImage)this._registerImage.Clone();
			clone._printSetting = (Datas.PrintSetting)this._printSetting.Clone();
			clone._printImage = (Datas.PrintImage)this._printImage.Clone();
			clone._printString = (Datas.PrintString)this._printString.Clone();
			clone._printBarcode = (Datas.PrintBarcode)this._printBarcode.Clone();
			clone._isoWrite = (Datas.ISOWrite)this._isoWrite.Clone();
			
			return clone;
		}

		/// <summary>
		/// 送受信アプリケーションデータをロードする
		/// </summary>
		/// <returns>ロードの結果(true:成功/false:失敗)</returns>
		public bool Load()
		{
			// A missing config file is created from the current values by Save, so the first run
			// writes the defaults and returns Save's result.
			bool ret = false;

			// ファイルが存在しない場合は新規作成する
			if(! System.IO.File.Exists(Datas.AppData._configFile)) ret = this.Save();
			else
			{
				System.Xml.Serialization.XmlSerializer serializer = null;
				System.IO.FileStream fileStream = null;

				try
				{
					// A new serializer is built on each call. Deserialization constructs a fresh
					// AppData with its default sections and then fills in whatever elements the
					// file holds.
					serializer = new System.Xml.Serialization.XmlSerializer(typeof(Datas.AppData));
					fileStream = new System.IO.FileStream(Datas.AppData._configFile, System.IO.FileMode.Open);

					Datas.AppData rt = (Datas.AppData)serializer.Deserialize(fileStream);

					// Fields are copied only after Deserialize returns, so a failed open or parse
					// leaves this object's values as they were and Load returns false.
					this._left = rt._left;
					this._top = rt._top;
					// The sections are taken by reference from rt, which is dropped afterwards, so
					// no clone is needed.
					this._commPort = rt._commPort;
					this._initialize = rt._initialize;
					this._read = rt._read;
					this._write = rt._write;
					this._registerGaiji = rt._registerGaiji;
					this._registerImage = rt._registerImage;
					this._printSetting = rt._printSetting;
					this._printImage = rt._printImage;
					this._printString = rt._printString;
					this._printBarcode = rt._printBarcode;
					this._isoWrite = rt._isoWrite;

					ret = true;
				}
				catch(System.Exception){}
				finally
				{
					// Closes the file whether or not deserialization threw. The stream is still
					// null when opening it failed.
					if(fileStream != null) fileStream.Close();
				}
			}

			return ret;
		}

		/// <summary>
		/// 送受信アプリケーションデータを保存する
		/// </summary>
		/// <returns>保存の結果(true:成功/false:失敗)</returns>
		public bool Save()
		{
			bool ret = false;

			System.Xml.Serialization.XmlSerializer serializer = null;
			System.IO.FileStream fileStream = null;

			try
			{
				serializer = new System.Xml.Serialization.XmlSerializer(typeof(Datas.AppData));
				// FileMode.Create creates the file or truncates an existing one, so the XML
				// replaces the previous contents instead of being appended.
				fileStream = new System.IO.FileStream(Datas.AppData._configFile, System.IO.FileMode.Create);

				// Any failure here is caught below and reported only as a false return.
				serializer.Serialize(fileStream, this);
				ret = true;
			}
			catch(System.Exception){}
			finally
			{
				if(fileStream != null) fileStream.Close();
			}

			return ret;
		}

		/// <summary>拡張子</summary>
		private const string _configExt = ".config";

		/// <summary>パリティ選択肢(なし)</summary>
		public const string _strParityNone = "なし";
		/// <summary>パリティ選択肢(偶数)</summary>
		public const string _strParityEven = "偶数";
		/// <summary>パリティ選択肢(奇数)</summary>
		public const string _strParityOdd = "奇数";

		/// <summary>ストップビット選択肢(１)</summary>
		public const string _strStopBitsOne = "1";
		/// <summary>ストップビット選択肢(２)</summary>
		public const string _strStopBitsTwo = "2";

		/// <summary>設定保存ファイルのフルパス名</summary>
		private static string _configFile;

		/// <summary>ウィンドウ位置(X座標)</summary>
		private int _left;
		/// <summary>ウィンドウ位置(Y座標)</summary>
		private int _top;
		/// <summary>通信ポートパラメータ</summary>
		private Datas.CommPort _commPort = new Datas.CommPort();
		/// <summary>初期化</summary>
		private Datas.Initialize _initialize = new Datas.Initialize();
		/// <summary>カードリード</summary>
		private Datas.Read _read = new Datas.Read();
		/// <summary>カードライト</summary>
		private Datas.Write _write = new Datas.Write();
		/// <summary>外字登録</summary>
		private Datas.RegisterGaiji _registerGaiji = new Datas.RegisterGaiji();
		/// <summary>イメージファイルの登録</summary>
		private Datas.RegisterImage _registerImage = new Datas.RegisterImage();
		/// <summary>設定情報の印字</summary>
		private Datas.PrintSetting _printSetting = new Datas.PrintSetting();
		/// <summary>イメージの印字</summary>
		private Datas.PrintImage _printImage = new Datas.PrintImage();
		/// <summary>文字列の印字</summary>
		private Datas.PrintString _printString = new Datas.PrintString();
		/// <summary>バーコードの印字</summary>
		private Datas.PrintBarcode _printBarcode = new Datas.PrintBarcode();
		/// <summary>ＩＳＯ記録情報</summary>
		private Datas.ISOWrite _isoWrite = new Datas.ISOWrite();
	}
}
