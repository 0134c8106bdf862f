/*
 * Drives the V31 protocol over USB by delegating open, close, send and receive to a V31USBProtocol
 * created in the constructor. Unlike the serial control, it tracks no line state, passes _args to
 * SendCommand without replacing null, and sends no argument-header size. Any _cmd other than
 * SEND_COMMAND and GET_RESPONSE leaves _res untouched.
 */
using TalleLix.Common;
using TalleLix.Communicators;

namespace TalleLix.DeviceControls
{
    /// <summary>
    /// V31プロトコル制御専用クラス：USB仕様
    /// </summary>
    public class V31USBControl : V31Control
    {
        /// <summary>
        /// プロトコル
        /// </summary>
        private V31USBProtocol _protocol;


        public V31USBControl()
            : base()
        {
            _protocol = new V31USBProtocol();
        }

        /// <summary>
        /// 通信開始
        /// </summary>
        protected override void DoOpen()
        {
            ComDef.DBWrite("V31USBControl::DoOpen()");
            _protocol.Open();
        }

        /// <summary>
        /// 通信終了
        /// </summary>
        protected override void DoClose()
        {
            ComDef.DBWrite("V31USBControl::DoClose()");
            _protocol.Close();
        }

        /// <summary>
        /// 通信を行う
        /// </summary>
        protected override void Doing()
        {
            ComDef.DBWrite("V31USBControl::Doing()");
            switch (_cmd)
            {
                case CMD.SEND_COMMAND:
                    _res = _protocol.SendCommand(_request, _args, _timeout, _retryTime);
                    break;

                case CMD.GET_RESPONSE:
                    _res = _protocol.GetResponse(_timeout, _retryTime);
                    break;
            }
        }
    }
}
