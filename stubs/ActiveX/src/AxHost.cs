// Stand-in for System.Windows.Forms.AxHost, whose window Mono cannot create: a UserControl that hosts,
// docked inside itself, the managed control standing in for the ActiveX control of the wrapper's CLSID,
// and connects the wrapper's event sink to that control.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ActiveX
{
    public abstract class AxHost : UserControl, ISupportInitialize
    {
        private readonly Control ocx;
        private AboutBoxDelegate aboutBox;
        private ContainerControl containingControl;

        protected AxHost(string clsid)
        {
            ocx = NewOcx(new Guid(clsid));
            ocx.Dock = DockStyle.Fill;
            Controls.Add(ocx);
            AttachInterfaces();
            CreateSink();
        }

        private static Control NewOcx(Guid clsid)
        {
            if (clsid == new Guid("903300b3-94aa-4782-a80e-07b5cdbe5233"))
                return new Progedit();
            if (clsid == new Guid("b91033d9-4a67-4ad5-aa7e-2fb918262d08"))
                return new PropGrid();
            if (clsid == new Guid("c4b83c5f-7985-4992-94ae-30508842e1c1"))
                return new Rcsvideo();
            throw new System.Runtime.InteropServices.COMException("Class not registered: " + clsid, unchecked((int)0x80040154));
        }

        /// <summary>Kept for the designer code; the managed controls have no persisted state.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public System.Windows.Forms.AxHost.State OcxState { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ContainerControl ContainingControl
        {
            get { return containingControl ?? ParentContainer(); }
            set { containingControl = value; }
        }

        private ContainerControl ParentContainer()
        {
            Control c = Parent;
            while (c != null && !(c is ContainerControl))
                c = c.Parent;
            return (ContainerControl)c;
        }

        public new virtual bool Enabled
        {
            get { return base.Enabled; }
            set { base.Enabled = value; }
        }

        /// <summary>Focus sits in the hosted control, as it sat in the ActiveX window.</summary>
        public override bool Focused
        {
            get { return ContainsFocus; }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            ocx.Focus();
        }

        protected object GetOcx()
        {
            return ocx;
        }

        protected bool PropsValid()
        {
            return true;
        }

        protected virtual void AttachInterfaces()
        {
        }

        protected virtual void CreateSink()
        {
        }

        protected virtual void DetachSink()
        {
        }

        protected delegate void AboutBoxDelegate();

        protected void SetAboutBoxDelegate(AboutBoxDelegate d)
        {
            aboutBox = d;
        }

        protected static Color GetColorFromOleColor(uint color)
        {
            return ColorTranslator.FromOle((int)color);
        }

        protected static uint GetOleColorFromColor(Color color)
        {
            return (uint)ColorTranslator.ToOle(color);
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                DetachSink();
            base.Dispose(disposing);
        }

        /// <summary>Connects a sink to the events of a hosted control.</summary>
        public class ConnectionPointCookie
        {
            private IEventSource source;

            public ConnectionPointCookie(object source, object sink, Type eventInterface)
            {
                if (!eventInterface.IsInstanceOfType(sink))
                    throw new InvalidCastException("The sink does not implement " + eventInterface.Name);
                this.source = (IEventSource)source;
                this.source.Advise(sink);
            }

            public void Disconnect()
            {
                if (source != null)
                    source.Unadvise();
                source = null;
            }
        }
    }

    internal interface IEventSource
    {
        void Advise(object sink);
        void Unadvise();
    }

    /// <summary>Base of the hosted controls: holds the connected sink of their event interface.</summary>
    internal abstract class OcxControl<TEvents> : UserControl, IEventSource where TEvents : class
    {
        protected TEvents Events;

        void IEventSource.Advise(object sink)
        {
            Events = (TEvents)sink;
        }

        void IEventSource.Unadvise()
        {
            Events = null;
        }

        /// <summary>VB button code: 1 left, 2 right, 4 middle.</summary>
        protected static short Button(MouseButtons b)
        {
            return (short)(((b & MouseButtons.Left) != 0 ? 1 : 0) | ((b & MouseButtons.Right) != 0 ? 2 : 0) | ((b & MouseButtons.Middle) != 0 ? 4 : 0));
        }

        /// <summary>VB shift state: 1 Shift, 2 Ctrl, 4 Alt.</summary>
        protected static short Shift()
        {
            Keys k = ModifierKeys;
            return (short)(((k & Keys.Shift) != 0 ? 1 : 0) | ((k & Keys.Control) != 0 ? 2 : 0) | ((k & Keys.Alt) != 0 ? 4 : 0));
        }

        /// <summary>Wires a child's (or this control's) input to the OCX-style events.</summary>
        protected void Forward(Control c, Action<short, short, int, int> down, Action<short, short, int, int> move, Action<short, short, int, int> up)
        {
            c.MouseDown += (s, e) => down(Button(e.Button), Shift(), e.X, e.Y);
            c.MouseMove += (s, e) => move(Button(e.Button), Shift(), e.X, e.Y);
            c.MouseUp += (s, e) => up(Button(e.Button), Shift(), e.X, e.Y);
        }
    }
}
