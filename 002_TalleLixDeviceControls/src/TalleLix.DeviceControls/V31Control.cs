/*
 * Turns each V31 device command into a request code and an argument byte array, and runs it
 * through the DeviceControl worker. Every public command checks its arguments, throwing before
 * anything is sent, then lays the bytes out in the order that command needs and calls SendCommand.
 * SendCommand stores the request in _cmd, _request, _args and _szArgHeads, waits in WaitExec while
 * the worker thread runs Doing, and returns the raw frame left in _res. Overloads taking a ref
 * V31Response call the plain overload and wrap its result. RegisterImage and the image-data
 * PrintImage pass a header size of 10; all other commands pass 0.
 */
using System;
using TalleLix.Common;

namespace TalleLix.DeviceControls
{
    /// <summary>
    /// Commands rely on IsOpen, CanExec, WaitExec and ResetState from DeviceControl. Unless the
    /// device is open and idle, a command throws InvalidOperationException.
    /// </summary>
    public class V31Control : DeviceControl
    {
        #region プロパティ

        /// <summary>
        /// タイムアウト
        ///  通信スレッドが処理を継続すべきミリ秒。
        ///   50～60000を指定する。
        /// </summary>
        public int Timeout
        {
            get { return _timeout; }
            set
            {
                // A value failing the IsBw check against _minTimeout and _maxTimeout throws, and
                // _timeout keeps its old value.
                if (!value.IsBw(_minTimeout, _maxTimeout))
                    throw new System.ArgumentOutOfRangeException(_errTimeoutOutOfRange);
                _timeout = value;
            }
        }
        /// <summary>
        /// Starts at _defTimeout, which is 6000 ms.
        /// </summary>
        protected int _timeout = _defTimeout;

        public const int _minTimeout = 50;
        public const int _maxTimeout = 60000;

        /// <summary>
        /// リトライタイム
        ///  通信スレッドが処理を失敗した際、リトライするまでの待ち時間のミリ秒。
        ///   10～1000を指定する。
        /// </summary>
        public int RetryTime
        {
            get { return _retryTime; }
            set
            {
                // A value failing the IsBw check against _minRetryTime and _maxRetryTime throws,
                // and _retryTime keeps its old value. It starts at _defRetryTime, 150 ms.
                if (!value.IsBw(_minRetryTime, _maxRetryTime))
                    throw new System.ArgumentOutOfRangeException(_errRetryTimeOutOfRange);
                _retryTime = value;
            }
        }
        protected int _retryTime = _defRetryTime;

        public const int _minRetryTime = 10;
        public const int _maxRetryTime = 1000;

        public const int _defTimeout = 6000;
        public const int _defRetryTime = 150;

        private const string _errTimeoutOutOfRange = "タイムアウトの指定が範囲外です";
        private const string _errRetryTimeOutOfRange = "リトライタイムの指定が範囲外です";
        #endregion プロパティ


        #region フィールド

        /// <summary>
        /// These fields are the request handed to the worker thread. They are written on the
        /// caller's thread just before WaitExec, and _res is read back after WaitExec returns. Only
        /// one request can be in flight, because WaitExec refuses while busy.
        /// </summary>
        protected CMD _cmd;
        protected byte _request;
        protected byte _szArgHeads;
        protected byte[] _args;
        protected byte[] _res;

        #endregion フィールド


        #region メソッド

        #region ジェネラル

        /// <summary>
        /// 必要バイト数取得
        ///  指定した幅と高さのイメージデータに必要なバイト数を返す。
        /// </summary>
        /// <param name="width">幅を指定する。</param>
        /// <param name="height">高さを指定する。</param>
        /// <returns>必要なバイト数を返す。</returns>
        public static uint GetNecessaryBytes(ushort width, ushort height)
        {
            // Each row is padded up to whole bytes before multiplying by height. Width 12 and
            // height 24 give (12 + 7) / 8 = 2 bytes per row, so 48 bytes. Width 0 returns 0 for
            // any height. The largest allowed image, 320 by 576, needs 40 x 576 = 23040 bytes.
            uint bytes = 0;
            if ( width != 0 ) {
                bytes = (uint)((width + 7) / 8 * height);
            }
            return bytes;
        }

        /// <summary>
        /// 初期化
        ///  磁気装置の初期化を行う。
        /// </summary>
        /// <param name="iniMode">動作モードを指定する。</param>
        /// <param name="rspMode">レスポンスモードを指定する。</param>
        /// <returns>磁気装置が返してきたレスポンスを返す。</returns>
        /// <exception cref="System.InvalidOperationException">通信デバイスが未だ開いていない為、処理が実行できません。</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">引数の指定が範囲外です。</exception>
        public byte[] Initialize(byte iniMode, byte rspMode)
        {
            // Both modes are checked with IsBw against ASC.ZERO and ASC.TWO before anything is
            // built. A failure throws ArgumentOutOfRangeException with a separate message for each
            // mode.
            if (!iniMode.IsBw((byte)ASC.ZERO, (byte)ASC.TWO))
                throw new System.ArgumentOutOfRangeException(_errIniModeOutOfRange);
            if (!rspMode.IsBw((byte)ASC.ZERO, (byte)ASC.TWO))
                throw new System.ArgumentOutOfRangeException(_errRspModeOutOfRange);

            // The two-byte args is iniMode then rspMode; the order matters because the device
            // reads them by position.
            byte[] args = new byte[2];
            args[0] = iniMode;
            args[1] = rspMode;

            return SendCommand((byte)CMD.INITIAL, args);
        }
        /// <summary>
        /// 初期化
        ///  磁気装置の初期化を行う。
        /// </summary>
        /// <param name="res">指定インスタンスに処理結果を格納して返す。othrではnullを返す。</param>
        /// <param name="iniMode">動作モードを指定する。</param>
        /// <param name="rspMode">レスポンスモードを指定する。</param>
        /// <returns>磁気装置が返してきたレスポンスを返す。</returns>
        public byte[] Initialize(ref V31Response res, byte iniMode, byte rspMode)
        {
            // If Initialize throws, res keeps its previous value because the assignment is never
            // reached. The same holds for every ref V31Response overload in this class.
            byte[] binRes = Initialize(iniMode, rspMode);
            res = new V31Response(binRes);
            return binRes;
        }

        /// <summary>
        /// ステータス読み取り
        ///  磁気装置のステータスを読み取る。
        /// </summary>
        /// <returns>磁気装置が返してきたレスポンスを返す。</returns>
        public byte[] StatusRead()
        {
            // No args: SendCommand(byte) passes null and a header size of 0.
            return SendCommand((byte)CMD.STATUS_READ);
        }
        /// <summary>
        /// ステータス読み取り
        ///  磁気装置のステータスを読み取る。
        /// </summary>
        /// <param name="res">指定インスタンスに処理結果を格納して返す。othrではnullを返す。</param>
        /// <returns>バイナリレスポンスを返す。</returns>
        public byte[] StatusRead(ref V31Response res)
        {
            byte[] binRes = StatusRead();
            res = new V31Response(binRes);
            return binRes;
        }

        /// <summary>
        /// センサー状態取得
        ///  磁気装置のセンサー状態を取得する。
        /// </summary>
        /// <param name="sensor1">センサー①の状態を受け取る。</param>
        /// <param name="sensor2">センサー②の状態を受け取る。</param>
        /// <param name="sensor3">センサー③の状態を受け取る。</param>
        /// <param name="sensor4">センサー④の状態を受け取る。</param>
        /// <param name="sensor5">センサー⑤の状態を受け取る。</param>
        /// <returns>磁気装置が返してきたレスポンスを返す。</returns>
        public byte[] GetSensorStatus(
                                        ref bool sensor1,   ref bool sensor2,
                                        ref bool sensor3,   ref bool sensor4,
                                        ref bool sensor5
                                        )
        {
            // The response is checked for its length before any sensor flag is written.
            byte[] binRes = SendCommand((byte)CMD.GET_SENSOR_STATUS);

            V31Response v31Res = new V31Response(binRes);
            // LEN must be exactly 7, one more than the 6-byte minimum that V31CommProtocol
            // accepts. Any other value throws FormatException and leaves the sensor arguments
            // untouched.
            if (v31Res.LEN != 7) {
                throw new System.FormatException(_errInvalidPacketLEN);
            }

            // Bits 0 to 4 of the first data byte map to sensors 1 to 5. A data byte of 0x05 sets
            // sensor1 and sensor3 true and the other three false; higher bits are ignored.
            sensor1 = ( ( v31Res.Data[0] & 0x01 ) != 0 );
            sensor2 = ( ( v31Res.Data[0] & 0x02 ) != 0 );
            sensor3 = ( ( v31Res.Data[0] & 0x04 ) != 0 );
            sensor4 = ( ( v31Res.Data[0] & 0x08 ) != 0 );
            sensor5 = ( ( v31Res.Data[0] & 0x10 ) != 0 );

            return binRes;
        }
        /// <summary>
        /// センサー状態取得
        ///  磁気装置のセンサー状態を取得する。
        /// </summary>
        /// <param name="res">指定インスタンスに処理結果を格納して返す。othrではnullを返す。</param>
        /// <param name="sensor1">センサー①の状態を受け取る。</param>
        /// <param name="sensor2">センサー②の状態を受け取る。</param>
        /// <param name="sensor3">センサー③の状態を受け取る。</param>
        /// <param name="sensor4">センサー④の状態を受け取る。</param>
        /// <param name="sensor5">センサー⑤の状態を受け取る。</param>
        /// <returns>バイナリレスポンスを返す。</returns>
        public byte[] GetSensorStatus(
                                        ref V31Response res,
                                        ref bool sensor1,   ref bool sensor2,
                                        ref bool sensor3,   ref bool sensor4,
                                        ref bool sensor5
                                        )
        {
            // The sensor values come from the inner call; res is built from the same response
            // bytes.
            byte[] binRes = GetSensorStatus(ref sensor1, ref sensor2, ref sensor3, ref sensor4, ref sensor5);
            res = new V31Response(binRes);
            return binRes;
        }

