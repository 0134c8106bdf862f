/*
 * Checks the argument checks of each V31Control command by putting boundary pairs side by side:
 * the last refused value and the first or last accepted one. A call whose arguments all pass gets
 * to the closed-state failure. The Reaches helper uses that failure to tell an accepted argument
 * set from a refused one. Only the Read test opens the control, and it closes it again.
 */
using System;
using TalleLix.DeviceControls;
using Xunit;

namespace TalleLix.Tests
{
    /// <summary>
    /// 送信前に行われる引数チェック。範囲内の最大値は送信まで進み、開いていない為にInvalidOperationExceptionとなる。
    /// </summary>
    public class V31ControlTests
    {
        /// <summary>
        /// xUnit builds a new instance of the test class for each test, so every test starts with
        /// its own unopened control.
        /// </summary>
        private readonly V31Control _control = new V31Control();

        /// <summary>
        /// Assert.Throws matches the exact exception type, not subclasses, so these helpers tell
        /// the three argument exceptions apart; Invalid means a plain ArgumentException, such as a
        /// data length that does not suit the chosen mode.
        /// </summary>
        private void OutOfRange(Action call) { Assert.Throws<ArgumentOutOfRangeException>(call); }
        private void Invalid(Action call) { Assert.Throws<ArgumentException>(call); }
        private void IsNull(Action call) { Assert.Throws<ArgumentNullException>(call); }
        private void Reaches(Action call) { Assert.Throws<InvalidOperationException>(call); }

        [Fact]
        public void CommandOnControlNeverOpenedIsRefused()
        {
            // Commands without arguments have nothing to check, so they fail at once on the closed
            // state.
            Reaches(() => _control.StatusRead());
            Reaches(() => _control.GetResponse());
            // The message is checked only here; the other Reaches cases check just the exception
            // type.
            var ex = Assert.Throws<InvalidOperationException>(() => _control.Read(0x30, 0x30, 0x30));
            Assert.Equal("通信デバイスが未だ開いていません", ex.Message);
        }

        [Fact]
        public void TimeoutAndRetryTime()
        {
            // Timeout accepts 50 to 60000 and RetryTime 10 to 1000; the value one step outside
            // each end is refused.
            OutOfRange(() => _control.Timeout = 49);
            OutOfRange(() => _control.Timeout = 60001);
            OutOfRange(() => _control.RetryTime = 9);
            OutOfRange(() => _control.RetryTime = 1001);
            // The bounds themselves are accepted, and reading Timeout back shows the value is
            // stored as given.
            _control.Timeout = 60000;
            _control.RetryTime = 10;
            Assert.Equal(60000, _control.Timeout);
        }

        [Fact]
        public void Initialize()
        {
            // The first argument accepts 0x30 to 0x32 and the second starts at 0x30, so 0x32, 0x32
            // passes both checks.
            OutOfRange(() => _control.Initialize(0x33, 0x30));
            OutOfRange(() => _control.Initialize(0x30, 0x2F));
            Reaches(() => _control.Initialize(0x32, 0x32));
        }

        [Fact]
        public void Read()
        {
            // Opened so that the mode 0x32 read can return a result instead of failing on the
            // closed state.
            _control.Open();
            try {
                // Values just past each argument's range: mode 0x36, read check 0x33 and track
                // 0x37.
                OutOfRange(() => _control.Read(0x36, 0x30, 0x30));
                OutOfRange(() => _control.Read(0x30, 0x33, 0x30));
                OutOfRange(() => _control.Read(0x30, 0x30, 0x37));
                // These combinations are refused although each value is within its range: mode
                // 0x31 with track 0x31, mode 0x33 with track 0x32, mode 0x34 with read check 0x31
                // or track 0x30, and mode 0x35 with track 0x30.
                OutOfRange(() => _control.Read(0x31, 0x30, 0x31));
                OutOfRange(() => _control.Read(0x33, 0x30, 0x32));
                OutOfRange(() => _control.Read(0x34, 0x31, 0x31));
                OutOfRange(() => _control.Read(0x34, 0x30, 0x30));
                OutOfRange(() => _control.Read(0x35, 0x30, 0x30));
                // リードモード32hは、リードチェックとトラックを問わない
                Assert.Null(_control.Read(0x32, 0xFF, 0xFF));
            } finally {
                // Closing in finally shuts the control even when an assertion above fails, and
                // IsOpen shows that Close took effect.
                _control.Close();
            }
            Assert.False(_control.IsOpen);
        }

