/*
 * Parses a binary robot parameter file into nested classes that are filled in place.
 * CRobotParams.Read opens the file and reads two 32-bit header words. It sets three format flags
 * on SParams from the first word, then passes the same BinaryReader to SParams.Read. SParams.Read
 * hands the reader and, where needed, the 6x flag to each nested Read in file order. None of them
 * seek, so the order of calls is the file layout, and moving or skipping one call shifts every
 * field after it.
 */
namespace beldaTo
{
  using System;
  using System.IO;
  using System.Runtime.InteropServices;
  using System.Text;

  internal class CRobotParams
  {
    /// <summary>
    /// Returns true only if the file exists and the whole layout reads without throwing. A missing
    /// file returns false with no message. Any exception during reading shows its message through
    /// ecCore.MsgBox and returns false, and Params keeps whatever fields were read before the
    /// failure.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool Read(string path)
    {
      if (File.Exists(path))
      {
        try
        {
          FileStream input = new FileStream(path, FileMode.Open, FileAccess.Read);
          BinaryReader br = new BinaryReader(input);
          this.InfoHeader1 = br.ReadUInt32();
          this.InfoHeader2 = br.ReadUInt32();
          // The flags have to be set before Params.Read, because that method picks its branches
          // from them. A header equal to 0x5F304431 sets both IsVersion1D0 and IsVersion150, so
          // those files read the 150 tail and also the polarity block. A single header value can
          // match only one constant, so IsVersion6x is never true together with either of the
          // other two.
          this.Params.IsVersion1D0 = this.InfoHeader1 == 0x5F304431;
          if (this.Params.IsVersion1D0)
          {
            this.Params.IsVersion150 = true;
          }
          else
          {
            this.Params.IsVersion150 = this.InfoHeader1 == 0x5F303531;
          }
          this.Params.IsVersion6x = this.InfoHeader1 == 0x5E313033;
          this.Params.Read(br);
          br.Close();
          input.Close();
          return true;
        }
        catch (Exception exception)
        {
          ecCore.MsgBox(exception.Message);
          return false;
        }
      }
      return false;
    }

    public readonly SParams Params = new SParams();
    public uint InfoHeader1 = 0;
    /// <summary>
    /// Read from the file and stored, but the parsing does not branch on it.
    /// </summary>
    public uint InfoHeader2 = 0;

    /// <summary>
    /// Fixed 64-byte block: seven floats, four reserved bytes, seven more floats and four more
    /// reserved bytes.
    /// </summary>
    public class SArch
    {
      public SArch()
      {
        this.Arch_Up = new float[7];
        this.Reserve1 = new byte[4];
        this.Arch_Down = new float[7];
        this.Reserve2 = new byte[4];
      }

      public void Read(BinaryReader br)
      {
        int index = 0;
        do
        {
          this.Arch_Up[index] = br.ReadSingle();
          index++;
        }
        while (index <= 6);
        index = 0;
        do
        {
          this.Reserve1[index] = br.ReadByte();
          index++;
        }
        while (index <= 3);
        index = 0;
        do
        {
          this.Arch_Down[index] = br.ReadSingle();
          index++;
        }
        while (index <= 6);
        index = 0;
        do
        {
          this.Reserve2[index] = br.ReadByte();
          index++;
        }
        while (index <= 3);
      }

      public float[] Arch_Up;
      public byte[] Reserve1;
      public float[] Arch_Down;
      public byte[] Reserve2;
    }

    public class SArmSet
    {
      /// <summary>
      /// All 16 slots are created up front, so Read can index any slot directly. The same pattern
      /// is used by the box, ECP, local, plane and tool collections.
      /// </summary>
      public SArmSet()
      {
        this.Data = new SArmSetData[0x10];
        int index = 0;
        do
        {
          this.Data[index] = new SArmSetData();
          index++;
        }
        while (index <= 15);
      }