        /// <summary>
        /// リード
        ///  磁気カードから磁気データをリードする。
        /// </summary>
        /// <param name="mode">リードモードを指定する。</param>
        /// <param name="check">リードチェックを指定する。</param>
        /// <param name="track">リードトラックを指定する。</param>
        /// <returns>磁気装置が返してきたレスポンスを返す。</returns>
        /// <exception cref="System.InvalidOperationException">リード中です、もしくは通信デバイスが未だ開いていないため、本処理は実行できません。</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">リードモード、リードチェック、リードトラックの指定が範囲外。</exception>
        public byte[] Read(byte mode, byte check, byte track)
        {
            // Only Read checks IsOpen up front. In the other commands a closed device is caught by
            // CanExec in SendCommand, which throws with _errCantExec instead.
            if ( !IsOpen ) {
                throw new System.InvalidOperationException(_errDeviceIsNotOpenYet);
            }
            // Mode must pass IsBw between ASC.ZERO and ASC.FIVE. This is checked before any
            // mode-specific rule.
            if ( !mode.IsBw((byte)ASC.ZERO, (byte)ASC.FIVE) ) {
                throw new System.ArgumentOutOfRangeException(_errReadModeOutOfRange);
            }
            // Mode ASC.TWO skips every check and track validation, so those two bytes are sent
            // exactly as given.
            if ( mode != (byte)ASC.TWO ) {
                if ( !check.IsBw((byte)ASC.ZERO, ((byte)ASC.TWO)) ) {
                    throw new System.ArgumentOutOfRangeException(_errReadCheckOutOfRange);
                }
                if ( !track.IsBw((byte)ASC.ZERO, (byte)ASC.SIX) ) {
                    throw new System.ArgumentOutOfRangeException(_errReadTrackOutOfRange);
                }
                // Per-mode rules narrow the general ranges. ONE needs track ZERO; THREE needs
                // track ZERO to ONE; FOUR needs check ZERO and track ONE; FIVE needs check TWO.
                // ZERO keeps only the general limits.
                switch ( mode ) {
                    case (byte)ASC.ONE:
                        if ( track != (byte)ASC.ZERO ) {
                            throw new System.ArgumentOutOfRangeException(_errReadTrackOutOfRange);
                        }
                        break;
                    case (byte)ASC.THREE:
                        if ( !track.IsBw((byte)ASC.ZERO, (byte)ASC.ONE) ) {
                            throw new System.ArgumentOutOfRangeException(_errReadTrackOutOfRange);
                        }
                        break;
                    case (byte)ASC.FOUR:
                        if ( check != (byte)ASC.ZERO ) {
                            throw new System.ArgumentOutOfRangeException(_errReadCheckOutOfRange);
                        }
                        if ( track != (byte)ASC.ONE ) {
                            throw new System.ArgumentOutOfRangeException(_errReadTrackOutOfRange);
                        }
                        break;
                    case (byte)ASC.FIVE:
                        if ( check != (byte)ASC.TWO ) {
                            throw new System.ArgumentOutOfRangeException(_errReadCheckOutOfRange);
                        }
                        break;
                }
            }

            // Args are always three bytes: mode, check, track.
            byte[] args = new byte[3];
            args[0] = mode;
            args[1] = check;
            args[2] = track;

            return SendCommand((byte)CMD.READ, args);
        }
        /// <summary>
        /// リード
        /// 磁気カードから磁気データをリードする。
        /// </summary>
        /// <param name="res">指定インスタンスに処理結果を格納して返す。othrではnullを返す。</param>
        /// <param name="mode">リードモードを指定する。</param>
        /// <param name="check">リードチェックを指定する。</param>
        /// <param name="track">リードトラックを指定する。</param>
        /// <returns>磁気装置が返してきたレスポンスを返す。</returns>
        public byte[] Read(ref V31Response res, byte mode, byte check, byte track)
        {
            // A validation failure in the inner Read throws before res is touched.
            byte[] binRes = Read(mode, check, track);
            res = new V31Response(binRes);
            return binRes;
        }

        /// <summary>
        /// キャンセル
        ///  読み取り中の処理をキャンセルする。
        /// </summary>
        /// <returns>磁気装置が返してきたレスポンスを返す。</returns>
        public byte[] Cancel()
        {
            // Sends CANCEL with no args through the same busy check as every other command. While
            // another command is still waiting in WaitExec, this call fails with
            // InvalidOperationException rather than interrupting it.
            return SendCommand((byte)CMD.CANCEL);
        }
        /// <summary>
        /// キャンセル
        ///  読み取り中の処理をキャンセルする。
        /// </summary>
        /// <param name="res">指定インスタンスに処理結果を格納して返す。othrではnullを返す。</param>
        /// <returns>磁気装置が返してきたレスポンスを返す。</returns>
        public byte[] Cancel(ref V31Response res)
        {
            byte[] binRes = Cancel();
            res = new V31Response(binRes);
            return binRes;
        }

        /// <summary>
        /// ライト
        ///  カードに対して指定したトラックに書き込みを行う。
        /// </summary>
        /// <param name="mode">モードを指定する。</param>
        /// <param name="check">パリティを指定する。</param>
        /// <param name="track">トラックを指定する。</param>
        /// <param name="writeData">書き込みデータを指定する。</param>
        /// <returns>磁気装置が返してきたレスポンスを返す。</returns>
        public byte[] Write(byte mode, byte check, byte track, byte[] writeData)
        {
            // Mode TWO is rejected here, and check only allows ZERO to ONE, a narrower range than
            // in Read.
            if ( mode != (byte)ASC.ZERO && mode != (byte)ASC.ONE && mode != (byte)ASC.THREE && mode != (byte)ASC.FOUR )
                throw new System.ArgumentOutOfRangeException(_errWriteModeOutOfRange);
            if ( !check.IsBw((byte)ASC.ZERO, (byte)ASC.ONE) )
                throw new System.ArgumentOutOfRangeException(_errWriteCheckOutOfRange);
            if ( !track.IsBw((byte)ASC.ZERO, (byte)ASC.SIX) )
                throw new System.ArgumentOutOfRangeException(_errWriteTrackOutOfRange);
            // A null array is refused before the mode rules, so the length checks below never see
            // null.
            if ( writeData == null )
                throw new System.ArgumentNullException(_errWriteDataIsNull);

            // For modes ONE, THREE and FOUR the same track and check rules as in Read apply. Mode
            // ZERO has no extra rule here but is held to exact data lengths below.
            switch ( mode ) {
                case (byte)ASC.ONE:
                    if ( track != (byte)ASC.ZERO ) {
                        throw new System.ArgumentOutOfRangeException(_errWriteTrackOutOfRange);
                    }
                    break;
                case (byte)ASC.THREE:
                    if ( !track.IsBw((byte)ASC.ZERO, (byte)ASC.ONE) ) {
                        throw new System.ArgumentOutOfRangeException(_errWriteTrackOutOfRange);
                    }
                    break;
                case (byte)ASC.FOUR:
                    if ( check != (byte)ASC.ZERO ) {
                        throw new System.ArgumentOutOfRangeException(_errWriteCheckOutOfRange);
                    }
                    if ( track != (byte)ASC.ONE ) {
                        throw new System.ArgumentOutOfRangeException(_errWriteTrackOutOfRange);
                    }
                    break;
            }

            int szWriteData = writeData.Length;
            // In mode ZERO the data length is fixed by the track group: 69 bytes for ZERO to TWO,
            // 138 for THREE to FIVE, 207 for SIX. For example, track ASC.FOUR with 100 bytes
            // throws ArgumentException.
            if ( mode == (byte)ASC.ZERO ) {
                if ( track.IsBw((byte)ASC.ZERO, (byte)ASC.TWO) && szWriteData != 69 ) {
                    throw new System.ArgumentException(_errInvalidWriteDataLength1);
                }
                if ( track.IsBw((byte)ASC.THREE, (byte)ASC.FIVE) && szWriteData != 138 ) {
                    throw new System.ArgumentException(_errInvalidWriteDataLength2);
                }
                if ( track == (byte)ASC.SIX && szWriteData != 207 ) {
                    throw new System.ArgumentException(_errInvalidWriteDataLength3);
                }
            } else if ( mode == (byte)ASC.ONE ) {
                // Mode ONE accepts 1 to 47 bytes, and modes THREE and FOUR accept 1 to 69, for any
                // allowed track.
                if ( !szWriteData.IsBw(1, 47) ) {
                    throw new System.ArgumentException(_errInvalidWriteDataLength4);
                }
            } else if ( mode == (byte)ASC.THREE || mode == (byte)ASC.FOUR ) {
                if ( !szWriteData.IsBw(1, 69) ) {
                    throw new System.ArgumentException(_errInvalidWriteDataLength5);
                }
            }

            // Args are the three control bytes followed by the data. The largest case, 3 + 207 =
            // 210 bytes, still fits in one frame.
            byte[] args = new byte[3 + szWriteData];
            args[0] = mode;
            args[1] = check;
            args[2] = track;
            for ( int i = 0; i < szWriteData; ++i ) {
                args[3 + i] = writeData[i];
            }

            return SendCommand((byte)CMD.WRITE, args);
        }
        /// <summary>
        /// ライト
        ///  カードに対して指定したトラックに書き込みを行う。
        /// </summary>
        /// <param name="res">指定インスタンスに処理結果を格納して返す。othrではnullを返す。</param>
        /// <param name="mode">モードを指定する。</param>
        /// <param name="check">パリティを指定する。</param>
        /// <param name="track">トラックを指定する。</param>
        /// <param name="writeData">書き込みデータを指定する。</param>
        /// <returns>磁気装置が返してきたレスポンスを返す。</returns>
        public byte[] Write(ref V31Response res, byte mode, byte check, byte track, byte[] writeData)
        {
            byte[] binRes = Write(mode, check, track, writeData);
            res = new V31Response(binRes);
            return binRes;
        }

