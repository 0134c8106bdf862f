/*
 * Drives the V31 protocol over a serial port by wrapping a V31CommProtocol instance, which holds
 * all port settings and does the actual sending and receiving. The setting properties check each
 * value against this class's enums and write it straight through to that protocol object, so the
 * only state kept here is the last reported line state in _cts. DoOpen, DoClose, Doing and DoIdle
 * override the V31Control steps. Doing reads the command, arguments and timeouts from base-class
 * fields and stores the reply in _res. When a subscriber exists, ChangeCTS fires on every open and
 * afterwards when the CTS line differs from _cts; changes are fed both by the protocol's
 * ChangeLine event and by polling in DoIdle.
 */
using System;
using TalleLix.Common;
using TalleLix.Communicators;

namespace TalleLix.DeviceControls
{
    /// <summary>
    /// V31プロトコル制御専用クラス：RS232C仕様
    /// </summary>
    public class V31SerialControl : V31Control
    {
        /// <summary>
        /// CTSイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void ChangeCTSEventHandler(Object sender, CTSEventArgs e);
        /// <summary>
        /// Raised only while a handler is attached. The code's own notes say these calls can come
        /// from another thread, so subscribers should not assume they run on the caller's thread.
        /// </summary>
        public event ChangeCTSEventHandler ChangeCTS;



        /// <summary>
        /// ボーレート
        /// </summary>
        /// <remarks></remarks>
        public enum BAUDRATE : int
        {
            _1200  = 1200,
            _2400  = 2400,
            _4800  = 4800,
            _9600  = 9600,
            _19200 = 19200,
            _38400 = 38400,
        }

        /// <summary>
        /// パリティチェック
        /// </summary>
        /// <remarks></remarks>
        public enum PARITY : byte
        {
            /// <summary>
            /// Numeric values matter here, not declaration order. The setters cast them unchanged
            /// into COMM.BASE_PARITY, so each member maps to the COMM member with the same number:
            /// NO=0, ODD=1, EVEN=2.
            /// </summary>
            NO   = 0,
            EVEN = 2,
            ODD  = 1,
        }

        /// <summary>
        /// ストップビット
        /// </summary>
        /// <remarks></remarks>
        public enum STOPBITS : byte
        {
            /// <summary>
            /// TWO is 2, not 1. The value is passed numerically to COMM.BASE_STOPBITS, so a
            /// stop-bit value of 1 cannot be set through this type.
            /// </summary>
            ONE = 0,
            TWO = 2,
        }

        /// <summary>
        /// ：ボーレート：VB.Net対応
        /// </summary>
        /// <remarks></remarks>
        public enum VBEBAUDRATE : int
        {
            /// <summary>
            /// Same members and values as BAUDRATE, kept as a separate type for the Vb* properties,
            /// which write to the same protocol settings.
            /// </summary>
            _1200  = 1200,
            _2400  = 2400,
            _4800  = 4800,
            _9600  = 9600,
            _19200 = 19200,
            _38400 = 38400,
        }

        /// <summary>
        /// パリティチェック：VB.Net対応
        /// </summary>
        /// <remarks></remarks>
        public enum VBEPARITY : byte
        {
            NO   = 0,
            EVEN = 2,
            ODD  = 1,
        }

        /// <summary>
        /// ストップビット：VB.Net対応
        /// </summary>
        /// <remarks></remarks>
        public enum VBESTOPBITS : byte
        {
            ONE = 0,
            TWO = 2,
        }



        /// <summary>
        /// CTS交換イベント情報
        /// </summary>
        public class CTSEventArgs : EventArgs
        {
            private Boolean _CTS;
            public Boolean CTS
            {
                get { return _CTS; }
            }

            public CTSEventArgs(Boolean cts)
            {
                _CTS = cts;
            }
        }



        /// <summary>
        /// デフォルトのボーレート
        /// </summary>
        public const BAUDRATE _defBaudRate = BAUDRATE._38400;
            
        /// <summary>
        /// デフォルトのパリティ
        /// </summary>
        public const PARITY _defParity = PARITY.EVEN;

        /// <summary>
        /// デフォルトのストップビット
        /// </summary>
        public const STOPBITS _defStopBits = STOPBITS.ONE;


        /// <summary>
        /// プロトコル
        /// </summary>
        private V31CommProtocol _protocol;

        /// <summary>
        /// 通信回線フラグ
        /// </summary>
        private bool _cts;




