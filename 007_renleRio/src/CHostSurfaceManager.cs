using System;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms.Design;
using beldaNor;

namespace renleRio
{
	/// <summary>
	/// CHostSurfaceManager -- This class encapsulates aggregates design host surfaces.
	/// </summary>
    internal class CHostSurfaceManager : DesignSurfaceManager
    {
        /// <summary>
        ///  The active designer surface.
        /// </summary>
        CHostSurface m_activeSurface;
        /// <summary>
        ///  Initializes a new instance of CHostSurfaceManager class.
        /// </summary>
        /// <param name="options">The set of options supported by the designer.</param>
        public CHostSurfaceManager(System.Windows.Forms.Design.DesignerOptions options)			
        {
            // If any service registration below throws, the manager disposes itself before the
            // exception propagates.
            bool success = false;

            try
            {
                // create a service container
                using(DesignSurfaceManager dsm = new DesignSurfaceManager());
            
                // connect the name creation service ...
                AddService(typeof(INameCreationService), new CNameCreationService());

                // ... track the active surface whenever it changes ...
                ActiveDesignSurfaceChanged += new ActiveDesignSurfaceChangedEventHandler(ActiveDesignSurfaceChangedHandler);

                // ... connect the designer options service ...
                AddService(typeof(DesignerOptionService), new CDesignerOptionService(options));

                // ... and connect a toolbox
                AddService(typeof(System.Drawing.Design.IToolboxService), new CToolbox());

                success = true;
            }
            finally 
            {
                if (!success)
                    Dispose(true);
            }
        }
        #region Properties
        /// <summary>
        ///  Provides access to the ActiveSurface property.
        /// </summary>
        public CHostSurface ActiveSurface { get { return (CHostSurface)m_activeSurface; } }
        #endregion
        #region Public Methods
		/// <summary>
		/// AddService will add an object that implements a service. This method will not
		/// overwrite a service that already exists but will throw an exception.  You can, 
		/// if you want to, override a exisiting service by addingit to the parent.
		/// </summary>
		public void AddService(Type type, object serviceInstance)
		{
			// Services go into this manager's container, which GetNewHost passes as parent
			// provider to every surface. The name creation, designer option and toolbox services
			// are therefore shared by all surfaces. Adding a type that is already registered
			// throws ArgumentException.
			ServiceContainer.AddService(type, serviceInstance);
		}
        /// <summary>
        /// Called to create a new-host CHostSurface and return it as a UI control.
        /// </summary>
        public ctlHostControl GetNewHost(CGBForm form)
        {
            CHostSurface hostSurface = null;
            CBasicHostLoader hostLoader = null;

            // The cast holds because CreateDesignSurfaceCore only creates CHostSurface instances.
            hostSurface = (CHostSurface)CreateDesignSurface((IServiceProvider)ServiceContainer);
            // The three GetNewHost overloads differ only in what CBasicHostLoader is built from: a
            // form model, a source file name, or a root component type.
            hostLoader = new CBasicHostLoader(form);
            hostSurface.BeginLoad(hostLoader);
            hostSurface.Loader = hostLoader;
            hostSurface.Initialize();
            // setting the active surface will raise events to update the currently selected objects
            // on the active property grid.
            ActiveDesignSurface = hostSurface;

            // The host control is built after the surface becomes active and embeds the surface's
            // View.
            ctlHostControl host = new ctlHostControl(hostSurface);

            return host;
        }
        /// <summary>
        /// Called to create a new-host CHostSurface and return it as a UI control.
        /// </summary>
        /// <param name="fileName">path and file name of source file where root object is initialized</param>
        public ctlHostControl GetNewHost(string fileName)
        {
            CHostSurface hostSurface = null;
            CBasicHostLoader hostLoader = null;

            hostSurface = (CHostSurface)CreateDesignSurface((IServiceProvider) ServiceContainer);
            hostLoader = new CBasicHostLoader(fileName);
            hostSurface.BeginLoad(hostLoader);
            hostSurface.Loader = hostLoader;
            hostSurface.Initialize();
            // setting the active surface will raise events to update the currently selected objects
            // on the active property grid.
            ActiveDesignSurface = hostSurface;

            ctlHostControl host = new ctlHostControl(hostSurface);

            return host;
        }
        /// <summary>
        /// Called to create a new-host CHostSurface and return it as a UI control.
        /// </summary>
        /// <param name="rootComponentType">type of class that implments root component.</param>
        public ctlHostControl GetNewHost(Type rootComponentType)
        {
            CHostSurface hostSurface = null;
            CBasicHostLoader hostLoader = null;

            hostSurface = (CHostSurface)CreateDesignSurface((IServiceProvider)ServiceContainer);
            hostLoader = new CBasicHostLoader(rootComponentType);
            hostSurface.BeginLoad(hostLoader);
            hostSurface.Loader = hostLoader;
            hostSurface.Initialize();
            // setting the active surface will raise events to update the currently selected objects
            // on the active property grid.
            ActiveDesignSurface = hostSurface;

            ctlHostControl host = new ctlHostControl(hostSurface);

            return host;
        }
		/// <summary>
		/// This method is called to create a new design surface. You can override
		/// this method and return an instance of your own design surface
		/// </summary>
        protected override DesignSurface CreateDesignSurfaceCore(IServiceProvider parentProvider)
		{
            // Every surface from this manager is a CHostSurface; the casts in GetNewHost and in
            // the change handler rely on this.
            DesignSurface ds = new CHostSurface(parentProvider);
            return ds;
		}
        #endregion
        #region Event Handlers
        /// <summary>
        ///  This recieves notification of a change in active surface.
        /// </summary>
        /// <param name="e">ActiveDesignSurfaceChangedEventArgs describing the change in active surface.</param>
        private void ActiveDesignSurfaceChangedHandler(Object sender, ActiveDesignSurfaceChangedEventArgs e)
        {
            // This handler is the only writer of m_activeSurface. NewSurface is null when no
            // surface remains active, so ActiveSurface can then return null.
            m_activeSurface = (CHostSurface)e.NewSurface;
        }
        #endregion 
    }
}
