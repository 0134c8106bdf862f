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
				else if(obj is Datas.PrintBarcode)
				{
					Datas.PrintBarcode rt = (Datas.PrintBarcode)obj;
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
			Datas.PrintBarcode notify = new Datas.PrintBarcode();

			notify._mode = this._mode;
			notify._clear = this._clear;
			notify._kind = this._kind;
			notify._tip = this._tip;
			notify._width = this._width;
			notify._height = this._height;
			notify._x = this._x;
			notify._y = this._y;
			notify._data = this._data;

			return notify;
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

			this._height = (byte)nuPrintBarcodeHeight.Value;
			this._x = (byte)nuPrintBarcodeX.Value;
			this._y = (byte)nuPrintBarcodeY.Value;
			this._data = edPrintBarcodeData.Text;
		}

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
		private const byte _maxY = 2*32;

		private byte _mode = 0x30;
		private byte _clear = 0x30;
		private byte _kind = 0x30;
		private byte _tip = 0x30;
		private byte _width = 0x30;
		private byte _height = _minHeight;
		private byte _x = 0;
		private byte _y = 0;
		private string _data = "";
	}

	/// <summary>
	/// 送受信アプリケーションデータクラス
	/// </summary>
	public class AppData : ICloneable
	{
		/// <summary>ウィンドウ位置(X座標)</summary>
		public int Left
		{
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
            get { return this.m_isowrite; }
            set { this.m_isowrite = value; }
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
						rt.m_isowrite.Equals(this.m_isowrite)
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
			Datas.AppData notify = new Datas.AppData();

			notify._left = this._left;
			notify._top = this._top;
			notify._commPort = (Datas.CommPort)this._commPort.Clone();
			notify._initialize = (Datas.Initialize)this._initialize.Clone();
			notify._read = (Datas.Read)this._read.Clone();
			notify._write = (Datas.Write)this._write.Clone();
			notify._registerGaiji = (Datas.RegisterGaiji)this._registerGaiji.Clone();
			notify._registerImage = (Datas.RegisterImage)this._registerImage.Clone();
			notify._printSetting = (Datas.PrintSetting)this._printSetting.Clone();
			notify._printImage = (Datas.PrintImage)this._printImage.Clone();
			notify._printString = (Datas.PrintString)this._printString.Clone();
			notify._printBarcode = (Datas.PrintBarcode)this._printBarcode.Clone();
			notify.m_isowrite = (Datas.ISOWrite)this.m_isowrite.Clone();
			
			return notify;
		}

		/// <summary>
		/// 送受信アプリケーションデータをロードする
		/// </summary>
		/// <returns>ロードの結果(true:成功/false:失敗)</returns>
		public bool Load()
		{
			bool ret = false;

			// ファイルが存在しない場合は新規作成する
			if(! System.IO.File.Exists(Datas.AppData._configFile)) ret = this.Save();
			else
			{
				System.Xml.Serialization.XmlSerializer serializer = null;
				System.IO.FileStream fileStream = null;

				try
				{
					serializer = new System.Xml.Serialization.XmlSerializer(typeof(Datas.AppData));
					fileStream = new System.IO.FileStream(Datas.AppData._configFile, System.IO.FileMode.Open);

					Datas.AppData rt = (Datas.AppData)serializer.Deserialize(fileStream);

					this._left = rt._left;
					this._top = rt._top;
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
					this.m_isowrite = rt.m_isowrite;

					ret = true;
				}
				catch(System.Exception){}
				finally
				{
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
				fileStream = new System.IO.FileStream(Datas.AppData._configFile, System.IO.FileMode.Create);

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
		private Datas.ISOWrite m_isowrite = new Datas.ISOWrite();
	}
}
