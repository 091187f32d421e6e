/*
 * Exposes a virtual robot controller through one WBPWrapperClass instance, which the constructor
 * creates; nothing else here assigns it. Calls go outward: each SMng method checks that the
 * wrapper exists, forwards its arguments to the matching WBP method and returns that call's
 * integer code, or 1861 when the wrapper is null. Query methods that get an untyped object back
 * cast it to one of the nested data types and write it to the caller's ref parameter only if it is
 * non-null. Events come back inward: the constructor subscribes private forwarders to fourteen
 * wrapper events, and each forwarder re-raises its arguments unchanged through a public SMng
 * event. The handler lists for those events are updated without locks, using compare-and-swap
 * loops.
 */
using System;
using System.Threading;
namespace SimulatorLib
{
	public class SimulatorMngClass : IDisposable
	{
		/// <summary>
		/// Manipulator record that SMngGetManipulator fills by casting the wrapper's object and
		/// that SMngSetManipulator passes to the wrapper as a whole. MnpSirialNo and MnpName also
		/// have their own update methods, which pass a single string instead of the full record.
		/// </summary>
		public class MNPINFO
		{
			public string MnpModelName;
			public string MnpName;
			public string MnpSirialNo;
			public int MnpType;
			public bool STExist;
			public int MountType;
		}
		/// <summary>
		/// Nine joint values sent in one call by SMngSetJointValue; every field is passed, however
		/// many of them the target manipulator uses.
		/// </summary>
		public class JOINT
		{
			public float Joint1;
			public float Joint2;
			public float Joint3;
			public float Joint4;
			public float Joint5;
			public float Joint6;
			public float Joint7;
			public float Joint8;
			public float Joint9;
		}
		/// <summary>
		/// Controller snapshot returned by SMngGetControllerState. The status codes are handed over
		/// raw, and nothing in this class reads or checks any field.
		/// </summary>
		public class CTRLSTATUS
		{
			public uint ValidMember;
			public ushort Phase;
			public ushort Signals;
			public ushort OprMode;
			public ushort TpStatus;
			public ushort MotorStatus;
			public ushort PowerStatus;
			public ushort Mcaled;
			public ushort HomePos;
			public ushort Remote;
			public ushort LastErrCode;
			public ushort LastWarning;
			public int LastErrJoint;
			public int LastWarnJoint;
			public int LastErrRobot;
			public int LastWarnRobot;
		}
		/// <summary>
		/// Pallet description returned singly by SMngGetPalletInfo and as an array by
		/// SMngGetAllPalletInfo. The four corners are POSEINFO structs, so assigning a corner
		/// copies all of its fields rather than sharing a reference.
		/// </summary>
		public class PALLETINFO
		{
			public bool Defined;
			public byte Kind;
			public byte OutSide;
			public byte Visible;
			public int DevideX;
			public int DevideY;
			/// <summary>
			/// One of four corner poses; together with DevideX and DevideY these form the data that
			/// SMngGetPalletSetting can index into with StartX and StartY.
			/// </summary>
			public SimulatorMngClass.POSEINFO LeftDown;
			public SimulatorMngClass.POSEINFO RightDown;
			public SimulatorMngClass.POSEINFO LeftUp;
			public SimulatorMngClass.POSEINFO RightUp;
		}
		/// <summary>
		/// Element type of the array from SMngGetAllToolSetting. SMngGetToolSetting returns the
		/// same kind of data as a Defined flag plus a flat float array instead.
		/// </summary>
		public class TOOLINFODATA
		{
			public bool Defined;
			public float DataX;
			public float DataY;
			public float DataZ;
			public float DataU;
			public float DataV;
			public float DataW;
		}
		/// <summary>
		/// Element type of the array from SMngGetAllLocalSetting. It has the same shape as
		/// TOOLINFODATA and PLANEINFO but is a separate type, so the casts in the GetAll methods
		/// can't be swapped.
		/// </summary>
		public class LOCALINFO
		{
			public bool Defined;
			public float DataX;
			public float DataY;
			public float DataZ;
			public float DataU;
			public float DataV;
			public float DataW;
		}
		/// <summary>
		/// Element type of the array from SMngGetAllBoxSetting. The per-box getter and
		/// SMngBoxChangedEvent carry the same limits as two separate float arrays, one for the
		/// minimum limits and one for the maximum limits.
		/// </summary>
		public class BOXINFO
		{
			public bool Defined;
			public float MinLimX;
			public float MinLimY;
			public float MinLimZ;
			public float MaxLimX;
			public float MaxLimY;
			public float MaxLimZ;
		}
		/// <summary>
		/// Element type of the array from SMngGetAllPlaneSetting. The per-plane getter and
		/// SMngPlaneChangedEvent carry the same values as one float array.
		/// </summary>
		public class PLANEINFO
		{
			public bool Defined;
			public float DataX;
			public float DataY;
			public float DataZ;
			public float DataU;
			public float DataV;
			public float DataW;
		}
		/// <summary>
		/// Value type listed by SMngEnumRobotTypes. Because it is a struct, changing an element of
		/// the returned array changes only that array slot.
		/// </summary>
		public struct MNPTYPE
		{
			public string Series;
			public string MnpModelName;
			public short MnpType;
			public double XLength;
			public double YLength;
			public double ZLength;
		}
		/// <summary>
		/// Value type used for pallet corners and for the pose arrays from SMngGetPalletSetting. It
		/// is a struct, so copies are independent of the array they were taken from.
		/// </summary>
		public struct POSEINFO
		{
			public float DataX;
			public float DataY;
			public float DataZ;
			public float DataU;
			public float DataV;
			public float DataW;
			public float DataR;
			public float DataS;
			public float DataT;
			public byte Flag1;
			public byte Flag2;
			public byte Flag3;
			public byte Flag4;
			public byte Flag5;
			public byte Flag6;
			public byte Flag7;
			public byte Flag8;
			public float Angle1;
			public float Angle2;
			public uint Undefined;
			public short Coord;
			public short Info;
		}
		/// <summary>
		/// Signatures of the fourteen public events. Each one matches, parameter for parameter, the
		/// private forwarder near the end of the class that raises it, so arguments pass straight
		/// through.
		/// </summary>
		public delegate void SMngBoxChangedEventHandler(int MnpNo, int BoxNo, bool Defined, float[] MinLimPrms, float[] MaxLimPrms);
		public delegate void SMngBoxStatChangedEventHandler(int BoxNo, bool BoxState);
		public delegate void SMngCtrlStatusOpeModeEventHandler(int OpeMode);
		public delegate void SMngCtrlStatusPhaseEventHandler(int PhaseValue);
		public delegate void SMngCurrentLocalChangedEventHandler(int MnpNo, int LocalNo);
		public delegate void SMngCurrentToolChangedEventHandler(int MnpNo, int ToolNo);
		public delegate void SMngEndAsyncCmdEventHandler();
		public delegate void SMngLocalChangedEventHandler(int MnpNo, int LocalNo, bool Defined, float[] BasePrms);
		public delegate void SMngPalletChangedEventHandler(int Kind, int MnpNo, int PalletNo);
		public delegate void SMngPlaneChangedEventHandler(int MnpNo, int PlaneNo, bool Defined, float[] PlanePrms);
		public delegate void SMngPlaneStatChangedEventHandler(int PlaneNo, bool PlaneState);
		public delegate void SMngStartAsyncCmdEventHandler();
		public delegate void SMngStartTaskEventHandler();
		public delegate void SMngToolChangedEventHandler(int MnpNo, int ToolNo, bool Defined, float[] ToolPrms);
		/// <summary>
		/// Backing lists for the custom event accessors. Null means there are no subscribers, and
		/// every raise_ method checks for null before invoking.
		/// </summary>
		private SimulatorMngClass.SMngCtrlStatusPhaseEventHandler m_PhaseHandler;
		private SimulatorMngClass.SMngCtrlStatusOpeModeEventHandler m_OpeModeHandler;
		private SimulatorMngClass.SMngLocalChangedEventHandler m_LocalChangedHandler;
		private SimulatorMngClass.SMngToolChangedEventHandler m_ToolChangedHandler;
		private SimulatorMngClass.SMngBoxChangedEventHandler m_BoxChangedHandler;
		private SimulatorMngClass.SMngPlaneChangedEventHandler m_PlaneChangedHandler;
		private SimulatorMngClass.SMngCurrentLocalChangedEventHandler m_CurrentLocalChangedHandler;
		private SimulatorMngClass.SMngCurrentToolChangedEventHandler m_CurrentToolChangedHandler;
		private SimulatorMngClass.SMngBoxStatChangedEventHandler m_BoxStatChangedHandler;
		private SimulatorMngClass.SMngPlaneStatChangedEventHandler m_PlaneStatChangedHandler;
		private SimulatorMngClass.SMngPalletChangedEventHandler m_PalletChangedHandler;
		private SimulatorMngClass.SMngStartTaskEventHandler m_StartTaskHandler;
		private SimulatorMngClass.SMngStartAsyncCmdEventHandler m_StartAsyncCmdHandler;
		private SimulatorMngClass.SMngEndAsyncCmdEventHandler m_EndAsyncCmdHandler;
		/// <summary>
		/// Assigned only in the constructor. Every SMng method tests it for null before use and
		/// falls back to 1861, or to an empty string in SMngGetMnpTypeStr.
		/// </summary>
		private WBPWrapperClass m_pWBPWrapper;
		/// <summary>
		/// Add and remove both run a compare-and-swap loop: read the current list, build a new
		/// list, and store it only if the field still holds the list that was read; otherwise retry
		/// with the value CompareExchange returned. Concurrent subscribers therefore never
		/// overwrite each other's handlers, and no lock is held.
		/// </summary>
		public event SimulatorMngClass.SMngCtrlStatusPhaseEventHandler SMngPhaseEvent
		{
			add
			{
				SimulatorMngClass.SMngCtrlStatusPhaseEventHandler sMngCtrlStatusPhaseEventHandler = this.m_PhaseHandler;
				SimulatorMngClass.SMngCtrlStatusPhaseEventHandler sMngCtrlStatusPhaseEventHandler2;
				do
				{
					sMngCtrlStatusPhaseEventHandler2 = sMngCtrlStatusPhaseEventHandler;
					// Example: thread one reads list [A] and builds [A,H]. Meanwhile thread two
					// stores [A,B]. CompareExchange sees [A,B] in the field, which is not [A], so
					// it stores nothing and returns [A,B]. The loop repeats and builds [A,B,H].
					sMngCtrlStatusPhaseEventHandler = Interlocked.CompareExchange<SimulatorMngClass.SMngCtrlStatusPhaseEventHandler>(ref this.m_PhaseHandler, (SimulatorMngClass.SMngCtrlStatusPhaseEventHandler)Delegate.Combine(sMngCtrlStatusPhaseEventHandler2, value), sMngCtrlStatusPhaseEventHandler);
				}
				while (sMngCtrlStatusPhaseEventHandler != sMngCtrlStatusPhaseEventHandler2);
			}
			remove
			{
				SimulatorMngClass.SMngCtrlStatusPhaseEventHandler sMngCtrlStatusPhaseEventHandler = this.m_PhaseHandler;
				SimulatorMngClass.SMngCtrlStatusPhaseEventHandler sMngCtrlStatusPhaseEventHandler2;
				do
				{
					sMngCtrlStatusPhaseEventHandler2 = sMngCtrlStatusPhaseEventHandler;
					// Delegate.Remove drops the last matching occurrence of value. Removing a
					// handler that is not subscribed leaves the list as it was, and removing the
					// only handler stores null.
					sMngCtrlStatusPhaseEventHandler = Interlocked.CompareExchange<SimulatorMngClass.SMngCtrlStatusPhaseEventHandler>(ref this.m_PhaseHandler, (SimulatorMngClass.SMngCtrlStatusPhaseEventHandler)Delegate.Remove(sMngCtrlStatusPhaseEventHandler2, value), sMngCtrlStatusPhaseEventHandler);
				}
				while (sMngCtrlStatusPhaseEventHandler != sMngCtrlStatusPhaseEventHandler2);
			}
		}
		/// <summary>
		/// Copies the field to a local first, so a remove on another thread between the null test
		/// and the call cannot cause a null invocation. Handlers run synchronously in subscription
		/// order, and an exception from one of them skips the rest and reaches the caller.
		/// </summary>
		protected void raise_SMngPhaseEvent(int value0)
		{
			SimulatorMngClass.SMngCtrlStatusPhaseEventHandler sMngCtrlStatusPhaseEventHandler = null;
			sMngCtrlStatusPhaseEventHandler = this.m_PhaseHandler;
			if (sMngCtrlStatusPhaseEventHandler != null)
			{
				sMngCtrlStatusPhaseEventHandler(value0);
			}
		}
		/// <summary>
		/// Same lock-free add/remove loop as SMngPhaseEvent, applied to m_OpeModeHandler.
		/// </summary>
		public event SimulatorMngClass.SMngCtrlStatusOpeModeEventHandler SMngCtrlStatusOpeModeEvent
		{
			add
			{
				SimulatorMngClass.SMngCtrlStatusOpeModeEventHandler sMngCtrlStatusOpeModeEventHandler = this.m_OpeModeHandler;
				SimulatorMngClass.SMngCtrlStatusOpeModeEventHandler sMngCtrlStatusOpeModeEventHandler2;
				do
				{
					sMngCtrlStatusOpeModeEventHandler2 = sMngCtrlStatusOpeModeEventHandler;
					sMngCtrlStatusOpeModeEventHandler = Interlocked.CompareExchange<SimulatorMngClass.SMngCtrlStatusOpeModeEventHandler>(ref this.m_OpeModeHandler, (SimulatorMngClass.SMngCtrlStatusOpeModeEventHandler)Delegate.Combine(sMngCtrlStatusOpeModeEventHandler2, value), sMngCtrlStatusOpeModeEventHandler);
				}
				while (sMngCtrlStatusOpeModeEventHandler != sMngCtrlStatusOpeModeEventHandler2);
			}
			remove
			{
				SimulatorMngClass.SMngCtrlStatusOpeModeEventHandler sMngCtrlStatusOpeModeEventHandler = this.m_OpeModeHandler;
				SimulatorMngClass.SMngCtrlStatusOpeModeEventHandler sMngCtrlStatusOpeModeEventHandler2;
				do
				{
					sMngCtrlStatusOpeModeEventHandler2 = sMngCtrlStatusOpeModeEventHandler;
					sMngCtrlStatusOpeModeEventHandler = Interlocked.CompareExchange<SimulatorMngClass.SMngCtrlStatusOpeModeEventHandler>(ref this.m_OpeModeHandler, (SimulatorMngClass.SMngCtrlStatusOpeModeEventHandler)Delegate.Remove(sMngCtrlStatusOpeModeEventHandler2, value), sMngCtrlStatusOpeModeEventHandler);
				}
				while (sMngCtrlStatusOpeModeEventHandler != sMngCtrlStatusOpeModeEventHandler2);
			}
		}
		/// <summary>
		/// Raised by WBPOpeModeEvent with the mode value as received from the wrapper; nothing here
		/// validates or maps it.
		/// </summary>
		protected void raise_SMngCtrlStatusOpeModeEvent(int value0)
		{
			SimulatorMngClass.SMngCtrlStatusOpeModeEventHandler sMngCtrlStatusOpeModeEventHandler = null;
			sMngCtrlStatusOpeModeEventHandler = this.m_OpeModeHandler;
			if (sMngCtrlStatusOpeModeEventHandler != null)
			{
				sMngCtrlStatusOpeModeEventHandler(value0);
			}
		}
		/// <summary>
		/// Same compare-and-swap subscription loop, over m_LocalChangedHandler.
		/// </summary>
		public event SimulatorMngClass.SMngLocalChangedEventHandler SMngLocalChangedEvent
		{
			add
			{
				SimulatorMngClass.SMngLocalChangedEventHandler sMngLocalChangedEventHandler = this.m_LocalChangedHandler;
				SimulatorMngClass.SMngLocalChangedEventHandler sMngLocalChangedEventHandler2;
				do
				{
					sMngLocalChangedEventHandler2 = sMngLocalChangedEventHandler;
					sMngLocalChangedEventHandler = Interlocked.CompareExchange<SimulatorMngClass.SMngLocalChangedEventHandler>(ref this.m_LocalChangedHandler, (SimulatorMngClass.SMngLocalChangedEventHandler)Delegate.Combine(sMngLocalChangedEventHandler2, value), sMngLocalChangedEventHandler);
				}
				while (sMngLocalChangedEventHandler != sMngLocalChangedEventHandler2);
			}
			remove
			{
				SimulatorMngClass.SMngLocalChangedEventHandler sMngLocalChangedEventHandler = this.m_LocalChangedHandler;
				SimulatorMngClass.SMngLocalChangedEventHandler sMngLocalChangedEventHandler2;
				do
				{
					sMngLocalChangedEventHandler2 = sMngLocalChangedEventHandler;
					sMngLocalChangedEventHandler = Interlocked.CompareExchange<SimulatorMngClass.SMngLocalChangedEventHandler>(ref this.m_LocalChangedHandler, (SimulatorMngClass.SMngLocalChangedEventHandler)Delegate.Remove(sMngLocalChangedEventHandler2, value), sMngLocalChangedEventHandler);
				}
				while (sMngLocalChangedEventHandler != sMngLocalChangedEventHandler2);
			}
		}
		/// <summary>
		/// Arguments follow the delegate order: manipulator, local number, defined flag, parameter
		/// array. Every subscriber gets the same array reference, so a change one handler makes to
		/// it is visible to the handlers after it.
		/// </summary>
		protected void raise_SMngLocalChangedEvent(int value0, int value1, bool value2, float[] value3)
		{
			SimulatorMngClass.SMngLocalChangedEventHandler sMngLocalChangedEventHandler = null;
			sMngLocalChangedEventHandler = this.m_LocalChangedHandler;
			if (sMngLocalChangedEventHandler != null)
			{
				sMngLocalChangedEventHandler(value0, value1, value2, value3);
			}
		}
		/// <summary>
		/// Same compare-and-swap subscription loop, over m_ToolChangedHandler.
		/// </summary>
		public event SimulatorMngClass.SMngToolChangedEventHandler SMngToolChangedEvent
		{
			add
			{
				SimulatorMngClass.SMngToolChangedEventHandler sMngToolChangedEventHandler = this.m_ToolChangedHandler;
				SimulatorMngClass.SMngToolChangedEventHandler sMngToolChangedEventHandler2;
				do
				{
					sMngToolChangedEventHandler2 = sMngToolChangedEventHandler;
					sMngToolChangedEventHandler = Interlocked.CompareExchange<SimulatorMngClass.SMngToolChangedEventHandler>(ref this.m_ToolChangedHandler, (SimulatorMngClass.SMngToolChangedEventHandler)Delegate.Combine(sMngToolChangedEventHandler2, value), sMngToolChangedEventHandler);
				}
				while (sMngToolChangedEventHandler != sMngToolChangedEventHandler2);
			}
			remove
			{
				SimulatorMngClass.SMngToolChangedEventHandler sMngToolChangedEventHandler = this.m_ToolChangedHandler;
				SimulatorMngClass.SMngToolChangedEventHandler sMngToolChangedEventHandler2;
				do
				{
					sMngToolChangedEventHandler2 = sMngToolChangedEventHandler;
					sMngToolChangedEventHandler = Interlocked.CompareExchange<SimulatorMngClass.SMngToolChangedEventHandler>(ref this.m_ToolChangedHandler, (SimulatorMngClass.SMngToolChangedEventHandler)Delegate.Remove(sMngToolChangedEventHandler2, value), sMngToolChangedEventHandler);
				}
				while (sMngToolChangedEventHandler != sMngToolChangedEventHandler2);
			}
		}
		/// <summary>
		/// Same argument order as the local event, with a tool number in second place; the float
		/// array is shared among all subscribers in the same way.
		/// </summary>
		protected void raise_SMngToolChangedEvent(int value0, int value1, bool value2, float[] value3)
		{
			SimulatorMngClass.SMngToolChangedEventHandler sMngToolChangedEventHandler = null;
			sMngToolChangedEventHandler = this.m_ToolChangedHandler;
			if (sMngToolChangedEventHandler != null)
			{
				sMngToolChangedEventHandler(value0, value1, value2, value3);
			}
		}
		/// <summary>
		/// Same compare-and-swap subscription loop, over m_BoxChangedHandler.
		/// </summary>
		public event SimulatorMngClass.SMngBoxChangedEventHandler SMngBoxChangedEvent
		{
			add
			{
				SimulatorMngClass.SMngBoxChangedEventHandler sMngBoxChangedEventHandler = this.m_BoxChangedHandler;
				SimulatorMngClass.SMngBoxChangedEventHandler sMngBoxChangedEventHandler2;
				do
				{
					sMngBoxChangedEventHandler2 = sMngBoxChangedEventHandler;
					sMngBoxChangedEventHandler = Interlocked.CompareExchange<SimulatorMngClass.SMngBoxChangedEventHandler>(ref this.m_BoxChangedHandler, (SimulatorMngClass.SMngBoxChangedEventHandler)Delegate.Combine(sMngBoxChangedEventHandler2, value), sMngBoxChangedEventHandler);
				}
				while (sMngBoxChangedEventHandler != sMngBoxChangedEventHandler2);
			}
			remove
			{
				SimulatorMngClass.SMngBoxChangedEventHandler sMngBoxChangedEventHandler = this.m_BoxChangedHandler;
				SimulatorMngClass.SMngBoxChangedEventHandler sMngBoxChangedEventHandler2;
				do
				{
					sMngBoxChangedEventHandler2 = sMngBoxChangedEventHandler;
					sMngBoxChangedEventHandler = Interlocked.CompareExchange<SimulatorMngClass.SMngBoxChangedEventHandler>(ref this.m_BoxChangedHandler, (SimulatorMngClass.SMngBoxChangedEventHandler)Delegate.Remove(sMngBoxChangedEventHandler2, value), sMngBoxChangedEventHandler);
				}
				while (sMngBoxChangedEventHandler != sMngBoxChangedEventHandler2);
			}
		}
		/// <summary>
		/// Passes five values: manipulator, box number, defined flag, then the minimum-limit and
		/// maximum-limit arrays as two separate references.
		/// </summary>
		protected void raise_SMngBoxChangedEvent(int value0, int value1, bool value2, float[] value3, float[] value4)
		{
			SimulatorMngClass.SMngBoxChangedEventHandler sMngBoxChangedEventHandler = null;
			sMngBoxChangedEventHandler = this.m_BoxChangedHandler;
			if (sMngBoxChangedEventHandler != null)
			{
				sMngBoxChangedEventHandler(value0, value1, value2, value3, value4);
			}
		}
		/// <summary>
		/// Same compare-and-swap subscription loop, over m_PlaneChangedHandler.
		/// </summary>
		public event SimulatorMngClass.SMngPlaneChangedEventHandler SMngPlaneChangedEvent
		{
			add
			{
				SimulatorMngClass.SMngPlaneChangedEventHandler sMngPlaneChangedEventHandler = this.m_PlaneChangedHandler;
				SimulatorMngClass.SMngPlaneChangedEventHandler sMngPlaneChangedEventHandler2;
				do
				{
					sMngPlaneChangedEventHandler2 = sMngPlaneChangedEventHandler;
					sMngPlaneChangedEventHandler = Interlocked.CompareExchange<SimulatorMngClass.SMngPlaneChangedEventHandler>(ref this.m_PlaneChangedHandler, (SimulatorMngClass.SMngPlaneChangedEventHandler)Delegate.Combine(sMngPlaneChangedEventHandler2, value), sMngPlaneChangedEventHandler);
				}
				while (sMngPlaneChangedEventHandler != sMngPlaneChangedEventHandler2);
			}
			remove
			{
				SimulatorMngClass.SMngPlaneChangedEventHandler sMngPlaneChangedEventHandler = this.m_PlaneChangedHandler;
				SimulatorMngClass.SMngPlaneChangedEventHandler sMngPlaneChangedEventHandler2;
				do
				{
					sMngPlaneChangedEventHandler2 = sMngPlaneChangedEventHandler;
					sMngPlaneChangedEventHandler = Interlocked.CompareExchange<SimulatorMngClass.SMngPlaneChangedEventHandler>(ref this.m_PlaneChangedHandler, (SimulatorMngClass.SMngPlaneChangedEventHandler)Delegate.Remove(sMngPlaneChangedEventHandler2, value), sMngPlaneChangedEventHandler);
				}
				while (sMngPlaneChangedEventHandler != sMngPlaneChangedEventHandler2);
			}
		}
		/// <summary>
		/// Forwards manipulator, plane number, defined flag and one shared parameter array.
		/// </summary>
		protected void raise_SMngPlaneChangedEvent(int value0, int value1, bool value2, float[] value3)
		{
			SimulatorMngClass.SMngPlaneChangedEventHandler sMngPlaneChangedEventHandler = null;
			sMngPlaneChangedEventHandler = this.m_PlaneChangedHandler;
			if (sMngPlaneChangedEventHandler != null)
			{
				sMngPlaneChangedEventHandler(value0, value1, value2, value3);
			}
		}
		/// <summary>
		/// Same compare-and-swap subscription loop, over m_CurrentLocalChangedHandler.
		/// </summary>
		public event SimulatorMngClass.SMngCurrentLocalChangedEventHandler SMngCurrentLocalChangedEvent
		{
			add
			{
				SimulatorMngClass.SMngCurrentLocalChangedEventHandler sMngCurrentLocalChangedEventHandler = this.m_CurrentLocalChangedHandler;
				SimulatorMngClass.SMngCurrentLocalChangedEventHandler sMngCurrentLocalChangedEventHandler2;
				do
				{
					sMngCurrentLocalChangedEventHandler2 = sMngCurrentLocalChangedEventHandler;
					sMngCurrentLocalChangedEventHandler = Interlocked.CompareExchange<SimulatorMngClass.SMngCurrentLocalChangedEventHandler>(ref this.m_CurrentLocalChangedHandler, (SimulatorMngClass.SMngCurrentLocalChangedEventHandler)Delegate.Combine(sMngCurrentLocalChangedEventHandler2, value), sMngCurrentLocalChangedEventHandler);
				}
				while (sMngCurrentLocalChangedEventHandler != sMngCurrentLocalChangedEventHandler2);
			}
			remove
			{
				SimulatorMngClass.SMngCurrentLocalChangedEventHandler sMngCurrentLocalChangedEventHandler = this.m_CurrentLocalChangedHandler;
				SimulatorMngClass.SMngCurrentLocalChangedEventHandler sMngCurrentLocalChangedEventHandler2;
				do
				{
					sMngCurrentLocalChangedEventHandler2 = sMngCurrentLocalChangedEventHandler;
					sMngCurrentLocalChangedEventHandler = Interlocked.CompareExchange<SimulatorMngClass.SMngCurrentLocalChangedEventHandler>(ref this.m_CurrentLocalChangedHandler, (SimulatorMngClass.SMngCurrentLocalChangedEventHandler)Delegate.Remove(sMngCurrentLocalChangedEventHandler2, value), sMngCurrentLocalChangedEventHandler);
				}
				while (sMngCurrentLocalChangedEventHandler != sMngCurrentLocalChangedEventHandler2);
			}
		}
		/// <summary>
		/// Carries only the manipulator and the new local number, not the local's values; a
		/// subscriber that needs them calls SMngGetLocalSetting.
		/// </summary>
		protected void raise_SMngCurrentLocalChangedEvent(int value0, int value1)
		{
			SimulatorMngClass.SMngCurrentLocalChangedEventHandler sMngCurrentLocalChangedEventHandler = null;
			sMngCurrentLocalChangedEventHandler = this.m_CurrentLocalChangedHandler;
			if (sMngCurrentLocalChangedEventHandler != null)
			{
				sMngCurrentLocalChangedEventHandler(value0, value1);
			}
		}
		/// <summary>
		/// Same compare-and-swap subscription loop, over m_CurrentToolChangedHandler.
		/// </summary>
		public event SimulatorMngClass.SMngCurrentToolChangedEventHandler SMngCurrentToolChangedEvent
		{
			add
			{
				SimulatorMngClass.SMngCurrentToolChangedEventHandler sMngCurrentToolChangedEventHandler = this.m_CurrentToolChangedHandler;
				SimulatorMngClass.SMngCurrentToolChangedEventHandler sMngCurrentToolChangedEventHandler2;
				do
				{
					sMngCurrentToolChangedEventHandler2 = sMngCurrentToolChangedEventHandler;
					sMngCurrentToolChangedEventHandler = Interlocked.CompareExchange<SimulatorMngClass.SMngCurrentToolChangedEventHandler>(ref this.m_CurrentToolChangedHandler, (SimulatorMngClass.SMngCurrentToolChangedEventHandler)Delegate.Combine(sMngCurrentToolChangedEventHandler2, value), sMngCurrentToolChangedEventHandler);
				}
				while (sMngCurrentToolChangedEventHandler != sMngCurrentToolChangedEventHandler2);
			}
			remove
			{
				SimulatorMngClass.SMngCurrentToolChangedEventHandler sMngCurrentToolChangedEventHandler = this.m_CurrentToolChangedHandler;
				SimulatorMngClass.SMngCurrentToolChangedEventHandler sMngCurrentToolChangedEventHandler2;
				do
				{
					sMngCurrentToolChangedEventHandler2 = sMngCurrentToolChangedEventHandler;
					sMngCurrentToolChangedEventHandler = Interlocked.CompareExchange<SimulatorMngClass.SMngCurrentToolChangedEventHandler>(ref this.m_CurrentToolChangedHandler, (SimulatorMngClass.SMngCurrentToolChangedEventHandler)Delegate.Remove(sMngCurrentToolChangedEventHandler2, value), sMngCurrentToolChangedEventHandler);
				}
				while (sMngCurrentToolChangedEventHandler != sMngCurrentToolChangedEventHandler2);
			}
		}
		/// <summary>
		/// Carries the manipulator and the selected tool number only; SMngGetToolSetting returns
		/// that tool's values.
		/// </summary>
		protected void raise_SMngCurrentToolChangedEvent(int value0, int value1)
		{
			SimulatorMngClass.SMngCurrentToolChangedEventHandler sMngCurrentToolChangedEventHandler = null;
			sMngCurrentToolChangedEventHandler = this.m_CurrentToolChangedHandler;
			if (sMngCurrentToolChangedEventHandler != null)
			{
				sMngCurrentToolChangedEventHandler(value0, value1);
			}
		}
		/// <summary>
		/// Same compare-and-swap subscription loop, over m_BoxStatChangedHandler.
		/// </summary>
		public event SimulatorMngClass.SMngBoxStatChangedEventHandler SMngBoxStatChangedEvent
		{
			add
			{
				SimulatorMngClass.SMngBoxStatChangedEventHandler sMngBoxStatChangedEventHandler = this.m_BoxStatChangedHandler;
				SimulatorMngClass.SMngBoxStatChangedEventHandler sMngBoxStatChangedEventHandler2;
				do
				{
					sMngBoxStatChangedEventHandler2 = sMngBoxStatChangedEventHandler;
					sMngBoxStatChangedEventHandler = Interlocked.CompareExchange<SimulatorMngClass.SMngBoxStatChangedEventHandler>(ref this.m_BoxStatChangedHandler, (SimulatorMngClass.SMngBoxStatChangedEventHandler)Delegate.Combine(sMngBoxStatChangedEventHandler2, value), sMngBoxStatChangedEventHandler);
				}
				while (sMngBoxStatChangedEventHandler != sMngBoxStatChangedEventHandler2);
			}
			remove
			{
				SimulatorMngClass.SMngBoxStatChangedEventHandler sMngBoxStatChangedEventHandler = this.m_BoxStatChangedHandler;
				SimulatorMngClass.SMngBoxStatChangedEventHandler sMngBoxStatChangedEventHandler2;
				do
				{
					sMngBoxStatChangedEventHandler2 = sMngBoxStatChangedEventHandler;
					sMngBoxStatChangedEventHandler = Interlocked.CompareExchange<SimulatorMngClass.SMngBoxStatChangedEventHandler>(ref this.m_BoxStatChangedHandler, (SimulatorMngClass.SMngBoxStatChangedEventHandler)Delegate.Remove(sMngBoxStatChangedEventHandler2, value), sMngBoxStatChangedEventHandler);
				}
				while (sMngBoxStatChangedEventHandler != sMngBoxStatChangedEventHandler2);
			}
		}
		/// <summary>
		/// Unlike the box-changed event, there is no manipulator number: only the box number and
		/// its boolean state.
		/// </summary>
		protected void raise_SMngBoxStatChangedEvent(int value0, bool value1)
		{
			SimulatorMngClass.SMngBoxStatChangedEventHandler sMngBoxStatChangedEventHandler = null;
			sMngBoxStatChangedEventHandler = this.m_BoxStatChangedHandler;
			if (sMngBoxStatChangedEventHandler != null)
			{
				sMngBoxStatChangedEventHandler(value0, value1);
			}
		}
		/// <summary>
		/// Same compare-and-swap subscription loop, over m_PlaneStatChangedHandler.
		/// </summary>
		public event SimulatorMngClass.SMngPlaneStatChangedEventHandler SMngPlaneStatChangedEvent
		{
			add
			{
				SimulatorMngClass.SMngPlaneStatChangedEventHandler sMngPlaneStatChangedEventHandler = this.m_PlaneStatChangedHandler;
				SimulatorMngClass.SMngPlaneStatChangedEventHandler sMngPlaneStatChangedEventHandler2;
				do
				{
					sMngPlaneStatChangedEventHandler2 = sMngPlaneStatChangedEventHandler;
					sMngPlaneStatChangedEventHandler = Interlocked.CompareExchange<SimulatorMngClass.SMngPlaneStatChangedEventHandler>(ref this.m_PlaneStatChangedHandler, (SimulatorMngClass.SMngPlaneStatChangedEventHandler)Delegate.Combine(sMngPlaneStatChangedEventHandler2, value), sMngPlaneStatChangedEventHandler);
				}
				while (sMngPlaneStatChangedEventHandler != sMngPlaneStatChangedEventHandler2);
			}
			remove
			{
				SimulatorMngClass.SMngPlaneStatChangedEventHandler sMngPlaneStatChangedEventHandler = this.m_PlaneStatChangedHandler;
				SimulatorMngClass.SMngPlaneStatChangedEventHandler sMngPlaneStatChangedEventHandler2;
				do
				{
					sMngPlaneStatChangedEventHandler2 = sMngPlaneStatChangedEventHandler;
					sMngPlaneStatChangedEventHandler = Interlocked.CompareExchange<SimulatorMngClass.SMngPlaneStatChangedEventHandler>(ref this.m_PlaneStatChangedHandler, (SimulatorMngClass.SMngPlaneStatChangedEventHandler)Delegate.Remove(sMngPlaneStatChangedEventHandler2, value), sMngPlaneStatChangedEventHandler);
				}
				while (sMngPlaneStatChangedEventHandler != sMngPlaneStatChangedEventHandler2);
			}
		}
		/// <summary>
		/// Like the box-state event, this carries just the plane number and a boolean, with no
		/// manipulator.
		/// </summary>
		protected void raise_SMngPlaneStatChangedEvent(int value0, bool value1)
		{
			SimulatorMngClass.SMngPlaneStatChangedEventHandler sMngPlaneStatChangedEventHandler = null;
			sMngPlaneStatChangedEventHandler = this.m_PlaneStatChangedHandler;
			if (sMngPlaneStatChangedEventHandler != null)
			{
				sMngPlaneStatChangedEventHandler(value0, value1);
			}
		}
		/// <summary>
		/// Same compare-and-swap subscription loop, over m_PalletChangedHandler.
		/// </summary>
		public event SimulatorMngClass.SMngPalletChangedEventHandler SMngPalletChangedEvent
		{
			add
			{
				SimulatorMngClass.SMngPalletChangedEventHandler sMngPalletChangedEventHandler = this.m_PalletChangedHandler;
				SimulatorMngClass.SMngPalletChangedEventHandler sMngPalletChangedEventHandler2;
				do
				{
					sMngPalletChangedEventHandler2 = sMngPalletChangedEventHandler;
					sMngPalletChangedEventHandler = Interlocked.CompareExchange<SimulatorMngClass.SMngPalletChangedEventHandler>(ref this.m_PalletChangedHandler, (SimulatorMngClass.SMngPalletChangedEventHandler)Delegate.Combine(sMngPalletChangedEventHandler2, value), sMngPalletChangedEventHandler);
				}
				while (sMngPalletChangedEventHandler != sMngPalletChangedEventHandler2);
			}
			remove
			{
				SimulatorMngClass.SMngPalletChangedEventHandler sMngPalletChangedEventHandler = this.m_PalletChangedHandler;
				SimulatorMngClass.SMngPalletChangedEventHandler sMngPalletChangedEventHandler2;
				do
				{
					sMngPalletChangedEventHandler2 = sMngPalletChangedEventHandler;
					sMngPalletChangedEventHandler = Interlocked.CompareExchange<SimulatorMngClass.SMngPalletChangedEventHandler>(ref this.m_PalletChangedHandler, (SimulatorMngClass.SMngPalletChangedEventHandler)Delegate.Remove(sMngPalletChangedEventHandler2, value), sMngPalletChangedEventHandler);
				}
				while (sMngPalletChangedEventHandler != sMngPalletChangedEventHandler2);
			}
		}
		/// <summary>
		/// The order is Kind, MnpNo, PalletNo, with Kind ahead of the manipulator. This differs
		/// from the other events, so keep the order when changing callers or handlers.
		/// </summary>
		protected void raise_SMngPalletChangedEvent(int value0, int value1, int value2)
		{
			SimulatorMngClass.SMngPalletChangedEventHandler sMngPalletChangedEventHandler = null;
			sMngPalletChangedEventHandler = this.m_PalletChangedHandler;
			if (sMngPalletChangedEventHandler != null)
			{
				sMngPalletChangedEventHandler(value0, value1, value2);
			}
		}
		/// <summary>
		/// Same compare-and-swap subscription loop, over m_StartTaskHandler.
		/// </summary>
		public event SimulatorMngClass.SMngStartTaskEventHandler SMngStartTaskEvent
		{
			add
			{
				SimulatorMngClass.SMngStartTaskEventHandler sMngStartTaskEventHandler = this.m_StartTaskHandler;
				SimulatorMngClass.SMngStartTaskEventHandler sMngStartTaskEventHandler2;
				do
				{
					sMngStartTaskEventHandler2 = sMngStartTaskEventHandler;
					sMngStartTaskEventHandler = Interlocked.CompareExchange<SimulatorMngClass.SMngStartTaskEventHandler>(ref this.m_StartTaskHandler, (SimulatorMngClass.SMngStartTaskEventHandler)Delegate.Combine(sMngStartTaskEventHandler2, value), sMngStartTaskEventHandler);
				}
				while (sMngStartTaskEventHandler != sMngStartTaskEventHandler2);
			}
			remove
			{
				SimulatorMngClass.SMngStartTaskEventHandler sMngStartTaskEventHandler = this.m_StartTaskHandler;
				SimulatorMngClass.SMngStartTaskEventHandler sMngStartTaskEventHandler2;
				do
				{
					sMngStartTaskEventHandler2 = sMngStartTaskEventHandler;
					sMngStartTaskEventHandler = Interlocked.CompareExchange<SimulatorMngClass.SMngStartTaskEventHandler>(ref this.m_StartTaskHandler, (SimulatorMngClass.SMngStartTaskEventHandler)Delegate.Remove(sMngStartTaskEventHandler2, value), sMngStartTaskEventHandler);
				}
				while (sMngStartTaskEventHandler != sMngStartTaskEventHandler2);
			}
		}
		/// <summary>
		/// Takes no arguments; subscribers learn only that the wrapper signalled the event.
		/// </summary>
		protected void raise_SMngStartTaskEvent()
		{
			SimulatorMngClass.SMngStartTaskEventHandler sMngStartTaskEventHandler = null;
			sMngStartTaskEventHandler = this.m_StartTaskHandler;
			if (sMngStartTaskEventHandler != null)
			{
				sMngStartTaskEventHandler();
			}
		}
		/// <summary>
		/// Same compare-and-swap subscription loop, over m_StartAsyncCmdHandler.
		/// </summary>
		public event SimulatorMngClass.SMngStartAsyncCmdEventHandler SMngStartAsyncCmdEvent
		{
			add
			{
				SimulatorMngClass.SMngStartAsyncCmdEventHandler sMngStartAsyncCmdEventHandler = this.m_StartAsyncCmdHandler;
				SimulatorMngClass.SMngStartAsyncCmdEventHandler sMngStartAsyncCmdEventHandler2;
				do
				{
					sMngStartAsyncCmdEventHandler2 = sMngStartAsyncCmdEventHandler;
					sMngStartAsyncCmdEventHandler = Interlocked.CompareExchange<SimulatorMngClass.SMngStartAsyncCmdEventHandler>(ref this.m_StartAsyncCmdHandler, (SimulatorMngClass.SMngStartAsyncCmdEventHandler)Delegate.Combine(sMngStartAsyncCmdEventHandler2, value), sMngStartAsyncCmdEventHandler);
				}
				while (sMngStartAsyncCmdEventHandler != sMngStartAsyncCmdEventHandler2);
			}
			remove
			{
				SimulatorMngClass.SMngStartAsyncCmdEventHandler sMngStartAsyncCmdEventHandler = this.m_StartAsyncCmdHandler;
				SimulatorMngClass.SMngStartAsyncCmdEventHandler sMngStartAsyncCmdEventHandler2;
				do
				{
					sMngStartAsyncCmdEventHandler2 = sMngStartAsyncCmdEventHandler;
					sMngStartAsyncCmdEventHandler = Interlocked.CompareExchange<SimulatorMngClass.SMngStartAsyncCmdEventHandler>(ref this.m_StartAsyncCmdHandler, (SimulatorMngClass.SMngStartAsyncCmdEventHandler)Delegate.Remove(sMngStartAsyncCmdEventHandler2, value), sMngStartAsyncCmdEventHandler);
				}
				while (sMngStartAsyncCmdEventHandler != sMngStartAsyncCmdEventHandler2);
			}
		}
		/// <summary>
		/// Takes no arguments; it is raised from WBPSimStartAsyncCmdEvent.
		/// </summary>
		protected void raise_SMngStartAsyncCmdEvent()
		{
			SimulatorMngClass.SMngStartAsyncCmdEventHandler sMngStartAsyncCmdEventHandler = null;
			sMngStartAsyncCmdEventHandler = this.m_StartAsyncCmdHandler;
			if (sMngStartAsyncCmdEventHandler != null)
			{
				sMngStartAsyncCmdEventHandler();
			}
		}
		/// <summary>
		/// Same compare-and-swap subscription loop, over m_EndAsyncCmdHandler.
		/// </summary>
		public event SimulatorMngClass.SMngEndAsyncCmdEventHandler SMngEndAsyncCmdEvent
		{
			add
			{
				SimulatorMngClass.SMngEndAsyncCmdEventHandler sMngEndAsyncCmdEventHandler = this.m_EndAsyncCmdHandler;
				SimulatorMngClass.SMngEndAsyncCmdEventHandler sMngEndAsyncCmdEventHandler2;
				do
				{
					sMngEndAsyncCmdEventHandler2 = sMngEndAsyncCmdEventHandler;
					sMngEndAsyncCmdEventHandler = Interlocked.CompareExchange<SimulatorMngClass.SMngEndAsyncCmdEventHandler>(ref this.m_EndAsyncCmdHandler, (SimulatorMngClass.SMngEndAsyncCmdEventHandler)Delegate.Combine(sMngEndAsyncCmdEventHandler2, value), sMngEndAsyncCmdEventHandler);
				}
				while (sMngEndAsyncCmdEventHandler != sMngEndAsyncCmdEventHandler2);
			}
			remove
			{
				SimulatorMngClass.SMngEndAsyncCmdEventHandler sMngEndAsyncCmdEventHandler = this.m_EndAsyncCmdHandler;
				SimulatorMngClass.SMngEndAsyncCmdEventHandler sMngEndAsyncCmdEventHandler2;
				do
				{
					sMngEndAsyncCmdEventHandler2 = sMngEndAsyncCmdEventHandler;
					sMngEndAsyncCmdEventHandler = Interlocked.CompareExchange<SimulatorMngClass.SMngEndAsyncCmdEventHandler>(ref this.m_EndAsyncCmdHandler, (SimulatorMngClass.SMngEndAsyncCmdEventHandler)Delegate.Remove(sMngEndAsyncCmdEventHandler2, value), sMngEndAsyncCmdEventHandler);
				}
				while (sMngEndAsyncCmdEventHandler != sMngEndAsyncCmdEventHandler2);
			}
		}
		/// <summary>
		/// Takes no arguments; it is raised from WBPSimEndAsyncCmdEvent.
		/// </summary>
		protected void raise_SMngEndAsyncCmdEvent()
		{
			SimulatorMngClass.SMngEndAsyncCmdEventHandler sMngEndAsyncCmdEventHandler = null;
			sMngEndAsyncCmdEventHandler = this.m_EndAsyncCmdHandler;
			if (sMngEndAsyncCmdEventHandler != null)
			{
				sMngEndAsyncCmdEventHandler();
			}
		}
		/// <summary>
		/// Subscribes the forwarders right after creating the wrapper, so wrapper events from then
		/// on reach the public events. Public subscribers added later will not see anything raised
		/// before they subscribed.
		/// </summary>
		public SimulatorMngClass()
		{
			this.m_pWBPWrapper = new WBPWrapperClass();
			this.InitEventHandlers();
		}
		/// <summary>
		/// Returns the wrapper's code unchanged. This method produces 1861 itself only when no
		/// wrapper exists.
		/// </summary>
		public int SMngInit(string ObjName, int RcType, string Address, int PortNo)
		{
			int result = 1861;
			if (this.m_pWBPWrapper != null)
			{
				result = this.m_pWBPWrapper.WBPInit(ObjName, RcType, Address, PortNo);
			}
			return result;
		}
		/// <summary>
		/// Forwards to WBPTerminate. Because the method is void, callers receive no result code
		/// from termination.
		/// </summary>
		public void SMngTerminate()
		{
			int num = 1861;
			if (this.m_pWBPWrapper != null)
			{
				num = this.m_pWBPWrapper.WBPTerminate();
			}
		}
		/// <summary>
		/// Forwards to WBPDisconnect and, like SMngTerminate, returns no status to the caller.
		/// </summary>
		public void SMngDisconnect()
		{
			int num = 1861;
			if (this.m_pWBPWrapper != null)
			{
				num = this.m_pWBPWrapper.WBPDisconnect();
			}
		}
		/// <summary>
		/// Passes the wrapper's code straight back; this method does no extra state handling of its
		/// own.
		/// </summary>
		public int SMngResetVirtualController()
		{
			int result = 1861;
			if (this.m_pWBPWrapper != null)
			{
				result = this.m_pWBPWrapper.WBPResetVirtualController();
			}
			return result;
		}
		/// <summary>
		/// Both paths go to the wrapper unchanged, with no existence or format check here.
		/// </summary>
		public int SMngImportFile(string FromPath, string ToPath)
		{
			int result = 1861;
			if (this.m_pWBPWrapper != null)
			{
				result = this.m_pWBPWrapper.WBPImportFile(FromPath, ToPath);
			}
			return result;
		}
		/// <summary>
		/// Mirrors SMngImportFile, with the same argument order and the same 1861 fallback.
		/// </summary>
		public int SMngExportFile(string FromPath, string ToPath)
		{
			int result = 1861;
			if (this.m_pWBPWrapper != null)
			{
				result = this.m_pWBPWrapper.WBPExportFile(FromPath, ToPath);
			}
			return result;
		}
		/// <summary>
		/// MemID and MemName are passed by reference, so the wrapper can write values back into the
		/// caller's variables. SMngExecMemsync and SMngStopMemsync take a MemID by value, so the
		/// caller keeps the one obtained here for them.
		/// </summary>
		public int SMngStartMemsync(ref int MemID, ref string MemName)
		{
			int result = 1861;
			if (this.m_pWBPWrapper != null)
			{
				result = this.m_pWBPWrapper.WBPMemsyncStart(ref MemID, ref MemName);
			}
			return result;
		}
		/// <summary>
		/// Direction is passed through as a raw integer; the values it accepts are decided by the
		/// wrapper.
		/// </summary>
		public int SMngExecMemsync(int MemID, int Direction)
		{
			int result = 1861;
			if (this.m_pWBPWrapper != null)
			{
				result = this.m_pWBPWrapper.WBPMemsyncExec(MemID, Direction);
			}
			return result;
		}
		/// <summary>
		/// Void like SMngTerminate, so a caller cannot tell whether stopping succeeded.
		/// </summary>
		public void SMngStopMemsync(int MemID)
		{
			int num = 1861;
			if (this.m_pWBPWrapper != null)
			{
				num = this.m_pWBPWrapper.WBPMemsyncStop(MemID);
			}
		}
		/// <summary>
		/// Returns the wrapper's code; no timing state is held in this class.
		/// </summary>
		public int SMngResetTaktTime()
		{
			int result = 1861;
			if (this.m_pWBPWrapper != null)
			{
				result = this.m_pWBPWrapper.WBPResetTaktTime();
			}
			return result;
		}
		/// <summary>
		/// MnpNum is written only by the wrapper. With no wrapper it keeps the caller's value and
		/// the method returns 1861.
		/// </summary>
		public int SMngGetMnpNum(ref int MnpNum)
		{
			int result = 1861;
			if (this.m_pWBPWrapper != null)
			{
				result = this.m_pWBPWrapper.WBPGetMnpNum(ref MnpNum);
			}
			return result;
		}
		/// <summary>
		/// obj starts null, and MnpInfo is replaced only if the wrapper sets obj. On a call that
		/// yields nothing, the caller's previous MnpInfo stays, even if the code reports success. A
		/// non-null object of another type makes the cast throw InvalidCastException.
		/// </summary>
		public int SMngGetManipulator(int MnpNo, ref SimulatorMngClass.MNPINFO MnpInfo)
		{
			object obj = null;
			int result = 1861;
			if (this.m_pWBPWrapper != null)
			{
				obj = null;
				result = this.m_pWBPWrapper.WBPGetManipulator(MnpNo, ref obj);
				if (obj != null)
				{
					MnpInfo = (SimulatorMngClass.MNPINFO)obj;
				}
			}
			return result;
		}
		/// <summary>
		/// The record goes to the wrapper as a reference, with no null check here, unlike
		/// SMngSetJointValue.
		/// </summary>
		public int SMngSetManipulator(int MnpNo, SimulatorMngClass.MNPINFO MnpInfo)
		{
			int result = 1861;
			if (this.m_pWBPWrapper != null)
			{
				result = this.m_pWBPWrapper.WBPSetManipulator(MnpNo, MnpInfo);
			}
			return result;
		}
		/// <summary>
		/// Removes by index only; the returned code is the wrapper's.
		/// </summary>
		public int SMngRemoveManipulator(int MnpNo)
		{
			int result = 1861;
			if (this.m_pWBPWrapper != null)
			{
				result = this.m_pWBPWrapper.WBPRemoveManipulator(MnpNo);
			}
			return result;
		}
		/// <summary>
		/// Sends only the name, which is lighter than rewriting a full MNPINFO through
		/// SMngSetManipulator.
		/// </summary>
		public int SMngUpdateUserManipulatorName(int MnpNo, string MnpName)
		{
			int result = 1861;
			if (this.m_pWBPWrapper != null)
			{
				result = this.m_pWBPWrapper.WBPUpdateUserManipulatorName(MnpNo, MnpName);
			}
			return result;
		}
		/// <summary>
		/// Parameter and field names are spelled as declared (Sirial); keep them when matching the
		/// wrapper call.
		/// </summary>
		public int SMngUpdateManipulatorSirialNo(int MnpNo, string MnpSirialNo)
		{
			int result = 1861;
			if (this.m_pWBPWrapper != null)
			{
				result = this.m_pWBPWrapper.WBPUpdateManipulatorSirialNo(MnpNo, MnpSirialNo);
			}
			return result;
		}
		/// <summary>
		/// ListCount and the array come back through separate ref parameters, and nothing here
		/// checks that they agree. ListCount can be updated even when no array is returned, in
		/// which case MnpType keeps its earlier value.
		/// </summary>
		public int SMngEnumRobotTypes(int MnpTypeID, ref int ListCount, ref SimulatorMngClass.MNPTYPE[] MnpType)
		{
			object obj = null;
			int result = 1861;
			if (this.m_pWBPWrapper != null)
			{
				obj = null;
				result = this.m_pWBPWrapper.WBPEnumRobotTypes(MnpTypeID, ref ListCount, ref obj);
				if (obj != null)
				{
					MnpType = (SimulatorMngClass.MNPTYPE[])obj;
				}
			}
			return result;
		}
		/// <summary>
		/// Returns a string instead of a code. With no wrapper the caller gets an empty string,
		/// since it replaces the initial null before the check.
		/// </summary>
		public string SMngGetMnpTypeStr(int MnpTypeID)
		{
			string result = null;
			result = "";
			if (this.m_pWBPWrapper != null)
			{
				result = this.m_pWBPWrapper.WBPGetMnpTypeStr(MnpTypeID);
			}
			return result;
		}
		/// <summary>
		/// Same cast-if-non-null pattern as SMngGetManipulator, but to a TOOLINFODATA array. A null
		/// obj leaves ToolPrms as the caller passed it.
		/// </summary>
		public int SMngGetAllToolSetting(int MnpNo, ref SimulatorMngClass.TOOLINFODATA[] ToolPrms)
		{
			object obj = null;
			int result = 1861;
			if (this.m_pWBPWrapper != null)
			{
				obj = null;
				result = this.m_pWBPWrapper.WBPGetAllToolValue(MnpNo, ref obj);
				if (obj != null)
				{
					ToolPrms = (SimulatorMngClass.TOOLINFODATA[])obj;
				}
			}
			return result;
		}
		/// <summary>
		/// Same pattern, with the wrapper's local data cast to a LOCALINFO array.
		/// </summary>
		public int SMngGetAllLocalSetting(int MnpNo, ref SimulatorMngClass.LOCALINFO[] BasePrms)
		{
			object obj = null;
			int result = 1861;
			if (this.m_pWBPWrapper != null)
			{
				obj = null;
				result = this.m_pWBPWrapper.WBPGetAllLocalValue(MnpNo, ref obj);
				if (obj != null)
				{
					BasePrms = (SimulatorMngClass.LOCALINFO[])obj;
				}
			}
			return result;
		}
		/// <summary>
		/// Same pattern, with box limits cast to a BOXINFO array.
		/// </summary>
		public int SMngGetAllBoxSetting(int MnpNo, ref SimulatorMngClass.BOXINFO[] BoxPrms)
		{
			object obj = null;
			int result = 1861;
			if (this.m_pWBPWrapper != null)
			{
				obj = null;
				result = this.m_pWBPWrapper.WBPGetAllBoxValue(MnpNo, ref obj);
				if (obj != null)
				{
					BoxPrms = (SimulatorMngClass.BOXINFO[])obj;
				}
			}
			return result;
		}
		/// <summary>
		/// Same pattern, with plane data cast to a PLANEINFO array.
		/// </summary>
		public int SMngGetAllPlaneSetting(int MnpNo, ref SimulatorMngClass.PLANEINFO[] PlanePrms)
		{
			object obj = null;
			int result = 1861;
			if (this.m_pWBPWrapper != null)
			{
				obj = null;
				result = this.m_pWBPWrapper.WBPGetAllPlaneValue(MnpNo, ref obj);
				if (obj != null)
				{
					PlanePrms = (SimulatorMngClass.PLANEINFO[])obj;
				}
			}
			return result;
		}
		/// <summary>
		/// Same pattern, with a PALLETINFO array; SMngGetPalletInfo reads a single pallet instead.
		/// </summary>
		public int SMngGetAllPalletInfo(int MnpNo, ref SimulatorMngClass.PALLETINFO[] PalletInfo)
		{
			object obj = null;
			int result = 1861;
			if (this.m_pWBPWrapper != null)
			{
				obj = null;
				result = this.m_pWBPWrapper.WBPGetAllPalletInfo(MnpNo, ref obj);
				if (obj != null)
				{
					PalletInfo = (SimulatorMngClass.PALLETINFO[])obj;
				}
			}
			return result;
		}
		/// <summary>
		/// Defined and BasePrms are handed to the wrapper by reference, with no cast step. The
		/// wrapper can therefore write them directly, including replacing the array.
		/// </summary>
		public int SMngGetLocalSetting(int MnpNo, int LocalNo, ref bool Defined, ref float[] BasePrms)
		{
			int result = 1861;
			if (this.m_pWBPWrapper != null)
			{
				result = this.m_pWBPWrapper.WBPGetLocalValue(MnpNo, LocalNo, ref Defined, ref BasePrms);
			}
			return result;
		}
		/// <summary>
		/// Same direct by-reference passing as SMngGetLocalSetting, for one tool.
		/// </summary>
		public int SMngGetToolSetting(int MnpNo, int ToolNo, ref bool Defined, ref float[] ToolPrms)
		{
			int result = 1861;
			if (this.m_pWBPWrapper != null)
			{
				result = this.m_pWBPWrapper.WBPGetToolValue(MnpNo, ToolNo, ref Defined, ref ToolPrms);
			}
			return result;
		}
		/// <summary>
		/// Returns the limits as two arrays, matching the SMngBoxChangedEvent signature rather than
		/// BOXINFO.
		/// </summary>
		public int SMngGetBoxSetting(int MnpNo, int BoxNo, ref bool Defined, ref float[] MinLimPrms, ref float[] MaxLimPrms)
		{
			int result = 1861;
			if (this.m_pWBPWrapper != null)
			{
				result = this.m_pWBPWrapper.WBPGetBoxValue(MnpNo, BoxNo, ref Defined, ref MinLimPrms, ref MaxLimPrms);
			}
			return result;
		}
		/// <summary>
		/// One parameter array per plane, the same layout SMngPlaneChangedEvent delivers.
		/// </summary>
		public int SMngGetPlaneSetting(int MnpNo, int PlaneNo, ref bool Defined, ref float[] PlanePrms)
		{
			int result = 1861;
			if (this.m_pWBPWrapper != null)
			{
				result = this.m_pWBPWrapper.WBPGetPlaneValue(MnpNo, PlaneNo, ref Defined, ref PlanePrms);
			}
			return result;
		}
		/// <summary>
		/// Pairs with SMngCurrentLocalChangedEvent: the event reports a change, and this call reads
		/// the current value on demand.
		/// </summary>
		public int SMngGetCurrentLocal(int MnpNo, ref int LocalNo)
		{
			int result = 1861;
			if (this.m_pWBPWrapper != null)
			{
				result = this.m_pWBPWrapper.WBPGetCurrentLocal(MnpNo, ref LocalNo);
			}
			return result;
		}
		/// <summary>
		/// Pairs with SMngCurrentToolChangedEvent in the same way.
		/// </summary>
		public int SMngGetCurrentTool(int MnpNo, ref int ToolNo)
		{
			int result = 1861;
			if (this.m_pWBPWrapper != null)
			{
				result = this.m_pWBPWrapper.WBPGetCurrentTool(MnpNo, ref ToolNo);
			}
			return result;
		}
		/// <summary>
		/// The wrapper returns an array, and only element 0 is kept. For example, a two-element
		/// result yields its first pallet, and an empty array throws IndexOutOfRangeException.
		/// </summary>
		public int SMngGetPalletInfo(int MnpNo, int PalletNo, ref SimulatorMngClass.PALLETINFO PalletInfo)
		{
			object obj = null;
			int result = 1861;
			if (this.m_pWBPWrapper != null)
			{
				obj = null;
				result = this.m_pWBPWrapper.WBPGetPalletInfo(MnpNo, PalletNo, ref obj);
				if (obj != null)
				{
					PalletInfo = ((SimulatorMngClass.PALLETINFO[])obj)[0];
				}
			}
			return result;
		}
		/// <summary>
		/// StartX, StartY and PoseNum pass through unchecked, and the length of the returned array
		/// is not compared with PoseNum.
		/// </summary>
		public int SMngGetPalletSetting(int MnpNo, int PalletNo, int StartX, int StartY, int PoseNum, ref SimulatorMngClass.POSEINFO[] PoseInfo)
		{
			object obj = null;
			int result = 1861;
			if (this.m_pWBPWrapper != null)
			{
				obj = null;
				result = this.m_pWBPWrapper.WBPGetPalletPointValue(MnpNo, PalletNo, StartX, StartY, PoseNum, ref obj);
				if (obj != null)
				{
					PoseInfo = (SimulatorMngClass.POSEINFO[])obj;
				}
			}
			return result;
		}
		/// <summary>
		/// Only the visibility byte is sent. The other PALLETINFO fields cannot be changed through
		/// this method.
		/// </summary>
		public int SMngSetPalletInfo(int MnpNo, int PalletNo, byte byVisible)
		{
			int result = 1861;
			if (this.m_pWBPWrapper != null)
			{
				result = this.m_pWBPWrapper.WBPSetPalletInfo(MnpNo, PalletNo, byVisible);
			}
			return result;
		}
		/// <summary>
		/// A null JntValue returns 1863, but only when a wrapper exists. With no wrapper the result
		/// is 1861 whatever JntValue is, because the wrapper test comes first.
		/// </summary>
		public int SMngSetJointValue(int MnpNo, SimulatorMngClass.JOINT JntValue)
		{
			int result = 1861;
			if (this.m_pWBPWrapper != null)
			{
				if (JntValue != null)
				{
					result = this.m_pWBPWrapper.WBPSetJointValue(MnpNo, JntValue);
				}
				else
				{
					result = 1863;
				}
			}
			return result;
		}
		/// <summary>
		/// PosInfo is passed by reference, so the wrapper can supply or replace the array.
		/// DispMode, LocalNo, ArmNo and ToolNo select the view and are not interpreted here.
		/// </summary>
		public int SMngGetCurrPos(int MnpNo, int DispMode, int LocalNo, int ArmNo, int ToolNo, ref double[] PosInfo)
		{
			int result = 1861;
			if (this.m_pWBPWrapper != null)
			{
				result = this.m_pWBPWrapper.WBPGetCurrPos(MnpNo, DispMode, LocalNo, ArmNo, ToolNo, ref PosInfo);
			}
			return result;
		}
		/// <summary>
		/// Reply is passed by reference for the wrapper to fill; on a missing wrapper it keeps the
		/// caller's value.
		/// </summary>
		public int SMngExecSpelCmd(int MnpNo, string SpelCmd, ref string Reply)
		{
			int result = 1861;
			if (this.m_pWBPWrapper != null)
			{
				result = this.m_pWBPWrapper.WBPExecSpelCmd(MnpNo, SpelCmd, ref Reply);
			}
			return result;
		}
		/// <summary>
		/// Takes no manipulator number, unlike SMngExecSpelCmd, and returns the wrapper's code.
		/// </summary>
		public int SMngAbortSpelCmd()
		{
			int result = 1861;
			if (this.m_pWBPWrapper != null)
			{
				result = this.m_pWBPWrapper.WBPAbortSpelCmd();
			}
			return result;
		}
		/// <summary>
		/// Forwards to WBPSetCollisionDetected. It is void, so the caller gets no status back.
		/// </summary>
		public void SMngNotifyCollisionDetected(int MnpNo, int JointNo)
		{
			int num = 1861;
			if (this.m_pWBPWrapper != null)
			{
				num = this.m_pWBPWrapper.WBPSetCollisionDetected(MnpNo, JointNo);
			}
		}
		/// <summary>
		/// DetectionMode is written only through the wrapper call; the caller's value survives when
		/// the wrapper is null.
		/// </summary>
		public int SMngGetCollisionDetectionMode(ref int DetectionMode)
		{
			int result = 1861;
			if (this.m_pWBPWrapper != null)
			{
				result = this.m_pWBPWrapper.WBPGetCollisionDetectionMode(ref DetectionMode);
			}
			return result;
		}
		/// <summary>
		/// Forwards the file name unchanged. SMngResetPlaybackFile is the counterpart that takes no
		/// argument.
		/// </summary>
		public int SMngSetPlaybackFile(string filename)
		{
			int result = 1861;
			if (this.m_pWBPWrapper != null)
			{
				result = this.m_pWBPWrapper.WBPSetPlaybackFile(filename);
			}
			return result;
		}
		/// <summary>
		/// Takes no file argument and returns the wrapper's code.
		/// </summary>
		public int SMngResetPlaybackFile()
		{
			int result = 1861;
			if (this.m_pWBPWrapper != null)
			{
				result = this.m_pWBPWrapper.WBPResetPlaybackFile();
			}
			return result;
		}
		/// <summary>
		/// The flag passes through as is; SMngGetRecordingFlag reads it back through the wrapper
		/// rather than from a field here.
		/// </summary>
		public int SMngSetRecordingFlag(bool bRecord)
		{
			int result = 1861;
			if (this.m_pWBPWrapper != null)
			{
				result = this.m_pWBPWrapper.WBPSetRecordingFlag(bRecord);
			}
			return result;
		}
		/// <summary>
		/// bRecord is filled by the wrapper. No local copy of the flag exists in this class.
		/// </summary>
		public int SMngGetRecordingFlag(ref bool bRecord)
		{
			int result = 1861;
			if (this.m_pWBPWrapper != null)
			{
				result = this.m_pWBPWrapper.WBPGetRecordingFlag(ref bRecord);
			}
			return result;
		}
		/// <summary>
		/// Same cast-if-non-null pattern as SMngGetManipulator, into a single CTRLSTATUS object.
		/// </summary>
		public int SMngGetControllerState(ref SimulatorMngClass.CTRLSTATUS CtrlStatus)
		{
			object obj = null;
			int result = 1861;
			if (this.m_pWBPWrapper != null)
			{
				obj = null;
				result = this.m_pWBPWrapper.WBPGetControllerState(ref obj);
				if (obj != null)
				{
					CtrlStatus = (SimulatorMngClass.CTRLSTATUS)obj;
				}
			}
			return result;
		}
		/// <summary>
		/// DryrunMode is updated by reference through the wrapper only.
		/// </summary>
		public int SMngGetDryrun(ref bool DryrunMode)
		{
			int result = 1861;
			if (this.m_pWBPWrapper != null)
			{
				result = this.m_pWBPWrapper.WBPGetDryrun(ref DryrunMode);
			}
			return result;
		}
		/// <summary>
		/// Parameter order is ObjName, ObjPath, RcType, with the ref output in the middle; callers
		/// must match it. The ObjName and RcType pair is the same pair that SMngInit takes.
		/// </summary>
		public int SMngGetRegInfo(string ObjName, ref string ObjPath, int RcType)
		{
			int result = 1861;
			if (this.m_pWBPWrapper != null)
			{
				result = this.m_pWBPWrapper.WBPGetRegInfo(ObjName, ref ObjPath, RcType);
			}
			return result;
		}
		/// <summary>
		/// Forwards the name and RcType pair and returns the wrapper's code.
		/// </summary>
		public int SMngRemoveRegInfo(string ObjName, int RcType)
		{
			int result = 1861;
			if (this.m_pWBPWrapper != null)
			{
				result = this.m_pWBPWrapper.WBPRemoveRegInfo(ObjName, RcType);
			}
			return result;
		}
		/// <summary>
		/// Forwards the same name and RcType pair as SMngRemoveRegInfo and SMngGetRegInfo.
		/// </summary>
		public int SMngMakeObjectInfo(string ObjName, int RcType)
		{
			int result = 1861;
			if (this.m_pWBPWrapper != null)
			{
				result = this.m_pWBPWrapper.WBPMakeObjectInfo(ObjName, RcType);
			}
			return result;
		}
		/// <summary>
		/// Renaming needs both names plus RcType; all three pass through unchanged.
		/// </summary>
		public int SMngRenameRegInfo(string OldObjName, string NewObjName, int RcType)
		{
			int result = 1861;
			if (this.m_pWBPWrapper != null)
			{
				result = this.m_pWBPWrapper.WBPRenameRegInfo(OldObjName, NewObjName, RcType);
			}
			return result;
		}
		/// <summary>
		/// Subscribed to the wrapper in InitEventHandlers. Like the forwarders after it, it
		/// re-raises its arguments unchanged, so public subscribers see wrapper events under SMng
		/// names.
		/// </summary>
		private void WBPPhaseEvent(int PhaseValue)
		{
			this.raise_SMngPhaseEvent(PhaseValue);
		}
		/// <summary>
		/// Maps the wrapper's operation-mode event to SMngCtrlStatusOpeModeEvent.
		/// </summary>
		private void WBPOpeModeEvent(int OpeMode)
		{
			this.raise_SMngCtrlStatusOpeModeEvent(OpeMode);
		}
		/// <summary>
		/// Keeps both limit arrays as the same references when passing them to SMngBoxChangedEvent.
		/// </summary>
		private void WBPRbPrmBoxEvent(int MnpNo, int BoxNo, bool Defined, float[] MinLimPrms, float[] MaxLimPrms)
		{
			this.raise_SMngBoxChangedEvent(MnpNo, BoxNo, Defined, MinLimPrms, MaxLimPrms);
		}
		/// <summary>
		/// The wrapper's local-parameter event becomes SMngLocalChangedEvent; LocalPrms becomes the
		/// BasePrms argument.
		/// </summary>
		private void WBPRbPrmLocalEvent(int MnpNo, int LocalNo, bool Defined, float[] LocalPrms)
		{
			this.raise_SMngLocalChangedEvent(MnpNo, LocalNo, Defined, LocalPrms);
		}
		/// <summary>
		/// Passes plane changes through to SMngPlaneChangedEvent.
		/// </summary>
		private void WBPRbPrmPlaneEvent(int MnpNo, int PlaneNo, bool Defined, float[] PlanePrms)
		{
			this.raise_SMngPlaneChangedEvent(MnpNo, PlaneNo, Defined, PlanePrms);
		}
		/// <summary>
		/// Passes tool changes through to SMngToolChangedEvent.
		/// </summary>
		private void WBPRbPrmToolEvent(int MnpNo, int ToolNo, bool Defined, float[] ToolPrms)
		{
			this.raise_SMngToolChangedEvent(MnpNo, ToolNo, Defined, ToolPrms);
		}
		/// <summary>
		/// A local-number event from the wrapper becomes SMngCurrentLocalChangedEvent.
		/// </summary>
		private void WBPRbPrmLocalNoEvent(int MnpNo, int LocalNo)
		{
			this.raise_SMngCurrentLocalChangedEvent(MnpNo, LocalNo);
		}
		/// <summary>
		/// A tool-number event from the wrapper becomes SMngCurrentToolChangedEvent.
		/// </summary>
		private void WBPRbPrmToolNoEvent(int MnpNo, int ToolNo)
		{
			this.raise_SMngCurrentToolChangedEvent(MnpNo, ToolNo);
		}
		/// <summary>
		/// A simulator box-state event becomes SMngBoxStatChangedEvent.
		/// </summary>
		private void WBPSimBoxStateEvent(int BoxNo, bool BoxState)
		{
			this.raise_SMngBoxStatChangedEvent(BoxNo, BoxState);
		}
		/// <summary>
		/// A simulator plane-state event becomes SMngPlaneStatChangedEvent.
		/// </summary>
		private void WBPSimPlaneStateEvent(int PlaneNo, bool PlaneState)
		{
			this.raise_SMngPlaneStatChangedEvent(PlaneNo, PlaneState);
		}
		/// <summary>
		/// Argument order, with Kind first, is kept exactly as received.
		/// </summary>
		private void WBPSimPalletEvent(int Kind, int MnpNo, int PalletNo)
		{
			this.raise_SMngPalletChangedEvent(Kind, MnpNo, PalletNo);
		}
		/// <summary>
		/// Parameterless pass-through to SMngStartTaskEvent.
		/// </summary>
		private void WBPSimStartTaskEvent()
		{
			this.raise_SMngStartTaskEvent();
		}
		/// <summary>
		/// Parameterless pass-through to SMngStartAsyncCmdEvent.
		/// </summary>
		private void WBPSimStartAsyncCmdEvent()
		{
			this.raise_SMngStartAsyncCmdEvent();
		}
		/// <summary>
		/// Parameterless pass-through to SMngEndAsyncCmdEvent.
		/// </summary>
		private void WBPSimEndAsyncCmdEvent()
		{
			this.raise_SMngEndAsyncCmdEvent();
		}
		/// <summary>
		/// Wires fourteen wrapper events to the forwarders above, one subscription each. A new
		/// wrapper event needs a matching delegate, backing field, event, raise_ method, forwarder
		/// and line here.
		/// </summary>
		private void InitEventHandlers()
		{
			if (this.m_pWBPWrapper != null)
			{
				this.m_pWBPWrapper.WBPPhaseEvent += new WBPWrapperClass.WBPCtrlStatusPhaseEventHandler(this.WBPPhaseEvent);
				this.m_pWBPWrapper.WBPOpeModeEvent += new WBPWrapperClass.WBPCtrlStatusOpeModeEventHandler(this.WBPOpeModeEvent);
				this.m_pWBPWrapper.WBPRbPrmBoxEvent += new WBPWrapperClass.WBPRobotPrmBoxEventHandler(this.WBPRbPrmBoxEvent);
				this.m_pWBPWrapper.WBPRbPrmLocalEvent += new WBPWrapperClass.WBPRobotPrmLocalEventHandler(this.WBPRbPrmLocalEvent);
				this.m_pWBPWrapper.WBPRbPrmPlaneEvent += new WBPWrapperClass.WBPRobotPrmPlaneEventHandler(this.WBPRbPrmPlaneEvent);
				this.m_pWBPWrapper.WBPRbPrmToolEvent += new WBPWrapperClass.WBPRobotPrmToolEventHandler(this.WBPRbPrmToolEvent);
				this.m_pWBPWrapper.WBPRbPrmLocalNoEvent += new WBPWrapperClass.WBPRobotPrmLocalNoEventHandler(this.WBPRbPrmLocalNoEvent);
				this.m_pWBPWrapper.WBPRbPrmToolNoEvent += new WBPWrapperClass.WBPRobotPrmToolNoEventHandler(this.WBPRbPrmToolNoEvent);
				this.m_pWBPWrapper.WBPSimBoxStateEvent += new WBPWrapperClass.WBPSimulatorBoxStateEventHandler(this.WBPSimBoxStateEvent);
				this.m_pWBPWrapper.WBPSimPlaneStateEvent += new WBPWrapperClass.WBPSimulatorPlaneStateEventHandler(this.WBPSimPlaneStateEvent);
				this.m_pWBPWrapper.WBPSimPalletEvent += new WBPWrapperClass.WBPSimulatorPalletEventHandler(this.WBPSimPalletEvent);
				this.m_pWBPWrapper.WBPSimStartTaskEvent += new WBPWrapperClass.WBPSimulatorStartTaskEventHandler(this.WBPSimStartTaskEvent);
				this.m_pWBPWrapper.WBPSimStartAsyncCmdEvent += new WBPWrapperClass.WBPSimulatorStartAsyncCmdEventHandler(this.WBPSimStartAsyncCmdEvent);
				this.m_pWBPWrapper.WBPSimEndAsyncCmdEvent += new WBPWrapperClass.WBPSimulatorEndAsyncCmdEventHandler(this.WBPSimEndAsyncCmdEvent);
			}
		}
		private void ReleaseResources()
		{
		}
		/// <summary>
		/// Calls ReleaseResources only on the disposing path. A derived class can override this to
		/// add its own cleanup.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.ReleaseResources();
			}
		}
		/// <summary>
		/// Runs Dispose(true) and then tells the garbage collector to skip finalization for this
		/// object, following the standard IDisposable pattern.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
}
