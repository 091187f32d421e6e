using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using PropGridLibSh;

namespace TalbeTo
{
    public partial class RobotSimulatorForm
    {
        /// <summary>The object whose properties the property grid shows (a robot's hand for its Hand node).</summary>
        private unsafe WorldObject* m_pPropertyObject;

        /// <summary>
        /// Builds the window: the designer's controls, then the object tree, the 2-D layout, the
        /// 3-D view, the playback control, the render options dialog and the monitor tables of
        /// point files, points and pallets that the second grid shows.
        /// </summary>
        public unsafe RobotSimulatorForm(RobotSimulatorMgr pRobotSimulatorMgr)
        {
            m_pRobotSimulatorMgr = pRobotSimulatorMgr;
            m_TimerMutex = new Mutex();
            m_PlaybackTimerMutex = new Mutex();
            InitializeComponent();
            m_pKeyDownInfo = (KEY_DOWN_INFO*)Module1.NewArray((uint)sizeof(KEY_DOWN_INFO));
            m_pSpelPosition = (Tuple3f_t*)Module1.NewArray((uint)sizeof(Tuple3f_t));
            m_pExtent = (Tuple3f_t*)Module1.NewArray((uint)sizeof(Tuple3f_t));
            m_pRotation = (Tuple3f_t*)Module1.NewArray((uint)sizeof(Tuple3f_t));

            m_pObjectListTreeView = new ObjectListTreeView(this);
            m_pObjectListTreeView.AfterSelect += new TreeViewEventHandler(OnTreeViewAfterSelect);
            m_pObjectListTreeView.NodeMouseClick += new TreeNodeMouseClickEventHandler(OnTreeNodeMouseClick);
            m_pObjectListTreeView.Enter += new EventHandler(OnTreeViewEnter);
            RSimSplitContainer.Panel1.Controls.Add(m_pObjectListTreeView);

            m_pPlaybackUserControl = new PlaybackUserControl(this);
            PlaybackPanel.Controls.Add(m_pPlaybackUserControl);

            m_pLayoutPanel = new LayoutPanel(this);
            Layout2DPanel.MouseWheel += new MouseEventHandler(Layout2DPanel_OnMouseWheel);
            Layout2DPanel.KeyDown += new KeyEventHandler(Layout2DPanel_OnKeyDown);
            Layout2DPanel.KeyUp += new KeyEventHandler(Layout2DPanel_OnKeyUp);

            m_pOpenGLCanvas = new OpenGLCanvas(this);
            m_pOpenGLCanvas.Resize(MainViewPanel.Width, MainViewPanel.Height);
            MainViewPanel.MouseWheel += new MouseEventHandler(MainViewPanel_OnMouseWheel);
            MainViewPanel.KeyDown += new KeyEventHandler(MainViewPanel_OnKeyDown);
            MainViewPanel.KeyUp += new KeyEventHandler(MainViewPanel_OnKeyUp);

            m_pRenderOptionsForm = new RenderOptionsForm(this);

            m_pPointFileMonitorTable = NewMonitorTable(0);
            m_pPointMonitorTable = NewMonitorTable(1000);
            m_pRobotMonitorTable = NewMonitorTable(16);
            ObjectPropertyUltraGrid.Visible = false;
        }

        private static DataTable NewMonitorTable(int nRows)
        {
            DataTable table = new DataTable();
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Visible", typeof(bool));
            for (int i = 0; i < nRows; i++)
            {
                table.Rows.Add(null, false);
            }
            return table;
        }

        public void SetIsProjectRunning(Boolean bIsProjectRunning)
        {
            if (m_pRobotSimulatorMgr.GetSimulatorMode() != SimulatorMode.Playback)
            {
                ObjectPropertyUltraGrid.Enabled = !bIsProjectRunning;
                ObjectPropertyAxPropGrid.Enabled = !bIsProjectRunning;
            }
        }

