/*
 * Builds the designer option tree from a DesignerOptions object supplied at construction. When the
 * framework asks for the root collection, it creates a "WindowsFormsDesigner" node with a
 * "General" child. That child's values come from a new CGBDesignerOptions object.
 */
namespace renleRio
{
    using System.ComponentModel.Design;
    using System.Windows.Forms.Design;

    internal class CDesignerOptionService : DesignerOptionService
    {
        private DesignerOptions m_options;

        public CDesignerOptionService(DesignerOptions options)
        {
            this.m_options = options;
        }

        protected override void PopulateOptionCollection(DesignerOptionCollection options)
        {
            DesignerOptions options2 = null;
            DesignerOptionCollection initParent = null;
            DesignerOptionCollection collection2 = null;
            // Only the call for the root collection builds the tree; calls for child collections
            // add nothing.
            if (options.Parent == null)
            {
                initParent = this.CreateOptionCollection(options, "WindowsFormsDesigner", null);
                options2 = new CGBDesignerOptions();
                options2.UseSnapLines = this.m_options.UseSnapLines;
                options2.SnapToGrid = this.m_options.SnapToGrid;
                options2.ShowGrid = this.m_options.ShowGrid;
                options2.GridSize = this.m_options.GridSize;
                // Smart tags stay off and in-situ editing stays on, whatever the supplied options
                // say.
                options2.UseSmartTags = false;
                options2.ObjectBoundSmartTagAutoShow = false;
                options2.EnableInSituEditing = true;
                collection2 = this.CreateOptionCollection(initParent, "General", options2);
            }
        }
    }
}