        [Fact]
        public void Write()
        {
            // The 69-byte arrays keep the length rules out of the way, so each call fails on mode,
            // read check or track alone; mode 0x32 is refused, while 0x33 and 0x34 get to later
            // checks.
            OutOfRange(() => _control.Write(0x32, 0x30, 0x30, new byte[69]));
            OutOfRange(() => _control.Write(0x30, 0x32, 0x30, new byte[69]));
            OutOfRange(() => _control.Write(0x30, 0x30, 0x37, new byte[69]));
            // A null array gives ArgumentNullException before any length rule applies.
            IsNull(() => _control.Write(0x30, 0x30, 0x30, null));
            // Mode and track combinations are refused with a one-byte array, so length plays no
            // part in these.
            OutOfRange(() => _control.Write(0x31, 0x30, 0x31, new byte[1]));
            OutOfRange(() => _control.Write(0x33, 0x30, 0x32, new byte[1]));
            OutOfRange(() => _control.Write(0x34, 0x31, 0x31, new byte[1]));
            OutOfRange(() => _control.Write(0x34, 0x30, 0x30, new byte[1]));
            // A data length that does not suit the mode and track gives a plain ArgumentException;
            // track 0x36 refuses 206 bytes, while 207 bytes pass further down.
            Invalid(() => _control.Write(0x30, 0x30, 0x32, new byte[68]));
            Invalid(() => _control.Write(0x30, 0x30, 0x35, new byte[139]));
            Invalid(() => _control.Write(0x30, 0x30, 0x36, new byte[206]));
            // Mode 0x31 on track 0x30 refuses 48 bytes and takes 47, mode 0x33 refuses empty data,
            // and mode 0x34 on track 0x31 refuses 70 bytes.
            Invalid(() => _control.Write(0x31, 0x30, 0x30, new byte[48]));
            Invalid(() => _control.Write(0x33, 0x30, 0x31, new byte[0]));
            Invalid(() => _control.Write(0x34, 0x30, 0x31, new byte[70]));
            // Both accepted lengths get through to the closed-state failure.
            Reaches(() => _control.Write(0x30, 0x31, 0x36, new byte[207]));
            Reaches(() => _control.Write(0x31, 0x31, 0x30, new byte[47]));
        }

        [Fact]
        public void WriteForISO()
        {
            // Mode 0x37 is refused, and each length one past its maximum of 76, 37 and 104 is
            // refused with an array of matching size, so only the count is out of range.
            OutOfRange(() => _control.WriteForISO(0x37, 0, new byte[0], 0, new byte[0], 0, new byte[0]));
            OutOfRange(() => _control.WriteForISO(0x30, 77, new byte[77], 0, new byte[0], 0, new byte[0]));
            OutOfRange(() => _control.WriteForISO(0x30, 0, new byte[0], 38, new byte[38], 0, new byte[0]));
            OutOfRange(() => _control.WriteForISO(0x30, 0, new byte[0], 0, new byte[0], 105, new byte[105]));
            // Each of the three data arrays is checked for null on its own.
            IsNull(() => _control.WriteForISO(0x30, 0, null, 0, new byte[0], 0, new byte[0]));
            IsNull(() => _control.WriteForISO(0x30, 0, new byte[0], 0, null, 0, new byte[0]));
            IsNull(() => _control.WriteForISO(0x30, 0, new byte[0], 0, new byte[0], 0, null));
            // Mode 0x36 with all three lengths at their maximum is accepted.
            Reaches(() => _control.WriteForISO(0x36, 76, new byte[76], 37, new byte[37], 104, new byte[104]));
        }

        [Fact]
        public void RegisterGaiji()
        {
            // Number 0 and kind 0x34 are out of range and 255 passes, so the number runs from 1 to
            // 255 and the kind from 0x30 to 0x33.
            OutOfRange(() => _control.RegisterGaiji(0, 0x30, new byte[72]));
            OutOfRange(() => _control.RegisterGaiji(1, 0x34, new byte[72]));
            IsNull(() => _control.RegisterGaiji(1, 0x30, null));
            // The required size depends on the kind: 0x30 refuses 71 bytes, 0x31 refuses 72, 0x32
            // refuses 32 and takes 48, and 0x33 refuses 48 and takes 16.
            Invalid(() => _control.RegisterGaiji(1, 0x30, new byte[71]));
            Invalid(() => _control.RegisterGaiji(1, 0x31, new byte[72]));
            Invalid(() => _control.RegisterGaiji(1, 0x32, new byte[32]));
            Invalid(() => _control.RegisterGaiji(1, 0x33, new byte[48]));
            Reaches(() => _control.RegisterGaiji(255, 0x32, new byte[48]));
            Reaches(() => _control.RegisterGaiji(1, 0x33, new byte[16]));
        }

