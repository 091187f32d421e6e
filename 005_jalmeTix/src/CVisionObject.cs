namespace jalmeTix {
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using beldaNor;

/// <summary>
/// Base class for one step of an inspection sequence. Each settable property is sent to the
/// camera's vision system first and is stored locally only if that call succeeds.
/// </summary>
public class CVisionObject {

// Structure to hold one set of TeltaVik results
public struct SResults {
    public double Angle;
    public bool Found;
    public double CameraX;
    public double CameraY;
    public bool FoundOnEdge;
    public double PixelX;
    public double PixelY;
    public double RobotX;
    public double RobotY;
    public double RobotU;
    public int Score;
}	// End of CVisionObject.SResults structure

// Background colors

public enum EBackColor {
    None = 0,
    Black = 1,
    White = 2
}

// Colors for "found" items

public enum EFoundColor {
    LightGreen = 1,
    DarkGreen = 2
}

// Graphics to display on the screen

public enum EGraphics {
    All = 1,
    Position = 2,
    None = 3
}

// Line End

public enum ELineEndType {
    Start = 0,
    End = 1
}

// Line end point types

public enum ELinePointType {
    Point = 0,
    EndPoint = 1,
    MidPoint = 2,
    PerpToLine = 3,
    StartPoint = 4,
    PerpToStart = 5,
    PerpToMid = 6,
    PerpToEnd = 7,
}

// vision modes

public enum EMode {
  Design = 1,
  Run = 2,
  Move = 3,
  ActiveDesign = 4,
  NoPaint=5,
  Aborted = 6,
  Step = 7,
  ShowModel = 8
}

// Polarities for Blob objects

public enum EPolarityBlob {
    DarkOnLight = 1,
    LightOnDark = 2
}

// Polarities for Edge objects

public enum EPolarityEdge {
    LightToDark = 1,
    DarkToLight = 2,
}

// Item properties

public enum EPropertyMode {
    All = 1,
    GUI = 2,
    Runtime = 3
}

// How to sort found items

public enum ESort {
    None = 0,
    PixelX = 1,
    PixelY = 2,
    PixelXY = 3,
    CameraX = 4,
    CameraY = 5,
    CameraXY = 6,
    RobotX = 7,
    RobotY = 8,	
    RobotXY = 9
}

// Threshold Color

public enum EThresholdColor {
    Black = 1,
    White = 2
}

// Current drawing mode
public EMode Mode = EMode.Design;

// Offload and onload individual TeltaVik objects
public bool NotInCamera;

// Current TeltaVik seqeunce
public CVisionSequence Sequence;

// Vision system
public CVision Vision;

// Instance variables

// True to abort the current sequence if the item is not found
protected bool	m_abortSeqOnFail = false;
// How many to accept
protected int	m_accept;
// True to find the item at different angles
protected bool	m_angleEnable;
// How many degrees above and below the start and end angles to find the item at
protected double m_angleRange;
// At what angle to start looking for the item
protected double m_angleStart = 0.0;
// Background color for the label
protected EBackColor m_backColor = EBackColor.None;
// Caption to distinguish item
protected string m_caption = "";
// X offset from center point object
protected int	m_centerOffsetX = 0;
// Y offset from center point object
protected int	m_centerOffsetY = 0;
// Result number of the center point object
protected int	m_centerPntObjResult = 1;
// Step number of the center point object
protected int	m_centerStep = 0;
// True if anything about this item has changed
protected bool	m_changed = false;
// How many items to confuse TeltaVik
protected int	m_confusion;
// Current result number
protected int	m_currentResult = 1;
// Result number of the End point object
protected int	m_endPntObjResult = 1;
// Type of end point
protected ELinePointType m_endPointType;
// Step number of the End point object
protected int	m_endStep = 0;
// Color for found item
protected EFoundColor m_foundColor = EFoundColor.LightGreen;
// Angle of encroachment (in rad...not used currently)
protected double m_frameVectorAngle1;	
// Angle of leaving (in rad...not used currently)
protected double m_frameVectorAngle2;	
// Length of encroachment (in pix...not used currently)
protected double m_frameVectorLength1;	
// Length of leaving (in pix...not used currently)
protected double m_frameVectorLength2;	
// Step number of a frame object for this item (0=None)
protected int	m_frameStep = 0;
// Graphics to display
protected EGraphics m_graphics = EGraphics.All;
// True if object has a model
protected bool	m_hasModel = false;
// True if object has results
protected bool	m_hasResults = false;
// Ignore any changes to this object
protected bool	m_ignoreChange = false;
// True if object is being loaded from the camera or file 
protected bool	m_loading = false;
// Maximum angle range allowed by TeltaVik
protected double m_maxAngleRange = 0.0;
// Maximum model height allowed by teltavik
protected int	m_maxModelHeight = 9999;
// Maximum model width allowed by teltavik
protected int	m_maxModelWidth = 9999;
// Maximum number of items to find allowed by TeltaVik
protected int	m_maxNumberToFind = 1;
// Minimum angle range allowed by TeltaVik
protected double m_minAngleRange = 0.0;
// Minimum model height allowed by TeltaVik
protected int	m_minModelHeight = 1;
// Minimum model width allowed by TeltaVik
protected int	m_minModelWidth = 1;
// True if object's model has been changed
protected bool	m_modelChanged = false;
// True if object's model's been deleted
protected bool	m_modelDeleted = false;
// True if object's model is valid
protected bool  m_modelOK = false;
// Center model auto
protected bool	m_modelOrgAutoCenter;
// X center of model
protected internal int	m_modelOrgX;
// Y center of model
protected internal int	m_modelOrgY;
// Step number of an object with this item's model (0 == self)
protected int	m_modelStep = 0;
// Model's search window
protected internal CVisWindow m_modelWin = null;
// Item name
protected internal string m_name = null;
// How many items found
protected int	m_numberFound;
// How many items to find
protected int	m_numberToFind = 1;
// Type of item
protected internal EObjectTypes	m_objectType;
// True if an item that encroaches upon a frame is rejected
protected bool	m_rejectOnEdge;
// Results array
protected internal SResults[] m_results = new SResults[1];
// True if item has a model and results so it can be run
protected bool	m_runable = false;
// Item's search window
protected internal CVisWindow	m_searchWin = new CVisWindow(1, 1, 100, 100);
// Show the item's model (when selecting a different from the Model combo box)
protected CVisWindow	m_showModelWin = null;
// Sorting rule when multiple items are found
protected ESort		m_sort = ESort.None;
// Step number of an item used to determine an item's start point (0=None)
protected int	m_startStep = 0;
// Result number of the start point object
protected int	m_startPntObjResult = 1;
// Type of start point for Lines or Edges
protected ELinePointType m_startPointType;
// Time to run item in milliseconds
protected uint		m_time;
// True if item has a model and no painting on screen (so they can be teached)
protected bool	m_teachable = false;
// Threshold color
protected EThresholdColor m_thresholdColor;
// High threshold value
protected int	m_thresholdHigh;
// Low threshold value
protected int	m_thresholdLow;
// Step number when using in a sequence
protected internal int	m_stepNumber;

// CVisionObject constructor
public CVisionObject() {
}
// Get or set the abort sequence on fail property
public bool AbortSeqOnFail {
    get { return m_abortSeqOnFail; }
    set {
	// Send to the camera first. A nonzero return leaves the local value unchanged, so the two
	// copies never disagree. When NotInCamera is set, the camera is skipped and only the local
	// field is updated.
	if (!NotInCamera && Sequence.VSet(m_name, TeltaVikProps.VP_ABORTSEQONFAIL,
		value) != 0) return;
	m_abortSeqOnFail = value;
	// Loading from file or camera, and IgnoreChange, suppress the dirty flags. This keeps a load
	// or a programmatic refresh from marking the sequence as modified.
	if (!m_loading && !m_ignoreChange) Sequence.Changed = m_changed = true;
    }
}

// Get or set the accept property
public int Accept {
    get { return m_accept; }
    set {
	if (!NotInCamera && Sequence.VSet(m_name, TeltaVikProps.VP_ACCEPT,
		value) != 0) return;
	m_accept = value;
	if (!m_loading && !m_ignoreChange) Sequence.Changed = m_changed = true;
    }
}

// Get the TeltaVik search window angle
public double get_Angle(int result) {
    // Result numbers are 1-based: result 1 reads m_results[0]. A result of 0 or one above
    // NumOfResults throws IndexOutOfRangeException.
    return m_results[result - 1].Angle;
}	// End of get_Angle method

// Get or set the angle enable property
public bool AngleEnable {
    get { return m_angleEnable; }
    set {
	if (!NotInCamera && Sequence.VSet(m_name, TeltaVikProps.VP_ANGLEENABLE,
		value) != 0) return;
	m_angleEnable = value;
	if (!m_loading && !m_ignoreChange) Sequence.Changed = m_changed = true;
   }
}

// Get or set the angle range property
public double AngleRange {
    get { return m_angleRange; }
    set {
	if (!NotInCamera && Sequence.VSet(m_name, TeltaVikProps.VP_ANGLERANGE,
		value) != 0) return;
	m_angleRange = value;
	if (!m_loading && !m_ignoreChange) Sequence.Changed = m_changed = true;
    }
}

// Get or set the angle start property
public double AngleStart {
    get { return m_angleStart; }
    set {
	if (!NotInCamera && Sequence.VSet(m_name, TeltaVikProps.VP_ANGLESTART,
		value) != 0) return;
	m_angleStart = value;
	if (!m_loading && !m_ignoreChange) Sequence.Changed = m_changed = true;
    }
}

// Get or set the back color property
public EBackColor BackColor {
    get { return m_backColor; }
    set {
	if (!NotInCamera && Sequence.VSet(m_name, TeltaVikProps.VP_BACKCOLOR,
		(int)value) != 0) return;
	m_backColor = value;
	if (!m_loading && !m_ignoreChange) Sequence.Changed = m_changed = true;
    }
}	// End of BackColor property

// Get the TeltaVik search result X coordinate in camera (mm) coordinates
public double get_CameraX(int result) {
    return m_results[result - 1].CameraX;
}	// End of get_CameraX method

// Get the TeltaVik search result Y coordinate in camera (mm) coordinates
public double get_CameraY(int result) {
    return m_results[result - 1].CameraY;
}	// End of get_CameraY method

// Get or set the caption property
public string Caption {
    get {
	return m_caption;
    }
    set {
	if (!NotInCamera && Sequence.VSet(m_name, TeltaVikProps.VP_CAPTION,
		value) != 0) return;
	m_caption = value;
	if (!m_loading && !m_ignoreChange) Sequence.Changed = m_changed = true;
    }
}	// End of Caption property

// Get or set the center point offset x coordinate property
public int CenterOffsetX {
    get { return m_centerOffsetX; }
    set {
	if (!NotInCamera && Sequence.VSet(m_name, TeltaVikProps.VP_CENTEROFFSETX,
		value) != 0) return;
	m_centerOffsetX = value;
	if (!m_loading && !m_ignoreChange) Sequence.Changed = m_changed = true;
    }
}

// Get or set the center point offset y coordinate property
public int CenterOffsetY {
    get { return m_centerOffsetY; }
    set {
	if (!NotInCamera && Sequence.VSet(m_name, TeltaVikProps.VP_CENTEROFFSETY,
		value) != 0) return;
	m_centerOffsetY = value;
	if (!m_loading && !m_ignoreChange) Sequence.Changed = m_changed = true;
    }
}

// Get or set the center point object name property
public string CenterPointObject {
    get {
	// Step 0 stands for the whole screen rather than another step, so it is reported as "Screen".
	if (m_centerStep != 0) return Sequence[m_centerStep].m_name;
	else return "Screen";
    }
    set {
	if (!NotInCamera && Sequence.VSet(m_name,
		TeltaVikProps.VP_CENTERPOINT, value) != 0) return;
	// "Screen" is matched case-insensitively. Choosing it also resets the result number to 1,
	// because the screen has only one position.
	if (string.Compare(value, "Screen",
		StringComparison.OrdinalIgnoreCase) == 0) {
	    m_centerStep = 0;
	    m_centerPntObjResult = 1;
	} else {
	    // Any other name is looked up in the sequence and stored as that step's number, not as the
	    // name.
	    CVisionObject obj = Sequence[value];
	    m_centerStep = obj.m_stepNumber;
	}
	if (!m_loading && !m_ignoreChange) Sequence.Changed = m_changed = true;
    }
}

// Get or set the center point object step number property
public int CenterPointStep {
    get { return m_centerStep; }
    set {
	string name;
	// The step number is turned back into a name so that the camera update and the dirty flags all
	// go through CenterPointObject.
	if (value == 0) name = "Screen";
	else name = Sequence[value].m_name;
	this.CenterPointObject = name;
    }
}

// Get or set the center point object result number property
public int CenterPntObjResult {
    get { return m_centerPntObjResult; }
    set {
	if (!NotInCamera && Sequence.VSet(m_name,
		TeltaVikProps.VP_CENTERPNTOBJRESULT, value) != 0) return;
	m_centerPntObjResult = value;
	if (!m_loading && !m_ignoreChange) Sequence.Changed = m_changed = true;
    }
}

// Get or set the changed flag property
public bool Changed {
    get { return m_changed; }
    set {
      // Unlike the other setters, a true value also marks the sequence dirty, but a false value
      // clears only this item's flag. While loading or ignoring changes, the assignment is dropped
      // entirely.
      bool changed = value;
      if (!m_loading && !m_ignoreChange) {
	if (changed) Sequence.Changed = true;
	m_changed = changed;
      }
    }	// End of set block
}	// End of Changed property

// Get or set the confusion property
public int Confusion {
    get {
	return m_confusion;
    }
    set {
	if (!NotInCamera && Sequence.VSet(m_name, TeltaVikProps.VP_CONFUSION,
		value) != 0) return;
	m_confusion = value;
	if (!m_loading && !m_ignoreChange) Sequence.Changed = m_changed = true;
    }
}

// Get or set the current result property
public int CurrentResult {
    get {
	return m_currentResult;
    }
    set {
	// Not sent to the camera and not marked as a change. It only selects which 1-based result the
	// display reads.
	m_currentResult = value;
    }
}

// Get or set the end point object result number
public int EndPntObjResult {
    get { return m_endPntObjResult; }
    set {
	if (!NotInCamera && Sequence.VSet(m_name,
		TeltaVikProps.VP_ENDPNTOBJRESULT, value) != 0) return;
	m_endPntObjResult = value;
	if (!m_loading && !m_ignoreChange) Sequence.Changed = m_changed = true;
    }
}
// Get or set the end point object name property
public string EndPointObject {
    get {
	if (m_endStep != 0) return Sequence[m_endStep].m_name;
	else return "Screen";
    }
    set {
	if (!NotInCamera && Sequence.VSet(m_name,
		TeltaVikProps.VP_ENDPOINT, value) != 0) return;
	if (string.Compare(value, "Screen",
		StringComparison.OrdinalIgnoreCase) == 0) {
	    m_endStep = 0;
	    m_endPntObjResult = 1;
	} else {
	    CVisionObject obj = Sequence[value];
	    m_endStep = obj.m_stepNumber;
	}
	if (!m_loading && !m_ignoreChange) Sequence.Changed = m_changed = true;
    }
}

// Get or set the end point type property
public ELinePointType EndPointType {
    get {
	return m_endPointType;
    }
    set {
	if (!NotInCamera && Sequence.VSet(m_name,
		TeltaVikProps.VP_ENDPOINTTYPE, (int)value) != 0) return;
	m_endPointType = value;
	if (!m_loading && !m_ignoreChange) Sequence.Changed = m_changed = true;
    }
}

// Get or set the end point step number
public int EndStep {
    get { return m_endStep; }
    set {
	string name;
	if (value == 0) name = "Screen";
	else name = Sequence[value].m_name;
	EndPointObject = name;
    }
}

// Get the TeltaVik found state property
public bool get_Found(int result) {
    return m_results[result - 1].Found;
}

// Get the TeltaVik found on edge state
public bool get_FoundOnEdge(int result) {
    return m_results[result - 1].FoundOnEdge;
}

// Get or set the found color property
public EFoundColor FoundColor {
    get { return m_foundColor; }
    set {
	if (!NotInCamera && Sequence.VSet(m_name, TeltaVikProps.VP_FOUNDCOLOR,
		(int)value) != 0) return;
	m_foundColor = value;
	if (!m_loading && !m_ignoreChange) Sequence.Changed = m_changed = true;
    }
}

// Get or set the frame object name property
public string Frame {
    get {
	// Step 0 means no frame, which is reported as "None" instead of "Screen".
	if (m_frameStep != 0) return Sequence[m_frameStep].m_name;
	else return "None";
    }
    set {
	if (!NotInCamera && Sequence.VSet(m_name,
		TeltaVikProps.VP_FRAME, value) != 0) return;
	// "None" is matched case-insensitively and clears the frame link.
	if (string.Compare(value, "None",
		StringComparison.OrdinalIgnoreCase) == 0) {
	m_frameStep = 0;
	} else {
	    CVisionObject obj = Sequence[value];
	    m_frameStep = obj.m_stepNumber;
	}
	if (!m_loading && !m_ignoreChange) Sequence.Changed = m_changed = true;
    }
}

// Get or set the frame object step number property
public int FrameStep {
    get { return m_frameStep; }
    set {
	string name;
	if (value == 0) name = "None";
	else name = Sequence[value].m_name;
	Frame = name;
    }
}

// Get or set the frame vector angle 1 property
public double FrameVectorAngle1 {
    get {
	return m_frameVectorAngle1;
    }
    set {
	// Stored locally only. SetFrameVector and Copy keep these frame vector values up to date.
	m_frameVectorAngle1 = value;
    }
}

// Get or set the frame vector angle 2 property
public double FrameVectorAngle2 {
    get {
	return m_frameVectorAngle2;
    }
    set {
	m_frameVectorAngle2 = value;
    }
}

// Get or set the frame vector length 1 property
public double FrameVectorLength1 {
    get {
	return m_frameVectorLength1;
    }
    set {
	m_frameVectorLength1 = value;
    }
}

// Get or set the frame vector length 2 property
public double FrameVectorLength2 {
    get {
	return m_frameVectorLength2;
    }
    set {
	m_frameVectorLength2 = value;
    }
}

// Get or set the graphics property
public EGraphics Graphics {
    get { return m_graphics; }
    set {
	if (!NotInCamera && Sequence.VSet(m_name, TeltaVikProps.VP_GRAPHICS,
		(int)value) != 0) return;
	m_graphics = value;
	if (!m_loading && !m_ignoreChange) Sequence.Changed = m_changed = true;
    }
}

// Get the has model property
public bool HasModel {
    get { return m_hasModel; }
}

// Get the has results flag property
public bool HasResults {
    get { return m_hasResults; }
}

// get or set the ignore change flag
public bool IgnoreChange {
     get { return m_ignoreChange; }
     set { m_ignoreChange = value; }
}	// End of IgnoreChange property

// Get the maximum angle range property
public double MaxAngleRange {
    get { return m_maxAngleRange; }
}

// Get the maximum model height property
public virtual int MaxModelHeight {
    get { return m_maxModelHeight; }
}

// Get the maximum model width property
public virtual int MaxModelWidth {
    get { return m_maxModelWidth; }
}

// Get the TeltaVik maximum number property
public int MaxNumberToFind {
    get { return m_maxNumberToFind; }
}

// Get the minimum angle range property
public double MinAngleRange {
    get { return m_minAngleRange; }
}

// Get the minimum model height property
public virtual int MinModelHeight {
    get { return m_minModelHeight; }
}

// Get the minimum model width property
public virtual int MinModelWidth {
    get { return m_minModelWidth; }
}

// Get or set the model changed flag property
public bool ModelChanged {
    get { return m_modelChanged; }
    set {	
	m_modelChanged = value;
    }
}

// Get or set the model deleted flag property
public bool ModelDeleted {
    get { return m_modelDeleted; }
    set {	
	m_modelDeleted = value;
    }
}

// Get or set the model object name property
public string ModelObject {
    get {
	// Step 0 means this item uses its own model, which is reported as "Self".
	if (m_modelStep != 0) return Sequence[m_modelStep].m_name;
	else return "Self";
    }
    set {
	if (!NotInCamera && Sequence.VSet(m_name,
		TeltaVikProps.VP_MODELOBJECT, value) != 0) return;
	// Choosing "Self" also resets m_centerPntObjResult, not a model result number.
	if (string.Compare(value, "Self",
		StringComparison.OrdinalIgnoreCase) == 0) {
	    m_modelStep = 0;
	    m_centerPntObjResult = 1;
	} else {
	    CVisionObject obj = Sequence[value];
	    m_modelStep = obj.m_stepNumber;
	}
	if (!m_loading && !m_ignoreChange) Sequence.Changed = m_changed = true;
    }
}

// Get the model okay property
public virtual bool ModelOK {
    get { return m_modelOK; }
}

// Get or set the center auto property
public bool ModelOrgAutoCenter {
    get { return m_modelOrgAutoCenter; }
    set {
	if (!NotInCamera && Sequence.VSet(m_name,
		TeltaVikProps.VP_MODELORGAUTOCENTER, value) != 0) return;
	m_modelOrgAutoCenter = value;
	// Recomputes the model origin at once, so turning auto-center on moves the origin to the model
	// window's centre.
	UpdateModelOrg();
	if (!m_loading && !m_ignoreChange) Sequence.Changed = m_changed = true;
    }
}

// Get or set the model X center property
public int ModelOrgX {
    get {
	return m_modelOrgX;
    }
    set {
	if (!NotInCamera && Sequence.VSet(m_name, TeltaVikProps.VP_MODELORGX,
		value) != 0) return;
	m_modelOrgX = value;
	if (!m_loading && !m_ignoreChange) Sequence.Changed = m_changed = true;
    }
}

// Get or set the model Y center property
public int ModelOrgY {
    get {
	return m_modelOrgY;
    }
    set {
	if (!NotInCamera && Sequence.VSet(m_name, TeltaVikProps.VP_MODELORGY,
		value) != 0) return;
	m_modelOrgY = value;
	if (!m_loading && !m_ignoreChange) Sequence.Changed = m_changed = true;
    }
}

// Get or set the model object step property
public int ModelStep {
    get { return m_modelStep; }
    set {
	string name;
	if (value == 0) name = "Self";
	else name = Sequence[value].m_name;
	ModelObject = name;
    }
}

// Get the model window
public CVisWindow ModelWin {
    get { return m_modelWin; }
}

// Get the model window height
public int ModelWinHeight {
    get { return m_modelWin.Height; }
    set {
	// Compare before the camera call so the test sees the old height. If the size really changes,
	// the taught model no longer fits and is flagged as deleted.
	bool changed = m_modelWin.Height != value;
	if (!NotInCamera && Sequence.VSet(m_name,
		TeltaVikProps.VP_MWHEIGHT, value) != 0) return;
	m_modelWin.Height = value;
	if (changed) m_modelDeleted = true;
	if (!m_loading && !m_ignoreChange) Sequence.Changed = m_changed = true;
    }
}

// Get the model window width
public int ModelWinWidth {
    get { return m_modelWin.Width; }
    set {
	// Same rule as the height: a real change in width marks the model as deleted.
	bool changed = m_modelWin.Width != value;
	if (!NotInCamera && Sequence.VSet(m_name,
		TeltaVikProps.VP_MWWIDTH, value) != 0) return;
	m_modelWin.Width = value;
	if (changed) m_modelDeleted = true;
	if (!m_loading && !m_ignoreChange) Sequence.Changed = m_changed = true;
    }
}

// Get or set the item's name property
public string Name {
    get {
	return m_name;
    }
    set {
	// Renaming on the camera needs the old name to identify the item. On the first assignment, the
	// name is empty and only the local field is set. The camera's return value is not checked
	// here.
	if (!string.IsNullOrEmpty(m_name) && !NotInCamera) {
		Sequence.VSet(m_name, TeltaVikProps.VP_SETNAME, value);
	}
	m_name = value;
	if (!m_loading && !m_ignoreChange) Sequence.Changed = m_changed = true;
    }
}	// End of Name method

// Get the number found property
public int NumberFound {
    get { return m_numberFound; }
}

// Get or set the number to find property
public int NumberToFind {
    get { return m_numberToFind; }
    set {
	if (!NotInCamera && Sequence.VSet(m_name, TeltaVikProps.VP_NUMTOFIND,
		value) != 0) return;
	m_numberToFind = value;
	if (!m_loading && !m_ignoreChange) Sequence.Changed = m_changed = true;
    }
}

// Get the TeltaVik result count property
public int NumOfResults {
    // The length of the results array, which can differ from NumberFound.
    get { return m_results.Length; }
}

// Get the object type property
public EObjectTypes ObjectType {
    get { return m_objectType; }
}

// Get the TeltaVik search result X coordinate in pixel coordinates
public double get_PixelX(int result) {
    return m_results[result - 1].PixelX;
}

// Get the TeltaVik search result Y coordinate in pixel coordinates
public double get_PixelY(int result) {
    return m_results[result - 1].PixelY;
}

// Get or set the reject on retangle edge property
public bool RejectOnEdge {
    get { return m_rejectOnEdge; }
    set {
	if (!NotInCamera && Sequence.VSet(m_name, TeltaVikProps.VP_REJECTONEDGE,
		value ? 1 : 0) != 0) return;
	m_rejectOnEdge = value;
	if (!m_loading && !m_ignoreChange) Sequence.Changed = m_changed = true;
    }
}

// Get the TeltaVik search result robot X coordinate
public double get_RobotX(int result) {
    return m_results[result - 1].RobotX;
}

// Get the TeltaVik search result robot Y coordinate
public double get_RobotY(int result) {
    return m_results[result - 1].RobotY;
}

// Get the TeltaVik search result robot U coordinate
public double get_RobotU(int result) {
    return m_results[result - 1].RobotU;
}

// Get the runable property
public virtual bool Runable {
    get { return m_runable; }
}

// Get the TeltaVik score property
[System.Runtime.CompilerServices.IndexerName("Score")]
public int this[int result] {
   get {
	return m_results[result - 1].Score;
    }
}

// Get the search window
public CVisWindow SearchWin {
    get { return m_searchWin; }
}

// Get or set the search window height
public int SearchWinHeight {
    get { return m_searchWin.Height; }
    set {
	if (!NotInCamera && Sequence.VSet(m_name, TeltaVikProps.VP_SWHEIGHT,
		value) != 0) return;
	m_searchWin.Height = value;
	if (!m_loading && !m_ignoreChange) Sequence.Changed = m_changed = true;
    }
}

// Get or set the search window width
public int SearchWinWidth {
    get { return m_searchWin.Width; }
    set {
	if (!NotInCamera && Sequence.VSet(m_name, TeltaVikProps.VP_SWWIDTH,
		value) != 0) return;
	m_searchWin.Width = value;
	if (!m_loading && !m_ignoreChange) Sequence.Changed = m_changed = true;
    }
}

// Get the show model window
public CVisWindow ShowModelWin {
    get { return m_showModelWin; }
}

// Get or set the sort property
public ESort Sort {
    get { return m_sort; }
    set {
	if (!NotInCamera && Sequence.VSet(m_name, TeltaVikProps.VP_SORT,
		(int)value) != 0) return;
	m_sort = value;
	if (!m_loading && !m_ignoreChange) Sequence.Changed = m_changed = true;
    }
}

// Get or set the start point object result number
public int StartPntObjResult {
    get { return m_startPntObjResult; }
    set {
	if (!NotInCamera && Sequence.VSet(m_name,
		TeltaVikProps.VP_STARTPNTOBJRESULT, value) != 0) return;
	m_startPntObjResult = value;
	if (!m_loading && !m_ignoreChange) Sequence.Changed = m_changed = true;
    }
}

// Get or set the start point object name property
public string StartPointObject {
    get {
	if (m_startStep != 0) return Sequence[m_startStep].m_name;
	else return "Screen";
    }
    set {
	if (!NotInCamera && Sequence.VSet(m_name,
		TeltaVikProps.VP_STARTPOINT, value) != 0) return;
	if (string.Compare(value, "Screen",
		StringComparison.OrdinalIgnoreCase) == 0) {
	    m_startStep = 0;
	    m_startPntObjResult = 1;
	} else {
	    CVisionObject obj = Sequence[value];
	    m_startStep = obj.m_stepNumber;
	}
	if (!m_loading && !m_ignoreChange) Sequence.Changed = m_changed = true;
    }
}

// Get or set the start point type property
public ELinePointType StartPointType {
    get {
	return m_startPointType;
    }
    set {
	if (!NotInCamera && Sequence.VSet(m_name,
		TeltaVikProps.VP_STARTPOINTTYPE, (int)value) != 0) return;
	m_startPointType = value;
	if (!m_loading && !m_ignoreChange) Sequence.Changed = m_changed = true;
    }
}

// Get or set the start point step number
public int StartStep {
    get { return m_startStep; }
    set {
	string name;
	if (value == 0) name = "Screen";
	else name = Sequence[value].m_name;
	StartPointObject = name;
    }
}

// Get or set the search step number property
public int StepNumber {
    get { return m_stepNumber; }
    set {
	m_stepNumber = value;
    }
}

// Get the teachable property
public bool Teachable {
    // Only an item that owns its model can be taught. One that borrows another step's model is
    // never teachable.
    get { return m_teachable && m_modelStep == 0; }
}

// Get or set the threshold color property
public EThresholdColor ThresholdColor {
    get { return m_thresholdColor; }
    set {
	if (!NotInCamera && Sequence.VSet(m_name, TeltaVikProps.VP_THRESHOLD_COLOR,
		(int)value) != 0) return;
	m_thresholdColor = value;
	if (!m_loading && !m_ignoreChange) Sequence.Changed = m_changed = true;
    }
}

// Get or set the threshold high property
public int ThresholdHigh {
    get {
	return m_thresholdHigh;
    }
    set {
	if (!NotInCamera && Sequence.VSet(m_name, TeltaVikProps.VP_THRESHOLD_HIGH,
		value) != 0) return;
	m_thresholdHigh = value;
	if (!m_loading && !m_ignoreChange) Sequence.Changed = m_changed = true;
    }
}

// Get or set the threshold low property
public int ThresholdLow {
    get {
	return m_thresholdLow;
    }
    set {
	if (!NotInCamera && Sequence.VSet(m_name, TeltaVikProps.VP_THRESHOLD_LOW,
		value) != 0) return;
	m_thresholdLow = value;
	if (!m_loading && !m_ignoreChange) Sequence.Changed = m_changed = true;
    }
}

// Get or set the search window X1 property
public int X1 {
    get { return m_searchWin.X1; }
    set {
	if (!NotInCamera && Sequence.VSet(m_name, TeltaVikProps.VP_X1, value) != 0) return;
	m_searchWin.X1 = value;
	if (!m_loading && !m_ignoreChange) Sequence.Changed = m_changed = true;
    }
}

// Get or set the Y1 property
public int Y1 {
    get { return m_searchWin.Y1; }
    set {
	if (!NotInCamera && Sequence.VSet(m_name, TeltaVikProps.VP_Y1, value) != 0) return;
	m_searchWin.Y1 = value;
	if (!m_loading && !m_ignoreChange) Sequence.Changed = m_changed = true;
    }
}

// Get or set the X2 property
public int X2 {
    get { return m_searchWin.X2; }
    set {
	if (!NotInCamera && Sequence.VSet(m_name, TeltaVikProps.VP_X2, value) != 0) return;
	m_searchWin.X2 = value;
	if (!m_loading && !m_ignoreChange) Sequence.Changed = m_changed = true;
    }
}

// Get or set the Y2 property
public int Y2 {
    get { return m_searchWin.Y2; }
    set {
	if (!NotInCamera && Sequence.VSet(m_name, TeltaVikProps.VP_Y2, value) != 0) return;
	m_searchWin.Y2 = value;
	if (!m_loading && !m_ignoreChange) Sequence.Changed = m_changed = true;
    }
}

// Copy an item's class data
public virtual void Copy(CVisionObject srcObj) {
    // Copies go through the public setters, so each value is also sent to the camera and marks
    // this item as changed.
    this.AbortSeqOnFail = srcObj.m_abortSeqOnFail;		// Abort sequence on fail?
    this.BackColor = srcObj.m_backColor;			// Back ground color for guage and text
    this.Caption = srcObj.m_caption;				// Caption to display

// The current result is copied into the field directly and is never sent to the camera.
m_currentResult = srcObj.m_currentResult;			// Current result number
    this.FoundColor = srcObj.m_foundColor;			// Color to use when search item is found

string frame;							// Frame to search on (or none)
    // The frame is resolved to a name through the source's sequence and then looked up by that
    // name in this item's sequence, so a frame with the same name must exist there.
    int index = srcObj.m_frameStep;
    if (index == 0) frame = "None";
    else frame = srcObj.Sequence[index].m_name;
    this.Frame = frame;
    this.Graphics = srcObj.m_graphics;				// Graphics to display

    // Copy the geometry first, then push the whole window to the camera in one call.
    this.m_searchWin.Copy(srcObj.m_searchWin);			// Search window
    this.UpdateSearchWin(this.m_searchWin);

// The frame vectors are copied raw, without being recomputed for this item's position.
m_frameVectorAngle1 = srcObj.m_frameVectorAngle1;	// Vector angle 1
m_frameVectorAngle2 = srcObj.m_frameVectorAngle2;	// Vector angle 2
m_frameVectorLength1 = srcObj.m_frameVectorLength1;	// Vector length 1
m_frameVectorLength2 = srcObj.m_frameVectorLength2;	// Vector length 2
}	// End of Copy method

// Copy an item's model
public virtual void CopyModel(CVisionObject srcObj) {
// A model is copied only when the source owns a valid model of its own and the camera is a network
// camera. Otherwise the call does nothing and m_modelChanged stays as it was.
int camera = Sequence.Camera;

// We can only copy a model if the source object is on the same TeltaVik system
if (srcObj.m_hasModel && srcObj.ModelOK && srcObj.m_modelStep == 0
	&& Vision.get_Cameras(camera).IsNetworkCamera) {
	    string srcSeqName = srcObj.Sequence.Name;
	    string srcName = srcObj.Name;
	    // The camera copies the model from the source sequence and item into this sequence and
	    // item on its side.
	    Vision.NetworkCameras[camera].CopyModel(srcSeqName, srcName,
		Sequence.Name, m_name);
	    m_modelChanged = true;
	}
}	// End of CopyModel method

// Called when an TeltaVik sequence is deleted
public virtual void Delete() {
    string modelFileName;
    EObjectTypes objType = m_objectType;

    // Only correlation, polar and geometric items keep a model file on disk. Their file is queued
    // for deletion rather than removed here.
    if (objType == EObjectTypes.V_CORR || objType == EObjectTypes.V_POLAR
    	|| objType == EObjectTypes.V_GEO) {
	// The name follows the same pattern as GetModelFileName, e.g. "<project dir>Seq1_Part.mdl".
	modelFileName = string.Format("{0}{1}_{2}.mdl", Vision.ProjectDir,
	    Sequence.Name, m_name);
	Vision.AddModelFileToDelete(modelFileName);
    }
}	// End of Delete method

// Draw the TeltaVik object on the screen
public virtual void Draw() {
    CVisWindow srchWin = null;		// Window to draw in
    CVisWindow modWin = null;		// Model window
    int srchOffset = 0;			// Shift down and right a bit for the model drawing
    bool drawLabel = true;		// Set to true to draw a label
    bool drawModel = false;		// Set to true to draw the model window
    bool drawModelOrg = false;		// Set to true to draw the model center

    bool drawRect = true;		// Set to true to draw rectangle

    // Set the color of the drawing based on the current mode, and if found or not
    SetForeColor();

    // Set up for each mode (line style, color, rect, label, etc. to print
    switch(Mode) {

	// Design mode draws the rectangle and, unless labels are forced off, the label.
	case EMode.Design: {		// Drawing in DESIGN mode
		drawLabel = !Vision.ForceLabelsOff;
		break;
	    }
	case EMode.Run: {		// Drawing is in RUN mode

		// Draw only if normal graphics is set
		EGraphics g = m_graphics;
		// In Run mode, "Position" or "None" graphics hide the rectangle and label unless graphics
		// are forced on. Forcing labels off always wins for the label.
		drawRect = (g == EGraphics.All || Vision.ForceGraphicsOn);
		drawLabel = (g == EGraphics.All || Vision.ForceGraphicsOn) && !Vision.ForceLabelsOff;
		break;
	    }
	case EMode.Move: {		// Drawing in move rect mode
		       drawLabel = true;
		       break;
		   }
	// NoPaint returns before anything is drawn, so the dash style needs no restoring.
	case EMode.NoPaint: return;	// Drawing in NO PAINT mode (first mouse down while moving mouse)

	case EMode.ActiveDesign: {	// Drawing in ACTIVE DESIGN mode
		       // The model window and origin are drawn only when this item owns its model.
		       drawModel = m_modelStep == 0;
		       drawModelOrg = m_modelStep == 0;
		       drawLabel = true;
		       break;
		   }
	case EMode.Step:		// Drawing in STEP mode
	case EMode.Aborted: {	// Drawing in ABORTED mode
		       // The dotted style set here must be reset to solid at the end of Draw, or later
		       // drawing stays dotted.
		       Vision.GDI.DashStyle = DashStyle.Dot;
		       drawLabel = !Vision.ForceLabelsOff;
		       break;
		   }
	case EMode.ShowModel: {		// Drawing in SHOW MODEL mode
		       drawRect = false;
		       drawLabel = false;
		       drawModel = true;
		       drawModelOrg = true;
		       break;
		    }
    }	// End of switch block

    // Draw the rectangle if needed
    if (drawRect) {
	srchWin = m_searchWin;
	Vision.GDI.DrawRectangle(srchWin.X1, srchWin.Y1, srchWin.X2, srchWin.Y2);
    }

    // Draw the label
    if (drawLabel) {
	Rectangle rect = GetLabelRect();
	Vision.GDI.DrawText(rect.Left, rect.Top, GetLabel(), m_backColor);
    }

    // Draw the modelwindow rect and model origin
    CVisWindow srcWin;
    modWin = m_modelWin;
    // Items without a model window skip the model drawing even when the mode asks for it.
    if (modWin != null && drawModel) {
	CVision vsn = Vision;

	// If SHOW MODEL what to draw with an offset
	if (vsn.Mouse.ShowModel) {
	    // In show-model mode, the window taken from m_showModelWin is drawn 1 pixel larger on each
	    // side.
	    srchOffset = 1;
	    srcWin = m_showModelWin;
	} else {
	    srchOffset = 0;
	    srcWin = modWin;
	}

	// Compute the size of the model origin cross
	CVisionSequence seq = this.Sequence;
	double scale;
	// The 0.5 rounds the scale away from zero. The cast below applies before the multiply, e.g. a
	// scale of 1.2 gives 1.7, then 1, then a cross size of 10.
	if (seq.DrawIndicatorScale > 0.0) scale = seq.DrawIndicatorScale + 0.5;
	else scale = seq.DrawIndicatorScale - 0.5;

	vsn.GDI.DrawRectangle(srcWin.X1 - srchOffset, srcWin.Y1 - srchOffset,
		srcWin.X2 + srchOffset, srcWin.Y2 + srchOffset);
	// The model origin is stored relative to the model window's top-left corner.
	if (drawModelOrg) vsn.GDI.DrawCross(srcWin.X1 + m_modelOrgX,
				srcWin.Y1 + m_modelOrgY, (int)scale * 10);
    }

// Restore line style
switch (Mode) {
    // Undo the dotted style set for Step and Aborted modes.
    case EMode.Step:
    case EMode.Aborted: {
	Vision.GDI.DashStyle = DashStyle.Solid;
	break;
    }
}	// End of switch block
}	// End of Draw method

// Get properties for the property grid control
public virtual void GetGUIProps(CGUIProperties props, EPropertyMode mode) {

}	// End of GetGUIProps method

// Get the GUI results
public virtual void GetGUIResults(CGUIResults results) {

}	// End of GetGUIResults method

// Initialize the class
public virtual void Initialize() {

}	// End of Initialize method

// Get the label's bounding rectangle
public virtual Rectangle GetLabelRect() {
    Rectangle rect = new Rectangle();
    CVisWindow window = m_searchWin;
    CGDI gdi = Vision.GDI;
    // The label is placed in screen coordinates, so the window corner is scaled first.
    int xs = gdi.ToXScale(window.X1);
    int ys = gdi.ToYScale(window.Y1);

    rect.Width = Vision.GDI.TextWidth(GetLabel());
    rect.Height = Vision.GDI.TextHeight;
    rect.X = xs + 2;
    // The label normally sits just above the search window. Near the top edge, where there is no
    // room, it goes just inside the window instead.
    if (ys < Vision.GDI.TextHeight + 2) rect.Y = ys + 2;
    else rect.Y = ys - Vision.GDI.TextHeight - 4;
    return rect;
}

// Get the model file name for this item
public string GetModelFileName() {
// Model files live in the project folder, named "<sequence>_<item>.mdl".
return string.Format("{0}{1}_{2}.mdl", Vision.ProjectDir,
    Sequence.Name, m_name);
}

// Get the name of the item as a string
public string GetObjectTypeName() {
switch(m_objectType) {
    case EObjectTypes.V_CORR: return "Correlation";
    case EObjectTypes.V_BLOB: return "Blob";
    case EObjectTypes.V_EDGE: return "Edge";
    case EObjectTypes.V_POLAR: return "Polar";
    case EObjectTypes.V_LINE: return "Line";
    case EObjectTypes.V_POINT: return "Point";
    case EObjectTypes.V_FRAME: return "Frame";
    case EObjectTypes.V_IMAGEOP: return "ImageOp";
    case EObjectTypes.V_GEO: return "Geometric";
    default: return "Unknown";
}
}	// End of GetObjectTypeName method

// Hit test for the label. Return true for a hit, false for a miss
public virtual bool LabelHitTest(int x, int y) {
    // The hit test includes the edges: a point on Right or Bottom counts as a hit.
    Rectangle rect = new Rectangle();
    rect = GetLabelRect();
    if (x < rect.Left) return false;
    else if (y < rect.Top) return false;
    else if (x > rect.Right) return false;
    else if (y > rect.Bottom) return false;
    else return true;
}	// End of LabelHitTest method

// Load the properties of the item's into the class
public virtual bool Load(CWBCommon wb) {
string sect;
// Settings are keyed by sequence number and step number, so the step number must be set before
// Load is called.
int step = m_stepNumber;

// Set the section name to read from
sect = string.Format("Sequence{0}/Step{1}/", Sequence.SequenceNumber, step);

// Read the value of each property from the section
	m_abortSeqOnFail =
		wb.EnvGetValue(sect + "AbortSeqOnFail", false);
	// Fields are assigned directly, not through the setters. Nothing is sent to the camera, and no
	// change flags are raised while loading.
	m_angleStart = wb.EnvGetValue(sect + "AngleStart", 0.0);
	m_backColor = (EBackColor)wb.EnvGetValue(sect+"BackColor", 0);
	wb.EnvGetValue(sect+"Caption", "", ref m_caption);
	// Links to other steps are stored as step numbers, with 0 meaning Screen, None or Self.
	m_centerStep = wb.EnvGetValue(sect+"CenterPointObject", 0);
	m_centerOffsetX = wb.EnvGetValue(sect+"CenterPntOffsetX", 0);
	m_centerOffsetY = wb.EnvGetValue(sect+"CenterPntOffsetY", 0);
	m_centerPntObjResult = wb.EnvGetValue(sect+"CenterPntObjResult", 1);
	m_currentResult = wb.EnvGetValue(sect+"CurrentResult", 1);
	m_endStep = wb.EnvGetValue(sect+"EndPointObject", 0);
	m_endPntObjResult = wb.EnvGetValue(sect+"EndPntObjResult", 1);
	m_endPointType = (ELinePointType)wb.EnvGetValue(sect+"EndPointType", 0);
	m_foundColor = (EFoundColor)wb.EnvGetValue(sect+"FoundColor", 
		(int)EFoundColor.LightGreen);
	m_frameStep = wb.EnvGetValue(sect+"Frame", 0);
	m_frameVectorAngle1 = wb.EnvGetValue(sect+"FrameVectorAngle1",
		0.0);
	m_frameVectorAngle2 = wb.EnvGetValue(sect+"FrameVectorAngle2",
		0.0);
	m_frameVectorLength1 = wb.EnvGetValue(sect+"FrameVectorLength1",
		0.0);
	m_frameVectorLength2 = wb.EnvGetValue(sect+"FrameVectorLength2",
		0.0);
	m_graphics = (EGraphics)wb.EnvGetValue(sect+"Graphics",
		(int)EGraphics.All);
	wb.EnvGetValue(sect+"Name", "", ref m_name);
	m_numberToFind = wb.EnvGetValue(sect+"NumberToFind", 1);
	m_rejectOnEdge = wb.EnvGetValue(sect+"RejectOnEdge", false);
	m_sort = (ESort)wb.EnvGetValue(sect+"Sort", (int)ESort.None);
	m_startStep = wb.EnvGetValue(sect+"StartPointObject", 0);
	m_startPntObjResult = wb.EnvGetValue(sect+"StartPntObjResult", 1);
	m_startPointType = (ELinePointType)wb.EnvGetValue(sect+"StartPointType",
		(int)ELinePointType.Point);
	m_searchWin.Left = wb.EnvGetValue(sect+"SearchWinLeft", 1);
	m_searchWin.Top = wb.EnvGetValue(sect+"SearchWinTop", 1);
	m_searchWin.Width = wb.EnvGetValue(sect+"SearchWinWidth", 100);
	m_searchWin.Height = wb.EnvGetValue(sect+"SearchWinHeight", 100);
	// Model settings are read only for item types that create a model window.
	if (m_modelWin != null) {
	    m_modelOrgAutoCenter = wb.EnvGetValue(sect+"ModelOrgAutoCenter", true);
	    m_modelOrgX = wb.EnvGetValue(sect+"ModelOrgX", 1);
	    m_modelOrgY = wb.EnvGetValue(sect+"ModelOrgY", 1);
	    m_modelWin.Left = wb.EnvGetValue(sect+"ModelWinLeft", 25);
	    m_modelWin.Top = wb.EnvGetValue(sect+"ModelWinTop", 25);
	    m_modelWin.Width = wb.EnvGetValue(sect+"ModelWinWidth", 50);
	    m_modelWin.Height = wb.EnvGetValue(sect+"ModelWinHeight", 50);
	}
	m_modelStep = wb.EnvGetValue(sect+"ModelObject", 0);
	// The loaded state counts as unmodified.
	m_changed = false;
	return true;
}

// Make a line perpendicular to another line
public void MakePerpendicular(CVisWindow line1, CVisWindow line2,
		ELineEndType srcType, ELinePointType pointType) {
	double angle;			// Angle of line2
	double[,] A = new double[2, 2];	// Equation of line is Ax = b
	double srcX=0.0, srcY=0.0;	// X and Y of line1
	double[] B = {0.0, 0.0};	// Equation of line is Ax = b
	double X2=0.0;			// X of line2
	double[] X = {0.0, 0.0};	// Equation of line is Ax = b
	double rounded;			// Value to round to the nearest pixel

	double length;			// Length of line1

	// Calculate angle of line2
	X2 = line2.X1;
	// Y is flipped so that the angles use upward Y, as in maths. With a video height of 480, a
	// pixel y of 80 becomes 400.
	double line2Y1 = Vision.VideoHeight - line2.Y1;
	double line2Y2 = Vision.VideoHeight - line2.Y2;
	angle = Math.Atan2(line2Y2 - line2Y1, line2.X2 - X2);

	// Make line1 perpendicular to line 2
	if (pointType != ELinePointType.PerpToLine) {
		double line1Y1 = Vision.VideoHeight - line1.Y1;
		double line1Y2 = Vision.VideoHeight - line1.Y2;
		length = Math.Pow(Math.Pow(line1.X2 - line1.X1, 2) +
			Math.Pow(line1Y2 - line1Y1, 2), 0.5);
		angle = Math.Atan2(line2Y2 - line2Y1, line2.X2 - X2);

		// Set end point for type of end
		if (srcType == ELineEndType.End) {
			switch(pointType) {
			case ELinePointType.PerpToStart: {
						line1.X2 = line2.X1;
						line1.Y2 = line2.Y1;
						break;
					 }
			case ELinePointType.PerpToMid: {
						// Integer midpoint. For X1=10 and X2=15, the midpoint is 12.
						line1.X2 = (line2.X2 - line2.X1)/2 + line2.X1;
						line1.Y2 = (line2.Y2 - line2.Y1)/2 + line2.Y1;
						break;
					 }
		       case ELinePointType.PerpToEnd: {
						line1.X2 = line2.X2;
						line1.Y2 = line2.Y2;
						break;
					 }
			}
			// The quarter turn is added or subtracted depending on the current direction, so the
			// rebuilt line stays on the same side of line2.
			if (line1.X2 > line1.X1 && line1.Y2 < line1.Y1
				&& line2.X2 > line2.X1) angle += Math.PI/2;
			else angle -= Math.PI/2;
			
			rounded = line1.X2 - Math.Cos(angle) * length;
			// Rounding is half away from zero. 2.4 gives 2 and 2.6 gives 3; -2.6 gives -3.
			line1.X1 = (int)(rounded > 0.0 ? rounded + 0.5 : rounded - 0.5);
			// Adding the sine to the image Y matches the flipped axis, where up in maths is down
			// in pixels.
			rounded = Math.Sin(angle) * length + line1.Y2;
			line1.Y1 = (int)(rounded > 0.0 ? rounded + 0.5 : rounded - 0.5);
		} else {
			switch(pointType) {
			case ELinePointType.PerpToStart: {
						line1.X1 = line2.X1;
						line1.Y1 = line2.Y1;
						break;
					 }
			case ELinePointType.PerpToMid: {
						line1.X1 = (line2.X2 - line2.X1)/2 + line2.X1;
						line1.Y1 = (line2.Y2 - line2.Y1)/2 + line2.Y1;
						break;
					 }
		       case ELinePointType.PerpToEnd: {
						line1.X1 = line2.X2;
						line1.Y1 = line2.Y2;
						break;
					 }
			}
			if (line1.X2 < line1.X1 && line1.Y2 > line1.Y1
				&& line2.X2 > line2.X1) angle += Math.PI/2;
			else angle -= Math.PI/2;
			
			rounded = line1.X1 - Math.Cos(angle) * length;
			line1.X2 = (int)(rounded > 0.0 ? rounded + 0.5 : rounded - 0.5);
			rounded = Math.Sin(angle) * length + line1.Y1;
			line1.Y2 = (int)(rounded > 0.0 ? rounded + 0.5 : rounded - 0.5);
		}
	} else {
		
		// Set up A and B matrices
		if (srcType == ELineEndType.End) {
			srcX = line1.X1;
			srcY = Vision.VideoHeight - line1.Y1;
		} else {
			srcX = line1.X2;
			srcY = Vision.VideoHeight - line1.Y2;
		}
		double dx21 = line2.X2 - X2;
		double neg = dx21 * -1;
		double dy22 = line2Y2 - line2Y1;
		double dy12 = dy22;
		double dy = dy22;
		double dx = dx21;
		A[0, 0] = neg;
		A[0, 1] = dy12 * -1;
		A[1, 0] = dy;
		A[1, 1] = dx * -1;
		// The first row is the perpendicular through the fixed point. The second row is line2
		// itself. Their solution is the intersection point.
		B[0] = (dy12 * srcY - neg * srcX) * -1;
		B[1] = (dx * line2Y1 - dy * X2) * -1;

		// Find x and y of intersection of the two lines
		CMath.SolveLinearEquations(2, A, B, X);

		// Move the end of line1 to move line1 perpendicular to line 2
		if (srcType == ELineEndType.End) {
			line1.X2 = (int)(X[0] > 0.0 ? X[0] + 0.5 : X[0] - 0.5);
			// The solution is in flipped Y, so it is converted back to pixel Y after rounding.
			line1.Y2 = Vision.VideoHeight - (int)(X[1] > 0.0 ? X[1] + 0.5 : X[1] - 0.5);
		} else {
			line1.X1 = (int)(X[0] > 0.0 ? X[0] + 0.5 : X[0] - 0.5);
			line1.Y1 = Vision.VideoHeight - (int)(X[1] > 0.0 ? X[1] + 0.5 : X[1] - 0.5);
		}
	}
}	// End of CVisionObject.MakePerpendicular method

// Read specialized results. Return 0 if all goes well. Return an
// error code if something bad happens
public virtual int ReadResultData(ref int index, string[] dataLines) {
    return 0;
}	// End of ReadResultData method

// Run the object for all results
public virtual int Run(bool updateRobotCoords, bool showProcessing) {
	CVisionObject obj = null;
	int err = 0;	// error from running an item

	// Get the dependent object to run
	switch(m_objectType) {

		case EObjectTypes.V_CORR:
		case EObjectTypes.V_BLOB:
		case EObjectTypes.V_POLAR:
		case EObjectTypes.V_GEO: {
			// A center-point step takes precedence. The frame step runs only when no center step
			// is set.
			int centerStep = m_centerStep;
			if (centerStep > 0) {
				obj = Sequence[centerStep];
				err = obj.Run(updateRobotCoords, false);
			} else {
				int frameStep = m_frameStep;
				if (frameStep > 0) {
				    obj = Sequence[frameStep];
				    err = obj.Run(updateRobotCoords, false);
				}
			}
			break;
						 }
		case EObjectTypes.V_EDGE:
		case EObjectTypes.V_LINE: {
			int frameStep = m_frameStep;
			if (frameStep > 0) {
				obj = Sequence[frameStep];
				err = obj.Run(updateRobotCoords, false);
			}
			int startStep = m_startStep;
			if (err == 0 && startStep > 0) {
				obj = Sequence[startStep];
				err = obj.Run(updateRobotCoords, false);
			}
			// The end-point step runs only if the step before it succeeded.
			if (err == 0) {
				int endStep = m_endStep;
				if (endStep > 0) {
				    obj = Sequence[endStep];
				    err = obj.Run(updateRobotCoords, false);
				}
			}
			break;
					}
		case EObjectTypes.V_POINT: {
			CVPoint point = (CVPoint)this;
			if (point.LineStep1 > 0) {
				obj = Sequence[point.LineStep1];
				err = obj.Run(updateRobotCoords, false);
				// Stops at the first failing line, so the message below names that step.
				if (err != 0) break;
			}
			if (point.LineStep2 > 0) {
				obj = Sequence[point.LineStep2];
				err = obj.Run(updateRobotCoords, false);
			}
			break;
					   }
		case EObjectTypes.V_FRAME: {
			CVFrame frame = (CVFrame)this;
			if (frame.OriginStep > 0) {
				obj = Sequence[frame.OriginStep];
				err = obj.Run(updateRobotCoords, false);
				if (err != 0) break;
			}
			if (frame.YAxisStep > 0) {
				obj = Sequence[frame.YAxisStep];
				err = obj.Run(updateRobotCoords, false);
			}
			break;
					   }
	}

	// Display a message if an object that this one is dependent on was not found
	if (err != 0) {
	    // A nonzero err always comes with obj set to the step that failed.
	    string objName = obj.m_name;
	    Utils.MsgBox(string.Format(CCaptions.GetCaption(1232), objName));
	} else {
		// Run the object
	    CVisionSequence seq = Sequence;
		// This item runs on the camera only after all its dependencies have succeeded.
		err = Vision.RunObject(seq.Camera, seq.Name, m_name, updateRobotCoords,
			showProcessing);
		}
	return err;
}	// End of Run method

// Save the properties of the item's into the class
public virtual bool Save(CWBCommon wb) {
int nprop;
CGUIProperties props;
string sect;
int step = m_stepNumber;

// Set the section name to save to
sect = string.Format("Sequence{0}/Step{1}/", Sequence.SequenceNumber, step);
props = new CGUIProperties();

// Set the write to the sequence file
wb.EnvSetValue(sect+"ObjectType", (int)m_objectType);
wb.EnvSetValue(sect+"ObjectTypeName",
		GetObjectTypeName());

// Write the GUI predefined properties
GetGUIProps(props, EPropertyMode.All);
// Non-persistent properties, and properties still at their default value, are not written. Load
// must use the same defaults, or an omitted value will read back differently.
for(nprop = 0; nprop < props.Count; nprop++) {
	if (!props[nprop].Persistent
		|| props[nprop].PropValue.Equals(props[nprop].DefaultValue))
			continue;
	// Values are matched by their exact runtime type. Enums are written as their integer value. A
	// type not in this list is silently left out.
	if (props[nprop].PropValue.GetType() == typeof(string)) wb.EnvSetValue(sect+props[nprop].PropName,
		(string)(props[nprop].PropValue));
	else if (props[nprop].PropValue.GetType() == typeof(bool)) wb.EnvSetValue(sect+props[nprop].PropName,
		(bool)(props[nprop].PropValue));
	else if (props[nprop].PropValue.GetType() == typeof(int)) wb.EnvSetValue(sect+props[nprop].PropName,
		(int)(props[nprop].PropValue));
	else if (props[nprop].PropValue.GetType() == typeof(double)) wb.EnvSetValue(sect+props[nprop].PropName,
		(double)(props[nprop].PropValue));
	else if (props[nprop].PropValue.GetType() == typeof(EBackColor)) wb.EnvSetValue(sect+props[nprop].PropName,
		(int)(EBackColor)(props[nprop].PropValue));
	else if (props[nprop].PropValue.GetType() == typeof(CEdge.EEdgeType)) wb.EnvSetValue(sect+props[nprop].PropName,
		(int)(CEdge.EEdgeType)(props[nprop].PropValue));
	else if (props[nprop].PropValue.GetType() == typeof(CGeometric.EDetailLevel)) wb.EnvSetValue(sect+props[nprop].PropName,
		(int)(CGeometric.EDetailLevel)(props[nprop].PropValue));
	else if (props[nprop].PropValue.GetType() == typeof(EFoundColor)) wb.EnvSetValue(sect+props[nprop].PropName,
		(int)(EFoundColor)(props[nprop].PropValue));
	else if (props[nprop].PropValue.GetType() == typeof(EGraphics)) wb.EnvSetValue(sect+props[nprop].PropName,
		(int)(EGraphics)(props[nprop].PropValue));
	else if (props[nprop].PropValue.GetType() == typeof(CVPoint.EPointType)) wb.EnvSetValue(sect+props[nprop].PropName,
		(int)(CVPoint.EPointType)(props[nprop].PropValue));
	else if (props[nprop].PropValue.GetType() == typeof(EPolarityBlob)) wb.EnvSetValue(sect+props[nprop].PropName,
		(int)(EPolarityBlob)(props[nprop].PropValue));
	else if (props[nprop].PropValue.GetType() == typeof(EPolarityEdge)) wb.EnvSetValue(sect+props[nprop].PropName,
		(int)(EPolarityEdge)(props[nprop].PropValue));
	else if (props[nprop].PropValue.GetType() == typeof(CBlob.ESizeToFind)) wb.EnvSetValue(sect+props[nprop].PropName,
		(int)(CBlob.ESizeToFind)(props[nprop].PropValue));
	else if (props[nprop].PropValue.GetType() == typeof(ESort)) wb.EnvSetValue(sect+props[nprop].PropName,
		(int)(ESort)(props[nprop].PropValue));
	else if (props[nprop].PropValue.GetType() == typeof(EThresholdColor)) wb.EnvSetValue(sect+props[nprop].PropName,
		(int)(EThresholdColor)(props[nprop].PropValue));
	else if (props[nprop].PropValue.GetType() == typeof(CImageOp.EOperation)) wb.EnvSetValue(sect+props[nprop].PropName,
		(int)(CImageOp.EOperation)(props[nprop].PropValue));
	else if (props[nprop].PropValue.GetType() == typeof(ELinePointType)) wb.EnvSetValue(sect+props[nprop].PropName,
		(int)(ELinePointType)(props[nprop].PropValue));
}

// This item has been saved in its native format
m_changed = false;

return true;
}

// Set the frame vector after this item has been changed
public virtual void SetFrameVector() {
	double vv, v;	// Intermediate values
CVFrame frame;
int frameStep = m_frameStep;

// Set vector values to 0 if no frame is used
if (frameStep == 0) {
    m_frameVectorLength1 = 0.0;
    m_frameVectorAngle1 = 0.0;
} else {
	CVisWindow rect;	// This rectangle
	double cy, cx;		// Center of this rectangle

	// Get a reference to this frame
	frame = (CVFrame)Sequence[frameStep];

	// Get the center of this rectangle
	rect = this.m_searchWin;
	cx = rect.CenterX;
	cy = rect.CenterY;

	// Compute the vector to the center of the item from the frame origin
	vv = Math.Pow(Math.Pow(cy - frame.OriginY, 2)
			+ Math.Pow(cx - frame.OriginX, 2), 0.5);
	// The angle is stored relative to the frame's own angle. For a centre 3 right and 4 down from
	// the origin, the length is 5 and the angle is atan2(4,3) minus the frame angle.
	v = Math.Atan2(cy - frame.OriginY, cx - frame.OriginX);
	m_frameVectorLength1 = vv;
	m_frameVectorAngle1 = v - frame.VectorAngle;
}
} // End of SetFrameVector method

// Teach an offload of a models
public virtual int Teach() {
    return 0;
}

// Update class variables after an TeltaVik typein command or a RUN, TIP, MOVE, NEXT, or BACK
public virtual void UpdatePosition() {

}	// End of UpdatePosition method

// Update the GUI results
public virtual void UpdateGUIResults(CGUIResults results) {
    string noCalorIncomplete = null;	// Camera units text when there is no complete cal
    string noRobotCal = null;		// Robot units text when there is no robot cal
    bool noCal = false;		// no cal in use
    bool incomplete = false;	// cal is incomplete
    bool calComplete = false;	// cal is complete with a robot orientation
    // Old values are cleared first, so fields that are skipped when nothing is found show up
    // empty.
    results.Clear();

    // Reads the current result, which must be between 1 and NumOfResults.
    bool found = m_results[m_currentResult - 1].Found;

// Check if a calibration exists for this camera
CCalib calibResults;

    int calIndex = Sequence.CalIndex;

// A calibration index below 1 means this camera has no calibration.
if (calIndex < 1) noCal = true;
else {
	calibResults = Vision.get_Calibs(calIndex);
	if (!calibResults.CalComplete) incomplete = true;
	else { CCalib.ECameraOrientation or = calibResults.CameraOrientation;
	    // Robot units are shown only for these orientations. Any other orientation still allows
	    // camera units.
	    if (or == CCalib.ECameraOrientation.FixedDownward
		|| or == CCalib.ECameraOrientation.FixedUpward
		|| or == CCalib.ECameraOrientation.MobileJ2
		|| or == CCalib.ECameraOrientation.MobileJ4
		|| or == CCalib.ECameraOrientation.MobileJ5
		|| or == CCalib.ECameraOrientation.MobileJ6)
	    {
		calComplete = true;
	    }
	}
}

    // Update the "found" state
    if (found && results.Contains(TeltaVikProps.VP_FOUNDONEDGE))
	results["FoundOnEdge"].ValueText = CVision.GetBooleanName(m_results[m_currentResult - 1].FoundOnEdge);
    if (results.Contains(TeltaVikProps.VP_FOUND))
	results["Found"].ValueText = CVision.GetBooleanName(m_results[m_currentResult - 1].Found);
    if (results.Contains(TeltaVikProps.VP_NUMFOUND))
	results["NumberFound"].ValueText = m_numberFound.ToString();

    // When nothing is found, only the found state and count are shown.
    if (!found) return;

    // Get the units for calib or not for the source video
    if (noCal) noCalorIncomplete = "(no cal)";
    else if (incomplete) noCalorIncomplete = "(cal incomplete)";
    if (incomplete) noRobotCal = "(cal incomplete)";
    else if (!calComplete) noRobotCal = "(no cal)";

    // CameraY is filled under the CameraX check, so both must be present together.
    if (results.Contains(TeltaVikProps.VP_CAMERAX)) {
	// Camera units need a complete calibration of any orientation. Robot units below also need one
	// of the listed orientations.
	if (!noCal && !incomplete) {
	    double cameraX = get_CameraX(m_currentResult);
	    results["CameraX"].ValueText = cameraX.ToString("0.0##") + " mm";
	    double cameraY = get_CameraY(m_currentResult);
	    results["CameraY"].ValueText = cameraY.ToString("0.0##") + " mm";
	} else {
	    results["CameraX"].ValueText = noCalorIncomplete;
	    results["CameraY"].ValueText = noCalorIncomplete;
	}
    }
    if (results.Contains(TeltaVikProps.VP_ROBOTX)) {
	if (calComplete && !incomplete) {
	    double robotX = get_RobotX(m_currentResult);
	    results["RobotX"].ValueText = robotX.ToString("0.0##") + " mm";
	    double robotY = get_RobotY(m_currentResult);
	    results["RobotY"].ValueText = robotY.ToString("0.0##") + " mm";
	} else {
	    results["RobotX"].ValueText = noRobotCal;
	    results["RobotY"].ValueText = noRobotCal;
	}
    }
    if (results.Contains(TeltaVikProps.VP_ROBOTU)) {
	if (calComplete && !incomplete) {
	    double robotU = get_RobotU(m_currentResult);
	    results["RobotU"].ValueText = robotU.ToString("0.0##") + " deg";
	} else results["RobotU"].ValueText = noRobotCal;
    }
    if (results.Contains(TeltaVikProps.VP_ANGLE)) {
	double angle = m_results[m_currentResult - 1].Angle;
	results["Angle"].ValueText = angle.ToString("0.0##") + " deg";
    }
    if (results.Contains(TeltaVikProps.VP_PIXELX)) {
	double pixelX = m_results[m_currentResult - 1].PixelX;
	results["PixelX"].ValueText = pixelX.ToString("0.0##") + " pixels";
	double pixelY = m_results[m_currentResult - 1].PixelY;
	results["PixelY"].ValueText = pixelY.ToString("0.0##") + " pixels";
    }
    if (results.Contains(TeltaVikProps.VP_SCORE)) {
	int score = m_results[m_currentResult - 1].Score;
	results["Score"].ValueText = score.ToString();
    }
    if (results.Contains(TeltaVikProps.VP_TIME)) {
	uint time = m_time;
	results["Time"].ValueText = time.ToString() + " ms";
    }

	// Update result values based on type of item
	switch (m_objectType)
	{
		// The object type and runtime class must match. Each cast throws if they do not.
		case EObjectTypes.V_BLOB: {	// Return result values for a blob object
				CBlob blob = (CBlob)this;
				double area = blob.get_Area(m_currentResult);
				results["Area"].ValueText = area.ToString("0.0##") + " pixels";
				double compactness = blob.get_Compactness(m_currentResult);
				results["Compactness"].ValueText = compactness.ToString("0.0##");
				int holes = blob.get_Holes(m_currentResult);
				results["Holes"].ValueText = holes.ToString();
				double maxX = blob.get_MaxX(m_currentResult);
				results["MaxX"].ValueText = maxX.ToString("0.0##") + " pixels";
				double maxY = blob.get_MaxY(m_currentResult);
				results["MaxY"].ValueText = maxY.ToString("0.0##") + " pixels";
				double minX = blob.get_MinX(m_currentResult);
				results["MinX"].ValueText = minX.ToString("0.0##") + " pixels";
				double minY = blob.get_MinY(m_currentResult);
				results["MinY"].ValueText = minY.ToString("0.0##") + " pixels";
				double perimeter = blob.get_Perimeter(m_currentResult);
				results["Perimeter"].ValueText = perimeter.ToString("0.0##");
				double roughness = blob[m_currentResult];
				results["Roughness"].ValueText = roughness.ToString("0.0##");
				double totalArea = blob.TotalArea;
				results["TotalArea"].ValueText = totalArea.ToString("0.0##") + " pixels";
				break;
			}	// End of CVisionObject.EObjectTypes.V_BLOB

		case EObjectTypes.V_EDGE: {	// Return result values for an edge object
				CEdge edge = (CEdge)this;
				int contr = edge.get_Contrast(m_currentResult);
				results["Contrast"].ValueText = contr.ToString();
				int iStrength = edge[m_currentResult];
				results["Strength"].ValueText = iStrength.ToString();
				break;
					  }

		case EObjectTypes.V_LINE: {	// Return result values for a line object
			    CVLine line = (CVLine)this;
				if (!noCal && !incomplete) {
					double cameraX1 = line.CameraX1;
					results["CameraX1"].ValueText = cameraX1.ToString("0.0##") 
						+ " mm";
					double cameraY1 = line.CameraY1;
					results["CameraY1"].ValueText = cameraY1.ToString("0.0##") 
							+ " mm";
					double cameraX2 = line.CameraX2;
					results["CameraX2"].ValueText = cameraX2.ToString("0.0##") 
							+ " mm";
					double cameraY2 = line.CameraY2;
					results["CameraY2"].ValueText = cameraY2.ToString("0.0##") 
							+ " mm";
					double length = line.Length;
					results["Length"].ValueText = length.ToString("0.0##") 
							+ " mm";
				} else {
					results["CameraX1"].ValueText = noCalorIncomplete;
					results["CameraY1"].ValueText = noCalorIncomplete;
					results["CameraX2"].ValueText = noCalorIncomplete;
					results["CameraY2"].ValueText = noCalorIncomplete;
					results["Length"].ValueText = noCalorIncomplete;
				}
				double pixelLength = line.PixelLength;
				results["PixelLength"].ValueText = pixelLength.ToString("0.0##") 
						+ " pixels";
				double pixelX1 = line.PixelX1;
				results["PixelX1"].ValueText = pixelX1.ToString("0.0##") 
						+ " pixels";
				double pixelY1 = line.PixelY1;
				results["PixelY1"].ValueText = pixelY1.ToString("0.0##") 
						+ " pixels";
				double pixelX2 = line.PixelX2;
				results["PixelX2"].ValueText = pixelX2.ToString("0.0##") 
						+ " pixels";
				double pixelY2 = line.PixelY2;
				results["PixelY2"].ValueText = pixelY2.ToString("0.0##") 
						+ " pixels";
				if (calComplete && !incomplete) {
					double robotX1 = line.RobotX1;
					results["RobotX1"].ValueText = robotX1.ToString("0.0##") 
							+ " mm";
					double robotY1 = line.RobotY1;
					results["RobotY1"].ValueText = robotY1.ToString("0.0##") 
							+ " mm";
					double robotX2 = line.RobotX2;
					results["RobotX2"].ValueText = robotX2.ToString("0.0##") 
							+ " mm";
					double robotY2 = line.RobotY2;
					results["RobotY2"].ValueText = robotY2.ToString("0.0##") 
							+ " mm";
				} else {
					results["RobotX1"].ValueText = noRobotCal;
					results["RobotY1"].ValueText = noRobotCal;
					results["RobotX2"].ValueText = noRobotCal;
					results["RobotY2"].ValueText = noRobotCal;
				}
				break;
					 }

		case EObjectTypes.V_POINT: {	// Return result values for a point object
				if (results.Contains(TeltaVikProps.VP_COLORVALUE)) {
					int col = ((CVPoint)this).ColorValue;
					// Values below 256 are gray levels. Larger values are packed RGB, e.g.
					// 0x123456 shows as "18, 52, 86".
					if (col < 256) {
						int intCol = col;
						results["ColorValue"].ValueText = intCol.ToString();
					}
				    else results["ColorValue"].ValueText = string.Format("{0}, {1}, {2}",
					    (col >> 16), (col >> 8) & 255, (col & 255));
				}
				break;
					   }	// End of CVisionObject.EObjectTypes.V_POINT

		case EObjectTypes.V_GEO: {	// Return result values for a geometric object
				double xScale = ((CGeometric)this)[this.m_currentResult];
				results["Scale"].ValueText = xScale.ToString("0.0##");
				break;
					 }   // End of CVisionObject.EObjectTypes.V_GEO

	}	// End of switch m_objectType block
}	// End of UpdateGUIResults method

// Update the model origin so that it is centered (if auto-center is on)
public void UpdateModelOrg() {
   CVisWindow modelWin;		// Model window

   // If the center origin flag is set
   if (m_modelOrgAutoCenter) {
	// Only runs when auto-center is on. Otherwise the stored origin is left untouched.
	int cx, cy;		// Center x, y of an object
	int modelOrgX = m_modelOrgX;	// New model origin x, y
	int modelOrgY = m_modelOrgY;

	// Get the object's model window center
	modelWin = m_modelWin;
	// Integer halves. A width of 51 gives 25.
	cx = modelWin.Width/2;
	cy = modelWin.Height/2;

	if (cx > modelWin.Width) cx = modelWin.Width - 5;
	if (cy > modelWin.Height) cy = modelWin.Height - 5;

	// Update the model origin if it has changed
	if (modelOrgX != cx || modelOrgY != cy) {
	    // These go through the setters, so the new origin is also sent to the camera.
	    ModelOrgX = cx;
	    ModelOrgY = cy;
	    if (!m_loading && !m_ignoreChange) Sequence.Changed = m_changed = true;
	}
   }
}	// End of UpdateModelOrg method

// Copy the model window and send to TeltaVik if this object has a model
public void UpdateModelWin(CVisWindow win) {

	// Return if there is no initialized model window
	if (m_modelWin == null) return;

    // The window is sent as "Left,Top,Width,Height", e.g. "1,1,100,100".
    string val = string.Format("{0},{1},{2},{3}", win.Left, win.Top, win.Width, win.Height);
	if (!NotInCamera) Sequence.VSet(m_name, TeltaVikProps.VP_MWIN, val);

	// Update this object's window
	CVisWindow modelWin = m_modelWin;
	// Copies only when a different window object is passed in. Passing m_modelWin itself just
	// re-sends it to the camera.
	if (win != modelWin) modelWin.Copy(win);
}
/// <summary>
/// Re-sends the current model window, if there is one.
/// </summary>
public void UpdateModelWin() {
if (m_modelWin != null) {
	UpdateModelWin(m_modelWin);
}
}

// Copy the search window and send to TeltaVik
public void UpdateSearchWin(CVisWindow win) {

	// Send the window to TeltaVik
    string val = string.Format("{0},{1},{2},{3}", win.Left, win.Top, win.Width, win.Height);
	// Same format as the model window. A failing camera call does not stop the local copy.
	if (!NotInCamera) Sequence.VSet(m_name, TeltaVikProps.VP_SWIN_ANY, val);
	
	// Update this object's window
	CVisWindow searchWin = m_searchWin;
	if (win != searchWin) searchWin.Copy(win);
}
public void UpdateSearchWin() {
UpdateSearchWin(m_searchWin);
}	// End of UpdateSearchWin method

// Get value for propCode into value
public int VGet(TeltaVikProps propCode, ref string value) {
    string objName = this.m_name;
    return Sequence.VGet(objName, propCode, ref value);
}

public int VGet(TeltaVikProps propCode, ref int value) {
    string objName = this.m_name;
    return Sequence.VGet(objName, propCode, ref value);
}

public int VGet(TeltaVikProps propCode, ref double value) {
    string objName = this.m_name;
    return Sequence.VGet(objName, propCode, ref value);
}

public int VGet(TeltaVikProps propCode, ref bool value) {
    string objName = this.m_name;
    return Sequence.VGet(objName, propCode, ref value);
}

// Set a string value to TeltaVik
public int VSet(TeltaVikProps propCode, string value) {
	// Returns success when NotInCamera is set, so callers treat an offline item as updated.
	if (NotInCamera) return 0;
    string objName = this.m_name;
    return Sequence.VSet(objName, propCode, value);
}

// Set a boolean value to TeltaVik
public int VSet(TeltaVikProps propCode, bool value) {
if (NotInCamera) return 0;
string objName =this.m_name;
return Sequence.VSet(objName, propCode, value); 
}
// Set an integer value to TeltaVik
public int VSet(TeltaVikProps propCode, int value) {
	if (NotInCamera) return 0;
    string objName = this.m_name;
    return Sequence.VSet(objName, propCode, value);
}

// Set a double value to TeltaVik
public int VSet(TeltaVikProps propCode, double value) {
	if (NotInCamera) return 0;
    string objName = this.m_name;
    return Sequence.VSet(objName, propCode, value);
}

// Get the label from the object's label or location
protected string GetLabel() {

// Return the caption if it is not empty
	if (!string.IsNullOrEmpty(m_caption)) return m_caption;

	// Else return the search step number
	return string.Format("{0}: {1}", m_stepNumber, m_name);
}	// End of GetLabel method

// Set the foreground color for the object
protected void SetForeColor() {
	Color color = new Color();		// Item color

	// Set the color depending on the TeltaVik mode
	switch (Mode) {
		case EMode.Run: {	// In RUN mode
			    // The colour always comes from the first result, whatever the current result is.
			    if ((bool)m_results[0].Found) {

					// Is the object found
			        if (m_foundColor ==
					    EFoundColor.LightGreen)
				            color = Color.LightGreen;
					    else color = Color.DarkGreen;
				} else color = Color.Red;
				break;
			    }
		case EMode.Move:
		case EMode.ActiveDesign:
		case EMode.ShowModel: {	// In MOVE or ACTIVE DESIGN mode
				color = Color.Magenta;
				break;
			   }
		case EMode.Design:	// In DESIGN or NO PAINT mode
		case EMode.NoPaint:
		default: {
				color = Color.Blue;
				break;
			 }
	}
	Vision.GDI.ForeColor = color;
}	// End of SetForeColor method
}	// End of CVisionObject class

}	// End of jalmeTix namespace
