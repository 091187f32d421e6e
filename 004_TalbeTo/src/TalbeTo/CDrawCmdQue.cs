/*
 * Queues drawing commands for the simulator and runs them later, one per call. One holder instance
 * owns the queue and its mutex. Each AddCommand overload builds a fresh instance as a plain
 * record, fills only the fields its command needs, and enqueues it under the mutex. ProcessCommand
 * takes one record, releases the lock, then passes the record's fields to the matching handler on
 * the holder's m_SimulatorMgr. Initialize must run before any add, reset or process call, because
 * the queue stays null until then.
 */
using System;

namespace TalbeTo
{
	/// <summary>
	/// Summary description for CDrawCmdQue.
	/// </summary>
	class CDrawCmdQue
	{
		/// <summary>
		/// Each instance creates its own mutex, but only the holder's mutex guards the queue;
		/// records built by AddCommand never use theirs.
		/// </summary>
		public CDrawCmdQue()
		{
			Command		= EDrawCommand.NoOperation;
			Param		= null;
			ParamAdd	= null;
			m_queMutex	= new System.Threading.Mutex();
		}


		/// <summary>
		/// Fields not set here keep their defaults (bDefined false, Param and ParamAdd null), which
		/// fits ChangeRobotPallet, the command that reads nKind.
		/// </summary>
		public CDrawCmdQue AddCommand( EDrawCommand cmd, int robotNum, int nID, int nKind  )
		{
			CDrawCmdQue pDrwCmdQue = null;
			pDrwCmdQue = new CDrawCmdQue();
			
			pDrwCmdQue.Command		= cmd;
			pDrwCmdQue.RobotNumber	= robotNum;
			pDrwCmdQue.nID			= nID;
			pDrwCmdQue.nKind		= nKind;
			
			AddQueCommand( pDrwCmdQue );

			return pDrwCmdQue;
		}
		/// <summary>
		/// The two-parameter form suits ChangeRobotBox, which casts both Param and ParamAdd to
		/// float arrays when processed.
		/// </summary>
		public CDrawCmdQue AddCommand( EDrawCommand cmd, int robotNum, int nID, bool bDefined, object param, object paramAdd  )
		{
			CDrawCmdQue pDrwCmdQue = null;
			pDrwCmdQue = new CDrawCmdQue();
			
			pDrwCmdQue.Command		= cmd;
			pDrwCmdQue.RobotNumber	= robotNum;
			pDrwCmdQue.nID			= nID;
			pDrwCmdQue.bDefined		= bDefined;
			pDrwCmdQue.Param		= param;
			pDrwCmdQue.ParamAdd		= paramAdd;

			AddQueCommand( pDrwCmdQue );

			return pDrwCmdQue;
		}
		public CDrawCmdQue AddCommand( EDrawCommand cmd, int robotNum, int nID, bool bDefined, object param  )
		{
			CDrawCmdQue pDrwCmdQue = null;
			pDrwCmdQue = new CDrawCmdQue();
			
			pDrwCmdQue.Command		= cmd;
			pDrwCmdQue.RobotNumber	= robotNum;
			pDrwCmdQue.nID			= nID;
			pDrwCmdQue.bDefined		= bDefined;
			pDrwCmdQue.Param		= param;

			AddQueCommand( pDrwCmdQue );

			return pDrwCmdQue;
		}
		public CDrawCmdQue AddCommand( EDrawCommand cmd, int robotNum, object param  )
		{
			CDrawCmdQue pDrwCmdQue = null;
			pDrwCmdQue = new CDrawCmdQue();
			
			pDrwCmdQue.Command		= cmd;
			pDrwCmdQue.RobotNumber	= robotNum;
			pDrwCmdQue.Param		= param;

			AddQueCommand( pDrwCmdQue );

			return pDrwCmdQue;
		}
		public CDrawCmdQue AddCommand( EDrawCommand cmd, object param  )
		{
			CDrawCmdQue pDrwCmdQue = null;
			pDrwCmdQue = new CDrawCmdQue();
			
			pDrwCmdQue.Command		= cmd;
			pDrwCmdQue.Param		= param;

			AddQueCommand( pDrwCmdQue );

			return pDrwCmdQue;
		}
		public CDrawCmdQue AddCommand( EDrawCommand cmd )
		{
			CDrawCmdQue pDrwCmdQue = null;
			pDrwCmdQue = new CDrawCmdQue();
			
			pDrwCmdQue.Command		= cmd;

			AddQueCommand( pDrwCmdQue );

			return pDrwCmdQue;
		}

