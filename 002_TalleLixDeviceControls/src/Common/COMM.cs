/*
 * Wraps the kernel32 serial-port calls so that managed code can find, configure and open a COM
 * port and exchange bytes with it. Static helpers test port numbers 1 to 256 by opening and then
 * closing each one. The nested Port class holds settings that can only change while the port is
 * closed. Port.Open creates the handle, copies those settings into a DCB, sets buffers, purges the
 * queues, applies timeouts and then sets RTS and DTR. Write, GetCh and ReadBytes use that handle
 * until Close or Dispose releases it, and the enums and structs at the end mirror the native
 * values and layouts these calls pass by reference.
 */
using System.Runtime.InteropServices;
using System.Threading;
using System.IO;
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using TalleLix.Common;

namespace TalleLix.Common
{
  /// <summary>
  /// Holds the native declarations and the port-testing helpers; the nested Port class calls its
  /// private members directly, which C# allows for nested types.
  /// </summary>
  public class COMM
  {
    #region 定数
    /// <summary>
    /// ポート番号最小値定義
    /// </summary>
    private const ushort _minPortNo = 1;

    /// <summary>
    /// ポート番号最大値定義
    /// </summary>
    private const ushort _maxPortNo = 256;

    /// <summary>
    /// デフォルトポート名ヘッダ
    /// </summary>
    private const string _defPortHeader = "COM";

    /// <summary>
    /// デバイス名の接頭辞(COM10以上のポートはこれを付けないと開けない)
    /// </summary>
    private const string _defDevicePrefix = @"\\.\";


    #endregion

    #region SetupComm() -cfを使用
    /// <summary>通信処理を実行させる</summary>
    /// <param name="hFile">キャラクタデバイスへのハンドル</param>
    /// <param name="dwFunc">実行する機能</param>
    /// <returns>成功した場合はTrue、失敗した場合はFalse</returns>
    /// <seealso cref="http://msdn2.microsoft.com/ja-jp/library/aa363428.aspx"/>
    [DllImport("kernel32.dll", SetLastError = true)]
    internal static extern bool EscapeCommFunction(IntPtr hFile, uint dwFunc);

    //回線制御
    private const uint SETXOFF = 1;    //Xoff文字を発信する。送信が中止したように動作
    private const uint SETXON = 2;    //Xon文字を発信する。送信が再開したように動作
    /// <summary>
    /// Within this file, only the RTS and DTR pairs are passed to EscapeCommFunction, by the RTS
    /// and DTR setters of Port.
    /// </summary>
    private const uint SETRTS = 3;    //RTS信号に回線制御を行う
    private const uint CLRRTS = 4;
    private const uint SETDTR = 5;    //SDTR信号に回線制御を行う
    private const uint CLRDTR = 6;
    private const uint RESETDEV = 7;  //文字の送受処理を中断して、ハードウェアをソフトウェアでリセットする
    private const uint SETBREAK = 8;  //回線をモニターする信号に関係なく、ブレーク（回線を占有して、相手に通信反応を促す）状態にする（送信データ数が0の）データを送信する
    private const uint CLRBREAK = 9;


    #endregion

    #region 関数群定義
    /// <summary>
    /// ポート情報取得
    /// </summary>
    /// <param name="hFile"> ハンドル</param>
    /// <param name="lpDCB">ポート情報</param>
    /// <returns></returns>
    [DllImport("kernel32.dll")]
    internal static extern int GetCommState(IntPtr hFile, ref DCB lpDCB);

    /// <summary>
    /// ポート情報設定
    /// </summary>
    /// <param name="hFile"> ハンドル</param>
    /// <param name="lpDCB">ポート情報</param>
    /// <returns></returns>
    [DllImport("kernel32.dll")]
    internal static extern Boolean SetCommState(IntPtr hFile, ref DCB lpDCB);


    /// <summary>デバイスの通信設定を行う</summary>
    /// <remarks>
    /// コミニケーション・リソースの初期化
    /// </remarks>
    /// <param name="hFile">デバイスへのハンドル</param>
    /// <param name="dwInQueue">入力バッファサイズ</param>
    /// <param name="dwOutQueue">出力バッファサイズ</param>
    /// <returns>成功した場合はTrue、失敗した場合はFalse</returns>
    [DllImport("kernel32.dll", SetLastError = true)]
    internal static extern bool SetupComm(IntPtr hFile, uint dwInQueue, uint dwOutQueue);

    /// <summary>通信バッファの内容を破棄する</summary>
    /// <param name="hFile">デバイスへのハンドル</param>
    /// <param name="dwFlags">実行する操作</param>
    /// <returns>成功した場合はTrue、失敗した場合はFalse</returns>
    [DllImport("kernel32.dll", SetLastError = true)]
    internal static extern bool PurgeComm(IntPtr hFile, PURGE dwFlags);

    /// <summary>時間制御を初期化する</summary>
    /// <param name="hFile">キャラクタデバイスへのハンドル</param>
    /// <param name="lpCommTimeouts">COMMTIMEOUTS構造体</param>
    /// <returns>成功した場合はtrue、失敗した場合はfalse</returns>
    [DllImport("kernel32.dll", SetLastError = true)]
    internal static extern bool SetCommTimeouts(IntPtr hFile, ref COMMTIMEOUTS lpCommTimeouts);

    /// <summary>モデム制御レジスタの値を返す</summary>
    /// <param name="hFile">キャラクタデバイスへのハンドル</param>
    /// <param name="lpModemStat">DWORD型変数へのポインタ<br />この変数は、モデム制御レジスタの値を含む</param>
    /// <returns>成功した場合はtrue、失敗した場合はfalse</returns>
    [DllImport("kernel32.dll", SetLastError = true)]
    internal static extern bool GetCommModemStatus(IntPtr hFile, ref uint lpModemStat);

    /// <summary>通信デバイスの現在のエラーと通信デバイスの現在の状態を報告する</summary>
    /// <param name="hFile">キャラクタデバイスへのハンドル</param>
    /// <param name="lpErrors">デバイスエラーを受け取る変数へのポインタ</param>
    /// <param name="lpStat">COMSTAT構造体</param>
    /// <returns>成功した場合はtrue、失敗した場合はfalse</returns>
    [DllImport("kernel32.dll", SetLastError = true)]
    internal static extern bool ClearCommError(IntPtr hFile, ref int lpErrors, ref COMSTAT lpStat);
    #endregion

