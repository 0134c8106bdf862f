/*
 * Parses one received V31 frame into its header bytes and an optional payload. The constructor
 * checks the frame in this order: null, then length bounds, then start byte 0x02 at index 0, end
 * byte 0x03 at the second-to-last index, and a LEN byte of at least 6. Any failure throws before a
 * field is set, so a constructed instance always holds a frame that passed every check. After
 * construction every member is read-only.
 */
using System;
using TalleLix.Common;

namespace TalleLix.DeviceControls
{
    /// <summary>
    /// V31プロトコル用レスポンスクラス
    /// </summary>
    public class V31Response
    {
        private const string _errPacketIsNull = "パケットデータがnullです";
        private const string _errInvalidPacketDataLength = "パケットデータ長が不正です";
        private const string _errInvalidPacketFormat = "パケットの書式が不正です";
        private const string _errInvalidPacketBCC = "パケットのBCCが不正です";

        /// <summary>
        /// レスポンス長
        /// </summary>
        private Byte _len;

        /// <summary>
        /// レスポンスコマンド
        /// </summary>
        private Byte _cmd;

        /// <summary>
        /// レスポンス
        /// </summary>
        private Byte _rps1;

        /// <summary>
        /// レスポンス2
        /// </summary>
        private Byte _rps2;

        /// <summary>
        /// レスポンス3
        /// </summary>
        private Byte _rps3;

        /// <summary>
        /// レスポンスデータ
        /// </summary>
        private Byte[] _data;




        /// <summary>
        /// レスポンス長
        /// </summary>
        /// <remarks>byte</remarks>
        public Byte LEN
        {
            get { return _len; }
        }

        /// <summary>
        /// レスポンスコマンド
        /// </summary>
        /// <remarks>byte</remarks>
        public Byte CMD
        {
            get { return _cmd; }
        }

        /// <summary>
        /// レスポンス
        /// </summary>
        /// <remarks>byte</remarks>
        public Byte RPS1
        {
            get { return _rps1; }
        }

        /// <summary>
        /// レスポンス2
        /// </summary>
        /// <remarks>byte</remarks>
        public Byte RPS2
        {
            get { return _rps2; }
        }

        /// <summary>
        /// レスポンス3
        /// </summary>
        /// <remarks>byte</remarks>
        public Byte RPS3
        {
            get { return _rps3; }
        }

        /// <summary>
        /// レスポンスデータ（＊注意：GET_RESULT時のアート情報のみ。他は全てRPS1、RPS2、RPS3に変換される。）
        /// </summary>
        /// <remarks>byte</remarks>
        public Byte[] Data
        {
            get { return _data; }
        }

        /// <summary>
        /// 引数データ長
        /// </summary>
        /// <remarks>byte</remarks>
        public Byte DataLength
        {
            // A null payload counts as 0, and the cast to Byte narrows the array length.
            get { return (Byte)(_data == null ? 0 : _data.Length); }
        }


        /// <summary>
        /// 受け取ったデータパケットからレスポンスを作る
        /// </summary>
        /// <param name="packet">データパケット</param>
        public V31Response(Byte[] packet)
        {
            if (packet == null) throw new ArgumentNullException(_errPacketIsNull);

            int sz = packet.Length;
            // The bounds 8 and 257 are passed to ComDef.IsBw. Eight is the smallest size the index
            // arithmetic below works with: it reads indices 0 to 5, and with sz = 8 the 0x03 check
            // lands on index 6, leaving index 7 as the trailing byte.
            if (!ComDef.IsBw(sz, 8, 257)) throw new ArgumentException(_errInvalidPacketDataLength);

            if (packet[0] != 0x02
                || packet[(sz - 1) - 1] != 0x03
                || packet[1] < 6)
            {
                throw new FormatException(_errInvalidPacketFormat);
            }

            _len = packet[1];
            _cmd = packet[2];
            _rps1 = packet[3];
            _rps2 = packet[4];
            _rps3 = packet[5]; // BCCは飛ばす

            // The payload is everything between RPS3 and the final two bytes. For a 10-byte frame,
            // len = 2 and _data takes indices 6 and 7, with 0x03 at index 8 and the last byte at
            // index 9. An 8-byte frame gives len 0, which leaves _data null, so Data returns null
            // and DataLength reports 0.
            int len = (sz - 8);
            if (len != 0)
            {
                _data = new Byte[len];
                for (int i = 0; i < len; i++)
                {
                    _data[i] = packet[6 + i];
                }
            }
        }
    }
}
