using System;
using System.Runtime.InteropServices;

namespace TalleLix.Common
{
  /// <summary>
  /// Win32API(kernel32.dll)のファイル入出力関数群
  /// </summary>
  internal static class Win32API
  {
    /// <summary>無効なハンドル値</summary>
    internal static readonly IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1);

    /// <summary>アクセス権</summary>
    [Flags]
    internal enum GENERIC : uint
    {
      /// <summary>読み込みアクセス</summary>
      READ = 0x80000000,
      /// <summary>書き込みアクセス</summary>
      WRITE = 0x40000000,
    }

    /// <summary>エラーコード</summary>
    internal enum ERROR : uint
    {
      /// <summary>オーバーラップド I/O を実行中</summary>
      IO_PENDING = 997,
    }

    /// <summary>非同期入出力情報</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct OVERLAPPED
    {
      internal UIntPtr Internal;
      internal UIntPtr InternalHigh;
      internal uint Offset;
      internal uint OffsetHigh;
      internal IntPtr hEvent;
    }

    /// <summary>ファイル(デバイス)を開く</summary>
    /// <param name="lpFileName">ファイル名</param>
    /// <param name="dwDesiredAccess">アクセス権</param>
    /// <param name="dwShareMode">共有モード</param>
    /// <param name="lpSecurityAttributes">セキュリティ属性</param>
    /// <param name="dwCreationDisposition">作成方法</param>
    /// <param name="dwFlagsAndAttributes">属性</param>
    /// <param name="hTemplateFile">テンプレートファイルのハンドル</param>
    /// <returns>ハンドル、失敗した場合はINVALID_HANDLE_VALUE</returns>
    [DllImport("kernel32.dll", CharSet = CharSet.Ansi)]
    internal static extern IntPtr CreateFile(string lpFileName, GENERIC dwDesiredAccess, uint dwShareMode, int lpSecurityAttributes, uint dwCreationDisposition, uint dwFlagsAndAttributes, int hTemplateFile);

    /// <summary>ハンドルを閉じる</summary>
    /// <param name="hObject">ハンドル</param>
    /// <returns>成功した場合はtrue、失敗した場合はfalse</returns>
    [DllImport("kernel32.dll")]
    internal static extern bool CloseHandle(IntPtr hObject);

    /// <summary>ファイル(デバイス)から読み込む</summary>
    /// <param name="hFile">ハンドル</param>
    /// <param name="lpBuffer">読み込みバッファの先頭</param>
    /// <param name="nNumberOfBytesToRead">読み込むバイト数</param>
    /// <param name="lpNumberOfBytesRead">読み込んだバイト数</param>
    /// <param name="lpOverlapped">OVERLAPPED構造体</param>
    /// <returns>成功した場合はtrue、失敗した場合はfalse</returns>
    [DllImport("kernel32.dll", SetLastError = true)]
    internal static extern bool ReadFile(IntPtr hFile, ref byte lpBuffer, int nNumberOfBytesToRead, ref int lpNumberOfBytesRead, ref OVERLAPPED lpOverlapped);

    /// <summary>ファイル(デバイス)へ書き込む</summary>
    /// <param name="hFile">ハンドル</param>
    /// <param name="lpBuffer">書き込みデータ</param>
    /// <param name="nNumberOfBytesToWrite">書き込むバイト数</param>
    /// <param name="lpNumberOfBytesWritten">書き込んだバイト数</param>
    /// <param name="lpOverlapped">OVERLAPPED構造体</param>
    /// <returns>成功した場合はtrue、失敗した場合はfalse</returns>
    [DllImport("kernel32.dll", SetLastError = true)]
    internal static extern bool WriteFile(IntPtr hFile, byte[] lpBuffer, int nNumberOfBytesToWrite, ref int lpNumberOfBytesWritten, ref OVERLAPPED lpOverlapped);

    /// <summary>オーバーラップド I/O の結果を取得する</summary>
    /// <param name="hFile">ハンドル</param>
    /// <param name="lpOverlapped">OVERLAPPED構造体</param>
    /// <param name="lpNumberOfBytesTransferred">転送したバイト数</param>
    /// <param name="bWait">完了を待つかどうか</param>
    /// <returns>成功した場合はtrue、失敗した場合はfalse</returns>
    [DllImport("kernel32.dll", SetLastError = true)]
    internal static extern bool GetOverlappedResult(IntPtr hFile, ref OVERLAPPED lpOverlapped, ref int lpNumberOfBytesTransferred, bool bWait);

    /// <summary>最後に発生したエラーコードを取得する</summary>
    /// <remarks>SetLastError = true で呼んだ関数のエラーコードを、ランタイムが上書きする前に保存したものから返す</remarks>
    /// <returns>エラーコード</returns>
    internal static ERROR GetLastError()
    {
      return (ERROR)Marshal.GetLastWin32Error();
    }
  }
}