    /// <summary>
    /// 実行環境下で有効となっている通信ポートをすべて取得
    /// </summary>
    /// <returns>ポート名配列</returns>
    public static string[] GetPortNames()
    {
      // Names are added in ascending numeric order, so a result reads like COM1, COM3, COM10
      // rather than in string order.
      List<string> lstPort = new List<string>();

      // Each candidate is opened and closed in turn, so one scan can cost up to 256 CreateFile
      // calls; a port that another handle holds open fails the exclusive open and is left out.
      for (ushort i = _minPortNo; i <= _maxPortNo; i++)
      {
        if (COMM.IsValidPortNo(i))
        {
          lstPort.Add(string.Format("{0}{1}", _defPortHeader, i));
        }
      }

      // When no port can be opened, the array is empty.
      return lstPort.ToArray();
    }

    /// <summary>
    /// ポート番号が通信ポートとして存在するかの判定
    /// </summary>
    /// <param name="portNo">ポート番号</param>
    /// <returns>[TRUE] 指定したポート番号は存在する<br />[FALSE]指定したポートは存在しない</returns>
    private static bool IsValidPortNo(ushort portNo)
    {
      // Existence is judged only by whether an exclusive open succeeds right now, so a port that
      // exists but is busy gives false.
      bool bReturn = false;

      // 引数のポート番号の先頭にデフォルトヘッダー文字列を付けてポート名称を作る。
      IntPtr portHandle = COMM.CreateFile(portNo);

      // 戻り値が有効なファイル・ハンドルであった場合はポートは存在する
      if (portHandle != Win32API.INVALID_HANDLE_VALUE)
      {
        // The trial handle is closed at once so that the port stays free for a later Open.
        bReturn = true;

        // ハンドルクローズ
        Win32API.CloseHandle(portHandle);
      }

      return bReturn;
    }

    /// <summary>ポートのハンドルを返す</summary>
    /// <param name="portNo">ポート番号</param>
    /// <returns>ポートハンドル</returns>
    private static IntPtr CreateFile(ushort portNo)
    {
      // Every number gets the device prefix, so port 12 becomes \\.\COM12, and COM1 to COM9 use
      // the same form. The arguments are read/write access, share mode 0 (exclusive), no security
      // attributes, OPEN_EXISTING, normal attributes and no template.
      return Win32API.CreateFile(string.Format("{0}{1}{2}", _defDevicePrefix, _defPortHeader, portNo),
          Win32API.GENERIC.READ | Win32API.GENERIC.WRITE,
          0,
          0,
          3,    // OPEN_EXISTING
          128,  // FILE_ATTRIBUTE_NORMAL
          0);
    }

    #region クラス群
    /// <summary>
    /// Holds one serial port's settings and, once it is opened, its handle. Every settings setter
    /// throws IOException while the port is open, so configure it first and then call Open. RTS,
    /// DTR and the modem-status getters need an open port. Dispose and the finalizer both end in
    /// Close.
    /// </summary>
    public class Port : IDisposable
    {
      #region 定数

      /// <summary>
      /// Port number 0 marks that the constructor's scan found no port that could be opened; the
      /// scan itself starts at 1.
      /// </summary>
      private const ushort _defNo = 0;

      //ボーレイト	BAUD_BPS
      //※300bpsの数値指定は使用者責任においてハードウエアの制御で行ってください。
      private const BASE_BAUDRATE _defBaudRate = BASE_BAUDRATE._9600;
      private const BASE_PARITY _defParity = BASE_PARITY.NO;
      // ストップビット
      private const BASE_STOPBITS _defStopBits = BASE_STOPBITS.ONE;
      // バイト長(ビット長)
      private const BASE_BYTESIZE _defByteSize = BASE_BYTESIZE.BITS8;
      // Noフロー制御
      private const BASE_HANDSHAKE _defHandShake = BASE_HANDSHAKE.None;

      // 受信バッファサイズ
      private const uint _defRBufSize = 4096;

      // 送信バッファサイズ
      private const uint _defWBufSize = 4096;

      /// <summary>指定したポート番号が使用できない場合のエラー文</summary>
      private const string _errCanNotUsedPortNo = "指定したポート番号は使用できません";

      /// <summary>ポートが開いている状態で設定しようとした場合のエラー文</summary>
      private const string _errAlreadyOpen = "通信デバイスが開いています";

      /// <summary>ボーレートが範囲外の場合のエラー文</summary>
      public const string _errBaudRateOutOfRange = "ボーレイト値が範囲外です";

      /// <summary>パリティが範囲外の場合のエラー文</summary>
      public const string _errParityOutOfRange = "パリティが範囲外です";

      /// <summary>ストップビットが範囲外の場合のエラー文</summary>
      public const string _errStopBitsOutOfRange = "ストップビットが範囲外です";

      /// <summary>ポートをオープンしたのに、DCBブロックの取得できなかった</summary>
      private const string _errCanNotExecGetCommState = "[Win32API] GetCommState()の実行に失敗しました";

      /// <summary>ポートをオープンしたのに、DCBブロックの設定できなかった</summary>
      private const string _errCanNotExecSetCommState = "[Win32API] SetCommState()の実行に失敗しました";

      /// <summary>モデム制御レジスタの値を取得できなかった</summary>
      private const string _errCanNotExecGetCommModemStatus = "[Win32API] GetCommModemStatus()の実行に失敗しました";

      /// <summary>デバイスの通信設定を行えなかった</summary>
      private const string _errCanNotExecSetupComm = "[Win32API] SetupComm()の実行に失敗しました";

      /// <summary>通信バッファの内容を破棄できなかった</summary>
      private const string _errCanNotExecPurgeComm = "[Win32API] PurgeComm()の実行に失敗しました";

      /// <summary>時間制御を初期化できなかった</summary>
      private const string _errCanNotExecSetCommTimeouts = "[Win32API] SetCommTimeouts()の実行に失敗しました";

      /// <summary>通信の機能を実行できなかった</summary>
      private const string _errCanNotExecEscapeCommFunction = "[Win32API] EscapeCommFunction()の実行に失敗しました";

      /// <summary>通信デバイスの現在のエラーと通信デバイスの現在の状態を報告できなかった</summary>
      private const string _errCanNotExecClearCommError = "[Win32API] ClearCommError()の実行に失敗しました";

