/*
 * Exchanges V31 frames over the serial port held in _port. SendCommand builds a frame with
 * MakeFrame, and Transact writes it and resends after retryTime until Receive returns a frame
 * whose ETX and BCC match. GetResponse receives a frame without sending anything. Receive
 * assembles a frame byte by byte through GetByte, which polls the port and raises ChangeLine when
 * CTS differs from the value last stored in _cts. One deadline set at the start of each exchange
 * covers all retries, and GetByte throws TimeoutException once it passes. Open must run before any
 * exchange, since it also records the starting CTS.
 */
using System;
using System.Threading;
using TalleLix.Common;

namespace TalleLix.Communicators
{
    /// <summary>
    /// V31プロトコル通信クラス：RS232C仕様
    ///  STX LEN CMD ARG... ETX BCC のフレームを送信し、STX LEN CMD RPS1 RPS2 RPS3 DATA... ETX BCC の応答を受信する。
    /// </summary>
    public class V31CommProtocol
    {
        /// <summary>
        /// 回線状態通知イベント（CTSが変化した時に通信スレッドから呼び出される）
        /// </summary>
        public event EventHandler<COMM.LineEventArgs> ChangeLine;

        /// <summary>
        /// 通信ポート
        /// </summary>
        private COMM.Port _port = new COMM.Port();

        /// <summary>
        /// 最後に通知したCTS
        /// </summary>
        private bool _cts;


        /// <summary>
        /// ポート番号
        /// </summary>
        public UInt16 PortNo
        {
            // Every line setting is read from and written to _port directly; this class keeps no
            // copy of its own.
            get { return _port.PortNo; }
            set { _port.PortNo = value; }
        }

        /// <summary>
        /// ポート名称
        /// </summary>
        public String PortName
        {
            get { return _port.PortName; }
            set { _port.PortName = value; }
        }

        /// <summary>
        /// ボーレート
        /// </summary>
        public COMM.BASE_BAUDRATE BaudRate
        {
            get { return _port.BaudRate; }
            set { _port.BaudRate = value; }
        }

        /// <summary>
        /// パリティ
        /// </summary>
        public COMM.BASE_PARITY Parity
        {
            get { return _port.Parity; }
            set { _port.Parity = value; }
        }

        /// <summary>
        /// ストップビット
        /// </summary>
        public COMM.BASE_STOPBITS StopBits
        {
            get { return _port.StopBits; }
            set { _port.StopBits = value; }
        }

        /// <summary>
        /// 通信回線(CTS)
        /// </summary>
        public Boolean CTS
        {
            get { return _port.CTS; }
        }

        /// <summary>
        /// 通信開始
        /// </summary>
        public void Open()
        {
            _port.Open();
            // Records the line state at open, so ChangeLine first fires on a real change from this
            // value, not for the initial state.
            _cts = _port.CTS;
        }

        /// <summary>
        /// 通信終了
        /// </summary>
        public void Close()
        {
            _port.Close();
        }

        /// <summary>
        /// コマンド送信
        ///  コマンドを送信し、応答を受信する。szArgHeadsが0より大きい場合はARGをブロックに分けて送信する。
        /// </summary>
        /// <param name="request">リクエストコード</param>
        /// <param name="args">引数</param>
        /// <param name="szArgHeads">ARG領域で引数制御情報に使用している大きさ（ブロック番号はその直後の2バイト）</param>
        /// <param name="timeout">タイムアウト(ms)</param>
        /// <param name="retryTime">リトライするまでの待ち時間(ms)</param>
        /// <returns>応答フレーム（ブロック送信の場合は最後のブロックの応答）</returns>
        /// <exception cref="System.TimeoutException">タイムアウト時間内に正しい応答がありません。</exception>
        public byte[] SendCommand(byte request, byte[] args, byte szArgHeads, int timeout, int retryTime)
        {
            // With no header size, the whole args array goes in one frame. The LEN byte written by
            // MakeFrame holds 3 + args.Length, which fits only up to 252 argument bytes.
            if (szArgHeads == 0) {
                return Transact(MakeFrame(request, args), timeout, retryTime);
            }

            byte[] res = null;
            // Bytes 0 to szArgHeads-1 of args are repeated in every block, the next two bytes are
            // replaced by the block number, and data starts right after them. With szArgHeads 10,
            // data starts at index 12.
            int pos = szArgHeads + 2;
            int blockNo = 1;
            // The do loop always sends at least one block, even with no data after the header. It
            // stops early when a reply's RPS1 byte at index 3 is not 0x30 and returns that reply.
            // Otherwise it returns the reply to the last block.
            do {
                // Each block carries at most 240 data bytes, so a block's args is at most 252
                // bytes and its frame 257. For example, 23040 data bytes go out as 96 full blocks
                // numbered 1 to 96.
                int size = Math.Min(_maxBlockData, args.Length - pos);
                byte[] block = new byte[szArgHeads + 2 + size];
                Buffer.BlockCopy(args, 0, block, 0, szArgHeads);
                // Block numbers start at 1 and are written high byte first; block 300 becomes the
                // bytes 1, 44.
                block[szArgHeads] = (byte)(blockNo / 256);
                block[szArgHeads + 1] = (byte)(blockNo % 256);
                Buffer.BlockCopy(args, pos, block, szArgHeads + 2, size);
                res = Transact(MakeFrame(request, block), timeout, retryTime);
                pos += size;
                blockNo++;
            } while ((pos < args.Length) && (res[3] == _rpsSuccess));

            return res;
        }

