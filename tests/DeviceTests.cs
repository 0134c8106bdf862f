/*
 * Drives V31SerialControl and V31USBControl as a user would against the devices on COM1 and
 * \\.\V31USB, checking their replies. SerialDeviceTests opens COM1 in its constructor and closes
 * it in Dispose, so xUnit gives each test a freshly opened control. It also records every CTS
 * value raised through ChangeCTS. Ok parses a reply and asserts its command byte and an RPS1 of
 * 0x30. PortTests checks port listing and opening by name, and USBDeviceTests opens and closes its
 * own control.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using TalleLix.DeviceControls;
using Xunit;

namespace TalleLix.Tests
{
    /// <summary>
    /// V31SerialControlを利用者と同じように使い、スタンドインの装置(COM1)と通信する
    /// </summary>
    public class SerialDeviceTests : IDisposable
    {
        private readonly V31SerialControl _control = new V31SerialControl();
        private readonly List<bool> _ctsEvents = new List<bool>();

        public SerialDeviceTests()
        {
            _control.PortName = "COM1";
            // Subscribed before Open so the CTS change raised while opening is captured; the first
            // test expects exactly one true.
            _control.ChangeCTS += (sender, e) => _ctsEvents.Add(e.CTS);
            _control.Open();
        }

        public void Dispose()
        {
            _control.Close();
        }

        /// <summary>
        /// Returns the parsed reply so callers can go on to check Data.
        /// </summary>
        private static V31Response Ok(byte[] binRes, byte cmd)
        {
            var res = new V31Response(binRes);
            Assert.Equal(cmd, res.CMD);
            Assert.Equal(0x30, res.RPS1);
            return res;
        }

        [Fact]
        public void OpenVersionAndClose()
        {
            Assert.True(_control.IsOpen);
            Assert.Equal(new[] { true }, _ctsEvents);
            Assert.Equal(V31SerialControl._defBaudRate, _control.BaudRate);
            Assert.Equal(V31SerialControl._defParity, _control.Parity);
            Assert.Equal(V31SerialControl._defStopBits, _control.StopBits);

            var res = Ok(_control.GetVersion(), 0xF0);
            Assert.StartsWith("V31", Encoding.ASCII.GetString(res.Data));

            // After Close a command throws InvalidOperationException. Dispose then calls Close on
            // an already closed control, so a second Close must not fail.
            _control.Close();
            Assert.False(_control.IsOpen);
            Assert.Throws<InvalidOperationException>(() => _control.GetVersion());
        }

        [Fact]
        public void WrittenDataIsReadBack()
        {
            Ok(_control.Initialize(0x30, 0x30), 0x10);
            byte[] data = Encoding.ASCII.GetBytes("TALLELIX-0123456789");
            Ok(_control.Write(0x31, 0x30, 0x30, data), 0x53);

            Ok(_control.Read(0x31, 0x30, 0x30), 0x33);
            // Read only acknowledges with its command byte; the data comes through GetResponse,
            // which carries the same command byte and must equal what was written.
            Assert.Equal(data, Ok(_control.GetResponse(), 0x33).Data);
        }

        [Fact]
        public void CancelAfterReadLeavesNoResponse()
        {
            Ok(_control.Read(0x31, 0x30, 0x30), 0x33);
            Ok(_control.Cancel(), 0x40);

            // The shortest timeout makes GetResponse fail fast when Cancel has left no reply, and
            // StatusRead then shows the control still answers after the timeout.
            _control.Timeout = V31Control._minTimeout;
            Assert.Throws<TimeoutException>(() => _control.GetResponse());
            Ok(_control.StatusRead(), 0x20);
        }

        [Fact]
        public void ClockIsSetAndRead()
        {
            var set = new DateTime(2028, 2, 3, 4, 5, 6);
            Ok(_control.SetClock(set), 0xE1);

            DateTime clock = DateTime.MinValue;
            Ok(_control.GetClock(ref clock), 0xF1);
            // The five-second window allows for time passing between setting and reading the
            // clock.
            Assert.InRange(clock, set, set.AddSeconds(5));
        }

        [Fact]
        public void SensorShowsCardUntilEject()
        {
            // Each flag starts opposite to its expected value, so the assertion proves
            // GetSensorStatus wrote all five.
            bool s1 = false, s2 = true, s3 = true, s4 = true, s5 = true;
            Ok(_control.Initialize(0x30, 0x30), 0x10);
            Ok(_control.GetSensorStatus(ref s1, ref s2, ref s3, ref s4, ref s5), 0x21);
            Assert.Equal(new[] { true, false, false, false, false }, new[] { s1, s2, s3, s4, s5 });

            Ok(_control.Eject(), 0x80);
            Ok(_control.GetSensorStatus(ref s1, ref s2, ref s3, ref s4, ref s5), 0x21);
            Assert.False(s1);

            // カードが無い時の書き込みは装置が拒否する
            Assert.Equal(0x31, new V31Response(_control.Write(0x31, 0x30, 0x30, new byte[] { 0x31 })).RPS1);
        }

        [Fact]
        public void ImagesGoAsBlocks()
        {
            // 320x48 = 1920バイト：240バイトずつ8ブロック
            byte[] image = new byte[V31Control.GetNecessaryBytes(320, 48)];
            // Filled with varying bytes instead of zeros.
            for (int i = 0; i < image.Length; i++) image[i] = (byte)i;

            Ok(_control.RegisterImage(0, 320, 48, image), 0x77);
            Ok(_control.PrintImage(0x30, 0x30, 320, 48, 0, 0, image), 0x7B);
            // The same print through the overload taking a ushort, here 0, instead of image bytes.
            Ok(_control.PrintImage(0x30, 0x30, 320, 48, 0, 0, (ushort)0), 0x7B);
        }
    }

    public class PortTests
    {
        [Fact]
        public void MissingPortDoesNotOpen()
        {
            // COM1 must be listed, COM9 must fail to open, and the failed Open must leave IsOpen
            // false.
            Assert.Contains("COM1", V31SerialControl.GetPortNames());

            var control = new V31SerialControl();
            control.PortName = "COM9";
            Assert.Throws<IOException>(() => control.Open());
            Assert.False(control.IsOpen);
        }

        [Fact]
        public void TwoDigitPortIsListedAndOpens()
        {
            // COM10以上はWindowsでも\\.\を付けた名前でしか開けない
            string ports = Environment.GetEnvironmentVariable("V31_STUB_PORTS");
            Environment.SetEnvironmentVariable("V31_STUB_PORTS", "COM1 COM10");
            try {
                Assert.Contains("COM10", V31SerialControl.GetPortNames());

                var control = new V31SerialControl();
                control.PortName = "COM10";
                control.Open();
                Assert.True(control.IsOpen);
                control.Close();
            } finally {
                Environment.SetEnvironmentVariable("V31_STUB_PORTS", ports);
            }
        }
    }

    /// <summary>
    /// V31USBControlでスタンドインの装置(\\.\V31USB)と通信する
    /// </summary>
    public class USBDeviceTests
    {
        [Fact]
        public void CommandsAndWholeImage()
        {
            var control = new V31USBControl();
            // No port name is set before Open here, unlike the serial tests.
            control.Open();
            try {
                var res = new V31Response(control.StatusRead());
                Assert.Equal(0x20, res.CMD);
                Assert.Equal(0x30, res.RPS1);

                byte[] image = new byte[V31Control.GetNecessaryBytes(320, 48)];
                res = new V31Response(control.RegisterImage(0, 320, 48, image));
                Assert.Equal(0x77, res.CMD);
                Assert.Equal(0x30, res.RPS1);
            } finally {
                control.Close();
            }
            // Checked after finally, so Close must have left IsOpen false.
            Assert.False(control.IsOpen);
        }
    }
}
