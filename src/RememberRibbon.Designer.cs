namespace RememberWordAddIn
{
    partial class RememberRibbon : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        public RememberRibbon()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tab1 = this.Factory.CreateRibbonTab();
            this.groupMain = this.Factory.CreateRibbonGroup();
            this.btnAnalyze = this.Factory.CreateRibbonButton();
            this.btnSettings = this.Factory.CreateRibbonButton();
            this.btnClearHighlights = this.Factory.CreateRibbonButton();
            this.tab1.SuspendLayout();
            this.groupMain.SuspendLayout();
            // 
            // tab1
            // 
            this.tab1.ControlId.ControlIdType = Microsoft.Office.Tools.Ribbon.RibbonControlIdType.Office;
            this.tab1.ControlId.OfficeId = "TabHome";
            this.tab1.Groups.Add(this.groupMain);
            this.tab1.Label = "TabHome";
            this.tab1.Name = "tab1";
            // 
            // groupMain
            // 
            this.groupMain.Items.Add(this.btnAnalyze);
            this.groupMain.Items.Add(this.btnSettings);
            this.groupMain.Items.Add(this.btnClearHighlights);
            this.groupMain.Label = "Remember";
            this.groupMain.Name = "groupMain";
            // 
            // btnAnalyze
            // 
            this.btnAnalyze.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnAnalyze.Image = global::RememberWordAddIn.Properties.Resources.Analyze64;
            this.btnAnalyze.Label = "Analyze";
            this.btnAnalyze.Name = "btnAnalyze";
            this.btnAnalyze.ScreenTip = "Analyze document";
            this.btnAnalyze.ShowImage = true;
            this.btnAnalyze.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnAnalyze_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.Image = global::RememberWordAddIn.Properties.Resources.Settings16;
            this.btnSettings.Label = "Settings";
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.ScreenTip = "Open Add-In settings";
            this.btnSettings.ShowImage = true;
            this.btnSettings.ShowLabel = false;
            this.btnSettings.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnSettings_Click);
            // 
            // btnClearHighlights
            // 
            this.btnClearHighlights.Image = global::RememberWordAddIn.Properties.Resources.Clear16;
            this.btnClearHighlights.Label = "Clear hightlights";
            this.btnClearHighlights.Name = "btnClearHighlights";
            this.btnClearHighlights.ScreenTip = "Clear hightlights";
            this.btnClearHighlights.ShowImage = true;
            this.btnClearHighlights.ShowLabel = false;
            this.btnClearHighlights.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnClearHighlights_Click);
            // 
            // RememberRibbon
            // 
            this.Name = "RememberRibbon";
            this.RibbonType = "Microsoft.Word.Document";
            this.Tabs.Add(this.tab1);
            this.Load += new Microsoft.Office.Tools.Ribbon.RibbonUIEventHandler(this.RememberRibbon_Load);
            this.tab1.ResumeLayout(false);
            this.tab1.PerformLayout();
            this.groupMain.ResumeLayout(false);
            this.groupMain.PerformLayout();

        }

        #endregion

        internal Microsoft.Office.Tools.Ribbon.RibbonTab tab1;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup groupMain;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnAnalyze;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnSettings;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnClearHighlights;
    }

    partial class ThisRibbonCollection
    {
        internal RememberRibbon RememberRibbon
        {
            get { return this.GetRibbon<RememberRibbon>(); }
        }
    }
}
