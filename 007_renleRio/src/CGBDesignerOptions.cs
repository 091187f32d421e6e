namespace renleRio
{
    using System.Drawing;
    using System.Windows.Forms.Design;

    /// <summary>
    /// The designer options the GUI builder sets, kept in fields: Mono's DesignerOptions throws
    /// NotImplementedException from each of these properties.
    /// </summary>
    internal class CGBDesignerOptions : DesignerOptions
    {
        public override bool EnableInSituEditing { get; set; }
        public override Size GridSize { get; set; }
        public override bool ObjectBoundSmartTagAutoShow { get; set; }
        public override bool ShowGrid { get; set; }
        public override bool SnapToGrid { get; set; }
        public override bool UseSmartTags { get; set; }
        public override bool UseSnapLines { get; set; }
    }
}
