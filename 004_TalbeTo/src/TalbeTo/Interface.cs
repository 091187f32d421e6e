/*
 * Defines the event argument types raised for simulation and playback changes, and the plain data
 * classes that describe simulation points and their files, all as public fields with no
 * validation.
 */
using System;

namespace TalbeTo
{
    public class SimPointChangedEventArgs : System.EventArgs
    {
        public SSimPoint SimPoint;

        public SimPointChangedEventArgs(SSimPoint simPoint)
        {
            SimPoint = simPoint;
        }
    }

    public class PlaybackEventArgs : System.EventArgs
    {
        public bool Running;

        public PlaybackEventArgs(bool running)
        {
            Running = running;
        }
    }

    public class SimChangedEventArgs : System.EventArgs
    {
        public bool ProjectChanged;
        public bool ObjectsChanged;

        /// <summary>
        /// The two flags are independent, so one event can report a project change, an object
        /// change, both or neither.
        /// </summary>
        public SimChangedEventArgs(bool projectChanged, bool objectsChanged)
        {
            ProjectChanged = projectChanged;
            ObjectsChanged = objectsChanged;
        }
    }


    public class SSimPoint
    {
        public int RobotNumber;
        public int Number;
        public bool IsVisibleInSim;
        public string FileName;
    }

    public class SSimPointFile
    {
        public int RobotNumber;
        public string[] FileNames;
    }

    /// <summary>
    /// Adds a name, a defined flag, five float coordinates and a local number to the per-point
    /// fields that SSimPoint also carries.
    /// </summary>
    public class SSimPointData
    {
        public int RobotNumber;
        public int PointNumber;
        public string PointName;
        public bool bDefined;
        public float	fX;
        public float	fY;
        public float	fZ;
        public float fS;
        public float fT;
        public int LocalNumber;
        public bool IsVisibleInSim;
        public string FileName;
    }
}