      /// <summary>通信を開いていない状態で操作しようとした際に発生するエラー文</summary>
      private const string _errIsNotOpenYet = "シリアル通信デバイスが未だ開いていません";

      /// <summary>ポート名が存在しないメッセージ</summary>
      private const string _errPortNameIsNull = "ポート名がNULLです";

      /// <summary>ポート名の書式が間違っている</summary>
      private const string _errInvalidPortName = "ポート名が不正です";

      /// <summary>ビットサイズ値が許容範囲外</summary>
      private const string _errByteSizeOutOfRange = "バイト長が範囲外です";

      /// <summary>フロー制御が許容範囲外</summary>
      private const string _errHandShakeOutOfRange = "フロー制御が範囲外です";

      #endregion End 定数

      #region フィールド

      //ポート番号
      private ushort _portNo;

      //パリティ
      private BASE_PARITY _parity;

      //ストップビット
      private BASE_STOPBITS _stopBits;

      /// <summary>
      /// Set by HandShake; an unassigned field is 0, which is None. Open maps it onto DCB
      /// flow-control bits, and the RTS and DTR setters refuse a line that the chosen mode drives.
      /// </summary>
      private BASE_HANDSHAKE _handShake;

      /// <summary>
      /// Passed to SetCommTimeouts by Open and Write. In this class only the write fields are
      /// assigned, by CalcWriteTimeout and Write, so the read fields stay zero.
      /// </summary>
      private COMMTIMEOUTS _commtimeouts;

      /// <summary>
      /// Filled by ClearCommError; GetCh and ReadBytes read its cbInQue to learn how many received
      /// bytes are waiting.
      /// </summary>
      private COMSTAT _comstat;

      /// <summary>
      /// Reused by every Write so that a pending write can be waited on with GetOverlappedResult.
      /// </summary>
      private Win32API.OVERLAPPED _wrtOverLapped;

      /// <summary>
      /// Reused by every GetCh and ReadBytes call for the same kind of wait on reads.
      /// </summary>
      private Win32API.OVERLAPPED _rdOverLapped;

      /// <summary>
      /// Holds the last Win32 error code recorded by Write and ReadBytes.
      /// </summary>
      private Win32API.ERROR _err;


      #endregion End フィールド

      #region プロパティ

      /// <summary>通信ポートハンドル</summary>
      private IntPtr _handle = Win32API.INVALID_HANDLE_VALUE;

      /// <summary>ポートのボーレート</summary>
      private BASE_BAUDRATE _baudRate = _defBaudRate;

      /// <summary>設定データ長</summary>
      private BASE_BYTESIZE _byteSize = _defByteSize;

      /// <summary>レシーブバッファサイズ</summary>
      private uint _rBufSize = _defRBufSize;

      /// <summary>送信バッファサイズ</summary>
      private uint _wBufSize = _defWBufSize;

      /// <summary>RTS出力状態</summary>
      private bool _rts = true;

      /// <summary>DTR出力状態</summary>
      private bool _dtr = true;

      /// <summary>通信ポートがオープン状態の取得</summary>
      public bool IsOpen
      {
        // Open state comes only from the handle: Close resets it to INVALID_HANDLE_VALUE, so no
        // separate flag has to be kept in step.
        get
        {
          return (_handle != Win32API.INVALID_HANDLE_VALUE);
        }
      }

      /// <summary>通信ポート番号の設定</summary>
      public ushort PortNo
      {
        // Accepts a number only while closed, and only if an exclusive trial open of that port
        // succeeds at the moment of the call.
        set
        {
          if (IsOpen)
          {
            throw new IOException(_errAlreadyOpen);
          }
          else if (false == IsValidPortNo(value))
          {
            throw new IOException(_errCanNotUsedPortNo);
          }
          else
          {
            _portNo = value;
          }
        }
        get
        {
          return _portNo;
        }
      }

      /// <summary>通信ポート名の設定</summary>
      public string PortName
      {
        // Accepts "COM" followed by one to three characters (total length 4 to 6) that parse as an
        // int; for example, "COM12" stores 12. Unlike PortNo, this path neither checks the open
        // state nor tries to open the port.
        set
        {
          if (null == value)
          {
            throw new ArgumentNullException(_errPortNameIsNull);
          }
          else if (false == ComDef.IsBw(value.Length, (_defPortHeader.Length + 1), (_defPortHeader.Length + 3)))
          {
            throw new FormatException(_errInvalidPortName);
          }
          else if (value.Substring(0, _defPortHeader.Length) != _defPortHeader)
          {
            throw new FormatException(_errInvalidPortName);
          }
          else
          {
            int nPortNo = 0;
            if (false == int.TryParse(value.Substring(_defPortHeader.Length, value.Length - _defPortHeader.Length), out nPortNo))
            {
              throw new FormatException(_errInvalidPortName);
            }

            _portNo = (ushort)nPortNo;
          }
        }
        get
        {
          // Built from the number on each call, so when the constructor found no port this returns
          // "COM0".
          return (_defPortHeader + _portNo.ToString());
        }
      }

      /// <summary>ポートのボーレート設定</summary>
      public BASE_BAUDRATE BaudRate
      {
        set
        {
          if (IsOpen)
          {
            throw new IOException(_errAlreadyOpen);
          }
          else
          {
            // Only the listed rates are stored; any other integer cast to the enum throws. A
            // stored rate also recomputes the write timeout multiplier, which Open and Write
            // depend on.
            switch (value)
            {
              case BASE_BAUDRATE._110:
              case BASE_BAUDRATE._300:
              case BASE_BAUDRATE._600:
              case BASE_BAUDRATE._1200:
              case BASE_BAUDRATE._2400:
              case BASE_BAUDRATE._4800:
              case BASE_BAUDRATE._9600:
              case BASE_BAUDRATE._14400:
              case BASE_BAUDRATE._19200:
              case BASE_BAUDRATE._38400:
              case BASE_BAUDRATE._56000:
              case BASE_BAUDRATE._57600:
              case BASE_BAUDRATE._115200:
              case BASE_BAUDRATE._128000:
              case BASE_BAUDRATE._256000:
                _baudRate = value;
                CalcWriteTimeout();
                break;
              default:
                throw new ArgumentOutOfRangeException(_errBaudRateOutOfRange);
            }
          }
        }
        get
        {
          return _baudRate;
        }
      }