        /// <summary>
        /// Shows the selected node: an object's (or a hand's) properties in the property grid, or
        /// the point files, points or pallets of a robot in the monitor grid.
        /// </summary>
        private unsafe void OnTreeViewAfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node == null || e.Node.Tag == null)
            {
                return;
            }
            m_SelectedTreenodeTagInfo = (TREENODE_TAG_INFO)e.Node.Tag;
            WorldObject* pObject = m_SelectedTreenodeTagInfo.pWorldObject;
            bool bMonitor = true;
            switch ((TREENODE_TAG_INFO_TYPE)m_SelectedTreenodeTagInfo.nTagInfoType)
            {
                case TREENODE_TAG_INFO_TYPE.SelectedTreenodeTagInfoType_Robot:
                    bMonitor = false;
                    FillObjectProperties(pObject);
                    break;
                case TREENODE_TAG_INFO_TYPE.SelectedTreenodeTagInfoType_HAND:
                    bMonitor = false;
                    FillObjectProperties(m_pRobotSimulatorMgr.FindHand(pObject));
                    break;
                case TREENODE_TAG_INFO_TYPE.SelectedTreenodeTagInfoType_PointFile:
                    ObjectPropertyUltraGrid.DataSource = m_pPointFileMonitorTable;
                    ModifyPointFilePropertyUpdate(pObject, null, null);
                    break;
                case TREENODE_TAG_INFO_TYPE.SelectedTreenodeTagInfoType_Point:
                    fixed (char* pFile = e.Node.Text)
                    {
                        m_SelectedTreenodeTagInfo.nParam = Module1.ROBOTOBJECT_GetPointFileMapNumberbyFilename(pObject, pFile);
                    }
                    ObjectPropertyUltraGrid.DataSource = m_pPointMonitorTable;
                    ModifyPointPropertyUpdate(pObject, m_SelectedTreenodeTagInfo.nParam);
                    break;
                default:
                    ObjectPropertyUltraGrid.DataSource = m_pRobotMonitorTable;
                    break;
            }
            ObjectPropertyUltraGrid.Visible = bMonitor;
            ObjectPropertyAxPropGrid.Visible = !bMonitor;
            SetButtonEnableValue(ToolButton_Hand, m_SelectedTreenodeTagInfo.nTagInfoType == 0
                && Module1.ROBOTOBJECT_GetObjectType(pObject) == (int)ObjectType.Robot && m_pRobotSimulatorMgr.FindHand(pObject) == null);
        }

        /// <summary>
        /// Property rows: 0 name; a robot then has its model (1, with a button) and position and
        /// rotation (2-4, 5-7); other objects have position (1-3), rotation (4-6), half size (7-9)
        /// and collision margin (10). Lengths are shown in mm, angles in degrees.
        /// </summary>
        private unsafe void FillObjectProperties(WorldObject* pWorldObject)
        {
            m_pPropertyObject = pWorldObject;
            ObjectPropertyAxPropGrid.AllowRedraw = false;
            ObjectPropertyAxPropGrid.RemoveAllProps();
            if (pWorldObject != null)
            {
                bool bRobot = Module1.ROBOTOBJECT_GetObjectType(pWorldObject) == (int)ObjectType.Robot;
                ObjectPropertyAxPropGrid.AddProperty("Name", string.Empty, pgValueStyle.pgStyleEdit);
                if (bRobot)
                {
                    ObjectPropertyAxPropGrid.AddProperty("Model", string.Empty, pgValueStyle.pgStyleEllipsesButton);
                }
                foreach (string strName in bRobot ? new string[] { "X", "Y", "Z", "U", "V", "W" } : new string[] { "X", "Y", "Z", "U", "V", "W", "DX", "DY", "DZ", "Margin" })
                {
                    ObjectPropertyAxPropGrid.AddProperty(strName, string.Empty, pgValueStyle.pgStyleEdit);
                }
                ModifyObjectPropertyUpdate(pWorldObject);
            }
            ObjectPropertyAxPropGrid.AllowRedraw = true;
        }

        private unsafe void ModifyObjectPropertyUpdate(WorldObject* pWorldObject)
        {
            if (pWorldObject == null || pWorldObject != m_pPropertyObject)
            {
                return;
            }
            bool bRobot = Module1.ROBOTOBJECT_GetObjectType(pWorldObject) == (int)ObjectType.Robot;
            int nRow = 0;
            ObjectPropertyAxPropGrid.set_Value(nRow++, ObjectListTreeView.ObjectName(pWorldObject));
            if (bRobot)
            {
                char* pModel, pName, pSerial;
                int nType, nMount;
                bool bST;
                Module1.ROBOTOBJECT_GetRobotMnpInfo(pWorldObject, &pModel, &pName, &pSerial, &nType, &bST, &nMount);
                ObjectPropertyAxPropGrid.set_Value(nRow++, new string(pModel));
            }
            for (int nProperty = RobotSimulatorMgr.PROPERTY_POSITION; nProperty <= RobotSimulatorMgr.PROPERTY_EXTENT; nProperty++)
            {
                double* pValue = null;
                if (Module1.ROBOTOBJECT_GetProperty(pWorldObject, nProperty, (void**)&pValue) != 0)
                {
                    continue;
                }
                double dScale = nProperty == RobotSimulatorMgr.PROPERTY_ROTATION ? 180.0 / Math.PI : 1000.0;
                for (int i = 0; i < 3; i++)
                {
                    ObjectPropertyAxPropGrid.set_Value(nRow++, (pValue[i] * dScale).ToString("0.###", CultureInfo.InvariantCulture));
                }
            }
            if (!bRobot)
            {
                uint unMargin = 0;
                Module1.ROBOTOBJECT_GetCollisionMargin(pWorldObject, 0, &unMargin);
                ObjectPropertyAxPropGrid.set_Value(nRow, unMargin.ToString());
            }
        }

        /// <summary>
        /// Applies an edited row to the object when the value is valid (a name the manager
        /// accepts, or a number within the row's limits); otherwise the edit is refused.
        /// </summary>
        private unsafe void ObjectPropertyAxPropGrid_VerifyChoice(object sender, AxPropGridLibSh._DPropGridEvents_VerifyChoiceEvent e)
        {
            WorldObject* pObject = m_pPropertyObject;
            double dValue;
            e.choiceOK = false;
            if (pObject == null)
            {
                return;
            }
            bool bRobot = Module1.ROBOTOBJECT_GetObjectType(pObject) == (int)ObjectType.Robot;
            if (e.propNum == 0)
            {
                if (m_pRobotSimulatorMgr.CheckObjectName(e.newChoice) != 0)
                {
                    return;
                }
                fixed (char* pName = e.newChoice)
                {
                    Module1.ROBOTOBJECT_SetProperty(pObject, RobotSimulatorMgr.PROPERTY_NAME, pName);
                }
                if (bRobot)
                {
                    uint unRobotNumber = 0;
                    Module1.ROBOTOBJECT_GetRobotNumber(pObject, &unRobotNumber);
                    m_pRobotSimulatorMgr.UpdateUserManipulatorName((int)unRobotNumber, e.newChoice);
                }
            }
            else
            {
                int nIndex = e.propNum - (bRobot ? 2 : 1);
                if (nIndex < 0 || !double.TryParse(e.newChoice, NumberStyles.Float, CultureInfo.InvariantCulture, out dValue))
                {
                    return;
                }
                int nProperty = RobotSimulatorMgr.PROPERTY_POSITION + nIndex / 3;
                if (nProperty > RobotSimulatorMgr.PROPERTY_EXTENT)
                {
                    if (dValue < MIN_MARGIN || dValue > MAX_MARGIN)
                    {
                        return;
                    }
                    Module1.ROBOTOBJECT_SetCollisionMargin(pObject, 0, (uint)dValue);
                }
                else
                {
                    double dMin = nProperty == RobotSimulatorMgr.PROPERTY_POSITION ? MIN_POSITION : (nProperty == RobotSimulatorMgr.PROPERTY_ROTATION ? MIN_ROTATION : MIN_HALF_SIZE);
                    double dMax = nProperty == RobotSimulatorMgr.PROPERTY_POSITION ? MAX_POSITION : (nProperty == RobotSimulatorMgr.PROPERTY_ROTATION ? MAX_ROTATION : MAX_HALF_SIZE);
                    double* pValue = null;
                    if (dValue < dMin || dValue > dMax || Module1.ROBOTOBJECT_GetProperty(pObject, nProperty, (void**)&pValue) != 0)
                    {
                        return;
                    }
                    Tuple3f_t value = *(Tuple3f_t*)pValue;
                    ((double*)&value)[nIndex % 3] = nProperty == RobotSimulatorMgr.PROPERTY_ROTATION ? dValue * Math.PI / 180.0 : dValue * 0.001;
                    Module1.ROBOTOBJECT_SetProperty(pObject, nProperty, &value);
                }
            }
            e.choiceOK = true;
            ModifyObjectEndUpdate(pObject);
        }

        /// <summary>The model row's button: choose another model for the robot.</summary>
        private unsafe void ObjectPropertyAxPropGrid_BtnClick(object sender, AxPropGridLibSh._DPropGridEvents_BtnClickEvent e)
        {
            WorldObject* pObject = m_pPropertyObject;
            if (pObject == null || e.propNum != 1 || Module1.ROBOTOBJECT_GetObjectType(pObject) != (int)ObjectType.Robot)
            {
                return;
            }
            uint unRobotNumber = 0;
            Module1.ROBOTOBJECT_GetRobotNumber(pObject, &unRobotNumber);
            m_unRobotNumber = unRobotNumber;
            if (m_pRobotSimulatorMgr.GetManipulatorInfo((int)m_unRobotNumber, ref m_pCurrentMnpInfo) != 0 || m_pCurrentMnpInfo == null)
            {
                return;
            }
            ChangeRobotModelForm pChangeForm = new ChangeRobotModelForm(m_pRobotSimulatorMgr, m_pCurrentMnpInfo);
            if (pChangeForm.ShowDialog(this) == DialogResult.OK)
            {
                m_pCurrentMnpInfo.MnpModelName = pChangeForm.GetSelectedModel();
                m_pCurrentMnpInfo.MnpType = pChangeForm.GetSelectedType();
                if (m_pRobotSimulatorMgr.ChangeManipulator((int)m_unRobotNumber, m_pCurrentMnpInfo) == 0)
                {
                    m_pRobotSimulatorMgr.SetManipulator((int)m_unRobotNumber, m_pCurrentMnpInfo.MnpModelName);
                    ModifyObjectPropertyUpdate(pObject);
                }
            }
        }

        private void ObjectPropertyAxPropGrid_MouseDownEvent(object sender, AxPropGridLibSh._DPropGridEvents_MouseDownEvent e)
        {
            SetPropertyHelpID();
        }

        /// <summary>A Visible check box of the monitor grid: a point's or a pallet's display.</summary>
        private unsafe void ObjectPropertyUltraGrid_CellChange(object sender, CellEventArgs e)
        {
            if (m_SelectedTreenodeTagInfo == null || e.Cell.Column.Index != 1)
            {
                return;
            }
            bool bVisible = string.Compare(e.Cell.Text, "True", true) == 0;
            int nRow = e.Cell.Row.Index;
            WorldObject* pObject = m_SelectedTreenodeTagInfo.pWorldObject;
            uint unRobotNumber = 0;
            Module1.ROBOTOBJECT_GetRobotNumber(pObject, &unRobotNumber);
            switch ((TREENODE_TAG_INFO_TYPE)m_SelectedTreenodeTagInfo.nTagInfoType)
            {
                case TREENODE_TAG_INFO_TYPE.SelectedTreenodeTagInfoType_Point:
                    Module1.ROBOTOBJECT_SetPointSettingInfoVisible(pObject, m_SelectedTreenodeTagInfo.nParam, nRow, bVisible);
                    m_pRobotSimulatorMgr.NotifyPointVisible((int)unRobotNumber, nRow, bVisible, m_pObjectListTreeView.SelectedNode.Text);
                    break;
                case TREENODE_TAG_INFO_TYPE.SelectedTreenodeTagInfoType_RobotPallet:
                    m_pRobotSimulatorMgr.SetPalletInfo((int)unRobotNumber, nRow, (byte)(bVisible ? 1 : 0));
                    break;
            }
            m_pRobotSimulatorMgr.SetAllDifferentAsPrev();
        }

        /// <summary>Drops an object from the toolbar onto the floor at the pointer.</summary>
        private unsafe void Layout2DPanel_OnDragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(System.Int32)) == false)
            {
                return;
            }
            WorldObjectType nType;
            switch ((ObjectType)(int)e.Data.GetData(typeof(System.Int32)))
            {
                case ObjectType.LayoutBox: nType = WorldObjectType.OBJECT_TYPE_BOX; break;
                case ObjectType.LayoutSphere: nType = WorldObjectType.OBJECT_TYPE_SPHERE; break;
                case ObjectType.LayoutCylinder: nType = WorldObjectType.OBJECT_TYPE_CYLINDER; break;
                case ObjectType.LayoutPlane: nType = WorldObjectType.OBJECT_TYPE_PLANE; break;
                case ObjectType.CAD2: nType = WorldObjectType.OBJECT_TYPE_CAD; break;
                default: return;
            }
            Point pt = Layout2DPanel.PointToClient(new Point(e.X, e.Y));
            Tuple2f_t screenPos, worldPos;
            screenPos.x = pt.X;
            screenPos.y = pt.Y;
            worldPos.x = worldPos.y = 0;
            m_pLayoutPanel.ScreenToWorldPos(&screenPos, &worldPos);
            Tuple3f_t position;
            position.x = worldPos.x * LayoutPanel.TILE_METRES;
            position.y = worldPos.y * LayoutPanel.TILE_METRES;
            position.z = 0.05;
            m_pRobotSimulatorMgr.AddObject(nType, &position);
        }

        private unsafe void ToolButton_Hand_OnClick(object sender, EventArgs e)
        {
            if (m_SelectedTreenodeTagInfo != null && m_pRobotSimulatorMgr.AddHand(m_SelectedTreenodeTagInfo.pWorldObject) == 0)
            {
                SetButtonEnableValue(ToolButton_Hand, false);
            }
        }

        /// <summary>Saves the 3-D view as a bitmap file the user names.</summary>
        private unsafe void ToolButton_Snapshot_OnClick(object sender, EventArgs e)
        {
            int nWidth, nHeight;
            byte* pData = null;
            if (OpenGLCanvasCaptureScreenShot(&nWidth, &nHeight, &pData) != EC_CODES.RSO_NOERROR)
            {
                return;
            }
            using (Bitmap bitmap = new Bitmap(Math.Max(nWidth, 1), Math.Max(nHeight, 1), PixelFormat.Format24bppRgb))
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                BitmapData bits = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
                for (int y = 0; y < nHeight; y++)
                {
                    Module1.memcpy((byte*)bits.Scan0 + y * bits.Stride, pData + (nHeight - 1 - y) * nWidth * 3, (uint)(nWidth * 3));
                }
                bitmap.UnlockBits(bits);
                dialog.Filter = "*.bmp|*.bmp";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    bitmap.Save(dialog.FileName, ImageFormat.Bmp);
                }
            }
            Module1.DeleteArray(pData);
        }
    }
}
