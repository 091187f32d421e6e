/*
 * Holds one camera calibration setup and runs it. It keeps the settings for the camera, lamps,
 * robot motion and reference, and the fitted pixel-to-reference transform, and stores them three
 * ways: keyed settings through CWBCommon, a .pts point file, and a fixed binary block.
 * RunCalibration picks a routine by camera orientation. Each routine loads the points, checks the
 * target sequence (which also records the image size), and collects nine pixel/reference pairs. It
 * then derives mm-per-pixel, the rotation-and-offset matrix and the correction surfaces, in that
 * order, because each step uses the output of the one before. A second pass measures the marks
 * again through the new transform to fill the error figures, and most setters report edits through
 * Vision.Changed unless m_loading is set.
 */
using System;
using System.IO;
using System.Windows.Forms;
using beldaNor;

namespace jalmeTix

{
    /// <summary>
    /// Most setters and every calibration routine go through the public Vision field, so it must be
    /// assigned before those members are used; the constructor leaves it null and Copy takes it
    /// from the source object.
    /// </summary>
    public class CCalib
    {
        #region Public Constants and Enumerations

        // Camera Orientation
        public enum ECameraOrientation
        {
            /// <summary>
            /// The numbers start at 1 and are what Save writes and Load casts back, so renumbering
            /// or reordering the members changes the meaning of stored calibrations.
            /// </summary>
            Standalone = 1,
            FixedDownward,
            FixedUpward,
            /// <summary>
            /// IsMobile and RunCalibration treat the four Mobile values alike; CalMobile tells
            /// MobileJ5 and MobileJ6 apart from the other two only when it picks the first move of
            /// a run, and GetCameraLinkFrame passes the orientation on to DefineFrame.
            /// </summary>
            MobileJ2,
            MobileJ4,
            MobileJ5,
            MobileJ6
        };

        // Camera Reference Type
        public enum EReferenceType
        {
            /// <summary>
            /// Stored as its int value like the orientation; CalFixedDownward accepts only
            /// TaughtPoint, while CalMobile handles both members and rejects any other number read
            /// from storage.
            /// </summary>
            TaughtPoint = 1,
            UpwardCamera
        };

        #endregion

        #region Private Attributes

        // index
        private int m_calibNumber;

        // camera orientation definition
        private CCalib.ECameraOrientation m_cameraOrientation;

        // calibration data; image-to-paint-grid
        private double[,] m_xCoefs;
        /// <summary>
        /// m_xCoefs and m_yCoefs hold the surface coefficients that MakeCameraCompensation fits and
        /// FixedPixelToWorld, MobilePixelToWorld and GetCamPhysCoords evaluate; both are 12 by 12,
        /// and Copy, SaveCalData and LoadCalData handle all 144 entries of each.
        /// </summary>
        private double[,] m_yCoefs;

        // calibration data; paint-grid-to-robot
        private double[,] m_camToCamLink;

        // calibration data; tilted camera
        private double m_xAvgError;
        /// <summary>
        /// Filled by the check pass of a calibration: the maximum is the largest deviation in size
        /// over the nine marks, and the average is the signed mean, so deviations of opposite sign
        /// can cancel in it.
        /// </summary>
        private double m_xMaxError;
        /// <summary>
        /// Millimetres per image pixel along X from CalcMMPerPixel; CheckCalData treats an exact
        /// zero as a failed calibration, and MakeCamToCamLinkMatrix and the tilt figure both scale
        /// by it.
        /// </summary>
        private double m_xMMPerPixel;
        /// <summary>
        /// Set by MakeCameraCompensation to the difference between the fitted spans right and left
        /// of the image centre, divided by m_xMMPerPixel; it is zero when the two spans are equal.
        /// </summary>
        private double m_xTilt;

        // calibration data; tilted camera
        private double m_yAvgError;
        private double m_yMaxError;
        /// <summary>
        /// Y counterpart of m_xMMPerPixel, taken from the vertical pair of marks 2 and 8.
        /// </summary>
        private double m_yMMPerPixel;
        /// <summary>
        /// Y counterpart of m_xTilt, comparing the spans above and below the image centre.
        /// </summary>
        private double m_yTilt;

        // remaining data
        private bool m_calAborted;
        /// <summary>
        /// Robot point text sent as-is in a GO or JUMP; when not empty, each calibration move in
        /// the robot routines is preceded by a move there, and Save writes it only when it is not
        /// empty.
        /// </summary>
        private string m_calApproachPoint;
        /// <summary>
        /// Gates the numeric rows in UpdateGUIResults and, for an upward reference, whether
        /// CalMobile may use another calibration; a real change of CameraOrientation clears it.
        /// </summary>
        private bool m_calComplete;
        /// <summary>
        /// Image size that CheckCalTarget records from the target sequence; CalcMMPerPixel,
        /// MakeCamToCamLinkMatrix and MakeCameraCompensation read it to flip or centre pixel
        /// coordinates, so CheckCalTarget has to run before them.
        /// </summary>
        private int m_calVideoHeight;
        private int m_calVideoWidth;
        /// <summary>
        /// Camera number, 1 by default; CheckCalTarget requires the target sequence to use this
        /// camera, and VSet and SendCalData address the camera by it.
        /// </summary>
        private int m_camera;
        /// <summary>
        /// Rotation in radians between the camera and camera-link frames, from Math.Atan2 in
        /// MakeCamToCamLinkMatrix; it is copied and serialized with the rest of the results.
        /// </summary>
        private double m_camToLinkAngle;
        private bool m_changed;

        // Arm and Tool Numbers Saved before Calibration
        private int m_savedArm;
        /// <summary>
        /// Arm and tool numbers that SaveArmTool reads from the controller before a robot
        /// calibration changes them, and that RestoreArmTool sends back afterwards.
        /// </summary>
        private int m_savedTool;

        // Lamp Number
        private int m_lamp;
        /// <summary>
        /// Seconds to wait after a lamp is switched on: TurnOnLamp and CalStandalone multiply it by
        /// 1000 for Utils.Delay, the same unit as m_motionDelay's 500 ms default.
        /// </summary>
        private int m_lampDelay;
        /// <summary>
        /// Set only inside Load; while it is true, setters skip Vision.Changed.
        /// </summary>
        private bool m_loading;
        /// <summary>
        /// Arm and tool for mobile-camera moves; they have getters only, are filled by Load, and
        /// Save writes each only when it is above zero.
        /// </summary>
        private int m_mobileCameraArm;
        private int m_mobileCameraTool;
        /// <summary>
        /// Milliseconds to wait after each calibration move before measuring, so the image is taken
        /// with the robot at rest.
        /// </summary>
        private int m_motionDelay;

        // Camera Calibration Configuration Name
        private string m_name;
        /// <summary>
        /// Set by the Name setter when a non-empty name is replaced by a different one.
        /// LoadCalPoints then calls SaveCalPoints first, which writes the in-memory points under
        /// the new name before they are read back; SaveCalPoints clears the flag.
        /// </summary>
        private bool m_needSaveCalPointsBeforeLoad;

        // Calibration Points
        private beldaNor.CRobotPoint[] m_points;
        /// <summary>
        /// Cleared together with m_calComplete whenever the CameraOrientation setter makes a real
        /// change of orientation.
        /// </summary>
        private bool m_pointsTaught;
        /// <summary>
        /// Output bit of the upward-camera lamp, -1 for none; TurnOnLamp treats any negative number
        /// as no lamp and returns success.
        /// </summary>
        private int m_upLamp;

        // reference type
        private CCalib.EReferenceType m_refType;

        // mobile camera robot configuration
        private int m_robotAccel;
        /// <summary>
        /// Arm and tool set for fixed-upward moves and used by GetCurrPos when the robot position
        /// is read in both robot routines.
        /// </summary>
        private int m_robotArm;
        /// <summary>
        /// Z limit that MakeCalMotionCmd and MoveToApproachPoint append to JUMP moves as LIMZ.
        /// </summary>
        private double m_robotLimZ;
        /// <summary>
        /// Local coordinate number for GetCurrPos, for the P*@ expressions in GetCameraLinkFrame
        /// and for the half turn in U.
        /// </summary>
        private int m_robotLocal;
        /// <summary>
        /// Robot passed to PrepareRobotForCal; the constructor sets 1 and neither Load nor Copy
        /// assigns it.
        /// </summary>
        private int m_robotNumber;
        private int m_robotSpeed;
        private int m_robotTool;

        // Image Sequence Processed during Camera Calibration
        private int m_targetSeqNum;
        /// <summary>
        /// When set, CalFixedUpward turns the held part 180 degrees in U at each point and keeps
        /// the midpoint of the two sightings.
        /// </summary>
        private bool m_twoPointRef;
        /// <summary>
        /// Snapshot made by SaveState and used by RestoreState; null when no snapshot is held.
        /// </summary>
        private CCalib m_stateCopy;
        /// <summary>
        /// Sequence number of the upward camera's search used when ReferenceType is UpwardCamera; 0
        /// means none.
        /// </summary>
        private int m_upwardSeqNum;
        /// <summary>
        /// Shared vision system: sequences, cameras, network cameras, the robot interface RCIF and
        /// the project-changed flag are all reached through it.
        /// </summary>
        public CVision Vision;

        /// <summary>
        /// GUI default for MotionDelay; Save skips a value equal to it, and the constructor and
        /// Load use the same literal 500.
        /// </summary>
        private static int DEFAULT_MOTION_DELAY = 500;

        #endregion

        #region Public Interface

        /// <summary>
        /// Defaults here match the fallbacks Load uses for missing keys, and the arrays get the
        /// fixed sizes that Copy, LoadCalData and SaveCalData index into.
        /// </summary>
        public CCalib()
        {
            // variable initialization
            m_calAborted = false;
            m_calApproachPoint = "";
            m_calComplete = false;
            m_camera = 1;
            m_cameraOrientation = ECameraOrientation.Standalone;
            // 3x3 homogeneous 2-D transform from camera millimetres to the camera-link frame;
            // MakeCamToCamLinkMatrix fills it as rows [cos, -sin, originX], [sin, cos, originY],
            // [0, 0, 1], and it is all zeros until then.
            m_camToCamLink = new double[3, 3];
            m_changed = false;
            m_lamp = -1;
            m_lampDelay = 0;
            m_loading = false;
            m_mobileCameraArm = 0;
            m_mobileCameraTool = 0;
            m_motionDelay = 500; // 500 ms
            m_name = "";
            m_needSaveCalPointsBeforeLoad = false;
            // Index 0 is the reference point and 1 to 9 the grid points in the order SaveCalPoints
            // names them; index 10 is handled only by Copy and the binary cal data. Every element
            // is created here, so the other methods write into existing points.
            m_points = new CRobotPoint[11];
            for (int i = 0;i <= 10;i++)
            {
                m_points[i] = new beldaNor.CRobotPoint();
            }
            m_pointsTaught = false;
            m_refType = EReferenceType.TaughtPoint;
            m_robotAccel = 10;
            m_robotArm = 0;
            m_robotLimZ = 0;
            m_robotNumber = 1;
            m_robotSpeed = 10;
            m_robotTool = 0;
            m_savedArm = 0;
            m_savedTool = 0;
            m_stateCopy = null;
            m_targetSeqNum = 0;
            m_twoPointRef = false;
            m_upLamp = -1;
            m_upwardSeqNum = 0;
            m_xCoefs = new double[12, 12];
            m_yCoefs = new double[12, 12];
        }

        // CalAborted
        public bool CalAborted
        {
            get
            {
                return m_calAborted;
            }
            // Set from outside while a calibration runs; CheckAbort reads it between robot steps
            // and RunCalibration clears it at the start of each run.
            set
            {
                m_calAborted = value;
            }
        }

        // CalComplete
        public bool CalComplete
        {
            get
            {
                return m_calComplete;
            }
            set
            {
                m_calComplete = value;
            }
        }

        // CalibNumber
        public int CalibNumber
        {
            get
            {
                return m_calibNumber;
            }
            set
            {
                m_calibNumber = value;
            }
        }

        // CalVideoWidth
        public int CalVideoWidth
        {
            get
            {
                return m_calVideoWidth;
            }
            set
            {
                m_calVideoWidth = value;
            }
        }

        // CalVideoHeight
        public int CalVideoHeight
        {
            get
            {
                return m_calVideoHeight;
            }
            set
            {
                m_calVideoHeight = value;
            }
        }

        // Camera
        public int Camera
        {
            get
            {
                return m_camera;
            }
            set
            {
				// The network camera files are refreshed only on a real change of number, and this
				// refresh does not depend on m_loading, unlike the Vision.Changed call below.
				bool changed = (m_camera != value);

                m_camera = value;

				if (changed)
					Vision.UpdateNetworkCameraFiles(value, false);

                if (!m_loading)
                    Vision.Changed = true;
            }
        }

        // Changed
        public bool Changed
        {
            get
            {
                return m_changed;
            }
            set
            {
                // Only a true value outside loading reaches Vision.Changed; false, or any value
                // while loading, has no effect in this setter.
                if (!m_loading)
                {
                    if (value)
                        Vision.Changed = true;
                }
            }
        }

        // CameraOrientation
        public CCalib.ECameraOrientation CameraOrientation
        {
            get
            {
                return m_cameraOrientation;
            }
            set
            {
                // The new orientation goes to the camera first, addressed by the current name. The
                // local value changes only when VSet returns 0, so a non-zero code leaves this
                // object as it was. A real change also clears PointsTaught and CalComplete,
                // because points and results belong to the old mounting.
                int vrc;
                int ivValue = (int)value;

                vrc = Vision.VSet(m_camera, 0, m_name, TeltaVikProps.VP_CAMORIENTATION,
                    ivValue.ToString());
                if (vrc == 0)
                {
                    if (m_cameraOrientation != value)
                    {
                        m_pointsTaught = false;
                        m_calComplete = false;
                    }
                    m_cameraOrientation = value;

                    if (!m_loading)
                        Vision.Changed = true;
                }
            }
        }