      /// <summary>ポートのビットサイズ</summary>
      public BASE_BYTESIZE ByteSize
      {
        // Only 4 to 8 data bits are accepted; Open later writes the value into DCB.ByteSize as a
        // byte.
        set
        {
          if (IsOpen)
          {
            throw new IOException(_errAlreadyOpen);
          }
          else if ((value != BASE_BYTESIZE.BITS4) &&
                    (value != BASE_BYTESIZE.BITS5) &&
                    (value != BASE_BYTESIZE.BITS6) &&
                    (value != BASE_BYTESIZE.BITS7) &&
                    (value != BASE_BYTESIZE.BITS8)
                  )
          {
            throw new ArgumentOutOfRangeException(_errByteSizeOutOfRange);
          }
          else
          {
            _byteSize = value;
          }
        }
        get
        {
          return _byteSize;
        }
      }

      /// <summary>ポートのパリティの設定</summary>
      public BASE_PARITY Parity
      {
        // Only the five defined parity codes are accepted; Open writes the value straight into
        // DCB.Parity.
        set
        {
          //ポートがオープン状態なら設定できない
          if (IsOpen)
          {
            throw new IOException(_errAlreadyOpen);
          }
          else if ((value != BASE_PARITY.NO) &&
                    (value != BASE_PARITY.ODD) &&
                    (value != BASE_PARITY.EVEN) &&
                    (value != BASE_PARITY.MARK) &&
                    (value != BASE_PARITY.SPACE)
          )
          {
            throw new ArgumentOutOfRangeException(_errParityOutOfRange);
          }
          else
          {
            _parity = value;
          }
        }
        get
        {
          return _parity;
        }
      }

      //ポートのストップビットの設定(戻り値:なし)
      public BASE_STOPBITS StopBits
      {
        // ストップビット設定
        set
        {
          // Only the three stop-bit codes are accepted; Open writes the value straight into
          // DCB.StopBits.
          if (IsOpen)
          {
            throw new IOException(_errAlreadyOpen);
          }
          else if ((value != BASE_STOPBITS.ONE) &&
                    (value != BASE_STOPBITS.ONE5) &&
                    (value != BASE_STOPBITS.TWO)
          )
          {
            throw new ArgumentOutOfRangeException(_errStopBitsOutOfRange);
          }
          else
          {
            _stopBits = value;
          }
        }
        get
        {
          return _stopBits;
        }
      }

      public BASE_HANDSHAKE HandShake
      {
        // フロー制御の設定
        set
        {
          // The choice takes effect at the next Open, where it selects the DCB flag set; it also
          // decides whether Open and Write may drive RTS and DTR themselves.
          if (IsOpen)
          {
            throw new IOException(_errAlreadyOpen);
          }
          else if ((value != BASE_HANDSHAKE.None) &&
                    (value != BASE_HANDSHAKE.XonXoff) &&
                    (value != BASE_HANDSHAKE.RTSCTS) &&
                    (value != BASE_HANDSHAKE.DTRDSR)
          )
          {
            throw new ArgumentOutOfRangeException(_errHandShakeOutOfRange);
          }
          else
          {
            _handShake = value;
          }
        }
        get
        {
          return _handShake;
        }
      }

      /// <summary>ポートのDCD(RLSD )の読み取り(戻り値:DCDの状態(true)/(false))</summary>
      public bool CD
      {
        //DCDの取得
        get
        {
          // Each read asks the driver again through GetCommModemStatus, so the result shows the
          // line at the time of the call; bit 0x80 (RLSD) set means carrier detected.
          bool bRes = false;

          if (false == IsOpen)
          {
            throw new IOException(_errIsNotOpenYet);
          }

          uint value = 0;

          if (false == GetCommModemStatus(_handle, ref value))
          {
            throw new IOException(_errCanNotExecGetCommModemStatus);
          }
          else if ((value & (uint)MS._RLSD_ON) != 0)
          {
            bRes = true;
          }

          return bRes;
        }
      }

      //ポートのCTSの取得(戻り値:CTSの状態(true)/(false))
      public bool CTS
      {
        //CTSの取得
        get
        {
          // Like CD, this queries the modem status on every read and tests the 0x10 bit.
          bool bRes = false;
          if (false == IsOpen)
          {
            throw new IOException(_errIsNotOpenYet);
          }
          uint value = 0;
          if (false == GetCommModemStatus(_handle, ref value))
          {
            throw new IOException(_errCanNotExecGetCommModemStatus);
          }
          else if ((value & (uint)MS._CTS_ON) != 0)
          {
            bRes = true;
          }

          return bRes;
        }
      }

      //ポートのDSRの取得(戻り値:DSRの状態(true)/(false))
      public bool DSR
      {
        //DSRの取得
        get
        {
          // Unlike CD and CTS, a closed port raises InvalidOperationException here; the 0x20 bit
          // gives the DSR state.
          bool bRes = false;
          if (false == IsOpen)
            throw new System.InvalidOperationException();
          uint value = 0;
          if (false == GetCommModemStatus(_handle, ref value))
          {
            throw new IOException(_errCanNotExecGetCommModemStatus);
          }
          else if ((value & (uint)MS._DSR_ON) != 0)
          {
            bRes = true;
          }

          return bRes;
        }
      }

      //ポートのRTSの設定(戻り値:なし)
      public bool RTS
      {
        // RTS設定
        set
        {
          // Takes effect at once through EscapeCommFunction. It is refused under RTS/CTS flow
          // control, where the driver drives RTS. _rts changes only after the call succeeds.
          if (false == IsOpen)
          {
            throw new InvalidOperationException(_errIsNotOpenYet);
          }

          uint iFuncFlg = value == true ? SETRTS : CLRRTS;
          if (_handShake == BASE_HANDSHAKE.RTSCTS)
          {
            throw new InvalidOperationException();
          }
          else if (false == EscapeCommFunction(_handle, iFuncFlg))
          {
            throw new IOException(_errCanNotExecEscapeCommFunction);
          }

          _rts = value;
        }
      }