		public void Initialize()
		{
			m_que = new System.Collections.Queue( );
		}

		public void ResetQue()
		{
			try
			{
				m_queMutex.WaitOne();
				m_que.Clear();
			}
			finally
			{
				m_queMutex.ReleaseMutex();
			}
		}

		/// <summary>
		/// Runs at most one command per call, so a caller drains the queue by calling repeatedly.
		/// The lock covers only the count check and the dequeue, so producers can keep adding while
		/// a handler runs.
		/// </summary>
		public void ProcessCommand()
		{
			CDrawCmdQue queCmd = null;
			try
			{
				m_queMutex.WaitOne();
				if( 0 == m_que.Count )
				{
					m_queMutex.ReleaseMutex();
					return;
				}
				
				queCmd = (CDrawCmdQue)m_que.Dequeue();
				m_queMutex.ReleaseMutex();
				
				if( null == queCmd )
				{
					return;
				}


				// Commands that read Param or ParamAdd require float arrays there, as the casts
				// show; NoOperation matches no case and is dropped without action.
				switch( queCmd.Command )
				{
					case EDrawCommand.ChangeOperationMode:
						m_SimulatorMgr.ChangeOperationModeHandler();
						break;
					case EDrawCommand.ChangeRobotLocal:
						m_SimulatorMgr.ChangeRobotLocalHandler( queCmd.RobotNumber, queCmd.nID, queCmd.bDefined, (float[])queCmd.Param );
						break;
					case EDrawCommand.ChangeRobotTool:
						m_SimulatorMgr.ChangeRobotToolHandler( queCmd.RobotNumber, queCmd.nID, queCmd.bDefined, (float[])queCmd.Param );
						break;
					case EDrawCommand.ChangeRobotBox:
						m_SimulatorMgr.ChangeRobotBoxHandler( queCmd.RobotNumber, queCmd.nID, queCmd.bDefined, (float[])queCmd.Param, (float[])queCmd.ParamAdd );
						break;
					case EDrawCommand.ChangeRobotPlane:
						m_SimulatorMgr.ChangeRobotPlaneHandler( queCmd.RobotNumber, queCmd.nID, queCmd.bDefined, (float[])queCmd.Param );
						break;
					case EDrawCommand.ChangeRobotPallet:
						m_SimulatorMgr.ChangeRobotPalletHandler( queCmd.RobotNumber, queCmd.nID, queCmd.nKind );
						break;
					case EDrawCommand.TestCommand:
						System.Diagnostics.Trace.TraceInformation( "TestCommand" );
						break;
				}

				if( queCmd is System.IDisposable ) 
					((IDisposable)(CDrawCmdQue)queCmd).Dispose();

			}
			catch( System.Threading.ThreadAbortException )
			{
				System.Diagnostics.Trace.TraceInformation( "ThreadAbortException" );
			}

		}



		/// <summary>
		/// LockThread and UnLockThread must be paired on the same thread, since a Mutex belongs to
		/// the thread that acquired it; while it is held, AddCommand, ResetQue and ProcessCommand
		/// block.
		/// </summary>
		public void LockThread()
		{
			m_queMutex.WaitOne();
		}

		public void UnLockThread()
		{
			m_queMutex.ReleaseMutex();
		}

		private void AddQueCommand( CDrawCmdQue queCmd )
		{
			try
			{
				m_queMutex.WaitOne();
				m_que.Enqueue( queCmd );
			}
			finally
			{
				m_queMutex.ReleaseMutex();
			}
		}


		public enum EDrawCommand
		{
			NoOperation,
			ChangeOperationMode = 1,
			ChangeRobotLocal,
			ChangeRobotTool,
			ChangeRobotBox,
			ChangeRobotPlane,
			ChangeRobotPallet,
			TestCommand,
		};

		public EDrawCommand Command;
		public int			RobotNumber;
		public int			nID;
		public bool			bDefined;
		public int			nKind;
		public object		Param;
		public object		ParamAdd;

		private System.Collections.Queue	m_que;
		private System.Threading.Mutex		m_queMutex;

		/// <summary>
		/// Target of every handler call in ProcessCommand; it must be set on the holder instance,
		/// not on the queued records.
		/// </summary>
		public RobotSimulatorMgr m_SimulatorMgr;

	}
}
