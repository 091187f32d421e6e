/*
 * Holds the vision-project state: sequences, calibrations, camera settings and the display buffers
 * that live video and result graphics are drawn into. Load rebuilds sequences and calibrations
 * from the project's .vis settings file and its .cax binary calibration file, and Save writes both
 * back through temporary copies. Edits go through Create/Delete methods that keep the 1-based
 * numbering dense, mirror the change to the network camera when online, and set Changed. At run
 * time, Update polls the connected cameras for new video and results and raises NewResults. Most
 * property reads and writes pass straight through to NetworkCameras, indexed by 1-based camera
 * number.
 */
namespace jalmeTix
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.IO;
	using System.Runtime.InteropServices;
	using System.Threading;
	using System.Windows.Forms;
	using beldaNor;

	public partial class CVision
	{
		/// <summary>
		/// Carries the integer error code passed to FireCriticalError to CriticalError subscribers.
		/// </summary>
		public class CriticalErrorEventArgs : EventArgs
		{
			public int ErrorCode;

			public CriticalErrorEventArgs(int errCode)
			{
				this.ErrorCode = errCode;
			}
		}

		/// <summary>
		/// Sent with DataChanged; Changed repeats the value just stored by the Changed property
		/// setter.
		/// </summary>
		public class DataChangedEventArgs : EventArgs
		{
			public bool Changed;
		}

		/// <summary>
		/// Raised by Update after one sequence's results have been read into its sequence and
		/// object instances; SequenceNumber is the 1-based sequence number.
		/// </summary>
		public class NewResultsEventArgs : EventArgs
		{
			public int SequenceNumber;

			public NewResultsEventArgs(int seqNum)
			{
				this.SequenceNumber = seqNum;
			}
		}

		/// <summary>
		/// Per-camera configuration entry in Cameras; only network cameras get property, run and
		/// file calls forwarded to them.
		/// </summary>
		public class SCameraConfig
		{
			public bool IsNetworkCamera;
		}

		/// <summary>
		/// SequenceName stays null when the current sequence is cleared, as in Load and
		/// DeleteSequence.
		/// </summary>
		public class SequenceChangedEventArgs : EventArgs
		{
			public string SequenceName;
		}

		/// <summary>
		/// Reports the camera resolution that UpdateVideoSize has just adopted.
		/// </summary>
		public class VideoSizeChangedEventArgs : EventArgs
		{
			public int Width;

			public int Height;

			public VideoSizeChangedEventArgs(int width, int height)
			{
				this.Width = width;
				this.Height = height;
			}
		}
		public delegate void CriticalErrorEventHandler(object sender, CriticalErrorEventArgs e);

		public delegate void DataChangedEventHandler(object sender, DataChangedEventArgs e);

		public delegate void NewResultsEventHandler(object sender, NewResultsEventArgs e);

		public delegate void SequenceChangedEventHandler(object sender, SequenceChangedEventArgs e);

		public delegate void VideoSizeChangedEventHandler(object sender, VideoSizeChangedEventArgs e);

		/// <summary>
		/// Class-wide default resolution, set by the static constructor to 640 by 480.
		/// </summary>
		public static int VIS_DEFAULT_VIDEOWIDTH;

		public static int VIS_DEFAULT_VIDEOHEIGHT;

		/// <summary>
		/// Shared by all instances, so the Update throttle counts calls across every CVision
		/// object.
		/// </summary>
		private static int s_updateCount;

		/// <summary>
		/// Changed only takes effect while this is true, so flags set during running tasks are
		/// dropped.
		/// </summary>
		public bool AllTasksStopped;

		public string AppDriveAndPath;

		/// <summary>
		/// Filled by LoadCameraDefs and searched by CheckCameraDef.
		/// </summary>
		public List<CCameraDef> CameraDefs;

		public CCalib CurrentCalib;

		public bool ForceGraphicsOn;

		public bool ForceLabelsOff;

		public CGDI GDI;

		public int LangID;

		public bool NoPaint;

		public List<string> OutputBits;

		/// <summary>
		/// Highest camera number used by any sequence, recomputed by UpdateProjectCameras.
		/// </summary>
		public int ProjectCameraCount;

		public string ProjectDir;

		public string ProjectGUID;

		public string ProjectName;

		public bool ProjectReadOnly;

		public CNetworkCameras NetworkCameras;

		public bool UsingSpelSockets;

		public int VideoHeight;

		public int VideoWidth;

		public IRCIF3 RCIF;

		public event CriticalErrorEventHandler CriticalError;

		public event DataChangedEventHandler DataChanged;

		public event NewResultsEventHandler NewResults;

		public event SequenceChangedEventHandler SequenceChanged;

		public event VideoSizeChangedEventHandler VideoSizeChanged;

		private List<CCalib> m_calibs;

		private List<SCameraConfig> m_cameras;

		/// <summary>
		/// Cleared by Load and by a successful Save(); set through the Changed property.
		/// </summary>
		private bool m_changed;

		private bool m_creatingSequence;

		/// <summary>
		/// 1-based camera number; the constructor uses -1 for no camera, and UpdateVideoSize
		/// ignores values below 1.
		/// </summary>
		private int m_currentCamera;

		private CVisionSequence m_currentSequence;

		private bool m_displayHasScrollBars;

		private int m_displayHwnd;

		private int m_displayHeight;

		private int m_displayScrollBarWidth;

		/// <summary>
		/// Size of the grey video buffer, the smaller of display size and camera resolution in each
		/// axis, worked out by InitVideo.
		/// </summary>
		private int m_displayVideoHeight;

		private int m_displayVideoWidth;

		private int m_displayWidth;

		private int m_displayXOffset;

		private int m_displayYOffset;

		private Bitmap m_dontCareBitmap;

		private Bitmap m_dontCareEraseBitmap;
		private bool m_graphicsEnabled;

		private Bitmap m_graphicsBitmap;
		/// <summary>
		/// Working mask fetched from the camera for the current model; edits are sent back by
		/// SetDontCarePixels.
		/// </summary>
		private byte[,] m_modelDontCareMask;

		/// <summary>
		/// Copy of the mask as first fetched, used by RestoreDontCarePixels to undo edits.
		/// </summary>
		private byte[,] m_modelOrgDontCareMask;

		/// <summary>
		/// Set when the display buffers must be rebuilt for a new size, camera or window.
		/// </summary>
		private bool m_initVideo;

		/// <summary>
		/// True for the whole of Load; suppresses the Changed event, recompiles and network create
		/// calls in CreateSequence and CreateCalib.
		/// </summary>
		private bool m_loading;

		/// <summary>
		/// Model files queued for removal; they are deleted only by a non-temporary Save, and Load
		/// drops the list without deleting.
		/// </summary>
		private List<string> m_modelFilesToDelete;

		private bool m_newGraphicsReady;

		private bool m_offLineMode;

		/// <summary>
		/// Serializes painting; LockPaint and UnlockPaint must be called as a pair on the same
		/// thread.
		/// </summary>
		private Mutex m_paintMutex;

		private int m_runtimeCamera;

		/// <summary>
		/// When true, Update can follow several cameras and switches the current sequence to
		/// whichever one reported.
		/// </summary>
		private bool m_runtimeGraphicsOnly;

		private List<CVisionSequence> m_sequences;

		private CVGMouse m_vgMouse;

		private List<CNetworkCamera> m_networkCameras;

		private bool m_showingModel;

		private bool m_showLive;

		private bool m_teachingCalPoints;

		private Bitmap m_videoBitmap;

		private byte[] m_videoData;

		private bool m_newVideoReady;

		private bool m_updateSizeHandles;

		private bool m_videoCleared;

		private bool m_videoDisabled;

		/// <summary>
		/// Update only polls cameras on every Nth call, N read from the registry with a default of
		/// 2.
		/// </summary>
		private int m_videoUpdateCount;

		private Graphics m_videoGraphics;

		private double m_zoom;

		/// <summary>
		/// Finds a calibration by number or by name. Any text that parses as an integer is treated
		/// as a number, so "-2" and "2" both give the second calibration and a calibration named
		/// "3" can never be found by its name. Names are matched ignoring case; null is returned
		/// when nothing matches.
		/// </summary>
		public CCalib get_Calibs(string name)
		{
			int number;
			if (int.TryParse(name, out number))
			{
				int index = System.Math.Abs(number) - 1;
				if (index >= 0 && index < this.m_calibs.Count)
				{
					return this.m_calibs[index];
				}
				return null;
			}
			for (int i = 0; i < this.m_calibs.Count; i++)
			{
				if (string.Compare(name, this.m_calibs[i].Name, StringComparison.OrdinalIgnoreCase) == 0)
				{
					return this.m_calibs[i];
				}
			}
			return null;
		}

		/// <summary>
		/// Takes a 1-based calibration number; out-of-range numbers, including 0, give null.
		/// </summary>
		public CCalib get_Calibs(int index)
		{
			index--;
			if (index >= 0 && index < this.m_calibs.Count)
			{
				return this.m_calibs[index];
			}
			return null;
		}

		public List<CCalib> Calibs
		{
			get
			{
				return this.m_calibs;
			}
		}

		/// <summary>
		/// Setting a camera number above zero while online tries to connect that network camera if
		/// it is not connected. Only a real change of number erases runtime-only graphics, re-reads
		/// the video size and flags the display buffers for rebuilding.
		/// </summary>
		public int CurrentCamera
		{
			get
			{
				return this.m_currentCamera;
			}
			set
			{
				bool changed = this.m_currentCamera != value;
				this.m_currentCamera = value;
				if (!this.m_offLineMode && value > 0 && (!this.NetworkCameras[value].Connected && !this.NetworkCameras[this.m_currentCamera].Connect(true, true)))
				{
					this.m_offLineMode = false;
				}
				if (changed)
				{
					if (this.m_runtimeGraphicsOnly)
					{
						CVisionSequence currentSequence = this.m_currentSequence;
						if (currentSequence != null)
						{
							currentSequence.Erase();
						}
					}
					this.UpdateVideoSize();
					this.m_initVideo = true;
				}
			}
		}

		/// <summary>
		/// Every assignment raises SequenceChanged, even when the same sequence is assigned again.
		/// </summary>
		public CVisionSequence CurrentSequence
		{
			get
			{
				return this.m_currentSequence;
			}
			set
			{
				this.m_currentSequence = value;
				SequenceChangedEventHandler scEvent = this.SequenceChanged;
				SequenceChangedEventArgs e = new SequenceChangedEventArgs();
				if (value != null)
				{
					e.SequenceName = value.Name;
				}
				if (scEvent != null)
				{
					scEvent(this, e);
				}
			}
		}

		/// <summary>
		/// Takes a 1-based camera number and returns null when it is out of range.
		/// </summary>
		public SCameraConfig get_Cameras(int index)
		{
			index--;
			if (index >= 0 && index < this.m_cameras.Count)
			{
				return this.m_cameras[index];
			}
			return null;
		}

		public List<SCameraConfig> Cameras
		{
			get
			{
				return this.m_cameras;
			}
		}

		/// <summary>
		/// Assignments made while loading or while tasks are running are ignored entirely, so
		/// m_changed keeps its old value. Otherwise the new value is stored, DataChanged is raised
		/// and the robot-side program is forced to recompile, whether the value is true or false.
		/// </summary>
		public bool Changed
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.m_changed;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (!this.m_loading && this.AllTasksStopped)
				{
					DataChangedEventHandler scEvent = this.DataChanged;
					DataChangedEventArgs e = new DataChangedEventArgs();
					this.m_changed = value;
					e.Changed = value;
					if (scEvent != null)
					{
						scEvent(this, e);
					}
					this.RCIF.ForceRecompile();
				}
			}
		}

		public bool CreatingSequence
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.m_creatingSequence;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.m_creatingSequence = value;
			}
		}

		public bool DisplayHasScrollBars
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.m_displayHasScrollBars;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.m_displayHasScrollBars = value;
			}
		}

		public int DisplayHwnd
		{
			get
			{
				return this.m_displayHwnd;
			}
			set
			{
				this.m_displayHwnd = value;
			}
		}

		public int DisplayHeight
		{
			get
			{
				return this.m_displayHeight;
			}
		}

		public int DisplayScrollBarWidth
		{
			get
			{
				return this.m_displayScrollBarWidth;
			}
			set
			{
				this.m_displayScrollBarWidth = value;
			}
		}

		public int DisplayWidth
		{
			get
			{
				return this.m_displayWidth;
			}
		}

		/// <summary>
		/// The offset is also given to GDI so drawing shifts with the scrolled view, and size
		/// handles are flagged for redraw.
		/// </summary>
		public int DisplayXOffset
		{
			get
			{
				return this.m_displayXOffset;
			}
			set
			{
				this.m_displayXOffset = value;
				this.GDI.XOffset = value;
				this.m_updateSizeHandles = true;
			}
		}

		public int DisplayYOffset
		{
			get
			{
				return this.m_displayYOffset;
			}
			set
			{
				this.m_displayYOffset = value;
				this.GDI.YOffset = value;
				this.m_updateSizeHandles = true;
			}
		}

		public Bitmap DontCareBitmap
		{
			get
			{
				return this.m_dontCareBitmap;
			}
		}

		public Bitmap DontCareEraseBitmap
		{
			get
			{
				return this.m_dontCareEraseBitmap;
			}
		}

		/// <summary>
		/// Turning graphics on reselects the object the mouse helper had active so its size handles
		/// come back; turning them off hides the handles and repaints the image without overlays.
		/// </summary>
		public bool GraphicsEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.m_graphicsEnabled;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.m_graphicsEnabled = value;
				if (value)
				{
					CVGMouse mouse = this.m_vgMouse;
					if (mouse.ActiveObject > 0)
					{
						mouse.ActivateObject(mouse.ActiveObject);
					}
				}
				else
				{
					this.m_vgMouse.HideSizeHandles();
					this.PaintImage();
				}
			}
		}

		/// <summary>
		/// Counts configured camera entries, not connected cameras.
		/// </summary>
		public int MaxCameras
		{
			get
			{
				return this.m_cameras.Count;
			}
		}

		public byte[,] ModelDontCareMask
		{
			get
			{
				return this.m_modelDontCareMask;
			}
		}

		public CVGMouse Mouse
		{
			get
			{
				return this.m_vgMouse;
			}
		}

		public bool NewVideoReady
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.m_newVideoReady;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.m_newVideoReady = value;
			}
		}

		public bool OffLineMode
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.m_offLineMode;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.m_offLineMode = value;
			}
		}

		public int RuntimeCamera
		{
			get
			{
				return this.m_runtimeCamera;
			}
			set
			{
				this.m_runtimeCamera = value;
				this.UpdateVideoSize();
			}
		}

		public bool RuntimeGraphicsOnly
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.m_runtimeGraphicsOnly;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.m_runtimeGraphicsOnly = value;
			}
		}

		/// <summary>
		/// Looks up a sequence by name, ignoring case; null when absent.
		/// </summary>
		public CVisionSequence this[string name]
		{
			get
			{
				for (int i = 0; i < this.m_sequences.Count; i++)
				{
					if (string.Compare(name, this.m_sequences[i].Name, StringComparison.OrdinalIgnoreCase) == 0)
					{
						return this.m_sequences[i];
					}
				}
				return null;
			}
		}

		/// <summary>
		/// Takes a 1-based sequence number, the same numbering stored in SequenceNumber; 0 or
		/// out-of-range numbers give null.
		/// </summary>
		public CVisionSequence this[int index]
		{
			get
			{
				index--;
				if (index >= 0 && index < this.m_sequences.Count)
				{
					return this.m_sequences[index];
				}
				return null;
			}
		}

		public List<CVisionSequence> Sequences
		{
			get
			{
				return this.m_sequences;
			}
		}

		public bool ShowLive
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.m_showLive;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.m_showLive = value;
			}
		}

		/// <summary>
		/// Leaving model display frees both don't-care bitmaps; they are left in place when it is
		/// turned on.
		/// </summary>
		public bool ShowingModel
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.m_showingModel;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.m_showingModel = value;
				if (!value)
				{
					Bitmap dontCareBitmap = this.m_dontCareBitmap;
					if (dontCareBitmap != null)
					{
						dontCareBitmap.Dispose();
						this.m_dontCareBitmap = null;
					}
					dontCareBitmap = this.m_dontCareEraseBitmap;
					if (dontCareBitmap != null)
					{
						dontCareBitmap.Dispose();
						this.m_dontCareEraseBitmap = null;
					}
				}
			}
		}

		public bool TeachingCalPoints
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.m_teachingCalPoints;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.m_teachingCalPoints = value;
			}
		}

		public Bitmap VideoBitmap
		{
			get
			{
				return this.m_videoBitmap;
			}
		}

		public bool VideoDisabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.m_videoDisabled;
			}
		}

		public double Zoom
		{
			get
			{
				return this.m_zoom;
			}
			set
			{
				this.m_zoom = value;
			}
		}

		/// <summary>
		/// Sets the shared default resolution to 640 by 480 before any instance exists.
		/// </summary>
		static CVision()
		{
			VIS_DEFAULT_VIDEOHEIGHT = 480;
			VIS_DEFAULT_VIDEOWIDTH = 640;
		}

		/// <summary>
		/// Sets up an empty project with no current camera (-1), graphics enabled and zoom 1.0. The
		/// GDI, network-camera list and mouse helper are given a back reference to this instance.
		/// Whether video is disabled and the Update polling interval come from machine registry
		/// values, with defaults false and 2.
		/// </summary>
		public CVision()
		{
			this.AllTasksStopped = true;
			this.CameraDefs = new List<CCameraDef>();
			this.CurrentCalib = null;
			this.ProjectCameraCount = 1;
			this.ProjectReadOnly = false;
			this.UsingSpelSockets = false;
			this.m_currentSequence = null;
			CGDI gDI = new CGDI(this);
			this.GDI = gDI;
			this.m_calibs = new List<CCalib>();
			this.m_cameras = new List<SCameraConfig>();
			this.m_creatingSequence = false;
			this.m_currentCamera = -1;
			this.m_displayHasScrollBars = false;
			this.m_displayHwnd = 0;
			this.m_displayScrollBarWidth = 16;
			this.m_displayXOffset = 0;
			this.m_displayYOffset = 0;
			this.m_dontCareBitmap = null;
			this.m_dontCareEraseBitmap = null;
			this.m_modelDontCareMask = null;
			this.m_modelOrgDontCareMask = null;
			this.ForceLabelsOff = false;
			this.ForceGraphicsOn = false;
			this.m_graphicsBitmap = null;
			this.m_graphicsEnabled = true;
			this.m_initVideo = false;
			this.m_loading = false;
			this.m_modelFilesToDelete = new List<string>();
			this.m_newGraphicsReady = false;
			this.m_newVideoReady = false;
			this.m_offLineMode = false;
			this.m_paintMutex = new Mutex();
			this.NoPaint = false;
			this.OutputBits = new List<string>();
			this.m_runtimeGraphicsOnly = false;
			this.m_sequences = new List<CVisionSequence>();
			this.m_showingModel = false;
			this.m_showLive = false;
			CNetworkCameras networkCameras = new CNetworkCameras();
			this.NetworkCameras = networkCameras;
			networkCameras.Vision = this;
			this.m_teachingCalPoints = false;
			CVGMouse vgMouse = new CVGMouse();
			this.m_vgMouse = vgMouse;
			vgMouse.Vision = this;
			this.VideoWidth = 640;
			this.VideoHeight = 480;
			this.m_updateSizeHandles = false;
			this.m_videoBitmap = null;
			this.m_videoCleared = false;
			this.m_videoData = null;
			this.m_videoDisabled = Utils.GetMachineRegistryValue("Misc","VideoDisabled", false);
			this.m_videoUpdateCount = Utils.GetMachineRegistryValue("Vision", "VideoUpdateCount", 2);
			this.m_zoom = 1.0;
		}

		/// <summary>
		/// Queues a path for deletion at the next non-temporary Save; a path already queued,
		/// compared ignoring case, is not added twice.
		/// </summary>
		public void AddModelFileToDelete(string path)
		{
			for (int i = 0; i < this.m_modelFilesToDelete.Count; i++)
			{
				if (string.Compare(path, this.m_modelFilesToDelete[i], StringComparison.OrdinalIgnoreCase) == 0)
				{
					return;
				}
			}
			this.m_modelFilesToDelete.Add(path);
		}

		/// <summary>
		/// Compares the model string exactly, case included, against each loaded camera definition.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool CheckCameraDef(string model)
		{
			foreach (CCameraDef cameraDef in this.CameraDefs)
			{
				if (cameraDef.Model == model)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Shows a caption-table message and returns true when the project is read-only, so callers
		/// can stop before editing.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool CheckReadOnly()
		{
			if (this.ProjectReadOnly)
			{
				Utils.MsgBox(CCaptions.GetCaption(1952));
				return true;
			}
			return false;
		}

		/// <summary>
		/// Shows a message and returns true while the current sequence is running; it expects a
		/// current sequence to be set.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool CheckSequenceRunning()
		{
			if (this.m_currentSequence.Running)
			{
				Utils.MsgBox(CCaptions.GetCaption(2285));
				return true;
			}
			return false;
		}

		/// <summary>
		/// Fetches the current object's mask from the camera first if none is held, returning the
		/// camera's status if that fails. It then sends an all-zero mask with the held mask's
		/// dimensions to the current camera, clearing every don't-care pixel, and returns that
		/// call's status. m_modelDontCareMask itself is left unchanged, so SetDontCarePixels can
		/// still resend it.
		/// </summary>
		public int ClearDontCarePixels()
		{
			int dontCarePixels = 0;
			CVisionSequence sequence = this.m_currentSequence;
			string seqName = sequence.Name;
			string objName = sequence.CurrentObject.Name;
			if (this.m_modelDontCareMask == null)
			{
				dontCarePixels = this.GetDontCarePixels(sequence.Camera, seqName, objName);
				if (dontCarePixels != 0)
				{
					return dontCarePixels;
				}
			}
			if (this.m_modelDontCareMask != null)
			{
				int width = this.m_modelDontCareMask.GetLength(0);
				int height = this.m_modelDontCareMask.GetLength(1);
				byte[,] mask = new byte[width, height];
				// The length is the total element count, so the whole 2-D array is zeroed.
				Array.Clear(mask, 0, height * width);
				dontCarePixels = this.NetworkCameras[this.m_currentCamera].SetDontCarePixels(seqName, objName, mask);
			}
			return dontCarePixels;
		}

		/// <summary>
		/// Appends a new calibration numbered by its position (the first gets 1). While online and
		/// not loading, the calibration is also created on camera 1 when camera 1 is a network
		/// camera. Outside loading it forces a recompile, and it always sets Changed, which Changed
		/// ignores during loading.
		/// </summary>
		public CCalib CreateCalib(string name)
		{
			CCalib ccalib = new CCalib();
			ccalib.Vision = this;
			ccalib.Name = name;
			this.m_calibs.Add(ccalib);
			ccalib.CalibNumber = this.m_calibs.Count;
			if (!this.m_offLineMode && !this.m_loading && this.get_Cameras(1).IsNetworkCamera)
			{
				this.NetworkCameras[1].CreateCal(name);
			}
			if (!this.m_loading)
			{
				this.RCIF.ForceRecompile();
			}
			this.Changed = true;
			return ccalib;
		}
		/// <summary>
		/// Replaces any existing .vis file with a minimal one that holds only the project GUID and
		/// camera number 1; projectDir is joined to the name directly, so it must end with a
		/// separator.
		/// </summary>
		public void CreateNewFile(string projectDir, string projectName, string projectGUID)
		{
			CWBCommon cwbCommon = new CWBCommon();
			string fileName = projectDir + projectName + ".vis";
			new FileInfo(fileName).Delete();
			cwbCommon.EnvOpenFile(fileName);
			cwbCommon.EnvSetValue("GUID", projectGUID);
			cwbCommon.EnvSetValue("CameraNumber", 1);
			cwbCommon.EnvFlushFile();
			cwbCommon.EnvCloseFile();
		}

		/// <summary>
		/// Adds a sequence numbered by its position in the list and returns it. Video is disabled
		/// for the duration and restored from the saved value at the end. When online and not
		/// loading with camera 1 on the network, the sequence is created on camera 1; a non-zero
		/// status switches the whole instance to offline mode, while success on a CompactVision
		/// camera assigns the sequence to camera 1. A non-empty copySeqName copies settings from
		/// that existing sequence after the network step.
		/// </summary>
		public CVisionSequence CreateSequence(string seqName, string copySeqName)
		{
			CVisionSequence vs = new CVisionSequence();
			this.m_creatingSequence = true;
			bool videoDisabled = this.m_videoDisabled;
			this.m_videoDisabled = true;
			vs.Vision = this;
			vs.Name = seqName;
			this.m_sequences.Add(vs);
			vs.SequenceNumber = this.m_sequences.Count;
			if (!this.m_offLineMode && !this.m_loading && this.get_Cameras(1).IsNetworkCamera)
			{
				if (this.NetworkCameras[1].CreateSequence(seqName) != 0)
				{
					this.m_offLineMode = true;
				}
				else if (this.NetworkCameras[1].CameraType == CNetworkCamera.ECameraType.CompactVision)
				{
					vs.Camera = 1;
				}
			}
			if (!string.IsNullOrEmpty(copySeqName))
			{
				vs.Copy(this[copySeqName]);
			}
			if (!this.m_loading)
			{
				this.RCIF.ForceRecompile();
			}
			this.Changed = true;
			this.m_videoDisabled = videoDisabled;
			this.m_creatingSequence = false;
			return vs;
		}

		/// <summary>
		/// Removes the named calibration, renumbers the rest from 1, deletes it on its camera when
		/// online, and fixes up sequences that referred to calibrations by number. It expects the
		/// name to exist.
		/// </summary>
		public void DeleteCalib(string name)
		{
			int calibNumber = this.get_Calibs(name).CalibNumber;
			int index = calibNumber - 1;
			int camera = this.m_calibs[index].Camera;
			this.m_calibs.RemoveAt(index);
			for (int i = 0; i < this.m_calibs.Count; i++)
			{
				this.m_calibs[i].CalibNumber = i + 1;
			}
			if (!this.m_offLineMode)
			{
				SCameraConfig cameras = this.get_Cameras(camera);
				if (cameras.IsNetworkCamera)
				{
					this.NetworkCameras[camera].DeleteCal(name);
				}
			}
			// Sequences using the deleted calibration fall back to "None". Those using a later one
			// are re-pointed by name to the calibration that shifted down one place. Example: with
			// A, B, C numbered 1 to 3 and B deleted, a sequence with CalIndex 3 reads m_calibs[1],
			// which is now C.
			for (int i = 0; i < this.m_sequences.Count; i++)
			{
				int calIndex = this.m_sequences[i].CalIndex;
				if (calIndex == calibNumber)
				{
					this.m_sequences[i].Calibration = "None";
				}
				else if (calIndex > calibNumber)
				{
					this.m_sequences[i].Calibration = this.m_calibs[calIndex - 2].Name;
				}
			}
			this.RCIF.ForceRecompile();
			this.Changed = true;
		}

		/// <summary>
		/// Removes the named sequence, which must exist, keeping everything that refers to
		/// sequences by number consistent. Video is disabled during the work and restored at the
		/// end.
		/// </summary>
		public void DeleteSequence(string name)
		{
			bool videoDisabled = this.m_videoDisabled;
			this.m_videoDisabled = true;
			int sequenceNumber = this[name].SequenceNumber;
			// Calibrations that targeted the deleted sequence are set to 0; those pointing at
			// later sequences are decremented to follow the renumbering below. Example: deleting
			// sequence 2 turns a TargetSeqNum of 3 into 2.
			for (int i = 0; i < this.m_calibs.Count; i++)
			{
				if (this.m_calibs[i].TargetSeqNum == sequenceNumber)
				{
					this.m_calibs[i].TargetSeqNum = 0;
				}
				else if (this.m_calibs[i].TargetSeqNum > sequenceNumber)
				{
					CCalib calib = this.m_calibs[i];
					calib.TargetSeqNum -= 1;
				}
				if (this.m_calibs[i].UpwardSeqNum == sequenceNumber)
				{
					this.m_calibs[i].UpwardSeqNum = 0;
				}
				else if (this.m_calibs[i].UpwardSeqNum > sequenceNumber)
				{
					CCalib calib = this.m_calibs[i];
					calib.UpwardSeqNum -= 1;
				}
			}
			int num = sequenceNumber - 1;
			// If the deleted sequence is current, the current sequence is cleared and
			// SequenceChanged fires with a null name before the object is disposed.
			if (this.m_currentSequence == this.m_sequences[num])
			{
				this.m_currentSequence = null;
				SequenceChangedEventArgs e = new SequenceChangedEventArgs();
				SequenceChangedEventHandler scEvent = this.SequenceChanged;
				if (scEvent != null)
				{
					scEvent(this, e);
				}
			}
			// The camera number is saved before removal because it is needed afterwards for the
			// network delete and the in-use check.
			int camera = this.m_sequences[num].Camera;
			this.m_sequences[num].Delete();
			IDisposable disposable = this.m_sequences[num] as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			this.m_sequences.RemoveAt(num);
			// Renumbers the remaining sequences 1..n so indexer lookups and stored SequenceNumber
			// values agree again.
			for (int j = 0; j < this.m_sequences.Count; j++)
			{
				this.m_sequences[j].SequenceNumber = j + 1;
			}
			if (!this.m_offLineMode)
			{
				SCameraConfig cameras = this.get_Cameras(camera);
				if (cameras.IsNetworkCamera)
				{
					// After removing the sequence from the camera, the camera is disconnected only
					// when no remaining sequence uses it; calibrations are not checked here.
					this.NetworkCameras[camera].DeleteSequence(name);
					bool cameraInUse = false;
					foreach (CVisionSequence sequence in this.m_sequences)
					{
						if (sequence.Camera == camera)
						{
							cameraInUse = true;
							break;
						}
					}
					if (!cameraInUse)
					{
						this.NetworkCameras[camera].Disconnect();
					}
				}
			}
			this.UpdateProjectCameras();
			this.RCIF.ForceRecompile();
			this.Changed = true;
			this.m_videoDisabled = videoDisabled;
		}

		/// <summary>
		/// NetworkCameras is indexed from 1 to Count inclusive.
		/// </summary>
		public void DisconnectNetworkCameras()
		{
			for (int i = 1; i <= this.NetworkCameras.Count; i++)
			{
				this.NetworkCameras[i].Disconnect();
			}
		}
		/// <summary>
		/// Raises CriticalError with the given code; nothing happens if there are no subscribers.
		/// </summary>
		public void FireCriticalError(int errCode)
		{
			CriticalErrorEventHandler criticalError = this.CriticalError;
			CriticalErrorEventArgs e = new CriticalErrorEventArgs(errCode);
			if (criticalError != null)
			{
				criticalError(this, e);
			}
		}

		/// <summary>
		/// Produces the display strings used for boolean choices; GetBooleanValue accepts only the
		/// exact true string back.
		/// </summary>
		public static string GetBooleanName([MarshalAs(UnmanagedType.U1)] bool value)
		{
			if (value)
			{
				return "1 - True";
			}
			return "0 - False";
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool GetBooleanValue(string choice)
		{
			return choice == "1 - True";
		}

		/// <summary>
		/// Resolves a name to either a calibration or a sequence and returns 0, or 7505 when
		/// neither is found. A numeric name chooses by sign: negative means calibration number, so
		/// "-1" gives calibration 1, while zero or positive means sequence number, so "0" finds
		/// nothing. A non-numeric name is tried as a calibration first, so a calibration wins over
		/// a sequence with the same name.
		/// </summary>
		public int GetCalOrSeq(string name, ref CCalib cal, ref CVisionSequence seq)
		{
			cal = null;
			seq = null;
			int num = 0;
			int value;
			if (int.TryParse(name, out value))
			{
				if (value < 0)
				{
					cal = this.get_Calibs(System.Math.Abs(value));
				}
				else
				{
					seq = this[value];
				}
			}
			else
			{
				cal = this.get_Calibs(name);
				if (cal == null)
				{
					seq = this[name];
				}
			}
			if (seq == null && cal == null)
			{
				num = 7505;
			}
			return num;
		}

		/// <summary>
		/// Asks the camera for the object's mask, which it writes into m_modelDontCareMask. On
		/// success (status 0) a same-sized copy is kept in m_modelOrgDontCareMask so
		/// RestoreDontCarePixels can undo later edits.
		/// </summary>
		public int GetDontCarePixels(int camera, string seqName, string objName)
		{
			int dontCarePixels = this.NetworkCameras[camera].GetDontCarePixels(seqName, objName, ref this.m_modelDontCareMask);
			if (dontCarePixels == 0)
			{
				if (this.m_modelOrgDontCareMask != null)
				{
					this.m_modelOrgDontCareMask = null;
				}
				this.m_modelOrgDontCareMask = new byte[this.m_modelDontCareMask.GetLength(0), this.m_modelDontCareMask.GetLength(1)];
				int num = this.m_modelDontCareMask.GetLength(1) * this.m_modelDontCareMask.GetLength(0);
				Array.Copy(this.m_modelDontCareMask, this.m_modelOrgDontCareMask, num);
			}
			return dontCarePixels;
		}

		/// <summary>
		/// Forwarded to the network camera by 1-based number; the camera's status code is returned
		/// unchanged.
		/// </summary>
		public int GetFile(int camera, string srcCameraFile, string destPCFile)
		{
			return this.NetworkCameras[camera].GetFile(srcCameraFile, destPCFile);
		}

		public int GetHistogram(int camera, string seqName, string objName, ref int[] data)
		{
			return this.NetworkCameras[camera].GetHistogram(seqName, objName, ref data);
		}

		/// <summary>
		/// Converts a project .vis file in the section-and-property text format into this
		/// application's key/value settings file, then copies model files. Nothing happens when the
		/// source .vis is missing; an existing destination .vis is deleted first.
		/// </summary>
		public void ImportMivolixRCVisionFile(string srcProjectPath, string srcProjectName, string destProjectPath, string destProjectName)
		{
			CWBCommon cWBCommon = new CWBCommon();
			StreamReader encStreamReader = null;
			string sequenceKey = null;
			string key = null;
			// Spaces, '=', ',' and '#' all split tokens, so a line such as "SearchWin = 10, 20,
			// 30, 40" becomes the name followed by four values.
			string[] separators = new string[]
			{
				" ",
				"=",
				",",
				"#"
			};
			string srcFile = string.Format("{0}\\{1}{2}", srcProjectPath, srcProjectName, ".vis");
			string destFile = string.Format("{0}\\{1}{2}", destProjectPath, destProjectName, ".vis");
			if (File.Exists(srcFile))
			{
				try
				{
					try
					{
						if (File.Exists(destFile))
						{
							File.Delete(destFile);
						}
						int stepCount = 0;
						int calibCount = 0;
						int sequenceCount = 0;
						int stepNumber = 0;
						int calibNumber = 0;
						int sequenceNumber = 0;
						// Counts start at 0 and are rewritten with the real totals once the whole
						// file has been read.
						cWBCommon.EnvOpenFile(destFile);
						cWBCommon.EnvSetValue("CameraNumber", 1);
						cWBCommon.EnvSetValue("SequenceCount", 0);
						encStreamReader = Utils.GetNewEncStreamReader(srcFile);
						while (true)
						{
							string line = encStreamReader.ReadLine();
							if (line == null)
							{
								break;
							}
							string[] tokens = line.Split(separators, StringSplitOptions.RemoveEmptyEntries);
							// Lines with fewer than two tokens, such as blank lines or bare names,
							// are skipped.
							if (tokens.Length < 2)
							{
								continue;
							}
							// A line with '#' starts a section ("Sequence N", "Calibration N" or
							// "Step N") and changes the key prefix used for the property lines
							// that follow.
							if (line.Contains("#"))
							{
								if (tokens[0] == "Sequence")
								{
									// Before a new sequence starts, the step count of the previous
									// sequence is written under that sequence's own prefix.
									if (sequenceNumber > 0)
									{
										cWBCommon.EnvSetValue(sequenceKey + "StepCount", stepCount);
									}
									sequenceNumber = int.Parse(tokens[1]);
									key = "Sequence" + sequenceNumber.ToString() + "/";
									sequenceKey = key;
									sequenceCount++;
									stepCount = 0;
									cWBCommon.EnvSetValue(key + "StepCount", 0);
								}
								else if (tokens[0] == "Calibration")
								{
									// At the first calibration the last sequence's step count is
									// written and sequenceNumber is reset, so the write after the
									// loop does not repeat it.
									if (calibNumber == 0)
									{
										if (sequenceNumber > 0)
										{
											cWBCommon.EnvSetValue(sequenceKey + "StepCount", stepCount);
											sequenceNumber = 0;
										}
										cWBCommon.EnvSetValue("CalibCount", 0);
									}
									calibNumber = int.Parse(tokens[1]);
									key = "Calib" + calibNumber.ToString() + "/";
									calibCount++;
								}
								else if (tokens[0] == "Step")
								{
									stepNumber = int.Parse(tokens[1]);
									// Step keys nest inside the current sequence, for example
									// "Sequence2/Step3/".
									key = string.Format("Sequence{0}/Step{1}/", sequenceNumber, stepNumber);
									stepCount++;
								}
							}
							else
							{
								// Any other line is a property of the current section, written
								// under the current prefix.
								this.ImportProperty(cWBCommon, key, tokens);
							}
						}
						if (sequenceNumber > 0)
						{
							cWBCommon.EnvSetValue(sequenceKey + "StepCount", stepCount);
						}
						cWBCommon.EnvSetValue("SequenceCount", sequenceCount);
						cWBCommon.EnvSetValue("CalibCount", calibCount);
					}
					catch (Exception ex)
					{
						RCIF.LogError(ex);
					}
				}
				finally
				{
					if (encStreamReader != null)
					{
						encStreamReader.Close();
					}
					cWBCommon.EnvFlushFile();
					cWBCommon.EnvCloseFile();
				}
				// Model files are copied in a separate step, so they are attempted even if the
				// settings conversion failed.
				try
				{
					DirectoryInfo directoryInfo = new DirectoryInfo(srcProjectPath);
					FileInfo[] files = directoryInfo.GetFiles("*.mdl");
					foreach (FileInfo fileInfo in files)
					{
						// Unlike the .vis paths above, these join directory and file name without
						// inserting a separator.
						srcFile = srcProjectPath + fileInfo.Name;
						destFile = destProjectPath + fileInfo.Name;
						// File.Copy without overwrite throws if the destination exists, and the
						// catch then skips the remaining copies.
						File.Copy(srcFile, destFile);
					}
					files = null;
					directoryInfo = new DirectoryInfo(srcProjectPath);
					files = directoryInfo.GetFiles("*.gml");
					foreach (FileInfo fileInfo in files)
					{
						srcFile = srcProjectPath + fileInfo.Name;
						destFile = destProjectPath + fileInfo.Name;
						// .gml files are copied under the same base name with a .mdl extension.
						int extensionIndex = destFile.LastIndexOf(".");
						destFile = destFile.Substring(0, extensionIndex) + ".mdl";
						File.Copy(srcFile, destFile);
					}
				}
				catch (Exception ex2)
				{
					RCIF.LogError(ex2);
				}
			}
		}

		/// <summary>
		/// Writes one imported property under key + name, converting the value by property:
		/// booleans are true only for the exact text "True", listed names become int, double or
		/// string values, and coordinates are rounded. Unlisted names are ignored. A parse failure
		/// is logged and only that property is lost.
		/// </summary>
		public void ImportProperty(CWBCommon wb, string key, string[] tokens)
		{
			try
			{
				string text = tokens[0];
				switch (text)
				{
					case "AbortSeqOnFail":
					case "AngleEnable":
					case "ModelOrgAutoCenter":
					case "OriginAngleEnabled":
					case "PointsTaught":
					case "RejectOnEdge":
					case "RuntimeFreeze":
					case "ScaleEnable":
					case "SharedEdges":
					case "ShowProcessing":
					case "ShowExtensions":
					case "TwoRefPoints":
						wb.EnvSetValue(key + text, tokens[1] == "True");
						break;
					case "Accept":
					case "AngleObject":
					case "AngleOffset":
					case "BackColor":
					case "Calibration":
					case "Camera":
					case "CameraGain":
					case "CameraOffset":
					case "CameraOrientation":
					case "CenterPointObject":
					case "CenterPntObjResult":
					case "CenterPntOffsetX":
					case "CenterPntOffsetY":
					case "Confusion":
					case "ContrastTarget":
					case "ContrastVariation":
					case "DetailLevel":
					case "EdgeThreshold":
					case "EdgeType":
					case "EndPointObject":
					case "EndPointType":
					case "EndPntObjResult":
					case "ExposureTime":
					case "FoundColor":
					case "Frame":
					case "Graphics":
					case "ImageSource":
					case "Iterations":
					case "Lamp":
					case "LampDelay":
					case "LineObject1":
					case "LineObject2":
					case "ModelObject":
					case "ModelOrgX":
					case "ModelOrgY":
					case "Operation":
					case "OriginPoint":
					case "OriginPntObjResult":
					case "PointType":
					case "Polarity":
					case "Radius":
					case "ReferenceType":
					case "RobotAccel":
					case "RobotArm":
					case "RobotLocal":
					case "RobotSpeed":
					case "RobotTool":
					case "RuntimeAcquire":
					case "ScoreWeightContrast":
					case "ScoreWeightStrength":
					case "SearchWidth":
					case "SizeToFind":
					case "Sort":
					case "StartPointObject":
					case "StartPointType":
					case "StartPntObjResult":
					case "StrengthTarget":
					case "StrengthVariation":
					case "TargetSequence":
					case "Thickness":
					case "ThresholdColor":
					case "ThresholdHigh":
					case "ThresholdLow":
					case "Timeout":
					case "TriggerMode":
					case "UpwardLamp":
					case "UpwardSequence":
					case "YAxisPoint":
					case "YAxisPntObjResult":
						wb.EnvSetValue(key + text, int.Parse(tokens[1]));
						break;
					case "AngleAccuracy":
					case "AngleMaxIncrement":
					case "AngleRange":
					case "AngleStart":
					case "CenterX":
					case "CenterY":
					case "FrameVectorAngle1":
					case "FrameVectorAngle2":
					case "FrameVectorLength1":
					case "FrameVectorLength2":
					case "MaxArea":
					case "MaxLength":
					case "MaxPixelLength":
					case "MinArea":
					case "MinLength":
					case "MinPixelLength":
					case "RotationAngle":
					case "ScaleFactorMax":
					case "ScaleFactorMin":
					case "ScaleTarget":
					case "SeparationAngle":
					case "SeparationMinX":
					case "SeparationMinY":
					case "SeparationScale":
					case "Smoothness":
						wb.EnvSetValue(key + text, double.Parse(tokens[1]));
						break;
					case "Caption":
					case "ImageFile":
					case "Name":
						wb.EnvSetValue(key + text, tokens[1]);
						break;
					case "SearchWinHeight":
					case "SearchWinLeft":
					case "SearchWinTop":
					case "SearchWinWidth":
					case "X":
					case "X1":
					case "X2":
					case "Y":
					case "Y1":
					case "Y2":
						// Window and point coordinates may be fractional in the source and are
						// rounded to whole pixels.
						wb.EnvSetValue(key + text, RoundToInt(tokens[1]));
						break;
					// Calibration completeness is never imported; it is stored as false.
					case "CalComplete":
						wb.EnvSetValue(key + text, false);
						break;
					// Single frame vector values are stored as the first of the pair of vector
					// settings.
					case "FrameVectorAngle":
						wb.EnvSetValue(key + "FrameVectorAngle1", double.Parse(tokens[1]));
						break;
					case "FrameVectorLength":
						wb.EnvSetValue(key + "FrameVectorLength1", double.Parse(tokens[1]));
						break;
					// The four values after the name are taken in order as left, top, width,
					// height; fewer than four tokens raises and logs an index error.
					case "ModelWin":
						wb.EnvSetValue(key + "ModelWinLeft", int.Parse(tokens[1]));
						wb.EnvSetValue(key + "ModelWinTop", int.Parse(tokens[2]));
						wb.EnvSetValue(key + "ModelWinWidth", int.Parse(tokens[3]));
						wb.EnvSetValue(key + "ModelWinHeight", int.Parse(tokens[4]));
						break;
					case "SearchWin":
						wb.EnvSetValue(key + "SearchWinLeft", int.Parse(tokens[1]));
						wb.EnvSetValue(key + "SearchWinTop", int.Parse(tokens[2]));
						wb.EnvSetValue(key + "SearchWinWidth", int.Parse(tokens[3]));
						wb.EnvSetValue(key + "SearchWinHeight", int.Parse(tokens[4]));
						break;
					case "NumberToFind":
						int numberToFind = int.Parse(tokens[1]);
						// Counts above 100 are stored as 100.
						if (numberToFind > 100)
						{
							numberToFind = 100;
						}
						wb.EnvSetValue(key + text, numberToFind);
						break;
					// Maps the object type name to its numeric code and also stores the name.
					// CodeReader is imported as Blob and any unknown type as Correlation, and the
					// substituted name is the one written to ObjectTypeName.
					case "ObjectType":
						if (tokens[1] == "Blob")
						{
							wb.EnvSetValue(key + text, 2);
						}
						else if (tokens[1] == "Correlation")
						{
							wb.EnvSetValue(key + text, 1);
						}
						else if (tokens[1] == "Geometric")
						{
							wb.EnvSetValue(key + text, 11);
						}
						else if (tokens[1] == "Edge")
						{
							wb.EnvSetValue(key + text, 3);
						}
						else if (tokens[1] == "Polar")
						{
							wb.EnvSetValue(key + text, 4);
						}
						else if (tokens[1] == "ImageOp")
						{
							wb.EnvSetValue(key + text, 8);
						}
						else if (tokens[1] == "Frame")
						{
							wb.EnvSetValue(key + text, 7);
						}
						else if (tokens[1] == "Line")
						{
							wb.EnvSetValue(key + text, 5);
						}
						else if (tokens[1] == "Point")
						{
							wb.EnvSetValue(key + text, 6);
						}
						else if (tokens[1] == "CodeReader")
						{
							tokens[1] = "Blob";
							wb.EnvSetValue(key + text, 2);
						}
						else
						{
							tokens[1] = "Correlation";
							wb.EnvSetValue(key + text, 1);
						}
						wb.EnvSetValue(key + "ObjectTypeName", tokens[1]);
						break;
				}
			}
			catch (Exception ex)
			{
				RCIF.LogError(ex);
			}
		}

		/// <summary>
		/// Rounds half away from zero by adding or subtracting 0.5 and truncating toward zero.
		/// Example: "2.5" gives 3.0 and then 3; "-2.5" gives -3.0 and then -3; "2.4" gives 2.9 and
		/// then 2.
		/// </summary>
		private static int RoundToInt(string text)
		{
			double value;
			if (double.Parse(text) > 0.0)
			{
				value = double.Parse(text) + 0.5;
			}
			else
			{
				value = double.Parse(text) - 0.5;
			}
			return (int)value;
		}

		/// <summary>
		/// Rebuilds the display buffers for the current display and video sizes. Call it again
		/// after either size changes.
		/// </summary>
		public void InitVideo()
		{
			if (this.m_videoBitmap != null)
			{
				this.m_videoBitmap.Dispose();
				this.m_videoBitmap = null;
			}
			if (this.m_videoData != null)
			{
				this.m_videoData = null;
			}
			// Each video-buffer dimension is the smaller of display and camera size. Example: an
			// 800x600 display with 640x480 video gives a 640x480 buffer of 307200 bytes.
			if (this.m_displayWidth > this.VideoWidth)
			{
				this.m_displayVideoWidth = this.VideoWidth;
			}
			else
			{
				this.m_displayVideoWidth = this.m_displayWidth;
			}
			if (this.m_displayHeight > this.VideoHeight)
			{
				this.m_displayVideoHeight = this.VideoHeight;
			}
			else
			{
				this.m_displayVideoHeight = this.m_displayHeight;
			}
			// A failed allocation only shows a message; the bitmap below is still created.
			try
			{
				this.m_videoData = new byte[this.m_displayVideoHeight * this.m_displayVideoWidth];
			}
			catch (Exception ex)
			{
				string text = string.Format("Error:\n\nCannot allocate memory for video data.\n\nwidth = {0}, height = {1}\n\n{2}", this.m_displayWidth, this.m_displayHeight, ex.Message);
				Utils.MsgBox(text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			this.m_videoBitmap = new Bitmap(this.m_displayVideoWidth, this.m_displayVideoHeight, PixelFormat.Format8bppIndexed);
			ColorPalette palette = this.m_videoBitmap.Palette;
			// An 8-bit indexed bitmap needs an explicit palette; entry i is set to the grey level
			// i so raw pixel bytes show as greyscale.
			for (int i = 0; i < 256; i++)
			{
				palette.Entries[i] = Color.FromArgb(i, i, i);
			}
			this.m_videoBitmap.Palette = palette;
			if (this.m_graphicsBitmap != null)
			{
				this.m_graphicsBitmap.Dispose();
				this.m_graphicsBitmap = null;
			}
			// The overlay bitmap covers the whole display, not just the video area, and GDI is
			// given its Graphics so drawing goes into it.
			Bitmap graphicsBitmap = new Bitmap(this.m_displayWidth, this.m_displayHeight, PixelFormat.Format24bppRgb);
			this.m_graphicsBitmap = graphicsBitmap;
			Graphics graphics = Graphics.FromImage(graphicsBitmap);
			this.m_videoGraphics = graphics;
			this.GDI.SetGraphics(graphics);
		}

		/// <summary>
		/// Clears all sequences and calibrations and rebuilds them from the project .vis file,
		/// creating a minimal file first if none exists. Sequences are created before calibrations,
		/// and m_loading keeps those calls from raising Changed or creating items on cameras.
		/// Calibration data is then read from the .cax file in list order, the same order Save
		/// writes it. It returns true in every case and ends with Changed false.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool Load()
		{
			CWBCommon cWBCommon = new CWBCommon();
			this.m_loading = true;
			string fileName = this.ProjectDir + this.ProjectName + ".vis";
			if (!File.Exists(fileName))
			{
				this.CreateNewFile(this.ProjectDir, this.ProjectName, this.ProjectGUID);
			}
			// The current sequence is cleared and SequenceChanged raised before the old sequences
			// are deleted and disposed.
			this.m_currentSequence = null;
			SequenceChangedEventArgs e = new SequenceChangedEventArgs();
			SequenceChangedEventHandler scEvent = this.SequenceChanged;
			if (scEvent != null)
			{
				scEvent(this, e);
			}
			this.CurrentCalib = null;
			for (int i = 0; i < this.m_sequences.Count; i++)
			{
				this.m_sequences[i].Delete();
				IDisposable disposable = this.m_sequences[i] as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			this.m_sequences.Clear();
			this.m_calibs.Clear();
			this.ProjectCameraCount = 0;
			if (new FileInfo(fileName).Exists && cWBCommon.EnvOpenFile(fileName))
			{
				string guid = null;
				string name = null;
				bool guidChanged = false;
				cWBCommon.EnvGetValue("GUID", "", ref guid);
				// When the stored GUID differs from the project GUID it is overwritten, and the
				// file is flushed only in that case.
				if (guid != this.ProjectGUID)
				{
					cWBCommon.EnvSetValue("GUID", this.ProjectGUID);
					guidChanged = true;
				}
				int sequenceCount = cWBCommon.EnvGetValue("SequenceCount", 0);
				for (int i = 1; i <= sequenceCount; i++)
				{
					// Sections are read as Sequence1/, Sequence2/ and so on up to SequenceCount; a
					// missing name becomes "noname".
					string sequenceKey = "Sequence" + i.ToString() + "/";
					cWBCommon.EnvGetValue(sequenceKey + "Name", "noname", ref name);
					this.CreateSequence(name, null).Load(cWBCommon);
				}
				int calibCount = cWBCommon.EnvGetValue("CalibCount", 0);
				for (int i = 1; i <= calibCount; i++)
				{
					string calibKey = "Calib" + i.ToString() + "/";
					cWBCommon.EnvGetValue(calibKey + "Name", "noname", ref name);
					this.CreateCalib(name).Load(cWBCommon);
				}
				if (guidChanged)
				{
					cWBCommon.EnvFlushFile();
				}
				cWBCommon.EnvCloseFile();
			}
			this.UpdateProjectCameras();
			// Every network camera is given the project GUID after loading.
			for (int i = 1; i <= this.NetworkCameras.Count; i++)
			{
				this.NetworkCameras[i].ProjectGUID = this.ProjectGUID;
			}
			string calFileName = this.ProjectDir + this.ProjectName + ".cax";
			if (new FileInfo(calFileName).Exists)
			{
				FileStream fileStream = new FileStream(calFileName, FileMode.Open);
				BinaryReader reader = new BinaryReader(fileStream);
				for (int i = 0; i < this.m_calibs.Count; i++)
				{
					this.m_calibs[i].LoadCalData(reader);
				}
				reader.Close();
				fileStream.Close();
			}
			// Queued model deletions are discarded without deleting any files.
			if (this.m_modelFilesToDelete.Count > 0)
			{
				this.m_modelFilesToDelete.Clear();
			}
			this.m_loading = false;
			this.m_changed = false;
			return true;
		}

		/// <summary>
		/// Reloads camera definitions from vision\CameraDefs.dat under the application path.
		/// Entries without a Model are skipped, and missing sizes default to 640x480. It returns 0
		/// in every case, including a missing file.
		/// </summary>
		public int LoadCameraDefs()
		{
			CWBCommon cWBCommon = new CWBCommon();
			string fileName = this.AppDriveAndPath + "vision\\" + "CameraDefs.dat";
			this.CameraDefs.Clear();
			if (!File.Exists(fileName))
			{
				return 0;
			}
			if (cWBCommon.EnvOpenFile(fileName))
			{
				int defCount = cWBCommon.EnvGetValue("NumOfDefs", 0);
				for (int i = 1; i <= defCount; i++)
				{
					bool valid = true;
					string path = "Def" + i.ToString() + "/";
					CCameraDef ccameraDef = new CCameraDef();
					cWBCommon.EnvGetValue(path + "Model", "nomodel", ref ccameraDef.Model);
					if (ccameraDef.Model == "nomodel")
					{
						valid = false;
					}
					ccameraDef.VideoHeight = cWBCommon.EnvGetValue(path + "VideoHeight", 480);
					ccameraDef.VideoWidth = cWBCommon.EnvGetValue(path + "VideoWidth", 640);
					if (valid)
					{
						this.CameraDefs.Add(ccameraDef);
					}
				}
				cWBCommon.EnvCloseFile();
			}
			return 0;
		}

		/// <summary>
		/// Blocks until the paint mutex is free; UnlockPaint must then be called on the same
		/// thread.
		/// </summary>
		public void LockPaint()
		{
			this.m_paintMutex.WaitOne();
		}

		public int PutFile(int camera, string srcPCFilePath, string destCameraFile, [MarshalAs(UnmanagedType.U1)] bool onlyIfNewer)
		{
			return this.NetworkCameras[camera].PutFile(srcPCFilePath, destCameraFile, onlyIfNewer);
		}

		/// <summary>
		/// Removes a queued path, compared ignoring case, so a later Save keeps that file.
		/// </summary>
		public void RemoveModelFileToDelete(string path)
		{
			for (int i = 0; i < this.m_modelFilesToDelete.Count; i++)
			{
				if (string.Compare(path, this.m_modelFilesToDelete[i], StringComparison.OrdinalIgnoreCase) == 0)
				{
					this.m_modelFilesToDelete.RemoveAt(i);
					return;
				}
			}
		}

		public int ResetStats(int camera, string seqName, string objName)
		{
			return this.NetworkCameras[camera].ResetStats(seqName, objName);
		}

		/// <summary>
		/// Sends the original mask saved by GetDontCarePixels back to the current camera, undoing
		/// later edits.
		/// </summary>
		public int RestoreDontCarePixels()
		{
			CVisionSequence currentSequence = this.m_currentSequence;
			string name = currentSequence.Name;
			string name2 = currentSequence.CurrentObject.Name;
			return this.NetworkCameras[this.m_currentCamera].SetDontCarePixels(name, name2, this.m_modelOrgDontCareMask);
		}

		public int RestoreSnapshot(int camera)
		{
			return this.NetworkCameras[camera].RestoreSnapshot();
		}

		/// <summary>
		/// Runs a single object on the camera and reads its results into the object. If the
		/// sequence's calibration is mobile and robot coordinates are wanted, the current robot
		/// position and joints 4 and 6 are fetched and sent with the run; otherwise zeros are sent.
		/// A failed position read skips the run and returns its status.
		/// </summary>
		public int RunObject(int camera, string seqName, string objName, [MarshalAs(UnmanagedType.U1)] bool updateRobotCoords, [MarshalAs(UnmanagedType.U1)] bool showProcessing)
		{
			string reply = null;
			double angle4 = 0.0;
			double angle6 = 0.0;
			CRobotPoint crobotPoint = new CRobotPoint();
			char[] anyOf = new char[]
			{
				' '
			};
			string[] results = null;
			CVisionSequence cVisionSequence = this[seqName];
			int status = 0;
			if (updateRobotCoords && cVisionSequence.CalIndex > 0 && this.get_Calibs(cVisionSequence.CalIndex).IsMobile)
			{
				status = this.RCIF.GetCurrPos(1, 0, 0, this.get_Calibs(cVisionSequence.CalIndex).RobotLocal, crobotPoint);
				if (status == 0)
				{
					// The reply is expected as two space-separated angles; unparsable values leave
					// the angle at 0.
					this.RCIF.ExecRobotCmd("PRINT AGL(4),AGL(6)", ref reply, false, true, 5000);
					string[] angles = reply.Split(anyOf, StringSplitOptions.RemoveEmptyEntries);
					double.TryParse(angles[0], out angle4);
					double.TryParse(angles[1], out angle6);
				}
			}
			else
			{
				angle6 = 0.0;
				angle4 = 0.0;
				crobotPoint.ClearData();
			}
			this.m_currentSequence.AbortStep = 0;
			if (status == 0)
			{
				int timeout = this.NetworkCameras[camera].CommTimeout;
				CVisionObject visionObject = cVisionSequence[objName];
				// A geometric object whose own timeout exceeds the communication timeout gets the
				// two added. Example: CommTimeout 5000 with object Timeout 8000 gives 13000.
				if (visionObject.ObjectType == EObjectTypes.V_GEO && ((CGeometric)visionObject).Timeout > timeout)
				{
					timeout = ((CGeometric)visionObject).Timeout + timeout;
				}
				status = this.NetworkCameras[camera].RunObject(seqName, objName, crobotPoint.X, crobotPoint.Y, crobotPoint.Z, crobotPoint.U, angle4, angle6, ref results, showProcessing, timeout);
				if (status == 0)
				{
					int index = 0;
					// Results are parsed from index 0 of the returned fields, and that call's
					// status becomes the return value.
					status = this[seqName][objName].ReadResultData(ref index, results);
				}
			}
			return status;
		}

		/// <summary>
		/// Runs a whole sequence on the camera, sending robot position and joint angles when the
		/// sequence's calibration is mobile. A failed position read returns its status at once.
		/// </summary>
		public int RunSequence(int camera, string seqName)
		{
			string reply = null;
			double angle4 = 0.0;
			double angle6 = 0.0;
			CRobotPoint crobotPoint = new CRobotPoint();
			char[] anyOf = new char[]
			{
				' '
			};
			string[] results = null;
			CVisionSequence cVisionSequence = this[seqName];
			int status;
			if (cVisionSequence.CalIndex > 0 && this.get_Calibs(cVisionSequence.CalIndex).IsMobile)
			{
				status = this.RCIF.GetCurrPos(1, 0, 0, this.get_Calibs(cVisionSequence.CalIndex).RobotLocal, crobotPoint);
				if (status != 0)
				{
					return status;
				}
				this.RCIF.ExecRobotCmd("PRINT AGL(4),AGL(6)", ref reply, false, true, 5000);
				string[] angles = reply.Split(anyOf, StringSplitOptions.RemoveEmptyEntries);
				double.TryParse(angles[0], out angle4);
				double.TryParse(angles[1], out angle6);
			}
			else
			{
				angle6 = 0.0;
				angle4 = 0.0;
				crobotPoint.ClearData();
			}
			int timeout = this.NetworkCameras[camera].CommTimeout;
			// Every geometric object is compared against the running total, so timeouts
			// accumulate. Example: 5000, then an object with 8000 gives 13000, and a later object
			// with 9000 is not greater and adds nothing.
			foreach (CVisionObject visionObject in cVisionSequence.Objects)
			{
				if (visionObject.ObjectType == EObjectTypes.V_GEO && ((CGeometric)visionObject).Timeout > timeout)
				{
					timeout = ((CGeometric)visionObject).Timeout + timeout;
				}
			}
			status = this.NetworkCameras[camera].RunSequence(seqName, crobotPoint.X, crobotPoint.Y, crobotPoint.Z, crobotPoint.U, angle4, angle6, ref results, timeout);
			if (status == 0)
			{
				// The sequence's results come first, then each object's in order, sharing one
				// index that advances through the fields; the status returned is the last
				// object's.
				int index = 0;
				this[seqName].ReadResultData(ref index, results);
				for (int obj = 1; obj <= this[seqName].Objects.Count; obj++)
				{
					status = this[seqName][obj].ReadResultData(ref index, results);
				}
			}
			return status;
		}

		/// <summary>
		/// Writes the settings file to path and calibration data to the project .cax file,
		/// returning false on failure. Each connected camera must save its own state first; any
		/// non-zero status returns false straight away, writing nothing and deleting no model
		/// files.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool Save(string path, [MarshalAs(UnmanagedType.U1)] bool tempFile)
		{
			bool flag = true;
			string text = path + ".tmp";
			try
			{
				for (int num = 1; num <= this.NetworkCameras.Count; num++)
				{
					if (this.NetworkCameras[num].Connected && this.NetworkCameras[num].VSave() != 0)
					{
						return false;
					}
				}
				// The previous file is kept as path.bak before being replaced.
				if (File.Exists(path))
				{
					File.Copy(path, path + ".bak", true);
				}
				CWBCommon cWBCommon = new CWBCommon();
				// The settings are written to path.tmp and copied over path only once complete, so
				// an error part-way leaves the existing file in place.
				new FileInfo(text).Delete();
				cWBCommon.EnvOpenFile(text);
				cWBCommon.EnvSetValue("GUID", this.ProjectGUID);
				cWBCommon.EnvSetValue("CameraNumber", 1);
				// Counts are written only when non-zero; Load reads a missing count as 0.
				if (this.m_sequences.Count > 0)
				{
					cWBCommon.EnvSetValue("SequenceCount", this.m_sequences.Count);
					foreach (CVisionSequence sequence in this.m_sequences)
					{
						sequence.Save(cWBCommon);
					}
				}
				if (this.m_calibs.Count > 0)
				{
					cWBCommon.EnvSetValue("CalibCount", this.m_calibs.Count);
					foreach (CCalib calib in this.m_calibs)
					{
						calib.Save(cWBCommon);
					}
				}
				cWBCommon.EnvFlushFile();
				cWBCommon.EnvCloseFile();
				File.Copy(text, path, true);
				File.Delete(text);
				// Calibration data is written in calibration-number order, matching the order Load
				// reads it, again through a .tmp copy.
				if (this.m_calibs.Count > 0)
				{
					path = this.ProjectDir + this.ProjectName + ".cax";
					text = path + ".tmp";
					FileStream fileStream = new FileStream(text, FileMode.Create);
					BinaryWriter writer = new BinaryWriter(fileStream);
					for (int num2 = 1; num2 <= this.m_calibs.Count; num2++)
					{
						this.get_Calibs(num2).SaveCalData(writer);
					}
					writer.Close();
					fileStream.Close();
					File.Copy(text, path, true);
					File.Delete(text);
				}
			}
			catch (Exception ex)
			{
				Utils.MsgBox(ex.Message);
				RCIF.LogError(ex);
				flag = false;
			}
			// Queued model files are deleted only for a real save, never for a temporary one such
			// as UpdateNetworkCameraFiles writes; this step runs even after a caught error.
			if (!tempFile && this.m_modelFilesToDelete.Count > 0)
			{
				for (int i = 0; i < this.m_modelFilesToDelete.Count; i++)
				{
					if (File.Exists(this.m_modelFilesToDelete[i]))
					{
						File.Delete(this.m_modelFilesToDelete[i]);
					}
				}
				this.m_modelFilesToDelete.Clear();
			}
			return flag;
		}

		/// <summary>
		/// Saves to the project's .vis file and clears the changed flag only on success.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool Save()
		{
			string text = this.ProjectDir + this.ProjectName + ".vis";
			bool saved = this.Save(text, false);
			if (saved)
			{
				this.m_changed = false;
			}
			return saved;
		}
		/// <summary>
		/// The first time a window is given (m_displayHwnd was 0) the buffers are built at once;
		/// later calls only flag them for rebuilding.
		/// </summary>
		public void SetDisplay(int hwnd, int width, int height)
		{
			bool flag = this.m_displayHwnd == 0;
			this.m_displayHwnd = hwnd;
			this.m_displayWidth = width;
			this.m_displayHeight = height;
			if (flag)
			{
				this.InitVideo();
				return;
			}
			this.m_initVideo = true;
		}

		/// <summary>
		/// Sends the working mask for the current object to the current camera.
		/// </summary>
		public int SetDontCarePixels()
		{
			CVisionSequence currentSequence = this.m_currentSequence;
			string name = currentSequence.Name;
			string name2 = currentSequence.CurrentObject.Name;
			return this.NetworkCameras[this.m_currentCamera].SetDontCarePixels(name, name2, this.m_modelDontCareMask);
		}

		public void ShowHelp(int helpID)
		{
			Utils.HtmlHelpDisplayContext(this.RCIF.HelpFile, helpID);
		}

		public void ShowHelp(TeltaVikHelpIDs helpID)
		{
			Utils.HtmlHelpDisplayContext(this.RCIF.HelpFile, (int)helpID);
		}

		public int ShowModel(int camera, string seqName, string objName, double zoom)
		{
			return this.NetworkCameras[camera].ShowModel(seqName, objName, zoom);
		}

		public void UnlockPaint()
		{
			this.m_paintMutex.ReleaseMutex();
		}

		/// <summary>
		/// Polls the connected cameras for new video and results and returns true when any camera
		/// gave a successful update. It does nothing without a display window and only polls on
		/// every m_videoUpdateCount-th call. Example: with the default 2, the first call raises the
		/// counter to 1 and returns false, and the second reaches 2, resets it and polls.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool Update()
		{
			bool updated = false;
			bool newVideo = false;
			int seqNum = 0;
			string[] results = null;
			if (this.m_displayHwnd == 0)
			{
				return false;
			}
			s_updateCount++;
			if (s_updateCount < this.m_videoUpdateCount)
			{
				return false;
			}
			s_updateCount = 0;
			int firstCamera;
			int lastCamera;
			// In runtime-graphics-only mode with RuntimeCamera 0, every camera used by a sequence
			// is polled: the range runs from the lowest to the highest sequence camera. Example:
			// four cameras with sequences on 2 and 3 give the range 2..3. With no sequences both
			// ends equal the camera count.
			if (this.m_runtimeGraphicsOnly)
			{
				int runtimeCamera = this.m_runtimeCamera;
				if (runtimeCamera == 0)
				{
					firstCamera = this.m_cameras.Count;
					for (int i = 1; i <= this.m_sequences.Count; i++)
					{
						if (this[i].Camera < firstCamera)
						{
							firstCamera = this[i].Camera;
						}
					}
					lastCamera = firstCamera;
					foreach (CVisionSequence sequence in this.m_sequences)
					{
						if (sequence.Camera > lastCamera)
						{
							lastCamera = sequence.Camera;
						}
					}
				}
				else if (runtimeCamera > 0)
				{
					firstCamera = runtimeCamera;
					lastCamera = firstCamera;
				}
				else
				{
					firstCamera = this.m_currentCamera;
					lastCamera = firstCamera;
				}
			}
			else
			{
				firstCamera = this.m_currentCamera;
				lastCamera = firstCamera;
			}
			if (!this.m_offLineMode && firstCamera > 0 && this.NetworkCameras.Count > 0 && firstCamera <= lastCamera)
			{
				for (int cam = firstCamera; cam <= lastCamera; cam++)
				{
					SCameraConfig cameraConfig = this.get_Cameras(cam);
					if (cameraConfig.IsNetworkCamera && this.NetworkCameras[cam].Connected)
					{
						// Results are requested from every camera in normal mode; in runtime mode
						// only from the runtime camera, or from all when RuntimeCamera is 0.
						bool getResults = !this.m_runtimeGraphicsOnly || cam == this.m_runtimeCamera || this.m_runtimeCamera == 0;
						// A non-zero status ends this camera's update. A positive sequence number
						// is accepted only if that sequence's camera lies in the polled range;
						// zero or negative numbers skip the check.
						if (this.NetworkCameras[cam].GetUpdateStatus(getResults, ref newVideo, ref seqNum, ref results) == 0 && (seqNum <= 0 || (this[seqNum].Camera >= firstCamera && this[seqNum].Camera <= lastCamera)))
						{
							if (newVideo)
							{
								this.m_newVideoReady = true;
							}
							// A positive number marks results to read; a negative one only names
							// the sequence, and its sign is then dropped.
							bool hasResults = seqNum > 0;
							seqNum = System.Math.Abs(seqNum);
							if (seqNum > 0)
							{
								// In normal mode the reported sequence only becomes current when
								// none is set; in runtime mode it always becomes current.
								if (!this.m_runtimeGraphicsOnly)
								{
									if (this.m_currentSequence == null)
									{
										this.CurrentSequence = this[seqNum];
									}
								}
								else
								{
									this.CurrentSequence = this[seqNum];
								}
								CVisionSequence currentSequence = this.m_currentSequence;
								// When the reported sequence is current its old graphics are
								// erased and repainted, the display follows its camera, and live
								// video is shown unless the sequence freezes at run time.
								if (currentSequence.SequenceNumber == seqNum)
								{
									currentSequence.Erase();
									this.PaintImage();
									this.CurrentCamera = this.m_currentSequence.Camera;
									this.m_showLive = !this.m_currentSequence.RuntimeFreeze;
								}
								if (hasResults)
								{
									// Results are read into the sequence and then each object in
									// order, sharing one index into the fields, before NewResults
									// is raised.
									int index = 0;
									this.m_newGraphicsReady = true;
									this[seqNum].ReadResultData(ref index, results);
									for (int obj = 1; obj <= this[seqNum].Objects.Count; obj++)
									{
										this[seqNum][obj].ReadResultData(ref index, results);
									}
									NewResultsEventArgs e = new NewResultsEventArgs(seqNum);
									NewResultsEventHandler newResultsEventHandler = this.NewResults;
									if (newResultsEventHandler != null)
									{
										newResultsEventHandler(this, e);
									}
								}
							}
							this.UpdateVideo(false);
							updated = true;
						}
					}
				}
				if (updated)
				{
					return true;
				}
			}
			// Video is still refreshed when offline or when no camera updated.
			this.UpdateVideo(false);
			return updated;
		}

		/// <summary>
		/// Sets ProjectCameraCount to the highest camera used by any sequence, 0 when there are
		/// none; calibrations are not counted.
		/// </summary>
		public void UpdateProjectCameras()
		{
			this.ProjectCameraCount = 0;
			foreach (CVisionSequence sequence in this.m_sequences)
			{
				if (sequence.Camera > this.ProjectCameraCount)
				{
					this.ProjectCameraCount = sequence.Camera;
				}
			}
		}
		/// <summary>
		/// Sends the project to one network camera, or to every camera used by a sequence or
		/// calibration when camera is 0, and loads it there. It returns the first non-zero status
		/// met, or the last status when all succeeded.
		/// </summary>
		public int UpdateNetworkCameraFiles(int camera, [MarshalAs(UnmanagedType.U1)] bool clearFirst)
		{
			int result = 0;
			int firstStatus = 0;
			CWBCommon cWBCommon = new CWBCommon();
			string visFile = this.ProjectDir + this.ProjectName + ".vis";
			if (!File.Exists(visFile))
			{
				this.CreateNewFile(this.ProjectDir, this.ProjectName, this.ProjectGUID);
			}
			string tempFile = this.ProjectDir + this.ProjectName + ".vtp";
			string calFile = this.ProjectDir + this.ProjectName + ".cax";
			int firstCamera;
			int lastCamera;
			// For all cameras the saved .vis file is copied as is; for one camera the current
			// in-memory project is saved to the temporary file, which also rewrites the .cax file.
			if (camera == 0)
			{
				firstCamera = 1;
				lastCamera = this.NetworkCameras.Count;
				File.Copy(visFile, tempFile, true);
			}
			else
			{
				firstCamera = camera;
				lastCamera = camera;
				this.Save(tempFile, true);
			}
			File.SetAttributes(tempFile, FileAttributes.Normal);
			// Each used camera is marked not updated, and CompactVision cameras have their image
			// files cleared when clearFirst is set.
			for (int cam = firstCamera; cam <= lastCamera; cam++)
			{
				if (this.IsCameraUsedInProject(cam))
				{
					CNetworkCamera networkCamera = this.NetworkCameras[cam];
					if (clearFirst && networkCamera.CameraType == CNetworkCamera.ECameraType.CompactVision)
					{
						networkCamera.ClearImageFiles();
					}
					networkCamera.FilesUpdated = false;
				}
			}
			for (int cam = firstCamera; cam <= lastCamera; cam++)
			{
				if (this.IsCameraUsedInProject(cam))
				{
					CNetworkCamera cNetworkCamera = this.NetworkCameras[cam];
					// Cameras already marked updated are skipped.
					if (!cNetworkCamera.FilesUpdated)
					{
						string cameraVisFile = string.Format("\\userdisk\\Project{0}\\{1}{2}", cNetworkCamera.ProjectNumber, this.ProjectName, ".vis");
						string cameraCalFile = string.Format("\\userdisk\\Project{0}\\{1}{2}", cNetworkCamera.ProjectNumber, this.ProjectName, ".cax");
						cWBCommon.EnvOpenFile(tempFile);
						// The same temporary file is reused for each camera, with CameraNumber
						// rewritten to the camera being sent.
						cWBCommon.EnvSetValue("CameraNumber", cam);
						if (cNetworkCamera.CameraType == CNetworkCamera.ECameraType.CompactVision)
						{
							// For a CompactVision camera, every used CompactVision camera at the
							// same IP address is recorded as "Channel<n>" = camera number, so one
							// unit learns which camera numbers its channels serve. Keys added here
							// stay in the temporary file for the cameras after it.
							for (int other = 1; other <= this.NetworkCameras.Count; other++)
							{
								if (this.IsCameraUsedInProject(other) && this.NetworkCameras[other].CameraType == CNetworkCamera.ECameraType.CompactVision && string.Compare(cNetworkCamera.IPAddress, this.NetworkCameras[other].IPAddress) == 0)
								{
									string key = string.Format("Channel{0}", this.NetworkCameras[other].Channel);
									cWBCommon.EnvSetValue(key, other);
								}
							}
						}
						cWBCommon.EnvFlushFile();
						cWBCommon.EnvCloseFile();
						result = cNetworkCamera.PrepareProject(this.ProjectGUID, clearFirst);
						// A failed project preparation stops the whole loop; the temporary file is
						// still deleted below.
						if (result != 0)
						{
							break;
						}
						result = cNetworkCamera.PutFile(tempFile, cameraVisFile, false);
						if (result == 0)
						{
							if (File.Exists(calFile))
							{
								result = cNetworkCamera.PutFile(calFile, cameraCalFile, false);
							}
							if (result == 0)
							{
								bool imageUpdated = false;
								for (int seq = 1; seq <= this.m_sequences.Count; seq++)
								{
									CVisionSequence cVisionSequence = this[seq];
									if (cVisionSequence.Camera == cam)
									{
										if (!string.IsNullOrEmpty(cVisionSequence.ImageFile))
										{
											// A sequence image file is sent once per camera, or
											// for every sequence that has one on a CompactVision
											// camera.
											if (!imageUpdated || cNetworkCamera.CameraType == CNetworkCamera.ECameraType.CompactVision)
											{
												cVisionSequence.UpdateImageFile(false, true);
												imageUpdated = true;
											}
										}
										for (int obj = 1; obj <= cVisionSequence.Objects.Count; obj++)
										{
											CVisionObject cVisionObject = cVisionSequence[obj];
											EObjectTypes objectType = cVisionObject.ObjectType;
											// Only correlation, polar and geometric objects have
											// model files, named <sequence>_<object>.mdl; one is
											// sent only if present locally and not already on the
											// camera.
											if (objectType == EObjectTypes.V_CORR || objectType == EObjectTypes.V_POLAR || objectType == EObjectTypes.V_GEO)
											{
												string modelFile = string.Format("{0}{1}_{2}.mdl", this.ProjectDir, cVisionSequence.Name, cVisionObject.Name);
												if (File.Exists(modelFile))
												{
													string cameraModelFile = string.Format("\\userdisk\\Project{0}\\{1}_{2}.mdl", cNetworkCamera.ProjectNumber, cVisionSequence.Name, cVisionObject.Name);
													if (result == 0 && !cNetworkCamera.FileExists(cameraModelFile))
													{
														result = cNetworkCamera.PutFile(modelFile, cameraModelFile, true);
													}
												}
											}
										}
									}
								}
								if (result == 0)
								{
									result = cNetworkCamera.LoadProject(false);
								}
							}
						}
						// firstStatus keeps the first failure so a later success cannot hide it.
						if (firstStatus == 0)
						{
							firstStatus = result;
						}
						cNetworkCamera.FilesUpdated = true;
					}
				}
			}
			File.Delete(tempFile);
			return firstStatus != 0 ? firstStatus : result;
		}

		/// <summary>
		/// Adopts the current camera's resolution: from the network camera when online, otherwise
		/// from the current sequence, or 640x480 without one. Nothing happens when no camera is
		/// selected or the size is unchanged. A change flags the buffers for rebuilding and raises
		/// VideoSizeChanged.
		/// </summary>
		public void UpdateVideoSize()
		{
			int currentCamera = this.m_currentCamera;
			if (currentCamera > 0)
			{
				int num;
				int num2;
				if (!this.m_offLineMode)
				{
					num = this.NetworkCameras[currentCamera].VideoWidth;
					num2 = this.NetworkCameras[this.m_currentCamera].VideoHeight;
				}
				else
				{
					CVisionSequence currentSequence = this.m_currentSequence;
					if (currentSequence != null)
					{
						num = currentSequence.VideoWidth;
						num2 = this.m_currentSequence.VideoHeight;
					}
					else
					{
						num = 640;
						num2 = 480;
					}
				}
				if (this.VideoWidth != num || this.VideoHeight != num2)
				{
					this.VideoWidth = num;
					this.VideoHeight = num2;
					// In runtime mode the display is scaled to fit the whole image. Example: a
					// 320x240 display with 640x480 video gives scales of 0.5 on both axes.
					if (this.m_runtimeGraphicsOnly)
					{
						double num3 = (double)this.m_displayHeight / (double)num2;
						this.GDI.XScale = (double)this.m_displayWidth / (double)num;
						this.GDI.YScale = num3;
					}
					this.m_initVideo = true;
					VideoSizeChangedEventArgs e = new VideoSizeChangedEventArgs(num, num2);
					VideoSizeChangedEventHandler videoSizeChangedEventHandler = this.VideoSizeChanged;
					if (videoSizeChangedEventHandler != null)
					{
						videoSizeChangedEventHandler(this, e);
					}
				}
			}
		}

		/// <summary>
		/// Reads a property as text from the given camera for the given result number; the overload
		/// below always asks for result 1.
		/// </summary>
		public int VGet(int camera, int calOrSeqID, string seqName, string objName, int result, TeltaVikProps propCode, ref string data)
		{
			return this.NetworkCameras[camera].VGet(calOrSeqID, seqName, objName, result, propCode, ref data);
		}

		public int VGet(int camera, int calOrSeqID, string seqName, string objName, TeltaVikProps propCode, ref string data)
		{
			return this.NetworkCameras[camera].VGet(calOrSeqID, seqName, objName, 1, propCode, ref data);
		}

		/// <summary>
		/// Sequence-level numeric read: object "0", result 1, with 0 left in data when the call
		/// fails or the text does not parse.
		/// </summary>
		public int VGet(int camera, int calOrSeqID, string seqName, TeltaVikProps propCode, ref double data)
		{
			data = 0.0;
			string text = null;
			int num = this.NetworkCameras[camera].VGet(calOrSeqID, seqName, "0", 1, propCode, ref text);
			if (num == 0)
			{
				double.TryParse(text, out data);
			}
			return num;
		}

		public int VGet(int camera, int calOrSeqID, string seqName, TeltaVikProps propCode, ref int data)
		{
			data = 0;
			string text = null;
			int num = this.NetworkCameras[camera].VGet(calOrSeqID, seqName, "0", 1, propCode, ref text);
			if (num == 0)
			{
				int.TryParse(text, out data);
			}
			return num;
		}

		public int VGet(int camera, int calOrSeqID, string seqName, TeltaVikProps propCode, ref string data)
		{
			return this.NetworkCameras[camera].VGet(calOrSeqID, seqName, "0", 1, propCode, ref data);
		}

		/// <summary>
		/// Resolves the name with GetCalOrSeq and reads from the owning camera, returning 7505 when
		/// the name is unknown. For a sequence the object and result are passed on; for a
		/// calibration its name is sent as the sequence argument, with an empty object name and
		/// result 0.
		/// </summary>
		public int VGet(string calOrSeqName, string objName, TeltaVikProps propCode, int result, ref string data)
		{
			CCalib cal = null;
			CVisionSequence seq = null;
			int num = this.GetCalOrSeq(calOrSeqName, ref cal, ref seq);
			if (num == 0)
			{
				if (seq != null)
				{
					string name = seq.Name;
					int camera = seq.Camera;
					num = this.NetworkCameras[camera].VGet(0, name, objName, result, propCode, ref data);
				}
				else
				{
					string seqName = "";
					string name2 = cal.Name;
					int camera2 = cal.Camera;
					num = this.NetworkCameras[camera2].VGet(0, name2, seqName, 0, propCode, ref data);
				}
			}
			return num;
		}
		/// <summary>
		/// As the string overload, but parses the text as a double; data is left unchanged when the
		/// read or the parse fails.
		/// </summary>
		public int VGet(string calOrSeqName, string objName, TeltaVikProps propCode, int result, ref double data)
		{
			CCalib cal = null;
			CVisionSequence seq = null;
			int num = this.GetCalOrSeq(calOrSeqName, ref cal, ref seq);
			if (num == 0)
			{
				string text = null;
				if (seq != null)
				{
					string name = seq.Name;
					int camera = seq.Camera;
					num = this.NetworkCameras[camera].VGet(0, name, objName, result, propCode, ref text);
				}
				else
				{
					string seqName = "";
					string name2 = cal.Name;
					int camera2 = cal.Camera;
					num = this.NetworkCameras[camera2].VGet(0, name2, seqName, 0, propCode, ref text);
				}
				if (num == 0)
				{
					double.TryParse(text, out data);
				}
			}
			return num;
		}
		/// <summary>
		/// As the string overload, but parses the text as an int; a failed parse sets data to 0.
		/// </summary>
		public int VGet(string calOrSeqName, string objName, TeltaVikProps propCode, int result, ref int data)
		{
			CCalib cal = null;
			CVisionSequence seq = null;
			int num = this.GetCalOrSeq(calOrSeqName, ref cal, ref seq);
			if (num == 0)
			{
				string text = null;
				if (seq != null)
				{
					string name = seq.Name;
					int camera = seq.Camera;
					num = this.NetworkCameras[camera].VGet(0, name, objName, result, propCode, ref text);
				}
				else
				{
					string seqName = "";
					string name2 = cal.Name;
					int camera2 = cal.Camera;
					num = this.NetworkCameras[camera2].VGet(0, name2, seqName, 0, propCode, ref text);
				}
				if (num == 0)
				{
					int.TryParse(text, out data);
				}
			}
			return num;
		}

		/// <summary>
		/// Any text other than "0" reads as true.
		/// </summary>
		public int VGet(string calOrSeqName, string objName, TeltaVikProps propCode, int result, ref bool data)
		{
			CCalib cal = null;
			CVisionSequence seq = null;
			int num = this.GetCalOrSeq(calOrSeqName, ref cal, ref seq);
			if (num == 0)
			{
				string text = null;
				if (seq != null)
				{
					string name = seq.Name;
					int camera = seq.Camera;
					num = this.NetworkCameras[camera].VGet(0, name, objName, result, propCode, ref text);
				}
				else
				{
					string seqName = "";
					string name2 = cal.Name;
					int camera2 = cal.Camera;
					num = this.NetworkCameras[camera2].VGet(0, name2, seqName, 0, propCode, ref text);
				}
				if (num == 0)
				{
					data = (text != "0");
				}
			}
			return num;
		}

		public int VRun(int camera, string seqName)
		{
			return this.NetworkCameras[camera].VRun(seqName);
		}

		/// <summary>
		/// Offline, property writes are skipped and report success (0) without contacting a camera.
		/// </summary>
		public int VSet(int camera, int calOrSeqID, string seqName, string objName, TeltaVikProps propCode, string data)
		{
			int result;
			if (this.m_offLineMode)
			{
				result = 0;
			}
			else
			{
				result = this.NetworkCameras[camera].VSet(calOrSeqID, seqName, objName, propCode, data);
			}
			return result;
		}

		public int VSet(int camera, int calOrSeqID, string seqName, TeltaVikProps propCode, string data)
		{
			int result;
			if (this.m_offLineMode)
			{
				result = 0;
			}
			else
			{
				result = this.NetworkCameras[camera].VSet(calOrSeqID, seqName, "0", propCode, data);
			}
			return result;
		}

		/// <summary>
		/// Writes a sequence or object property by sequence name, sending the sequence number as
		/// the ID; an unknown name returns 7505, and offline writes return 0 without contacting the
		/// camera.
		/// </summary>
		public int VSet(string seqName, string objName, TeltaVikProps propCode, string data)
		{
			CVisionSequence cVisionSequence = this[seqName];
			int result;
			if (cVisionSequence == null)
			{
				result = 7505;
			}
			else
			{
				string name = cVisionSequence.Name;
				int sequenceNumber = cVisionSequence.SequenceNumber;
				int camera = cVisionSequence.Camera;
				int num;
				if (this.m_offLineMode)
				{
					num = 0;
				}
				else
				{
					num = this.NetworkCameras[camera].VSet(sequenceNumber, name, objName, propCode, data);
				}
				result = num;
			}
			return result;
		}

		public int VSet(string seqName, string objName, TeltaVikProps propCode, double data)
		{
			CVisionSequence cVisionSequence = this[seqName];
			int result;
			if (cVisionSequence == null)
			{
				result = 7505;
			}
			else
			{
				// The value is sent as text made by double.ToString.
				string data2 = data.ToString();
				string name = cVisionSequence.Name;
				int sequenceNumber = cVisionSequence.SequenceNumber;
				int camera = cVisionSequence.Camera;
				int num;
				if (this.m_offLineMode)
				{
					num = 0;
				}
				else
				{
					num = this.NetworkCameras[camera].VSet(sequenceNumber, name, objName, propCode, data2);
				}
				result = num;
			}
			return result;
		}

		public int VSet(string seqName, string objName, TeltaVikProps propCode, [MarshalAs(UnmanagedType.U1)] bool data)
		{
			CVisionSequence cVisionSequence = this[seqName];
			int result;
			if (cVisionSequence == null)
			{
				result = 7505;
			}
			else
			{
				// Booleans are sent as "1" or "0", the same text the VGet bool overload reads
				// back.
				string data2;
				if (data)
				{
					data2 = "1";
				}
				else
				{
					data2 = "0";
				}
				string name = cVisionSequence.Name;
				int sequenceNumber = cVisionSequence.SequenceNumber;
				int camera = cVisionSequence.Camera;
				int num;
				if (this.m_offLineMode)
				{
					num = 0;
				}
				else
				{
					num = this.NetworkCameras[camera].VSet(sequenceNumber, name, objName, propCode, data2);
				}
				result = num;
			}
			return result;
		}

		public int VSet(string seqName, string objName, TeltaVikProps propCode, int data)
		{
			CVisionSequence cVisionSequence = this[seqName];
			int result;
			if (cVisionSequence == null)
			{
				result = 7505;
			}
			else
			{
				string data2 = data.ToString();
				string name = cVisionSequence.Name;
				int sequenceNumber = cVisionSequence.SequenceNumber;
				int camera = cVisionSequence.Camera;
				int num;
				if (this.m_offLineMode)
				{
					num = 0;
				}
				else
				{
					num = this.NetworkCameras[camera].VSet(sequenceNumber, name, objName, propCode, data2);
				}
				result = num;
			}
			return result;
		}

		public int VTeach(int camera, string seqName, string objName)
		{
			return this.NetworkCameras[camera].VTeach(seqName, objName);
		}

		/// <summary>
		/// Disposes the bitmap and clears the caller's reference; a null bitmap is left alone.
		/// </summary>
		private void DeleteBitmap(ref Bitmap bitmap)
		{
			Bitmap bitmap2 = bitmap;
			if (bitmap2 != null)
			{
				bitmap2.Dispose();
				bitmap = null;
			}
		}

		/// <summary>
		/// A camera counts as used when any sequence or calibration is assigned to it.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool IsCameraUsedInProject(int cameraNumber)
		{
			foreach (CVisionSequence sequence in this.m_sequences)
			{
				if (sequence.Camera == cameraNumber)
				{
					return true;
				}
			}
			foreach (CCalib calib in this.m_calibs)
			{
				if (calib.Camera == cameraNumber)
				{
					return true;
				}
			}
			return false;
		}
	}
}
