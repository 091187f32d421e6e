/*
 * Extends the standard menu command service with a designer-host reference and a context-menu
 * override. The host is taken from the provider at construction, and the override works on the
 * current primary selection.
 */
namespace renleRio
{
    using beldaNor;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    internal class CMenuCommandService : MenuCommandService
    {
        private IDesignerHost m_host;

        public CMenuCommandService(IServiceProvider serviceProvider) : base(serviceProvider)
        {
            bool flag = false;
            try
            {
                this.m_host = (IDesignerHost) serviceProvider.GetService(typeof(IDesignerHost));
                flag = true;
            }
            finally
            {
                // The flag is set only after the lookup succeeds, so a lookup that throws disposes
                // the base service before the exception escapes.
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        public override void ShowContextMenu(CommandID menuID, int x, int y)
        {
            IComponent c = null;
            ISelectionService service = null;
            c = null;
            IDesigner designer = null;
            service = null;
            // Depends on m_host being non-null; the primary selection is cast to IComponent and
            // its designer resolved through the host.
            service = (ISelectionService) this.m_host.GetService(typeof(ISelectionService));
            c = (IComponent) service.PrimarySelection;
            designer = this.m_host.GetDesigner(c);
        }
    }
}