      /// <summary>
      /// Reads maxArms consecutive records into slots starting at indexOffset. For example, (1, 3)
      /// fills Data[1] to Data[3] and leaves the other slots as they were. If indexOffset + maxArms
      /// exceeds 16, the index is out of range, and the exception reaches the catch in
      /// CRobotParams.Read.
      /// </summary>
      public void Read(BinaryReader br, int indexOffset, int maxArms)
      {
        int index = 0;
        while (index < maxArms)
        {
          this.Data[index + indexOffset].Read(br);
          index++;
        }
      }

      public SArmSetData[] Data;
    }

    /// <summary>
    /// Each record is 24 bytes: an int32 flag (any nonzero value means defined) followed by five
    /// floats.
    /// </summary>
    public class SArmSetData
    {
      public SArmSetData()
      {
        this.Params = new float[5];
      }

      public void Read(BinaryReader br)
      {
        this.Defined = br.ReadInt32() != 0;
        int index = 0;
        do
        {
          this.Params[index] = br.ReadSingle();
          index++;
        }
        while (index <= 4);
      }

      public bool Defined;
      public float[] Params;
    }

    public class SBase
    {
      /// <summary>
      /// The pose comes first, then a float and an int32. There is no leading defined flag.
      /// </summary>
      public void Read(BinaryReader br)
      {
        this.Base0Pose.Read(br);
        this.UVector = br.ReadSingle();
        this.DefaultFlag = br.ReadInt32();
      }

      public readonly SPose Base0Pose = new SPose();
      public float UVector;
      public int DefaultFlag;
    }

    public class SBoxSet
    {
      public SBoxSet()
      {
        this.Data = new SBoxSetData[0x10];
        int index = 0;
        do
        {
          this.Data[index] = new SBoxSetData();
          index++;
        }
        while (index <= 15);
      }

      public void Read(BinaryReader br)
      {
        int index = 0;
        do
        {
          this.Data[index].Read(br);
          index++;
        }
        while (index <= 15);
      }

      public SBoxSetData[] Data;
    }

    public class SBoxSetData
    {
      public bool Defined;
      public readonly SPose MinPose = new SPose();
      public readonly SPose MaxPose = new SPose();
      public int Polarity;

      /// <summary>
      /// The two poses come before the flag, so a record is 68 bytes. Polarity is reset to 0 on
      /// every read and is set only by the 1D0 tail of SParams.Read, which has to run after the
      /// last BoxSet.Read.
      /// </summary>
      public void Read(BinaryReader br)
      {
        this.MinPose.Read(br);
        this.MaxPose.Read(br);
        this.Defined = br.ReadInt32() != 0;
        this.Polarity = 0;
      }
    }

    public class SECPData
    {
      public bool Defined;
      public readonly SPose Pose = new SPose();
      public float UVector;

      /// <summary>
      /// Each record is an int32 flag followed by a pose, 36 bytes in total.
      /// </summary>
      public void Read(BinaryReader br)
      {
        this.Defined = br.ReadInt32() != 0;
        this.Pose.Read(br);
      }
    }

    public class SEcp
    {
      public SEcp()
      {
        this.Data = new SECPData[0x10];
        int index = 0;
        do
        {
          this.Data[index] = new SECPData();
          index++;
        }
        while (index <= 15);
      }

      public void Read(BinaryReader br)
      {
        int index = 0;
        do
        {
          this.Data[index].Read(br);
          index++;
        }
        while (index <= 15);
      }

      public SECPData[] Data;
    }

    public class SHomeOrder
    {
      public SHomeOrder()
      {
        this.Order = new short[9];
        Array.Clear(this.Order, 0, 9);
      }

      /// <summary>
      /// 6x files store nine int16 entries (18 bytes). Other files store six bytes, each widened to
      /// short, and entries 6 to 8 keep their earlier values, which are zero from the constructor.
      /// Two reserved bytes follow in both formats, so the record is 20 or 8 bytes.
      /// </summary>
      public void Read(BinaryReader br, [MarshalAs(UnmanagedType.U1)] bool formatIs6x)
      {
        if (formatIs6x)
        {
          int index = 0;
          do
          {
            this.Order[index] = br.ReadInt16();
            index++;
          }
          while (index <= 8);
        }
        else
        {
          int num2 = 0;
          do
          {
            this.Order[num2] = br.ReadByte();
            num2++;
          }
          while (num2 <= 5);
        }
        this.Reserved1 = br.ReadByte();
        this.Reserved2 = br.ReadByte();
      }

