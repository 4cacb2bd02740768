namespace Colorimeter.CustomControls
{
    partial class ReadingSequence
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabGrid;
        private System.Windows.Forms.TabPage tabGraph;
        private System.Windows.Forms.DataGridView dgResults;
        private System.Windows.Forms.SplitContainer scGraph;
        private System.Windows.Forms.Button cmdBestFit;
        private System.Windows.Forms.ComboBox ddReadingType;
        private System.Windows.Forms.ComboBox ddLineType;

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

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabGrid = new System.Windows.Forms.TabPage();
            this.dgResults = new System.Windows.Forms.DataGridView();
            this.tabGraph = new System.Windows.Forms.TabPage();
            this.scGraph = new System.Windows.Forms.SplitContainer();
            this.ddLineType = new System.Windows.Forms.ComboBox();
            this.ddReadingType = new System.Windows.Forms.ComboBox();
            this.cmdBestFit = new System.Windows.Forms.Button();
            this.tabControlMain.SuspendLayout();
            this.tabGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgResults)).BeginInit();
            this.tabGraph.SuspendLayout();
            this.scGraph.Panel1.SuspendLayout();
            this.scGraph.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabGrid);
            this.tabControlMain.Controls.Add(this.tabGraph);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(563, 408);
            this.tabControlMain.TabIndex = 0;
            // 
            // tabGrid
            // 
            this.tabGrid.Controls.Add(this.dgResults);
            this.tabGrid.Location = new System.Drawing.Point(4, 22);
            this.tabGrid.Name = "tabGrid";
            this.tabGrid.Padding = new System.Windows.Forms.Padding(3);
            this.tabGrid.Size = new System.Drawing.Size(555, 382);
            this.tabGrid.TabIndex = 0;
            this.tabGrid.Text = "Grid View";
            this.tabGrid.UseVisualStyleBackColor = true;
            // 
            // dgResults
            // 
            this.dgResults.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgResults.Location = new System.Drawing.Point(3, 3);
            this.dgResults.Name = "dgResults";
            this.dgResults.Size = new System.Drawing.Size(549, 376);
            this.dgResults.TabIndex = 0;
            // 
            // tabGraph
            // 
            this.tabGraph.Controls.Add(this.scGraph);
            this.tabGraph.Location = new System.Drawing.Point(4, 22);
            this.tabGraph.Name = "tabGraph";
            this.tabGraph.Padding = new System.Windows.Forms.Padding(3);
            this.tabGraph.Size = new System.Drawing.Size(555, 382);
            this.tabGraph.TabIndex = 1;
            this.tabGraph.Text = "Graph View";
            this.tabGraph.UseVisualStyleBackColor = true;
            // 
            // scGraph
            // 
            this.scGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scGraph.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scGraph.IsSplitterFixed = true;
            this.scGraph.Location = new System.Drawing.Point(3, 3);
            this.scGraph.Name = "scGraph";
            this.scGraph.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scGraph.Panel1
            // 
            this.scGraph.Panel1.Controls.Add(this.ddLineType);
            this.scGraph.Panel1.Controls.Add(this.ddReadingType);
            this.scGraph.Panel1.Controls.Add(this.cmdBestFit);
            this.scGraph.Panel2.BackColor = System.Drawing.Color.White;
            this.scGraph.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.scGraph_Panel2_Paint);
            this.scGraph.Panel2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.scGraph_Panel2_MouseClick);
            this.scGraph.Size = new System.Drawing.Size(549, 376);
            this.scGraph.SplitterDistance = 52;
            this.scGraph.TabIndex = 0;
            // 
            // ddLineType
            // 
            this.ddLineType.FormattingEnabled = true;
            this.ddLineType.Location = new System.Drawing.Point(219, 28);
            this.ddLineType.Name = "ddLineType";
            this.ddLineType.Size = new System.Drawing.Size(210, 21);
            this.ddLineType.TabIndex = 2;
            this.ddLineType.SelectedIndexChanged += new System.EventHandler(this.ddLineType_SelectedIndexChanged);
            // 
            // ddReadingType
            // 
            this.ddReadingType.FormattingEnabled = true;
            this.ddReadingType.Location = new System.Drawing.Point(3, 28);
            this.ddReadingType.Name = "ddReadingType";
            this.ddReadingType.Size = new System.Drawing.Size(210, 21);
            this.ddReadingType.TabIndex = 1;
            this.ddReadingType.SelectedIndexChanged += new System.EventHandler(this.ddReadingType_SelectedIndexChanged);
            // 
            // cmdBestFit
            // 
            this.cmdBestFit.Location = new System.Drawing.Point(3, 3);
            this.cmdBestFit.Name = "cmdBestFit";
            this.cmdBestFit.Size = new System.Drawing.Size(166, 23);
            this.cmdBestFit.TabIndex = 0;
            this.cmdBestFit.Text = "Draw Best Fit Line";
            this.cmdBestFit.UseVisualStyleBackColor = true;
            this.cmdBestFit.Click += new System.EventHandler(this.cmdBestFit_Click);
            // 
            // ReadingSequence
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlMain);
            this.Name = "ReadingSequence";
            this.Size = new System.Drawing.Size(563, 408);
            this.Load += new System.EventHandler(this.ReadingSequence_Load);
            this.tabControlMain.ResumeLayout(false);
            this.tabGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgResults)).EndInit();
            this.tabGraph.ResumeLayout(false);
            this.scGraph.Panel1.ResumeLayout(false);
            this.scGraph.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