        /// <summary>
        /// ポート番号
        /// </summary>
        /// <remarks></remarks>
        public UInt16 PortNo
        {
            get { return _protocol.PortNo; }
            set { _protocol.PortNo = value; }
        }

        /// <summary>
        /// ポート名称
        /// </summary>
        /// <remarks></remarks>
        public String PortName
        {
            get { return _protocol.PortName; }
            set { _protocol.PortName = value; }
        }

        /// <summary>
        /// ボーレート
        /// </summary>
        /// <remarks></remarks>
        public BAUDRATE BaudRate
        {
            get { return (BAUDRATE)_protocol.BaudRate; }
            set
            {
                // The switch rejects values outside the named members, which a cast can still
                // produce. For example, (BAUDRATE)115200 falls to default and throws, leaving the
                // protocol's rate unchanged.
                switch (value)
                {
                    case BAUDRATE._1200:
                    case BAUDRATE._2400:
                    case BAUDRATE._4800:
                    case BAUDRATE._9600:
                    case BAUDRATE._19200:
                    case BAUDRATE._38400:
                        // The cast keeps the integer, so _38400 becomes whichever
                        // COMM.BASE_BAUDRATE value equals 38400.
                        _protocol.BaudRate = (COMM.BASE_BAUDRATE)value;
                        break;

                    default:
                        throw new ArgumentOutOfRangeException("ボーレイト値が範囲外です");
                }
            }
        }

        /// <summary>
        /// パリティチェック
        /// </summary>
        /// <remarks></remarks>
        public PARITY Parity
        {
            get { return (PARITY)_protocol.Parity; }
            set
            {
                switch (value)
                {
                    case PARITY.NO:
                    case PARITY.EVEN:
                    case PARITY.ODD:
                        _protocol.Parity = (COMM.BASE_PARITY)value;
                        break;

                    default:
                        throw new ArgumentOutOfRangeException("パリティが範囲外です");
                }
            }
        }

        /// <summary>
        /// ストップビット
        /// </summary>
        /// <remarks></remarks>
        public STOPBITS StopBits
        {
            get { return (STOPBITS)_protocol.StopBits; }
            set
            {
                // Only 0 and 2 pass; (STOPBITS)1 reaches default and throws
                // ArgumentOutOfRangeException.
                switch (value)
                {
                    case STOPBITS.ONE:
                    case STOPBITS.TWO:
                        _protocol.StopBits = (COMM.BASE_STOPBITS)value;
                        break;

                    default:
                        throw new ArgumentOutOfRangeException("ストップビットが範囲外です");
                }
            }
        }

        /// <summary>
        /// ボーレート：VB.Net対応
        /// </summary>
        /// <remarks></remarks>
        public VBEBAUDRATE VbBaudRate
        {
            // Reads the same protocol value as BaudRate, so a rate set through either property is
            // visible through both.
            get { return (VBEBAUDRATE)_protocol.BaudRate; }
            set
            {
                switch (value)
                {
                    case VBEBAUDRATE._1200:
                    case VBEBAUDRATE._2400:
                    case VBEBAUDRATE._4800:
                    case VBEBAUDRATE._9600:
                    case VBEBAUDRATE._19200:
                    case VBEBAUDRATE._38400:
                        _protocol.BaudRate = (COMM.BASE_BAUDRATE)value;
                        break;

                    default:
                        throw new ArgumentOutOfRangeException("ボーレイト値が範囲外です");
                }
            }
        }

        /// <summary>
        /// パリティチェック：VB.Net対応
        /// </summary>
        /// <remarks></remarks>
        public VBEPARITY VbParity
        {
            get { return (VBEPARITY)_protocol.Parity; }
            set
            {
                switch (value)
                {
                    case VBEPARITY.NO:
                    case VBEPARITY.EVEN:
                    case VBEPARITY.ODD:
                        _protocol.Parity = (COMM.BASE_PARITY)value;
                        break;

                    default:
                        throw new ArgumentOutOfRangeException("パリティが範囲外です");
                }
            }
        }

        /// <summary>
        /// ストップビット：VB.Net対応
        /// </summary>
        /// <remarks></remarks>
        public VBESTOPBITS VbStopBits
        {
            get { return (VBESTOPBITS)_protocol.StopBits; }
            set
            {
                switch (value)
                {
                    case VBESTOPBITS.ONE:
                    case VBESTOPBITS.TWO:
                        _protocol.StopBits = (COMM.BASE_STOPBITS)value;
                        break;

                    default:
                        throw new ArgumentOutOfRangeException("ストップビットが範囲外です");
                }
            }
        }

