/*
 * Receives the property grid's COM event calls and forwards each one to a delegate set by the
 * provider. The provider creates one helper per subscription and sets a single delegate field plus
 * the cookie returned by Advise. Every other method of that helper finds its field null and
 * returns doing nothing. Parameters passed by reference go straight through to the delegate, so
 * values it writes reach the caller.
 */
namespace PropGridLibSh
{
    /// <summary>
    /// ClassInterfaceType.None exposes only the implemented event interface to COM, and FHidden
    /// marks the type as hidden in type libraries.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _DPropGridEvents_SinkHelper : _DPropGridEvents
    {
        public _DPropGridEvents_VerifyChoiceEventHandler m_VerifyChoiceDelegate;
        public _DPropGridEvents_BtnClickEventHandler m_BtnClickDelegate;
        public _DPropGridEvents_LoadPropChoiceEventHandler m_LoadPropChoiceDelegate;
        public _DPropGridEvents_KeyPressEventHandler m_KeyPressDelegate;
        public _DPropGridEvents_ClickEventHandler m_ClickDelegate;
        public _DPropGridEvents_MouseDownEventHandler m_MouseDownDelegate;
        public _DPropGridEvents_MouseUpEventHandler m_MouseUpDelegate;
        public _DPropGridEvents_KeyDownEventHandler m_KeyDownDelegate;
        public _DPropGridEvents_KeyUpEventHandler m_KeyUpDelegate;
        public _DPropGridEvents_DblClickEventHandler m_DblClickDelegate;
        /// <summary>
        /// Cookie returned by IConnectionPoint.Advise, stored by the provider and later passed to
        /// Unadvise; 0 until advised.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The delegate may set bCommit, which returns to the event source through the ref
        /// parameter; without a delegate it comes back unchanged.
        /// </summary>
        public void VerifyChoice(int lPropID, string strNewChoice, ref bool bCommit)
        {
            if (m_VerifyChoiceDelegate != null)
            {
                m_VerifyChoiceDelegate(lPropID, strNewChoice, ref bCommit); // Fire Delegate
            }
        }
        public void BtnClick(int lPropID)
        {
            if (m_BtnClickDelegate != null)
            {
                m_BtnClickDelegate(lPropID); // Fire Delegate
            }
        }
        /// <summary>
        /// The delegate can fill strChoice for the given property and index; without one the string
        /// is returned as passed in.
        /// </summary>
        public void LoadPropChoice(int lPropID, int lIndex, ref string strChoice)
        {
            if (m_LoadPropChoiceDelegate != null)
            {
                m_LoadPropChoiceDelegate(lPropID, lIndex, ref strChoice); // Fire Delegate
            }
        }
        /// <summary>
        /// Without a delegate, KeyAscii returns unchanged.
        /// </summary>
        public void KeyPress(ref short KeyAscii)
        {
            if (m_KeyPressDelegate != null)
            {
                m_KeyPressDelegate(ref KeyAscii); // Fire Delegate
            }
        }
        public void Click()
        {
            if (m_ClickDelegate != null)
            {
                m_ClickDelegate(); // Fire Delegate
            }
        }
        public void MouseDown(short Button, short Shift, int X, int Y)
        {
            if (m_MouseDownDelegate != null)
            {
                m_MouseDownDelegate(Button, Shift, X, Y); // Fire Delegate
            }
        }
        public void MouseUp(short Button, short Shift, int X, int Y)
        {
            if (m_MouseUpDelegate != null)
            {
                m_MouseUpDelegate(Button, Shift, X, Y); // Fire Delegate
            }
        }
        public void KeyDown(ref short KeyCode, short Shift)
        {
            if (m_KeyDownDelegate != null)
            {
                m_KeyDownDelegate(ref KeyCode, Shift); // Fire Delegate
            }
        }
        public void KeyUp(ref short KeyCode, short Shift)
        {
            if (m_KeyUpDelegate != null)
            {
                m_KeyUpDelegate(ref KeyCode, Shift); // Fire Delegate
            }
        }
        public void DblClick()
        {
            if (m_DblClickDelegate != null)
            {
                m_DblClickDelegate(); // Fire Delegate
            }
        }
        /// <summary>
        /// Internal, so only code in this assembly, such as the provider, creates helpers; the
        /// assignments match the defaults the runtime already gives these fields.
        /// </summary>
        internal _DPropGridEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_VerifyChoiceDelegate = null;
            m_BtnClickDelegate = null;
            m_LoadPropChoiceDelegate = null;
            m_KeyPressDelegate = null;
            m_ClickDelegate = null;
            m_MouseDownDelegate = null;
            m_MouseUpDelegate = null;
            m_KeyDownDelegate = null;
            m_KeyUpDelegate = null;
            m_DblClickDelegate = null;
        }
    }
}