        /// <summary>
        /// 外字登録
        ///  外字データをリードオンリーメモリ上に登録する。
        /// </summary>
        /// <param name="number">外字Noを指定する。（1～255）</param>
        /// <param name="size">外字サイズを指定する。</param>
        /// <param name="gaijiData">外字データを指定する。</param>
        /// <returns>磁気装置が返したレスポンスを返す。</returns>
        public byte[] RegisterGaiji(byte number, byte size, byte[] gaijiData)
        {
            // For a byte, IsBw from 1 to 255 rules out only 0.
            if ( !number.IsBw((byte)1, (byte)255) ) {
                throw new ArgumentOutOfRangeException(_errGaijiNoOutOfRange);
            }
            if ( !size.IsBw((byte)ASC.ZERO, (byte)ASC.THREE) ) {
                throw new ArgumentOutOfRangeException(_errGaijiSizeOutOfRange);
            }
            if ( gaijiData == null ) {
                throw new ArgumentNullException(_errGaijiDataIsNull);
            }

            int expected = 0;
            int actual = gaijiData.Length;

            // Expected lengths come from GetNecessaryBytes. 24x24 needs 3 x 24 = 72 bytes, 16x16
            // needs 2 x 16 = 32, 12x24 needs 2 x 24 = 48, and 8x16 needs 1 x 16 = 16. Any other
            // array length throws ArgumentException.
            if ( size == (byte)ASC.ZERO ) {
                expected = (int)GetNecessaryBytes(24, 24);
                if ( actual != expected ) {
                    throw new ArgumentException(_errInvalidGaijiSize1);
                }
            } else if ( size == (byte)ASC.ONE ) {
                expected = (int)GetNecessaryBytes(16, 16);
                if ( actual != expected ) {
                    throw new ArgumentException(_errInvalidGaijiSize2);
                }
            } else if ( size == (byte)ASC.TWO ) {
                expected = (int)GetNecessaryBytes(12, 24);
                if ( actual != expected ) {
                    throw new ArgumentException(_errInvalidGaijiSize3);
                }
            } else if ( size == (byte)ASC.THREE ) {
                expected = (int)GetNecessaryBytes(8, 16);
                if ( actual != expected ) {
                    throw new ArgumentException(_errInvalidGaijiSize4);
                }
            }

            // Args are number, size, then the glyph bytes: at most 2 + 72 = 74 bytes, which is
            // sent unsplit.
            byte[] args = new byte[2 + actual];
            args[0] = number;
            args[1] = size;
            for ( int i = 0; i < actual; ++i ) {
                args[2 + i] = gaijiData[i];
            }

            return SendCommand((byte)CMD.REGISTER_GAIJI, args);
        }
        /// <summary>
        /// 外字登録
        ///  外字データをリードオンリーメモリ上に登録する。
        /// </summary>
        /// <param name="res">指定インスタンスに処理結果を格納して返す。othrではnullを返す。</param>
        /// <param name="number">外字Noを指定する。（1～255）</param>
        /// <param name="size">外字サイズを指定する。</param>
        /// <param name="gaijiData">外字データを指定する。</param>
        /// <returns>磁気装置が返したレスポンスを返す。</returns>
        public byte[] RegisterGaiji(ref V31Response res, byte number, byte size, byte[] gaijiData)
        {
            byte[] binRes = RegisterGaiji(number, size, gaijiData);
            res = new V31Response(binRes);
            return binRes;
        }

        private const string _errGaijiNoOutOfRange = "外字Noの指定が範囲外です";
        private const string _errGaijiSizeOutOfRange = "外字サイズの指定が範囲外です";
        private const string _errGaijiDataIsNull = "外字データがNULLです";
        private const string _errInvalidGaijiSize1 = "外字フォントデータ長（24x24）が不正です";
        private const string _errInvalidGaijiSize2 = "外字フォントデータ長（16x16）が不正です";
        private const string _errInvalidGaijiSize3 = "外字フォントデータ長（12x24）が不正です";
        private const string _errInvalidGaijiSize4 = "外字フォントデータ長（8x16）が不正です";

        /// <summary>
        /// イメージ登録
        ///  イメージデータをリードオンリーメモリ上に登録する。
        /// </summary>
        /// <param name="address">ページアドレスを指定する。</param>
        /// <param name="width">パターン幅を指定する。</param>
        /// <param name="height">パターン高さを指定する。</param>
        /// <param name="imageData">イメージデータを指定する。</param>
        /// <returns>磁気装置が返したレスポンスを返す。</returns>
        public byte[] RegisterImage(ushort address, ushort width, ushort height, byte[] imageData)
        {
            // An odd address throws ArgumentOutOfRangeException here, while the stored-image
            // PrintImage overload throws ArgumentException for the same case.
            if ( address % 2 != 0 ) {
                throw new System.ArgumentOutOfRangeException(_errAddressIsNotEven);
            }
            // Width must be 1 to 320 and height 1 to 576, from the private constants below. Both
            // PrintImage overloads apply the same limits.
            if ( !width.IsBw(V31Control._minWidth, V31Control._maxWidth) ) {
                throw new System.ArgumentOutOfRangeException(_errWidthOutOfRange);
            }
            if ( !height.IsBw(V31Control._minHeight, V31Control._maxHeight) ) {
                throw new System.ArgumentOutOfRangeException(_errHeightOutOfRange);
            }
            if ( imageData == null ) {
                throw new System.ArgumentNullException(_errImageDataIsNull);
            }

            // The data must exactly match the padded size of width by height. Width 10 and height
            // 4 need 2 x 4 = 8 bytes, so a 5-byte array throws.
            int expected = (int)GetNecessaryBytes(width, height);
            int actual = imageData.Length;
            if ( expected != actual ) {
                throw new System.ArgumentException(_errInvalidImageDataLength);
            }

            byte[] args = new byte[12 + actual];
            // Address, width and height are written high byte first; width 320 becomes 1, 64.
            args[0] = (byte)(address / 256);
            args[1] = (byte)(address % 256);
            args[2] = (byte)(width / 256);
            args[3] = (byte)(width % 256);
            args[4] = (byte)(height / 256);
            args[5] = (byte)(height % 256);
            // Bytes 6 to 11 are zero. With a header size of 10, V31CommProtocol.SendCommand copies
            // bytes 0 to 9 into every block, overwrites bytes 10 and 11 with the block number, and
            // takes data from index 12 on.
            args[6] = 0;
            args[7] = 0;
            args[8] = 0;
            args[9] = 0;
            args[10] = 0;
            args[11] = 0;
            for ( int i = 0; i < actual; ++i ) {
                args[12 + i] = imageData[i];
            }

            // Under that split, a 100 by 50 image of 13 x 50 = 650 bytes goes out in blocks of
            // 240, 240 and 170 data bytes.
            return SendCommand((byte)CMD.REGISTER_IMAGE, args, (byte)10);
        }
        /// <summary>
        /// イメージ登録
        ///  イメージデータをリードオンリーメモリ上に登録する。
        /// </summary>
        /// <param name="res">指定インスタンスに処理結果を格納して返す。othrではnullを返す。</param>
        /// <param name="address">ページアドレスを指定する。</param>
        /// <param name="width">パターン幅を指定する。</param>
        /// <param name="height">パターン高さを指定する。</param>
        /// <param name="imageData">イメージデータを指定する。</param>
        /// <returns>磁気装置が返したレスポンスを返す。</returns>
        public byte[] RegisterImage(ref V31Response res, ushort address, ushort width, ushort height, byte[] imageData)
        {
            byte[] binRes = RegisterImage( address, width, height, imageData );
            res = new V31Response(binRes);
            return binRes;
        }