      //ポートのDTRの設定(戻り値:なし)
      public bool DTR
      {
        // DTR設定
        set
        {
          // Same pattern as RTS: it is refused under DTR/DSR flow control, and _dtr is recorded
          // only after EscapeCommFunction succeeds.
          if (false == IsOpen)
          {
            throw new InvalidOperationException(_errIsNotOpenYet);
          }

          uint iFuncFlg = value == true ? SETDTR : CLRDTR;
          if (_handShake == BASE_HANDSHAKE.DTRDSR)
          {
            throw new InvalidOperationException();
          }
          else if (false == EscapeCommFunction(_handle, iFuncFlg))
          {
            throw new IOException(_errCanNotExecEscapeCommFunction);
          }

          _dtr = value;
        }
      }
      #endregion // End プロパティ

      #region コンストラクタ

      //コンストラクタ
      public Port()
      {
        #region ポートナンバーの取得

        // Picks the lowest port number that can be opened exclusively now. If there is none,
        // _portNo stays 0 and PortNo or PortName must be set before Open.
        _portNo = _defNo;
        for (ushort i = _minPortNo; i <= _maxPortNo; i++)
        {
          if (true == COMM.IsValidPortNo(i))
          {
            _portNo = i;
            break;
          }
        }
        #endregion

        // ポートが無く後でポート番号を設定する場合も、初期値のボーレートで送信タイムアウト係数を求める
        CalcWriteTimeout();
        //ボーレートの初期値は固定値
        if (_portNo != _defNo)
        {
          // Assigning the default runs the setter's checks and recomputes the timeout once more.
          // When no port exists this is skipped, because the field initializer already holds 9600
          // and CalcWriteTimeout has used it.
          this.BaudRate = _defBaudRate;
        }
      }
      #endregion // End コンストラクタ

      #region デストラクタ

      /// <summary>デストラクタ</summary>
      /// <remarks>デストラクタでポートを閉じる<br />
      /// Close()のソース解析を行い、デストラクタでも良しとする</remarks>
      ~Port()
      {
        // The finalizer passes false, so it only closes the handle and leaves finalization alone.
        this.Dispose(false);
      }

      //デストラクタ(戻り値:なし)
      private void Dispose(bool disposing)
      {
        // ポート切断
        this.Close();
        // 破棄済み
        if (disposing) System.GC.SuppressFinalize(this);
      }

      /// <summary>IDisposable のメンバ</summary>
      public void Dispose()
      {
        // Closes the handle and suppresses finalization; a second call finds the port already
        // closed and changes nothing.
        this.Dispose(true);
      }
      #endregion // End デストラクタ

      #region メソッド

      /// <summary>
      /// 通信ポートを開いてポートのハンドルを取得
      /// </summary>
      public void Open()
      {
        // ComDef.DBWrite has an empty body, so this trace does nothing.
        ComDef.DBWrite("COMM.Port.Open()");

        // ポートが開いている
        if (IsOpen)
        {
          throw new IOException(_errAlreadyOpen);
        }

        // ポートを開く
        _handle = COMM.CreateFile(_portNo);

        // 戻り値やエラーコードに従って処理を行う。
        if (_handle == Win32API.INVALID_HANDLE_VALUE)
        {
          throw new IOException("[Win32API] CreateFile()の実行に失敗しました");
        }

        #region ポート設定

        // Any failure once the handle exists goes to the catch, which closes the handle and
        // rethrows, so a failed Open never leaves the port held exclusively.
        try
        {
          //通信リソースの初期化
          DCB dcb = new DCB();

          // 現在のポート設定を読み込む()
          if (0 == COMM.GetCommState(_handle, ref dcb))
          {
            // GetCommState first fills the DCB with the driver's current values, so fields not set
            // below (XON/XOFF limits and characters, error, EOF and event characters) keep those
            // values.
            throw new IOException(_errCanNotExecGetCommState);
          }

          // ボーレート
          dcb.BaudRate = (int)_baudRate;
          // パリティ
          dcb.Parity = (byte)_parity;
          // バイトサイズ
          dcb.ByteSize = (byte)_byteSize;
          // ストップビット
          dcb.StopBits = (byte)_stopBits;
          {
            // フロー制御関連ビット(fOutxCtsFlow, fOutxDsrFlow, fDtrControl, fDsrSensitivity, fOutX, fInX, fRtsControl)をクリア
            dcb.dwBitFields &= 0xCC83;
            // The mask 0xCC83 is a 32-bit int, so every bit from 16 up is cleared as well; each
            // case then sets the flags named in its comment, for example None sets bit 4 (DTR
            // enabled) and bit 12 (RTS enabled).
            switch (_handShake)
            {
              case BASE_HANDSHAKE.None:
                // fDtrControl=有効, fRtsControl=有効
                dcb.dwBitFields |= 0x1010;
                break;
              case BASE_HANDSHAKE.XonXoff:
                // fDtrControl=有効, fOutX, fInX, fRtsControl=有効
                dcb.dwBitFields |= 0x1310;
                break;
              case BASE_HANDSHAKE.RTSCTS:
                // fOutxCtsFlow, fDtrControl=有効, fRtsControl=ハンドシェイク
                dcb.dwBitFields |= 0x2014;
                break;
              case BASE_HANDSHAKE.DTRDSR:
                // fOutxDsrFlow, fDtrControl=ハンドシェイク, fDsrSensitivity, fRtsControl=有効
                dcb.dwBitFields |= 0x1068;
                break;
            }
          }

          // 通信ポートの設定
          if (false == COMM.SetCommState(_handle, ref dcb))
          {
            // Baud rate, frame format and flow-control bits reach the driver together here, so a
            // combination it rejects shows up at this step.
            throw new IOException(_errCanNotExecSetCommState);
          }

          // 通信アクセスとバッファ
          if (false == COMM.SetupComm(_handle, _rBufSize, _wBufSize))
          {
            // Asks for 4096-byte driver input and output queues; Windows treats these sizes as
            // recommendations.
            throw new IOException(_errCanNotExecSetupComm);
          }

          // バッファクリア(送信バッファ)
          if (false == COMM.PurgeComm(_handle, PURGE.TXCLEAR))
          {
            // Transmit and then receive queues are purged, so bytes left from before this open are
            // neither sent nor read.
            throw new IOException(_errCanNotExecPurgeComm);
          }

          // バッファクリア(受信バッファ)
          if (false == COMM.PurgeComm(_handle, PURGE.RXCLEAR))
          {
            throw new IOException(_errCanNotExecPurgeComm);
          }

          // タイムアウト設定
          if (false == COMM.SetCommTimeouts(_handle, ref _commtimeouts))
          {
            // Applies the write multiplier from CalcWriteTimeout. The write constant is whatever
            // the last Write left, or 0 before any write, and the read fields are 0.
            throw new IOException(_errCanNotExecSetCommTimeouts);
          }

          // Both lines are first recorded as asserted, because the setters below only update this
          // state after they succeed.
          _rts = true;
          _dtr = true;

          // RTS/CTS制御以外の場合はRTSをOffにする
          if (_handShake != BASE_HANDSHAKE.RTSCTS)
          {
            // Without RTS/CTS flow control, RTS is dropped here; under RTS/CTS the setter would
            // throw, hence the guard. The call works because _handle is already valid.
            this.RTS = false;
          }

          // DTR/DSR制御以外の場合はDTRをOffにする
          if (_handShake != BASE_HANDSHAKE.DTRDSR)
          {
            // Without DTR/DSR flow control, DTR is dropped; Write raises it again before each
            // transmission.
            this.DTR = false;
          }
        }
        catch//プログラム上でエラーが出た時外部からポートを開くことが出来なくならないようにする為
        {
          this.Close();
          // A bare throw rethrows the original exception with its stack trace once the handle has
          // been released.
          throw;
        }

        #endregion
      }

