// Stand-in for the VSTO ribbon types (Microsoft.Office.Tools.Ribbon) that the add-in's designer
// code calls; VSTO cannot be had here. PerformLoad and PerformClick are how the host raises events.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Microsoft.Office.Tools.Ribbon
{
    public delegate void RibbonControlEventHandler(object sender, RibbonControlEventArgs e);

    public delegate void RibbonUIEventHandler(object sender, RibbonUIEventArgs e);

    public class RibbonControlEventArgs : System.EventArgs
    {
        public RibbonControlEventArgs(RibbonControl control)
        {
            this.Control = control;
        }

        public RibbonControl Control { get; private set; }
    }

    public class RibbonUIEventArgs : System.EventArgs
    {
    }

    public enum RibbonControlIdType
    {
        Custom = 0,
        Office = 1
    }

    public class RibbonControlId
    {
        public RibbonControlIdType ControlIdType { get; set; }

        public string OfficeId { get; set; }
    }

    public abstract class RibbonControl
    {
        public string Name { get; set; }

        public string Label { get; set; }

        /// <summary>
        /// The three layout calls have empty bodies in this stub, so nothing is deferred or laid
        /// out; in VSTO they suspend and resume the control's layout logic.
        /// </summary>
        public void SuspendLayout()
        {
        }

        public void ResumeLayout(bool performLayout)
        {
        }

        public void PerformLayout()
        {
        }
    }

    public class RibbonTab : RibbonControl
    {
        public RibbonTab()
        {
            this.ControlId = new RibbonControlId();
            this.Groups = new List<RibbonGroup>();
        }

        public RibbonControlId ControlId { get; private set; }

        public IList<RibbonGroup> Groups { get; private set; }
    }

    public class RibbonGroup : RibbonControl
    {
        public RibbonGroup()
        {
            this.Items = new List<RibbonControl>();
        }

        public IList<RibbonControl> Items { get; private set; }
    }

    public class RibbonButton : RibbonControl
    {
        public RibbonButton()
        {
            this.ShowLabel = true;
        }

        public Microsoft.Office.Core.RibbonControlSize ControlSize { get; set; }

        public Image Image { get; set; }

        public string ScreenTip { get; set; }

        public bool ShowImage { get; set; }

        public bool ShowLabel { get; set; }

        public event RibbonControlEventHandler Click;

        public void PerformClick()
        {
            if (this.Click != null)
                this.Click(this, new RibbonControlEventArgs(this));
        }
    }

    public class RibbonFactory
    {
        public RibbonTab CreateRibbonTab()
        {
            return new RibbonTab();
        }

        public RibbonGroup CreateRibbonGroup()
        {
            return new RibbonGroup();
        }

        public RibbonButton CreateRibbonButton()
        {
            return new RibbonButton();
        }
    }

    public abstract class RibbonBase : System.ComponentModel.Component
    {
        protected RibbonBase()
        {
            this.Factory = new RibbonFactory();
            this.Tabs = new List<RibbonTab>();
        }

        public RibbonFactory Factory { get; private set; }

        public IList<RibbonTab> Tabs { get; private set; }

        public string Name { get; set; }

        public string RibbonType { get; set; }

        public event RibbonUIEventHandler Load;

        public void PerformLoad()
        {
            if (this.Load != null)
                this.Load(this, new RibbonUIEventArgs());
        }
    }

    public abstract class RibbonCollectionBase
    {
        private readonly AddInBase addIn;

        protected RibbonCollectionBase(AddInBase addIn)
        {
            this.addIn = addIn;
        }

        public T GetRibbon<T>() where T : RibbonBase
        {
            return this.addIn.Ribbons.OfType<T>().FirstOrDefault();
        }
    }
}