        private const ushort _minWidth = 1;
        private const ushort _maxWidth = 320;
        private const ushort _minHeight = 1;
        private const ushort _maxHeight = 576;
        private const string _errAddressIsNotEven = "登録アドレスが偶数ではありません";
        private const string _errWidthOutOfRange = "幅の指定が範囲外です";
        private const string _errHeightOutOfRange = "高さの指定が範囲外です";
        private const string _errImageDataIsNull = "イメージデータがNULLです";
        private const string _errInvalidImageDataLength = "イメージデータ長が不正です";
        private const string _errImageDataLengthOutOfRange = "イメージデータ長の指定が範囲外です";

        /// <summary>
        /// 印字設定
        ///  印字座標やフォントを設定する。
        /// </summary>
        /// <param name="card">カード種類を指定する。</param>
        /// <param name="mode">印字方法を指定する。</param>
        /// <param name="align">印字座標を指定する。</param>
        /// <param name="font">フォントを指定する。</param>
        /// <returns>磁気装置が返したレスポンスを返す。</returns>
        public byte[] PrintSetting(byte card, byte mode, byte align, byte font)
        {
            // Card accepts ASC.ZERO, ASC.TWO to ASC.FOUR, or the raw byte values 55 to 59.
            if ( card != (byte)ASC.ZERO && !card.IsBw((byte)ASC.TWO, (byte)ASC.FOUR) && !card.IsBw((byte)55, (byte)59) ) {
                throw new System.ArgumentOutOfRangeException(_errCardOutOfRange);
            }
            if ( !mode.IsBw((byte)ASC.ZERO, (byte)ASC.ONE) ) {
                throw new System.ArgumentOutOfRangeException(_errPrintModeOutOfRange);
            }
            // Align accepts ASC.ZERO or ASC.THREE to ASC.FOUR, and font accepts ASC.ZERO to
            // ASC.ONE.
            if ( align != (byte)ASC.ZERO && !align.IsBw((byte)ASC.THREE, (byte)ASC.FOUR) ) {
                throw new System.ArgumentOutOfRangeException(_errAlignOutOfRange);
            }
            if ( !font.IsBw((byte)ASC.ZERO, (byte)ASC.ONE) ) {
                throw new System.ArgumentOutOfRangeException(_errFontOutOfRange);
            }

            // Six bytes: card, mode, align, two fixed ASC.ZERO bytes, then font. The overload
            // without font sends only the first five.
            byte[] args = new byte[6];
            args[0] = card;
            args[1] = mode;
            args[2] = align;
            args[3] = (byte)ASC.ZERO;
            args[4] = (byte)ASC.ZERO;
            args[5] = font;

            return SendCommand((byte)CMD.PRINT_SETTING, args);
        }
        /// <summary>
        /// 印字設定
        ///  印字座標を設定する。
        /// </summary>
        /// <param name="card">カード種類を指定する。</param>
        /// <param name="mode">印字方法を指定する。</param>
        /// <param name="align">印字座標を指定する。</param>
        /// <returns>磁気装置が返したレスポンスを返す。</returns>
        public byte[] PrintSetting(byte card, byte mode, byte align)
        {
            if ( card != (byte)ASC.ZERO && !card.IsBw((byte)ASC.TWO, (byte)ASC.FOUR) && !card.IsBw((byte)55, (byte)59) ) {
                throw new System.ArgumentOutOfRangeException(_errCardOutOfRange);
            }
            if ( !mode.IsBw((byte)ASC.ZERO, (byte)ASC.ONE) ) {
                throw new System.ArgumentOutOfRangeException(_errPrintModeOutOfRange);
            }
            if ( align != (byte)ASC.ZERO && !align.IsBw((byte)ASC.THREE, (byte)ASC.FOUR) ) {
                throw new System.ArgumentOutOfRangeException(_errAlignOutOfRange);
            }

            // Same checks and layout as the font overload minus the font byte, giving a 5-byte
            // args.
            byte[] args = new byte[5];
            args[0] = card;
            args[1] = mode;
            args[2] = align;
            args[3] = (byte)ASC.ZERO;
            args[4] = (byte)ASC.ZERO;

            return SendCommand((byte)CMD.PRINT_SETTING, args);
        }
        /// <summary>
        /// 印字設定
        ///  印字座標やフォントを設定する。
        /// </summary>
        /// <param name="res">指定インスタンスに処理結果を格納して返す。othrではnullを返す。</param>
        /// <param name="card">カード種類を指定する。</param>
        /// <param name="mode">印字方法を指定する。</param>
        /// <param name="align">印字座標を指定する。</param>
        /// <param name="font">フォントを指定する。</param>
        /// <returns>磁気装置が返したレスポンスを返す。</returns>
        public byte[] PrintSetting(ref V31Response res, byte card, byte mode, byte align, byte font)
        {
            byte[] binRes = PrintSetting(card, mode, align, font);
            res = new V31Response(binRes);
            return binRes;
        }
        /// <summary>
        /// 印字設定
        ///  印字座標を設定する。
        /// </summary>
        /// <param name="res">指定インスタンスに処理結果を格納して返す。othrではnullを返す。</param>
        /// <param name="card">カード種類を指定する。</param>
        /// <param name="mode">印字方法を指定する。</param>
        /// <param name="align">印字座標を指定する。</param>
        /// <returns>磁気装置が返したレスポンスを返す。</returns>
        public byte[] PrintSetting(ref V31Response res, byte card, byte mode, byte align)
        {
            byte[] binRes = PrintSetting(card, mode, align);
            res = new V31Response(binRes);
            return binRes;
        }

        private const string _errCardOutOfRange = "カード種類の指定が範囲外です";
        private const string _errPrintModeOutOfRange = "印字方法の指定が範囲外です";
        private const string _errAlignOutOfRange = "印字座標の指定が範囲外です";
        private const string _errFontOutOfRange = "フォントの指定が範囲外です";