      /// <summary>通信ポートを閉じる</summary>
      public void Close()
      {
        ComDef.DBWrite("COMM.Port.Close()");

        //ハンドルが開いていたら閉じる
        if (IsOpen)
        {
          // Resetting the handle makes IsOpen false, so calling Close again does nothing.
          Win32API.CloseHandle(_handle);
          _handle = Win32API.INVALID_HANDLE_VALUE;
        }
      }

      /// <summary>ボーレートから送信タイムアウト係数を算出</summary>
      private void CalcWriteTimeout()
      {
        // Integer steps for 9600 baud: 100000000/9600 = 10416, then 10416/10000 = 1, times 2 = 2
        // ms per byte. At 110 baud: 909090, then 90, then 180. At 115200 baud: 868, then 0, then
        // 0, which the next line raises to the minimum of 2.
        long Bytes = 100000000L / (int)_baudRate;
        _commtimeouts.WriteTotalTimeoutMultiplier = (uint)((Bytes / 10000L) * 2);
        if (_commtimeouts.WriteTotalTimeoutMultiplier < 2) _commtimeouts.WriteTotalTimeoutMultiplier = 2;
      }

      /// <summary>通信バッファを消去--受信バッファ(戻り値:なし)</summary>
      public void ClearReadBuffer()
      {
        // Discards unread input. Here a closed port or a failed purge raises
        // InvalidOperationException, not IOException.
        if (false == IsOpen)
        {
          throw new InvalidOperationException(_errIsNotOpenYet);
        }

        //受信バッファ消去
        if (false == COMM.PurgeComm(_handle, PURGE.RXCLEAR))
        {
          throw new InvalidOperationException(_errCanNotExecPurgeComm);
        }
      }

      /// <summary>通信バッファを消去--送信バッファ(戻り値:なし)</summary>
      public void ClearWriteBuffer()
      {
        // Discards output not yet sent, with the same exception types as ClearReadBuffer.
        if (false == IsOpen)
        {
          throw new InvalidOperationException(_errIsNotOpenYet);
        }

        //送信バッファ消去
        if (false == COMM.PurgeComm(_handle, PURGE.TXCLEAR))
        {
          throw new InvalidOperationException(_errCanNotExecPurgeComm);
        }
      }

      #region 送信関数
      /// <summary>
      /// ポートからの送信
      /// </summary>
      /// <param name="ch">送信文字</param>
      /// <returns></returns>
      public void Put(byte ch)
      {
        // A single byte goes through Write so that it gets the same timeout and byte-count checks.
        byte[] dat = new byte[1] { ch };

        this.Write(dat);
      }

      /// <summary>ポートからの送信</summary>
      /// <param name="data">送信文字列</param>
      public void Write(byte[] data)
      {
        if (false == IsOpen)
        {
          throw new IOException(_errIsNotOpenYet);
        }
        else if (null == data)
        {
          throw new ArgumentNullException();
        }

        int nLength = data.Length;
        int nWritten = 0;

        // An empty array is rejected before any timeout is computed.
        if (nLength == 0)
        {
          throw new ArgumentOutOfRangeException();
        }
        // 送信タイムアウトを計算
        _commtimeouts.WriteTotalTimeoutConstant = (uint)((long)_commtimeouts.WriteTotalTimeoutMultiplier * nLength / 10);
        // The constant is multiplier × length / 10, computed in 64 bits. At 9600 baud, 100 bytes
        // give 2×100/10 = 20 ms; Windows adds multiplier × bytes, so the total is 220 ms. Five
        // bytes give 1, which is raised to 2.
        if (_commtimeouts.WriteTotalTimeoutConstant < 2)
        {
          _commtimeouts.WriteTotalTimeoutConstant = 2;
        }

        // Timeouts are reapplied on every write, since the constant depends on this call's length.
        if (false == COMM.SetCommTimeouts(_handle, ref _commtimeouts))
        {
          throw new IOException();
        }

        // Unless DTR/DSR flow control is in use, DTR is raised before each write; this method
        // never lowers it again.
        if (_handShake != BASE_HANDSHAKE.DTRDSR)
        {
          this.DTR = true;
        }
        // DoEvents handles pending window messages, so UI event handlers may run before the write
        // starts.
        Application.DoEvents();

        // A failed WriteFile is accepted only when the error is IO_PENDING; that case then waits
        // for completion, and any other error throws.
        if (!Win32API.WriteFile(_handle, data, nLength, ref nWritten, ref _wrtOverLapped))
        {
          if (Win32API.GetLastError() != Win32API.ERROR.IO_PENDING)
          {
            throw new IOException();
          }

          // オーバーラップド I/O が完了するのを待つ
          if (!Win32API.GetOverlappedResult(_handle, ref _wrtOverLapped, ref nWritten, true))
          {
            // A failed wait is only recorded; the byte-count check below decides the outcome.
            _err = Win32API.GetLastError();
            ComDef.DBWrite(this, _err.ToString());
          }
        }

        // A short count, including one cut off by the write timeout, throws IOException, so a
        // normal return means every byte was written.
        if (nWritten != nLength)
        {
          throw new IOException();
        }
      }