      public short[] Order;
      public byte Reserved1;
      public byte Reserved2;
    }

    public class SHomeSet
    {
      public SHomeSet()
      {
        this.Pulses = new int[9];
        Array.Clear(this.Pulses, 0, 9);
      }

      /// <summary>
      /// An int32 flag, then 9 pulses in 6x files or 6 in others. In the short form, Pulses[6] to
      /// Pulses[8] keep their earlier values.
      /// </summary>
      public void Read(BinaryReader br, [MarshalAs(UnmanagedType.U1)] bool formatIs6x)
      {
        int num = formatIs6x ? 9 : 6;
        this.Defined = br.ReadInt32() != 0;
        int index = 0;
        do
        {
          this.Pulses[index] = br.ReadInt32();
          index++;
        }
        while (index <= (num - 1));
      }

      public bool Defined;
      public int[] Pulses;
    }

    public class SLocal
    {
      public SLocal()
      {
        this.Data = new SLocalData[0x10];
        int index = 0;
        do
        {
          this.Data[index] = new SLocalData();
          index++;
        }
        while (index <= 15);
      }

      public void Read(BinaryReader br)
      {
        int index = 0;
        do
        {
          this.Data[index].Read(br);
          index++;
        }
        while (index <= 15);
      }

      public SLocalData[] Data;
    }

    public class SLocalData
    {
      public bool Defined;
      public readonly SPose Pose = new SPose();
      public float UVector;

      /// <summary>
      /// Each record is 40 bytes: a flag, a pose and a trailing float.
      /// </summary>
      public void Read(BinaryReader br)
      {
        this.Defined = br.ReadInt32() != 0;
        this.Pose.Read(br);
        this.UVector = br.ReadSingle();
      }
    }

    public class SMCOrder
    {
      public SMCOrder()
      {
        this.Order = new short[9];
        Array.Clear(this.Order, 0, 9);
      }

      /// <summary>
      /// Same layout and widening as SHomeOrder: nine int16 entries or six bytes, then two reserved
      /// bytes.
      /// </summary>
      public void Read(BinaryReader br, [MarshalAs(UnmanagedType.U1)] bool formatIs6x)
      {
        if (formatIs6x)
        {
          int index = 0;
          do
          {
            this.Order[index] = br.ReadInt16();
            index++;
          }
          while (index <= 8);
        }
        else
        {
          int num2 = 0;
          do
          {
            this.Order[num2] = br.ReadByte();
            num2++;
          }
          while (num2 <= 5);
        }
        this.Reserved1 = br.ReadByte();
        this.Reserved2 = br.ReadByte();
      }

      public short[] Order;
      public byte Reserved1;
      public byte Reserved2;
    }