        /// <summary>
        /// イメージデータ印字
        ///  直接印字座標にイメージデータを印字する。
        /// </summary>
        /// <param name="mode">実行モードを指定する。</param>
        /// <param name="clear">印字バッファクリア指定を指定する。</param>
        /// <param name="width">印字幅を指定する。</param>
        /// <param name="height">印字高さを指定する。</param>
        /// <param name="x">Ｘ座標を指定する。</param>
        /// <param name="y">Ｙ座標を指定する。</param>
        /// <param name="imageData">イメージデータを指定する。</param>
        /// <returns>磁気装置が返したレスポンスを返す。</returns>
        public byte[] PrintImage(byte mode, byte clear, ushort width, ushort height, ushort x, ushort y, byte[] imageData)
        {
            // Mode must be ASC.ZERO to ASC.TWO and clear ASC.ZERO to ASC.ONE; the other PrintImage
            // overload and PrintString use the same limits.
            if ( !mode.IsBw((byte)ASC.ZERO, (byte)ASC.TWO) ) {
                throw new System.ArgumentOutOfRangeException(_errExecModeOutOfRange);
            }
            if ( !clear.IsBw((byte)ASC.ZERO, (byte)ASC.ONE) ) {
                throw new System.ArgumentOutOfRangeException(_errClearOutOfRange);
            }
            if ( !width.IsBw(V31Control._minWidth, V31Control._maxWidth) ) {
                throw new System.ArgumentOutOfRangeException(_errWidthOutOfRange);
            }
            if ( !height.IsBw(V31Control._minHeight, V31Control._maxHeight) ) {
                throw new System.ArgumentOutOfRangeException(_errHeightOutOfRange);
            }
            // x must be 0 to 319 and y 0 to 575, one less than the maximum width and height.
            if ( !x.IsBw(V31Control._minXPos, V31Control._maxXPos) ) {
                throw new System.ArgumentOutOfRangeException(_errXOutOfRange);
            }
            if ( !y.IsBw(V31Control._minYPos, V31Control._maxYPos) ) {
                throw new System.ArgumentOutOfRangeException(_errYOutOfRange);
            }
            if ( imageData == null ) {
                throw new System.ArgumentNullException(_errImageDataIsNull);
            }

            // Same length rule as RegisterImage: the array must be exactly
            // GetNecessaryBytes(width, height) long.
            int expected = (int)GetNecessaryBytes(width, height);
            int actual = imageData.Length;
            if ( expected != actual ) {
                throw new System.ArgumentException(_errInvalidImageDataLength);
            }

            // Layout: mode, clear, then width, height, x and y as big-endian pairs. Bytes 10 and
            // 11 are zero and are where the block split places the block number; the image data
            // follows.
            byte[] args = new byte[12 + actual];
            args[0] = mode;
            args[1] = clear;
            args[2] = (byte)(width / 256);
            args[3] = (byte)(width % 256);
            args[4] = (byte)(height / 256);
            args[5] = (byte)(height % 256);
            args[6] = (byte)(x / 256);
            args[7] = (byte)(x % 256);
            args[8] = (byte)(y / 256);
            args[9] = (byte)(y % 256);
            args[10] = 0;
            args[11] = 0;
            for ( int i = 0; i < actual; ++i ) {
                args[12 + i] = imageData[i];
            }

            // Header size 10, as in RegisterImage, so each block repeats mode, clear, size and
            // position.
            return SendCommand((byte)CMD.PRINT_IMAGE, args, (byte)10);
        }
        /// <summary>
        /// リードオンリーメモリのイメージデータ印字
        ///  リードオンリーメモリから直接印字座標にイメージデータを印字する。
        /// </summary>
        /// <param name="mode">実行モードを指定する。</param>
        /// <param name="clear">印字バッファクリア指定を指定する。</param>
        /// <param name="width">印字幅を指定する。</param>
        /// <param name="height">印字高さを指定する。</param>
        /// <param name="x">Ｘ座標を指定する。</param>
        /// <param name="y">Ｙ座標を指定する。</param>
        /// <param name="address">登録時に指定したアドレスを指定する。</param>
        /// <returns>磁気装置が返したレスポンスを返す。</returns>
        public byte[] PrintImage(byte mode, byte clear, ushort width, ushort height, ushort x, ushort y, ushort address)
        {
            if ( !mode.IsBw((byte)ASC.ZERO, (byte)ASC.TWO) ) {
                throw new System.ArgumentOutOfRangeException(_errExecModeOutOfRange);
            }
            if ( !clear.IsBw((byte)ASC.ZERO, (byte)ASC.ONE) ) {
                throw new System.ArgumentOutOfRangeException(_errClearOutOfRange);
            }
            if ( !width.IsBw(V31Control._minWidth, V31Control._maxWidth) ) {
                throw new System.ArgumentOutOfRangeException(_errWidthOutOfRange);
            }
            if ( !height.IsBw(V31Control._minHeight, V31Control._maxHeight) ) {
                throw new System.ArgumentOutOfRangeException(_errHeightOutOfRange);
            }
            if ( !x.IsBw(V31Control._minXPos, V31Control._maxXPos) ) {
                throw new System.ArgumentOutOfRangeException(_errXOutOfRange);
            }
            if ( !y.IsBw(V31Control._minYPos, V31Control._maxYPos) ) {
                throw new System.ArgumentOutOfRangeException(_errYOutOfRange);
            }
            // Here an odd address throws ArgumentException, unlike RegisterImage.
            if ( address % 2 != 0 ) {
                throw new System.ArgumentException(_errAddressIsNotEven);
            }

            byte[] args = new byte[12];
            // The mode byte is sent as mode + 3, while the image-data overload sends mode
            // unchanged under the same PRINT_IMAGE code. The last pair holds the stored address
            // instead of zero bytes.
            args[0] = (byte)(mode + 3);
            args[1] = clear;
            args[2] = (byte)(width / 256);
            args[3] = (byte)(width % 256);
            args[4] = (byte)(height / 256);
            args[5] = (byte)(height % 256);
            args[6] = (byte)(x / 256);
            args[7] = (byte)(x % 256);
            args[8] = (byte)(y / 256);
            args[9] = (byte)(y % 256);
            args[10] = (byte)(address / 256);
            args[11] = (byte)(address % 256);

            // No image data follows, so the fixed 12-byte args goes in one frame with header size
            // 0.
            return SendCommand((byte)CMD.PRINT_IMAGE, args);
        }
        /// <summary>
        /// イメージデータ印字
        ///  直接印字座標にイメージデータを印字する。
        /// </summary>
        /// <param name="res">指定インスタンスに処理結果を格納して返す。othrではnullを返す。</param>
        /// <param name="mode">実行モードを指定する。</param>
        /// <param name="clear">印字バッファクリア指定を指定する。</param>
        /// <param name="width">印字幅を指定する。</param>
        /// <param name="height">印字高さを指定する。</param>
        /// <param name="x">Ｘ座標を指定する。</param>
        /// <param name="y">Ｙ座標を指定する。</param>
        /// <param name="imageData">イメージデータを指定する。</param>
        /// <returns>磁気装置が返したレスポンスを返す。</returns>
        public byte[] PrintImage(ref V31Response res, byte mode, byte clear, ushort width, ushort height, ushort x, ushort y, byte[] imageData)
        {
            byte[] binRes = PrintImage(mode, clear, width, height, x, y, imageData);
            res = new V31Response(binRes);
            return binRes;
        }
        /// <summary>
        /// リードオンリーメモリのイメージデータ印字
        ///  リードオンリーメモリから直接印字座標にイメージデータを印字する。
        /// </summary>
        /// <param name="res">指定インスタンスに処理結果を格納して返す。othrではnullを返す。</param>
        /// <param name="mode">実行モードを指定する。</param>
        /// <param name="clear">印字バッファクリア指定を指定する。</param>
        /// <param name="width">印字幅を指定する。</param>
        /// <param name="height">印字高さを指定する。</param>
        /// <param name="x">Ｘ座標を指定する。</param>
        /// <param name="y">Ｙ座標を指定する。</param>
        /// <param name="address">登録時に指定したアドレスを指定する。</param>
        /// <returns>磁気装置が返したレスポンスを返す。</returns>
        public byte[] PrintImage(ref V31Response res, byte mode, byte clear, ushort width, ushort height, ushort x, ushort y, ushort address)
        {
            byte[] binRes = PrintImage(mode, clear, width, height, x, y, address);
            res = new V31Response(binRes);
            return binRes;
        }

        private const string _errExecModeOutOfRange = "実行モードの指定が範囲外です";
        private const string _errClearOutOfRange = "印字バッファクリア指定が範囲外です";
        private const ushort _minXPos = 0;
        private const ushort _maxXPos = 319;
        private const ushort _minYPos = 0;
        private const ushort _maxYPos = 575;
        private const string _errXOutOfRange = "Ｘ座標指定が範囲外です";
        private const string _errYOutOfRange = "Ｙ座標指定が範囲外です";

        /// <summary>
        /// 文字印字
        ///  印字バッファに文字データをビットマップ展開し印字する。
        /// </summary>
        /// <param name="mode">実行モードを指定する。</param>
        /// <param name="clear">印字バッファクリア指定を指定する。</param>
        /// <param name="line">展開開始行を指定する。</param>
        /// <param name="strData">文字データを指定する。</param>
        /// <returns>磁気装置が返したレスポンスを返す。</returns>
        public byte[] PrintString(byte mode, byte clear, byte line, byte[] strData)
        {
            if ( !mode.IsBw((byte)ASC.ZERO, (byte)ASC.TWO) ) {
                throw new System.ArgumentOutOfRangeException(_errExecModeOutOfRange);
            }
            if ( !clear.IsBw((byte)ASC.ZERO, (byte)ASC.ONE) ) {
                throw new System.ArgumentOutOfRangeException(_errClearOutOfRange);
            }
            // line takes the raw numbers 0 to 20, not ASC codes.
            if ( !line.IsBw((byte)0, (byte)20) ) {
                throw new System.ArgumentOutOfRangeException(_errLineModeOutOfRange);
            }
            if ( strData == null ) {
                throw new System.ArgumentNullException(_errStringDataIsNull);
            }

            int szStrData = strData.Length;
            // Text must be 1 to 246 bytes, so args is at most 249 bytes and fits one frame.
            if ( !szStrData.IsBw(1, 246) ) {
                throw new System.ArgumentOutOfRangeException(_errStringDataLengthOutOfRange);
            }

            // Args are mode, clear, line and the text bytes as given; no character encoding is
            // applied here.
            byte[] args = new byte[3 + szStrData];
            args[0] = mode;
            args[1] = clear;
            args[2] = line;
            for ( int i = 0; i < szStrData; ++i ) {
                args[3 + i] = strData[i];
            }

            return SendCommand((byte)CMD.PRINT_STRING, args);
        }
        /// <summary>
        /// 文字印字
        ///  印字バッファに文字データをビットマップ展開し印字する。
        /// </summary>
        /// <param name="res">指定インスタンスに処理結果を格納して返す。othrではnullを返す。</param>
        /// <param name="mode">実行モードを指定する。</param>
        /// <param name="clear">印字バッファクリア指定を指定する。</param>
        /// <param name="line">展開開始行を指定する。</param>
        /// <param name="strData">文字データを指定する。</param>
        /// <returns>磁気装置が返したレスポンスを返す。</returns>
        public byte[] PrintString(ref V31Response res, byte mode, byte clear, byte line, byte[] strData)
        {
            byte[] binRes = PrintString(mode, clear, line, strData);
            res = new V31Response(binRes);
            return binRes;
        }

