/*
 * Bridges a COM source's connection-point events to .NET delegates. The provider is built around a
 * COM object used as an IConnectionPointContainer. The first handler added looks up the connection
 * point and creates the sink list. Each added handler gets its own sink helper, which is advised
 * on the connection point and keeps its cookie. The COM source then calls the helper's methods,
 * and the helper forwards each call to its delegate. Removing a handler unadvises its helper, and
 * removing the last one releases the connection point so a later add starts over.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace SPELPARSERMODLib 
{
	#region _ISpelParserEvents_SinkHelper
	/// <summary>
	/// Hidden from the type library, and with no class interface, so COM sees only the event
	/// interface this sink implements.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _ISpelParserEvents_SinkHelper : _ISpelParserEvents 
	{
	
		/// <summary>
		/// Cookie returned by IConnectionPoint.Advise for this sink; the remove_ methods pass it to
		/// Unadvise to detach exactly this helper.
		/// </summary>
		public int m_dwCookie;
		/// <summary>
		/// An add_ method sets exactly one of these delegate fields on each helper it creates, and
		/// the others stay null. Calls for the other events are then no-ops on that helper.
		/// </summary>
		public _ISpelParserEvents_CompilingEventEventHandler m_CompilingEventDelegate;
		public _ISpelParserEvents_LinkingEventEventHandler m_LinkingEventDelegate;
		public _ISpelParserEvents_CompileDoneEventEventHandler m_CompileDoneEventDelegate;
		public _ISpelParserEvents_LinkDoneEventEventHandler m_LinkDoneEventDelegate;
		public _ISpelParserEvents_WatchdogEventHandler m_WatchdogDelegate;
	
		/// <summary>
		/// pbStop is passed by reference, so a value the handler assigns flows back to the COM
		/// caller; with no handler it is left untouched.
		/// </summary>
		public  void CompilingEvent(string bstrInput, int Percent, int CurLine, int TotLines, ref object pbStop) 
		{
			if(m_CompilingEventDelegate != null) 
				m_CompilingEventDelegate(bstrInput, Percent, CurLine, TotLines, ref pbStop);
		}
	
		public  void LinkingEvent(string bstrFileName, int Percent, int CurProc, int TotalProcs, ref object pbStop) 
		{
			if(m_LinkingEventDelegate != null) 
				m_LinkingEventDelegate(bstrFileName, Percent, CurProc, TotalProcs, ref pbStop);
		}
	
		public  void CompileDoneEvent(string bstrFullScript, int retval) 
		{
			if(m_CompileDoneEventDelegate != null) 
				m_CompileDoneEventDelegate(bstrFullScript, retval);
		}
	
		public  void LinkDoneEvent(string bstrLinkName, int retval) 
		{
			if(m_LinkDoneEventDelegate != null) 
				m_LinkDoneEventDelegate(bstrLinkName, retval);
		}
	
		/// <summary>
		/// Forwards the parameterless notification only when this helper was created by
		/// add_Watchdog.
		/// </summary>
		public  void Watchdog() 
		{
			if(m_WatchdogDelegate != null) 
				m_WatchdogDelegate();
		}

		#region Constructor

		/// <summary>
		/// Internal, so helpers are only created inside this assembly, by the provider's add_
		/// methods, which set the cookie and delegate right after Advise.
		/// </summary>
		internal _ISpelParserEvents_SinkHelper() 
		{
			m_dwCookie = 0;
			m_CompilingEventDelegate = null;
			m_LinkingEventDelegate = null;
			m_CompileDoneEventDelegate = null;
			m_LinkDoneEventDelegate = null;
			m_WatchdogDelegate = null;
		}
    	
		#endregion

	}
	#endregion _ISpelParserEvents_SinkHelper

	#region _ISpelParserEvents_EventProvider

	/// <summary>
	/// Implements the event interface by keeping one advised sink helper per added handler.
	/// Connection state is set up lazily on the first add and torn down when the last helper is
	/// removed.
	/// </summary>
	internal sealed class _ISpelParserEvents_EventProvider : _ISpelParserEvents_Event , IDisposable 
	{
		#region Private Data Members
    
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer ; 
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint ;
	    
		/// <summary>
		/// Holds every currently advised helper of any event kind. It is null before the first add
		/// and again after the last removal, which is why the remove_ methods check it for null.
		/// </summary>
		private System.Collections.ArrayList  m_aEventSinkHelpers;
	    
		#endregion

		#region Initialization

		/// <summary>
		/// Called only while m_ConnectionPoint is null. It finds the connection point for the event
		/// interface and starts a fresh, empty helper list.
		/// </summary>
		private void Init() 
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint =null;
			Guid tmp = new Guid(0xAD8E49D7, 0x30A7, 0x49E0, 0xA4, 0xE7, 0xF1, 0x5F, 0xEA, 0xEB, 0xD1, 0xCE);//GUID of the event interface.
			// The GUID is passed by ref because the COM signature takes a reference to an IID.
			m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out tempConnectionPoint);
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)tempConnectionPoint;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
	
		#endregion
    
	    #region Event Hook-up

		public /* event */ void add_CompilingEvent(_ISpelParserEvents_CompilingEventEventHandler handler) 
		{
			// Serializes adds and removes on this provider, so the lazy Init, the Advise and the
			// list update happen as one step.
			lock (this) 
			{
				// A null connection point means either nothing has been added yet or the last
				// handler was removed, so the connection is rebuilt here.
				if(m_ConnectionPoint == null) 
				{
					Init();
				}

				_ISpelParserEvents_SinkHelper helper = new _ISpelParserEvents_SinkHelper();
				int cookie = 0;
				// Advise comes before the helper is stored. If it throws, the helper never enters
				// the list and no cookie needs undoing.
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_CompilingEventDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
		}
	  
		public void remove_CompilingEvent(_ISpelParserEvents_CompilingEventEventHandler handler) 
		{
			lock (this) 
			{
				if (m_aEventSinkHelpers != null) 
				{
					// len is the count before removal, so len == 1 below means the list has just
					// become empty. For example, with two helpers the first removal sees len 2 and
					// keeps the connection, and the second sees len 1 and releases it.
					int len = m_aEventSinkHelpers.Count;
					for (int i = 0; i < len; i++) 
					{
						_ISpelParserEvents_SinkHelper helper = (_ISpelParserEvents_SinkHelper)m_aEventSinkHelpers[i];
						// Delegate equality compares target and method, so an equivalent delegate
						// instance matches; helpers for other event kinds have this field null and
						// are skipped.
						if (helper.m_CompilingEventDelegate != null && helper.m_CompilingEventDelegate.Equals(handler)) 
						{
							m_aEventSinkHelpers.RemoveAt(i);
							// Detaches only this helper's sink from the COM source; other advised
							// helpers keep receiving calls.
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (len == 1) 
							{
								// If there are no more listeners, release the connection point...
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;

								// .. and drop the list.
								m_aEventSinkHelpers = null;
							}
							// Only the first matching helper is removed, so a handler added twice
							// needs two removals.
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Same lazy-init and per-handler Advise pattern as add_CompilingEvent, storing the linking
		/// delegate.
		/// </summary>
		public /* event */ void add_LinkingEvent(_ISpelParserEvents_LinkingEventEventHandler handler) 
		{
			lock (this) 
			{
				if(m_ConnectionPoint == null) 
				{
					Init();
				}
				_ISpelParserEvents_SinkHelper helper = new _ISpelParserEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_LinkingEventDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
		}
	  
		/// <summary>
		/// Matches on the linking delegate; len and the last-helper teardown follow the same rule
		/// as remove_CompilingEvent.
		/// </summary>
		public void remove_LinkingEvent(_ISpelParserEvents_LinkingEventEventHandler handler) 
		{
			lock (this) 
			{
				if (m_aEventSinkHelpers != null) 
				{
					int len = m_aEventSinkHelpers.Count;
					for (int i = 0; i < len; i++) 
					{
						_ISpelParserEvents_SinkHelper helper = (_ISpelParserEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (helper.m_LinkingEventDelegate != null && helper.m_LinkingEventDelegate.Equals(handler)) 
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (len == 1) 
							{
								// If there are no more listeners, release the connection point...
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;

								// .. and drop the list.
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Advises a helper that forwards only the compile-done notification with its script text
		/// and return value.
		/// </summary>
		public /* event */ void add_CompileDoneEvent(_ISpelParserEvents_CompileDoneEventEventHandler handler) 
		{
			lock (this) 
			{
				if(m_ConnectionPoint == null) 
				{
					Init();
				}
				_ISpelParserEvents_SinkHelper helper = new _ISpelParserEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_CompileDoneEventDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
		}
	  
		/// <summary>
		/// Removes the first helper whose compile-done delegate equals the handler, releasing the
		/// connection point if it was the only helper of any kind.
		/// </summary>
		public void remove_CompileDoneEvent(_ISpelParserEvents_CompileDoneEventEventHandler handler) 
		{
			lock (this) 
			{
				if (m_aEventSinkHelpers != null) 
				{
					int len = m_aEventSinkHelpers.Count;
					for (int i = 0; i < len; i++) 
					{
						_ISpelParserEvents_SinkHelper helper = (_ISpelParserEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (helper.m_CompileDoneEventDelegate != null && helper.m_CompileDoneEventDelegate.Equals(handler)) 
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (len == 1) 
							{
								// If there are no more listeners, release the connection point...
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;

								// .. and drop the list.
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Advises a helper that carries only the link-done delegate.
		/// </summary>
		public /* event */ void add_LinkDoneEvent(_ISpelParserEvents_LinkDoneEventEventHandler handler) 
		{
			lock (this) 
			{
				if(m_ConnectionPoint == null) 
				{
					Init();
				}
				_ISpelParserEvents_SinkHelper helper = new _ISpelParserEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_LinkDoneEventDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
		}
	  
		/// <summary>
		/// Teardown here counts helpers of all event kinds, so the connection point survives while
		/// handlers for other events remain.
		/// </summary>
		public void remove_LinkDoneEvent(_ISpelParserEvents_LinkDoneEventEventHandler handler) 
		{
			lock (this) 
			{
				if (m_aEventSinkHelpers != null) 
				{
					int len = m_aEventSinkHelpers.Count;
					for (int i = 0; i < len; i++) 
					{
						_ISpelParserEvents_SinkHelper helper = (_ISpelParserEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (helper.m_LinkDoneEventDelegate != null && helper.m_LinkDoneEventDelegate.Equals(handler)) 
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (len == 1) 
							{
								// If there are no more listeners, release the connection point...
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;

								// .. and drop the list.
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Registers a watchdog handler on its own advised helper.
		/// </summary>
		public /* event */ void add_Watchdog(_ISpelParserEvents_WatchdogEventHandler handler) 
		{
			lock (this) 
			{
				if(m_ConnectionPoint == null) 
				{
					Init();
				}
				_ISpelParserEvents_SinkHelper helper = new _ISpelParserEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_WatchdogDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
		}
	  
		/// <summary>
		/// Same first-match removal and last-helper release as the other remove_ methods, keyed on
		/// the watchdog delegate.
		/// </summary>
		public void remove_Watchdog(_ISpelParserEvents_WatchdogEventHandler handler) 
		{
			lock (this) 
			{
				if (m_aEventSinkHelpers != null) 
				{
					int len = m_aEventSinkHelpers.Count;
					for (int i = 0; i < len; i++) 
					{
						_ISpelParserEvents_SinkHelper helper = (_ISpelParserEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (helper.m_WatchdogDelegate != null && helper.m_WatchdogDelegate.Equals(handler)) 
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							
							if (len == 1) 
							{
								// If there are no more listeners, release the connection point...
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;

								// .. and drop the list.
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

   		#endregion Event Hook-up

		#region Constructors and IDispose

		/// <summary>
		/// The cast throws if the object is not an IConnectionPointContainer. No connection point
		/// is looked up until the first handler is added.
		/// </summary>
		public _ISpelParserEvents_EventProvider(object container) 
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
	    }
	  
		/// <summary>
		/// Only suppresses finalization; helpers stay advised until their handlers are removed
		/// through the remove_ methods.
		/// </summary>
		public void Dispose() 
		{
			GC.SuppressFinalize(this);
		}
    
		#endregion Constructors and IDispose
	}
	#endregion _ISpelParserEvents_EventProvider
}