        // IsMobile
        public bool IsMobile
        {
            get
            {
				bool result;

                // True for the four Mobile orientations, the ones RunCalibration routes to
                // CalMobile.
                switch (m_cameraOrientation)
                {
                    case ECameraOrientation.MobileJ2:
                    case ECameraOrientation.MobileJ4:
                    case ECameraOrientation.MobileJ5:
                    case ECameraOrientation.MobileJ6:
						result = true;
						break;
                    default:
						result = false;
						break;
                }

				return result;
            }
        }

        // Lamp
        public int Lamp
        {
            get
            {
                return m_lamp;
            }
            set
            {
                // -1 means no lamp: GetGUIProps shows it as None, and the calibration routines
                // send no ON or OFF for a negative number.
                m_lamp = value;

                if (!m_loading)
                    Vision.Changed = true;
            }
        }

        // LampDelay
        public int LampDelay
        {
            get
            {
                return m_lampDelay;
            }
            set
            {
                m_lampDelay = value;

                if (!m_loading)
                    Vision.Changed = true;
            }
        }

        public int MobileCameraArm
        {
            get
            {
                return m_mobileCameraArm;
            }
        }

        public int MobileCameraTool
        {
            get
            {
                return m_mobileCameraTool;
            }
        }

        // MotionDelay
        public int MotionDelay
        {
            get
            {
                return m_motionDelay;
            }
            set
            {
                m_motionDelay = value;
            }
        }

        // Name
        public string Name
        {
            get
            {
                return m_name;
            }
            set
            {
				CNetworkCamera networkCamera;

                // The flag is computed from the old name before m_name changes and ignores case:
                // "CamA" to "CAMA" leaves it false, while "CamA" to "CamB" sets it, and so does
                // any rename away from an empty name only if that name was non-empty.
                m_needSaveCalPointsBeforeLoad = !string.IsNullOrEmpty(m_name)
                    && (string.Compare(m_name, value, true) != 0);

                networkCamera = Vision.NetworkCameras[m_camera];
                if (Vision.OffLineMode == false && networkCamera != null && networkCamera.Connected)
                    if (Utils.CompareVersions(networkCamera.FirmwareVersion, "1.0.0.4") >= 0)
                    {
                        // VSet addresses the configuration by m_name, which still holds the old
                        // name here, and sends the new one as the value; a rename from or to an
                        // empty name is not sent to the camera.
                        if ((!string.IsNullOrEmpty(value)) && (!string.IsNullOrEmpty(m_name)))
                            VSet(TeltaVikProps.VP_SETNAME, value);
                    }

                m_name = value;
                if (!m_loading)
                    Vision.Changed = true;
            }
        }

        // Points
        [System.Runtime.CompilerServices.IndexerName("Points")]
        public beldaNor.CRobotPoint this[int index]
        {
            get
            {
                // Indexes 0 to 10 are valid; any other index throws from the array itself.
                return m_points[index];
            }
        }

        // PointsTaught
        public bool PointsTaught
        {
            get
            {
                return m_pointsTaught;
            }
            set
            {
                m_pointsTaught = value;
                if (!m_loading)
                    Vision.Changed = true;
            }
        }

        // ReferenceType
        public CCalib.EReferenceType ReferenceType
        {
            get
            {
                return m_refType;
            }
            set
            {
                m_refType = value;
                if (!m_loading)
                    Vision.Changed = true;
            }
        }

        // RobotAccel
        public int RobotAccel
        {
            get
            {
                return m_robotAccel;
            }
            set
            {
                m_robotAccel = value;
                if (!m_loading)
                    Vision.Changed = true;
            }
        }

        // RobotArm
        public int RobotArm
        {
            get
            {
                return m_robotArm;
            }
            set
            {
                m_robotArm = value;
                if (!m_loading)
                    Vision.Changed = true;
            }
        }

        // RobotLimZ
        public double RobotLimZ
        {
            get
            {
                return m_robotLimZ;
            }
            set
            {
                m_robotLimZ = value;
                if (!m_loading)
                    Vision.Changed = true;
            }
        }

        // RobotLocal
        public int RobotLocal
        {
            get
            {
                return m_robotLocal;
            }
            set
            {
                m_robotLocal = value;
                if (!m_loading)
                    Vision.Changed = true;
            }
        }

        // RobotSpeed
        public int RobotSpeed
        {
            get
            {
                return m_robotSpeed;
            }
            set
            {
                m_robotSpeed = value;
                if (!m_loading)
                    Vision.Changed = true;
            }
        }

        // RobotTool
        public int RobotTool
        {
            get
            {
                return m_robotTool;
            }
            set
            {
                m_robotTool = value;
                if (!m_loading)
                    Vision.Changed = true;
            }
        }

        // TargetSeqNum
        public int TargetSeqNum
        {
            get
            {
                return m_targetSeqNum;
            }
            set
            {
                m_targetSeqNum = value;
            }
        }

        // TargetSequence
        public string TargetSequence
        {
            get
            {
                int ivSequence = m_targetSeqNum;
                string result;

                // 0 is shown as "None"; any other number is looked up in Vision and reported by
                // that sequence's name.
                if (ivSequence == 0)
                    result = "None";
                else
                    result = Vision[ivSequence].Name;

				return result;
            }
            set
            {
                // Only the exact text "None" clears the target; any other text is resolved through
                // Vision by name and stored as that sequence's number.
                if (value == "None")
                    m_targetSeqNum = 0;
                else
                    m_targetSeqNum = Vision[value].SequenceNumber;
                if (!m_loading)
                    Vision.Changed = true;
            }
        }

        // TwoPointRef
        public bool TwoPointRef
        {
            get
            {
                return m_twoPointRef;
            }
            set
            {
                m_twoPointRef = value;
                if (!m_loading)
                    Vision.Changed = true;
            }
        }

        // UpwardLamp
        public int UpwardLamp
        {
            get
            {
                return m_upLamp;
            }
            set
            {
                m_upLamp = value;
                if (!m_loading)
                    Vision.Changed = true;
            }
        }

        // UpwardSeqNum
        public int UpwardSeqNum
        {
            get
            {
                return m_upwardSeqNum;
            }
            set
            {
                m_upwardSeqNum = value;
            }
        }

        // UpwardSequence
        public string UpwardSequence
        {
            get
            {
                int ivSequence = m_upwardSeqNum;
                string result;

                if (ivSequence == 0)
                    result = "None";
                else
                    result = Vision[ivSequence].Name;

				return result;
            }
            set
            {
                // Same mapping as TargetSequence: exact "None" stores 0, and any other name is
                // stored as its sequence number.
                if (value == "None")
                    m_upwardSeqNum = 0;
                else
                    m_upwardSeqNum = Vision[value].SequenceNumber;
                if (!m_loading)
                    Vision.Changed = true;
            }
        }

        // VideoWidth
        public int VideoWidth
        {
            get
            {
                // Same field as CalVideoWidth, exposed read-only.
                return m_calVideoWidth;
            }
        }

        // VideoHeight
        public int VideoHeight
        {
            get
            {
                return m_calVideoHeight;
            }
        }

        // XAvgError
        public double XAvgError
        {
            get
            {
                return m_xAvgError;
            }
        }

        // XMaxError
        public double XMaxError
        {
            get
            {
                return m_xMaxError;
            }
        }

        // XmmPerPixel
        public double XmmPerPixel
        {
            get
            {
                return m_xMMPerPixel;
            }
        }

        // XTilt
        public double XTilt
        {
            get
            {
                return m_xTilt;
            }
        }

        // YAvgError
        public double YAvgError
        {
            get
            {
                return m_yAvgError;
            }
        }

        // YMaxError
        public double YMaxError
        {
            get
            {
                return m_yMaxError;
            }
        }

        // YmmPerPixel
        public double YmmPerPixel
        {
            get
            {
                return m_yMMPerPixel;
            }
        }

        // YTilt
        public double YTilt
        {
            get
            {
                return m_yTilt;
            }
        }

        /// <summary>
        /// Copies settings, results, all eleven points and both coefficient blocks into this
        /// object's existing arrays, and shares src.Vision. Fields not assigned here, such as
        /// m_name, m_calApproachPoint, the recorded video size and the mobile arm and tool, keep
        /// this object's values. SaveState and RestoreState use it in both directions.
        /// </summary>
        public void Copy(CCalib src)
        {
            m_calComplete = src.m_calComplete;
            m_calibNumber = src.m_calibNumber;
            m_camera = src.m_camera;
            m_cameraOrientation = src.m_cameraOrientation;
            m_camToLinkAngle = src.m_camToLinkAngle;
            m_lamp = src.m_lamp;
            m_lampDelay = src.m_lampDelay;
            m_motionDelay = src.m_motionDelay;
            m_pointsTaught = src.m_pointsTaught;
            m_refType = src.m_refType;
            m_robotAccel = src.m_robotAccel;
            m_robotArm = src.m_robotArm;
            m_robotLimZ = src.m_robotLimZ;
            m_robotLocal = src.m_robotLocal;
            m_robotSpeed = src.m_robotSpeed;
            m_robotTool = src.m_robotTool;
            m_targetSeqNum = src.m_targetSeqNum;
            m_twoPointRef = src.m_twoPointRef;
            m_upLamp = src.m_upLamp;
            m_upwardSeqNum = src.m_upwardSeqNum;
            m_xAvgError = src.m_xAvgError;
            m_xMaxError = src.m_xMaxError;
            m_xMMPerPixel = src.m_xMMPerPixel;
            m_xTilt = src.m_xTilt;
            m_yAvgError = src.m_yAvgError;
            m_yMaxError = src.m_yMaxError;
            m_yMMPerPixel = src.m_yMMPerPixel;
            m_yTilt = src.m_yTilt;
            Vision = src.Vision;

            int col;
            int row;

            // Element-wise copy, so the destination keeps its own matrix instead of sharing the
            // source's array.
            for (row = 0; row <= 2; row++)
            {
                for (col = 0; col <= 2; col++)
                {
                    m_camToCamLink[row, col] = src.m_camToCamLink[row, col];
                }
            }

            // Each point copies itself from the matching source point, index 10 included.
            for (row = 0; row <= 10; row++)
            {
                m_points[row].Copy(src.m_points[row]);
            }

            // Both 12x12 coefficient blocks are copied in full in one pass.
            for (row = 0; row <= 11; row++)
            {
                for (col = 0; col <= 11; col++)
                {
                    m_xCoefs[row, col] = src.m_xCoefs[row, col];
                    m_yCoefs[row, col] = src.m_yCoefs[row, col];
                }
            }
        }

        public void GetGUIProps(CGUIProperties props)
        {
            // Rebuilds the property list from scratch. Save also calls this method and writes
            // entries whose Persistent flag is set and whose value differs from the default given
            // here, so the list also decides what gets stored.
            props.RemoveAll();
            props.Create(TeltaVikProps.VP_CAMERA, "Camera", TeltaVikHelpIDs.VPHID_CAMERA,
                m_camera, "", 1, true, CGUIProperty.EStyle.DropDown,
                CGUIProperty.EEditStyle.AlphaNumeric);
            props.Create(TeltaVikProps.VP_CAMORIENTATION, "CameraOrientation", TeltaVikHelpIDs.VPHID_CAMORIENTATION,
                m_cameraOrientation, "", ECameraOrientation.Standalone, true, CGUIProperty.EStyle.DropDown,
                CGUIProperty.EEditStyle.AlphaNumeric);

            string strP4;
            int Lamp;

            // A lamp of -1 is shown as "None"; any other number as its decimal text.
            Lamp = m_lamp;
            if (Lamp == -1)
                strP4 = "None";
            else
                strP4 = Lamp.ToString();
            props.Create(TeltaVikProps.VP_LAMP, "Lamp", TeltaVikHelpIDs.VPHID_LAMP,
                m_lamp, strP4, -1, true, CGUIProperty.EStyle.DropDown,
                CGUIProperty.EEditStyle.AlphaNumeric);

            string strP8;
            strP8 = "";
            props.Create(TeltaVikProps.VP_LAMPDELAY, "LampDelay", TeltaVikHelpIDs.VPHID_LAMPDELAY,
                m_lampDelay, strP8, 0, true, CGUIProperty.EStyle.Edit,
                CGUIProperty.EEditStyle.PosInteger, 2, strP8);

            string strP6;
            strP6 = "";
            props.Create(TeltaVikProps.VP_MOTIONDELAY, "MotionDelay", TeltaVikHelpIDs.VPHID_MOTIONDELAY,
                m_motionDelay, strP6, DEFAULT_MOTION_DELAY, true, CGUIProperty.EStyle.Edit,
                CGUIProperty.EEditStyle.PosInteger, 4, strP6);

            string strP1;
            strP1 = m_name;
            props.Create(TeltaVikProps.VP_NAME, "Name", TeltaVikHelpIDs.VPHID_NAME,
                strP1, strP1, "", true, CGUIProperty.EStyle.Edit,
                CGUIProperty.EEditStyle.AlphaNumeric, 16, "_");
            props.Create(TeltaVikProps.VP_REFTYPE, "ReferenceType", TeltaVikHelpIDs.VPHID_REFTYPE,
                m_refType, "", EReferenceType.TaughtPoint, true, CGUIProperty.EStyle.DropDown,
                CGUIProperty.EEditStyle.AlphaNumeric);

            string strP5;
            strP5 = "";
            props.Create(TeltaVikProps.VP_ROBOTACCEL, "RobotAccel", TeltaVikHelpIDs.VPHID_ROBOTACCEL,
                m_robotAccel, strP5, 10, true, CGUIProperty.EStyle.Edit,
                CGUIProperty.EEditStyle.PosInteger, 2, strP5);
            props.Create(TeltaVikProps.VP_ROBOTARM, "RobotArm", TeltaVikHelpIDs.VPHID_ROBOTARM,
                m_robotArm, "", 0, true, CGUIProperty.EStyle.DropDown,
                CGUIProperty.EEditStyle.AlphaNumeric);

            string strP9;
            strP9 = "";
            props.Create(TeltaVikProps.VP_ROBOTLIMZ, "RobotLimZ", TeltaVikHelpIDs.VPHID_ROBOTLIMZ,
                m_robotLimZ, strP9, 1, true, CGUIProperty.EStyle.Edit,
                CGUIProperty.EEditStyle.PosNegFloat, 9, strP9);
            props.Create(TeltaVikProps.VP_ROBOTLOCAL, "RobotLocal", TeltaVikHelpIDs.VPHID_ROBOTLOCAL,
                m_robotLocal, "", 0, true, CGUIProperty.EStyle.DropDown,
                CGUIProperty.EEditStyle.AlphaNumeric);

            string strP7;
            strP7 = "";
            props.Create(TeltaVikProps.VP_ROBOTSPEED, "RobotSpeed", TeltaVikHelpIDs.VPHID_ROBOTSPEED,
                m_robotSpeed, strP7, 10, true, CGUIProperty.EStyle.Edit,
                CGUIProperty.EEditStyle.PosInteger, 2, strP7);
            props.Create(TeltaVikProps.VP_ROBOTTOOL, "RobotTool", TeltaVikHelpIDs.VPHID_ROBOTTOOL,
                m_robotTool, "", 0, true, CGUIProperty.EStyle.DropDown,
                CGUIProperty.EEditStyle.AlphaNumeric);

            // The target is stored by number, with the name from the TargetSequence getter as its
            // display text.
            props.Create(TeltaVikProps.VP_TARGETSEQ, "TargetSequence", TeltaVikHelpIDs.VPHID_TARGETSEQ,
                m_targetSeqNum, TargetSequence, "", true, CGUIProperty.EStyle.DropDown);
            // Listed under the name TwoRefPoints, the same key Load reads for m_twoPointRef.
            props.Create(TeltaVikProps.VP_TWOPOINTREF, "TwoRefPoints", TeltaVikHelpIDs.VPHID_TWOPOINTREF,
                m_twoPointRef, "", false, true, CGUIProperty.EStyle.DropDown);

            string strP2;
            int UpwardLamp;

            UpwardLamp = m_upLamp;
            if (UpwardLamp == -1)
                strP2 = "None";
            else
                strP2 = UpwardLamp.ToString();
            props.Create(TeltaVikProps.VP_UPWARDLAMP, "UpwardLamp", TeltaVikHelpIDs.VPHID_UPWARDLAMP,
                m_upLamp, strP2, -1, true, CGUIProperty.EStyle.DropDown);

            string strP3;
            string strP10;
            strP10 = "";
            // The UpwardSequence getter turns 0 into "None", as for the target.
            strP3 = UpwardSequence;
            props.Create(TeltaVikProps.VP_UPWARDSEQ, "UpwardSequence", TeltaVikHelpIDs.VPHID_UPWARDSEQ,
                m_upwardSeqNum, strP3, strP10, true, CGUIProperty.EStyle.DropDown,
                CGUIProperty.EEditStyle.AlphaNumeric);
        }

