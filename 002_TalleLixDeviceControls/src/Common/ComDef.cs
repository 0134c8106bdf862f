/*
 * Shared helpers for the library. They build paths from an assembly's location and file name, show
 * message boxes, check inclusive ranges, and parse ASCII digits, packed BCD and little-endian
 * words. The DBWrite overloads have empty bodies, so the trace calls in COMM do nothing. Every
 * member is static, and the class keeps no state besides one constant.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TalleLix.Common
{
  /// <summary>
  /// 共用定数、共用静的メンバ
  /// </summary>
  internal static class ComDef
  {
    private const string _fileExt = ".config";

    internal static string GetAssemblyLocationPath(System.Reflection.Assembly asm)
    {
      // CodeBase is a file URI; LocalPath turns it into an ordinary path before its directory is
      // taken.
      string strPath = new System.Uri(asm.CodeBase).LocalPath;
      return System.IO.Path.GetDirectoryName(strPath);
    }

    internal static string GetAssemblyConfigPath(System.Reflection.Assembly asm)
    {
      string strPath = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
      string fileName = System.IO.Path.GetFileNameWithoutExtension(new System.Uri(asm.CodeBase).LocalPath);
      // For a file named A.B.C.dll, the name without extension splits into A, B and C. Every
      // segment except the last becomes a folder under CommonApplicationData, giving
      // <CommonApplicationData>\A\B. A name without dots adds no folder.
      string[] namespaces = fileName.Split('.');
      if (namespaces.Length > 1)
      {
        for (int i = 0; i < (namespaces.Length - 1); i++)
        {
          strPath += "\\" + namespaces[i];
        }
      }

      return strPath;
    }

    internal static string GetCommonAssemblyConfigFileName(System.Reflection.Assembly asm)
    {
      string strPath = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
      string fileName = System.IO.Path.GetFileNameWithoutExtension(new System.Uri(asm.CodeBase).LocalPath);
      string[] namespaces = fileName.Split('.');
      if (namespaces.Length > 1)
      {
        for (int i = 0; i < (namespaces.Length - 1); i++)
        {
          strPath += "\\" + namespaces[i];
        }
      }
      // The last segment plus the assembly version names the file, so A.B.C.dll gives
      // <CommonApplicationData>\A\B\C_<version>.config.
      string lastName = namespaces[namespaces.Length - 1];

      return System.IO.Path.Combine(strPath, lastName + "_" + asm.GetName().Version.ToString() + _fileExt);
    }

    internal static void DBWrite(string text)
    {
      // 処理は行わない
    }

    internal static void DBWrite(object sender, string text)
    {
      // 処理は行わない
    }

    internal static void DBWrite(object sender, System.DateTime dt, string text)
    {
      // 処理は行わない
    }

    internal static void embx_ok(string msg, string caption)
    {
      // Shows an OK-only error box; the warning and information variants below differ only in the
      // icon.
      MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    internal static void wmbx_ok(string msg, string caption)
    {
      MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }

    internal static void imbx_ok(string msg, string caption)
    {
      MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    internal static bool qmbx_yn(string msg, string caption)
    {
      // Returns true only when the user presses Yes; closing the box any other way gives false.
      return (MessageBox.Show(msg, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
    }

    /// <summary>
    /// Both bounds are inclusive: IsBw(4, 4, 6) and IsBw(6, 4, 6) are true, IsBw(7, 4, 6) is false.
    /// One overload exists per integer type so that calls need no casts.
    /// </summary>
    internal static bool IsBw(this byte value, byte min, byte max) { return ((value >= min) && (value <= max)); }
    internal static bool IsBw(this ushort value, ushort min, ushort max) { return ((value >= min) && (value <= max)); }
    internal static bool IsBw(this uint value, uint min, uint max) { return ((value >= min) && (value <= max)); }
    internal static bool IsBw(this ulong value, ulong min, ulong max) { return ((value >= min) && (value <= max)); }
    internal static bool IsBw(this sbyte value, sbyte min, sbyte max) { return ((value >= min) && (value <= max)); }
    internal static bool IsBw(this short value, short min, short max) { return ((value >= min) && (value <= max)); }
    internal static bool IsBw(this int value, int min, int max) { return ((value >= min) && (value <= max)); }
    internal static bool IsBw(this long value, long min, long max) { return ((value >= min) && (value <= max)); }

    /// <summary>
    /// すでに計算されている配列の分のみ計算する関数
    /// </summary>
    /// <param name="bytes">全体の配列</param>
    /// <returns></returns>
    internal static int AsciiToInt(byte[] bytes)
    {
      // Each byte must be an ASCII digit 0x30 to 0x39; {0x31, 0x32, 0x33} builds 1, then 12, then
      // 123. An empty array returns 0.
      int nRet = 0;
      if (null == bytes) throw new System.ArgumentNullException();

      foreach (byte b in bytes)
      {
        // '0' から'9'のみ許可 32
        if (!ComDef.IsBw(b, (byte)0x30, (byte)0x39))
        {
          throw new System.ArgumentOutOfRangeException();
        }

        // nRet　を 10 に拡張して、現在の数値を合わせる
        nRet = (nRet * 10) + (b - 0x30);
      }
      return nRet;
    }

    /// <summary>
    /// すでに計算されている配列の分のみ計算する関数
    /// </summary>
    /// <param name="bytes">全体の配列</param>
    /// <returns></returns>
    internal static int AsciiToInt(byte[] bytes, int begin, int len)
    {
      int nRet = 0;
      if (null == bytes) throw new System.ArgumentNullException();
      // A zero length throws ArithmeticException instead of returning 0.
      if (0 == len) throw new System.ArithmeticException();

      int nLength = bytes.Length;
      int nMaxLen = begin + len;
      // Here begin + len may equal the array length but not exceed it. For example, in a 5-byte
      // array "A123B", begin 1 and len 3 read "123" and return 123.
      if ((begin >= nLength) || (nMaxLen > nLength)) throw new System.IndexOutOfRangeException();

      for (int i = begin; i < nMaxLen; i++)
      {
        // '0'から'9'の文字以外の場合は異常
        byte b = bytes[i];
        if (!ComDef.IsBw(b, (byte)0x30, (byte)0x39))
        {
          throw new System.ArgumentOutOfRangeException();
        }
        nRet = (nRet * 10) + (b - 0x30);
      }

      return nRet;
    }



    /// <summary>
    /// Treats each nibble as a decimal digit: 0x45 gives 4×10 + 5 = 45.
    /// </summary>
    internal static ushort bcd_to_bin(byte ch) { return (ushort)(((ch / (ushort)0x10) * 10) + ((ch % (ushort)0x10))); }
    /// <summary>
    /// Reads two bytes low byte first: datas[pos] = 0x34 and datas[pos+1] = 0x12 give 0x1234
    /// (4660).
    /// </summary>
    internal static ushort conv_wle(byte[] datas, ushort pos) { return (ushort)((datas[pos + 1] * 0x100) + datas[pos]); }
  }

  /// <summary>
  /// ASCII数字
  /// </summary>
  internal enum ASC : byte
  {
    /// <summary>
    /// Each member is the ASCII code of its digit, so 0x30 + n stands for the digit n from 0 to 6.
    /// </summary>
    ZERO = 0x30,
    ONE = 0x31,
    TWO = 0x32,
    THREE = 0x33,
    FOUR = 0x34,
    FIVE = 0x35,
    SIX = 0x36,
  }
}
