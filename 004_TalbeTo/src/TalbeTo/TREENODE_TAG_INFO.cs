/*
 * Pairs a world object pointer with an integer type and a parameter. The two-argument constructor
 * sets the parameter to 0, and the empty constructor leaves everything null or 0.
 */
namespace TalbeTo
{
	internal class TREENODE_TAG_INFO
	{
		public unsafe WorldObject*		pWorldObject;
		public int						nTagInfoType;
		public int						nParam;

		public unsafe TREENODE_TAG_INFO(WorldObject* _pWorldObject, int _nTagInfoType, int _nParam)
		{
			pWorldObject 	= _pWorldObject;
			nTagInfoType 	= _nTagInfoType;
			nParam			= _nParam;
		}

		public unsafe TREENODE_TAG_INFO(WorldObject* _pWorldObject, int _nTagInfoType)
			: this(_pWorldObject, _nTagInfoType, 0)
		{
		}

		public TREENODE_TAG_INFO()
		{
		}
	}
}