        public void GetGUIResults(CGUIResults results)
        {
            // Declares the read-only result rows; UpdateGUIResults fills them by these same names,
            // so the names must match in both methods.
            results.RemoveAll();
            results.Create(TeltaVikProps.VP_CALCOMPLETE, "CalComplete", TeltaVikHelpIDs.VPHID_CALCOMPLETE,
                CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_XMMPERPIXEL, "XmmPerPixel", TeltaVikHelpIDs.VPHID_XMMPERPIXEL,
                CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_XAVGERR, "XAvgError", TeltaVikHelpIDs.VPHID_XAVGERR,
                CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_XMAXERR, "XMaxError", TeltaVikHelpIDs.VPHID_XMAXERR,
                CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_XTILT, "XTilt", TeltaVikHelpIDs.VPHID_XTILT,
                CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_YMMPERPIXEL, "YmmPerPixel", TeltaVikHelpIDs.VPHID_YMMPERPIXEL,
                CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_YAVGERR, "YAvgError", TeltaVikHelpIDs.VPHID_YAVGERR,
                CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_YMAXERR, "YMaxError", TeltaVikHelpIDs.VPHID_YMAXERR,
                CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_YTILT, "YTilt", TeltaVikHelpIDs.VPHID_YTILT,
                CGUIProperty.EStyle.ReadOnly);
        }

        // Load
        public bool Load(CWBCommon wb)
        {
            // Fields are assigned directly rather than through the properties, so no VSet,
            // camera-file refresh or Vision.Changed runs during the load.
            m_loading = true;

            string keyRoot;

            // Keys are grouped per calibration: calibration 3 reads "Calib3/Camera", for example.
            // m_calibNumber must be set before Load, and the name is not read here.
            keyRoot = "Calib" + m_calibNumber.ToString() + "/";

            // The approach point comes back through a ref parameter; every other value is the
            // return of a typed EnvGetValue overload, with its second argument as the fallback for
            // a missing key.
            wb.EnvGetValue(keyRoot + "CalApproachPoint", "", ref m_calApproachPoint);
            m_calComplete = wb.EnvGetValue(keyRoot + "CalComplete", false);
            m_calVideoWidth = wb.EnvGetValue(keyRoot + "CalVideoWidth", 0);
            m_calVideoHeight = wb.EnvGetValue(keyRoot + "CalVideoHeight", 0);
            m_camera = wb.EnvGetValue(keyRoot + "Camera", (int) 1);
            // Stored as int and cast back without checking that the number is a defined member; a
            // stored 3 becomes FixedUpward.
            m_cameraOrientation = (ECameraOrientation) wb.EnvGetValue(keyRoot
                + "CameraOrientation", (int) ECameraOrientation.Standalone);
            m_lamp = wb.EnvGetValue(keyRoot + "Lamp", (int) -1);
            m_lampDelay = wb.EnvGetValue(keyRoot + "LampDelay", (int) 0);
            m_mobileCameraArm = wb.EnvGetValue(keyRoot + "MobileCameraArm", (int) 0);
            m_mobileCameraTool = wb.EnvGetValue(keyRoot + "MobileCameraTool", (int) 0);
            m_motionDelay = wb.EnvGetValue(keyRoot + "MotionDelay", (int) 500);
            m_pointsTaught = wb.EnvGetValue(keyRoot + "PointsTaught", false);
            m_refType = (EReferenceType) wb.EnvGetValue(keyRoot + "ReferenceType",
                (int) EReferenceType.TaughtPoint);
            m_robotAccel = wb.EnvGetValue(keyRoot + "RobotAccel", (int) 10);
            m_robotArm = wb.EnvGetValue(keyRoot + "RobotArm", (int) 0);
            m_robotLimZ = wb.EnvGetValue(keyRoot + "RobotLimZ", (double) 0);
            m_robotLocal = wb.EnvGetValue(keyRoot + "RobotLocal", (int) 0);
            m_robotSpeed = wb.EnvGetValue(keyRoot + "RobotSpeed", (int) 10);
            m_robotTool = wb.EnvGetValue(keyRoot + "RobotTool", (int) 0);
            // The target and upward sequences are stored as numbers, under keys named like the
            // text properties.
            m_targetSeqNum = wb.EnvGetValue(keyRoot + "TargetSequence", (int) 0);
            m_twoPointRef = wb.EnvGetValue(keyRoot + "TwoRefPoints", false);
            m_upLamp = wb.EnvGetValue(keyRoot + "UpwardLamp", (int) -1);
            m_upwardSeqNum = wb.EnvGetValue(keyRoot + "UpwardSequence", (int) 0);

            m_loading = false;
            // Always reports success; missing keys simply take their fallbacks.
            return true;
        }

        // LoadCalData
        public bool LoadCalData(BinaryReader rdr)
        {
            // Reads the fixed layout SaveCalData writes, field for field: six doubles, the 3x3
            // matrix row by row, eleven points of six doubles and six Int32 values, the angle, two
            // 12x12 blocks, two tilts and 20 spare bytes. That is 3260 bytes (48 + 72 + 792 + 8 +
            // 1152 + 1152 + 16 + 20). A change to either method has to be made in both, and a
            // short stream makes a read throw with earlier fields already replaced.
            m_xMaxError = rdr.ReadDouble();
            m_xAvgError = rdr.ReadDouble();
            m_yMaxError = rdr.ReadDouble();
            m_yAvgError = rdr.ReadDouble();
            m_xMMPerPixel = rdr.ReadDouble();
            m_yMMPerPixel = rdr.ReadDouble();

            int i;
            int j;

            for (i = 0; i <= 2; i++)
            {
                for (j = 0; j <= 2; j++)
                {
                    m_camToCamLink[i, j] = rdr.ReadDouble();
                }
            }

            for (i = 0; i <= 10; i++)
            {
                m_points[i].X = rdr.ReadDouble();
                m_points[i].Y = rdr.ReadDouble();
                m_points[i].Z = rdr.ReadDouble();

                m_points[i].U = rdr.ReadDouble();
                m_points[i].V = rdr.ReadDouble();
                m_points[i].W = rdr.ReadDouble();
				// Flags travel as Int32, and any non-zero value reads as true.
				m_points[i].Lefty = (rdr.ReadInt32() != 0);
                m_points[i].Below = (rdr.ReadInt32() != 0);
                m_points[i].Flip = (rdr.ReadInt32() != 0);

                m_points[i].Local = rdr.ReadInt32();
                m_points[i].J4Flag = rdr.ReadInt32();
                m_points[i].J6Flag = rdr.ReadInt32();
            }

            m_camToLinkAngle = rdr.ReadDouble();

            for (i = 0; i <= 11; i++)
            {
                for (j = 0; j <= 11; j++)
                {
                    m_xCoefs[i, j] = rdr.ReadDouble();
                }
            }

            for (i = 0; i <= 11; i++)
            {
                for (j = 0; j <= 11; j++)
                {
                    m_yCoefs[i, j] = rdr.ReadDouble();
                }
            }

            m_xTilt = rdr.ReadDouble();
            m_yTilt = rdr.ReadDouble();

            // Skips the 20 zero bytes SaveCalData pads with, leaving the reader just past this
            // block.
            rdr.ReadBytes(20);

            return true;
        }

        // RestoreArmTool
        public int RestoreArmTool()
        {
            // Sends the saved tool and arm in one command line and returns the controller's code,
            // 0 meaning success as for every ExecRobotCmd check in this class.
            return Vision.RCIF.ExecRobotCmd("TOOL " + m_savedTool.ToString() + "; ARM " + m_savedArm.ToString(),
                false, true, 5000);
        }

        // RestoreState
        public void RestoreState()
        {
            // Does nothing without a snapshot. Otherwise it copies the snapshot back, disposes it
            // if it is disposable, and drops it, so a second call has no effect; fields that Copy
            // leaves alone are not restored.
            if (m_stateCopy != null)
            {
                Copy(m_stateCopy);
                // The is-check lets this compile and run whether or not CCalib implements
                // IDisposable.
                if (m_stateCopy is IDisposable)
                    ((IDisposable)m_stateCopy).Dispose();
                m_stateCopy = null;
            }
        }

        // RunCalibration
        public bool RunCalibration()
        {
			bool result = false;

            // The abort flag is cleared so a request left from an earlier run does not stop this
            // one; an orientation number outside the enum matches no case and the result stays
            // false.
            m_calAborted = false;
            switch (m_cameraOrientation)
            {
                case ECameraOrientation.Standalone:
                    result = CalStandalone();
                    break;
                case ECameraOrientation.FixedDownward:
                    result = CalFixedDownward();
                    break;
                case ECameraOrientation.FixedUpward:
                    result = CalFixedUpward();
                    break;
                case ECameraOrientation.MobileJ2:
                case ECameraOrientation.MobileJ4:
                case ECameraOrientation.MobileJ5:
                case ECameraOrientation.MobileJ6:
                    result = CalMobile();
                    break;
            }
            // The project is marked changed whether or not the calibration succeeded.
            if (!m_loading)
                Vision.Changed = true;

			return result;
        }

        // Save
        public bool Save(CWBCommon wb)
        {
            int i;
            CGUIProperties props;

            string keyRoot = "Calib" + m_calibNumber.ToString() + "/";

            props = new CGUIProperties();

            GetGUIProps(props);
            // Only persistent entries whose value differs from the default are written, so for a
            // value to survive a round trip Load's fallback for each key has to equal the default
            // given in GetGUIProps.
            for (i = 0; i < props.Count; i++)
            {
                if (props[i].Persistent && !props[i].PropValue.Equals(props[i].DefaultValue))
                {
                    // Dispatches on the boxed runtime type: the two enums are written as ints, and
                    // a value of any other type is not written. keyRoot plus PropName has to match
                    // the key Load reads, for example "Calib1/TwoRefPoints".
                    if (props[i].PropValue.GetType() == typeof(string))
                        wb.EnvSetValue(keyRoot + props[i].PropName, (string)props[i].PropValue);
                    else if (props[i].PropValue.GetType() == typeof(bool))
                        wb.EnvSetValue(keyRoot + props[i].PropName, (bool)props[i].PropValue);
                    else if (props[i].PropValue.GetType() == typeof(int))
                        wb.EnvSetValue(keyRoot + props[i].PropName, (int)props[i].PropValue);
                    else if (props[i].PropValue.GetType() == typeof(double))
                        wb.EnvSetValue(keyRoot + props[i].PropName, (double)props[i].PropValue);
                    else if (props[i].PropValue.GetType() == typeof(ECameraOrientation))
                        wb.EnvSetValue(keyRoot + props[i].PropName, (int)props[i].PropValue);
                    else if (props[i].PropValue.GetType() == typeof(EReferenceType))
                        wb.EnvSetValue(keyRoot + props[i].PropName, (int)props[i].PropValue);
                }
            }

            // These values are not GUI properties, so they are written on every save; the approach
            // point and the mobile arm and tool only when set.
            wb.EnvSetValue(keyRoot + "CalComplete", m_calComplete);
            wb.EnvSetValue(keyRoot + "PointsTaught", m_pointsTaught);
            wb.EnvSetValue(keyRoot + "CalVideoWidth", m_calVideoWidth);
            wb.EnvSetValue(keyRoot + "CalVideoHeight", m_calVideoHeight);
            if (!string.IsNullOrEmpty(m_calApproachPoint))
                wb.EnvSetValue(keyRoot + "CalApproachPoint", m_calApproachPoint);
            if (m_mobileCameraArm > 0)
                wb.EnvSetValue(keyRoot + "MobileCameraArm", m_mobileCameraArm);
            if (m_mobileCameraTool > 0)
                wb.EnvSetValue(keyRoot + "MobileCameraTool", m_mobileCameraTool);

            // Saving the settings also rewrites the .pts file and registers it with the
            // controller, provided the file opens.
            SaveCalPoints();

            return true;
        }

