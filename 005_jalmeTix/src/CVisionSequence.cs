/*
 * Holds one vision sequence: its acquisition settings, its ordered list of inspection steps
 * (CVisionObject), and the calls that keep them in step with a camera through the shared Vision
 * object. Most property setters first push the new value to the camera with VSet and change the
 * local field only when that call returns 0, then raise both this sequence's and Vision's changed
 * flags. Objects are made through CreateObject or Load, kept in m_objects in step order, and
 * addressed by 1-based step numbers that DeleteObject renumbers. Save writes only the persistent
 * GUI properties that differ from their defaults, and Load reads the same keys back with the same
 * defaults, so the two must change together. The dropdown helpers, image-file dialogs and result
 * parsing all work on the same m_camera, m_name and m_objects state.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.IO;
using beldaNor;

namespace jalmeTix
{
	/// <summary>
	/// One sequence per instance; Vision must be assigned before any setter or method that talks to
	/// the camera, because nearly all of them go through it.
	/// </summary>
	public class CVisionSequence
	{
		# region Constructor and Defaults

		public CVisionSequence(
		)
		{
		}

		/// <summary>
		/// Fallback values for Load; they match the default values given to the same properties in
		/// GetGUIProps, so a setting Save skipped as default reloads unchanged.
		/// </summary>
		private static int SEQ_DEFAULT_STROBETIME = 0;
		private static int SEQ_DEFAULT_STROBEDELAY = 0;
		private static int SEQ_DEFAULT_EXPOSURETIME = 0;
		private static int SEQ_DEFAULT_EXPOSUREDELAY = 0;
		private static int SEQ_DEFAULT_CAMERAOFFSET = 0;
		private static int SEQ_DEFAULT_CAMERAGAIN = 80;
		private static int SEQ_DEFAULT_CAMERACONTRAST = 128;
		private static int SEQ_DEFAULT_CAMERABRIGHTNESS = 128;

		# endregion Constructor and Defaults

		#region Variables

		/// <summary>
		/// Step at which the last run aborted, as parsed by ReadResultData.
		/// </summary>
		private int m_abortStep = 0;
		private bool m_allFound;
		/// <summary>
		/// Calibration number; 0 stands for "None" in the Calibration property, in GetGUIProps and
		/// in Load.
		/// </summary>
		private int m_calIndex = 0;
		/// <summary>
		/// Camera number passed with every VGet and VSet and used to index Vision.NetworkCameras;
		/// Load falls back to 1.
		/// </summary>
		private int m_camera = 1;
		private int m_cameraBrightness = 128;
		private int m_cameraContrast = 128;
		private int m_cameraGain = 80;
		private string m_cameraModel = "";
		private int m_cameraOffset = 0;
		/// <summary>
		/// Local changed flag; every place that sets it true in this class also sets
		/// Vision.Changed.
		/// </summary>
		private bool m_changed = false;
		private int m_exposureDelay = 0;
		private int m_exposureTime = 0;
		/// <summary>
		/// "None" is the marker for no file, checked by GetGUIProps, the dialogs and
		/// UpdateImageFile.
		/// </summary>
		private string m_imageFile = "None";
		private EImageSource m_imageSource = EImageSource.Camera;
		private string m_name;
		/// <summary>
		/// Steps in run order; the object at list position i carries StepNumber i + 1.
		/// </summary>
		private List<CVisionObject> m_objects = new List<CVisionObject>();
		private bool m_running = false;
		private ERuntimeAcquire m_runtimeAcquire = ERuntimeAcquire.Stationary;
		private bool m_runtimeFreeze = true;
		/// <summary>
		/// Selects the "Sequence&lt;n&gt;/" section used by Load and Save, so it must be set before
		/// either is called.
		/// </summary>
		private int m_sequenceNumber = 0;
		private bool m_showProcessing = true;
		private int m_strobeDelay = 0;
		private int m_strobeTime = 0;
		private int m_time;
		private ETriggerMode m_triggerMode = ETriggerMode.Leading;
		/// <summary>
		/// Last known image size, refreshed from a connected camera by VideoWidth and VideoHeight
		/// and kept at 640 by 480 otherwise.
		/// </summary>
		private int m_videoWidth = 640;
		private int m_videoHeight = 480;

		/// <summary>
		/// Source object for CreateCopyObject; it must be non-null when that method runs.
		/// </summary>
		public CVisionObject CurrentObject = null;
		public CVision Vision;

		/// <summary>
		/// The numeric values of the three enums below are sent to the camera as text and stored as
		/// integers by Save, so renumbering them breaks both the camera calls and existing saved
		/// files.
		/// </summary>
		public enum EImageSource
		{
			Camera = 1,
			File = 2
		}

		public enum ERuntimeAcquire
		{
			None = 0,
			Stationary = 1,
			Strobed = 2
		}

		public enum ETriggerMode
		{
			Leading = 1,
			Trailing = 2
		}

		#endregion //Variables

		#region Properties

		public int AbortStep
		{
			get { return m_abortStep; }
			set { m_abortStep = value; }
		}

		/// <summary>
		/// Asks the camera through Vision.VGet on each read; if the call leaves the value untouched
		/// the result is 0.
		/// </summary>
		public int AcquireState //bug#2019
		{
			get
			{
				int state = 0;
				Vision.VGet(m_camera, 0/*Not Used*/, m_name, TeltaVikProps.VP_ACQSTATE, ref state);
				return state;
			}
		}

		public bool AllFound
		{
			get { return m_allFound; }
			set { m_allFound = value; }
		}

		/// <summary>
		/// Maps calibration number 0 to "None"; any other number is looked up by index in Vision's
		/// calibration list.
		/// </summary>
		public string Calibration
		{
			get
			{
				int index = m_calIndex;
				if (index == 0)
					return "None";
				else
					return Vision.get_Calibs(index).Name;
			}
			// The new name goes to the camera first, and the local index changes only when the
			// camera accepts it.
			set
			{
				int camera = m_camera;
				// Send property change to compact.
				if (Vision.VSet(camera, 0/*Not Used*/, m_name, TeltaVikProps.VP_CALIBRATION, value) == 0)
				{
					// "None" is matched without regard to case and maps to index 0; any other name
					// is resolved to its CalibNumber, so the name must exist in Vision's
					// calibration list.
					if (string.Compare(value, "None", StringComparison.OrdinalIgnoreCase) == 0)
						m_calIndex = 0;
					else
						m_calIndex = Vision.get_Calibs(value).CalibNumber;
					m_changed = true;
					Vision.Changed = true;
				}
			}
		}
		/// <summary>
		/// Read-only; the only way to change it from outside is the Calibration setter or Load.
		/// </summary>
		public int CalIndex
		{
			get { return m_calIndex; }
		}

		/// <summary>
		/// Switching cameras saves the project first, then moves the sequence, may disconnect the
		/// old camera, and re-sends the image file when the source is a file.
		/// </summary>
		public int Camera
		{
			get { return m_camera; }
			set
			{
				int oldCameraNo = m_camera;
				bool cameraChanged = oldCameraNo != value;
				// The project is written under its current name before m_camera changes, so the
				// saved file still records the old camera.
				Vision.Save(Vision.ProjectDir + Vision.ProjectName + ".vtp", true);
				m_camera = value;
				// The camera file update also runs when the number is unchanged while Vision is
				// creating a sequence.
				if (cameraChanged || Vision.CreatingSequence)
				{
					// Camera files are only refreshed while no task is running.
					if (Vision.AllTasksStopped)
					{
						Vision.UpdateNetworkCameraFiles(value, false);
					}
					// Disconnect the old camera if no other sequence uses it.
					if (cameraChanged && oldCameraNo > 0 && oldCameraNo <= Vision.NetworkCameras.Count)
					{
						// The old camera stays connected if any other sequence still uses its
						// number; the range check keeps the lookup within the NetworkCameras
						// count.
						bool inUse = false;
						foreach (CVisionSequence seq in Vision.Sequences)
						{
							if (seq != this && seq.m_camera == oldCameraNo)
							{
								inUse = true;
								break;
							}
						}
						if (!inUse)
							Vision.NetworkCameras[oldCameraNo].Disconnect();
					}
				}
				// These steps run even when the number did not change, so assigning the same
				// camera still re-syncs Vision's current camera and project camera list.
				Vision.CurrentCamera = m_camera;
				// With a file source the image must be re-sent, because the file lives on the
				// camera that was just selected.
				if (m_imageSource == EImageSource.File)
					UpdateImageFile(false, false);
				Vision.UpdateProjectCameras();
				m_changed = true;
				Vision.Changed = true;
			}
		}
		/// <summary>
		/// CameraBrightness and the numeric setters below share one pattern: send the value as
		/// decimal text with VSet, and on a result of 0 store it and raise both changed flags; a
		/// failed send leaves the old value in place.
		/// </summary>
		public int CameraBrightness
		{
			get { return m_cameraBrightness; }
			set
			{
				if (Vision.VSet(m_camera, 0/*Not Used*/, m_name, TeltaVikProps.VP_CAMERABRIGHT, value.ToString()) == 0)
				{
					m_cameraBrightness = value;
					m_changed = true;
					Vision.Changed = true;
				}
			}
		}
		public int CameraContrast
		{
			get { return m_cameraContrast; }
			set
			{
				if (Vision.VSet(m_camera, 0/*Not Used*/, m_name, TeltaVikProps.VP_CAMERACONTRAST, value.ToString()) == 0) 
				{
					m_cameraContrast = value;
					m_changed = true;
					Vision.Changed = true;
				}
			}
		}
		public int CameraGain
		{
			get { return m_cameraGain; }
			set
			{
				if (Vision.VSet(m_camera, 0/*Not Used*/, m_name, TeltaVikProps.VP_CAMERAGAIN, value.ToString()) == 0) 
				{
					m_cameraGain = value;
					m_changed = true;
					Vision.Changed = true;
				}
			}
		}
		public int CameraOffset
		{
			get { return m_cameraOffset; }
			set
			{
				if (Vision.VSet(m_camera, 0/*Not Used*/, m_name, TeltaVikProps.VP_CAMERAOFFSET, value.ToString()) == 0) 
				{
					m_cameraOffset = value;
					m_changed = true;
					Vision.Changed = true;
				}
			}
		}

		/// <summary>
		/// Setting this always raises Vision.Changed, even when the value assigned is false.
		/// </summary>
		public bool Changed
		{
			get { return m_changed; }
			set { m_changed = value; Vision.Changed = true; }
		}

		/// <summary>
		/// Scale relative to a 640-pixel width, e.g. a width of 1280 gives 2.0; it uses the cached
		/// width, which is only refreshed when VideoWidth is read.
		/// </summary>
		public double DrawIndicatorScale
		{
			get { return (double)m_videoWidth / 640; }
		}

		public int ExposureDelay
		{
			get { return m_exposureDelay; }
			set
			{
				if (Vision.VSet(m_camera, 0/*Not Used*/, m_name, TeltaVikProps.VP_EXPOSUREDELAY, value.ToString()) == 0) 
				{
					m_exposureDelay = value;
					m_changed = true;
					Vision.Changed = true;
				}
			}
		}
		public int ExposureTime
		{
			get { return m_exposureTime; }
			set
			{
				if (Vision.VSet(m_camera, 0/*Not Used*/, m_name, TeltaVikProps.VP_EXPOSURETIME, value.ToString()) == 0) 
				{
					m_exposureTime = value;
					m_changed = true;
					Vision.Changed = true;
				}
			}
		}

		/// <summary>
		/// Only the path is stored here; UpdateImageFile or GUIImageFile is what sends the file to
		/// the camera.
		/// </summary>
		public string ImageFile
		{
			get { return m_imageFile; }
			set { m_imageFile = value; m_changed = true; Vision.Changed = true; }
		}

		/// <summary>
		/// The enum is sent as its integer value, e.g. File is sent as "2".
		/// </summary>
		public EImageSource ImageSource
		{
			get { return m_imageSource; }
			set
			{
				if (Vision.VSet(m_camera, 0/*Not Used*/, m_name, TeltaVikProps.VP_IMAGESRC, ((int)value).ToString()) == 0) 
				{
					m_imageSource = value;
					m_changed = true;
					Vision.Changed = true;
				}
			}
		}

		/// <summary>
		/// Renaming an existing sequence tells the camera under the old name; the first assignment,
		/// while m_name is still empty, only stores the name.
		/// </summary>
		public string Name
		{
			get { return m_name; }
			set 
			{ 
				// The rename is stored locally even when the camera call returns an error.
				if (!string.IsNullOrEmpty(m_name))
					Vision.VSet(m_camera, 0/*Not used*/, m_name, TeltaVikProps.VP_SETNAME, value);
				m_name = value;
				m_changed = true;
				Vision.Changed = true;
			}
		}

		/// <summary>
		/// Linear search by name, ignoring case; gives the first match, or null when the list is
		/// empty or no name matches.
		/// </summary>
		public CVisionObject this[string objectName]
		{
			get
			{
				int index = 0;
				if (0 < m_objects.Count)
				{
					do
					{
						if (string.Compare(objectName, m_objects[index].Name, StringComparison.OrdinalIgnoreCase) == 0) break;
						index++;
					}
					while (index < m_objects.Count);
					if (index < m_objects.Count)
						return m_objects[index];
				}
				return null;
			}
		}
		/// <summary>
		/// Indexed by 1-based step number; the getter gives null outside 1..Count, while the setter
		/// has no range check, so a bad index throws from List.
		/// </summary>
		public CVisionObject this[int index]
		{
			get { int i = index - 1; if (i >= 0 && i < m_objects.Count) return m_objects[i]; else return null; }
			set { m_objects[index - 1] = value; }
		}

		public List<CVisionObject> Objects
		{
			get { return m_objects; }
		}

		public bool Running
		{
			get { return m_running; }
			set { m_running = value; }
		}

		/// <summary>
		/// The acquire mode is committed only after the camera accepts it.
		/// </summary>
		public ERuntimeAcquire RuntimeAcquire
		{
			get { return m_runtimeAcquire; }
			set
			{
				// Send property change to compact.
				if (Vision.VSet(m_camera, 0/*Not Used*/, m_name, TeltaVikProps.VP_RUNTIME_ACQUIRE, ((int)value).ToString())
				   == 0)
				{
					// Only a real change to Strobed with no exposure time set pulls in the default
					// below; re-setting Strobed leaves ExposureTime alone.
					bool changed = m_runtimeAcquire != value;
					m_runtimeAcquire = value;
					// If changed to Strobed, default exposure time if none entered.
					if (changed && value == ERuntimeAcquire.Strobed && m_exposureTime == 0)
					{
						// Online and on a smart camera only, exposure is set through the
						// ExposureTime property, so that value is also sent to the camera and can
						// fail on its own.
						if (!Vision.OffLineMode && Vision.NetworkCameras[m_camera].CameraType == CNetworkCamera.ECameraType.SmartCamera)
							this.ExposureTime = 10000;
					}
					m_changed = true;
					Vision.Changed = true;
				}
			}
		}
		/// <summary>
		/// Sent as "1" or "0" through the bool VSet overload; ShowProcessing works the same way.
		/// </summary>
		public bool RuntimeFreeze
		{
			get { return m_runtimeFreeze; }
			set
			{
				if (VSet(TeltaVikProps.VP_RUNTIME_FREEZE, value) == 0) 
				{
					m_runtimeFreeze = value;
					m_changed = true;
					Vision.Changed = true;
				}
			}
		}
		public int SequenceNumber
		{
			get { return m_sequenceNumber; }
			set { m_sequenceNumber = value; }
		}
		public bool ShowProcessing
		{
			get { return m_showProcessing; }
			set
			{
				if (VSet(TeltaVikProps.VP_SHOWPROCESS, value) == 0)
				{
					m_showProcessing = value;
					m_changed = true;
					Vision.Changed = true;
				}
			}
		}

		public int StrobeDelay
		{
			get { return m_strobeDelay; }
			set
			{
				if (Vision.VSet(m_camera, 0/*Not Used*/, m_name, TeltaVikProps.VP_STROBEDELAY, value.ToString()) == 0)
				{
					m_strobeDelay = value;
					m_changed = true;
					Vision.Changed = true;
				}
			}
		}
		public int StrobeTime
		{
			get { return m_strobeTime; }
			set
			{
				if (Vision.VSet(m_camera, 0/*Not Used*/, m_name, TeltaVikProps.VP_STROBETIME, value.ToString()) == 0) 
				{
					m_strobeTime = value;
					m_changed = true;
					Vision.Changed = true;
				}
			}
		}

		/// <summary>
		/// Run time in milliseconds from the last result line, as shown by UpdateGUIResults.
		/// </summary>
		public int Time
		{
			get { return m_time; }
		}

		public ETriggerMode TriggerMode
		{
			get { return m_triggerMode; }
			set
			{
				if (Vision.VSet(m_camera, 0/*Not Used*/, m_name, TeltaVikProps.VP_TRIGGERMODE, ((int)value).ToString()) == 0)
				{
					m_triggerMode = value;
					m_changed = true;
					Vision.Changed = true;
				}
			}
		}


		/// <summary>
		/// Reads the width from the camera when it is connected and caches it; otherwise it returns
		/// the loaded or previous value.
		/// </summary>
		public int VideoWidth
		{
			get
			{
				CNetworkCamera cam = Vision.NetworkCameras[m_camera];

				if (cam != null && cam.Connected)
				{
					m_videoWidth = cam.VideoWidth;
				}
				return m_videoWidth;
			}
		}
		public int VideoHeight
		{
			get
			{
				CNetworkCamera cam = Vision.NetworkCameras[m_camera];

				if (cam != null && cam.Connected)
				{
					m_videoHeight = cam.VideoHeight;
				}
				return m_videoHeight;
			}
		}

		#endregion //Properties

		#region Methods
		/********************************************************
		 * Add a new object at index.
		 ********************************************************/
		public bool AddObject(CVisionObject newObject)
		{
			// Makes a moved copy of newObject in the current sequence: the copy is offset 20
			// pixels right and down where it fits, or left and up where it doesn't, and the new
			// window positions are written back into newObject for the caller; it always returns
			// true.
			CVisionObject tmpObj;
			// Automatically picks up derived type.
			tmpObj = Vision.CurrentSequence.CreateObject(newObject.ObjectType);
			// The copy is made through Vision.CurrentSequence.CreateObject, so it is appended
			// there, with its camera object created if online, before being moved.
			tmpObj.Copy(newObject);
			switch (tmpObj.ObjectType)
			{
				// In case objects being moved independently, keep them constrained within limits.
				case EObjectTypes.V_FRAME:
				case EObjectTypes.V_BLOB:
				case EObjectTypes.V_CORR:
				case EObjectTypes.V_IMAGEOP:
				case EObjectTypes.V_POINT:
				case EObjectTypes.V_POLAR:
				case EObjectTypes.V_GEO:
					// Right if X2 + 20 stays inside the image, otherwise left if X1 - 20 stays
					// above 0, otherwise no horizontal move. For example, with a width of 640 and
					// a window from 500 to 630, 650 fails the first test, so the window moves left
					// to 480..610; the model window follows by the same amount.
					if (tmpObj.SearchWin.X2 + 20 < Vision.VideoWidth)
					{
						tmpObj.SearchWin.Left += 20;
						if (tmpObj.ModelWin != null) tmpObj.ModelWin.Left += 20;
					}
					else if (tmpObj.SearchWin.X1 - 20 > 0)
					{
						tmpObj.SearchWin.Left -= 20;
						if (tmpObj.ModelWin != null) tmpObj.ModelWin.Left -= 20;
					}
					if (tmpObj.SearchWin.Y2 + 20 < Vision.VideoHeight)
					{
						tmpObj.SearchWin.Top += 20;
						if (tmpObj.ModelWin != null) tmpObj.ModelWin.Top += 20;
					}
					else if (tmpObj.SearchWin.Y1 - 20 > 0)
					{
						tmpObj.SearchWin.Top -= 20;
						if (tmpObj.ModelWin != null) tmpObj.ModelWin.Top -= 20;
					}
					break;
				case EObjectTypes.V_EDGE:
				case EObjectTypes.V_LINE:
					// Edge and line windows are moved only when both X values (and below, both Y
					// values) stay in range after the shift; the model window is not moved.
					int width = Vision.VideoWidth;
					if (tmpObj.SearchWin.X1 + 20 < width
						 && tmpObj.SearchWin.X2 + 20 < width)
					{
						tmpObj.SearchWin.Left += 20;
					}
					else if (tmpObj.SearchWin.X1 - 20 > 0
						 && tmpObj.SearchWin.X2 - 20 > 0)
					{
						tmpObj.SearchWin.Left -= 20;
					}
					int height = Vision.VideoHeight;
					if (tmpObj.SearchWin.Y1 + 20 < height
						 && tmpObj.SearchWin.Y2 + 20 < height)
					{
						tmpObj.SearchWin.Top += 20;
					}
					else if (tmpObj.SearchWin.Y1 - 20 > 0
						 && tmpObj.SearchWin.Y2 - 20 > 0)
					{
						tmpObj.SearchWin.Top -= 20;
					}
					break;
				// OCR and code objects keep their original position.
				case EObjectTypes.V_OCR:
					break;
				case EObjectTypes.V_CODE:
					break;
			}
			// The shifted window is passed back to the object so its own state follows the new
			// position before the polar center and the copy-back below read it.
			tmpObj.UpdateSearchWin(tmpObj.SearchWin);

			// This is a hack to make things easy for the user.
			// Its pointless to make him/her set the center, since it gets effectively doubled then.
			// Adjust the center here if its a polar.
			if (tmpObj.ObjectType == EObjectTypes.V_POLAR)
			{
				((CPolar)tmpObj).CenterX = tmpObj.SearchWin.CenterX;
				((CPolar)tmpObj).CenterY = tmpObj.SearchWin.CenterY;
			}

			// Return updated tmp obj from which calling method can refresh props.
			newObject.SearchWin.Copy(tmpObj.SearchWin);
			if (newObject.ModelWin != null)
				newObject.ModelWin.Copy(tmpObj.ModelWin);

			// Return all ok.
			return true;
		}


		/********************************************************
		 * Called before sequence is run in case of error.
		 ********************************************************/
		public bool CheckSequence(int stepNumber)
		{
			// If source is file, make sure it exists.
			if (m_imageSource == EImageSource.File
				 && !(File.Exists(m_imageFile)))
			{
				// A file source whose file is missing fails the check before any step is looked
				// at.
				Utils.MsgBox(CCaptions.GetCaption(777),
							 MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			// Make sure model image is defined for each object that needs one.
			for (int row = 1; row <= m_objects.Count; row++)
			{
				// Step number 0 checks every step; any other number checks only that step, and the
				// first object without a valid model stops the check with a message.
				if (stepNumber == 0 || row == stepNumber)
				{
					CVisionObject obj = m_objects[row - 1];
					EObjectTypes objType = obj.ObjectType;
					if (objType == EObjectTypes.V_CORR ||
						 objType == EObjectTypes.V_POLAR ||
						 objType == EObjectTypes.V_GEO)
					{
						if (!(obj.ModelOK))
						{
							Utils.MsgBox(String.Format(CCaptions.GetCaption(1141), obj.Name),
										 MessageBoxButtons.OK, MessageBoxIcon.Error);
							return false;
						}
					}
				}
			}
			return true;
		}


		/********************************************************
		 * Copy this sequence
		 ********************************************************/
		public void Copy(CVisionSequence srcSeq)
		{
			// Make sure destination conforms to source.
			CNetworkCamera cam = Vision.NetworkCameras[srcSeq.m_camera];
			// Camera is set first because every setter below sends to m_camera; the
			// camera-specific values are copied only for the type that uses them (all of them
			// offline), matching what GetGUIProps shows.
			Camera = srcSeq.m_camera;
			int calIndex = srcSeq.m_calIndex;
			// The calibration is resolved by name through the Calibration setter, so the name must
			// also exist in this sequence's Vision.
			Calibration = (calIndex == 0 ? "None" : srcSeq.Vision.get_Calibs(calIndex).Name);

			if (Vision.OffLineMode || cam.CameraType == CNetworkCamera.ECameraType.CompactVision)
			{
				CameraBrightness = srcSeq.m_cameraBrightness;
				CameraContrast = srcSeq.m_cameraContrast;
				ExposureDelay = srcSeq.m_exposureDelay;
				StrobeDelay = srcSeq.m_strobeDelay;
				StrobeTime = srcSeq.m_strobeTime;
			}
			if (Vision.OffLineMode || cam.CameraType == CNetworkCamera.ECameraType.SmartCamera)
			{
				CameraGain = srcSeq.m_cameraGain;
				CameraOffset = srcSeq.m_cameraOffset;
			}
			ExposureTime = srcSeq.m_exposureTime;
			// The file path is set directly, without VSet; it is sent to the camera only by the
			// ImageSource and Camera paths or an explicit UpdateImageFile.
			m_imageFile = srcSeq.m_imageFile;
			m_changed = true;
			Vision.Changed = true;
			ImageSource = srcSeq.m_imageSource;
			RuntimeAcquire = srcSeq.m_runtimeAcquire;
			bool rValue = srcSeq.m_runtimeFreeze;
			// Same steps as the RuntimeFreeze setter, done inline.
			if (VSet(TeltaVikProps.VP_RUNTIME_FREEZE, rValue) == 0)
			{
				m_runtimeFreeze = rValue;
				m_changed = true;
				Vision.Changed = true;
			}
			bool sValue = srcSeq.m_showProcessing;
			if (VSet(TeltaVikProps.VP_SHOWPROCESS, sValue) == 0)
			{
				m_showProcessing = sValue;
				m_changed = true;
				Vision.Changed = true;
			}
			TriggerMode = srcSeq.m_triggerMode;

			// Create new objects and copy properties.
			if (1 <= srcSeq.m_objects.Count)
			{
				for (int index = 0; index < srcSeq.m_objects.Count; index++)
				{
					CVisionObject srcObj = srcSeq.m_objects[index];
					CVisionObject makeObj = CreateObject(srcObj.ObjectType);
					makeObj.Name = srcSeq.m_objects[index].Name;
					makeObj.Copy(srcSeq.m_objects[index]);
				}
			}
		}


		/********************************************************
		 * Create a copy of the current object.
		 ********************************************************/
		public void CreateCopyObject(ref CVisionObject newObject)
		{
			// If object already created discard it.
			if (newObject != null)
				(newObject as IDisposable)?.Dispose();
			// Automatically picks up derived type.
			switch (CurrentObject.ObjectType)
			{
				// Builds a detached copy of CurrentObject: any earlier object passed in is
				// disposed, a new object of the same type is made and given a fresh default name,
				// and it is neither added to m_objects nor created on the camera.
				case EObjectTypes.V_CORR:
					newObject = new CCorrelation();
					break;
				case EObjectTypes.V_BLOB:
					newObject = new CBlob();
					break;
				case EObjectTypes.V_EDGE:
					newObject = new CEdge();
					break;
				case EObjectTypes.V_POLAR:
					newObject = new CPolar();
					break;
				case EObjectTypes.V_LINE:
					newObject = new CVLine();
					break;
				case EObjectTypes.V_POINT:
					newObject = new CVPoint();
					break;
				case EObjectTypes.V_FRAME:
					newObject = new CVFrame();
					break;
				case EObjectTypes.V_IMAGEOP:
					newObject = new CImageOp();
					break;
				case EObjectTypes.V_OCR:
					break;
				case EObjectTypes.V_CODE:
					break;
				case EObjectTypes.V_GEO:
					newObject = new CGeometric();
					break;
			}
			// Now initialise its properties with the current one.
			newObject.Sequence = this;
			// Sequence and Vision are set before the name, because MakeDefaultObjName reads this
			// sequence's objects to pick a free number.
			newObject.Vision = Vision;
			newObject.Name = MakeDefaultObjName(newObject.ObjectType);
			// Flags the copy as not present on the camera.
			newObject.NotInCamera = true;   // We don't add a new obj to camera.
			newObject.Copy(CurrentObject);
		}


		/********************************************************
		 * Add a new object at the end of the tasks collection.
		 * Don't need to send values: it has default values coded in.
		 ********************************************************/
		public CVisionObject CreateObject(EObjectTypes objectType)
		{
			// Appends a new object of the given type with a free default name, clears any leftover
			// model file, initializes it, and creates it on the camera when online; OCR and code
			// types get no object.
			CVisionObject newObject = null;
			// Automatically picks up derived type.
			switch (objectType)
			{
				case EObjectTypes.V_CORR:
					newObject = (new CCorrelation());
					break;
				case EObjectTypes.V_BLOB:
					newObject = (new CBlob());
					break;
				case EObjectTypes.V_EDGE:
					newObject = (new CEdge());
					break;
				case EObjectTypes.V_POLAR:
					newObject = (new CPolar());
					break;
				case EObjectTypes.V_LINE:
					newObject = (new CVLine());
					break;
				case EObjectTypes.V_POINT:
					newObject = (new CVPoint());
					break;
				case EObjectTypes.V_FRAME:
					newObject = (new CVFrame());
					break;
				case EObjectTypes.V_IMAGEOP:
					newObject = (new CImageOp());
					break;
				case EObjectTypes.V_OCR:
					break;
				case EObjectTypes.V_CODE:
					break;
				case EObjectTypes.V_GEO:
					newObject = (new CGeometric());
					break;
			}
			// Now initialise its properties.
			newObject.Sequence = this;
			newObject.Vision = Vision;
			newObject.Name = MakeDefaultObjName(objectType);
			// The object is added before StepNumber is set, so a new fifth object gets StepNumber
			// 5.
			m_objects.Add(newObject);
			newObject.StepNumber = m_objects.Count;

			// Need to delete leftover model files from previous sequence.
			// Or, the file would get sent to the compact device when the new model is created.
			switch (objectType)
			{
				case EObjectTypes.V_CORR:
				case EObjectTypes.V_POLAR:
				case EObjectTypes.V_GEO:
					// The model file name is derived from the object, so it is only fetched after
					// the object has its name and step number.
					string modelFileName = newObject.GetModelFileName();
					if (File.Exists(modelFileName))
						File.Delete(modelFileName);
					// Make sure the removal list doesn't delete the new file.
					Vision.RemoveModelFileToDelete(modelFileName);
					break;
			}

			newObject.Initialize();
			// The camera object is created only online and only when this sequence's camera is a
			// network camera.
			if (!Vision.OffLineMode && Vision.get_Cameras(m_camera).IsNetworkCamera)
			{
				Vision.NetworkCameras[m_camera].CreateObject(
									m_name,
									newObject.Name,
									objectType);
				// Assigning MaxArea to itself runs its setter with the current value once the
				// camera object exists.
				if (objectType == EObjectTypes.V_BLOB) ((CBlob)newObject).MaxArea = ((CBlob)newObject).MaxArea;
			}
			Vision.RCIF.ForceRecompile();
			// Set project changed.
			m_changed = true;
			Vision.Changed = true;
			return newObject;
		}


		/********************************************************
		 * Erase the task.
		 ********************************************************/
		public void Delete()
		{
			// Calls Delete and then Dispose on every object before emptying the list.
			if (1 <= m_objects.Count)
			{
				for (int index = 0; index < m_objects.Count; index++)
				{
					m_objects[index].Delete();
					(m_objects[index] as IDisposable)?.Dispose();
				}
			}
			// Prevent missed references to previously deleted objects.
			m_objects.Clear();
		}

		/********************************************************
		 * Delete the object at stepNumber.
		 ********************************************************/
		public void DeleteObject(int stepNumber)
		{
			// stepNumber is 1-based; the name is read before Delete so the camera can still be
			// told which object to remove.
			var delIndex = stepNumber - 1;
			var deleteObj = m_objects[delIndex];
			var oldName = deleteObj.Name;
			deleteObj.Delete();
			(m_objects[stepNumber - 1] as IDisposable)?.Dispose();
			m_objects.RemoveAt(delIndex);
			// Sync the step number property.
			if (1 <= m_objects.Count)
			{
				// Renumbers the remaining objects so StepNumber matches position + 1; deleting
				// step 2 of 4 turns the old steps 3 and 4 into 2 and 3.
				for (int row = 0; row < m_objects.Count; row++)
				{
					CVisionObject tmpObj = m_objects[row];
					int i = row + 1;
					tmpObj.StepNumber = i;
				}
			}
			// Delete the object in the camera.
			if (!Vision.OffLineMode && Vision.get_Cameras(m_camera).IsNetworkCamera)
				Vision.NetworkCameras[m_camera].DeleteObject(m_name, oldName);
			// Set project changed.
			Vision.RCIF.ForceRecompile();
			m_changed = true;
			Vision.Changed = true;
		}


		/********************************************************
		 * Draw the items.
		 ********************************************************/
		public void Draw(bool runtimeOnly)
		{
			// With runtimeOnly set, only objects in Run mode draw; otherwise every object draws in
			// list order.
			if (1 <= m_objects.Count)
			{
				for (int index = 0; index < m_objects.Count; index++)
				{
					if (runtimeOnly)
					{
						if (m_objects[index].Mode != CVisionObject.EMode.Run)
							continue;
					}
					m_objects[index].Draw();
				}
			}
		}


		/********************************************************
		 * Force the design mode on all objects.
		 ********************************************************/
		public void DrawDesign()
		{
			// Only switches each object's mode; no drawing happens here.
			if (1 <= m_objects.Count)
			{
				for (int index = 0; index < m_objects.Count; index++)
				{
					m_objects[index].Mode = CVisionObject.EMode.Design;
				}
			}
		}


		/********************************************************
		 * Erase all the objects.
		 ********************************************************/
		public void Erase()
		{
			// NoPaint leaves the objects in place but marks them not to be painted.
			if (1 <= m_objects.Count)
			{
				for (int index = 0; index < m_objects.Count; index++)
				{
					m_objects[index].Mode = CVisionObject.EMode.NoPaint;
				}
			}
		}


		/********************************************************
		 * Get the GUI properties.
		 ********************************************************/
		public void GetGUIProps(CGUIProperties props)
		{
			// Rebuilds the property list from scratch; Save uses this same list to decide what to
			// write, so each property name, default value and persistent flag here also fixes the
			// saved key and when it is skipped.
			int guiPropNumber;
			string guiPropString;
			string guiPropPath = null;
			string fileName = null;
			string guiPropFileName = null;
			guiPropPath = null;
			guiPropString = null;
			// The camera is looked up even offline; because of the short-circuit in the checks
			// below, its type is only read when not offline.
			CNetworkCamera camera = Vision.NetworkCameras[m_camera];

			props.RemoveAll();
			// Ordered: index, name, helpID,
			//          propValue, strValue, defaultValue, persistent, DDL, editStyle, charLimit

			guiPropNumber = m_calIndex;
			guiPropString = (guiPropNumber == 0) ? "None" : Vision.get_Calibs(guiPropNumber).Name;
			// The value is the calibration index, the text is its name; the default of 0 means
			// "None" is never saved.
			props.Create(TeltaVikProps.VP_CALIBRATION, "Calibration", TeltaVikHelpIDs.VPHID_CALIBRATION,
						 m_calIndex, guiPropString, 0, true, CGUIProperty.EStyle.DropDown,
						 CGUIProperty.EEditStyle.AlphaNumeric, 0, "");

			guiPropNumber = m_camera;
			props.Create(TeltaVikProps.VP_CAMERA, "Camera", TeltaVikHelpIDs.VPHID_CAMERA,
						 guiPropNumber, "", 1, true, CGUIProperty.EStyle.DropDown,
						 CGUIProperty.EEditStyle.AlphaNumeric, 0, "");

			// Show brightness and contrast properties only for a compact camera or offline.
			if (Vision.OffLineMode || camera.CameraType == CNetworkCamera.ECameraType.CompactVision)
			{
				guiPropString = "";
				props.Create(TeltaVikProps.VP_CAMERABRIGHT, "CameraBrightness", TeltaVikHelpIDs.VPHID_CAMERABRIGHT,
							 m_cameraBrightness, guiPropString, 128, true, CGUIProperty.EStyle.Edit,
							 CGUIProperty.EEditStyle.PosInteger, 3, guiPropString);
				guiPropString = "";
				props.Create(TeltaVikProps.VP_CAMERACONTRAST, "CameraContrast", TeltaVikHelpIDs.VPHID_CAMERACONTRAST,
							 m_cameraContrast, guiPropString, 128, true, CGUIProperty.EStyle.Edit,
							 CGUIProperty.EEditStyle.PosInteger, 3, guiPropString);
			}

			if (Vision.OffLineMode || camera.CameraType == CNetworkCamera.ECameraType.SmartCamera)
			{
				guiPropString = "";
				props.Create(TeltaVikProps.VP_CAMERAGAIN, "CameraGain", TeltaVikHelpIDs.VPHID_CAMERAGAIN,
							 m_cameraGain, guiPropString, 80, true, CGUIProperty.EStyle.Edit,
							 CGUIProperty.EEditStyle.PosInteger, 3, guiPropString);
				guiPropString = "";
				props.Create(TeltaVikProps.VP_CAMERAOFFSET, "CameraOffset", TeltaVikHelpIDs.VPHID_CAMERAOFFSET,
							 m_cameraOffset, guiPropString, 0, true, CGUIProperty.EStyle.Edit,
							 CGUIProperty.EEditStyle.PosInteger, 3, guiPropString);
			}

			if (Vision.OffLineMode || camera.CameraType == CNetworkCamera.ECameraType.CompactVision)
			{
				guiPropString = "";
				// Exposure delay uses the show-font help ID as it stands.
				props.Create(TeltaVikProps.VP_EXPOSUREDELAY, "ExposureDelay", TeltaVikHelpIDs.VPHID_SHOWFONT,
							 m_exposureDelay, guiPropString, 0, true, CGUIProperty.EStyle.Edit,
							 CGUIProperty.EEditStyle.PosInteger, 8, guiPropString);
			}
			guiPropString = "";
			props.Create(TeltaVikProps.VP_EXPOSURETIME, "ExposureTime", TeltaVikHelpIDs.VPHID_EXPOSURETIME,
						 m_exposureTime, guiPropString, 0, true, CGUIProperty.EStyle.Edit,
						 CGUIProperty.EEditStyle.PosInteger, 8, guiPropString);

			// Ellipses button.
			if (!string.IsNullOrEmpty(m_imageFile) && m_imageFile != "None")
			{
				Utils.SplitPath(m_imageFile, ref fileName, ref guiPropPath, ref guiPropFileName);
			}
			else
				guiPropFileName = "None";
			props.Create(TeltaVikProps.VP_IMAGEFILE, "ImageFile", TeltaVikHelpIDs.VPHID_IMAGEFILE,
						 m_imageFile, guiPropFileName, "None", true, CGUIProperty.EStyle.EllipsesButton,
						 CGUIProperty.EEditStyle.AlphaNumeric, 0, "");

			props.Create(TeltaVikProps.VP_IMAGESRC, "ImageSource", TeltaVikHelpIDs.VPHID_IMAGESRC,
						 m_imageSource, "", EImageSource.Camera, true, CGUIProperty.EStyle.DropDown,
						 CGUIProperty.EEditStyle.AlphaNumeric, 0, "");

			guiPropString = m_name;
			// The name edit allows 16 characters; the trailing "_" argument is passed as it
			// stands.
			props.Create(TeltaVikProps.VP_NAME, "Name", TeltaVikHelpIDs.VPHID_NAME,
						 guiPropString, guiPropString, "", true, CGUIProperty.EStyle.Edit,
						 CGUIProperty.EEditStyle.AlphaNumeric, 16, "_");

			props.Create(TeltaVikProps.VP_RUNTIME_ACQUIRE, "RuntimeAcquire", TeltaVikHelpIDs.VPHID_RUNTIME_ACQUIRE,
						 m_runtimeAcquire, "", ERuntimeAcquire.Stationary, true, CGUIProperty.EStyle.DropDown,
						 CGUIProperty.EEditStyle.AlphaNumeric, 0, "");

			props.Create(TeltaVikProps.VP_RUNTIME_FREEZE, "RuntimeFreeze", TeltaVikHelpIDs.VPHID_RUNTIME_FREEZE,
						 m_runtimeFreeze, "", true, true, CGUIProperty.EStyle.DropDown);
			// Ellipses button.
			guiPropString = "Click to save";
			// Not persistent, so Save never writes it; the value is only a button caption.
			props.Create(TeltaVikProps.VP_SAVEIMAGE, "SaveImage", TeltaVikHelpIDs.VPHID_SAVEIMAGE,
						 guiPropString, guiPropString, guiPropString, false, CGUIProperty.EStyle.EllipsesButton);

			props.Create(TeltaVikProps.VP_SHOWPROCESS, "ShowProcessing", TeltaVikHelpIDs.VPHID_SHOWPROCESS,
						 m_showProcessing, "", true, true, CGUIProperty.EStyle.DropDown);

			if (Vision.OffLineMode || camera.CameraType == CNetworkCamera.ECameraType.CompactVision)
			{
				guiPropString = "";
				props.Create(TeltaVikProps.VP_STROBEDELAY, "StrobeDelay", TeltaVikHelpIDs.VPHID_STROBEDELAY,
							 m_strobeDelay, guiPropString, 0, true, CGUIProperty.EStyle.Edit,
							 CGUIProperty.EEditStyle.PosInteger, 8, guiPropString);
				guiPropString = "";
				props.Create(TeltaVikProps.VP_STROBETIME, "StrobeTime", TeltaVikHelpIDs.VPHID_STROBETIME,
							 m_strobeTime, guiPropString, 0, true, CGUIProperty.EStyle.Edit,
							 CGUIProperty.EEditStyle.PosInteger, 8, guiPropString);
			}

			props.Create(TeltaVikProps.VP_TRIGGERMODE, "TriggerMode", TeltaVikHelpIDs.VPHID_TRIGGERMODE,
						 m_triggerMode, "", ETriggerMode.Leading, true, CGUIProperty.EStyle.DropDown,
						 CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
		}


		/********************************************************
		 * Get the GUI results.
		 ********************************************************/
		public void GetGUIResults(CGUIResults results)
		{
			// Two read-only result rows; UpdateGUIResults fills them by the names "AllFound" and
			// "Time", so the names must match there.
			results.RemoveAll();
			// Ordered: index, name, helpID,
			//          style

			// AUTO-UPDATE PROPERTIES AND RESULTS.
			results.Create(TeltaVikProps.VP_ALLFOUND, "AllFound", TeltaVikHelpIDs.VPHID_ALLFOUND,
							CGUIProperty.EStyle.ReadOnly);
			results.Create(TeltaVikProps.VP_TIME, "Time", TeltaVikHelpIDs.VPHID_TIME,
							CGUIProperty.EStyle.ReadOnly);
		}


		/********************************************************
		 * Get the previous object of a type count.
		 ********************************************************/
		public int GetPreviousObjectCount(int stepNumber, EObjectTypes objType)
		{
			// Counts objects of objType among steps 1..stepNumber-1. For step 4 with objects Blob,
			// Corr, Blob it returns 2 for the blob type; step 1 or less returns 0.
			int previousObjectCount = 0;
			if (1 < stepNumber)
			{
				for (int index = 0, count = (stepNumber - 1); count > 0; index++, count--)
				{
					if (m_objects[index].ObjectType == objType)
						previousObjectCount += 1;
				}
			}
			return previousObjectCount;
		}


		/********************************************************
		 * Get the previous object name given the row and an object type.
		 ********************************************************/
		public string GetPreviousObjectName(int row, EObjectTypes objType)
		{
			// Row 0 means "None"; for other rows the objects are walked in order, counting those
			// of objType, and the name of the one where the count reaches row is returned, or ""
			// if it is never reached.
			if (row == 0) return "None";
			int unusedObjectCount = 0;
			int counter = 1;
			if (1 < m_objects.Count)
			{
				for (int index = 0; counter < m_objects.Count; index++, counter++)
				{
					if (m_objects[index].ObjectType == objType)
					{
						unusedObjectCount += 1;
						if (row == unusedObjectCount)
						{
							int objIndex = counter - 1;
							return m_objects[objIndex].Name;
						}
					}
				}
			}
			return "";
		}


		/********************************************************
		 * Get the object count given an object type for those objects
		 * that need to be displayed in the dropdown list.
		 ********************************************************/
		public int GetObjDropDownCount(CVisionObject obj)
		{
			// Counts dropdown rows for obj: one row for "Screen" plus each earlier step allowed
			// for obj's type. Frame, polar, blob, correlation and geometric objects skip earlier
			// lines and frames, image ops skip earlier edges and points, others skip frames, and
			// earlier image ops are never counted.
			EObjectTypes objType1;
			int count = 1;
			EObjectTypes objType = obj.ObjectType;
			if (1 < obj.StepNumber)
			{
				for (int index = 0; ((index + 1) < obj.StepNumber); index++)
				{
					objType1 = m_objects[index].ObjectType;
					switch (objType)
					{
						case EObjectTypes.V_FRAME:
							if (objType1 == EObjectTypes.V_LINE ||
								objType1 == EObjectTypes.V_FRAME) continue;
							break;
						case EObjectTypes.V_POLAR:
							if (objType1 == EObjectTypes.V_LINE ||
								 objType1 == EObjectTypes.V_FRAME) continue;
							break;
						case EObjectTypes.V_BLOB:
							if (objType1 == EObjectTypes.V_LINE ||
								 objType1 == EObjectTypes.V_FRAME) continue;
							break;
						case EObjectTypes.V_CORR:
							if (objType1 == EObjectTypes.V_LINE ||
								 objType1 == EObjectTypes.V_FRAME) continue;
							break;
						case EObjectTypes.V_GEO:
							if (objType1 == EObjectTypes.V_LINE ||
								 objType1 == EObjectTypes.V_FRAME) continue;
							break;
						case EObjectTypes.V_IMAGEOP:
							switch (objType1)
							{
								case EObjectTypes.V_EDGE:
								case EObjectTypes.V_POINT:
									continue;
							}
							break;
						default:
							if (objType1 == EObjectTypes.V_FRAME) continue;
							break;
					}
					if (objType1 == EObjectTypes.V_IMAGEOP)
						continue;
					// For example, with steps Blob, Line, ImgOp, Corr and obj the Corr at step 4,
					// only Blob counts, giving 2 rows: Screen and Blob.
					count++;
				}
			}
			return count;
		}


		/********************************************************
		 * Get the object name given the row.
		 ********************************************************/
		public string GetObjDropDownName(CVisionObject obj, int row)
		{
			// Row 0 is "Screen"; other rows walk the earlier steps with the same skip rules as
			// GetObjDropDownCount, so row k is the k-th allowed earlier object, e.g. row 1 in the
			// Blob, Line, ImgOp, Corr case is the Blob.
			if (row == 0) return "Screen";
			EObjectTypes objType1;
			int count;
			int index;
			int objIndex;
			int rowCount = 0;
			bool skip;
			EObjectTypes objType = obj.ObjectType;
			count = 1;
			if (1 < obj.StepNumber)
			{
				index = 0;
				do
				{
					objType1 = m_objects[index].ObjectType;
					switch (objType)
					{
						case EObjectTypes.V_FRAME:
							skip = (objType1 == EObjectTypes.V_LINE || objType1 == EObjectTypes.V_FRAME);
							break;
						case EObjectTypes.V_POLAR:
							skip = (objType1 == EObjectTypes.V_LINE || objType1 == EObjectTypes.V_FRAME);
							break;
						case EObjectTypes.V_BLOB:
							skip = (objType1 == EObjectTypes.V_LINE || objType1 == EObjectTypes.V_FRAME);
							break;
						case EObjectTypes.V_CORR:
							skip = (objType1 == EObjectTypes.V_LINE || objType1 == EObjectTypes.V_FRAME);
							break;
						case EObjectTypes.V_GEO:
							skip = (objType1 == EObjectTypes.V_LINE || objType1 == EObjectTypes.V_FRAME);
							break;
						case EObjectTypes.V_IMAGEOP:
							skip = (objType1 == EObjectTypes.V_EDGE || objType1 == EObjectTypes.V_POINT);
							break;
						default:
							skip = (objType1 == EObjectTypes.V_FRAME);
							break;
					}
					if (!skip && objType1 != EObjectTypes.V_IMAGEOP)
						rowCount++;
					if (rowCount == row)
					{
						// count runs one ahead of index, so count - 1 is the current object's
						// position in the list.
						objIndex = count - 1;
						return m_objects[objIndex].Name;
					}
					count++;
					index++;
				}
				while (count < obj.StepNumber);
			}
			return "";
		}


		/********************************************************
		 * Get the image file and set it on the compact device.
		 ********************************************************/
		public bool GUIImageFile()
		{
			// Lets the user pick an image file and sends it to the camera; returns true only when
			// a file was picked and UpdateImageFile returned 0.
			OpenFileDialog dlg;
			string path = null;
			string dir = null;
			int filterIndex;
			FileInfo MyFile = null;
			string fileName;
			string extension = null;
			fileName = null;
			extension = null;
			dlg = new OpenFileDialog();

			// Get path and file name.

			if (m_imageFile == "None")
			{
				// With no file yet the dialog opens in the application's images folder; otherwise
				// in the folder of the current file, or in no set folder if that one is gone.
				path = Vision.AppDriveAndPath + "vision\\images";
			}
			else
			{
				Utils.SplitPath(m_imageFile, ref dir, ref path, ref fileName);
				path = dir + path;
				MyFile = new FileInfo(m_imageFile);
				// The extension is taken only when the short name holds a dot past its first
				// character, and is lowercased for the filter match below.
				if (fileName.IndexOf(".") > 0) extension = MyFile.Extension.Substring(1).ToLower();
			}

			if (!Directory.Exists(path))
				path = "";

			// Set "Open File" dialog box properties.
			dlg.Filter = String.Format("{0}|{1}|{2}|{3}|{4}|{5}",
									 "Image File (*.mim)|*.mim",
									 "Bitmap File (*.bmp)|*.bmp",
									 "Tiff File (*.tif)|*.tif",
									 "JPEG File (*.jpg)|*.jpg",
									 "Raw File (*.raw)|*.raw",
									 "All Files (*.*)|*.*");
			// The filter follows the current file's extension, e.g. "tif" selects filter 3; no or
			// unknown extension selects 2, the bitmap filter.
			if (extension == "mim") filterIndex = 1;
			else if (extension == "bmp") filterIndex = 2;
			else if (extension == "tif") filterIndex = 3;
			else if (extension == "jpg") filterIndex = 4;
			else if (extension == "raw") filterIndex = 5;
			else filterIndex = 2;
			dlg.FilterIndex = filterIndex;
			dlg.ShowReadOnly = false;
			dlg.CheckFileExists = true;
			dlg.InitialDirectory = path;
			dlg.Title = CCaptions.GetCaption(1878);//"Open";
			dlg.RestoreDirectory = true;

			// Display the "Open File" Dialog box to user.
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// The new path is stored before the upload, so it stays even when the upload fails
				// and the method returns false.
				m_imageFile = dlg.FileName;

				// Update file on remote unit and CVision.
				if (UpdateImageFile(true, false) == 0)
				{
					m_changed = true;
					Vision.Changed = true;
					return true;
				}
				return false;
			}
			return false;
		}


		/********************************************************
		 * Get the save image file.
		 ********************************************************/
		public bool GUISaveImage()
		{
			// Has the camera save its current image, then copies that file into the path the user
			// picked; returns false only when one of those steps fails, and true when the dialog
			// is cancelled.
			CMySaveFileDialog dlg;
			string path = null;
			string fileName;
			string extension = null;
			int filterIndex;
			int result;
			string unit;
			FileInfo MyFile = null; //bug#120
			string dir = null;
			fileName = null;
			dlg = new CMySaveFileDialog();

			// Get path and file name.

			if (m_imageFile == "None")
			{
				path = Vision.AppDriveAndPath + "vision\\images";
			}
			else
			{
				Utils.SplitPath(m_imageFile, ref dir, ref path, ref fileName);
				path = dir + path; //bug#120
				MyFile = new FileInfo(m_imageFile);
				if (fileName.IndexOf(".") > 0) extension = MyFile.Extension.Substring(1).ToLower();
			}
			if (!Directory.Exists(path))
				path = "";

			// Set "Save File" dialog box properties.
			dlg.Filter = String.Format("{0}|{1}|{2}|{3}|{4}|{5}",
				"Image File (*.mim)|*.mim",
				"Bitmap File (*.bmp)|*.bmp",
				"Tiff File (*.tif)|*.tif",
				"JPEG File (*.jpg)|*.jpg",
				"Raw File (*.raw)|*.raw",
				"All Files (*.*)|*.*");
			if (extension == "mim") filterIndex = 1;
			else if (extension == "bmp") filterIndex = 2;
			else if (extension == "tif") filterIndex = 3;
			else if (extension == "jpg") filterIndex = 4;
			else if (extension == "raw") filterIndex = 5;
			else filterIndex = 2;
			dlg.FilterIndex = filterIndex;
			dlg.InitialDirectory = path;
			// The current short file name is offered as the default name.
			if (!string.IsNullOrEmpty(fileName)) dlg.FileName = fileName;
			dlg.Title = CCaptions.GetCaption(1879);//"Save As"; 

			// Display the "Save As" Dialog box to user.
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				Utils.SetCursor(Cursors.WaitCursor);

				m_imageFile = dlg.FileName;
				// Only the short name goes to the camera; the camera writes to its own project
				// images folder, and GetFile then copies from that same folder to the full local
				// path.
				Utils.SplitPath(dlg.FileName, ref dir, ref path, ref fileName);
				result = Vision.NetworkCameras[m_camera].SaveImage(m_name, fileName);
				if (result == 0)
				{
					// Save the file to the CVision location.
					unit = String.Format("\\userdisk\\Project{0}\\images\\{1}",
						Vision.NetworkCameras[m_camera].ProjectNumber, fileName);
					result = Vision.NetworkCameras[m_camera].GetFile(unit, m_imageFile);
				}
				Utils.SetCursor(Cursors.Default);

				// Set project changed.
				m_changed = true;
				Vision.Changed = true;

				if (result != 0) return false;
			}
			return true;
		}

		/********************************************************
		 * Load the task from the file.
		 ********************************************************/
		public bool Load(CWBCommon wb)
		{
			// Reads the settings from "Sequence<n>/" keys with the same defaults as GetGUIProps,
			// then one object per "Sequence<n>/Step<k>/" section; nothing is sent to the camera
			// and existing objects are not cleared.
			string section;
			CVisionObject tmpVisObj;
			int count;
			int objIndex;

			section = "Sequence" + m_sequenceNumber + "/";

			// Get the generic sequence properties.
			m_calIndex = wb.EnvGetValue(section + "Calibration", 0);
			m_camera = wb.EnvGetValue(section + "Camera", 1);
			m_cameraBrightness = wb.EnvGetValue(section + "CameraBrightness", SEQ_DEFAULT_CAMERABRIGHTNESS);
			m_cameraContrast = wb.EnvGetValue(section + "CameraContrast", SEQ_DEFAULT_CAMERACONTRAST);
			m_cameraGain = wb.EnvGetValue(section + "CameraGain", SEQ_DEFAULT_CAMERAGAIN);
			m_cameraOffset = wb.EnvGetValue(section + "CameraOffset", SEQ_DEFAULT_CAMERAOFFSET);
			m_exposureDelay = wb.EnvGetValue(section + "ExposureDelay", SEQ_DEFAULT_EXPOSUREDELAY);
			m_exposureTime = wb.EnvGetValue(section + "ExposureTime", SEQ_DEFAULT_EXPOSURETIME);
			// This overload writes through a ref argument; "None" is the fallback.
			wb.EnvGetValue(section + "ImageFile", "None", ref m_imageFile);
			m_imageSource = (EImageSource)wb.EnvGetValue(section + "ImageSource", (int)EImageSource.Camera);
			m_runtimeFreeze = wb.EnvGetValue(section + "RuntimeFreeze", true);
			m_runtimeAcquire = (ERuntimeAcquire)wb.EnvGetValue(section + "RuntimeAcquire", (int)ERuntimeAcquire.Stationary);
			m_showProcessing = wb.EnvGetValue(section + "ShowProcessing", true);
			m_strobeDelay = wb.EnvGetValue(section + "StrobeDelay", SEQ_DEFAULT_STROBEDELAY);
			m_strobeTime = wb.EnvGetValue(section + "StrobeTime", SEQ_DEFAULT_STROBETIME);
			m_triggerMode = (ETriggerMode)wb.EnvGetValue(section + "TriggerMode", (int)ETriggerMode.Leading);

			// Width and height are only written by Save when they are not 640 and 480, so these
			// fallbacks rebuild the default size.
			m_videoWidth = wb.EnvGetValue(section + "VideoWidth", 640);
			m_videoHeight = wb.EnvGetValue(section + "VideoHeight", 480);


			// Now get the objects.
			count = wb.EnvGetValue(section + "StepCount", 0);

			objIndex = 1;
			if (1 <= count)
			{
				do
				{
					section = "Sequence" + m_sequenceNumber + "/" + "Step" + objIndex + "/";
					tmpVisObj = null;
					// OCR, code and unknown types make no object, but objIndex still advances, so
					// later objects keep their step number from the file.
					switch ((EObjectTypes)wb.EnvGetValue(section + "ObjectType", 0))
					{
						case EObjectTypes.V_CORR:
							tmpVisObj = (new CCorrelation());
							break;
						case EObjectTypes.V_BLOB:
							tmpVisObj = (new CBlob());
							break;
						case EObjectTypes.V_EDGE:
							tmpVisObj = (new CEdge());
							break;
						case EObjectTypes.V_POLAR:
							tmpVisObj = (new CPolar());
							break;
						case EObjectTypes.V_LINE:
							tmpVisObj = (new CVLine());
							break;
						case EObjectTypes.V_POINT:
							tmpVisObj = (new CVPoint());
							break;
						case EObjectTypes.V_FRAME:
							tmpVisObj = (new CVFrame());
							break;
						case EObjectTypes.V_IMAGEOP:
							tmpVisObj = (new CImageOp());
							break;
						case EObjectTypes.V_OCR:
							break;
						case EObjectTypes.V_CODE:
							break;
						case EObjectTypes.V_GEO:
							tmpVisObj = (new CGeometric());
							break;
					}
					if (tmpVisObj != null)
					{
						// The object is added, linked and initialized before its own Load runs, so
						// its saved values override the initial defaults.
						m_objects.Add(tmpVisObj);
						tmpVisObj.Vision = Vision;
						tmpVisObj.StepNumber = objIndex;
						tmpVisObj.Sequence = this;
						tmpVisObj.Initialize();
						tmpVisObj.Load(wb);
					}
					objIndex += 1;
				}
				while (objIndex <= count);
			}
			return true;
		}


		/********************************************************
		 * Read the parsed CVision results.
		 ********************************************************/
		public int ReadResultData(ref int index, string[] dataLines)
		{
			// Parses one comma-separated result line at dataLines[index] and moves index past it:
			// field 0 is all-found ("0" false, anything else true), field 1 the time, field 2 the
			// abort step. For example, "1,35,0" gives true, 35 ms and step 0; it always returns 0.
			string[] parseResults;
			char[] Delimiter;
			int lineCount;
			Delimiter = new char[1];
			Delimiter[0] = ',';

			{
				lineCount = index;
				string dataLine = dataLines[lineCount];
				index = lineCount + 1;
				parseResults = dataLine.Split(Delimiter);
				m_allFound = (parseResults[0] == "0" ? false : true);
				m_time = Convert.ToInt32(parseResults[1]);
				m_abortStep = Convert.ToInt32(parseResults[2]);
			}
			return 0;
		}


		/********************************************************
		 * Run the sequence.
		 ********************************************************/
		public bool Run()
		{
			// True only when Vision reports 0 for this camera and sequence name.
			return (Vision.RunSequence(m_camera, m_name) == 0) ? true : false;
		}


		/********************************************************
		 * Run the image ops.
		 ********************************************************/
		public int RunImageOps(int firstStep, int uptoStep)
		{
			// Runs only the image-op objects from step firstStep up to, but not including,
			// uptoStep, both 1-based; e.g. 1 and 4 visits steps 1 to 3. It stops at the first
			// nonzero result and returns it, and returns 0 when firstStep is not below uptoStep.
			int result;
			int stepIndex;
			CVisionObject curObj;
			{
				result = 0;
				if (firstStep < uptoStep)
				{
					stepIndex = firstStep - 1;
					do
					{
						curObj = m_objects[stepIndex];
						if (curObj.ObjectType == EObjectTypes.V_IMAGEOP)
						{
							result = curObj.Run(false, true);
							if (result != 0) break;
						}
						stepIndex += 1;
					}
					while (stepIndex + 1 < uptoStep);
				}
			}
			return result;
		}


		/********************************************************
		 * Save the generic sequence and the objects.
		 ********************************************************/
		public bool Save(CWBCommon wb)
		{
			// Writes the sequence section, then each object through its own Save; keys come from
			// the property names built by GetGUIProps.
			int index;
			string section;
			CGUIProperties props;

			section = "Sequence" + m_sequenceNumber + "/";

			// Save the environment.
			// Get the GUI properties and save each one that needs to be saved.
			props = new CGUIProperties();
			GetGUIProps(props);
			{
				index = 0;
				if (0 < props.Count)
				{
					do
					{
						// Only persistent properties whose value differs from their default are
						// written; a skipped key reads back as that same default in Load.
						if (props[index].Persistent && !props[index].PropValue.Equals(props[index].DefaultValue))
						{
							// The value is written by its runtime type; the three sequence enums
							// are stored as their integer values, matching the casts in Load.
							if (props[index].PropValue.GetType() == typeof(string))
								wb.EnvSetValue((section + props[index].PropName), (string)props[index].PropValue);
							else if (props[index].PropValue.GetType() == typeof(bool))
								wb.EnvSetValue((section + props[index].PropName), (bool)props[index].PropValue);
							else if (props[index].PropValue.GetType() == typeof(int))
								wb.EnvSetValue((section + props[index].PropName), (int)props[index].PropValue);
							else if (props[index].PropValue.GetType() == typeof(double))
								wb.EnvSetValue((section + props[index].PropName), (double)props[index].PropValue);
							else if (props[index].PropValue.GetType() == typeof(EImageSource))
								wb.EnvSetValue((section + props[index].PropName), (int)props[index].PropValue);
							else if (props[index].PropValue.GetType() == typeof(ERuntimeAcquire))
								wb.EnvSetValue((section + props[index].PropName), (int)props[index].PropValue);
							else if (props[index].PropValue.GetType() == typeof(ETriggerMode))
								wb.EnvSetValue((section + props[index].PropName), (int)props[index].PropValue);
						}
						index++;
					}
					while (index < props.Count);
				}
			}

			// Save image size if not default size
			if (this.VideoWidth != 640)
				wb.EnvSetValue(section + "VideoWidth", m_videoWidth);
			if (this.VideoHeight != 480)
				wb.EnvSetValue(section + "VideoHeight", m_videoHeight);

			// Now save objects if there are any.
			if (1 <= m_objects.Count)
			{
				// StepCount is written only when objects exist; Load reads a missing count as 0.
				wb.EnvSetValue(section + "StepCount", m_objects.Count);
				// Save each object.
				foreach (CVisionObject visObj in m_objects)
				{
					visObj.Save(wb);
				}
			}

			return true;
		}


		/********************************************************
		 * Set the mode of each object.
		 ********************************************************/
		public void SetObjectMode(CVisionObject.EMode mode)
		{
			// Sets the same mode on every object, in list order.
			int index;
			if (1 <= m_objects.Count)
			{
				index = 0;
				do
				{
					m_objects[index].Mode = mode;
					index++;
				}
				while (index < m_objects.Count);
			}
		}


		/********************************************************
		 * Take a snapshot from the compact device.
		 ********************************************************/
		public int Snapshot()
		{
			// Offline it does nothing and reports 0.
			if (Vision.OffLineMode)
				return 0;
			else
				return Vision.NetworkCameras[m_camera].Snapshot(m_name);
		}


		/********************************************************
		 * Update the results object.
		 ********************************************************/
		public void UpdateGUIResults(CGUIResults results)
		{
			// Fills the rows made by GetGUIResults; a time of 35 is shown as "35 ms".
			results.Clear();
			// Update the results object.
			results["AllFound"].ValueText = CVision.GetBooleanName(m_allFound);
			int time = m_time;
			results["Time"].ValueText = time.ToString() + " ms";
		}


		/********************************************************
		 * Set the images file prop on the compact device and CVision.
		 ********************************************************/
		public int UpdateImageFile(bool forceUpdate, bool noVSet)
		{
			// Offline returns 0 at once. Online the file is uploaded when forced or when the short
			// name is missing from the camera's RAM file folder, a smart camera's image files are
			// cleared first, and the image-file property is then sent unless noVSet is set.
			int result;
			CNetworkCamera cam;
			string unit;
			string dir = null;
			string shortName = null;
			string path = null;
			result = 0;

			if (Vision.OffLineMode)
				return 0;
			cam = Vision.NetworkCameras[m_camera];
			Utils.SetCursor(Cursors.WaitCursor);
			Utils.SplitPath(m_imageFile, ref dir, ref path, ref shortName);
			// This first path is only used to test whether the camera already has the file; the
			// upload below goes to the userdisk images folder.
			unit = String.Format("\\RAMFiles\\Project{0}\\{1}", cam.ProjectNumber, shortName);
			if (forceUpdate || !cam.FileExists(unit))
			{
				// Delete image files on smart camera,
				if (cam.CameraType == CNetworkCamera.ECameraType.SmartCamera)
				{
					result = Vision.NetworkCameras[m_camera].ClearImageFiles();
				}

				// then upload file to network camera.
				if (result == 0 && !(string.IsNullOrEmpty(m_imageFile)) && m_imageFile != "None" && File.Exists(m_imageFile))
				{
					unit = String.Format("\\userdisk\\Project{0}\\images\\{1}", cam.ProjectNumber, shortName);
					result = cam.PutFile(m_imageFile, unit, true);
				}
			}
			// Refresh the image file property unless told not to.
			if (result == 0 && !noVSet)
				VSet(TeltaVikProps.VP_IMAGEFILE, shortName);
			Utils.SetCursor(Cursors.Default);
			return result;
		}


		/********************************************************
		 * Get the Vision (string) method.
		 ********************************************************/
		public int VGet(string objName, TeltaVikProps propCode, ref string value)
		{
			// Reads an object property as text from this sequence's camera; the 0 and 1 arguments
			// are passed as they stand.
			return Vision.NetworkCameras[m_camera].VGet(0, m_name, objName, 1, propCode, ref value);
		}


		/********************************************************
		 * Get the Vision (int) method.
		 ********************************************************/
		public int VGet(string objName, TeltaVikProps propCode, ref int value)
		{
			// Reads as text and converts to int only when the camera call returns 0; otherwise
			// value is left unchanged.
			int result;
			string unit = null;
			int camera = m_camera;
			string taskName = m_name;
			result = Vision.NetworkCameras[camera].VGet(0, taskName, objName, 1, propCode, ref unit);
			if (result == 0)
				value = Convert.ToInt32(unit);
			return result;
		}


		/********************************************************
		 * Get the Vision (double) method.
		 ********************************************************/
		public int VGet(string objName, TeltaVikProps propCode, ref double value)
		{
			// double.Parse uses the current culture, the same culture the double VSet overloads
			// use when formatting.
			int result;
			string unit = null;
			int camera = m_camera;
			string taskName = m_name;
			result = Vision.NetworkCameras[camera].VGet(0, taskName, objName, 1, propCode, ref unit);
			if (result == 0)
				value = double.Parse(unit);
			return result;
		}


		/********************************************************
		 * Get the Vision (bool) method.
		 ********************************************************/
		public int VGet(string objName, TeltaVikProps propCode, ref bool value)
		{
			// "0" gives false and any other text true, mirroring the "1"/"0" sent by the bool VSet
			// overloads.
			int result;
			string unit = null;
			int camera = m_camera;
			string taskName = m_name;
			result = Vision.NetworkCameras[camera].VGet(0, taskName, objName, 1, propCode, ref unit);
			if (result == 0)
				value = (unit == "0") ? false : true;
			return result;
		}


		/********************************************************
		 * Get the Vision (int) method.
		 * In this case, we pass camera number because we may not be the current camera number.
		 ********************************************************/
		public int VGet(TeltaVikProps propCode, ref int value)
		{
			// Sequence-level read through Vision rather than through a camera object.
			int result;
			int camera = m_camera;
			result = Vision.VGet(camera, 0, m_name, propCode, ref value);
			return result;
		}


		/********************************************************
		 * Set the Vision (string) method.
		 * In this case, we pass camera number because we may not be the current camera number.
		 ********************************************************/
		public int VSet(string objName, TeltaVikProps propCode, string value)
		{
			// Object-level writes: each overload turns the value into text and sends it with this
			// sequence's camera and name.
			int result;
			int camera = m_camera;
			result = Vision.VSet(camera, 0, m_name, objName, propCode, value);
			return result;
		}


		/********************************************************
		 * Set the Vision (int) method.
		 * In this case, we pass camera number because we may not be the current camera number.
		 ********************************************************/
		public int VSet(string objName, TeltaVikProps propCode, int value)
		{
			// Ints are sent as decimal text, e.g. 10000 as "10000".
			int result;
			int camera = m_camera;
			result = Vision.VSet(camera, 0, m_name, objName, propCode, value.ToString());
			return result;
		}


		/********************************************************
		 * Set the Vision method (double).
		 ********************************************************/
		public int VSet(string objName, TeltaVikProps propCode, double value)
		{
			// ToString uses the current culture, so the decimal separator follows the machine's
			// settings.
			int result;
			int camera = m_camera;
			result = Vision.VSet(camera, 0, m_name, objName, propCode, value.ToString());
			return result;
		}


		/********************************************************
		 * Set the Vision method (bool).
		 * In this case, we pass camera number because we may not be the current camera number.
		 ********************************************************/
		public int VSet(string objName, TeltaVikProps propCode, bool value)
		{
			// true is sent as "1" and false as "0".
			string bvalue;
			if (value) bvalue = "1";
			else bvalue = "0";
			int camera = m_camera;
			return Vision.VSet(camera, 0, m_name, objName, propCode, bvalue);
		}


		/********************************************************
		 * Set the Vision (string) method.
		 * In this case, we pass camera number because we may not be the current camera number.
		 ********************************************************/
		public int VSet(TeltaVikProps propCode, string value)
		{
			// Sequence-level writes with no object name; the property setters above use these or
			// call Vision.VSet directly.
			int result;
			int camera = m_camera;
			result = Vision.VSet(camera, 0, m_name, propCode, value);
			return result;
		}


		/********************************************************
		 * Set the Vision method.
		 * In this case, we pass camera number because we may not be the current camera number.
		 ********************************************************/
		public int VSet(TeltaVikProps propCode, int value)
		{
			// Same as the string overload after formatting the int as decimal text.
			int result;
			int camera = m_camera;
			result = Vision.VSet(camera, 0, m_name, propCode, value.ToString());
			return result;
		}

		/********************************************************
		 * Set the Vision method (double).
		 * In this case, we pass camera number because we may not be the current camera number.
		 ********************************************************/
		public int VSet(TeltaVikProps propCode, double value)
		{
			// Formats with the current culture before sending.
			int result;
			int camera = m_camera;
			result = Vision.VSet(camera, 0, m_name, propCode, value.ToString());
			return result;
		}

		/********************************************************
		 * Set the Vision method (bool).
		 * In this case, we pass camera number because we may not be the current camera number.
		 ********************************************************/
		public int VSet(TeltaVikProps propCode, bool value)
		{
			// Sent as "1" or "0", the form the bool VGet overload reads back.
			string bvalue;
			if (value) bvalue = "1";
			else bvalue = "0";
			int camera = m_camera;
			return Vision.VSet(camera, 0, m_name, propCode, bvalue);
		}
		#endregion //Methods

		#region Internal Methods
		/********************************************************
		 * Make a default object name
		 * Get the name and make sure it has a two digit suffix like
		 * Corr01 or GL02.
		 ********************************************************/
		private string MakeDefaultObjName(EObjectTypes objType)
		{
			// Builds a type prefix plus the smallest positive number not used by an existing name
			// with that prefix, padded to two digits below 10. For example, with Corr01 and Corr03
			// it returns Corr02, and with Corr01 to Corr09 it returns Corr10.
			string name = null;
			int objCount;
			bool inList;
			string tmpObjName;
			int item;

			// Sized to the object count, which is the most numbered names that can match.
			int[] unusedNumbers = new int[m_objects.Count];
			switch (objType)
			{
				case EObjectTypes.V_CORR:
					name = "Corr";
					break;
				case EObjectTypes.V_BLOB:
					name = "Blob";
					break;
				case EObjectTypes.V_EDGE:
					name = "Edge";
					break;
				case EObjectTypes.V_POLAR:
					name = "Polar";
					break;
				case EObjectTypes.V_LINE:
					name = "Line";
					break;
				case EObjectTypes.V_POINT:
					name = "Point";
					break;
				case EObjectTypes.V_FRAME:
					name = "Frame";
					break;
				case EObjectTypes.V_IMAGEOP:
					name = "ImgOp";
					break;
				case EObjectTypes.V_OCR:
					name = "Ocr";
					break;
				case EObjectTypes.V_CODE:
					name = "Code";
					break;
				case EObjectTypes.V_GEO:
					name = "Geom";
					break;
			}
			objCount = 0;

			// Store number strings for existing objects of the same type.
			int count = 0;
			if (0 < m_objects.Count)
			{
				do
				{
					tmpObjName = m_objects[count].Name;
					// The prefix match ignores case, and only names whose remainder parses as an
					// integer are counted, so a name like "CorrA" is left out.
					if (tmpObjName.Length >= name.Length &&
						String.Compare(tmpObjName.Substring(0, name.Length),
									   name, StringComparison.OrdinalIgnoreCase) == 0)
					{
						if (Int32.TryParse(tmpObjName.Substring(name.Length), out item))
						{
							unusedNumbers[objCount] = item;
							objCount += 1;
						}
					}
					count++;
				}
				while (count < m_objects.Count);
			}

			// Starting at 1, each pass looks for i in the list and bumps it on a hit; the loop
			// ends when a full scan finds no hit, which leaves count equal to objCount.
			int i = 1;
			do
			{
				inList = false;
				// See if current int is in list.
				count = 0;
				if (0 < objCount)
				{
					do
					{
						if (i == unusedNumbers[count])
						{
							inList = true;
							break;
						}
						count++;
					}
					while (count < objCount);
					if (inList)
						i = i + 1;
				}
			}
			while (count != objCount);

			// Numbers below 10 get a leading zero, e.g. 2 gives "02".
			if (i < 10)
				return name + "0" + i.ToString();
			else
				return name + i.ToString();
		}
		#endregion //Internal Methods
	}
}