      #endregion

      #region 受信関数

      /// <summary>受信関数ポートからの受信</summary>
      /// <returns>
      /// 受信文字<br />
      /// 受信データがなければ、0xFFFFを返す
      /// </returns>
      public ushort GetCh()
      {
        // 0xFFFF means no data and cannot be confused with a received byte, which is always 0 to
        // 255.
        ushort bResult = 0xFFFF;
        if (false == IsOpen)
        {
          throw new IOException();
        }
        // 受信バッファに格納されている文字数を取得
        int errorCode = 0;
        // ClearCommError also clears the device's error state and refreshes _comstat, whose
        // cbInQue gives the number of queued bytes.
        if (!COMM.ClearCommError(_handle, ref errorCode, ref _comstat))
        {
          throw new IOException();
        }

        if (_comstat.cbInQue == 0)
        {
          // With nothing queued, the method waits 1 ms, handles window messages and returns
          // 0xFFFF, so callers poll it in a loop.
          Thread.Sleep(1);
          Application.DoEvents();
        }
        else
        {
          Application.DoEvents();
          byte[] data = new byte[1];
          int nRead = 0;

          // Exactly one byte is requested, and only after the queue showed at least one waiting.
          if (!Win32API.ReadFile(_handle, ref data[0], 1, ref nRead, ref _rdOverLapped))
          {
            if (Win32API.GetLastError() != Win32API.ERROR.IO_PENDING)
            {
              throw new IOException();
            }

            // オーバーラップド I/O が完了するのを待つ
            if (!Win32API.GetOverlappedResult(_handle, ref _rdOverLapped, ref nRead, true))
            {
              Win32API.ERROR e = Win32API.GetLastError();
              ComDef.DBWrite(this, e.ToString());
            }
          }

          // Any count other than one byte throws, including the case where the wait for completion
          // failed.
          if (nRead != 1)
          {
            throw new IOException();
          }

          bResult = data[0];
        }

        return bResult;
      }

      /// <summary>
      /// Returns every byte queued at the moment of the check, or an empty array when there are
      /// none. Bytes that arrive after the check stay queued for the next call.
      /// </summary>
      public byte[] ReadBytes()
      {
        List<byte> rtnBytes = new List<byte>();

        if (false == IsOpen)
        {
          throw new IOException();
        }

        // 受信バッファに格納されている文字数を取得
        int errorCode = 0;
        if (!COMM.ClearCommError(_handle, ref errorCode, ref _comstat))
        {
          throw new IOException();
        }

        _err = Win32API.GetLastError();

        if (_comstat.cbInQue == 0)
        {
          Thread.Sleep(1);
          Application.DoEvents();
        }
        else
        {
          Application.DoEvents();
          // The buffer is sized to the queued count, so one call drains what was waiting and
          // nothing more.
          byte[] data = new byte[_comstat.cbInQue];
          int nRead = 0;

          if (!Win32API.ReadFile(_handle, ref data[0], _comstat.cbInQue, ref nRead, ref _rdOverLapped))
          {
            if (Win32API.GetLastError() != Win32API.ERROR.IO_PENDING)
            {
              throw new IOException();
            }

            // オーバーラップド I/O が完了するのを待つ
            if (!Win32API.GetOverlappedResult(_handle, ref _rdOverLapped, ref nRead, true))
            {
              _err = Win32API.GetLastError();
              ComDef.DBWrite(this, _err.ToString());
            }
          }

          // A partial read throws instead of returning part of the data.
          if (nRead != _comstat.cbInQue)
          {
            throw new IOException();
          }

          rtnBytes.AddRange(data);
        }

        return rtnBytes.ToArray();
      }

      #endregion

      #endregion

    }// end of class Port{}

    /// <summary>Flag of the COMM status event.</summary>
    [Flags]
    internal enum PURGE : uint
    {
      /// <summary>実行中の非同期書き込み操作を中止する</summary>
      TXABORT = 0x0001,
      /// <summary>実行中の非同期読み込み操作を中止する</summary>
      RXABORT = 0x0002,
      /// <summary>出力バッファをクリアする</summary>
      TXCLEAR = 0x0004,
      /// <summary>入力バッファをクリアする</summary>
      RXCLEAR = 0x0008,
    }

    /// <summary>Constant which provides information about the CommFunction.</summary>
    [Flags]
    internal enum MS : uint
    {
      /// <summary>通信アダプタがデバイスの CTS(送信可)信号へ接続しており、この信号は、ON となっている</summary>
      _CTS_ON = 0x0010,
      /// <summary>通信アダプタがデバイスの DSR(データセットレディ)信号へ接続しており、この信号は、ON となっている</summary>
      _DSR_ON = 0x0020,
      /// <summary>通信アダプタがデバイスの RING 信号へ接続しており、この信号は、ON となっている</summary>
      _RING_ON = 0x0040,
      /// <summary>通信アダプタがデバイスの DCD(データキャリア検出)信号へ接続しており、この信号は、ON となっている</summary>
      _RLSD_ON = 0x0080,
    }

    /// <summary>パリティ</summary>
    public enum BASE_PARITY : byte
    {
      /// <summary>
      /// These values are the native DCB parity codes, which Open writes unchanged as a byte.
      /// </summary>
      NO = 0,
      ODD = 1,
      EVEN = 2,
      MARK = 3,
      SPACE = 4,
    }

    /// <summary>フロー制御</summary>
    public enum BASE_HANDSHAKE : byte
    {
      /// <summary>
      /// None is 0, the value an unassigned _handShake field starts with. These values are only
      /// used in this class's own switches and are never passed to Windows.
      /// </summary>
      None = 0,
      XonXoff,
      RTSCTS,
      DTRDSR,
    }

    /// <summary>
    /// Each value equals the rate in bits per second, so Open stores (int)_baudRate straight into
    /// DCB.BaudRate and CalcWriteTimeout divides by it.
    /// </summary>
    public enum BASE_BAUDRATE : int
    {
      _110 = 110,
      _300 = 300,
      _600 = 600,
      _1200 = 1200,
      _2400 = 2400,
      _4800 = 4800,
      _9600 = 9600,
      _14400 = 14400,
      _19200 = 19200,
      _38400 = 38400,
      _56000 = 56000,
      _57600 = 57600,
      _115200 = 115200,
      _128000 = 128000,
      _256000 = 256000,
    }