        // SaveArmTool
        public int SaveArmTool()
        {
            string[] tokens;
            int res;
            string text = null;
            char[] delimiters = new char[1] { ' ' };

            // Asks the controller for the current arm and tool. The reply must be at least two
            // space-separated integers, arm first, or int.Parse throws. On a non-zero code or an
            // empty reply the saved values stay as they were, and the code is returned for the
            // caller to test against 0.
            res = Vision.RCIF.ExecRobotCmd("PRINT ARM,TOOL", ref text, false, true, 3000);

            if (res == 0 && !string.IsNullOrEmpty(text))
            {
                tokens = text.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
                m_savedArm = int.Parse(tokens[0]);
                m_savedTool = int.Parse(tokens[1]);
            }

            return res;
        }

        // SaveCalData
        public bool SaveCalData(BinaryWriter wtr)
        {
            // Writes the layout LoadCalData reads, in the same order; BinaryWriter stores each
            // double in 8 bytes and each int in 4, little-endian, so the block is 3260 bytes.
            wtr.Write(m_xMaxError);
            wtr.Write(m_xAvgError);
            wtr.Write(m_yMaxError);
            wtr.Write(m_yAvgError);
            wtr.Write(m_xMMPerPixel);
            wtr.Write(m_yMMPerPixel);

            int i;
            int j;

            for (i = 0; i <= 2; i++)
            {
                for (j = 0; j <= 2; j++)
                {
                    wtr.Write(m_camToCamLink[i, j]);
                }
            }

            for (i = 0; i <= 10; i++)
            {
                wtr.Write(m_points[i].X);
                wtr.Write(m_points[i].Y);
                wtr.Write(m_points[i].Z);

                wtr.Write(m_points[i].U);
                wtr.Write(m_points[i].V);
                wtr.Write(m_points[i].W);

				// Booleans are written as Int32 0 or 1, so every point takes the same 72 bytes and
				// matches LoadCalData's ReadInt32 calls.
				int lefty = 0;
				if (m_points[i].Lefty)
					lefty = 1;

				wtr.Write(lefty);
				int below = 0;
				if (m_points[i].Below)
					below = 1;

				wtr.Write(below);
				int flip = 0;
				if (m_points[i].Flip)
					flip = 1;

				wtr.Write(flip);

                wtr.Write(m_points[i].Local);
                wtr.Write(m_points[i].J4Flag);
                wtr.Write(m_points[i].J6Flag);
            }

            wtr.Write(m_camToLinkAngle);

            for (i = 0; i <= 11; i++)
            {
                for (j = 0; j <= 11; j++)
                {
                    wtr.Write(m_xCoefs[i, j]);
                }
            }

            for (i = 0; i <= 11; i++)
            {
                for (j = 0; j <= 11; j++)
                {
                    wtr.Write(m_yCoefs[i, j]);
                }
            }

            wtr.Write(m_xTilt);
            wtr.Write(m_yTilt);

            // The 20 zero bytes complete the fixed block length; LoadCalData reads past them
            // without using them.
            byte[] spare = new byte[20];
            Array.Clear(spare, 0, spare.Length);
            wtr.Write(spare);

            return true;
        }

        // SaveCalPoints
        public void SaveCalPoints()
        {
            CWBCommon wb;
            int i;
            int newNumberOfPoints;
            int numberOfPoints;
            string ptsFilePath;
            string ptsFileName;

            wb = new CWBCommon();

            ptsFileName = m_name;
            // The file is ProjectDir plus the calibration name plus ".pts"; a name of Cam1 gives
            // ProjectDir + "Cam1.pts".
            ptsFilePath = Vision.ProjectDir + ptsFileName + ".pts";

            // The rename flag is cleared before the open is tried, so it is cleared even when the
            // file cannot be opened and nothing is written.
            m_needSaveCalPointsBeforeLoad = false;
            if (wb.EnvOpenFile(ptsFilePath))
            {
                // check for the larger of number of cal points currently supported and the
                // number of point already in the target file
                numberOfPoints = wb.EnvGetValue("NumberOfPoints", 10);
                // The stored count never goes below 10: a missing entry reads as 10, a file
                // declaring 6 is rewritten with 10, and one declaring 14 keeps 14.
                if (numberOfPoints < 10)
                    newNumberOfPoints = 10;
                else
                    newNumberOfPoints = numberOfPoints;

                // update the file
                wb.EnvSetValue("Version", "1.0.0");
                wb.EnvSetValue("NumberOfPoints", newNumberOfPoints);
                // Only points 0 to 9 are named and written; point i goes to record i + 1, so the
                // reference point is record 1 and LowerRight record 10, the same numbering
                // LoadCalPoints reads back.
                for (i = 0; i <= 9; i++)
                {
                    m_points[i].Number = i;
                    switch (i)
                    {
                        case 0:
                            m_points[0].Name = "Reference";
                            break;
                        case 1:
                            m_points[1].Name = "UpperLeft";
                            break;
                        case 2:
                            m_points[2].Name = "UpperCenter";
                            break;
                        case 3:
                            m_points[3].Name = "UpperRight";
                            break;
                        case 4:
                            m_points[4].Name = "CenterRight";
                            break;
                        case 5:
                            m_points[5].Name = "Center";
                            break;
                        case 6:
                            m_points[6].Name = "CenterLeft";
                            break;
                        case 7:
                            m_points[7].Name = "LowerLeft";
                            break;
                        case 8:
                            m_points[8].Name = "LowerCenter";
                            break;
                        case 9:
                            m_points[9].Name = "LowerRight";
                            break;
                    }

                    int point;
                    point = i + 1;

                    m_points[i].Write(wb, point);
                }

                wb.EnvFlushFile();
                wb.EnvCloseFile();
                // Copy the .PTS file onto the robot controller
				ptsFileName = m_name;
				// The file is handed to the controller only after it has been flushed and closed.
				Vision.RCIF.AddPointFile(1, ptsFileName + ".pts");
            }
        }

        // SaveState
        public void SaveState()
        {
            // Any earlier snapshot is disposed if it can be and replaced; the new CCalib gets its
            // arrays from the constructor, so Copy has somewhere to write.
            if (m_stateCopy != null)
                if (m_stateCopy is IDisposable)
                    ((IDisposable)m_stateCopy).Dispose();
            CCalib ttmp = new CCalib();
            m_stateCopy = ttmp;
            ttmp.Copy(this);
        }

