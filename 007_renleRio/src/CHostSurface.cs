/*
 * Hosts a forms design surface and republishes what happens on it as its own events. Construction
 * registers a CMenuCommandService, and Initialize must then run once the root component exists.
 * Initialize adds the serialization and undo services and subscribes to the selection,
 * component-change and undo services. Each subscription forwards through a raise_ method, so
 * listeners get selection, add, change, remove, rename and undo notifications from this surface.
 * Mouse and double-click events fire only through the public Raise methods, and ReloadComponents
 * delegates to the loader assigned through Loader.
 */
namespace renleRio
{
    using beldaNor;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.ComponentModel.Design.Serialization;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Resources;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    internal class CHostSurface : DesignSurface
    {
        /// <summary>
        /// Backing delegates for the custom events below. Each add or remove replaces the field
        /// with a combined or reduced delegate, and a null field means there are no subscribers.
        /// </summary>
        private ComponentEventHandler ComponentAddedEvent;
        private ComponentChangedEventHandler ComponentChangedEvent;
        private ComponentEventHandler ComponentRemovedEvent;
        private ComponentRenameEventHandler ComponentRenameEvent;
        private EventHandler DoubleClickEvent;
        private EventHandler MouseDownEvent;
        private EventHandler MouseUpEvent;
        private UndoEventHandler UndoEvent;
        private SelectionChangedEventHandler SelectionChangedEvent;
        /// <summary>
        /// These three service references and m_undoService are filled in by Initialize and stay
        /// null until it reaches them.
        /// </summary>
        private IComponentChangeService m_changeService;
        private IMenuCommandService m_menuCommandService;
        private ISelectionService m_selectionService;
        /// <summary>
        /// Set only through the Loader property; ReloadComponents relies on it being assigned.
        /// </summary>
        private CBasicHostLoader m_loader;
        private MyUndoService m_undoService;

        /// <summary>
        /// Raised when the component-change service reports an added component, once Initialize has
        /// subscribed to it.
        /// </summary>
        public event ComponentEventHandler ComponentAdded
        {
            add
            {
                this.ComponentAddedEvent = (ComponentEventHandler) System.Delegate.Combine(this.ComponentAddedEvent, value);
            }
            remove
            {
                this.ComponentAddedEvent = (ComponentEventHandler) System.Delegate.Remove(this.ComponentAddedEvent, value);
            }
        }

        public event ComponentChangedEventHandler ComponentChanged
        {
            add
            {
                this.ComponentChangedEvent = (ComponentChangedEventHandler) System.Delegate.Combine(this.ComponentChangedEvent, value);
            }
            remove
            {
                this.ComponentChangedEvent = (ComponentChangedEventHandler) System.Delegate.Remove(this.ComponentChangedEvent, value);
            }
        }

        public event ComponentEventHandler ComponentRemoved
        {
            add
            {
                this.ComponentRemovedEvent = (ComponentEventHandler) System.Delegate.Combine(this.ComponentRemovedEvent, value);
            }
            remove
            {
                this.ComponentRemovedEvent = (ComponentEventHandler) System.Delegate.Remove(this.ComponentRemovedEvent, value);
            }
        }

        public event ComponentRenameEventHandler ComponentRename
        {
            add
            {
                this.ComponentRenameEvent = (ComponentRenameEventHandler) System.Delegate.Combine(this.ComponentRenameEvent, value);
            }
            remove
            {
                this.ComponentRenameEvent = (ComponentRenameEventHandler) System.Delegate.Remove(this.ComponentRenameEvent, value);
            }
        }

        /// <summary>
        /// Unlike the service-backed events, DoubleClick, MouseDown and MouseUp fire only when a
        /// caller invokes the matching Raise method.
        /// </summary>
        public event EventHandler DoubleClick
        {
            add
            {
                this.DoubleClickEvent = (EventHandler) System.Delegate.Combine(this.DoubleClickEvent, value);
            }
            remove
            {
                this.DoubleClickEvent = (EventHandler) System.Delegate.Remove(this.DoubleClickEvent, value);
            }
        }

        public event EventHandler MouseDown
        {
            add
            {
                this.MouseDownEvent = (EventHandler) System.Delegate.Combine(this.MouseDownEvent, value);
            }
            remove
            {
                this.MouseDownEvent = (EventHandler) System.Delegate.Remove(this.MouseDownEvent, value);
            }
        }

        public event EventHandler MouseUp
        {
            add
            {
                this.MouseUpEvent = (EventHandler) System.Delegate.Combine(this.MouseUpEvent, value);
            }
            remove
            {
                this.MouseUpEvent = (EventHandler) System.Delegate.Remove(this.MouseUpEvent, value);
            }
        }

        /// <summary>
        /// Forwarded from MyUndoService.UndoChanged after Initialize has subscribed to it.
        /// </summary>
        public event UndoEventHandler UndoChanged
        {
            add
            {
                this.UndoEvent = (UndoEventHandler) System.Delegate.Combine(this.UndoEvent, value);
            }
            remove
            {
                this.UndoEvent = (UndoEventHandler) System.Delegate.Remove(this.UndoEvent, value);
            }
        }

        /// <summary>
        /// Carries the selected components instead of the selection service's plain EventArgs.
        /// </summary>
        public event SelectionChangedEventHandler SelectionChanged
        {
            add
            {
                this.SelectionChangedEvent = (SelectionChangedEventHandler) System.Delegate.Combine(this.SelectionChangedEvent, value);
            }
            remove
            {
                this.SelectionChangedEvent = (SelectionChangedEventHandler) System.Delegate.Remove(this.SelectionChangedEvent, value);
            }
        }

        /// <summary>
        /// Event data for SelectionChanged; SelectedComponents holds the collection the selection
        /// service returned at the moment of the change.
        /// </summary>
        public class SelectionChangedEventArgs : System.EventArgs
        {
            public ICollection SelectedComponents;
        }

        public delegate void SelectionChangedEventHandler(object sender, CHostSurface.SelectionChangedEventArgs e);

        /// <summary>
        /// The parent provider goes to the base so that services not registered here can come from
        /// it. The flag is set only after registration succeeds, so if registering the command
        /// service throws, the finally disposes the base surface before the exception escapes.
        /// </summary>
        public CHostSurface(IServiceProvider parentProvider) : base(parentProvider)
        {
            bool flag = false;
            try
            {
                // The surface itself is the command service's provider, so that service finds the
                // designer host through this surface.
                this.AddService(typeof(IMenuCommandService), new CMenuCommandService(this));
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Same registration and failure handling as the other constructor, without a parent
        /// provider.
        /// </summary>
        public CHostSurface()
        {
            bool flag = false;
            try
            {
                this.AddService(typeof(IMenuCommandService), new CMenuCommandService(this));
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Registers the instance in the base surface's container, so later lookups through
        /// ServiceContainer find it.
        /// </summary>
        public void AddService(Type type, object serviceInstance)
        {
            base.ServiceContainer.AddService(type, serviceInstance);
        }

        /// <summary>
        /// Builds a designer for each component and adjusts the component as well. VideoBox and Led
        /// get fixed starting sizes, and every Control gets the default fore color and its own copy
        /// of the default font. A MainMenu is attached to the root form.
        /// </summary>
        protected override System.ComponentModel.Design.IDesigner CreateDesigner(IComponent component, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool rootDesigner)
        {
            System.ComponentModel.Design.IDesigner designer = null;
            System.Windows.Forms.Control control = null;
            if (component is System.Windows.Forms.MainMenu)
            {
                // A MainMenu skips the base path and gets the designer registered for it through
                // TypeDescriptor.
                designer = TypeDescriptor.CreateDesigner(component, typeof(System.ComponentModel.Design.IDesigner));
            }
            else
            {
                // Sizes are set before the designer is created: 100 by 75 for a VideoBox and 75 by
                // 24 for a Led.
                if (component is VideoBox)
                {
                    ((VideoBox)component).Size = new System.Drawing.Size(100, 75);
                }
                else if (component is Led)
                {
                    ((Led)component).Size = new System.Drawing.Size(75, 24);
                }
                designer = base.CreateDesigner(component, rootDesigner);
            }
            control = component as System.Windows.Forms.Control;
            if (control != null)
            {
                control.ForeColor = System.Windows.Forms.Control.DefaultForeColor;
                // Cloning gives each control a separate Font object instead of the shared static
                // default.
                control.Font = (Font) System.Windows.Forms.Control.DefaultFont.Clone();
            }
            if (component is System.Windows.Forms.MainMenu)
            {
                // The menu must be sited and the root component must be a Form; otherwise the
                // lookup or the cast throws.
                System.ComponentModel.Design.IDesignerHost host = (System.ComponentModel.Design.IDesignerHost) component.Site.GetService(typeof(System.ComponentModel.Design.IDesignerHost));
                System.Windows.Forms.Form rootComponent = (System.Windows.Forms.Form) host.RootComponent;
                rootComponent.Menu = (System.Windows.Forms.MainMenu) component;
            }
            return designer;
        }

        /// <summary>
        /// Requires Initialize to have stored m_menuCommandService; GlobalInvoke runs the handler
        /// registered for the command.
        /// </summary>
        public void ExecMenuCommand(CommandID command)
        {
            this.m_menuCommandService.GlobalInvoke(command);
        }

        /// <summary>
        /// Completes setup once the host has a root component, and it should run only once.
        /// ServiceContainer.AddService throws for a type already registered, so a second call ends
        /// in the error message box.
        /// </summary>
        public void Initialize()
        {
            Type rootComponentClassType = null;
            IDesignerHost host = null;
            Control control = null;
            Exception exception = null;
            control = null;
            host = (IDesignerHost) base.GetService(typeof(IDesignerHost));
            // With no designer host, nothing is set up and no error is shown.
            if (host == null)
            {
            }
            else
            {
                try
                {
                    rootComponentClassType = host.RootComponent.GetType();
                    // This is an exact type match, so a class derived from Form is rejected too
                    // and goes to the catch below.
                    if (rootComponentClassType == typeof(Form))
                    {
                        control = (Control) (object) this.View;
                        // View is returned as object and cast to Control so that the design view
                        // gets a white background.
                        control.BackColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        throw new Exception("Undefined Host Type: " + rootComponentClassType.ToString());
                    }
                    // The serialization and undo services are registered before the lookups below.
                    // MyUndoService is then fetched back from the same container.
                    this.AddService(typeof(ComponentSerializationService), new CodeDomComponentSerializationService(this.ServiceContainer));
                    this.AddService(typeof(IDesignerSerializationService), new DesignerSerializationService(this.ServiceContainer));
                    this.AddService(typeof(MyUndoService), new MyUndoService(this.ServiceContainer));
                    this.m_selectionService = (ISelectionService) this.ServiceContainer.GetService(typeof(ISelectionService));
                    // Subscriptions happen in this order, so an exception partway leaves the later
                    // events unforwarded.
                    this.m_selectionService.SelectionChanged += new EventHandler(this.selectionService_SelectionChanged);
                    this.m_changeService = (IComponentChangeService) this.ServiceContainer.GetService(typeof(IComponentChangeService));
                    this.m_changeService.ComponentAdded += new ComponentEventHandler(this.changeService_ComponentAdded);
                    this.m_changeService.ComponentChanged += new ComponentChangedEventHandler(this.changeService_ComponentChanged);
                    this.m_changeService.ComponentRemoved += new ComponentEventHandler(this.changeService_ComponentRemoved);
                    this.m_changeService.ComponentRename += new ComponentRenameEventHandler(this.changeService_ComponentRename);
                    this.m_menuCommandService = (IMenuCommandService) this.ServiceContainer.GetService(typeof(IMenuCommandService));
                    this.m_undoService = (MyUndoService) this.ServiceContainer.GetService(typeof(MyUndoService));
                    this.m_undoService.UndoChanged += new UndoEventHandler(this.undoService_UndoChanged);
                }
                catch (Exception exception1)
                {
                    exception = exception1;
                    // Any failure above, including a missing root component, ends here as a
                    // message box and is not passed to the caller.
                    Utils.MsgBox(string.Format("GUIBuilder HostSurface Initialize Error:\n\n{0}", exception.Message), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Public entry points that let code outside the surface raise the mouse and double-click
        /// events.
        /// </summary>
        public void RaiseDoubleClick(object sender, EventArgs e)
        {
            this.raise_DoubleClick(sender, e);
        }

        public void RaiseMouseDown(object sender, EventArgs e)
        {
            this.raise_MouseDown(sender, e);
        }

        public void RaiseMouseUp(object sender, EventArgs e)
        {
            this.raise_MouseUp(sender, e);
        }

        /// <summary>
        /// Throws NullReferenceException if Loader was never assigned.
        /// </summary>
        public void ReloadComponents()
        {
            this.Loader.ReloadComponents();
        }

        /// <summary>
        /// Each raise method copies the delegate into a local first. A handler removed between the
        /// null check and the call therefore cannot cause a null invocation. With no subscribers,
        /// nothing happens.
        /// </summary>
        protected void raise_ComponentAdded(object value0, ComponentEventArgs value1)
        {
            ComponentEventHandler componentAddedEvent = null;
            componentAddedEvent = this.ComponentAddedEvent;
            if (componentAddedEvent != null)
            {
                componentAddedEvent(value0, value1);
            }
        }

        protected void raise_ComponentChanged(object value0, ComponentChangedEventArgs value1)
        {
            ComponentChangedEventHandler componentChangedEvent = null;
            componentChangedEvent = this.ComponentChangedEvent;
            if (componentChangedEvent != null)
            {
                componentChangedEvent(value0, value1);
            }
        }

        protected void raise_ComponentRemoved(object value0, ComponentEventArgs value1)
        {
            ComponentEventHandler componentRemovedEvent = null;
            componentRemovedEvent = this.ComponentRemovedEvent;
            if (componentRemovedEvent != null)
            {
                componentRemovedEvent(value0, value1);
            }
        }

        protected void raise_ComponentRename(object value0, ComponentRenameEventArgs value1)
        {
            ComponentRenameEventHandler componentRenameEvent = null;
            componentRenameEvent = this.ComponentRenameEvent;
            if (componentRenameEvent != null)
            {
                componentRenameEvent(value0, value1);
            }
        }

        protected void raise_DoubleClick(object value0, System.EventArgs value1)
        {
            EventHandler doubleClickEvent = null;
            doubleClickEvent = this.DoubleClickEvent;
            if (doubleClickEvent != null)
            {
                doubleClickEvent(value0, value1);
            }
        }

        protected void raise_MouseDown(object value0, System.EventArgs value1)
        {
            EventHandler mouseDownEvent = null;
            mouseDownEvent = this.MouseDownEvent;
            if (mouseDownEvent != null)
            {
                mouseDownEvent(value0, value1);
            }
        }

        protected void raise_MouseUp(object value0, System.EventArgs value1)
        {
            EventHandler mouseUpEvent = null;
            mouseUpEvent = this.MouseUpEvent;
            if (mouseUpEvent != null)
            {
                mouseUpEvent(value0, value1);
            }
        }

        protected void raise_UndoChanged(object value0, UndoEventArgs value1)
        {
            UndoEventHandler undoEvent = null;
            undoEvent = this.UndoEvent;
            if (undoEvent != null)
            {
                undoEvent(value0, value1);
            }
        }

        protected void raise_SelectionChanged(object value0, CHostSurface.SelectionChangedEventArgs value1)
        {
            SelectionChangedEventHandler selectionChangedEvent = null;
            selectionChangedEvent = this.SelectionChangedEvent;
            if (selectionChangedEvent != null)
            {
                selectionChangedEvent(value0, value1);
            }
        }

        /// <summary>
        /// Handlers for the component-change service; each forwards sender and arguments unchanged.
        /// </summary>
        private void changeService_ComponentAdded(object sender, ComponentEventArgs e)
        {
            this.raise_ComponentAdded(sender, e);
        }

        private void changeService_ComponentChanged(object sender, ComponentChangedEventArgs e)
        {
            this.raise_ComponentChanged(sender, e);
        }

        private void changeService_ComponentRemoved(object sender, ComponentEventArgs e)
        {
            this.raise_ComponentRemoved(sender, e);
        }

        private void changeService_ComponentRename(object sender, ComponentRenameEventArgs e)
        {
            this.raise_ComponentRename(sender, e);
        }

        /// <summary>
        /// Raises nothing while m_selectionService is null. Otherwise it takes a snapshot of the
        /// current selection into the event data.
        /// </summary>
        private void selectionService_SelectionChanged(object sender, System.EventArgs e)
        {
            SelectionChangedEventArgs e2 = null;
            if (this.m_selectionService != null)
            {
                e2 = new SelectionChangedEventArgs();
                e2.SelectedComponents = this.m_selectionService.GetSelectedComponents();
                this.raise_SelectionChanged(sender, e2);
            }
        }

        private void undoService_UndoChanged(object sender, UndoEventArgs e)
        {
            this.raise_UndoChanged(sender, e);
        }

        public void VerbHandler(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Gets or sets the loader used by ReloadComponents; the surface never creates one itself.
        /// </summary>
        public CBasicHostLoader Loader
        {
            get
            {
                CBasicHostLoader m_loader = this.m_loader;
                return m_loader;
            }
            set
            {
                this.m_loader = value;
            }
        }
    }
}