        private const string _errLineModeOutOfRange = "展開開始行の指定が範囲外です";
        private const string _errStringDataIsNull = "印字文字列がnullです";
        private const string _errStringDataLengthOutOfRange = "印字文字列長の指定が範囲外です";

        /// <summary>
        /// バーコード印字
        ///  印字バッファにバーコードデータをビットマップ展開し印字する。
        /// </summary>
        /// <param name="mode">実行モードを指定する。</param>
        /// <param name="clear">印字バッファクリア指定を指定する。</param>
        /// <param name="kind">印字するバーコード種類を指定する。</param>
        /// <param name="tip">解説文字印字の有無を指定する。</param>
        /// <param name="width">バーコードの太さを指定する。</param>
        /// <param name="height">バーコードの高さを指定する。</param>
        /// <param name="x">Ｘ座標を指定する。</param>
        /// <param name="y">Ｙ座標を指定する。</param>
        /// <param name="barcodeData">バーコードデータを指定する。</param>
        /// <returns>磁気装置が返したレスポンスを返す。</returns>
        public byte[] PrintBarcode(byte mode, byte clear, byte kind, byte tip, byte width, byte height, byte x, byte y, byte[] barcodeData)
        {
            // Mode and clear use the same ranges as the image and string commands, and kind must
            // be ASC.ZERO to ASC.THREE.
            if ( !mode.IsBw((byte)ASC.ZERO, (byte)ASC.TWO) ) {
                throw new System.ArgumentOutOfRangeException(_errExecModeOutOfRange);
            }
            if ( !clear.IsBw((byte)ASC.ZERO, (byte)ASC.ONE) ) {
                throw new System.ArgumentOutOfRangeException(_errClearOutOfRange);
            }
            if ( !kind.IsBw((byte)ASC.ZERO, (byte)ASC.THREE) ) {
                throw new System.ArgumentOutOfRangeException(_errBarcodeKindOutOfRange);
            }
            if ( !tip.IsBw((byte)ASC.ZERO, (byte)ASC.ONE) ) {
                throw new System.ArgumentOutOfRangeException(_errBarcodeTipOutOfRange);
            }
            // Here width is a thickness choice validated as ASC.ZERO or ASC.ONE, not a pixel
            // count, and height takes the raw values 1 to 48. Both reuse the image error messages.
            if ( !width.IsBw((byte)ASC.ZERO, (byte)ASC.ONE) ) {
                throw new System.ArgumentOutOfRangeException(_errWidthOutOfRange);
            }
            if ( !height.IsBw((byte)1, (byte)48) ) {
                throw new System.ArgumentOutOfRangeException(_errHeightOutOfRange);
            }
            // The allowed x depends on kind and width. For width ZERO and width ONE respectively:
            // kind ZERO allows 0 to 13 or only 0; ONE allows 0 to 19 or 0 to 9; TWO allows 0 to 30
            // or 0 to 26; THREE allows 0 to 29 or 0 to 24.
            if (kind == (byte)ASC.ZERO) {
                if (width == (byte)ASC.ZERO && !x.IsBw((byte)0, (byte)13)) {
                    throw new System.ArgumentOutOfRangeException(_errXOutOfRange);
                }
                if (width == (byte)ASC.ONE && x != 0) {
                    throw new System.ArgumentOutOfRangeException(_errXOutOfRange);
                }
            } else if (kind == (byte)ASC.ONE) {
                if (width == (byte)ASC.ZERO && !x.IsBw((byte)0, (byte)19)) {
                    throw new System.ArgumentOutOfRangeException(_errXOutOfRange);
                }
                if (width == (byte)ASC.ONE && !x.IsBw((byte)0, (byte)9)) {
                    throw new System.ArgumentOutOfRangeException(_errXOutOfRange);
                }
            } else if (kind == (byte)ASC.TWO) {
                if (width == (byte)ASC.ZERO && !x.IsBw((byte)0, (byte)30)) {
                    throw new System.ArgumentOutOfRangeException(_errXOutOfRange);
                }
                if (width == (byte)ASC.ONE && !x.IsBw((byte)0, (byte)26)) {
                    throw new System.ArgumentOutOfRangeException(_errXOutOfRange);
                }
            } else {
                if (width == (byte)ASC.ZERO && !x.IsBw((byte)0, (byte)29)) {
                    throw new System.ArgumentOutOfRangeException(_errXOutOfRange);
                }
                if (width == (byte)ASC.ONE && !x.IsBw((byte)0, (byte)24)) {
                    throw new System.ArgumentOutOfRangeException(_errXOutOfRange);
                }
            }
            // y takes the raw values 0 to 64.
            if ( !y.IsBw((byte)0, (byte)64) ) {
                throw new System.ArgumentOutOfRangeException(_errYOutOfRange);
            }
            if ( barcodeData == null ) {
                throw new System.ArgumentNullException(_errBarcodeDataIsNull);
            }

            int szBarcodeData = barcodeData.Length;
            // Barcode data must be 3 to 14 bytes; a null array throws ArgumentNullException before
            // this check.
            if ( !szBarcodeData.IsBw(3, 14) ) {
                throw new System.ArgumentOutOfRangeException(_errBarcodeDataLengthOutOfRange);
            }

            // Eight control bytes in parameter order, followed by the barcode data: at most 22
            // bytes.
            byte[] args = new byte[8 + szBarcodeData];
            args[0] = mode;
            args[1] = clear;
            args[2] = kind;
            args[3] = tip;
            args[4] = width;
            args[5] = height;
            args[6] = x;
            args[7] = y;
            for (int i = 0; i < szBarcodeData; ++i) {
                args[8 + i] = barcodeData[i];
            }

            return SendCommand((byte)CMD.PRINT_BARCODE, args);
        }
        /// <summary>
        /// バーコード印字
        ///  印字バッファにバーコードデータをビットマップ展開し印字する。
        /// </summary>
        /// <param name="res">指定インスタンスに処理結果を格納して返す。othrではnullを返す。</param>
        /// <param name="mode">実行モードを指定する。</param>
        /// <param name="clear">印字バッファクリア指定を指定する。</param>
        /// <param name="kind">印字するバーコード種類を指定する。</param>
        /// <param name="tip">解説文字印字の有無を指定する。</param>
        /// <param name="width">バーコードの太さを指定する。</param>
        /// <param name="height">バーコードの高さを指定する。</param>
        /// <param name="x">Ｘ座標を指定する。</param>
        /// <param name="y">Ｙ座標を指定する。</param>
        /// <param name="barcodeData">バーコードデータを指定する。</param>
        /// <returns>磁気装置が返したレスポンスを返す。</returns>
        public byte[] PrintBarcode(ref V31Response res, byte mode, byte clear, byte kind, byte tip, byte width, byte height, byte x, byte y, byte[] barcodeData)
        {
            byte[] binRes = PrintBarcode(mode, clear, kind, tip, width, height, x, y, barcodeData);
            res = new V31Response(binRes);
            return binRes;
        }

        private const string _errBarcodeKindOutOfRange = "バーコード種類の指定が範囲外です";
        private const string _errBarcodeTipOutOfRange = "解説文字の指定が範囲外です";
        private const string _errBarcodeDataIsNull = "バーコードデータがnullです";
        private const string _errBarcodeDataLengthOutOfRange = "バーコードデータ長が範囲外です";

        /// <summary>
        /// カード排出
        ///  カード同期ベルトスロットからカードを排出する。
        /// </summary>
        /// <returns>磁気装置が返したレスポンスを返す。</returns>
        public byte[] Eject()
        {
            return SendCommand((byte)CMD.EJECT);
        }
        /// <summary>
        /// カード排出
        ///  カード同期ベルトスロットからカードを排出する。
        /// </summary>
        /// <param name="res">指定インスタンスに処理結果を格納して返す。othrではnullを返す。</param>
        /// <returns>磁気装置が返したレスポンスを返す。</returns>
        public byte[] Eject(ref V31Response res)
        {
            byte[] binRes = Eject();
            res = new V31Response(binRes);
            return binRes;
        }

        /// <summary>
        /// クリーニング
        ///  クリーニング処理を実行する。
        /// </summary>
        /// <returns>磁気装置が返したレスポンスを返す。</returns>
        public byte[] Cleaning()
        {
            return SendCommand((byte)CMD.CLEANING);
        }
        /// <summary>
        /// クリーニング
        ///  クリーニング処理を実行する。
        /// </summary>
        /// <param name="res">指定インスタンスに処理結果を格納して返す。othrではnullを返す。</param>
        /// <returns>磁気装置が返したレスポンスを返す。</returns>
        public byte[] Cleaning(ref V31Response res)
        {
            byte[] binRes = Cleaning();
            res = new V31Response(binRes);
            return binRes;
        }