        // SearchCalMark
        public bool SearchCalMark(int seqNum, ref double xPixels, ref double yPixels)
        {
            CVisionSequence vSeq;
            CVisionObject vObj;

            // Makes the given sequence current on its own camera, clears and repaints, runs it,
            // and reads the first result of the sequence's last object. On failure a message box
            // is shown and the ref outputs keep their incoming values.
            vSeq = Vision[seqNum];
            Vision.CurrentSequence = vSeq;
            Vision.CurrentCamera = vSeq.Camera;

            vSeq.Erase();
            Vision.PaintImage();
            vSeq.Run();
            Vision.NewVideoReady = true;

            // Sequence objects are indexed from 1 here, so Objects.Count selects the last one.
            vObj = vSeq[vSeq.Objects.Count];
            if (vObj.get_Found(1))
            {
                xPixels = vObj.get_PixelX(1);
                yPixels = vObj.get_PixelY(1);
                return true;
            }
            else
            {
                Utils.MsgBox(CCaptions.GetCaption(ECaptions.CMN_ERR_CMARK_NOTFOUND),
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        // SearchCalMarks
        public bool SearchCalMarks(SCoord[] vpoints)
        {
            int i;
            int row;
            int objectCount;
            bool swapped;
            bool sortMarks = true;
            string whyNot = null;
            SCoord temp;
            SCoord[] marks;
            CVisionSequence vSeq;
            CVisionObject vObj;

            // Index 0 is unused: marks and vpoints use 1 to 9 so the indexes match the grid
            // positions, and the caller's array needs at least 10 elements.
            marks = new SCoord[10];

            vSeq = Vision[m_targetSeqNum];
            Vision.CurrentSequence = vSeq;
            Vision.CurrentCamera = vSeq.Camera;

            vSeq.Erase();
            Vision.PaintImage();
            vSeq.Run();
            Vision.NewVideoReady = true;

            objectCount = vSeq.Objects.Count;
            // Two target layouts are accepted: one object returning nine results, or nine objects
            // returning one result each; any other object count gets the wrong-count message.
            if (objectCount == 1)
            {
                // one object finding all nine marks
                vObj = vSeq[objectCount];
                // The single object must be set to find at least nine; its results 1 to 9 are
                // taken in the order it reports them and put in grid order by the sorts below.
                if (vObj.NumberToFind < 9)
                    whyNot = CCaptions.GetCaption(ECaptions.CMN_ERR_CMARK_TOO_FEW);
                else
                {
                    for (i = 1; i <= 9; i++)
                    {
                        if (!vObj.get_Found(i))
                        {
                            whyNot = CCaptions.GetCaption(ECaptions.CMN_ERR_CMARK_NOTFOUND);
                            sortMarks = false;
                            break;
                        }
                        marks[i].x = vObj.get_PixelX(i);
                        marks[i].y = vObj.get_PixelY(i);
                    }
                }
            }
            else if (objectCount != 9)
            {
                whyNot = CCaptions.GetCaption(ECaptions.CMN_ERR_CMARK_WRONG_COUNT);
            }
            else
            {
                // nine objects finding one mark each
                for (i = 1; i <= objectCount; i++)
                {
                    vObj = vSeq[i];
                    if (!vObj.get_Found(1))
                    {
                        whyNot = CCaptions.GetCaption(ECaptions.CMN_ERR_CMARK_NOTFOUND);
                        sortMarks = false;
                        break;
                    }
                    marks[i].x = vObj.get_PixelX(1);
                    marks[i].y = vObj.get_PixelY(1);
                }
            }

            // Sorting is skipped only when a mark was not found; whether the method returns true
            // is decided afterwards by whether a message was set.
            if (sortMarks)
            {
                // sort the marks from top to bottom
                do
                {
                    // Bubble sort on image y, which grows downward, so indexes 1 to 3 become the
                    // top row, 4 to 6 the middle and 7 to 9 the bottom. The grouping is right only
                    // while every mark of one row lies above every mark of the next row.
                    swapped = false;
                    for (i = 1; i <= 8; i++)
                    {
                        if (marks[i + 1].y < marks[i].y)
                        {
                            temp = marks[i];
                            marks[i] = marks[i + 1];
                            marks[i + 1] = temp;
                            swapped = true;
                        }
                    }
                } while (swapped);

                // sort each row of three marks from left to right
                for (row = 1; row <= 7; row += 3)
                {
                    // Each row of three is then sorted by x, leaving 1 at upper left, 5 at the
                    // centre and 9 at lower right; a top row found at x = 420, 90, 250 ends as 90,
                    // 250, 420.
                    do
                    {
                        swapped = false;
                        for (i = row; i <= row + 1; i++)
                        {
                            if (marks[i + 1].x < marks[i].x)
                            {
                                temp = marks[i];
                                marks[i] = marks[i + 1];
                                marks[i + 1] = temp;
                                swapped = true;
                            }
                        }
                    } while (swapped);
                }

                for (i = 1; i <= 9; i++)
                {
                    vpoints[i].x = marks[i].x;
                    vpoints[i].y = marks[i].y;
                }

                // For a fixed downward camera the outer middle-row marks are exchanged, so index 4
                // holds the right-hand mark and index 6 the left-hand one, matching the names
                // CenterRight and CenterLeft that SaveCalPoints gives to points 4 and 6.
                if (m_cameraOrientation == ECameraOrientation.FixedDownward)
                {
                    vpoints[4].x = marks[6].x;
                    vpoints[4].y = marks[6].y;
                    vpoints[6].x = marks[4].x;
                    vpoints[6].y = marks[4].y;
                }
            }

            if (!string.IsNullOrEmpty(whyNot))
            {
                Utils.MsgBox(whyNot, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            return true;
        }

        // SendCalData
        public void SendCalData()
        {
            MemoryStream stream;
            BinaryWriter wtr;

            // Only network cameras receive the data. The block is written into memory and the
            // stream is rewound to position 0, so the camera's SendCalData reads it from the first
            // byte; the name identifies the configuration on the camera.
            if (Vision.get_Cameras(m_camera).IsNetworkCamera)
            {
                stream = new MemoryStream();
                wtr = new BinaryWriter(stream);
                SaveCalData(wtr);
                stream.Seek(0, SeekOrigin.Begin);
                Vision.NetworkCameras[m_camera].SendCalData(m_name, stream);
                wtr.Close();
                stream.Close();
            }
        }

        // TeachPoints
        public void TeachPoints()
        {
            // Only the standalone orientation has a teaching dialog here; for any other
            // orientation the call does nothing.
            if (m_cameraOrientation == ECameraOrientation.Standalone)
                new frmStatCalPoints(this).ShowDialog();
        }

        // UpdateGUIResults
        public void UpdateGUIResults(CGUIResults results)
        {
            // Rows are addressed by the names from GetGUIResults; when CalComplete is false only
            // its own row is filled. An X scale of 0.123456 shows as "0.1235 mm/pixel", and errors
            // get three decimals.
            results.Clear();
            results["CalComplete"].ValueText = CVision.GetBooleanName(m_calComplete);
            if (m_calComplete)
            {
                results["XmmPerPixel"].ValueText = m_xMMPerPixel.ToString("0.0000") + " mm/pixel";
                results["XAvgError"].ValueText = m_xAvgError.ToString("0.000") + " mm";
                results["XMaxError"].ValueText = m_xMaxError.ToString("0.000") + " mm";
                results["XTilt"].ValueText = m_xTilt.ToString("0.000");
                results["YmmPerPixel"].ValueText = m_yMMPerPixel.ToString("0.0000") + " mm/pixel";
                results["YAvgError"].ValueText = m_yAvgError.ToString("0.000") + " mm";
                results["YMaxError"].ValueText = m_yMaxError.ToString("0.000") + " mm";
                results["YTilt"].ValueText = m_yTilt.ToString("0.000");
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Derives one axis scale from two marks and their two reference points. The image
        /// direction between the marks splits the reference distance into X and Y parts, and each
        /// part is divided by the raw pixel difference on that axis.
        /// </summary>
        private bool CalcMMPerPixel(SCoord vPoint1, SCoord vPoint2, SCoord linkPoint1, SCoord linkPoint2,
            ref double xMMPerPixel, ref double yMMPerPixel)
        {
            double ang;
            double dist;
            int videoHeight;
            int videoWidth;
            double x1;
            double x2;
            double y1;
            double y2;

            videoWidth = m_calVideoWidth;
            videoHeight = m_calVideoHeight;
            // Image y is turned upward by subtracting from the height, and for FixedUpward x is
            // mirrored as well; the flips change only the angle, not the pixel differences in the
            // denominators.
            if (m_cameraOrientation != ECameraOrientation.FixedUpward)
            {
                x1 = vPoint1.x;
                x2 = vPoint2.x;
                y1 = videoHeight - vPoint1.y;
                y2 = videoHeight - vPoint2.y;
            }
            else
            {
                x1 = videoWidth - vPoint1.x;
                x2 = videoWidth - vPoint2.x;
                y1 = videoHeight - vPoint1.y;
                y2 = videoHeight - vPoint2.y;
            }

            // Marks at (100, 240) and (500, 240) in a 480-line image give y1 = y2 = 240 and ang =
            // 0; with reference points 40 mm apart, xMMPerPixel = |cos 0 * 40 / 400| = 0.1.
            ang = Math.Atan2(y2 - y1, x2 - x1);
            dist = Math.Pow(Math.Pow(linkPoint2.y - linkPoint1.y, 2) + Math.Pow(linkPoint2.x - linkPoint1.x, 2), 0.5);

            // Reversing the two marks shifts ang by half a turn, which flips the sign of both the
            // cosine and the pixel difference, so the order does not change the result. For an
            // exactly horizontal pair the Y output is 0 / 0, NaN; callers put the output for the
            // other axis in a variable they never read.
            xMMPerPixel = Math.Abs(Math.Cos(ang) * dist / (vPoint2.x - vPoint1.x));
            yMMPerPixel = Math.Abs(Math.Sin(ang) * dist / (vPoint2.y - vPoint1.y));

            return true;
        }

        // CalFixedDownward
        private bool CalFixedDownward()
        {
            // Calibrates a fixed downward camera against taught points: the robot does not move,
            // rPoints come from points 1 to 9, and the lamp is switched on with TurnOnLamp, which
            // also waits LampDelay seconds.
            double dx;
            double dy;
            double errorXSum = 0;
            double errorYSum = 0;
            double xdist = 0;
            double ydist = 0;
            bool sts;
            int i;
            SCoord[] rPoints;
            SCoord[] vPoints;
            double xWorld = 0;
            double yWorld = 0;
            int lamp;
            string cmd;
            int J;
            // Start values for the min/max search over the check-pass deviations; the first real
            // deviation replaces each of them.
            double maxXError = -9999999;
            double maxYError = -9999999;
            double minXError = 9999999;
            double minYError = 9999999;

            rPoints = new SCoord[10];
            vPoints = new SCoord[10];

            // LoadCalPoints comes first so the points are current, and CheckCalTarget must run
            // before the math because it records the video size the math reads.
            if (LoadCalPoints() == false)
                return false;

            if (!CheckCalTarget())
                return false;

            // Only a taught-point reference is valid for this orientation; any other type stops
            // the run with a message before the lamp is switched.
            if (m_refType != EReferenceType.TaughtPoint)
            {
                Utils.MsgBox(CCaptions.GetCaption(ECaptions.CMN_ERR_INVALID_REFTYPE),
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                sts = false;
            }
            else
                sts = TurnOnLamp(m_lamp, true);

            if (sts == true)
            {
                for (i = 1; i <= 9; i++)
                {
                    rPoints[i].x = m_points[i].X;
                    rPoints[i].y = m_points[i].Y;
                }
                // find calibration mark points
                sts = SearchCalMarks(vPoints);
            }

            if (sts == true)
            {
                // One second's pause after the first search. Then the X scale is taken from marks
                // 6 and 4, the left and right middle-row marks after the swap in SearchCalMarks,
                // with reference points 6 and 4.
                Utils.Delay(1000);

                // find mm-per-pixel ratio in X direction
                sts = CalcMMPerPixel(vPoints[6], vPoints[4], rPoints[6], rPoints[4], ref m_xMMPerPixel, ref ydist);
                if (sts == true)
                {
                    // find mm-per-pixel ratio in Y direction
                    sts = CalcMMPerPixel(vPoints[2], vPoints[8], rPoints[2], rPoints[8],
                        ref xdist, ref m_yMMPerPixel);
                    // The matrix must exist before MakeCameraCompensation, which moves the
                    // reference points into the camera frame through its inverse.
                    if (sts == true)
                    {
                        // create link-to-pixel matrix
                        sts = MakeCamToCamLinkMatrix(vPoints, rPoints);
                        if (sts == true)
                            // perform point compensation analysis for unlevel camera
                            sts = MakeCameraCompensation(vPoints, rPoints);
                    }
                }

                // CheckCalData replaces sts, also failing an exact zero scale, and shows the
                // failure message once for a failure in any of the steps above.
                sts = CheckCalData(sts);
            }

            // check the calibration
            if (sts == true)
                sts = SearchCalMarks(vPoints);

            // The check maps each newly found mark through the finished calibration and compares
            // it with its taught point.
            if (sts == true)
            {
                for (i = 1; i <= 9; i++)
                {
                    // A failure here goes through CheckCalData only to show the failure message;
                    // the statistics are then left unchanged.
                    sts = FixedPixelToWorld(vPoints[i].x, vPoints[i].y, ref xWorld, ref yWorld);
                    if (sts == false)
                    {
                        CheckCalData(sts);
                        break;
                    }

                    dx = xWorld - rPoints[i].x;
                    if (dx > maxXError)
                        maxXError = dx;
                    if (dx < minXError)
                        minXError = dx;
                    errorXSum = dx + errorXSum;

                    dy = yWorld - rPoints[i].y;
                    if (dy > maxYError)
                        maxYError = dy;
                    if (dy < minYError)
                        minYError = dy;
                    errorYSum = dy + errorYSum;
                }

                if (sts == true)
                {
                    // The maximum is the larger in size of the most positive and the most negative
                    // deviation: deviations from -0.3 to +0.2 give 0.3. The average divides the
                    // signed sum by all nine marks.
                    if (Math.Abs(minXError) > maxXError)
                        maxXError = Math.Abs(minXError);

                    if (Math.Abs(minYError) > maxYError)
                        maxYError = Math.Abs(minYError);

                    m_xMaxError = maxXError;
                    m_yMaxError = maxYError;
                    m_xAvgError = errorXSum / 9;
                    m_yAvgError = errorYSum / 9;
                }
            }

            // The lamp is switched off, with OFF sent directly, on every path that got past the
            // early returns, whether the calibration succeeded or not.
            lamp = m_lamp;
            if (lamp >= 0)
            {
                J = lamp;
                cmd = "OFF " + J.ToString();
                Vision.RCIF.ExecRobotCmd(cmd, false, true, 3000);
            }

            return sts;
        }

        // CalFixedUpward
        private bool CalFixedUpward()
        {
            // Calibrates a fixed upward camera with the target carried by the robot. At each of
            // the nine taught positions the robot's actual X and Y become the reference and the
            // camera measures the mark; a second pass repeats the moves to measure the error.
            // Power, arm, tool, acceleration and speed are changed for the run, and power, arm and
            // tool are put back at the end.
            double dx;
            double dy;
            double errorXSum = 0;
            double errorYSum = 0;
            double xdist = 0;
            double ydist = 0;
            bool restoreRobot = false;
            bool rplSaved = false;
            bool sts;
            int i;
            string reply = null;
            SCoord[] rPoints;
            SCoord[] vPoints;
            double xWorld = 0;
            double yWorld = 0;
            double xFlipped = 0;
            double yFlipped = 0;
            string cmd;
            int res;
            beldaNor.CRobotPoint cp;
            int lamp;
            int J;
            double maxXError = -9999999;
            double maxYError = -9999999;
            double minXError = 9999999;
            double minYError = 9999999;

            cp = new beldaNor.CRobotPoint();
            vPoints = new SCoord[10];
            rPoints = new SCoord[10];

            if (LoadCalPoints() == false)
                return false;

            if (!CheckCalTarget())
                return false;

			// TargetSequence turns m_targetSeqNum into its name, which Vision resolves back to the
			// sequence made current on its camera.
			Vision.CurrentSequence = Vision[TargetSequence];
			Vision.CurrentSequence.Erase();
        	Vision.CurrentCamera = Vision.CurrentSequence.Camera;

            // Each preparation step runs only if the previous one succeeded; a failure skips both
            // loops but still reaches the clean-up at the end.
            sts = Vision.RCIF.PrepareRobotForCal(m_robotNumber);

            if (sts == true)
                sts = Vision.RCIF.CheckAxesLocked();

            if (sts == true)
                sts = (Vision.RCIF.ExecRobotCmd("PRINT POWER", ref reply, false, true, 5000) == 0);

            if (sts == true)
            {
                // A reply of "0" to PRINT POWER records that power was low, so it is set back to
                // low after the run; with any other reply power is left high.
                rplSaved = (reply.Trim() == "0");
                sts = (Vision.RCIF.ExecRobotCmd("POWER HIGH", false, true, 5000) == 0);
            }

            if (sts == true)
                sts = (SaveArmTool() == 0);

            if (sts == true)
            {
                // restoreRobot is set only once SaveArmTool has returned 0, so the clean-up sends
                // arm and tool back only after a successful read.
                restoreRobot = true;

                // RobotAccel appears in both ACCEL arguments: tool 0, arm 0, accel 10 and speed 10
                // give "TOOL 0; ARM 0; ACCEL 10,10; SPEED 10".
                cmd = string.Format("TOOL {0}; ARM {1}; ACCEL {2},{2}; SPEED {3}",
                    m_robotTool, m_robotArm, m_robotAccel, m_robotSpeed);
                sts = (Vision.RCIF.ExecRobotCmd(cmd, false, true, 5000) == 0);
            }

            if (sts == true)
                sts = TurnOnLamp(m_lamp, true);

            if (sts == true)
            {
                for (i = 1; i <= 9; i++)
                {
                    // each step leaves the status failed until the mark is found
                    sts = false;

                    // CheckAbort is consulted before the approach move, before the calibration
                    // move and after it, so a confirmed abort stops the run at the next of these
                    // points. MoveToApproachPoint sends GO for any argument other than "JUMP", and
                    // returns 0 at once when no approach point is set.
                    if (CheckAbort() == true)
                        break;

                    // move to Approach point (if any)
                    res = MoveToApproachPoint("G0");
                    if (res != 0)
                        break;

                    if (CheckAbort() == true)
                        break;

                    // move to calib point
                    cmd = MakeCalMotionCmd("GO", i);
                    // The calibration move goes to taught point i through MakeCalMotionCmd; a
                    // non-zero code ends the loop with sts still false.
                    res = Vision.RCIF.ExecRobotCmd(cmd, false, true, 30000);
                    if (res != 0)
                        break;

                    if (CheckAbort() == true)
                        break;

                    // pause for robot vibration
                    Utils.Delay(m_motionDelay);

                    // get the coordinates
                    res = Vision.RCIF.GetCurrPos(1, m_robotArm, m_robotTool, m_robotLocal, cp);
                    if (res != 0)
                    {
                        Utils.MsgBox(Vision.RCIF.GetErrorMsg(res), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    }

                    // The reference is the position GetCurrPos just read in the configured arm,
                    // tool and local, that is, where the robot actually stopped.
                    rPoints[i].x = cp.X;
                    rPoints[i].y = cp.Y;

                    // search the image for target position
                    sts = SearchCalMark(m_targetSeqNum, ref vPoints[i].x, ref vPoints[i].y);
                    if (sts == false)
                        break;

                    if (m_twoPointRef)
                    {
                        // flip the part before re-searching
                        cmd = "GO P* @" + m_robotLocal.ToString() + " +U(180)";
                        if (Vision.RCIF.ExecRobotCmd(cmd, false, true, 30000) != 0)
                        {
                            sts = false;
                            break;
                        }

                        // pause for robot vibration
                        Utils.Delay(m_motionDelay);

                        // re-search the target
                        sts = SearchCalMark(m_targetSeqNum, ref xFlipped, ref yFlipped);
                        if (sts == false)
                            break;

                        // (xFlipped - x) / 2 + x is the midpoint of the two sightings: 300 and 310
                        // give 305.
                        vPoints[i].x = (xFlipped - vPoints[i].x) / 2 + vPoints[i].x;
                        vPoints[i].y = (yFlipped - vPoints[i].y) / 2 + vPoints[i].y;
                    }
                }
            }

            // The same scale, matrix and compensation sequence as CalFixedDownward, with the marks
            // measured against robot positions instead of taught points.
            if (sts == true)
            {
                // find mm-per-pixel ratio in X direction
                sts = CalcMMPerPixel(vPoints[6], vPoints[4], rPoints[6], rPoints[4], ref m_xMMPerPixel, ref ydist);
                if (sts == true)
                {
                    // find mm-per-pixel ratio in Y direction
                    sts = CalcMMPerPixel(vPoints[2], vPoints[8], rPoints[2], rPoints[8], ref xdist, ref m_yMMPerPixel);
                    if (sts == true)
                    {
                        // create link-to-pixel matrix
                        sts = MakeCamToCamLinkMatrix(vPoints, rPoints);
                        if (sts == true)
                            // perform point compensation analysis for unlevel camera
                            sts = MakeCameraCompensation(vPoints, rPoints);
                    }
                }

                sts = CheckCalData(sts);
            }

            // check the calibration
            if (sts == true)
            {
                // The check repeats the moves and compares each mapped mark with cp, the position
                // just read at that stop, not with the first pass's rPoints.
                for (i = 1; i <= 9; i++)
                {
                    sts = false;

                    if (CheckAbort() == true)
                        break;

                    // move to Approach point (if any)
                    res = MoveToApproachPoint("G0");
                    if (res != 0)
                        break;

                    if (CheckAbort() == true)
                        break;

                    // move to calib point
                    cmd = MakeCalMotionCmd("GO", i);
                    res = Vision.RCIF.ExecRobotCmd(cmd, false, true, 30000);
                    if (res != 0)
                        break;

                    if (CheckAbort() == true)
                        break;

                    // pause for robot vibration
                    Utils.Delay(m_motionDelay);

                    // get the coordinate
                    res = Vision.RCIF.GetCurrPos(1, m_robotArm, m_robotTool, m_robotLocal, cp);
                    if (res != 0)
                    {
                        Utils.MsgBox(Vision.RCIF.GetErrorMsg(res), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    }

                    rPoints[i].x = cp.X;
                    rPoints[i].y = cp.Y;

                    // search the image
                    sts = SearchCalMark(m_targetSeqNum, ref vPoints[i].x, ref vPoints[i].y);
                    if (sts == false)
                        break;

                    if (m_twoPointRef)
                    {
                        // flip the part before re-searching
                        cmd = "GO P* @" + m_robotLocal.ToString() + " +U(180)";
                        if (Vision.RCIF.ExecRobotCmd(cmd, false, true, 30000) != 0)
                        {
                            sts = false;
                            break;
                        }

                        // pause for robot vibration
                        Utils.Delay(m_motionDelay);

                        // re-search the target
                        sts = SearchCalMark(m_targetSeqNum, ref xFlipped, ref yFlipped);
                        if (sts == false)
                            break;

                        vPoints[i].x = (xFlipped - vPoints[i].x) / 2 + vPoints[i].x;
                        vPoints[i].y = (yFlipped - vPoints[i].y) / 2 + vPoints[i].y;
                    }

                    // An abort confirmed after the search ends the check as a failure before that
                    // mark's error is counted.
                    if (CheckAbort() == true)
                    {
                        sts = false;
                        break;
                    }

                    sts = FixedPixelToWorld(vPoints[i].x, vPoints[i].y, ref xWorld, ref yWorld);
                    if (sts == false)
                    {
                        CheckCalData(sts);
                        break;
                    }

                    // cp still holds the position read at this stop, so the deviation is measured
                    // against where the robot actually stood.
                    dx = xWorld - cp.X;
                    if (dx > maxXError)
                        maxXError = dx;
                    if (dx < minXError)
                        minXError = dx;

                    errorXSum = dx + errorXSum;

                    dy = yWorld - cp.Y;
                    if (dy > maxYError)
                        maxYError = dy;
                    if (dy < minYError)
                        minYError = dy;

                    errorYSum = dy + errorYSum;
                }

                if (sts == true)
                {
                    if (Math.Abs(minXError) > maxXError)
                        maxXError = Math.Abs(minXError);

                    if (Math.Abs(minYError) > maxYError)
                        maxYError = Math.Abs(minYError);

                    m_xMaxError = maxXError;
                    m_yMaxError = maxYError;
                    m_xAvgError = errorXSum / 9;
                    m_yAvgError = errorYSum / 9;
                }
            }

            // Clean-up: lamp off, arm and tool back when they were saved, then power back to low
            // if it was low at the start.
            lamp = m_lamp;
            if (lamp >= 0)
            {
                J = lamp;
                cmd = "OFF " + J.ToString();
                Vision.RCIF.ExecRobotCmd(cmd, false, true, 3000);
            }

            if (restoreRobot)
                RestoreArmTool();

            if (rplSaved)
                Vision.RCIF.ExecRobotCmd("POWER LOW", false, true, 5000);

            return sts;
        }

        // CalMobile
        private bool CalMobile()
        {
            // Calibrates a camera carried by the robot against one stationary mark. The mark's
            // world position vPointUp comes from taught point 0 or from an upward camera's own
            // calibration. At each of nine robot poses that position is expressed in the
            // camera-link frame and used as the reference for the mark seen in the image.
            double dx;
            double dy;
            double errorXSum = 0;
            double errorYSum = 0;
            double xdist = 0;
            double ydist = 0;
            bool restoreRobot = false;
            bool rplSaved = false;
            bool sts = true;
            int i;
            string reply = null;
            string Msg;
            CVisionSequence seqUp;
            CCameraLinkFrame[] cameraLinkFrames;
            SCoord[] rPoints;
            CCalib upwardCal = null;
            SCoord[] vPoints;
            SCoord vPointUp = new SCoord();
            double xWorld = 0;
            double yWorld = 0;
            string cmd;
            int res;
            int lamp;
            int J;
            double maxXError = -9999999;
            double maxYError = -9999999;
            double minXError = 9999999;
            double minYError = 9999999;

            vPoints = new SCoord[10];
            rPoints = new SCoord[10];
            cameraLinkFrames = new CCameraLinkFrame[10];
            // Frames are indexed 1 to 9 like the points; element 0 stays null.
            for (i = 1; i <= 9; i++)
                cameraLinkFrames[i] = new CCameraLinkFrame();

            if (LoadCalPoints() == false)
                return false;

            if (!CheckCalTarget())
                return false;

            // This switch only settles vPointUp; robot preparation below runs only if it
            // succeeded.
            switch (m_refType)
            {
                case EReferenceType.TaughtPoint:
                    vPointUp.x = m_points[0].X;
                    vPointUp.y = m_points[0].Y;
                    break;

                case EReferenceType.UpwardCamera:
                    Msg = "";
                    // An upward reference needs a chosen upward sequence whose CalIndex names a
                    // calibration that is complete; each missing link produces its own message.
                    if (m_upwardSeqNum == 0)
                        Msg = CCaptions.GetCaption(ECaptions.CMN_ERR_NO_CAMERA_REF);
                    else
                    {
                        seqUp = Vision[m_upwardSeqNum];
                        if (seqUp.CalIndex == 0)
                            Msg = string.Format(CCaptions.GetCaption(ECaptions.CMN_ERR_UNCALIBRATED_CAMERA), seqUp.Name);
                        else
                        {
                            // The other calibration is read straight from Vision's list; its own
                            // fields are used, not this object's.
                            upwardCal = Vision.get_Calibs(seqUp.CalIndex);
                            if (upwardCal.m_calComplete == false)
                                Msg = string.Format(CCaptions.GetCaption(ECaptions.CMN_ERR_CAMERA_NOT_CALIBRATED),
                                    seqUp.Name);
                        }
                    }

                    // The break leaves the switch with sts false, skipping everything up to the
                    // clean-up, where no arm, tool or power restore is due.
                    if (!string.IsNullOrEmpty(Msg))
                    {
                        Utils.MsgBox(Msg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        sts = false;
                        break;
                    }

                    // turn-on upward light
                    sts = TurnOnLamp(m_upLamp, true);

                    // check the calibration target of upward camera
                    if (sts == true)
                        sts = upwardCal.CheckCalTarget();

                    // search for cal mark in ref-up camera
                    if (sts == true)
                        sts = SearchCalMark(m_upwardSeqNum, ref vPoints[1].x, ref vPoints[1].y);

                    // The upward camera's calibration converts its sighting of the mark into world
                    // coordinates with its own coefficients and matrix.
                    if (sts == true)
                    {
                        // convert cal mark location to world units
                        upwardCal.MobilePixelToWorld(vPoints[1].x, vPoints[1].y, cameraLinkFrames[1],
                            ref vPointUp.x, ref vPointUp.y);

                        // turn-off upward light
                        sts = TurnOnLamp(m_upLamp, false);
                    }

                    if (sts == true)
                    {
                        string strTemp;
                        strTemp = CCaptions.GetCaption(ECaptions.CMN_CAPTION_REF_MARKS_TAUGHT);
                        // Any answer other than No counts as yes and the run continues.
                        sts = (Utils.AskYesNo(strTemp) != DialogResult.No);
                    }
                    break;

                default:
                    Utils.MsgBox(CCaptions.GetCaption(ECaptions.CMN_ERR_INVALID_REFTYPE),
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    sts = false;
                    break;
            }

            if (sts == true)
            {
                // From here on the robot preparation is the same as in CalFixedUpward, apart from
                // the arm and tool used.
                Vision.CurrentSequence = Vision[TargetSequence];
                Vision.CurrentSequence.Erase();
                Vision.CurrentCamera = Vision.CurrentSequence.Camera;

                sts = Vision.RCIF.PrepareRobotForCal(m_robotNumber);
            }

            if (sts == true)
                sts = Vision.RCIF.CheckAxesLocked();

            if (sts == true)
                sts = (Vision.RCIF.ExecRobotCmd("PRINT POWER", ref reply, false, true, 5000) == 0);

            if (sts == true)
            {
                rplSaved = (reply.Trim() == "0");
                sts = (Vision.RCIF.ExecRobotCmd("POWER HIGH", false, true, 5000) == 0);
            }

            if (sts == true)
                sts = (SaveArmTool() == 0);

            if (sts == true)
            {
                restoreRobot = true;

                // Mobile runs use MobileCameraArm and MobileCameraTool here instead of RobotArm
                // and RobotTool.
                cmd = string.Format("TOOL {0}; ARM {1}; ACCEL {2},{2}; SPEED {3}",
                    m_mobileCameraTool, m_mobileCameraArm, m_robotAccel, m_robotSpeed);
                sts = (Vision.RCIF.ExecRobotCmd(cmd, false, true, 5000) == 0);
            }

            if (sts == true)
                sts = TurnOnLamp(m_lamp, true);

            if (sts == true)
            {
                for (i = 1; i <= 9; i++)
                {
                    // each step leaves the status failed until it succeeds
                    sts = false;

                    if (CheckAbort() == true)
                        break;

                    // The first movement of a J2 or J4 mobile camera uses JUMP.
                    ECameraOrientation te = m_cameraOrientation;
                    // Only the first stop of the first pass uses JUMP, and only for J2 and J4
                    // cameras; both the approach move and the calibration move then carry LIMZ.
                    if ((i == 1) && (te != ECameraOrientation.MobileJ5)
                        && (te != ECameraOrientation.MobileJ6))
                    {
                        cmd = "JUMP";
                    }
                    else
                    {
                        cmd = "GO";
                    }

                    // move to Approach point (if any)
                    res = MoveToApproachPoint(cmd);
                    if (res != 0)
                        break;

                    if (CheckAbort() == true)
                        break;

                    // move to calib point
                    cmd = MakeCalMotionCmd(cmd, i);
                    // cmd already holds GO or JUMP and is rebuilt here into the full move to
                    // taught point i.
                    res = Vision.RCIF.ExecRobotCmd(cmd, false, true, 30000);
                    if (res != 0)
                        break;

                    if (CheckAbort() == true)
                        break;

                    // pause for robot vibration
                    Utils.Delay(m_motionDelay);

                    // get robot motion frame
                    sts = GetCameraLinkFrame(cameraLinkFrames[i]);
                    // CheckCalData is called with false only to show the calibration failure
                    // message.
                    if (sts == false)
                    {
                        CheckCalData(sts);
                        break;
                    }

                    // The frame is the camera-link pose at this stop; WorldToCamLink uses it to
                    // express the fixed world mark in that frame as the reference for point i.
                    sts = WorldToCamLink(vPointUp, cameraLinkFrames[i], ref rPoints[i]);
                    if (sts == false)
                    {
                        CheckCalData(sts);
                        break;
                    }

                    sts = SearchCalMark(m_targetSeqNum, ref vPoints[i].x, ref vPoints[i].y);
                    if (sts == false)
                        break;
                }
            }

            if (sts == true)
            {
                // find mm-per-pixel ratio in X direction
                sts = CalcMMPerPixel(vPoints[6], vPoints[4], rPoints[6], rPoints[4],
                    ref m_xMMPerPixel, ref ydist);
                if (sts == true)
                {
                    // find mm-per-pixel ratio in Y direction
                    sts = CalcMMPerPixel(vPoints[2], vPoints[8], rPoints[2], rPoints[8],
                        ref xdist, ref m_yMMPerPixel);
                    if (sts == true)
                    {
                        // create link-to-pixel matrix
                        sts = MakeCamToCamLinkMatrix(vPoints, rPoints);
                        if (sts == true)
                            // perform point compensation analysis for unlevel camera
                            sts = MakeCameraCompensation(vPoints, rPoints);
                    }
                }

                sts = CheckCalData(sts);
            }

            // check the calibration
            if (sts == true)
            {
                // With a stationary mark, each sighting mapped back through the new calibration
                // and the pose at that stop should land on vPointUp, so the difference from it is
                // the error.
                for (i = 1; i <= 9; i++)
                {
                    sts = false;

                    if (CheckAbort() == true)
                        break;

                    // move to Approach point (if any)
                    res = MoveToApproachPoint("GO");
                    if (res != 0)
                        break;

                    if (CheckAbort() == true)
                        break;

                    // move to calib point
                    cmd = MakeCalMotionCmd("GO", i);
                    res = Vision.RCIF.ExecRobotCmd(cmd, false, true, 30000);
                    if (res != 0)
                        break;

                    if (CheckAbort() == true)
                        break;

                    // pause for robot vibration
                    Utils.Delay(m_motionDelay);

                    // get robot motion frame
                    sts = GetCameraLinkFrame(cameraLinkFrames[i]);
                    if (sts == false)
                        break;

                    // search the image
                    sts = SearchCalMark(m_targetSeqNum, ref vPoints[i].x, ref vPoints[i].y);
                    if (sts == false)
                        break;

                    // This object's MobilePixelToWorld is used here, with this pass's new frame
                    // for point i.
                    sts = MobilePixelToWorld(vPoints[i].x, vPoints[i].y, cameraLinkFrames[i], ref xWorld, ref yWorld);
                    if (sts == false)
                    {
                        CheckCalData(sts);
                        break;
                    }

                    dx = xWorld - vPointUp.x;
                    if (dx > maxXError)
                        maxXError = dx;
                    if (dx < minXError)
                        minXError = dx;

                    errorXSum = dx + errorXSum;

                    dy = yWorld - vPointUp.y;
                    if (dy > maxYError)
                        maxYError = dy;
                    if (dy < minYError)
                        minYError = dy;

                    errorYSum = dy + errorYSum;
                }

                if (sts == true)
                {
                    if (Math.Abs(minXError) > maxXError)
                        maxXError = Math.Abs(minXError);

                    if (Math.Abs(minYError) > maxYError)
                        maxYError = Math.Abs(minYError);

                    m_xMaxError = maxXError;
                    m_yMaxError = maxYError;
                    m_xAvgError = errorXSum / 9;
                    m_yAvgError = errorYSum / 9;
                }
            }

            // Same clean-up order as CalFixedUpward: lamp, arm and tool, then power.
            lamp = m_lamp;
            if (lamp >= 0)
            {
                J = lamp;
                cmd = "OFF " + J.ToString();
                Vision.RCIF.ExecRobotCmd(cmd, false, true, 3000);
            }

            if (restoreRobot)
                RestoreArmTool();

            if (rplSaved)
                Vision.RCIF.ExecRobotCmd("POWER LOW", false, true, 5000);

            return sts;
        }

        // CalStandalone
        private bool CalStandalone()
        {
            // Calibrates a camera with no robot motion against taught points 1 to 9. One image
            // gives the nine marks, and a search after one second checks the result. Live display
            // is off while the marks are searched and back on at the end.
            double dx;
            double dy;
            double errorXSum = 0;
            double errorYSum = 0;
            double xdist = 0;
            double ydist = 0;
            bool sts = true;
            int i;
            SCoord[] rPoints;          
            SCoord[] vPoints;
            double xWorld = 0;
            double yWorld = 0;
            int lamp;
            string cmd; 
            int J;

            vPoints = new SCoord[10];
            rPoints = new SCoord[10];            

            // load robot reference points
            if (LoadCalPoints() == false)
                return false;

            if (!CheckCalTarget())
                return false;

            // The target sequence is made current before the lamp or live display is touched.
            Vision.CurrentSequence = Vision[TargetSequence];
            Vision.CurrentSequence.Erase();
            Vision.CurrentCamera = Vision.CurrentSequence.Camera;

            for (i = 1; i <= 9; i++)
            {
                rPoints[i].x = m_points[i].X;
                rPoints[i].y = m_points[i].Y; 
            }

            // turn on lamp if one was specified
            lamp = m_lamp;
            // The lamp is switched here directly rather than through TurnOnLamp, with the same
            // seconds-to-milliseconds delay; a failed ON returns before live display has been
            // changed.
            if (lamp >= 0)
            {
                J = lamp;
                cmd = "ON " + J.ToString();
                sts = (Vision.RCIF.ExecRobotCmd(cmd, false, true, 3000)) == 0;
                if (!sts)
                    return false;
                Utils.Delay(m_lampDelay * 1000);
            }

            // disable live image display during calibration
            Vision.ShowLive = false;
        
            // find calibration marks
            sts = SearchCalMarks(vPoints);
            // No swap was made for this orientation, so the X scale takes marks 4 and 6 in index
            // order; either order gives the same scale.
            if (sts == true)
            {
                // find mm-per-pixel ratio in X direction
                sts = CalcMMPerPixel(vPoints[4], vPoints[6], rPoints[4], rPoints[6],
                    ref m_xMMPerPixel, ref ydist);
                if (sts == true)
                {
                    // find mm-per-pixel ratio in Y direction
                    sts = CalcMMPerPixel(vPoints[2], vPoints[8], rPoints[2], rPoints[8],
                        ref xdist, ref m_yMMPerPixel);
                    if (sts == true)
                    {
                        // create link-to-pixel matrix
                        sts = MakeCamToCamLinkMatrix(vPoints, rPoints);
                        if (sts == true)
                            // perform point compensation analysis for unlevel camera
                            sts = MakeCameraCompensation(vPoints, rPoints);
                    }
                }

                // The check runs only when the scale, matrix and compensation all succeeded.
                sts = CheckCalData(sts);
                if (sts == true)
                {
                    Utils.Delay(1000);       

                    double maxXError;
                    double maxYError;
                    double minXError;
                    double minYError;

                    // Start values for the min/max search; each is replaced by the first real
                    // deviation.
                    maxXError = -9999999;
                    maxYError = -9999999;
                    minXError = 9999999;
                    minYError = 9999999;
                    errorXSum = 0;
                    errorYSum = 0;    

                    // Check the calibration
                    sts = SearchCalMarks(vPoints);
                    if (sts == true)
                    {
                        for (i = 1; i <= 9; i++)
                        {       
                            // Each mark found again is mapped to reference coordinates and
                            // compared with its taught point.
                            sts = FixedPixelToWorld(vPoints[i].x, vPoints[i].y, ref xWorld, ref yWorld);
                            if (sts == false)
                                break;

                            dx = xWorld - rPoints[i].x;								
                            if (dx > maxXError)
                                maxXError = dx;
                            if (dx < minXError)
                                minXError = dx;

                            errorXSum = dx + errorXSum;

                            dy = yWorld - rPoints[i].y;
                            if (dy > maxYError)
                                maxYError = dy;
                            if (dy < minYError)
                                minYError = dy;

                            errorYSum = dy + errorYSum;                            
                        }

                        // Same rule as the other routines: the larger-sized extreme becomes the
                        // maximum, and the signed sum over nine gives the average.
                        if (Math.Abs(minXError) > maxXError)
                            maxXError = Math.Abs(minXError);

                        if (Math.Abs(minYError) > maxYError)
                            maxYError = Math.Abs(minYError);

                        m_xMaxError = maxXError;
                        m_yMaxError = maxYError;
                        m_xAvgError = errorXSum / 9;
                        m_yAvgError = errorYSum / 9; 
                    }
                }
            }

            // Turn off lamp if one was specified
            lamp = m_lamp;
            // The lamp is switched off whenever a lamp was set, whether the calibration succeeded
            // or not.
            if (lamp >= 0)
            {
                J = lamp;
                cmd = "OFF " + J.ToString();
                Vision.RCIF.ExecRobotCmd(cmd, false, true, 3000);
            }

            //  Re-enable live image display
            Vision.ShowLive = true;

            return sts;
        }

        // CamLinkToCam
        private void CamLinkToCam(SCoord camLink, ref SCoord cam)
        {
            // Maps a camera-link point into camera millimetres by applying the inverse of
            // m_camToCamLink to [x, y, 1]; the inverse is worked out again on every call.
            double[] v1;
            double[] v2;
            double[,] m2 = null;

            m2 = new double[3, 3];
            v1 = new double[3];
            v2 = new double[3];

            CMath.CalcInverseMatrix(3, m_camToCamLink, ref m2);

            v1[0] = camLink.x;
            v1[1] = camLink.y;
            v1[2] = 1;

            CMath.MATxVEC(m2, v1, v2, 3, 3);

            cam.x = v2[0];
            cam.y = v2[1];
        }

        // CheckAbort
        private bool CheckAbort()
        {
            // Returns true only when an abort was requested and the user confirms it; answering No
            // to the question clears the request so the run carries on.
            string strTemp;

            if (m_calAborted == true)
            {                
                strTemp = CCaptions.GetCaption(ECaptions.CMN_CAPTION_CAL_ABORT_CONT);
                if (Utils.AskYesNo(strTemp) == DialogResult.No)
                    m_calAborted = false;
            }

            return m_calAborted;
        }

        /// <summary>
        /// Passes sts through, failing it also when either scale is exactly zero; any failure shows
        /// the calibration failure message, so callers that pass false use it for that message
        /// alone.
        /// </summary>
        private bool CheckCalData(bool sts)
        {
            if (sts == true)
                sts = ((m_xMMPerPixel != 0) && (m_yMMPerPixel != 0));

            if (sts == false)
                Utils.MsgBox(CCaptions.GetCaption(ECaptions.CMN_ERR_CAL_FAILURE), MessageBoxButtons.OK, MessageBoxIcon.Hand);

            return sts;
        }

        // CheckCalTarget
        private bool CheckCalTarget()
        {
            // Checks the target sequence and, only if it passes, records its video width and
            // height for the math.
            string whyNot = null;
            CVisionSequence vSeq = null;

            if (m_targetSeqNum < 1)
            {
                whyNot = CCaptions.GetCaption(ECaptions.CMN_ERR_NO_TARGET_IMAGE);
            }
            else
            {
                vSeq = Vision[m_targetSeqNum];
                // A failing CheckSequence returns at once without a message from this method.
                if (!vSeq.CheckSequence(0))
                    return false;
                // The target must use this calibration's camera, have at least one object, and its
                // last object, the one SearchCalMark reads, must not be a line.
                if (m_camera != vSeq.Camera)
                    whyNot = string.Format(CCaptions.GetCaption(ECaptions.CMN_ERR_CHECKTARGET_WRONG_CAMERA), vSeq.Name);
                else if (vSeq.Objects.Count == 0)
                    whyNot = string.Format(CCaptions.GetCaption(ECaptions.CMN_ERR_CHECKTARGET_NO_INPUT), vSeq.Name);
                else
                    switch (vSeq[vSeq.Objects.Count].ObjectType)
                    {
                        case EObjectTypes.V_LINE:
                            whyNot = string.Format(CCaptions.GetCaption(ECaptions.CMN_ERR_CALMARK_NOTCIRCLE), vSeq.Name);
                            break;
                    }
            }

            if (!string.IsNullOrEmpty(whyNot))
            {
                Utils.MsgBox(whyNot, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            // Reached only with a sequence found, since the branch that leaves vSeq null sets a
            // message and returns above.
            m_calVideoWidth = vSeq.VideoWidth;
            m_calVideoHeight = vSeq.VideoHeight;

            return true;
        }

        // FixedPixelToWorld
        private bool FixedPixelToWorld(double xPixels, double yPixels, ref double xWorld, ref double yWorld)
        {
            // Two-stage mapping: the fitted surfaces turn the pixel into camera millimetres, then
            // m_camToCamLink rotates and shifts that into the reference frame. Always returns
            // true.
            double[] v1 = new double[3];
            double[] v2 = new double[3];
            double y = 0;
            double x = 0;

            CMath.SurfaceFit(2, m_xCoefs, xPixels, yPixels, ref x);
            CMath.SurfaceFit(2, m_yCoefs, xPixels, yPixels, ref y);
            v1[0] = x;
            v1[1] = y;
            v1[2] = 1;

            // With angle a and origin (ox, oy) the result is (cos a * x - sin a * y + ox, sin a *
            // x + cos a * y + oy).
            CMath.MATxVEC(m_camToCamLink, v1, v2, 3, 3);

            xWorld = v2[0];
            yWorld = v2[1];

            return true;
        }

        // GetCameraLinkFrame
        private bool GetCameraLinkFrame(CCameraLinkFrame cameraLinkFrame)
        {
            // Reads the robot's pose for a mobile camera. The current arm and tool are read and
            // switched to arm 0 and tool 0 for the position query, then set back. The six numbers,
            // CX, CY, CZ and CU of the current point in the configured local followed by AGL(4)
            // and AGL(6), go to DefineFrame together with the orientation.
            char[] delimiters = new char[1] { ' ' };
            string text = null;
            string cmd;
            double[] dbls = new double[6];
            int arm;
            int l;
            int r;
            string reply;
            int tool;
            string[] strArrays;

            if (Vision.RCIF.ExecRobotCmd("PRINT ARM,TOOL", ref text, false, true, 3000) != 0) 
                return false;

            if (!string.IsNullOrEmpty(text))
            {
                // The reply must begin with two integers, arm first, or int.Parse throws.
                strArrays = text.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
                arm = int.Parse(strArrays[0]);
                tool = int.Parse(strArrays[1]);

                if (Vision.RCIF.ExecRobotCmd("ARM 0;TOOL 0", false, true, 3000) != 0) 
                    return false;

                l = m_robotLocal;
                string reply1 = "P*@" + l.ToString();
                // For local 2 the command is "PRINT
                // CX(P*@2),CY(P*@2),CZ(P*@2),CU(P*@2),AGL(4),AGL(6)".
                cmd = "PRINT CX(" + reply1 + "),CY(" + reply1 + "),CZ(" + reply1 + "),CU(" + reply1 + "),AGL(4),AGL(6)";
                if (Vision.RCIF.ExecRobotCmd(cmd, ref text, false, true, 3000) != 0) 
                    return false;

                // Six space-separated numbers are expected back, in the order they were asked for.
                strArrays = text.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
                for (r = 0; r <= 5; r++)
                {
                    dbls[r] = double.Parse(strArrays[r]);
                }

                cameraLinkFrame.DefineFrame(m_cameraOrientation, dbls[0], dbls[1], dbls[2], dbls[3], dbls[4], dbls[5]);
                reply = "ARM " + arm.ToString() + ";TOOL " + tool.ToString();
                // The result is true only if the original arm and tool were set back.
                r = Vision.RCIF.ExecRobotCmd(reply, false, true, 3000);
                return (r == 0);
            }
            else
                return false;
        }

        // GetCamPhysCoords
        private void GetCamPhysCoords(double xPixels, double yPixels, ref double xMM, ref double yMM)
        {
            // Only the surface stage of FixedPixelToWorld, giving camera millimetres without the
            // camera-link matrix.
            CMath.SurfaceFit(2, m_xCoefs, xPixels, yPixels, ref xMM);
            CMath.SurfaceFit(2, m_yCoefs, xPixels, yPixels, ref yMM);
        }

        // LoadCalPoints
        private bool LoadCalPoints()
        {
            // A pending rename is settled first by writing the current points under the new name.
            if (m_needSaveCalPointsBeforeLoad == true)
                SaveCalPoints();

            int i;
            CWBCommon wb;
            string ptsFilePath;

            wb = new CWBCommon();

            ptsFilePath = Vision.ProjectDir + m_name + ".pts";

            int res = 0;

            // A .pts file that cannot be opened fails the load and leaves the points untouched.
            if (wb.EnvOpenFile(ptsFilePath) == false)
                return false;

            for (i = 0; i <= 9; i++)
            {
                int point;
                point = i + 1;

                int tempRes;

                // All ten records are read even after a failure; res keeps the first non-zero
                // code, and any such code makes the result false.
                tempRes = m_points[i].Read(wb, point);

                if (res == 0 && tempRes != 0)
                    res = tempRes;

            }

            wb.EnvCloseFile();

            return (res == 0);
        }

        // MakeCalMotionCmd
        private string MakeCalMotionCmd(string motionCmd, int pointIndex)
        {
            string cmd;

            // The JUMP test ignores case; JUMP to point 3 with LimZ 0 gives "JUMP <XY text of
            // point 3> LIMZ 0", with the coordinates formatted by the point for the controller's
            // robot type.
            if (string.Compare(motionCmd, "JUMP", true) == 0)
                cmd = string.Format("{0} {1} LIMZ {2}", motionCmd, m_points[pointIndex].GetXYString(true,
                    Vision.RCIF.RobotType), m_robotLimZ);
            else
                cmd = string.Format("{0} {1}", motionCmd, m_points[pointIndex].GetXYString(true, Vision.RCIF.RobotType));

            return cmd;
        }

        // MakeCameraCompensation
        private bool MakeCameraCompensation(SCoord[] vPoints, SCoord[] rPoints)
        {
            // Fits the non-linear part: each reference point is moved into camera millimetres with
            // CamLinkToCam, and surfaces over the nine pixel positions are fitted to those X and Y
            // values. The tilt figures are then read from the fitted surfaces.
            double[] vPointX = new double[10];
            double[] vPointY = new double[10];
            double centerX = 0;
            double centerY = 0;
            double leftX = 0;
            double rightX = 0;
            double topY = 0;
            double bottomY = 0;
			int cols;
			double deltaX1;
			double deltaX2;
			int rows;
			double deltaY1;
			double deltaY2;
            int i;
            SCoord[] camPoints;
            double[] rPointX = new double[10];
            double[] rPointY = new double[10];

            camPoints = new SCoord[10];

            for (i = 1; i <= 9; i++)
            {
                // CamLinkToCam depends on m_camToCamLink, so MakeCamToCamLinkMatrix has to run
                // before this method.
                CamLinkToCam(rPoints[i], ref camPoints[i]);
                rPointX[i] = camPoints[i].x;
                rPointY[i] = camPoints[i].y;

                vPointX[i] = vPoints[i].x;
                vPointY[i] = vPoints[i].y;
            }

            CMath.CalcSurfitCoefs(2, 9, vPointX, vPointY, rPointX, m_xCoefs);
            CMath.CalcSurfitCoefs(2, 9, vPointX, vPointY, rPointY, m_yCoefs);

			// Integer division: a 640 x 480 image gives the centre (320, 240), X probes at 120 and
			// 520 and Y probes at 90 and 390.
			cols = m_calVideoWidth / 2;
            rows = m_calVideoHeight / 2;

            // physical position of the image center
            CMath.SurfaceFit(2, m_xCoefs, cols, rows, ref centerX);
            CMath.SurfaceFit(2, m_yCoefs, cols, rows, ref centerY);

            // physical X positions left and right of the center
            CMath.SurfaceFit(2, m_xCoefs, cols - 200, rows, ref leftX);
            CMath.SurfaceFit(2, m_xCoefs, cols + 200, rows, ref rightX);

            // physical Y positions above and below the center
            CMath.SurfaceFit(2, m_yCoefs, cols, rows - 150, ref topY);
            CMath.SurfaceFit(2, m_yCoefs, cols, rows + 150, ref bottomY);

            // The two spans match and the tilt is 0 when the surface is equally stretched on both
            // sides; spans of 20.0 and 20.4 mm with 0.1 mm/pixel give m_xTilt = (20.4 - 20.0) /
            // 0.1 = 4.
            deltaX1 = centerX - leftX;
            deltaX2 = rightX - centerX;
            if (deltaX1 != deltaX2)
                m_xTilt = (deltaX2 - deltaX1) / m_xMMPerPixel;
            else
                m_xTilt = 0;

            // For Y the upper span is top minus centre and the lower span is centre minus bottom,
            // divided by the Y scale in the same way.
            deltaY1 = topY - centerY;
            deltaY2 = centerY - bottomY;
            if (deltaY1 != deltaY2)
                m_yTilt = (deltaY2 - deltaY1) / m_yMMPerPixel;
            else
                m_yTilt = 0;

            return true;
        }

        // MakeCamLinkToWorldMatrix
        private void MakeCamLinkToWorldMatrix(CCameraLinkFrame cameraLinkFrame, double[,] camLinkToWorld)
        {
            // Builds rotation by the frame's Angle plus a shift by its origin, in the same layout
            // as m_camToCamLink, into the caller's 3x3 array.
            double angle;

            angle = cameraLinkFrame.Angle;

            camLinkToWorld[0, 0] = Math.Cos(angle);
            camLinkToWorld[0, 1] = Math.Sin(angle) * -1;
            camLinkToWorld[0, 2] = cameraLinkFrame.OriginX;

            camLinkToWorld[1, 0] = Math.Sin(angle);
            camLinkToWorld[1, 1] = Math.Cos(angle);
            camLinkToWorld[1, 2] = cameraLinkFrame.OriginY;

            camLinkToWorld[2, 0] = 0;
            camLinkToWorld[2, 1] = 0;
            camLinkToWorld[2, 2] = 1;
        }

        // MakeCamToCamLinkMatrix
        private bool MakeCamToCamLinkMatrix(SCoord[] vPoints, SCoord[] camLinkPoints)
        {
            // Builds m_camToCamLink from three marks: the diagonal from 1 to 9 gives the rotation,
            // as the difference between its direction among the reference points and in the image,
            // and centre mark 5 fixes the shift.
            double ang;
            double angleLink;
            double height;
            double hPix1;
            double hPix2;
            double hPix3;
            double originX;
            double originY;
            double vPix1;
            double vPix2;
            double vPix3;
            double width;
            double xMM;
            double yMM;

            width = m_calVideoWidth;
            height = m_calVideoHeight;

            // Horizontal pixels are mirrored only for FixedUpward, and vertical pixels are always
            // turned upward, the same flips CalcMMPerPixel uses.
            if (m_cameraOrientation != ECameraOrientation.FixedUpward)
            {
                hPix1 = vPoints[1].x;
                hPix2 = vPoints[9].x;
                hPix3 = vPoints[5].x;
            }
            else
            {
                hPix1 = width - vPoints[1].x;
                hPix2 = width - vPoints[9].x;
                hPix3 = width - vPoints[5].x;
            }

            vPix1 = height - vPoints[1].y;
            vPix2 = height - vPoints[9].y;
            vPix3 = height - vPoints[5].y;

            // In a 480-line image, marks 1 at (100, 100) and 9 at (500, 400) give vPix1 = 380,
            // vPix2 = 80 and ang = atan2(-300, 400), about -0.644 rad; reference points (0, 40)
            // and (40, 10) point the same way, so angleLink = 0.
            ang = Math.Atan2(vPix2 - vPix1, hPix2 - hPix1);

            angleLink = Math.Atan2(camLinkPoints[9].y - camLinkPoints[1].y,
                camLinkPoints[9].x - camLinkPoints[1].x) - ang;

            m_camToLinkAngle = angleLink;
            xMM = m_xMMPerPixel * hPix3;
            yMM = m_yMMPerPixel * vPix3;
            // The origin is chosen so that mark 5's scaled position (xMM, yMM), rotated by
            // angleLink, lands exactly on reference point 5: cos * xMM - sin * yMM + originX
            // equals camLinkPoints[5].x, and likewise for y.
            originX = Math.Sin(angleLink) * yMM + (camLinkPoints[5].x - Math.Cos(angleLink) * xMM);
            originY = (camLinkPoints[5].y - Math.Sin(angleLink) * xMM) - Math.Cos(angleLink) * yMM;

            m_camToCamLink[0, 0] = Math.Cos(angleLink);
            m_camToCamLink[0, 1] = Math.Sin(angleLink) * -1;
            m_camToCamLink[0, 2] = originX;
            m_camToCamLink[1, 0] = Math.Sin(angleLink);
            m_camToCamLink[1, 1] = Math.Cos(angleLink);
            m_camToCamLink[1, 2] = originY;
            m_camToCamLink[2, 0] = 0;
            m_camToCamLink[2, 1] = 0;
            m_camToCamLink[2, 2] = 1;

            return true;
        }

        // MobilePixelToWorld
        private bool MobilePixelToWorld(double xPixels, double yPixels, CCameraLinkFrame cameraLinkFrame,
            ref double xWorld, ref double yWorld)
        {
            // The same two stages as FixedPixelToWorld, followed by a multiply with the pose's
            // camera-link-to-world matrix. The m_xCoefs result is held in the local y and placed
            // in the first vector slot, so the vector is ordered as in FixedPixelToWorld.
            double[] v1 = new double[3];
            double[] v2 = new double[3];
            double[,] m1;
            double[] v3 = new double[3];
            double x = 0;
            double y = 0;

            m1 = new double[3, 3];
            CMath.SurfaceFit(2, m_xCoefs, xPixels, yPixels, ref y);
            CMath.SurfaceFit(2, m_yCoefs, xPixels, yPixels, ref x);
            v1[0] = y;
            v1[1] = x;
            v1[2] = 1;

            CMath.MATxVEC(m_camToCamLink, v1, v2, 3, 3);

            MakeCamLinkToWorldMatrix(cameraLinkFrame, m1);
            CMath.MATxVEC(m1, v2, v3, 3, 3);

            xWorld = v3[0];
            yWorld = v3[1];

            return true;
        }

        // MoveToApproachPoint
        private int MoveToApproachPoint(string motionCmd)
        {
            string cmd;
            int vrc;

            // Returns 0 without moving when no approach point is set. Only an exact "JUMP" adds
            // LIMZ: approach P10 with LimZ -20 gives "JUMP P10 LIMZ -20", and any other argument
            // gives "GO P10".
            if (string.IsNullOrEmpty(m_calApproachPoint))
                return 0;

            if (motionCmd == "JUMP")
                cmd = "JUMP " + m_calApproachPoint + " LIMZ " + m_robotLimZ.ToString();
            else
                cmd = "GO " + m_calApproachPoint;

            vrc = Vision.RCIF.ExecRobotCmd(cmd, false, true, 30000);
            return vrc;
        }

        // TurnOnLamp
        private bool TurnOnLamp(int bit, bool on)
        {
            // A negative bit means no lamp and succeeds without a command.
            bool sts;
            string cmd;
            int I;
            int J;

            // nothing to switch if no lamp was specified
            if (bit < 0)
                return true;

            if (on)
            {
                I = bit;
                cmd = "ON " + I.ToString();
            }
            else
            {
                J = bit;
                cmd = "OFF " + J.ToString();
            }

            sts = (Vision.RCIF.ExecRobotCmd(cmd, false, true, 3000)) == 0;

            // Only a successful ON waits, for LampDelay seconds: 2 gives Utils.Delay(2000).
            // Switching off does not wait.
            if (sts)
                if (on)
                    Utils.Delay(m_lampDelay * 1000);

            return sts;
        }

        // VSet
        private int VSet(TeltaVikProps propCode, string value)
        {
            // Sends a property for this camera and configuration name through Vision.VSet and
            // returns its code; the 0 argument is passed as is.
            return Vision.VSet(m_camera, 0, m_name, propCode, value);
        }

        // VSet
        private int VSet(TeltaVikProps propCode, int value)
        {
            // Same call with the number sent as its decimal text.
            return Vision.VSet(m_camera, 0, m_name, propCode, value.ToString());

        }

        // WorldToCamLink
        private bool WorldToCamLink(SCoord wPoint, CCameraLinkFrame cameraLinkFrame, ref SCoord camLink)
        {
            // The inverse of MakeCamLinkToWorldMatrix applied to [x, y, 1], giving where a world
            // point lies in the camera-link frame of the given pose. Always returns true.
            double[] v1 = new double[3];
            double[] v2 = new double[3];
            double[,] m1;
            double[,] m2;

            m1 = new double[3, 3];
            m2 = null;

            MakeCamLinkToWorldMatrix(cameraLinkFrame, m1);

            m2 = new double[3, 3];
            CMath.CalcInverseMatrix(3, m1, ref m2);

            v1[0] = wPoint.x;
            v1[1] = wPoint.y;
            v1[2] = 1;
            CMath.MATxVEC(m2, v1, v2, 3, 3);

            camLink.x = v2[0];
            camLink.y = v2[1];

            return true;
        }

        /// <summary>
        /// Value type: arrays of it start zeroed, fields are written in place through the array
        /// element, and ref vPoints[i].x passes that element's own field.
        /// </summary>
        public struct SCoord
        {
            public double x;
            public double y;
        }

        #endregion

    }
}