        /// <summary>
        /// 通信回線（通信中はFalseなのでチェックしただけでは判断できない）
        /// </summary>
        /// <remarks></remarks>
        public Boolean CTS
        {
            get
            {
                // Read live from the protocol on each access, unlike _cts, which changes only when
                // the ChangeCTS logic runs.
                return _protocol.CTS;
            }
        }

        /// <summary>
        /// システムで認識しているシリアルポート名を取得する
        /// </summary>
        /// <returns></returns>
        public static String[] GetPortNames()
        {
            // Static and delegating to COMM.GetPortNames, so it can be called before any instance
            // exists.
            return COMM.GetPortNames();
        }


        public V31SerialControl()
            : base()
        {
            _cts = false;
            // The protocol must exist before these three assignments because each setter writes
            // through _protocol. Assigning through the properties also runs the defaults through
            // the same range checks.
            _protocol = new V31CommProtocol();
            BaudRate = _defBaudRate;
            Parity = _defParity;
            StopBits = _defStopBits;
            // Flips _cts and raises ChangeCTS only when a subscriber exists and the reported CTS
            // differs. With no subscriber _cts is not updated, so the first difference seen after
            // someone subscribes is still reported. Since _cts already differs from e.CTS,
            // toggling it makes it equal to e.CTS.
            _protocol.ChangeLine += (sender, e) =>
            {
                // 状態変化時のみ別スレッドから呼び出す
                if ((ChangeCTS != null) && (_cts != e.CTS))
                {
                    _cts = !_cts;
                    ChangeCTS(sender, new CTSEventArgs(_cts));
                }
            };
        }

        /// <summary>
        /// 通信開始
        /// </summary>
        protected override void DoOpen()
        {
            ComDef.DBWrite("V31SerialControl::DoOpen()");
            _protocol.Open();
            // Seeds _cts from the freshly opened port so later change checks compare against the
            // real starting state.
            _cts = _protocol.CTS;
            if (ChangeCTS != null)
            {
                ChangeCTS(this, new CTSEventArgs(_cts)); // DoWorkでは有効な型がとれない為、常に送る
            }
        }

        /// <summary>
        /// 通信終了
        /// </summary>
        protected override void DoClose()
        {
            ComDef.DBWrite("V31SerialControl::DoClose()");
            _protocol.Close();
        }

        /// <summary>
        /// 通信を行う
        /// </summary>
        protected override void Doing()
        {
            ComDef.DBWrite("V31SerialControl::Doing()");
            // Any _cmd other than these two leaves _res as it was.
            switch (_cmd)
            {
                case CMD.SEND_COMMAND:
                    // The substitution replaces the base field itself, so _args stays an empty
                    // array after this call.
                    if(_args==null) _args = new byte[0];//NullだったらByte0個の配列として送る
                    // _szArgHeads is passed only on the serial path; the USB control's SendCommand
                    // call takes no such value.
                    _res = _protocol.SendCommand(_request, _args, _szArgHeads, _timeout, _retryTime);
                    break;

                case CMD.GET_RESPONSE:
                    _res = _protocol.GetResponse(_timeout, _retryTime);
                    break;
            }
        }

        /// <summary>
        /// 通信中に特別な操作を必要としない処理
        /// </summary>
        protected override void DoIdle()
        {
            // 状態変化時のみ別スレッドから呼び出す回線状態通知イベント
            if ((ChangeCTS != null) && (_cts != _protocol.CTS))
            {
                // Polls the same condition as the ChangeLine handler, so whichever sees a change
                // first raises it and the other then finds _cts already matching. The sender here
                // is this control, whereas the handler forwards the protocol's sender.
                _cts = !_cts;
                ChangeCTS(this, new CTSEventArgs(_cts));
            }
        }

        /// <summary>
        /// 回線状態通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnChangeCTS(Object sender, COMM.LineEventArgs e)
        {
            // 状態変化時のみ別スレッドから呼び出す
            if ((ChangeCTS != null) && (_cts != e.CTS))
            {
                _cts = !_cts;
                ChangeCTS(sender, new CTSEventArgs(_cts));
            }
        }
    }
}