        /// <summary>
        /// 時計設定
        ///  内蔵してある時計を設定する。
        /// </summary>
        /// <param name="dt">設定する時間を指定する。</param>
        /// <returns>磁気装置が返したレスポンスを返す。</returns>
        public byte[] SetClock(System.DateTime dt)
        {
            // The time becomes 12 ASCII digits, two each for year, month, day, 24-hour hour,
            // minute and second. Fractions of a second are dropped.
            byte[] args = System.Text.Encoding.ASCII.GetBytes(dt.ToString(V31Control._fmtRWClock));
            return SendCommand((byte)CMD.SET_CLOCK, args);
        }
        /// <summary>
        /// 時計設定
        ///  内蔵してある時計を設定する。
        /// </summary>
        /// <param name="res">指定インスタンスに処理結果を格納して返す。othrではnullを返す。</param>
        /// <param name="dt">設定する時間を指定する。</param>
        /// <returns>磁気装置が返したレスポンスを返す。</returns>
        public byte[] SetClock(ref V31Response res, System.DateTime dt)
        {
            byte[] binRes = SetClock(dt);
            res = new V31Response(binRes);
            return binRes;
        }

        /// <summary>
        /// バージョン取得
        ///  本体の現在動作中のシステムバージョンを返す。
        /// </summary>
        /// <returns>磁気装置が返したレスポンスを返す。</returns>
        public byte[] GetVersion()
        {
            return SendCommand((byte)CMD.GET_VERSION);
        }
        /// <summary>
        /// バージョン取得
        /// 本体の現在動作中のシステムバージョンを返す。
        /// </summary>
        /// <param name="res">指定インスタンスに処理結果を格納して返す。othrではnullを返す。</param>
        /// <returns>磁気装置が返したレスポンスを返す。</returns>
        public byte[] GetVersion(ref V31Response res)
        {
            byte[] binRes = GetVersion();
            res = new V31Response(binRes);
            return binRes;
        }

        /// <summary>
        /// 現在時刻取得
        ///  本体に内蔵されている時計から現在時刻を取得する。
        /// </summary>
        /// <param name="dt">日時情報を受け取る。</param>
        /// <returns>磁気装置が返したレスポンスを返す。</returns>
        public byte[] GetClock(ref System.DateTime dt)
        {
            byte[] binRes = SendCommand((byte)CMD.GET_CLOCK);

            V31Response v31Res = new V31Response(binRes);
            // The data is decoded with code page 932 and parsed with the same 12-digit format. If
            // the data does not match, ParseExact throws FormatException and dt keeps its previous
            // value.
            string strDT = System.Text.Encoding.GetEncoding(932).GetString(v31Res.Data);

            // The null provider selects the current culture, and the two-digit year is placed in a
            // century by that culture's calendar.
            dt = System.DateTime.ParseExact(strDT, V31Control._fmtRWClock, null);

            return binRes;
        }
        /// <summary>
        /// 現在時刻取得
        ///  本体に内蔵されている時計から現在時刻を取得する。
        /// </summary>
        /// <param name="res">指定インスタンスに処理結果を格納して返す。othrではnullを返す。</param>
        /// <param name="dt">日時情報を受け取る。</param>
        /// <returns>磁気装置が返したレスポンスを返す。</returns>
        public byte[] GetClock(ref V31Response res, ref System.DateTime dt)
        {
            byte[] binRes = GetClock(ref dt);
            res = new V31Response(binRes);
            return binRes;
        }

        private const string _fmtRWClock = "yyMMddHHmmss";

        /// <summary>
        /// ISOライト
        ///  ISO方式のライト処理を実行する。
        /// </summary>
        /// <param name="track">リード／ライトするトラックの指定</param>
        /// <param name="writeDataLen1">トラック1のライト（書込み）データ長</param>
        /// <param name="writeData1">トラック1のライト（書込み）データ</param>
        /// <param name="writeDataLen2">トラック2のライト（書込み）データ長</param>
        /// <param name="writeData2">トラック2のライト（書込み）データ</param>
        /// <param name="writeDataLen3">トラック3のライト（書込み）データ長</param>
        /// <param name="writeData3">トラック3のライト（書込み）データ</param>
        /// <returns>磁気装置が返してきたレスポンスを返す。</returns>
        public byte[] WriteForISO(byte track, ushort writeDataLen1, byte[] writeData1, ushort writeDataLen2, byte[] writeData2, ushort writeDataLen3, byte[] writeData3)
        {
            // The six fixed bytes are the two mode bytes, the track byte and three 0xFF
            // separators.
            ushort fixedLen = 6;
            ushort j = 0;

            if ( !track.IsBw((byte)ASC.ZERO, (byte)ASC.SIX) ) {
                throw new System.ArgumentOutOfRangeException(_errWriteTrackOutOfRange);
            }
            // Lengths are limited to 76, 37 and 104 bytes for tracks 1, 2 and 3. A length of 0
            // leaves that slot empty, but its 0xFF separator is still written.
            if ( !writeDataLen1.IsBw((ushort)0, (ushort)76) ) {
                throw new System.ArgumentOutOfRangeException(ERR_INVALID_ISO_WRITEDATA_LEN_TR1);
            }
            if ( !writeDataLen2.IsBw((ushort)0, (ushort)37) ) {
                throw new System.ArgumentOutOfRangeException(ERR_INVALID_ISO_WRITEDATA_LEN_TR2);
            }
            if ( !writeDataLen3.IsBw((ushort)0, (ushort)104) ) {
                throw new System.ArgumentOutOfRangeException(ERR_INVALID_ISO_WRITEDATA_LEN_TR3);
            }
            // All three arrays must be non-null even when their length is 0. An array shorter than
            // its length argument makes Buffer.BlockCopy throw ArgumentException.
            if ( writeData1 == null ) {
                throw new System.ArgumentNullException(_errWriteDataIsNull);
            }
            if ( writeData2 == null ) {
                throw new System.ArgumentNullException(_errWriteDataIsNull);
            }
            if ( writeData3 == null ) {
                throw new System.ArgumentNullException(_errWriteDataIsNull);
            }

            // The size comes from the length arguments, not the arrays. Lengths 3, 2 and 0 give 6
            // + 5 = 11 bytes: FIVE, TWO, track, three track-1 bytes, 0xFF, two track-2 bytes,
            // 0xFF, 0xFF.
            byte[] args = new byte[fixedLen + writeDataLen1 + writeDataLen2 + writeDataLen3];

            // The mode pair ASC.FIVE, ASC.TWO is fixed. Write would reject mode ASC.FIVE, so this
            // method builds the WRITE args itself.
            args[j++] = (byte)ASC.FIVE;
            args[j++] = (byte)ASC.TWO;

            args[j++] = track;

            if ( writeDataLen1 > 0 ) {
                System.Buffer.BlockCopy(writeData1, 0, args, j, writeDataLen1);
                j += writeDataLen1;
            }

            // Each separator follows its track's slot whether or not data was copied, so the
            // device always sees three separators.
            args[j++] = 0xFF;

            if ( writeDataLen2 > 0 ) {
                System.Buffer.BlockCopy(writeData2, 0, args, j, writeDataLen2);
                j += writeDataLen2;
            }

            args[j++] = 0xFF;

            if ( writeDataLen3 > 0 ) {
                System.Buffer.BlockCopy(writeData3, 0, args, j, writeDataLen3);
                j += writeDataLen3;
            }

            args[j++] = 0xFF;

            // The largest args is 6 + 76 + 37 + 104 = 223 bytes, so it stays in one frame with
            // header size 0.
            return SendCommand((byte)CMD.WRITE, args);
        }
        /// <summary>
        /// ISOライト
        ///  ISO方式のライト処理を実行する。
        /// </summary>
        /// <param name="res">指定インスタンスに処理結果を格納して返す。othrではnullを返す。</param>
        /// <param name="track">リード／ライトするトラックの指定</param>
        /// <param name="writeDataLen1">トラック1のライト（書込み）データ長</param>
        /// <param name="writeData1">トラック1のライト（書込み）データ</param>
        /// <param name="writeDataLen2">トラック2のライト（書込み）データ長</param>
        /// <param name="writeData2">トラック2のライト（書込み）データ</param>
        /// <param name="writeDataLen3">トラック3のライト（書込み）データ長</param>
        /// <param name="writeData3">トラック3のライト（書込み）データ</param>
        /// <returns>磁気装置が返してきたレスポンスを返す。</returns>
        public byte[] WriteForISO(ref V31Response res, byte track, ushort writeDataLen1, byte[] writeData1, ushort writeDataLen2, byte[] writeData2, ushort writeDataLen3, byte[] writeData3)
        {
            byte[] binRes = WriteForISO(track, writeDataLen1, writeData1, writeDataLen2, writeData2, writeDataLen3, writeData3);
            res = new V31Response(binRes);
            return binRes;
        }

        private const string ERR_INVALID_ISO_WRITEDATA_LEN_TR1 = "与えられた磁気データ長が0～76バイトではありません";
        private const string ERR_INVALID_ISO_WRITEDATA_LEN_TR2 = "与えられた磁気データ長が0～37バイトではありません";
        private const string ERR_INVALID_ISO_WRITEDATA_LEN_TR3 = "与えられた磁気データ長が0～104バイトではありません";
        #endregion ジェネラル