    public class SParams
    {
      public string Model;
      public int ArmNumber;
      public int ToolNumber;
      public readonly SArch ArchParam = new SArch();
      public float Weight;
      public float WeightLength;
      public float WeightS;
      public float WeightSLength;
      public float WeightT;
      public float WeightTLength;
      public readonly SBase Base = new SBase();
      public readonly STLSet TLSet = new STLSet();
      public readonly SArmSet ArmSet = new SArmSet();
      public readonly SXYLim XYLim = new SXYLim();
      public readonly SRange Range = new SRange();
      public readonly SHomeSet HomeSet = new SHomeSet();
      public readonly SHomeOrder HomeOrder = new SHomeOrder();
      public readonly SMCOrder MCOrder = new SMCOrder();
      public float Inertia;
      public float Eccentricity;
      public readonly SLocal Locals = new SLocal();
      public readonly SEcp ECPs = new SEcp();
      public readonly SBoxSet BoxSet = new SBoxSet();
      public readonly SPlaneSet PlaneSet = new SPlaneSet();
      private bool m_isVersion1D0;
      public bool IsVersion150
      {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
          return this.m_isVersion150;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
          this.m_isVersion150 = value;
        }
      }
      private bool m_isVersion150;
      public bool IsVersion1D0
      {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
          return this.m_isVersion1D0;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
          this.m_isVersion1D0 = value;
        }
      }
      private bool m_isVersion6x;
      public bool IsVersion6x
      {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
          return this.m_isVersion6x;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
          this.m_isVersion6x = value;
        }
      }
      /// <summary>
      /// The model name sits in a fixed 256-byte field. The loop finds the first zero byte, and
      /// setting index to 0x100 ends the scan there. For example, "R6\0..." gives count 2. If no
      /// zero byte is found, count stays 256 and the whole field is decoded.
      /// </summary>
      public void Read(BinaryReader br)
      {
        int index = 0;
        byte[] bytes = new byte[0x100];
        br.Read(bytes, 0, 0x100);
        int count = 0x100;
        index = 0;
        do
        {
          if (bytes[index] == 0)
          {
            count = index;
            index = 0x100;
          }
          index++;
        }
        while (index <= 0xff);
        this.Model = Encoding.ASCII.GetString(bytes, 0, count);
        this.ArmNumber = br.ReadInt32();
        this.ToolNumber = br.ReadInt32();
        this.ArchParam.Read(br);
        this.Weight = br.ReadSingle();
        this.WeightLength = br.ReadSingle();
        // 6x files carry three extra weight pairs and all 16 tool and arm records. Other files
        // store only three of each here, placed in slots 1 to 3.
        if (this.m_isVersion6x)
        {
          this.WeightS = br.ReadSingle();
          this.WeightSLength = br.ReadSingle();
          this.WeightT = br.ReadSingle();
          this.WeightTLength = br.ReadSingle();
          this.TLSet.Read(br, 0, 0x10);
          this.ArmSet.Read(br, 0, 0x10);
        }
        else
        {
          this.TLSet.Read(br, 1, 3);
          this.ArmSet.Read(br, 1, 3);
        }
        this.XYLim.Read(br);
        // The flag selects 9 axes for 6x files and 6 axes for others, for both range and home
        // data.
        this.Range.Read(br, this.m_isVersion6x);
        this.HomeSet.Read(br, this.m_isVersion6x);
        this.HomeOrder.Read(br, this.m_isVersion6x);
        this.MCOrder.Read(br, this.m_isVersion6x);
        this.Inertia = br.ReadSingle();
        this.Eccentricity = br.ReadSingle();
        this.Locals.Read(br);
        this.ECPs.Read(br);
        // Box and plane tables appear at this position only in 6x files.
        if (this.m_isVersion6x)
        {
          this.BoxSet.Read(br);
          this.PlaneSet.Read(br);
        }
        // Skips 108 bytes without storing them, so the base record is read from the right offset.
        br.ReadBytes(0x6c);
        this.Base.Read(br);
        // 150-format files, including 1D0 files, append full 16-entry tool, arm, box and plane
        // tables after the base. These overwrite the three-entry tool and arm data read earlier.
        // Box and plane are read once per file, because 6x never matches a 150 header.
        if (this.m_isVersion150)
        {
          this.TLSet.Read(br, 0, 0x10);
          this.ArmSet.Read(br, 0, 0x10);
          this.BoxSet.Read(br);
          this.PlaneSet.Read(br);
        }
        // Sixteen int32 polarity values, one per box. This must follow BoxSet.Read, because that
        // call resets Polarity to 0.
        if (this.m_isVersion1D0)
        {
          index = 0;
          do
          {
            this.BoxSet.Data[index].Polarity = br.ReadInt32();
            index++;
          }
          while (index <= 15);
        }
      }

    }

    public class SPlaneSet
    {
      public SPlaneSet()
      {
        this.Data = new SPlaneSetData[0x10];
        int index = 0;
        do
        {
          this.Data[index] = new SPlaneSetData();
          index++;
        }
        while (index <= 15);
      }

      public void Read(BinaryReader br)
      {
        int index = 0;
        do
        {
          this.Data[index].Read(br);
          index++;
        }
        while (index <= 15);
      }

      public SPlaneSetData[] Data;
    }

    public class SPlaneSetData
    {
      public bool Defined;
      public readonly SPose Pose = new SPose();

      public void Read(BinaryReader br)
      {
        this.Defined = br.ReadInt32() != 0;
        this.Pose.Read(br);
      }
    }

    public class SPose
    {
      /// <summary>
      /// Each pose is a fixed 32-byte record: six floats, four flag bytes and two 16-bit values.
      /// Coord and Info are read unsigned and then cast, so for example 0xFFFF becomes -1.
      /// </summary>
      public void Read(BinaryReader br)
      {
        this.DataX = br.ReadSingle();
        this.DataY = br.ReadSingle();
        this.DataZ = br.ReadSingle();
        this.DataU = br.ReadSingle();
        this.DataV = br.ReadSingle();
        this.DataW = br.ReadSingle();
        this.Flag1 = br.ReadByte();
        this.Flag2 = br.ReadByte();
        this.Flag3 = br.ReadByte();
        this.Flag4 = br.ReadByte();
        this.Coord = (short) br.ReadUInt16();
        this.Info = (short) br.ReadUInt16();
      }

      public float DataX;
      public float DataY;
      public float DataZ;
      public float DataU;
      public float DataV;
      public float DataW;
      public byte Flag1;
      public byte Flag2;
      public byte Flag3;
      public byte Flag4;
      public short Coord;
      public short Info;
    }

    public class SRange
    {
      public SRange()
      {
        this.MinRanges = new int[9];
        Array.Clear(this.MinRanges, 0, 9);
        this.MaxRanges = new int[9];
        Array.Clear(this.MaxRanges, 0, 9);
      }

      /// <summary>
      /// All minimum values are read before all maximum values. In non-6x files the maximum block
      /// therefore starts 24 bytes after the minimum block, and entries 6 to 8 of both arrays keep
      /// their earlier values.
      /// </summary>
      public void Read(BinaryReader br, [MarshalAs(UnmanagedType.U1)] bool formatIs6x)
      {
        int num = formatIs6x ? 9 : 6;
        int index = 0;
        do
        {
          this.MinRanges[index] = br.ReadInt32();
          index++;
        }
        while (index <= (num - 1));
        index = 0;
        do
        {
          this.MaxRanges[index] = br.ReadInt32();
          index++;
        }
        while (index <= (num - 1));
      }

      public int[] MinRanges;
      public int[] MaxRanges;
    }

    public class STLSet
    {
      public STLSet()
      {
        this.Data = new STLSetData[0x10];
        int index = 0;
        do
        {
          this.Data[index] = new STLSetData();
          index++;
        }
        while (index <= 15);
      }

      /// <summary>
      /// Same offset rule as SArmSet.Read: (1, 3) fills slots 1 to 3, and (0, 16) fills every slot.
      /// </summary>
      public void Read(BinaryReader br, int indexOffset, int maxTools)
      {
        int index = 0;
        while (index < maxTools)
        {
          this.Data[index + indexOffset].Read(br);
          index++;
        }
      }

      public STLSetData[] Data;
    }

    public class STLSetData
    {
      public bool Defined;
      public readonly SPose Pose = new SPose();

      /// <summary>
      /// Each record is 36 bytes: an int32 flag followed by a pose.
      /// </summary>
      public void Read(BinaryReader br)
      {
        this.Defined = br.ReadInt32() != 0;
        this.Pose.Read(br);
      }
    }

    public class SXYLim
    {
      public bool Defined;
      public readonly SPose MinPose = new SPose();
      public readonly SPose MaxPose = new SPose();

      /// <summary>
      /// Like SBoxSetData, both poses come before the defined flag.
      /// </summary>
      public void Read(BinaryReader br)
      {
        this.MinPose.Read(br);
        this.MaxPose.Read(br);
        this.Defined = br.ReadInt32() != 0;
      }
    }
  }
}