        [Fact]
        public void RegisterImage()
        {
            // The result 6 for a width of 9 and 3 rows matches each row rounded up to whole bytes
            // (2 bytes per row, times 3 rows); a width of 0 gives 0.
            Assert.Equal(0u, V31Control.GetNecessaryBytes(0, 5));
            Assert.Equal(6u, V31Control.GetNecessaryBytes(9, 3));
            // The first argument 1 is refused while 2 passes below; width runs 1 to 320 and height
            // 1 to 576.
            OutOfRange(() => _control.RegisterImage(1, 8, 1, new byte[1]));
            OutOfRange(() => _control.RegisterImage(0, 0, 1, new byte[0]));
            OutOfRange(() => _control.RegisterImage(0, 321, 1, new byte[41]));
            OutOfRange(() => _control.RegisterImage(0, 8, 0, new byte[0]));
            OutOfRange(() => _control.RegisterImage(0, 8, 577, new byte[577]));
            IsNull(() => _control.RegisterImage(0, 8, 1, null));
            // A width of 9 needs 2 bytes per row, so a single byte is the wrong size.
            Invalid(() => _control.RegisterImage(0, 9, 1, new byte[1]));
            // 320 dots make 40 bytes per row, so 40 * 576 is the full size at the largest width
            // and height.
            Reaches(() => _control.RegisterImage(2, 320, 576, new byte[40 * 576]));
        }

        [Fact]
        public void PrintSetting()
        {
            // In the four-argument form, 0x31 and 0x35 are refused on either side of the accepted
            // 0x34, and 0x3C is refused too.
            OutOfRange(() => _control.PrintSetting(0x31, 0x30, 0x30, 0x30));
            OutOfRange(() => _control.PrintSetting(0x35, 0x30, 0x30, 0x30));
            OutOfRange(() => _control.PrintSetting(0x3C, 0x30, 0x30, 0x30));
            OutOfRange(() => _control.PrintSetting(0x30, 0x32, 0x30, 0x30));
            OutOfRange(() => _control.PrintSetting(0x30, 0x30, 0x31, 0x30));
            OutOfRange(() => _control.PrintSetting(0x30, 0x30, 0x35, 0x30));
            OutOfRange(() => _control.PrintSetting(0x30, 0x30, 0x30, 0x32));
            // The three-argument overload has its own checks: first argument 0x31, second 0x32 and
            // third 0x32 are refused, while 0x3B, 0x31, 0x33 passes.
            OutOfRange(() => _control.PrintSetting(0x31, 0x30, 0x30));
            OutOfRange(() => _control.PrintSetting(0x30, 0x32, 0x30));
            OutOfRange(() => _control.PrintSetting(0x30, 0x30, 0x32));
            Reaches(() => _control.PrintSetting(0x34, 0x31, 0x34, 0x31));
            Reaches(() => _control.PrintSetting(0x3B, 0x31, 0x33));
        }

        [Fact]
        public void PrintImage()
        {
            // x must stay below 320 and y below 576; the accepted maximum of 319, 575 matches the
            // largest width and height.
            OutOfRange(() => _control.PrintImage(0x33, 0x30, 8, 1, 0, 0, new byte[1]));
            OutOfRange(() => _control.PrintImage(0x30, 0x32, 8, 1, 0, 0, new byte[1]));
            OutOfRange(() => _control.PrintImage(0x30, 0x30, 321, 1, 0, 0, new byte[41]));
            OutOfRange(() => _control.PrintImage(0x30, 0x30, 8, 577, 0, 0, new byte[577]));
            OutOfRange(() => _control.PrintImage(0x30, 0x30, 8, 1, 320, 0, new byte[1]));
            OutOfRange(() => _control.PrintImage(0x30, 0x30, 8, 1, 0, 576, new byte[1]));
            IsNull(() => _control.PrintImage(0x30, 0x30, 8, 1, 0, 0, null));
            // An image 8 wide and 2 high needs 2 bytes, one per row, so a single byte is refused.
            Invalid(() => _control.PrintImage(0x30, 0x30, 8, 2, 0, 0, new byte[1]));
            Reaches(() => _control.PrintImage(0x32, 0x31, 320, 576, 319, 575, new byte[40 * 576]));

            // The overload that takes a ushort instead of data checks mode, width and y the same
            // way; its last argument refuses 3 and accepts 4.
            OutOfRange(() => _control.PrintImage(0x33, 0x30, 8, 1, 0, 0, (ushort)0));
            OutOfRange(() => _control.PrintImage(0x30, 0x30, 0, 1, 0, 0, (ushort)0));
            OutOfRange(() => _control.PrintImage(0x30, 0x30, 8, 1, 0, 576, (ushort)0));
            Invalid(() => _control.PrintImage(0x30, 0x30, 8, 1, 0, 0, (ushort)3));
            Reaches(() => _control.PrintImage(0x32, 0x31, 320, 576, 319, 575, (ushort)4));
        }