        #region コントロール

        /// <summary>
        /// 要求レスポンス取得
        ///  実行中コマンドの要求レスポンスを返す。
        /// </summary>
        /// <returns>磁気装置が返してきたレスポンスを返す。</returns>
        public byte[] GetResponse()
        {
            byte[] binRes = null;

            // The check is made before the try, so a rejected call never reaches ResetState and
            // cannot clear the busy state of a request already in flight.
            if (!CanExec()) {
                throw new System.InvalidOperationException(_errCantExec);
            }

            // コマンド指定
            _cmd = CMD.GET_RESPONSE;

            // リクエストコードの生成
            _request = 0x00;

            // 引数領域の生成
            _args = null;

            // Only _cmd, _request and _args are set above; _szArgHeads keeps whatever the previous
            // SendCommand left.
            try {
                // 処理要求（通信スレッドに処理要求を指示し、処理完了まで待機）
                WaitExec();
                // レスポンス取得
                binRes = _res;
            } catch {
                // 通信スレッドの処理が実行できなかった場合、通信スレッドが例外を返した場合
                throw;
            } finally {
                // WaitExec leaves the busy flag set. Without this ResetState, on success or
                // failure, every later command would fail with _errCantExec.
                ResetState();
            }

            return binRes;
        }
        /// <summary>
        /// 要求レスポンス取得
        ///  実行中コマンドの要求レスポンスを返す。
        /// </summary>
        /// <param name="res">指定インスタンスに処理結果を格納して返す。othrではnullを返す。</param>
        /// <returns>磁気装置が返してきたレスポンスを返す。</returns>
        public byte[] GetResponse(ref V31Response res)
        {
            byte[] binRes = GetResponse();
            res = new V31Response(binRes);
            return binRes;
        }

        /// <summary>
        /// コマンド送信（引数なし）
        ///  指定したコマンドを送信する。
        /// </summary>
        /// <param name="request">リクエストコードを指定する</param>
        /// <returns>磁気装置が返してきたレスポンスを返す。</returns>
        /// <exception cref="System.InvalidOperationException">通信スレッドが他のコマンドを実行中なので、本処理は実行できません。</exception>
        public byte[] SendCommand(byte request)
        {
            // A null args is passed on unchanged into _args.
            return SendCommand(request, null);
        }
        /// <summary>
        /// コマンド送信
        ///  指定したコマンドを送信する。
        /// </summary>
        /// <param name="request">リクエストコードを指定する</param>
        /// <param name="args">引数情報を指定する</param>
        /// <returns>磁気装置が返してきたレスポンスを返す。</returns>
        /// <exception cref="System.InvalidOperationException">通信スレッドが他のコマンドを実行中なので、本処理は実行できません。</exception>
        public byte[] SendCommand(byte request, byte[] args)
        {
            // Every public caller uses header size 0; only RegisterImage and the image-data
            // PrintImage reach the private overload with 10.
            return SendCommand(request, args, 0);
        }
        /// <summary>
        /// コマンド送信
        ///  指定したコマンドを送信する。
        /// </summary>
        /// <param name="request">リクエストコードを指定する。</param>
        /// <param name="args">引数情報を指定する。</param>
        /// <param name="szArgHeads">ARG領域で引数制御情報に使用している大きさを指定する。</param>
        /// <returns>磁気装置が返してきたレスポンスを返す。</returns>
        /// <exception cref="System.InvalidOperationException">通信スレッドが他のコマンドを実行中なので、本処理は実行できません。</exception>
        private byte[] SendCommand(byte request, byte[] args, byte szArgHeads)
        {
            byte[] binRes = null;

            // CanExec and WaitExec test the same open and busy state. This early check fails
            // before the request fields are overwritten, so a request already in flight keeps its
            // own values.
            if (!CanExec()) {
                throw new System.InvalidOperationException(_errCantExec);
            }

            // コマンド指定
            _cmd = CMD.SEND_COMMAND;
            // リクエストコードの生成
            _request = request;
            // 引数領域の生成
            _args = args;
            // 引数領域の引数制御情報部の大きさ
            _szArgHeads = szArgHeads;

            // ResetState in the finally runs after success and after a rethrown worker exception
            // alike, so the next command can start.
            try {
                // 処理要求（通信スレッドに処理要求を指示し、処理完了まで待機）
                WaitExec();
                // レスポンス取得
                binRes = _res;
            } catch {
                // 通信スレッドの処理が実行できなかった場合、通信スレッドが例外を返した場合
                throw;
            } finally {
                ResetState();
            }

            return binRes;
        }
        #endregion コントロール

        #endregion メソッド


        #region 型

        /// <summary>
        /// Members other than NONE, GET_RESPONSE and SEND_COMMAND are cast to byte and sent as
        /// request codes. GET_RESPONSE and SEND_COMMAND only ever go into _cmd in this class.
        /// </summary>
        protected enum CMD : int
        {
            NONE                = 0x00,
            INITIAL             = 0x10,
            STATUS_READ         = 0x20,
            GET_SENSOR_STATUS   = 0x21,
            READ                = 0x33,
            CANCEL              = 0x40,
            WRITE               = 0x53,
            REGISTER_GAIJI      = 0x76,
            REGISTER_IMAGE      = 0x77,
            PRINT_SETTING       = 0x78,
            PRINT_IMAGE         = 0x7B,
            PRINT_STRING        = 0x7C,
            PRINT_BARCODE       = 0x7E,
            EJECT               = 0x80,
            CLEANING            = 0xA0,
            SET_CLOCK           = 0xE1,
            GET_VERSION         = 0xF0,
            GET_CLOCK           = 0xF1,
            GET_RESPONSE        = 0xFE,
            SEND_COMMAND        = 0xFF,
        }

        #endregion 型


        #region 定数

        private const string _errDeviceIsNotOpenYet = "通信デバイスが未だ開いていません";
        private const string _errIniModeOutOfRange = "動作モードの指定が範囲外です";
        private const string _errRspModeOutOfRange = "レスポンスモードの指定が範囲外です";
        private const string _errReadModeOutOfRange = "リードモードの指定が範囲外です";
        private const string _errReadCheckOutOfRange = "リードチェックの指定が範囲外です";
        private const string _errReadTrackOutOfRange = "リードトラックの指定が範囲外です";
        private const string _errInvalidReadTrack = "31h～36hのトラック指定は、リードモードが30hの時のみ有効です";
        private const string _errCantExecRead = "通信スレッドが他のコマンドを実行中なので、リード処理が実行できません";
        private const string _errCantExecCancel = "キャンセル処理が実行できません";
        private const string _errWriteModeOutOfRange = "ライトモードの指定が範囲外です";
        private const string _errWriteCheckOutOfRange = "パリティ指定が範囲外です";
        private const string _errWriteTrackOutOfRange = "トラック指定が範囲外です";
        private const string _errWriteDataIsNull = "磁気データ指定がnullです";
        private const string _errInvalidWriteTrack = "31h～36hのトラック指定は、ライトモードが30hの時のみ有効です";
        private const string _errInvalidWriteDataLength1 = "与えられた磁気データ長が69バイトではありません";
        private const string _errInvalidWriteDataLength2 = "与えられた磁気データ長が138バイトではありません";
        private const string _errInvalidWriteDataLength3 = "与えられた磁気データ長が207バイトではありません";
        private const string _errInvalidWriteDataLength4 = "与えられた磁気データ長が1～47バイトではありません";
        private const string _errInvalidWriteDataLength5 = "与えられた磁気データ長が1～69バイトではありません";
        private const string _errCantExecWrite = "ライト処理が実行できません";
        private const string _errInvalidPacketLEN = "レスポンスデータのLEN値が不正です";
        private const string _errCantExecGetPass = "パス回数参照処理が実行できません";
        private const string _errCantExecRegisterGaiji = "外字登録処理が実行できません";
        private const string _errCantExecRegisterImage = "イメージ登録処理が実行できません";
        private const string _errCantExecPrintSetting = "印字設定コマンドが実行できません";
        private const string _errCantExecPrintImage = "イメージデータ印字コマンドが実行できません";
        private const string _errCantExecPrintString = "文字印字コマンドが実行できません";
        private const string _errCantExecPrintBarcode = "バーコード印字コマンドが実行できません";
        private const string _errCantExecEject = "カード排出コマンドが実行できません";
        private const string _errCantExecCleaning = "クリーニングコマンドが実行できません";
        private const string _errCantExecSetClock = "時計設定コマンドが実行できません";
        private const string _errCantExecGetVersion = "バージョン取得コマンドが実行できません";
        private const string _errCantExecGetClock = "現在時刻取得コマンドが実行できません";
        private const string _errCantExec = "通信スレッドが他のコマンドを実行中なので、本処理が実行できません";

        #endregion 定数
    }
}