    /// <summary>
    /// Each value equals the number of data bits and is written unchanged into DCB.ByteSize.
    /// </summary>
    public enum BASE_BYTESIZE : int
    {
      BITS4 = 4,
      BITS5 = 5,
      BITS6 = 6,
      BITS7 = 7,
      BITS8 = 8,
    }

    /// <summary>
    /// 0, 1 and 2 are the native codes for one, one and a half, and two stop bits.
    /// </summary>
    public enum BASE_STOPBITS : byte
    {
      ONE = 0,
      ONE5 = 1,
      TWO = 2,
    }
    #endregion

    #region 構造体

    /// <summary>LINE EVENT ARGS</summary>
    public class LineEventArgs : System.EventArgs
    {
      /// <summary>clear to send.</summary>
      private bool _cts;

      /// <summary>data set ready.</summary>
      private bool _dsr;

      /// <summary>clear to send.</summary>
      public bool CTS
      {
        get
        {
          return _cts;
        }
      }

      /// <summary>data set ready.</summary>
      public bool DSR
      {
        get
        {
          return _dsr;
        }
      }

      /// <summary>LineEventArgs</summary>
      /// <param name="cts">clear to send.</param>
      /// <param name="dsr">data set ready.</param>
      public LineEventArgs(bool cts, bool dsr)
      {
        // The values are set once here and can only be read afterwards, so an instance stays a
        // fixed snapshot of the CTS and DSR lines.
        _cts = cts;
        _dsr = dsr;

      }

    }

    /// <summary>通信設定</summary>
    public struct DCB
    {
      #region フィールド
      /// <summary>
      /// This struct is passed by ref to GetCommState and SetCommState, so its fields must keep the
      /// native DCB order; C# structs use sequential layout by default.
      /// </summary>
      internal int DCBlength;     // sizeof(DCB)

      /// <summary>ポートのボーレート</summary>
      /// <remarks>
      /// ボーレート
      /// ※300bpsの数値指定は使用者責任においてハードウエアの制御で行ってください。
      /// BAUD_110   =   110,
      /// BAUD_300   =   300,
      /// BAUD_600   =   600,
      /// BAUD_1200  =  1200,
      /// BAUD_2400  =  2400,
      /// BAUD_4800  =  4800,
      /// BAUD_9600  =  9600,
      /// BAUD_14400 = 14400,
      /// BAUD_19200 = 19200,
      /// BAUD_38400 = 38400,
      /// BAUD_56000 = 56000,
      /// BAUD_57600 = 57600,
      /// BAUD_115200= 115200
      /// </remarks>
      internal int BaudRate;  // current baud rate

      /// <summary>ビットフィールド</summary>
      /// <remarks>
      /// fBinary, fParity, フロー制御などのフラグ群
      /// </remarks>
      internal int dwBitFields;

      /// <summary>予約</summary>
      internal short wReserved;

      /// <summary>XON文字を送信する受信バッファの残りバイト数の閾値</summary>
      internal short XonLim;   // transmit XON threshold

      /// <summary>
      /// Like the other fields that Open does not assign, this keeps the value that GetCommState
      /// read.
      /// </summary>
      internal short XoffLim;  // receive XOFF threshold

      /// <summary>ポートのビットサイズ</summary>
      /// <remarks>
      /// BITS4 = 4,
      /// BITS5 = 5,
      /// BITS6 = 6,
      /// BITS7 = 7,
      /// BITS8 = 8,
      /// </remarks>
      internal byte ByteSize;

      /// <summary>ポートのパリティの設定</summary>
      /// <remarks>
      /// NO = 0,	
      /// ODD = 1,
      /// EVEN = 2,
      /// MARK = 3,
      /// SPACE = 4,
      /// </remarks>
      internal byte Parity;

      /// <summary>ストップビット設定</summary>
      /// <remarks>
      /// ONE = 0, 
      /// ONE5 = 1, 
      /// TWO = 2, 
      /// </remarks>
      internal byte StopBits;

      /// <summary>
      /// フロー制御で使用する XON文字
      /// </summary>
      internal byte XonChar;     // Tx and Rx XON character

      /// <summary>
      /// フロー制御で使用する XOFF文字
      /// </summary>
      internal byte XoffChar;    // Tx and Rx XOFF character

      /// <summary>パリティエラー置換文字</summary>
      internal byte ErrorChar;   // error replacement character

      /// <summary>受信データの終了を知らせる文字</summary>
      internal byte EofChar;     // end of input character

      /// <summary>イベント通知用の受信文字</summary>
      internal byte EvtChar;     // received event character

      /// <summary>予約</summary>
      internal short wReserved1; // reserved; do not use

      #endregion
    }

    /// <summary>Defnition of Communications time-out.</summary>
    /// <remarks>送受信のタイムアウト設定</remarks>
    public struct COMMTIMEOUTS
    {
      #region 関数群のフィールド定義

      /// <summary>受信文字間の最大間隔時間[ms]</summary>
      public uint ReadIntervalTimeout;

      //受信タイムアウトの1バイトあたりの係数[ms]
      public uint ReadTotalTimeoutMultiplier;

      //受信タイムアウトの定数[ms]
      public uint ReadTotalTimeoutConstant;

      /// <summary>
      /// Milliseconds per byte, set by CalcWriteTimeout whenever the baud rate is assigned.
      /// </summary>
      public uint WriteTotalTimeoutMultiplier;
      /// <summary>
      /// Recomputed by each Write from the multiplier and the data length, with a minimum of 2.
      /// </summary>
      public uint WriteTotalTimeoutConstant;

      #endregion
    }

    /// <summary>Defnition of the errors, line-status conditions and device station conditions.</summary>
    /// <remarks>通信デバイスの状態</remarks>
    internal struct COMSTAT
    {
      /// <summary>
      /// ClearCommError fills this struct in native order; the first int packs status flags that
      /// this file does not read.
      /// </summary>
      internal int fBitFields;        // bit field フォーマット未定
      /// <summary>
      /// GetCh and ReadBytes decide whether to read, and how much, from this count.
      /// </summary>
      internal int cbInQue;           // 入力バッファのバイト数
      internal int cbOutQue;          // 出力バッファのバイト数
    }

    #endregion
  }
}
