// Stand-in for Word's window: the ribbon groups that the add-in handed over, the document's text
// (a DocumentView), and the visible task panes at the right.
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Ribbon;
using Word = Microsoft.Office.Interop.Word;

namespace WordHost
{
    /// <summary>
    /// Builds a window from the add-in's ribbons and task panes, refreshing the document view and
    /// visible panes after each button click or Redraw.
    /// </summary>
    public class HostForm : Form
    {
        private readonly Word.Application application;
        private readonly AddInBase addIn;
        private readonly DocumentView documentView = new DocumentView { Dock = DockStyle.Fill };
        private readonly Panel panes = new Panel { Dock = DockStyle.Right, Width = 300, Visible = false };
        private readonly ToolTip toolTip = new ToolTip();

        public HostForm(Word.Application application, AddInBase addIn)
        {
            this.application = application;
            this.addIn = addIn;
            this.Text = "Word (stand-in)";
            this.ClientSize = new Size(900, 560);

            TabControl tabs = new TabControl { Dock = DockStyle.Top, Height = 130 };
            foreach (RibbonTab tab in addIn.Ribbons.SelectMany(ribbon => ribbon.Tabs))
            {
                TabPage page = new TabPage(tab.ControlId.OfficeId == "TabHome" ? "Home" : tab.Label);
                FlowLayoutPanel groups = new FlowLayoutPanel { Dock = DockStyle.Fill };
                foreach (RibbonGroup group in tab.Groups)
                {
                    GroupBox box = new GroupBox { Text = group.Label, Height = 96, Width = 200 };
                    FlowLayoutPanel items = new FlowLayoutPanel { Dock = DockStyle.Fill };
                    // Only RibbonButton items get a control, unlike Word, which also shows the
                    // group's other ribbon controls.
                    foreach (RibbonButton ribbonButton in group.Items.OfType<RibbonButton>())
                        items.Controls.Add(this.CreateButton(ribbonButton));
                    box.Controls.Add(items);
                    groups.Controls.Add(box);
                }
                page.Controls.Add(groups);
                tabs.TabPages.Add(page);
            }

            this.Controls.Add(this.documentView);
            this.Controls.Add(this.panes);
            this.Controls.Add(tabs);
            application.Redraw += (sender, e) => this.ShowDocument();
            foreach (RibbonBase ribbon in addIn.Ribbons)
                ribbon.PerformLoad();
            this.ShowDocument();
        }

        private Button CreateButton(RibbonButton ribbonButton)
        {
            bool large = ribbonButton.ControlSize == Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            Button button = new Button
            {
                Name = ribbonButton.Name,
                Image = ribbonButton.ShowImage ? ribbonButton.Image : null,
                Text = ribbonButton.ShowLabel ? ribbonButton.Label : "",
                TextImageRelation = TextImageRelation.ImageAboveText,
                Size = large ? new Size(80, 64) : new Size(32, 32)
            };
            this.toolTip.SetToolTip(button, ribbonButton.ScreenTip);
            button.Click += (sender, e) =>
            {
                ribbonButton.PerformClick();
                this.ShowDocument();
            };
            return button;
        }

        private void ShowDocument()
        {
            foreach (CustomTaskPane pane in this.addIn.CustomTaskPanes)
            {
                GroupBox box = pane.Control.Parent as GroupBox;
                if (box == null)
                {
                    box = new GroupBox { Text = pane.Title, Dock = DockStyle.Fill };
                    pane.Control.Dock = DockStyle.Fill;
                    box.Controls.Add(pane.Control);
                    // Every pane is stacked in the one panel at the right whatever its
                    // DockPosition, unlike Word, which docks a pane where that property says.
                    this.panes.Controls.Add(box);
                }
                box.Visible = pane.Visible;
            }
            this.panes.Visible = this.addIn.CustomTaskPanes.Any(pane => pane.Visible);

            try
            {
                this.documentView.Document = this.application.ActiveDocument;
            }
            catch (COMException)
            {
                this.documentView.Document = null;
            }
            this.documentView.Invalidate();
        }
    }
}
