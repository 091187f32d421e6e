/*
 * Keeps a TreeView in step with the simulator's world objects. Each node's Tag holds a
 * TREENODE_TAG_INFO that carries a WorldObject pointer and a node-type number. The notification
 * methods find an object's node by its pointer, then add, re-sort or remove its Points, Pallet,
 * hand and point-filename children. A right-click stores the clicked object in
 * m_pContextMenuObject, and the delete handler reads that field later, so PrepareContextMenu must
 * run before OnContextMenuItemDelete. Selection changes are passed on to the simulator manager as
 * clipboard notifications, with flags chosen by simulator mode, node type and object type.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TalbeTo
{
    public partial class ObjectListTreeView : TreeView
    {
        TreeNode m_pPalletTreeNode;

        /// <summary>
        /// Taken from the parent form in the constructor; used for mode checks, object and hand
        /// removal, and clipboard notifications.
        /// </summary>
        unsafe RobotSimulatorMgr m_pRobotSimulatorMgr;

        /// <summary>
        /// Set by PrepareContextMenu on a right-click and read, then reset to null, by
        /// OnContextMenuItemDelete; null means no delete is pending.
        /// </summary>
        unsafe WorldObject* m_pContextMenuObject;

        /// <summary>
        /// Supplies the simulator manager, the shared icon list and the delete context menu.
        /// </summary>
        RobotSimulatorForm m_pParentForm;

        public unsafe ObjectListTreeView(RobotSimulatorForm pParentForm)
        {
            m_pContextMenuObject = null;
            m_pParentForm = pParentForm;

            // Set to true only after every setup step succeeds, so the finally block can tell
            // whether an exception left the control half-built.
            bool bAllOK = false;

            try
            {
                Dock = DockStyle.Fill;
                // Keeps the selected node highlighted when the tree loses focus, so the node a
                // context menu acted on stays visible.
                HideSelection = false;
                ShowLines = false;

                AfterSelect += new TreeViewEventHandler(OnTreeViewAfterSelect);

                m_pRobotSimulatorMgr = m_pParentForm.GetRobotSimulatorMgr();

                // The tree shares the form's icon list, so the mtListIcon values cast into
                // ImageIndex below must be valid positions in that list.
                ImageList = m_pParentForm.RSimIconList;

                bAllOK = true;

            }
            finally
            {
                if (!bAllOK)
                {
                    // Runs only when an exception escaped the try block; the control is disposed
                    // and the exception still propagates to the caller.
                    base.Dispose(true);
                }
            }
        }

        public unsafe WorldObject* GetSelectedObject()
        {
            // Child nodes such as Points, Pallet and filenames carry their owner's pointer, so
            // selecting any of them returns the owning object. The result is null when nothing is
            // selected or the node has no tag.
            if ( this.SelectedNode != null &&  this.SelectedNode.Tag != null)
            {
                return ((TREENODE_TAG_INFO)this.SelectedNode.Tag).pWorldObject;
            }
            else
            {
                return null;
            }
        }

        public unsafe void ObjectRemoved(WorldObject* pWorldObject)
        {
            TreeNode foundNode = null;

            // A null pointer, or an object with no node in the tree, leaves the tree unchanged.
            if (pWorldObject == null) return;

            foundNode = FindObjectNode(pWorldObject);
            if (foundNode == null) return;

            TreeNodeCollection parentNodes;

            // A nested node has to be removed from its parent's collection and a top-level node
            // from the tree's own Nodes; removing it also drops its whole subtree.
            if (foundNode.Parent != null)
            {
                parentNodes = foundNode.Parent.Nodes;
            }
            else
            {
                parentNodes = Nodes;
            }

            parentNodes.Remove(foundNode);
        }

        public unsafe void HandRemoved(WorldObject* pWorldObject)
        {
            TreeNode foundNode = null;
            TreeNode subNode = null;

            if (pWorldObject == null) return;

            foundNode = FindObjectNode(pWorldObject);
            if (foundNode == null) return;

            // Only the first HAND child is removed, and the loop stops at once so it does not keep
            // iterating a collection it has just changed.
            foreach (TreeNode node in foundNode.Nodes)
            {
                if (((TREENODE_TAG_INFO)node.Tag).nTagInfoType == (int)TreeNodeTypes.HAND)
                {
                    foundNode.Nodes.Remove(node);
                    break;
                }
            }
        }

        public unsafe void PointsAdded(WorldObject* pWorldObject, string strPointfilename)
        {
            TreeNode pointsNode = null;
            TreeNode node = null;
            int i;
            TreeNode foundNode = null;

            if (pWorldObject == null) return;

            foundNode = FindObjectNode(pWorldObject);
            if (foundNode == null) return;

            // If the object has no Points child yet, the filename is silently not added.
            foreach (TreeNode subNode in foundNode.Nodes)
            {
                if (((TREENODE_TAG_INFO)subNode.Tag).nTagInfoType == (int)TreeNodeTypes.POINTS)
                {
                    node = new TreeNode(strPointfilename);
                    node.ImageIndex = (int)(mtListIcon.POINTFILE);
                    node.SelectedImageIndex = node.ImageIndex;
                    node.Tag = new TREENODE_TAG_INFO(pWorldObject, (int)TreeNodeTypes.POINTNAME, -1);

                    // Inserts before the first existing name that sorts after the new one,
                    // ignoring case. Example: with "a.pts" and "c.pts", adding "B.pts" compares
                    // greater than "a.pts" and less than "c.pts", so it goes in at index 1. A name
                    // equal to an existing one goes after it.
                    for (i = 0; i < subNode.Nodes.Count; ++i)
                    {
                        if (String.Compare(strPointfilename, subNode.Nodes[i].Text, true) < 0)
                        {
                            subNode.Nodes.Insert(i, node);
                            break;
                        }
                    }
                    // The loop ran to the end without inserting, so no existing name sorts after
                    // the new one and it is appended last.
                    if (i == subNode.Nodes.Count)
                    {
                        subNode.Nodes.Add(node);
                    }

                    break;
                }
            }
        }

        public unsafe void PointsAdded(WorldObject* pWorldObject)
        {
            TreeNode pointsNode = null;
            TreeNode node = null;
            string[] strPointFilenameArray = null;
            int i, i_num;
            TreeNode foundNode = null;

            if (pWorldObject == null) return;

            foundNode = FindObjectNode(pWorldObject);
            if (foundNode == null) return;

            // The whole Points group is built off-tree and attached to the object's node only at
            // the end.
            pointsNode = new TreeNode("Points");
            pointsNode.ImageIndex = (int)(mtListIcon.POINTFILE);
            pointsNode.SelectedImageIndex = pointsNode.ImageIndex;
            pointsNode.Tag = new TREENODE_TAG_INFO(pWorldObject, (int)TreeNodeTypes.POINTS, -1);

            // Filenames come from the native object by index, from 0 to the count it reports.
            i_num = Module1.ROBOTOBJECT_GetPointFileSettingInfoCount(pWorldObject);
            strPointFilenameArray = new string[i_num];
            for (i = 0; i < i_num; ++i)
            {
                // new String(char*) copies characters up to the first null terminator into a
                // managed string.
                char* pszFilename = Module1.ROBOTOBJECT_GetPointFilename(pWorldObject, i);
                strPointFilenameArray[i] = new String( pszFilename);
            }
            StringComparer myStringComparer;

            // Sorting ignores case under the current culture, which matches String.Compare(...,
            // true) in the single-file insert path. Both paths therefore produce the same order.
            myStringComparer = StringComparer.CurrentCultureIgnoreCase;
            Array.Sort<string>(strPointFilenameArray, myStringComparer);

            for (i = 0; i < i_num; ++i)
            {

                node = new TreeNode(strPointFilenameArray[i]);
                node.ImageIndex = (int)(mtListIcon.POINTFILE);
                node.SelectedImageIndex = pointsNode.ImageIndex;
                node.Tag = new TREENODE_TAG_INFO(pWorldObject, (int)TreeNodeTypes.POINTNAME, -1);

                pointsNode.Nodes.Add(node);
            }

            foundNode.Nodes.Add(pointsNode);
        }

        public unsafe void PointsRemoved(WorldObject* pWorldObject, string strPointfilename)
        {
            TreeNode pointsNode = null;
            TreeNode node = null;
            TreeNode foundNode = null;

            if (pWorldObject == null) return;

            foundNode = FindObjectNode(pWorldObject);
            if (foundNode == null) return;

            foreach (TreeNode subNode in foundNode.Nodes)
            {
                if (((TREENODE_TAG_INFO)subNode.Tag).nTagInfoType == (int)TreeNodeTypes.POINTS)
                {
                    // Matching uses CompareTo, which is case-sensitive, although the sort order
                    // ignores case; "A.pts" does not remove "a.pts". Only the first match is
                    // removed.
                    foreach (TreeNode removeNode in subNode.Nodes)
                    {
                        if (removeNode.Text.CompareTo( strPointfilename) == 0)
                        {
                            subNode.Nodes.Remove(removeNode);
                            break;
                        }
                    }

                    break;
                }
            }
        }

        public unsafe void PointsRemoved(WorldObject* pWorldObject)
        {
            TreeNode pointsNode = null;
            TreeNode node = null;
            TreeNode foundNode = null;

            if (pWorldObject == null) return;

            foundNode = FindObjectNode(pWorldObject);
            if (foundNode == null) return;

            // Drops the object's first Points group together with all of its filename nodes.
            foreach (TreeNode subNode in foundNode.Nodes)
            {
                if (((TREENODE_TAG_INFO)subNode.Tag).nTagInfoType == (int)TreeNodeTypes.POINTS)
                {
                    foundNode.Nodes.Remove(subNode);
                    break;
                }
            }

        }

        public unsafe void PointsUpdated(WorldObject* pWorldObject, string strSrcPointfilename, string strDstPointfilename)
        {
            TreeNode subNode = null;
            TreeNode foundNode = null;

            if (pWorldObject == null) return;

            foundNode = FindObjectNode(pWorldObject);
            if (foundNode == null) return;

            foreach (TreeNode srcNode in foundNode.Nodes)
            {
                if (((TREENODE_TAG_INFO)srcNode.Tag).nTagInfoType == (int)TreeNodeTypes.POINTS)
                {
                    // The renamed node is detached before it is re-inserted, so the insertion scan
                    // only compares it against its remaining siblings.
                    foreach (TreeNode pointNode in srcNode.Nodes)
                    {
                        if (pointNode.Text.CompareTo(strSrcPointfilename) == 0)
                        {
                            srcNode.Nodes.Remove(pointNode);
                            pointNode.Text = strDstPointfilename;

                            int i;
                            // Uses the same ordering rule as PointsAdded. Example: renaming
                            // "a.pts" to "d.pts" among "b.pts" and "c.pts" finds no larger name,
                            // so the node is appended at the end.
                            for (i = 0; i < srcNode.Nodes.Count; ++i)
                            {
                                if (String.Compare(strDstPointfilename, srcNode.Nodes[i].Text, true) < 0)
                                {
                                    srcNode.Nodes.Insert(i, pointNode);
                                    break;
                                }
                            }
                            if (i == srcNode.Nodes.Count)
                            {
                                srcNode.Nodes.Add(pointNode);
                            }

                            // The method stops after the first rename; if the source name is not
                            // found anywhere, the tree is unchanged.
                            return;
                        }
                    }
                }
            }
        }

        public unsafe void PalletAdded(WorldObject* pWorldObject)
        {
            TreeNode palletNode = null;

            if (pWorldObject == null) return;

            TreeNode foundNode = FindObjectNode(pWorldObject);
            if (foundNode == null) return;

            // Each call appends one more Pallet child tagged with the object's pointer; the tree
            // is not checked for an existing pallet.
            palletNode = new TreeNode("Pallet");
            palletNode.ImageIndex = (int)(mtListIcon.PALLET);
            palletNode.SelectedImageIndex = palletNode.ImageIndex;
            palletNode.Tag = new TREENODE_TAG_INFO(pWorldObject, (int)TreeNodeTypes.PALLET, -1);

            foundNode.Nodes.Add(palletNode);
        }

        public unsafe void PalletRemoved(WorldObject* pWorldObject)
        {
            TreeNode foundNode = null;
            TreeNode subNode = null;

            if (pWorldObject == null) return;

            foundNode = FindObjectNode(pWorldObject);
            if (foundNode == null) return;

            // Only the first PALLET child is removed; other children of the object keep their
            // places.
            foreach (TreeNode node in foundNode.Nodes)
            {
                if (((TREENODE_TAG_INFO)node.Tag).nTagInfoType == (int)TreeNodeTypes.PALLET)
                {
                    foundNode.Nodes.Remove(node);
                    break;
                }
            }
        }

        public void ObjectCleared()
        {
            Nodes.Clear();
        }

        public unsafe List<TreeNode> FindRobotNodeAll()
        {
            List<TreeNode> foundNodes = null;
            TreeNode node = null;

            foundNodes = new List<TreeNode>();

            // Only top-level nodes are checked, so robots nested below another node are not
            // returned. The list is empty, never null, when there are no robots.
            foreach (TreeNode rootNode in Nodes)
	        {
                if (((TREENODE_TAG_INFO)rootNode.Tag).nTagInfoType == (int)TreeNodeTypes.OBJECT_INFO)
                {
                    WorldObject* worldObject = ((TREENODE_TAG_INFO)rootNode.Tag).pWorldObject;
                    if ((ObjectType)Module1.ROBOTOBJECT_GetObjectType(worldObject) == ObjectType.OBJTYPE_ROBOT)
                    {
                        foundNodes.Add(rootNode);
                    }
                }
	        }
            
            return foundNodes;
        }

        public unsafe void PrepareContextMenu(TreeNodeMouseClickEventArgs e)
        {
            int m_nObjectType;
            bool bShowMenu;
            ContextMenuStrip contextMenuStrip = null;

            if ((e.Button & MouseButtons.Right) == MouseButtons.Right &&
                e.Node.Tag != null)
            {
                // Selecting the clicked node first makes SelectedNode match the stored object,
                // which OnContextMenuItemDelete depends on. It also raises AfterSelect.
                this.SelectedNode = e.Node;

                // In Playback the node is still selected, but m_pContextMenuObject is left as it
                // was and no menu appears.
                if (m_pRobotSimulatorMgr.GetSimulatorMode() == SimulatorMode.Playback)
                    return;

                bShowMenu = false;
                // The object is stored before deciding whether to show the menu, so it changes
                // even for right-clicks that show no menu.
                m_pContextMenuObject = ((TREENODE_TAG_INFO)e.Node.Tag).pWorldObject;

                m_nObjectType = Module1.ROBOTOBJECT_GetObjectType(m_pContextMenuObject);
                switch ((ObjectType)m_nObjectType)
                {
                    case ObjectType.OBJTYPE_ROBOT:
                        // For a robot the menu appears only on its HAND node. For the listed
                        // equipment, carrier and wafer types it appears on any of their nodes, and
                        // for other types it never does.
                        if (((TREENODE_TAG_INFO)e.Node.Tag).nTagInfoType == (int)TreeNodeTypes.HAND)
                        {
                            bShowMenu = true;
                        }
                        break;
                    case ObjectType.OBJTYPE_EQPT:
                    case ObjectType.OBJTYPE_MOVINGEQPT:
                    case ObjectType.OBJTYPE_SCRIPTMOVINGEQPT:
                    case ObjectType.OBJTYPE_CARRIER:
                    case ObjectType.OBJTYPE_WAFER:
                        bShowMenu = true;
                        break;
                }
                if (bShowMenu)
                {
                    contextMenuStrip = m_pParentForm.GetContextMenuStripOfObjectDelete();
                    // X and Y are the click position relative to this tree, which is why the tree
                    // is passed as the owner.
                    contextMenuStrip.Show(this, e.X, e.Y);
                }
            }
        }

        public unsafe void OnContextMenuItemDelete()
        {
            TreeNode pSelectedNode = null;

            // Returns at once when no right-click has stored an object, or when an earlier delete
            // has already cleared it.
            if (m_pContextMenuObject == null) return;

            pSelectedNode = SelectedNode;
            // The selected node's type decides whether just the hand is removed or the whole
            // object.
            if(((TREENODE_TAG_INFO)pSelectedNode.Tag).nTagInfoType == (int)TreeNodeTypes.HAND)
            {
                m_pRobotSimulatorMgr.RemoveHand(m_pContextMenuObject);
            }
            else
            {
                m_pRobotSimulatorMgr.RemoveObject(m_pContextMenuObject);
            }

            // Clearing the field means a second delete without a new right-click does nothing.
            m_pContextMenuObject = null;
        }

        /// <summary>
        /// Searches depth-first: each node is tested, then its subtree, before the next sibling,
        /// and the first match is returned, or null. Children carry the same pointer as their
        /// object node, so the object node itself is found before any of its Points or Pallet
        /// children.
        /// </summary>
        unsafe TreeNode FindObjectNodeAll(WorldObject* pWorldObject, TreeNodeCollection pNodes)
        {
            TreeNode pMatchedNode = null, pNextMatchedNode = null;

            pMatchedNode = null;
            pNextMatchedNode = null;
            foreach (TreeNode pNode in pNodes)
            {
                if (pWorldObject == ((TREENODE_TAG_INFO)pNode.Tag).pWorldObject)
                {
                    pMatchedNode = pNode;
                    break;
                }
                pNextMatchedNode = FindObjectNodeAll(pWorldObject, pNode.Nodes);
                if (pNextMatchedNode != null)
                {
                    pMatchedNode = pNextMatchedNode;
                    break;
                }
            }

            return pMatchedNode;
        }

        unsafe void OnTreeViewAfterSelect(object sender, TreeViewEventArgs e)
        {
            TREENODE_TAG_INFO pNodeTagInfo = null;


            // Nodes without a tag, and any selection while the manager's SimNoClipboardChanged
            // flag is set, produce no notification.
            if (e.Node.Tag == null) return;

            if (m_pRobotSimulatorMgr.SimNoClipboardChanged) return;

            pNodeTagInfo = (TREENODE_TAG_INFO)e.Node.Tag;

            if (m_pRobotSimulatorMgr.GetSimulatorMode() == SimulatorMode.Playback)
            {
                // In Playback every tagged node reports both flags as false, whatever its type.
                m_pRobotSimulatorMgr.NotifyClipboadChanged(pNodeTagInfo, new beldaNor.ClipboardChangedEventArgs(false, false));
                return;
            }

            switch ((TreeNodeTypes)pNodeTagInfo.nTagInfoType)
            {
                case TreeNodeTypes.OBJECT_INFO:
                    switch ((ObjectType)Module1.ROBOTOBJECT_GetObjectType(pNodeTagInfo.pWorldObject))
                    {
                        case ObjectType.OBJTYPE_ROBOT:
                        case ObjectType.OBJTYPE_WAFER:
                            m_pRobotSimulatorMgr.NotifyClipboadChanged(pNodeTagInfo, new beldaNor.ClipboardChangedEventArgs(false, false));
                            break;
                        case ObjectType.OBJTYPE_EQPT:
                        case ObjectType.OBJTYPE_MOVINGEQPT:
                        case ObjectType.OBJTYPE_SCRIPTMOVINGEQPT:
                        case ObjectType.OBJTYPE_CARRIER:
                            // Only equipment and carrier object nodes send true as the first flag;
                            // the second flag comes from whether the manager's copy-paste info
                            // holds objects.
                            m_pRobotSimulatorMgr.NotifyClipboadChanged(pNodeTagInfo, new beldaNor.ClipboardChangedEventArgs(true, m_pRobotSimulatorMgr.CopyPasteInfoHasObjects()));
                            break;                        
                    }
                    break;
                default:
                    // Relies on the numeric order of TreeNodeTypes: only values above OBJECT_INFO
                    // and up to HAND notify with both flags false. Other values, and object types
                    // not listed above, send nothing.
                    if (pNodeTagInfo.nTagInfoType > (int)TreeNodeTypes.OBJECT_INFO &&
                        pNodeTagInfo.nTagInfoType <= (int)TreeNodeTypes.HAND)
                    {
                        m_pRobotSimulatorMgr.NotifyClipboadChanged(pNodeTagInfo, new beldaNor.ClipboardChangedEventArgs(false, false));
                    }
                    break;
            }
        }

    }
}
