using System.Windows.Forms;

namespace TalbeTo
{
    public partial class ObjectListTreeView
    {
        /// <summary>ObjectTypeIconList index of each engine object kind (WorldObjectType).</summary>
        private static readonly int[] ICON_OF_TYPE = { (int)ObjectType.Robot, (int)ObjectType.LayoutSphere, (int)ObjectType.LayoutBox,
            (int)ObjectType.LayoutCylinder, (int)ObjectType.LayoutPlane, (int)ObjectType.CAD2 };

        internal static unsafe string ObjectName(WorldObject* pWorldObject)
        {
            char* pName = null;
            Module1.ROBOTOBJECT_GetProperty(pWorldObject, RobotSimulatorMgr.PROPERTY_NAME, (void**)&pName);
            return pName == null ? string.Empty : new string(pName);
        }

        public unsafe TreeNode FindObjectNode(WorldObject* pWorldObject)
        {
            return pWorldObject == null ? null : FindObjectNodeAll(pWorldObject, Nodes);
        }

        /// <summary>
        /// Adds the object's node under its parent's node (at the root without one). A CAD object
        /// whose parent is a robot is that robot's hand.
        /// </summary>
        public unsafe void ObjectAdded(WorldObject* pWorldObject)
        {
            WorldObject* pParent = null;
            Module1.ROBOTOBJECT_GetParentObject(pWorldObject, &pParent);
            int nType = Module1.ROBOTOBJECT_GetObjectType(pWorldObject);
            if (nType == (int)WorldObjectType.OBJECT_TYPE_CAD && pParent != null && Module1.ROBOTOBJECT_GetObjectType(pParent) == (int)WorldObjectType.OBJECT_TYPE_ROBOT)
            {
                HandAdded(pParent);
                return;
            }
            TreeNode parentNode = FindObjectNode(pParent);
            TreeNode node = new TreeNode(ObjectName(pWorldObject));
            node.ImageIndex = ICON_OF_TYPE[nType];
            node.SelectedImageIndex = node.ImageIndex;
            node.Tag = new TREENODE_TAG_INFO(pWorldObject, (int)TreeNodeTypes.OBJECT_INFO);
            if (parentNode != null)
            {
                parentNode.Nodes.Add(node);
                parentNode.Expand();
            }
            else
            {
                Nodes.Add(node);
            }
        }

        public unsafe void ObjectModified(WorldObject* pWorldObject)
        {
            TreeNode foundNode = FindObjectNode(pWorldObject);
            if (foundNode != null)
            {
                foundNode.Text = ObjectName(pWorldObject);
            }
        }

        public unsafe void HandAdded(WorldObject* pWorldObject)
        {
            TreeNode foundNode = FindObjectNode(pWorldObject);
            if (foundNode == null) return;

            TreeNode handNode = new TreeNode("Hand");
            handNode.ImageIndex = (int)ObjectType.Hand;
            handNode.SelectedImageIndex = handNode.ImageIndex;
            handNode.Tag = new TREENODE_TAG_INFO(pWorldObject, (int)TreeNodeTypes.HAND, -1);
            foundNode.Nodes.Add(handNode);
        }

        /// <summary>Builds the tree again from the world's objects.</summary>
        public unsafe void Recreate()
        {
            std.StdObjectMap* pMap = null;
            Nodes.Clear();
            if (m_pRobotSimulatorMgr.GetWorldObjectMap(&pMap) == 0)
            {
                for (int i = 0; i < pMap->nCount; i++)
                {
                    ObjectAdded(pMap->ppObjects[i]);
                }
            }
        }
    }
}
