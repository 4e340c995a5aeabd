namespace RememberWordAddIn
{
    [System.Diagnostics.DebuggerNonUserCode]
    public sealed partial class ThisAddIn : Microsoft.Office.Tools.AddInBase
    {
        /// <summary>
        /// Called by the host when it starts the add-in.
        /// </summary>
        protected override void Initialize()
        {
            Globals.ThisAddIn = this;
            Globals.Ribbons = new ThisRibbonCollection(this);
        }

        /// <summary>
        /// The ribbons that the add-in hands to the host.
        /// </summary>
        protected override Microsoft.Office.Tools.Ribbon.RibbonBase[] CreateRibbonObjects()
        {
            return new Microsoft.Office.Tools.Ribbon.RibbonBase[] { new RememberRibbon() };
        }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    internal sealed partial class Globals
    {
        private Globals()
        {
        }

        internal static ThisAddIn ThisAddIn { get; set; }

        internal static ThisRibbonCollection Ribbons { get; set; }
    }

    partial class ThisRibbonCollection
    {
        internal ThisRibbonCollection(Microsoft.Office.Tools.AddInBase addIn)
            : base(addIn)
        {
        }
    }
}
