/*
 * Wraps the native WBCommon2.dll for two jobs: encrypting, decrypting and checking files, and
 * reading and writing keyed values in an environment file through a handle. The environment
 * methods share one handle in m_hEnvFile. EnvOpenFile sets it, the EnvGetValue and EnvSetValue
 * overloads use it, EnvFlushFile writes changes out, and EnvCloseFile releases it and sets it back
 * to 0. Native results become C# values: 1 means success for the environment calls, and any
 * nonzero value means success for the file crypto calls. The in-place encrypt and decrypt methods
 * go through a temporary file next to the original.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;

namespace beldaNor
{

  public class CWBCommon
  {
    public struct SCommonFileHeader
    {
      public uint fileDesc;
      public UInt16 majorVersion;
      public UInt16 minorVersion;
      public DateTime lastModify;
      public uint fileSize;
      public Int32 checkSum;
      public Byte[] macAddress;
      public sbyte[] spares;
    } // end struct SCommonFileHeader

    /// <summary>
    /// Native environment-file handle, where 0 means no file is open. Only EnvOpenFile sets a
    /// nonzero value. EnvCloseFile and EnvFlushFile refuse to call native code while it is 0, but
    /// the get and set methods pass it on as it is.
    /// </summary>
    private Int32 m_hEnvFile;

    [DllImport("WBCommon2.dll")]
    unsafe public static extern int WBCFGetCommonFileHeader(string lpszPath, byte* data);

    [DllImport("WBCommon2.dll")]
    unsafe public static extern int WBCFUpdateCommonFileHeader(string lpszPath, byte* data);

    /// <summary>
    /// Writes the opened handle through phEnvFile. The caller passes the address of a local, which
    /// is why the call sits in an unsafe block.
    /// </summary>
    [DllImport("WBCommon2.dll")]
    unsafe public static extern int WBEVOpenFile(string lpszPath, int* phEnvFile);

    [DllImport("WBCommon2.dll")]
    unsafe public static extern int WBEVOpenEncryptFile(string lpszPath, int* phEnvFile, string password, bool forced);

    [DllImport("WBCommon2.dll")]
    unsafe public static extern int WBEVClose(Int32 hEnvFile);

    [DllImport("WBCommon2.dll")]
    public static extern Int32 WBEVFlush(Int32 hEnvFile);

    [DllImport("WBCommon2.dll")]
    public static extern Int32 WBEVGetBoolean(Int32 hEnvFile, String lpszKey, Int32 bDefault);

    [DllImport("WBCommon2.dll")]
    public static extern Double WBEVGetDouble(Int32 hEnvFile, String lpszKey, Double nDefault);

    [DllImport("WBCommon2.dll")]
    public static extern Int32 WBEVGetInteger(Int32 hEnvFile, String lpszKey, Int32 nDefault);

    /// <summary>
    /// The Out StringBuilder is marshalled as an ANSI string, and dwSize tells the native side how
    /// many characters the buffer holds.
    /// </summary>
    [DllImport("WBCommon2.dll")]
    public static extern Int32 WBEVGetString(Int32 hEnvFile, String lpszKey, [MarshalAs(UnmanagedType.LPStr), Out] StringBuilder lpszBuf, Int32 dwSize, String lpszDefault);

    [DllImport("WBCommon2.dll")]
    public static extern Int32 WBEVSetBoolean(Int32 hEnvFile, String lpszKey, Int32 nValue);

    [DllImport("WBCommon2.dll")]
    public static extern Int32 WBEVSetDouble(Int32 hEnvFile, String lpszKey, Double nValue);

    [DllImport("WBCommon2.dll")]
    public static extern Int32 WBEVSetInteger(Int32 hEnvFile, String lpszKey, Int32 nValue);

    [DllImport("WBCommon2.dll")]
    public static extern Int32 WBEVSetString(Int32 hEnvFile, String lpszKey, String lpszValue);

    [DllImport("WBCommon2.dll")]
    public static extern Int32 SpelGetLastError();

    [DllImport("WBCommon2.dll")]
    public static extern Int32 WBEVCheckKeyExist(Int32 hEnvFile, String lpszKey);

    [DllImport("WBCommon2.dll")]
    public static extern Int32 WBCFileEncrypt(String srcPath, String destPath, String password);

    [DllImport("WBCommon2.dll")]
    public static extern Int32 WBCFileDecrypt(String srcPath, String destPath, String password);

    [DllImport("WBCommon2.dll")]
    public static extern Int32 WBCIsFileEncrypted(String path);

    /// <summary>
    /// Returns a native buffer that the caller copies and then releases with SpelFreeBuffer, as
    /// GetEncryptPassword does.
    /// </summary>
    [DllImport("WBCommon2.dll")]
    unsafe public static extern sbyte* WBCGetEncryptPassword(String path);

    [DllImport("WBCommon2.dll")]
    unsafe public static extern void SpelFreeBuffer(sbyte *buffer);

    /////////////////  class methods
    public CWBCommon()
    {
      m_hEnvFile = 0;
    }

    ///////////////////////////////////////////////////////////////////
    public int DecryptFile(String path, String password)
    {
      String srcPath;
      String destPath;
      srcPath = null;
      destPath = null;
      int ret = 0;

      bool decrypt = false;
      if (!File.Exists(path))
      {
        return -1;
      }

      srcPath = path;

      // The decrypted data goes to a sibling file, so data.cfg becomes data.cfg.tmp. Only when the
      // native call returns nonzero is that file copied over the original, with overwrite allowed,
      // and then removed. Returns 0 on success and -1 when the file is missing or decryption
      // fails.
      destPath = path + ".tmp";

      int res = WBCFileDecrypt(srcPath, destPath, password);

      decrypt = res != 0;
      if (decrypt)
      {
        File.Copy(destPath, srcPath, true);
        File.Delete(destPath);
      }
      else
      {
        ret = -1;
      }

      return ret;
    }

    ///////////////////////////////////////////////////////////////////
    public int EncryptFile(String srcPath, String destPath, String password)
    {
      int ret = 0;

      if (!File.Exists(srcPath))
      {
        return -1;
      }

      // Unlike the two-argument overload, the result stays in destPath and srcPath is left as it
      // was. Returns 0 on a nonzero native result, otherwise -1.
      int res = WBCFileEncrypt(srcPath, destPath, password);
      bool encrypt = res != 0;
      if (encrypt)
      {
        ret = 0;
      }
      else
      {
        ret = -1;
      }
      return ret;
    }

    ///////////////////////////////////////////////////////////////////
    public int EncryptFile(String path, String password)
    {
      String srcPath;
      String destPath;
      int ret = 0;

      if (!File.Exists(path))
      {
        return -1;
      }

      srcPath = path;
      
      // Same temp-file steps as DecryptFile: encrypt to path.tmp, then replace the original only
      // if the native call reported nonzero.
      destPath = path + ".tmp";

      int res = WBCFileEncrypt(srcPath, destPath, password);

      bool encrypt = res != 0;
      if (encrypt)
      {
        File.Copy(destPath, srcPath, true);
        File.Delete(destPath);
      }
      else
      {
        ret = -1;
      }

      return ret;
    }

    ///////////////////////////////////////////////////////////////////
    public Boolean EnvOpenFile(String path)
    {
      Int32 ret;
      Int32 hEnvFile = 0;

      // A file that does not exist yet opens empty; EnvFlushFile creates it.
      unsafe
      {
        ret = WBEVOpenFile(path, &hEnvFile);
      }
      // The handle is kept only when the native result is exactly 1. Any other result leaves
      // m_hEnvFile at 0, so later calls see no open file.
      m_hEnvFile = (ret == 1) ? hEnvFile : 0;

      return ret == 1;
    }

    ///////////////////////////////////////////////////////////////////
    public Boolean EnvCloseFile()
    {
      Int32 ret;
      bool res;

      if (this.m_hEnvFile == 0)
      {
        return false;
      }

      ret = WBEVClose(m_hEnvFile);
      
      // The handle is cleared whether or not the close succeeds, so after a failed close this
      // object no longer refers to the file.
      m_hEnvFile = 0;

      if (ret == 1)
      {
        res = true;
      }
      else
      {
        res = false;
      }
      return res;
    }


    public string GetEncryptPassword(String path)
    {
      String s = null;
      unsafe
      {
        sbyte* psb = WBCGetEncryptPassword(path);
        // new String(sbyte*) copies bytes up to the first zero byte, so the managed copy must be
        // made before SpelFreeBuffer releases the native buffer. Trim then drops surrounding
        // whitespace.
        s = new String(psb);
        s = s.Trim();
        SpelFreeBuffer(psb);
      }
      return s;
    }

    ///////////////////////////////////////////////////////////////////
    public Boolean EnvItemExists(String key)
    {
      Int32 ret;
      bool res;

      // Only a native result of exactly 1 counts as the key existing.
      ret = WBEVCheckKeyExist(m_hEnvFile, key);

      if (ret == 1)
      {
        res = true;
      }
      else
      {
        res = false;
      }
      return res;
    }

    ///////////////////////////////////////////////////////////////////
    public Boolean EnvFlushFile()
    {
      Int32 ret;
      bool res;

      // Returns false without calling native code when no file is open; otherwise returns true
      // only for a native 1.
      if (m_hEnvFile == 0)
      {
        return false;
      }

      ret = WBEVFlush(m_hEnvFile);

      if (ret == 1)
      {
        res = true;
      }
      else
      {
        res = false;
      }
      return res;
    }

    ///////////////////////////////////////////////////////////////////
    public Boolean EnvGetValue(String key, String defValue, ref String value)
    {
      // Buffer capacity and the size passed are both 1024 characters. The native return value is
      // ignored and the method returns true in every case, so the caller gets whatever the buffer
      // holds after the call.
      StringBuilder strBuilder = new StringBuilder(1024);
      Boolean res = false;
      Int32 size;

      size = 1024;

      WBEVGetString(m_hEnvFile, key, strBuilder, size, defValue);

      value = strBuilder.ToString();

      res = true;
      return res;
    }

    ///////////////////////////////////////////////////////////////////
    public Double EnvGetValue(String key, Double defValue)
    {
      Int32 ret;
      Double res;

      // Checks the key first and returns defValue straight away when the native check gives 0. Any
      // other result goes on to read the double.
      ret = WBEVCheckKeyExist(m_hEnvFile, key);
      if (ret == 0)
      {
        return defValue;
      }

      res = WBEVGetDouble(m_hEnvFile, key, defValue);

      return res;
    }

    ///////////////////////////////////////////////////////////////////
    public float EnvGetValue(String key, float defValue)
    {
      Int32 ret;
      float res; // this is a float, since we typically do not
      // need the full resolution of a double

      ret = WBEVCheckKeyExist(m_hEnvFile, key);
      if (ret == 0)
      {
        return defValue;
      }

      // defValue is widened to double for the native call and the result is narrowed back, so a
      // stored 0.1 comes back as 0.1f.
      double temp = WBEVGetDouble(m_hEnvFile, key, defValue);

      res = (float)temp;

      return res;
    }

    ///////////////////////////////////////////////////////////////////
    public Int32 EnvGetValue(String key, Int32 defValue)
    {
      Int32 res;

      // No existence check here, unlike the double and float overloads; defValue is passed
      // straight to the native call.
      res = WBEVGetInteger(m_hEnvFile, key, defValue);

      return res;
    }

    /// <summary>
    /// Gets the value.
    /// </summary>
    /// <param name="key">The key.</param>
    /// <param name="defValue">The def value.</param>
    /// <returns></returns>
    public Boolean EnvGetValue(String key, Boolean defValue)
    {
      Int32 def;
      Boolean res;
      Int32 ret;

      // Booleans cross the native boundary as 1 or 0. On the way back only a returned 1 is true,
      // so any other value reads as false.
      if (defValue)
      {
        def = 1;
      }
      else
      {
        def = 0;
      }
      ret = WBEVGetBoolean(m_hEnvFile, key, def);

      if (ret == 1)
      {
        res = true;
      }
      else
      {
        res = false;
      }
      return res;
    }

    ///////////////////////////////////////////////////////////////////
    public Boolean EnvSetValue(String key, String value)
    {
      Int32 ret;
      Boolean res;

      // Each set overload reports true only when the native call returns exactly 1. None of them
      // calls EnvFlushFile.
      ret = WBEVSetString(m_hEnvFile, key, value);

      if (ret == 1)
      {
        res = true;
      }
      else
      {
        res = false;
      }
      return res;
    }

    ///////////////////////////////////////////////////////////////////
    public Boolean EnvSetValue(String key, Double value)
    {
      Int32 ret;
      Boolean res;

      ret = WBEVSetDouble(m_hEnvFile, key, value);

      if (ret == 1)
      {
        res = true;
      }
      else
      {
        res = false;
      }
      return res;
    }

    ///////////////////////////////////////////////////////////////////
    public Boolean EnvSetValue(String key, float value)
    {
      Int32 ret;
      Boolean res;

      // The float is widened and stored as a double, so reading it back through the double
      // overload gives the widened value: 0.1f reads as about 0.10000000149.
      ret = WBEVSetDouble(m_hEnvFile, key, value);

      if (ret == 1)
      {
        res = true;
      }
      else
      {
        res = false;
      }
      return res;
    }

    ///////////////////////////////////////////////////////////////////
    public Boolean EnvSetValue(String key, Int32 value)
    {
      Int32 ret;
      Boolean res;

      ret = WBEVSetInteger(m_hEnvFile, key, value);

      if (ret == 1)
      {
        res = true;
      }
      else
      {
        res = false;
      }
      return res;
    }

    ///////////////////////////////////////////////////////////////////
    public Boolean EnvSetValue(String key, Boolean value)
    {
      Int32 newvalue;
      Int32 ret;
      Boolean res;

      // Maps true to 1 and false to 0, matching what the bool getter treats as true.
      if (value == true)
      {
        newvalue = 1;
      }
      else
      {
        newvalue = 0;
      }
      ret = WBEVSetBoolean(m_hEnvFile, key, newvalue);

      if (ret == 1)
      {
        res = true;
      }
      else
      {
        res = false;
      }
      return res;
    }

    ///////////////////////////////////////////////////////////////////
    public Int32 GetLastError()
    {
      Int32 err;

      // Returns the native library's own error code, not the Windows error from
      // Marshal.GetLastWin32Error.
      err = SpelGetLastError();
      return err;
    }

    /// <summary>
    /// true = 1, false = 0
    /// </summary>
    /// <param name="path">The path.</param>
    /// <returns></returns>
    public Boolean IsFileEncrypted(String path)
    {
      Boolean res = false;
      bool ret;

      // A missing file reports false without asking the native library; otherwise any nonzero
      // native result counts as encrypted.
      if (!File.Exists(path))
      {
        return false;
      }
      else
      {
        ret = WBCIsFileEncrypted(path) != 0;
        res = ret;
        return res;
      }
    }
  } // end class CWBCommon
}
