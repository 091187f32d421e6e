namespace jalmeTix
{
    using System.Runtime.InteropServices;

    // Token: 0x020000DD RID: 221
    public class CCodeReader : CVisionObject
    {
        // Token: 0x060006F4 RID: 1780
        public CCodeReader()
        {
            // The type tag is set at construction, so it holds before Initialize or Load runs.
            m_objectType = EObjectTypes.V_CODE;
        }

        // Token: 0x060006F5 RID: 1781
        public override void Initialize()
        {
        }

        // Token: 0x060006F7 RID: 1783
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Load(beldaNor.CWBCommon wb)
        {
            // Nothing is read or written, so load and save always report success.
            return true;
        }

        // Token: 0x060006F8 RID: 1784
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Save(beldaNor.CWBCommon wb)
        {
            return true;
        }
    }
}
