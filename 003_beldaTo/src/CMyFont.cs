namespace beldaTo
{
#region CMyFont
	/// <summary>Class used to wrap Font objects for the Editor and Command window</summary>
	public class CMyFont
	{
		public bool Bold;
		public string Name;
		public float Size;

		public CMyFont()
		{
		}
		/// <summary>
		/// Copies field by field; a null src throws.
		/// </summary>
		public void Copy(CMyFont src)
		{
			Bold = src.Bold;
			Name = src.Name;
			Size = src.Size;
		}
		/// <summary>
		/// Name is compared by exact, case-sensitive string value and Size by exact float equality.
		/// </summary>
		public bool HasSameValues(CMyFont src)
		{
			if ((Bold == src.Bold) && (Name == src.Name) && (Size == src.Size))
				return true;
			else
				return false;
		}
	}
#endregion
}
