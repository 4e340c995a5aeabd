namespace RememberWordAddIn
{
    partial class TaskPaneControl
    {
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
            this.lblResults = new System.Windows.Forms.Label();
            this.lstResults = new System.Windows.Forms.ListBox();
            this.lblSuggestions = new System.Windows.Forms.Label();
            this.lstSuggestions = new System.Windows.Forms.ListBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblResults
            // 
            this.lblResults.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblResults.Name = "lblResults";
            this.lblResults.Size = new System.Drawing.Size(250, 20);
            this.lblResults.Text = "Found phrases";
            // 
            // lstResults
            // 
            this.lstResults.DisplayMember = "Text";
            this.lstResults.Dock = System.Windows.Forms.DockStyle.Top;
            this.lstResults.IntegralHeight = false;
            this.lstResults.Name = "lstResults";
            this.lstResults.Size = new System.Drawing.Size(250, 150);
            this.lstResults.SelectedIndexChanged += new System.EventHandler(this.lstResults_SelectedIndexChanged);
            // 
            // lblSuggestions
            // 
            this.lblSuggestions.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSuggestions.Name = "lblSuggestions";
            this.lblSuggestions.Size = new System.Drawing.Size(250, 20);
            this.lblSuggestions.Text = "Suggestions";
            // 
            // lstSuggestions
            // 
            this.lstSuggestions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstSuggestions.IntegralHeight = false;
            this.lstSuggestions.Name = "lstSuggestions";
            this.lstSuggestions.Size = new System.Drawing.Size(250, 150);
            // 
            // btnApply
            // 
            this.btnApply.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(250, 28);
            this.btnApply.Text = "Apply suggestion";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // TaskPaneControl
            // 
            this.Controls.Add(this.lstSuggestions);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.lblSuggestions);
            this.Controls.Add(this.lstResults);
            this.Controls.Add(this.lblResults);
            this.Name = "TaskPaneControl";
            this.Size = new System.Drawing.Size(250, 400);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblResults;
        private System.Windows.Forms.ListBox lstResults;
        private System.Windows.Forms.Label lblSuggestions;
        private System.Windows.Forms.ListBox lstSuggestions;
        private System.Windows.Forms.Button btnApply;
    }
}
