/*
 * Exchanges V31 frames with a USB device through the Win32 file API. Open gets a handle by device
 * name. SendCommand writes a frame built by V31CommProtocol.MakeFrame in one WriteFile call and
 * then calls GetResponse, which repeats ReadFile until a read returns bytes or the deadline
 * passes. A read or write succeeds if the call returns true, or if it reports IO_PENDING and
 * GetOverlappedResult then completes; any other failure throws IOException. The handle and the
 * single OVERLAPPED field are shared by every call, so Open must come first.
 */
using System;
using System.IO;
using System.Threading;
using TalleLix.Common;

namespace TalleLix.Communicators
{
    /// <summary>
    /// V31プロトコル通信クラス：USB仕様
    ///  1回の書き込みで1フレームを送信し、1回の読み込みで1フレームの応答を受信する。
    /// </summary>
    public class V31USBProtocol
    {
        /// <summary>
        /// デバイスハンドル
        /// </summary>
        private IntPtr _handle = Win32API.INVALID_HANDLE_VALUE;

        /// <summary>
        /// OVERLAPPED構造体
        /// </summary>
        private Win32API.OVERLAPPED _overlapped;


        /// <summary>
        /// 通信開始
        /// </summary>
        /// <exception cref="System.IO.IOException">デバイスが開けません。</exception>
        public void Open()
        {
            // Requests read and write access with no sharing and opens only an existing device. No
            // overlapped flag is passed; if IO_PENDING is ever reported, the paths below wait for
            // completion.
            _handle = Win32API.CreateFile(_deviceName,
                Win32API.GENERIC.READ | Win32API.GENERIC.WRITE,
                0,
                0,
                3,    // OPEN_EXISTING
                128,  // FILE_ATTRIBUTE_NORMAL
                0);
            // On failure the handle stays INVALID_HANDLE_VALUE, so a later Close does nothing.
            if (_handle == Win32API.INVALID_HANDLE_VALUE) {
                throw new IOException(_errCanNotOpen);
            }
        }

        /// <summary>
        /// 通信終了
        /// </summary>
        public void Close()
        {
            // Resetting the field turns a second Close into a no-op instead of closing a stale
            // handle value.
            if (_handle != Win32API.INVALID_HANDLE_VALUE) {
                Win32API.CloseHandle(_handle);
                _handle = Win32API.INVALID_HANDLE_VALUE;
            }
        }

        /// <summary>
        /// コマンド送信
        ///  コマンドを1フレームで送信し、応答を受信する。
        /// </summary>
        /// <param name="request">リクエストコード</param>
        /// <param name="args">引数（nullは引数なし）</param>
        /// <param name="timeout">タイムアウト(ms)</param>
        /// <param name="retryTime">応答を確認する間隔(ms)</param>
        /// <returns>応答フレーム</returns>
        /// <exception cref="System.TimeoutException">タイムアウト時間内に応答がありません。</exception>
        public byte[] SendCommand(byte request, byte[] args, int timeout, int retryTime)
        {
            // A null args sends a bare 5-byte frame: STX, LEN 3, CMD, ETX and BCC.
            byte[] frame = V31CommProtocol.MakeFrame(request, args ?? new byte[0]);
            int written = 0;
            // Success is either an immediate true, or IO_PENDING followed by GetOverlappedResult
            // waiting for completion. Any other error code throws IOException.
            if (!Win32API.WriteFile(_handle, frame, frame.Length, ref written, ref _overlapped)
                && ((Win32API.GetLastError() != Win32API.ERROR.IO_PENDING)
                    || !Win32API.GetOverlappedResult(_handle, ref _overlapped, ref written, true))) {
                throw new IOException(_errCanNotWrite);
            }
            // A partial write also throws, because the whole frame must go out in this single
            // write.
            if (written != frame.Length) {
                throw new IOException(_errCanNotWrite);
            }

            return GetResponse(timeout, retryTime);
        }

        /// <summary>
        /// 応答取得
        ///  送信せずに応答を1フレーム受信する。
        /// </summary>
        /// <param name="timeout">タイムアウト(ms)</param>
        /// <param name="retryTime">応答を確認する間隔(ms)</param>
        /// <returns>応答フレーム</returns>
        /// <exception cref="System.TimeoutException">タイムアウト時間内に応答がありません。</exception>
        public byte[] GetResponse(int timeout, int retryTime)
        {
            DateTime limit = DateTime.Now.AddMilliseconds(timeout);
            // 257 is the largest frame MakeFrame can build while LEN fits in a byte: LEN 255 plus
            // the STX and LEN bytes.
            byte[] buffer = new byte[_maxFrame];
            int read = 0;
            while (true) {
                // ref buffer[0] passes the start of the array to ReadFile. Each pass reuses the
                // same buffer and _overlapped.
                if (!Win32API.ReadFile(_handle, ref buffer[0], buffer.Length, ref read, ref _overlapped)
                    && ((Win32API.GetLastError() != Win32API.ERROR.IO_PENDING)
                        || !Win32API.GetOverlappedResult(_handle, ref _overlapped, ref read, true))) {
                    throw new IOException(_errCanNotRead);
                }
                // A read of zero bytes means no reply yet. Only then is the deadline tested, and
                // the loop sleeps retryTime before reading again.
                if (read > 0) {
                    break;
                }
                if (DateTime.Now > limit) {
                    throw new TimeoutException(_errTimeout);
                }
                Thread.Sleep(retryTime);
            }

            // The reply is exactly the bytes of that one read, trimmed from the buffer. No STX,
            // ETX or BCC check is made here, unlike the serial Receive.
            byte[] res = new byte[read];
            Buffer.BlockCopy(buffer, 0, res, 0, read);
            return res;
        }

        private const string _deviceName = @"\\.\V31USB";
        private const int _maxFrame = 257;
        private const string _errCanNotOpen = "USBデバイスが開けません";
        private const string _errCanNotWrite = "USBデバイスへの書き込みに失敗しました";
        private const string _errCanNotRead = "USBデバイスからの読み込みに失敗しました";
        private const string _errTimeout = "応答がタイムアウトしました";
    }
}
