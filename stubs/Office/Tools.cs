// Stand-in for the VSTO runtime's add-in types (Microsoft.Office.Tools); VSTO cannot be had here.
// The host (stubs/WordHost) creates the add-in, starts it with Word's Application, shows the ribbons
// it hands over and docks its visible task panes.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.Office.Tools
{
    public abstract class AddInBase
    {
        public Microsoft.Office.Interop.Word.Application Application { get; private set; }

        public CustomTaskPaneCollection CustomTaskPanes { get; private set; }

        /// <summary>
        /// The ribbons that the add-in handed to the host when it started.
        /// </summary>
        public Microsoft.Office.Tools.Ribbon.RibbonBase[] Ribbons { get; private set; }

        /// <summary>
        /// Called by the host once, after it has created the add-in.
        /// </summary>
        public void Start(Microsoft.Office.Interop.Word.Application application)
        {
            this.Application = application;
            this.CustomTaskPanes = new CustomTaskPaneCollection();
            this.Initialize();
            this.Ribbons = this.CreateRibbonObjects();
        }

        protected abstract void Initialize();

        protected abstract Microsoft.Office.Tools.Ribbon.RibbonBase[] CreateRibbonObjects();
    }

    public class CustomTaskPane
    {
        internal CustomTaskPane(UserControl control, string title)
        {
            this.Control = control;
            this.Title = title;
        }

        public UserControl Control { get; private set; }

        public string Title { get; private set; }

        public bool Visible { get; set; }
    }

    public class CustomTaskPaneCollection : IEnumerable<CustomTaskPane>
    {
        private readonly List<CustomTaskPane> panes = new List<CustomTaskPane>();

        public CustomTaskPane Add(UserControl control, string title)
        {
            CustomTaskPane pane = new CustomTaskPane(control, title);
            this.panes.Add(pane);
            return pane;
        }

        public IEnumerator<CustomTaskPane> GetEnumerator()
        {
            return this.panes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
