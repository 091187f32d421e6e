/*
 * Declares the nested types the controller partial class uses to describe connections, controller
 * and robot state, component health, I/O, serial and TCP ports, tasks and variables. It also
 * declares two FIFO queues guarded by a mutex: one holds GUI builder events, the other holds
 * command strings paired with reply records. Each reply record carries its own AutoResetEvent, so
 * the side that queues a command and the side that dequeues it share one object. The private
 * methods at the end talk to SpelIF under m_spelIFMutex: UpdateStatus decodes a binary
 * controller-state record into fields and the Robot object, and WriteSoftwareOptions sends the
 * Enabled flag of every option. SpelcomEvent only posts incoming events to the application's
 * command queue.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using WBPROXYLib;
using System.Windows.Forms;

namespace beldaTo
{
    public partial class CController
    {  
        /// <summary>
        /// The explicit values decide what a cast from int gives, not the declaration order. There
        /// is no member for 0, so an uninitialized EConnectType field holds an unnamed value.
        /// </summary>
        public enum EConnectType
        {
            ConnectTypeVirtual = 3,
            ConnectTypeETH = 2,
            ConnectTypeUSB = 1
        }        


        /// <summary>
        /// SConnection is a class, not a struct, so every holder of a reference sees changes made
        /// through any other reference.
        /// </summary>
        public class SConnection
        {
            public CController.EConnectType Type;
            public string Name;         
            public string PreviousName;
            public string IPAddress;
            public int Port;
            public string VirtualToCopy;
            public bool IsNew;


            /// <summary>
            /// Only VirtualToCopy and IsNew are set here. Name, PreviousName and IPAddress stay
            /// null, Port stays 0, and Type stays at the unnamed value 0 until a caller fills them
            /// in.
            /// </summary>
            public SConnection()
            {
                VirtualToCopy = "";
                IsNew = false;
            }
        }        


        /// <summary>
        /// Several names share the value 0 (PC, Self, cdPC, Local, Rcs), and two share 1.
        /// Enum.ToString or Enum.GetName on such a value may return any of its names, so compare
        /// these members by value, never by their string form.
        /// </summary>
        public enum EControlDevice
        {
            PC = 0,
            RemoteIO = 1,
            OP = 2,
            RemoteEthernet = 3,
            RemoteRS232 = 4,
            // Other names of the same devices, and two that the controller does not report.
            Self = PC, cdPC = PC, Local = PC, Rcs = PC,
            cdRemote = RemoteIO,
            cdSimulator = 5,
            ProgramSwitch = 6
        }

        /// <summary>
        /// Every value from 0 to 43 has exactly one name, except 41, which is both SystemWarning
        /// and WarningOccurred. Because of that, converting 41 to a string may give either name.
        /// </summary>
        public enum EControllerEvent
        {
            None = 0,
            Pause = 4,
            OPDisabled = 43,
            RemoteDisabled = 42,
            SystemWarning = 41,
            WarningOccurred = SystemWarning,
            TaskError = 40,
            TaskAborted = 39,
            TaskFinished = 38,
            SFreeChanged = 37,
            PlaneChanged = 36,
            HomesetChanged = 35,
            HordrChanged = 34,
            XYLimChanged = 33,
            RangeChanged = 32,
            WeightChanged = 31,
            InertiaChanged = 30,
            ArchChanged = 29,
            LocalChanged = 28,
            ToolNumberChanged = 27,
            TlsetChanged = 26,
            EcpSetChanged = 25,
            EcpNumberChanged = 24,
            BoxChanged = 23,
            ArmsetChanged = 22,
            ArmNumberChanged = 21,
            Halt = 20,
            Breakpoint = 19,
            PowerLow = 18,
            PowerHigh = 17,
            MotorOff = 16,
            MotorOn = 15,
            TasksRunning = 14,
            SafeguardClosed = 13,
            SafeguardOpened = 12,
            SpeedFactorChange = 11,
            ProjectChanged = 10,
            ForceLowPowerChange = 9,
            EStopOff = 8,
            EStopOn = 7,
            SystemError = 6,
            Continue = 5,
            DisconnectDetected = 3,
            AutoTeachChanged = 2,
            AllTasksStopped = 1
        }

        /// <summary>
        /// There is no constructor, so every field starts at 0 or null and EventID starts at None
        /// until the code raising the event assigns it.
        /// </summary>
        public class ControllerEventArgs : EventArgs
        {
            public CController.EControllerEvent EventID;
            public int TaskID;
            public string TaskName;
            public string FuncName;
            public string ProgName;
            public int LineNum;
            public int ErrNum;
            public int ErrMsg;
            public int RobotNumber;
            public int JointNumber;
        }


        /// <summary>
        /// Each delegate takes the matching event-args class declared below: the health-change args
        /// carry a status and the warning-clear args carry a warning state.
        /// </summary>
        public delegate void ControllerHealthChangedEventHandler(object sender, CController.ControllerHealthChangedEventArgs e);
        public delegate void ControllerWarningClearEventHandler(object sender, CController.ControllerWarningClearEventArgs e);

        public enum EControllerPartType
        {
            Battery = 1
        }


        public class ControllerHealthChangedEventArgs : EventArgs
        {
            public CController.EControllerPartType PartType;
            public CController.EHealthStatus HealthStatus;


            /// <summary>
            /// Copies both arguments unchanged. No check is made that the values are named members
            /// of their enums.
            /// </summary>
            public ControllerHealthChangedEventArgs(CController.EControllerPartType partType, CController.EHealthStatus healthStatus)
            {
                PartType = partType;
                HealthStatus = healthStatus;
            }
        }
        
        
        public class ControllerWarningClearEventArgs : EventArgs
        {
            public CController.EControllerPartType PartType;
            public CController.EHealthWarningState WarningState;


            public ControllerWarningClearEventArgs(CController.EControllerPartType partType, CController.EHealthWarningState warningState)
            {
                PartType = partType;
                WarningState = warningState;
            }
        }


        public enum EControllerType
        {
            RC90 = 2,
            RC180 = 1
        }

        /// <summary>
        /// The values are sparse, so an int cast to EFbusType can produce an unnamed value.
        /// Enum.IsDefined tells whether a number matches a member, and None (0) is what an unset
        /// field holds.
        /// </summary>
        public enum EFbusType
        {
            None = 0,
            HikariHLS = 32639,
            CCLink = 144,
            Profinet = 132,
            EthernetIP = 131,
            DeviceNet = 37,
            ProfibusDP = 1
        }

        public enum EGUIBEvent
        {
            None = 0,
            Cancel = 8,
            InputBox = 7,
            MsgBox = 6,
            GClose = 5,
            GShowDialog = 4,
            GShow = 3,
            GSet = 2,
            GGet = 1
        }

        /// <summary>
        /// Unknown is an alias of NotSet (0), so a default health field reads as either name.
        /// Warning is the only member above Reserved.
        /// </summary>
        public enum EHealthStatus
        {
            Warning = 2,
            Reserved = 1,
            NotSet = 0,
            Unknown = NotSet
        }

        /// <summary>
        /// NoWarning is 0, so a new SControllerHealthInfo or SRobotHealthInfo starts with no
        /// warning.
        /// </summary>
        public enum EHealthWarningState
        {
            L50Warningclear = 2,
            L10WarningClear = 1,
            NoWarning = 0
        }
        
        /// <summary>
        /// StepCP is 0 and therefore the default. StepPTP jumps to 10, so the values do not count
        /// up by one.
        /// </summary>
        public enum EJogCommand
        {
            StepPTP = 10,
            Continuous = 1,
            StepCP = 0
        }

        public enum EJogWarning
        {
            None = 0,
            WristSingularity = 2,
            ShoulderSingularity = 1,
            PTPPathMove = 3
        }

        public enum ELangID
        {
            French = 3,
            German = 2,
            Japanese = 1,
            English = 0
        }

        /// <summary>
        /// These values are not the controller's mode codes. UpdateStatus maps codes 1, 3, 5 and 7
        /// onto Auto, Program and Teach.
        /// </summary>
        public enum EOperationMode
        {
            Program = 2,
            Teach = 1,
            Auto = 0
        }

        /// <summary>
        /// The values are sparse, 1, 2 and 6, so an option array cannot be indexed by this enum.
        /// </summary>
        public enum EOptions
        {
            GUIBuilder = 6,
            VBGuide = 2,
            ECP = 1
        }

        public enum ERS232HardwareFlow
        {
            None = 0,
            RtsCts = 1
        }

        public enum ERS232Parity
        {
            None = 0,
            Odd = 2,
            Even = 1
        }

        public enum ERS232SoftwareFlow
        {
            None = 0,
            XonXoff = 1
        }

        public enum ERS232Terminator
        {
            CRLF = 2,
            LF = 1,
            CR = 0
        }

        /// <summary>
        /// SRS232Port is a value type: assigning it or reading it from a property or array element
        /// by value copies all fields, so changes to the copy do not reach the source.
        /// </summary>
        public struct SRS232Port
        {
            public bool installed;
            public int portNumber;
            public int baudRate;
            public int dataBits;
            public CController.ERS232Parity parity;
            public int stopBits;
            public float timeout;
            public CController.ERS232Terminator terminator;
            public CController.ERS232SoftwareFlow softwareFlow;
            public CController.ERS232HardwareFlow hardwareFlow;
        }

        public struct SSupportVersions
        {
            public bool RC546;
            public bool RC547;

            public SSupportVersions([MarshalAs(UnmanagedType.U1)] bool allSupported)
            {
                this.RC546 = allSupported;
                this.RC547 = allSupported;
            }

            /// <summary>
            /// Because SSupportVersions is a struct, calling this on a copy, such as a value
            /// returned by a property getter, changes only that copy.
            /// </summary>
            public void SetAllSupported([MarshalAs(UnmanagedType.U1)] bool allSupported)
            {
                this.RC546 = allSupported;
                this.RC547 = allSupported;
            }
        }

        /// <summary>
        /// type is a short and the three lengths are doubles. A default instance has null strings
        /// and zero lengths.
        /// </summary>
        public struct SRobotInfo
        {
            public string modelName;
            public string series;
            public short type;
            public double xLength;
            public double yLength;
            public double zLength;
        }

        public enum ERobotPartType
        {
            BallScrewSpline = 6,
            Gear = 5,
            Motor = 4,
            Grease = 3,
            TimingBelt = 2,
            Battery = 1,
        }


        public delegate void RobotHealthChangedEventHandler(object sender, CController.RobotHealthChangedEventArgs e);
        public delegate void RobotWarningClearEventHandler(object sender, CController.RobotWarningClearEventArgs e);

        /// <summary>
        /// Holds a joint number beside the part type, so one robot can report the same part type
        /// separately per joint.
        /// </summary>
        public class RobotHealthChangedEventArgs : EventArgs
        {
            public int RobotNumber;
            public CController.ERobotPartType PartType;
            public int JointNumber;
            public CController.EHealthStatus HealthStatus;


            public RobotHealthChangedEventArgs(int robotNumber, CController.ERobotPartType partType, int jointNumber, CController.EHealthStatus healthStatus)
            {
                RobotNumber = robotNumber;
                PartType = partType;
                JointNumber = jointNumber;
                HealthStatus = healthStatus;
            }
        }
        

        public class RobotWarningClearEventArgs : EventArgs
        {
            public int RobotNumber;
            public CController.ERobotPartType PartType;
            public int JointNumber;
            public CController.EHealthWarningState WarningState;


            /// <summary>
            /// Copies its four arguments unchanged. No range check is made on robotNumber or
            /// jointNumber.
            /// </summary>
            public RobotWarningClearEventArgs(int robotNumber, CController.ERobotPartType partType, int jointNumber, CController.EHealthWarningState warningState)
            {
                RobotNumber = robotNumber;
                PartType = partType;
                JointNumber = jointNumber;
                WarningState = warningState;
            }
        }


        public struct SSpelTime
        {
            public uint lowDateTime;
            public uint highDateTime;
        }

        public struct SSpelFileInfo
        {
            public uint attribute;
            public uint fileSize;
            public ushort checkSum;
            public string ext;
            public DateTime creation;
            public DateTime lastAccess;
            public DateTime lastWrite;
            public bool exists;
        }

        
        /// <summary>
        /// Values run from 0 to 10, plus 12; 11 has no member. Quit is 0, so a default STaskData or
        /// a newly built SGUITaskData reads as Quit.
        /// </summary>
        public enum ETaskStatus
        {
            Error = 9,
            Walk = 8,
            Step = 7,
            Pause = 6,
            HaltReserve = 12,
            Waiting = 10,
            Halt = 5,
            Breakpoint = 4,
            Finished = 3,
            Aborted = 2,
            Run = 1,
            Quit = 0
        }

        /// <summary>
        /// NoPause (32) and NoEmgAbort (64) are single bits, but the enum has no [Flags] attribute.
        /// Their combination, 96, therefore prints as the number 96 rather than as both names.
        /// </summary>
        public enum ETaskType
        {
            Normal = 0,
            NoEmgAbort = 64,
            NoPause = 32
        }

        public class SGUITaskData
        {
            public CController.ETaskStatus Status;
            public int GUITaskID;
            public int SpelTaskID;
            public int ErrorCode;
            public bool Started;

            /// <summary>
            /// Only GUITaskID comes from the caller. The other fields are reset to Quit, 0 and
            /// false, matching what a default struct would hold.
            /// </summary>
            public SGUITaskData(int guiTaskID)
            {
                GUITaskID = guiTaskID;
                Status = ETaskStatus.Quit;
                SpelTaskID = 0;
                ErrorCode = 0;
                Started = false;
            }
        }


        /// <summary>
        /// STaskData is a struct, so entries held in an array must be changed in place through the
        /// array element. Changing a copy taken into a local variable leaves the array untouched.
        /// </summary>
        public struct STaskData
        {
            public bool Changed;
            public bool HaltedFromGUI;
            public bool RunStatusChanged;
            public string Name;
            public CController.ETaskStatus Status;
            public int LineNumber;
            public DateTime StartTime;
            public int FuncID;
            public bool HaltReserveRcvd;
            public CController.ETaskType Type;
            public int GUITaskID;
            public bool Started;
            public int ErrorCode;
        }

        public struct STCPIPPort
        {
            public int portNumber;
            public string hostName;
            public int tcpipPort;
            public ETCPIPTerminator terminator;
            public ETCPIPSoftwareFlow softwareFlow;
            public float timeout;
        }

        /// <summary>
        /// None is the only member, so any value other than 0 cast to this type is unnamed.
        /// </summary>
        public enum ETCPIPSoftwareFlow
        {
            None = 0
        }

        public enum ETCPIPTerminator
        {
            CRLF = 2,
            LF = 1,
            CR = 0
        }

        public struct SControllerHealthInfo
        {
            public CController.EControllerPartType PartType;
            public bool Enabled;
            public CController.EHealthStatus Status;
            public CController.EHealthWarningState WarningState;
            public DateTime InstallationDate;
            public float ConsumptionRate;
            public float MonthsRemaining;
        }

        public struct SEnetIPInfo
        {
            public string IPAddress;
            public string IPMask;
            public string IPGateway;
            public string DNS1;
            public string DNS2;
            public string MACAddress;
            public int Timeout;
            public string HostName;
            public string DomainName;
            public bool ArpEnabled;
            public bool DHCPEnabled;
        }

        /// <summary>
        /// The struct holds references to SIOInfo objects and arrays. Copying it shares those
        /// objects, so a change made through one copy is seen through the other. A default instance
        /// has all six members null.
        /// </summary>
        public struct SIOConfiguration
        {
            public CController.SIOInfo standardInputs;
            public CController.SIOInfo standardOutputs;
            public CController.SIOInfo[] extendedInputs;
            public CController.SIOInfo[] extendedOutputs;
            public CController.SIOInfo fbusInputs;
            public CController.SIOInfo fbusOutputs;
        }
        
        public class SIOInfo
        {
            public bool installed;
            public int firstBit;
            public int lastBit;
            public int numOfBits;
            public int type;


            /// <summary>
            /// Sets every field to the value it would already default to, so a new SIOInfo always
            /// reports not installed with zero bits.
            /// </summary>
            public SIOInfo()
            {
                type = 0;
                numOfBits = 0;
                lastBit = 0;
                firstBit = 0;
                installed = false;
            }
        }

        public struct SOption
        {
            public CController.EOptions OptionID;
            public string Name;
            public bool Enabled;
            public bool Available;
        }

        public struct SProfinetInfo
        {
            public string IPAddress;
            public string IPMask;
            public string IPGateway;
            public string DNS1;
            public string DNS2;
            public string MACAddress;
            public int Timeout;
            public string HostName;
            public string DomainName;
            public string StationName;
            public string StationType;
            public int FbusInByteCount;
            public int FbusOutByteCount;
            public bool DHCPEnabled;
            public int DAPMode;
        }

        public struct SRemoteSignal
        {
            public string Name;
            public int Bit;
            public int ConfigIndex;
            public bool Enabled;
            public bool Allowed;
            public bool Hidden;
            public bool IsWord;
        }

        public struct SRobotHealthInfo
        {
            public CController.ERobotPartType PartType;
            public int JointNumber;
            public bool Enabled;
            public CController.EHealthStatus Status;
            public CController.EHealthWarningState WarningState;
            public DateTime InstallationDate;
            public float ConsumptionRate;
            public float MonthsRemaining;
        }

        /// <summary>
        /// Groups one SRobotHealthInfo per ERobotPartType, but it is a struct of structs, so
        /// reading one member gives a copy.
        /// </summary>
        public struct SRobotJointHealthInfo
        {
            public CController.SRobotHealthInfo Battery;
            public CController.SRobotHealthInfo Belt;
            public CController.SRobotHealthInfo Grease;
            public CController.SRobotHealthInfo Motor;
            public CController.SRobotHealthInfo Gear;
            public CController.SRobotHealthInfo Ballspline;
        }

        public struct SCallStackInfo
        {
            public int funcID;
            public int lineNumber;
        }

        /// <summary>
        /// VarRefFlags and Flags are single bytes, and the three UBound fields hold sizes for up to
        /// three dimensions as counted by NumOfDims.
        /// </summary>
        public struct SVarInfo
        {
            public string VarName;
            public byte VarRefFlags;
            public ushort VarType;
            public ushort VarScope;
            public int VarID;
            public int NumOfDims;
            public int UBound1;
            public int UBound2;
            public int UBound3;
            public int TaskID;
            public int StackID;
            public string ProgName;
            public byte Flags;
        }

        /// <summary>
        /// There is no constructor. Index and Flags start at 0 and the strings start at null.
        /// </summary>
        public class GUIBEventArgs : EventArgs
        {
            public CController.EGUIBEvent EventID;
            public int TaskID;
            public string FormName;
            public string ControlName;
            public string PropName;
            public string Data;
            public string Title;
            public string Prompt;
            public int Index;
            public int Flags;
        }

        /// <summary>
        /// A Mutex has thread affinity: ReleaseMutex must run on the thread that called WaitOne,
        /// which each method below guarantees by pairing the two within one try/finally.
        /// </summary>
        public class CGUIBEventQue
        {
            /// <summary>
            /// A non-generic Queue stores objects, so each entry must be cast back to GUIBEventArgs
            /// when it is taken out.
            /// </summary>
            private Queue m_que;
            private Mutex m_queMutex;


            public CGUIBEventQue()
            {
                this.m_que = new Queue();
                this.m_queMutex = new Mutex();
            }


            /// <summary>
            /// Reads the count without taking the mutex, so the value is only a snapshot. Another
            /// thread may add or remove an entry right after it is read.
            /// </summary>
            public int Count
            {
                get
                {
                    return this.m_que.Count;
                }
            }


            public void AddEventToQue(CController.GUIBEventArgs guibEvent)
            {
                try
                {
                    this.m_queMutex.WaitOne();
                    this.m_que.Enqueue(guibEvent);
                }
                finally
                {
                    this.m_queMutex.ReleaseMutex();
                }
            }

            /// <summary>
            /// Returns null through the ref argument when the queue is empty. A caller can
            /// therefore drain the queue by looping until it receives null instead of checking
            /// Count first.
            /// </summary>
            public void GetNextEvent(ref CController.GUIBEventArgs guibEvent)
            {
                try
                {
                    this.m_queMutex.WaitOne();
                    if (this.m_que.Count == 0)
                    {
                        guibEvent = null;
                    }
                    else
                    {
                        guibEvent = (CController.GUIBEventArgs)this.m_que.Dequeue();
                    }
                }
                finally
                {
                    this.m_queMutex.ReleaseMutex();
                }
            }
        }

        /// <summary>
        /// The constructor creates a fresh AutoResetEvent in the unsignaled state for every
        /// instance. A Set releases one waiter and then resets itself automatically, so each signal
        /// is consumed once.
        /// </summary>
        public class SSpelReplyData
        {
            public string CmdID;
            public string Reply;
            public int ErrCode;
            public int ErrAxis;
            public bool Ready;
            public AutoResetEvent CmdDoneEvent;


            public SSpelReplyData()
            {
                Ready = false;
                ErrCode = 0;
                ErrAxis = 0;
                Reply = "";
                CmdID = "";
                CmdDoneEvent = new AutoResetEvent(false);
            }
        }

        /// <summary>
        /// Works the same way as CGUIBEventQue, but each entry bundles a command with its timeout,
        /// its print-event flag and a reply record.
        /// </summary>
        public class CSpelCmdQue
        {
            public struct SSpelQueCommand
            {
                public string Command;
                public int Timeout;
                public bool AllowPrintEvents;
                public CController.SSpelReplyData ReplyData;
            }

            private Mutex m_queMutex;
            private Queue m_que;

            public CSpelCmdQue()
            {
                this.m_que = new Queue();
                this.m_queMutex = new Mutex();
            }


            public int Count
            {
                get
                {
                    return this.m_que.Count;
                }
            }

            /// <summary>
            /// The SSpelQueCommand is built outside the lock and boxed into the Queue. ReplyData is
            /// a reference, so the caller keeps the same SSpelReplyData object that the dequeuing
            /// side later receives and fills in.
            /// </summary>
            public void AddCmdToQue(string command, CController.SSpelReplyData replyData, int timeout, bool allowPrintEvents)
            {
                SSpelQueCommand cmd = new SSpelQueCommand();
                cmd.Command = command;
                cmd.ReplyData = replyData;
                cmd.Timeout = timeout;
                cmd.AllowPrintEvents = allowPrintEvents;
                try
                {
                    this.m_queMutex.WaitOne();
                    this.m_que.Enqueue(cmd);
                }
                finally
                {
                    this.m_queMutex.ReleaseMutex();
                }
            }

            /// <summary>
            /// Hands back the oldest command; the arguments are left as they are when the queue is
            /// empty.
            /// </summary>
            public void GetNextCmd(ref string command, ref CController.SSpelReplyData replyData, ref int timeout, ref bool allowPrintEvents)
            {
                try
                {
                    this.m_queMutex.WaitOne();
                    if (this.m_que.Count > 0)
                    {
                        // Unboxing gives a copy of the struct, but ReplyData inside it still
                        // points to the caller's object.
                        SSpelQueCommand cmd = (SSpelQueCommand)this.m_que.Dequeue();
                        command = cmd.Command;
                        replyData = cmd.ReplyData;
                        timeout = cmd.Timeout;
                        allowPrintEvents = cmd.AllowPrintEvents;
                    }
                }
                finally
                {
                    this.m_queMutex.ReleaseMutex();
                }
            }
        }


        /// <summary>
        /// Does no handling itself. It tags the event as SpelComEvent and posts the ID and
        /// parameters to AppMain.CmdQue, so the work happens wherever that queue is processed.
        /// </summary>
        private void SpelcomEvent(int eventID, string @params)
        {
            this.AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.SpelComEvent, eventID, @params);
        }

        /// <summary>
        /// Reads the controller state while holding the SpelIF mutex, then applies the decoded
        /// values after releasing it. The Robot object and the mode fields change only when
        /// SpelGetControllerState returns 0, and the return value is that call's code.
        /// </summary>
        private int UpdateStatus()
        {
            int result = 0;
            object stateData = null;
            byte[] buffer;
            ushort statusFlags = 0;
            ushort mode = 0;
            ushort motorState = 0;
            ushort powerState = 0;
            MemoryStream stream;
            BinaryReader reader;
            this.WaitSpelIFMutex();
            try
            {
                // The state arrives as an object and is cast to byte[]. Its fields are then read
                // in order by a BinaryReader, which reads little-endian.
                result = this.SpelIF.SpelGetControllerState(out stateData);
                if (result == 0)
                {
                    buffer = (byte[])stateData;
                    stream = new MemoryStream(buffer, 0, buffer.GetLength(0));
                    reader = new BinaryReader(stream);
                    // Record layout by byte offset: 0 is an unused uint, 4 is unused, 6 is
                    // statusFlags, 8 is mode, 10 is unused, 12 is motorState, 14 is powerState,
                    // and 16 and 18 are unused. Error and warning codes sit at 20 and 22, and the
                    // joint bytes at 24 and 25, so the buffer needs at least 26 bytes. A shorter
                    // buffer makes a read throw EndOfStreamException, which the catch below logs.
                    reader.ReadUInt32();
                    reader.ReadUInt16();
                    statusFlags = reader.ReadUInt16();
                    mode = reader.ReadUInt16();
                    reader.ReadUInt16();
                    motorState = reader.ReadUInt16();
                    powerState = reader.ReadUInt16();
                    reader.ReadUInt16();
                    reader.ReadUInt16();
                    this.m_errorCode = reader.ReadUInt16();
                    this.m_warningCode = reader.ReadUInt16();
                    // The error flag is derived from the code just read: m_errorCode 0 gives
                    // false, and any other code gives true.
                    this.m_errorOn = this.m_errorCode != 0;
                    this.m_errorJoint = reader.ReadByte();
                    this.m_warningJoint = reader.ReadByte();
                }
            }
            catch (Exception exception)
            {
                this.AppMain.Debugger.LogMsg("SpelGetControllerState: " + exception.ToString());
            }
            finally
            {
                // The release is in finally, so the mutex is freed even when decoding throws. The
                // block after it only uses locals, so it needs no lock.
                this.ReleaseSpelIFMutex();
            }
            if (result == 0)
            {
                this.AppMain.Robot.MotorsOn = motorState != 0;
                this.AppMain.Robot.PowerHigh = powerState != 0;
                // Each flag tests one bit. For example, statusFlags 0x13 (1 + 2 + 0x10) sets
                // E-stop, safeguard and warning on, while 0x02 sets only the safeguard.
                this.m_estopOn = (statusFlags & 1) == 1;
                this.m_safeGuardOn = (statusFlags & 2) == 2;
                this.m_warningOn = (statusFlags & 0x10) == 0x10;
                // Mode codes 5 and 7 both mean Teach. Any other code (0, 2, 4, 6 or above 7)
                // leaves m_operationMode at its previous value.
                switch (mode)
                {
                    case 1:
                        this.m_operationMode = EOperationMode.Auto;
                        break;
                    case 3:
                        this.m_operationMode = EOperationMode.Program;
                        break;
                    case 5:
                    case 7:
                        this.m_operationMode = EOperationMode.Teach;
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Blocks with no timeout and always returns 0. A .NET Mutex is re-entrant on its owning
        /// thread, so a nested wait must be matched by an equal number of ReleaseSpelIFMutex calls
        /// on that same thread.
        /// </summary>
        private int WaitSpelIFMutex()
        {
            this.m_spelIFMutex.WaitOne();
            return 0;
        }

        /// <summary>
        /// Uses m_spelIFAsyncMutex, a separate lock from m_spelIFMutex, so holding one does not
        /// exclude a thread that holds the other.
        /// </summary>
        private int WaitSpelIFAsyncMutex()
        {
            this.m_spelIFAsyncMutex.WaitOne();
            return 0;
        }

        /// <summary>
        /// Builds the flag array before taking the mutex. For example, Options with Enabled set to
        /// true, false, true gives length 3 and the array [1, 0, 1]. A null Options throws on
        /// .Length before any lock is taken.
        /// </summary>
        private int WriteSoftwareOptions()
        {
            int result = 0;
            int length = this.Options.Length;
            int[] optionBits = new int[length];
            for (int index = 0; index < length; index++)
            {
                optionBits[index] = this.Options[index].Enabled ? 1 : 0;
            }
            this.WaitSpelIFMutex();
            try
            {
                // The array is sent in the same order as Options, so index i in the array
                // describes Options[i].
                result = this.SpelIF.SpelSetSWOptions(length, optionBits);
            }
            catch (Exception exception)
            {
                this.AppMain.Debugger.LogMsg("SpelSetSWOptions: " + exception.ToString());
            }
            finally
            {
                this.ReleaseSpelIFMutex();
            }
            return result;
        }
    }
}