        /// <summary>
        /// 応答取得
        ///  送信せずに応答を1フレーム受信する。
        /// </summary>
        /// <param name="timeout">タイムアウト(ms)</param>
        /// <param name="retryTime">不正な応答を破棄した後の待ち時間(ms)</param>
        /// <returns>応答フレーム</returns>
        /// <exception cref="System.TimeoutException">タイムアウト時間内に正しい応答がありません。</exception>
        public byte[] GetResponse(int timeout, int retryTime)
        {
            // The deadline is fixed once. After each invalid frame discarded by Receive the loop
            // sleeps retryTime, but the total wait is still bounded by timeout, after which
            // GetByte throws.
            DateTime limit = DateTime.Now.AddMilliseconds(timeout);
            byte[] res;
            while ((res = Receive(limit)) == null) {
                Thread.Sleep(retryTime);
            }
            return res;
        }

        /// <summary>
        /// フレームを送信し、正しい応答を受信するまでリトライする
        /// </summary>
        private byte[] Transact(byte[] frame, int timeout, int retryTime)
        {
            // Unlike GetResponse, each invalid reply causes a full resend of the same frame after
            // retryTime. The deadline set here covers the first write and every resend.
            DateTime limit = DateTime.Now.AddMilliseconds(timeout);
            byte[] res;
            _port.Write(frame);
            while ((res = Receive(limit)) == null) {
                Thread.Sleep(retryTime);
                _port.Write(frame);
            }
            return res;
        }

        /// <summary>
        /// フレームを作成する
        /// </summary>
        /// <param name="request">リクエストコード</param>
        /// <param name="args">引数</param>
        /// <returns>STX LEN CMD ARG... ETX BCC</returns>
        internal static byte[] MakeFrame(byte request, byte[] args)
        {
            // The frame is args plus five bytes: STX, LEN, CMD, ETX and BCC. LEN counts the bytes
            // after itself, so frame.Length is always LEN + 2; two argument bytes give LEN 5 and a
            // 7-byte frame.
            byte[] frame = new byte[5 + args.Length];
            frame[0] = _stx;
            frame[1] = (byte)(3 + args.Length);
            frame[2] = request;
            Buffer.BlockCopy(args, 0, frame, 3, args.Length);
            frame[frame.Length - 2] = _etx;
            // With empty args the frame is STX, 3, CMD, ETX, BCC. Because LEN 3 and ETX 0x03
            // cancel under XOR, the BCC then equals the request code.
            frame[frame.Length - 1] = CalcBCC(frame, frame.Length - 2);
            return frame;
        }

        /// <summary>
        /// LENからETXまでのBCCを計算する
        /// </summary>
        private static byte CalcBCC(byte[] frame, int etxPos)
        {
            byte bcc = 0;
            // The XOR starts at index 1, so STX is left out and the ETX byte at etxPos is
            // included.
            for (int i = 1; i <= etxPos; i++) {
                bcc ^= frame[i];
            }
            return bcc;
        }

        /// <summary>
        /// 応答を1フレーム受信する
        /// </summary>
        /// <param name="limit">タイムアウト時刻</param>
        /// <returns>応答フレーム、不正な応答の場合はnull</returns>
        /// <exception cref="System.TimeoutException">タイムアウト時刻までに応答がありません。</exception>
        private byte[] Receive(DateTime limit)
        {
            byte stx;
            // Bytes before an STX are dropped silently. This loop ends only on finding STX or when
            // GetByte throws at the deadline.
            while ((stx = GetByte(limit)) != _stx) {
            }

            byte len = GetByte(limit);
            // Six is the smallest LEN that holds CMD, RPS1, RPS2, RPS3, ETX and BCC. A shorter LEN
            // is discarded as invalid and the caller retries.
            if (len < _minLEN) {
                return null;
            }

            // The array holds STX and LEN plus the LEN bytes that follow, so ETX sits at index len
            // and BCC at len + 1.
            byte[] res = new byte[len + 2];
            res[0] = stx;
            res[1] = len;
            for (int i = 2; i < res.Length; i++) {
                res[i] = GetByte(limit);
            }

            // A wrong terminator or checksum returns null instead of throwing, so Transact resends
            // and GetResponse waits again, both within the same deadline.
            if ((res[len] != _etx) || (res[len + 1] != CalcBCC(res, len))) {
                return null;
            }
            return res;
        }

        /// <summary>
        /// 1バイト受信する。受信待ちの間は回線状態を通知する。
        /// </summary>
        private byte GetByte(DateTime limit)
        {
            ushort ch;
            // A return of 0xFFFF from GetCh is treated as no byte available. The loop polls again
            // without sleeping until a byte arrives or the deadline passes.
            while ((ch = _port.GetCh()) == 0xFFFF) {
                bool cts = _port.CTS;
                // _cts is updated only when a handler is attached, so a handler added later is
                // told about any difference from the last stored state. The event is raised on
                // whichever thread is receiving.
                if ((cts != _cts) && (ChangeLine != null)) {
                    _cts = cts;
                    ChangeLine(this, new COMM.LineEventArgs(cts, _port.DSR));
                }
                // The deadline is tested only between polls that find no byte.
                if (DateTime.Now > limit) {
                    throw new TimeoutException(_errTimeout);
                }
            }
            return (byte)ch;
        }

        private const byte _stx = 0x02;
        private const byte _etx = 0x03;
        private const byte _minLEN = 6;
        private const byte _rpsSuccess = 0x30;
        private const int _maxBlockData = 240;
        private const string _errTimeout = "応答がタイムアウトしました";
    }
}
