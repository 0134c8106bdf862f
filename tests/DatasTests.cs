/*
 * Tests the sample's settings model AppData and its helpers the way the sample window uses them.
 * Changed builds an AppData whose values all differ from the defaults. Texts flattens the
 * top-level values to text, so failures show which entry differs as well as what Equals says. The
 * tests cover a save and load round trip on the real settings file, which is put back afterwards.
 * They also cover deep cloning, export to and import back from WinForms controls, and the
 * DeviceData text and bitmap helpers.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TalleLix.Demonstrate.SampleRWControlCS.Datas;
using TalleLix.DeviceControls;
using Xunit;

namespace TalleLix.Tests
{
    /// <summary>
    /// サンプルの設定データ（ウィンドウが使うのと同じ使い方で）
    /// </summary>
    public class DatasTests
    {
        /// <summary>すべての値を既定値から変えた設定</summary>
        private static AppData Changed()
        {
            // Every value here must differ from the AppData default, and the first test checks
            // this, so a round trip cannot pass just because nothing changed.
            return new AppData
            {
                Left = 120,
                Top = 80,
                CommPort = new CommPort { PortName = "COM3", BaudRate = V31SerialControl.BAUDRATE._9600, Parity = V31SerialControl.PARITY.ODD, StopBits = V31SerialControl.STOPBITS.TWO },
                Initialize = new Initialize { IniMode = 0x32, RspMode = 0x31 },
                Read = new Read { Mode = 0x35, Check = 0x32, Track = 0x36 },
                Write = new Write { Mode = 0x34, Check = 0x31, Track = 0x35, Data = "磁気データ" },
                ISOWrite = new ISOWrite { Track = 0x36, Data1 = "A1", Data2 = "B2", Data3 = "C3" },
                RegisterGaiji = new RegisterGaiji { Number = 255, Size = 0x33, File = "gaiji.bmp" },
                RegisterImage = new RegisterImage { Address = 4, File = "image.bmp" },
                PrintSetting = new PrintSetting { Card = 0x3B, Mode = 0x31, Align = 0x34, Font = 0x31 },
                PrintImage = new PrintImage { Mode = 0x32, Clear = 0x31, X = 319, Y = 575, File = "print.bmp", Address = 6, Width = 320, Height = 576 },
                PrintString = new PrintString { Mode = 0x31, Clear = 0x31, Line = 20, Data = "文字列" },
                PrintBarcode = new PrintBarcode { Mode = 0x32, Clear = 0x31, Kind = 0x33, Tip = 0x31, Width = 0x31, Height = 48, X = 24, Y = 64, Data = "1234" },
            };
        }

        /// <summary>
        /// Converts the thirteen top-level values to strings in a fixed order, so two AppData
        /// objects can be compared entry by entry.
        /// </summary>
        private static string[] Texts(AppData d)
        {
            return new object[] { d.Left, d.Top, d.CommPort, d.Initialize, d.Read, d.Write, d.ISOWrite, d.RegisterGaiji, d.RegisterImage, d.PrintSetting, d.PrintImage, d.PrintString, d.PrintBarcode }
                .Select(o => o.ToString()).ToArray();
        }

        [Fact]
        public void SaveThenLoadGivesTheSameData()
        {
            AppData saved = Changed();
            // Zip pairs the default and changed text of each entry; every pair must differ.
            Assert.All(Texts(new AppData()).Zip(Texts(saved), (a, b) => a != b), Assert.True);

            // 利用者の設定ファイルを試験の後で元に戻す
            string file = (string)typeof(AppData).GetField("_configFile", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            byte[] before = File.Exists(file) ? File.ReadAllBytes(file) : null;
            try
            {
                Assert.True(saved.Save());
                var loaded = new AppData();
                Assert.True(loaded.Load());

                Assert.Equal(Texts(saved), Texts(loaded));
                // Checked with Equals as well, so AppData's equality must agree with the text
                // comparison.
                Assert.Equal(saved, loaded);
            }
            finally
            {
                // Runs even when an assertion fails: the earlier bytes are written back, or the
                // file created by Save is deleted if none existed before.
                if (before != null) File.WriteAllBytes(file, before); else File.Delete(file);
            }
        }

        [Fact]
        public void CloneIsEqualAndIndependent()
        {
            AppData data = Changed();
            var clone = (AppData)data.Clone();
            Assert.Equal(data, clone);

            // Changing nested members of the clone must not reach data. NotEqual shows Equals sees
            // these members. Comparing data with a fresh Changed() shows the original kept every
            // value, so Clone cannot share the nested sections.
            clone.CommPort.PortName = "COM9";
            clone.PrintImage.Width = 1;
            clone.PrintBarcode.Data = "5678";
            Assert.NotEqual(data, clone);
            Assert.Equal(Texts(Changed()), Texts(data));
        }

        [Fact]
        public void ImportAfterExportGivesTheSameValues()
        {
            AppData data = Changed();
            var back = new AppData();
            // Five combo boxes, five numeric fields and three text boxes are shared by all
            // sections. Each section runs SetControls, then Export from data, then Import into
            // back, before the next section reuses the controls, so each group checks one
            // section's round trip.
            ComboBox[] cb = Enumerable.Range(0, 5).Select(i => new ComboBox()).ToArray();
            NumericUpDown[] nu = Enumerable.Range(0, 5).Select(i => new NumericUpDown()).ToArray();
            TextBox[] ed = Enumerable.Range(0, 3).Select(i => new TextBox()).ToArray();

            CommPort.SetControls(cb[0], cb[1], cb[2], cb[3]);
            data.CommPort.Export(cb[0], cb[1], cb[2], cb[3]);
            back.CommPort.Import(cb[0], cb[1], cb[2], cb[3]);

            Initialize.SetControls(cb[0], cb[1]);
            data.Initialize.Export(cb[0], cb[1]);
            back.Initialize.Import(cb[0], cb[1]);

            Read.SetControls(cb[0], cb[1], cb[2]);
            data.Read.Export(cb[0], cb[1], cb[2]);
            back.Read.Import(cb[0], cb[1], cb[2]);

            Write.SetControls(cb[0], cb[1], cb[2]);
            data.Write.Export(cb[0], cb[1], cb[2], ed[0]);
            back.Write.Import(cb[0], cb[1], cb[2], ed[0]);

            ISOWrite.SetControls(cb[0]);
            data.ISOWrite.Export(cb[0], ed[0], ed[1], ed[2]);
            back.ISOWrite.Import(cb[0], ed[0], ed[1], ed[2]);

            RegisterGaiji.SetControls(nu[0], cb[0]);
            data.RegisterGaiji.Export(nu[0], cb[0], ed[0]);
            back.RegisterGaiji.Import(nu[0], cb[0], ed[0]);

            RegisterImage.SetControls(nu[0]);
            data.RegisterImage.Export(nu[0], ed[0]);
            back.RegisterImage.Import(nu[0], ed[0]);

            PrintSetting.SetControls(cb[0], cb[1], cb[2], cb[3]);
            data.PrintSetting.Export(cb[0], cb[1], cb[2], cb[3]);
            back.PrintSetting.Import(cb[0], cb[1], cb[2], cb[3]);

            PrintImage.SetControls(cb[0], cb[1], nu[0], nu[1], nu[2], nu[3], nu[4]);
            data.PrintImage.Export(cb[0], cb[1], nu[0], nu[1], ed[0], nu[2], nu[3], nu[4]);
            back.PrintImage.Import(cb[0], cb[1], nu[0], nu[1], ed[0], nu[2], nu[3], nu[4]);

            PrintString.SetControls(cb[0], cb[1], nu[0]);
            data.PrintString.Export(cb[0], cb[1], nu[0], ed[0]);
            back.PrintString.Import(cb[0], cb[1], nu[0], ed[0]);

            PrintBarcode.SetControls(cb[0], cb[1], cb[2], cb[3], cb[4], nu[0], nu[1], nu[2]);
            data.PrintBarcode.Export(cb[0], cb[1], cb[2], cb[3], cb[4], nu[0], nu[1], nu[2], ed[0]);
            back.PrintBarcode.Import(cb[0], cb[1], cb[2], cb[3], cb[4], nu[0], nu[1], nu[2], ed[0]);

            // Left and Top go through no control here, so they are copied by hand before the whole
            // text is compared.
            back.Left = data.Left;
            back.Top = data.Top;
            Assert.Equal(Texts(data), Texts(back));
        }

        [Fact]
        public void DeviceDataFromTextAndBitmap()
        {
            // The expected bytes show the full-width character taking two bytes and the ASCII
            // digit one.
            Assert.Equal(new byte[] { 0x82, 0x60, 0x31 }, DeviceData.Encode("Ａ1"));

            string file = Path.Combine(Path.GetTempPath(), "V31DatasTests.bmp");
            // A 10x2 white image with a few set pixels checks how PackBitmap chooses and places
            // bits.
            using (var bitmap = new Bitmap(10, 2))
            {
                using (Graphics g = Graphics.FromImage(bitmap)) g.Clear(Color.White);
                bitmap.SetPixel(0, 0, Color.Black);
                bitmap.SetPixel(9, 0, Color.Black);
                bitmap.SetPixel(1, 1, Color.FromArgb(200, 200, 200));
                bitmap.SetPixel(7, 1, Color.Black);
                bitmap.SetPixel(8, 1, Color.FromArgb(64, 64, 64));
                bitmap.Save(file, System.Drawing.Imaging.ImageFormat.Bmp);
            }

            ushort width, height;
            byte[] data = DeviceData.PackBitmap(file, out width, out height);
            File.Delete(file);

            Assert.Equal(10, width);
            Assert.Equal(2, height);
            // Each 10-pixel row packs into two bytes, high bit first. Row 0 gives 0x80 for pixel 0
            // and 0x40 for pixel 9, the second bit of its second byte. Row 1 gives 0x01 for pixel
            // 7 and 0x80 for pixel 8. So gray 64 counts as set and gray 200 at pixel 1 does not.
            Assert.Equal(new byte[] { 0x80, 0x40, 0x01, 0x80 }, data);
        }
    }
}