        [Fact]
        public void PrintString()
        {
            // The third argument runs 0 to 20 and the data holds 1 to 246 bytes; empty data counts
            // as out of range, not invalid.
            OutOfRange(() => _control.PrintString(0x33, 0x30, 0, new byte[1]));
            OutOfRange(() => _control.PrintString(0x30, 0x32, 0, new byte[1]));
            OutOfRange(() => _control.PrintString(0x30, 0x30, 21, new byte[1]));
            IsNull(() => _control.PrintString(0x30, 0x30, 0, null));
            OutOfRange(() => _control.PrintString(0x30, 0x30, 0, new byte[0]));
            OutOfRange(() => _control.PrintString(0x30, 0x30, 0, new byte[247]));
            Reaches(() => _control.PrintString(0x32, 0x31, 20, new byte[246]));
        }

        [Fact]
        public void PrintBarcode()
        {
            // Each selector one step past its range, then a height of 0 or 49, outside the
            // accepted 1 to 48.
            OutOfRange(() => _control.PrintBarcode(0x33, 0x30, 0x30, 0x30, 0x30, 1, 0, 0, new byte[3]));
            OutOfRange(() => _control.PrintBarcode(0x30, 0x32, 0x30, 0x30, 0x30, 1, 0, 0, new byte[3]));
            OutOfRange(() => _control.PrintBarcode(0x30, 0x30, 0x34, 0x30, 0x30, 1, 0, 0, new byte[3]));
            OutOfRange(() => _control.PrintBarcode(0x30, 0x30, 0x30, 0x32, 0x30, 1, 0, 0, new byte[3]));
            OutOfRange(() => _control.PrintBarcode(0x30, 0x30, 0x30, 0x30, 0x32, 1, 0, 0, new byte[3]));
            OutOfRange(() => _control.PrintBarcode(0x30, 0x30, 0x30, 0x30, 0x30, 0, 0, 0, new byte[3]));
            OutOfRange(() => _control.PrintBarcode(0x30, 0x30, 0x30, 0x30, 0x30, 49, 0, 0, new byte[3]));
            // バーコード種類と太さごとのＸ座標の上限
            byte[,] maxX = { { 13, 0 }, { 19, 9 }, { 30, 26 }, { 29, 24 } };
            // Covers all four kinds and both widths: the table value is the largest accepted x and
            // one more is refused, so kind 0x30 with width 0x31 accepts only x 0.
            for (byte kind = 0; kind < 4; kind++) {
                for (byte width = 0; width < 2; width++) {
                    byte k = (byte)(0x30 + kind), w = (byte)(0x30 + width), x = maxX[kind, width];
                    OutOfRange(() => _control.PrintBarcode(0x30, 0x30, k, 0x30, w, 1, (byte)(x + 1), 0, new byte[3]));
                    Reaches(() => _control.PrintBarcode(0x30, 0x30, k, 0x30, w, 1, x, 0, new byte[3]));
                }
            }
            // y runs to 64 and the data holds 3 to 14 bytes; the last call puts every argument at
            // its upper limit.
            OutOfRange(() => _control.PrintBarcode(0x30, 0x30, 0x30, 0x30, 0x30, 1, 0, 65, new byte[3]));
            IsNull(() => _control.PrintBarcode(0x30, 0x30, 0x30, 0x30, 0x30, 1, 0, 0, null));
            OutOfRange(() => _control.PrintBarcode(0x30, 0x30, 0x30, 0x30, 0x30, 1, 0, 0, new byte[2]));
            OutOfRange(() => _control.PrintBarcode(0x30, 0x30, 0x30, 0x30, 0x30, 1, 0, 0, new byte[15]));
            Reaches(() => _control.PrintBarcode(0x32, 0x31, 0x33, 0x31, 0x31, 48, 24, 64, new byte[14]));
        }
    }
}
