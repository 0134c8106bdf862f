/*
 * Opens a USB-attached control, sends it a fixed series of commands and prints each reply, then
 * closes it. Every call goes through Run. Run prints OK for calls that return null. Otherwise it
 * prints the reply bytes in hex and the fields parsed by V31Response. It catches any exception, so
 * one failing command does not stop the rest.
 */
using System;
using System.Text;
using TalleLix.DeviceControls;

namespace TalleLix.Demonstrate.V31USBExample
{
    /// <summary>
    /// V31USBControlの使用例
    ///  USB接続の磁気装置に各コマンドを送り、応答を表示する。
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            V31USBControl control = new V31USBControl();
            // Open and Close return nothing, so these lambdas return null to fit Func<byte[]> and
            // make Run print OK.
            Run("Open", () => { control.Open(); return null; });

            Run("SetClock", () => control.SetClock(DateTime.Now));
            DateTime clock = DateTime.MinValue;
            Run("GetClock", () => control.GetClock(ref clock));
            Console.WriteLine("  Clock={0:yyyy/MM/dd HH:mm:ss}", clock);

            Run("GetVersion", () => control.GetVersion());
            bool s1 = false, s2 = false, s3 = false, s4 = false, s5 = false;
            Run("GetSensorStatus", () => control.GetSensorStatus(ref s1, ref s2, ref s3, ref s4, ref s5));
            Console.WriteLine("  Sensor={0},{1},{2},{3},{4}", s1, s2, s3, s4, s5);

            Run("Write", () => control.Write(0x31, 0x30, 0x30, Encoding.ASCII.GetBytes("1234567890")));
            Run("Read", () => control.Read(0x31, 0x30, 0x30));
            Run("GetResponse", () => control.GetResponse());
            Run("Eject", () => control.Eject());

            Run("Close", () => { control.Close(); return null; });
        }

        /// <summary>
        /// コマンドを実行して応答を表示する。例外の場合はそのメッセージを表示して続ける。
        /// </summary>
        private static void Run(string name, Func<byte[]> call)
        {
            try {
                byte[] binRes = call();
                Console.WriteLine("{0}: {1}", name, binRes == null ? "OK" : BitConverter.ToString(binRes));
                if (binRes != null) {
                    // Data is decoded with code page 932 for display; an empty string is shown
                    // when the reply has no data.
                    V31Response res = new V31Response(binRes);
                    Console.WriteLine("  LEN={0:X2} CMD={1:X2} RPS1={2:X2} RPS2={3:X2} RPS3={4:X2} DATA={5}",
                        res.LEN, res.CMD, res.RPS1, res.RPS2, res.RPS3,
                        res.Data == null ? "" : Encoding.GetEncoding(932).GetString(res.Data));
                }
            } catch (Exception ex) {
                // The error is printed and swallowed, so Main still reaches the later commands,
                // including Close.
                Console.WriteLine("{0}: {1}", name, ex.Message);
            }
        }
    }
}
