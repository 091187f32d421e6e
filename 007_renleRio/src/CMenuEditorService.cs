/*
 * Lets menu designers read and replace the root form's menu through the designer host held in the
 * supplied service container. The service always reports itself active and filters no window
 * messages.
 */
namespace renleRio
{
    using System.ComponentModel.Design;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    internal class CMenuEditorService : IMenuEditorService
    {
        private ServiceContainer m_serviceContainer;

        public CMenuEditorService(ServiceContainer serviceContainer)
        {
            this.m_serviceContainer = serviceContainer;
        }

        public virtual Menu GetMenu()
        {
            Form rootComponent = null;
            IDesignerHost service = null;
            rootComponent = null;
            service = (IDesignerHost) this.m_serviceContainer.GetService(typeof(IDesignerHost));
            // Assumes the host exists and its root component is a Form; any other root makes the
            // cast throw.
            rootComponent = (Form) service.RootComponent;
            return rootComponent.Menu;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsActive()
        {
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool MessageFilter(ref Message m)
        {
            // Returning false leaves every message to normal processing.
            return false;
        }

        public virtual void SetMenu(Menu menu)
        {
            MainMenu mainMenu = null;
            Form form = null;
            IDesignerHost service = null;
            form = null;
            mainMenu = null;
            service = (IDesignerHost) this.m_serviceContainer.GetService(typeof(IDesignerHost));
            form = (Form) service.RootComponent;
            // Only a MainMenu can be assigned: a ContextMenu makes the cast throw
            // InvalidCastException, while null clears the form's menu.
            mainMenu = (MainMenu) menu;
            form.Menu = mainMenu;
        }

        public virtual void SetSelection(MenuItem item)
        {
        }
    }
}
