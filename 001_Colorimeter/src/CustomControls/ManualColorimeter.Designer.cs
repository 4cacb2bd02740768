namespace Colorimeter.CustomControls
{
    partial class ManualColorimeter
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

        private void InitializeComponent()
        {
            this.panColorimeter = new System.Windows.Forms.Panel();
            this.labReading = new System.Windows.Forms.Label();
            this.panColor = new System.Windows.Forms.Panel();
            this.radBlue = new System.Windows.Forms.RadioButton();
            this.radGreen = new System.Windows.Forms.RadioButton();
            this.radRed = new System.Windows.Forms.RadioButton();
            this.panReadingType = new System.Windows.Forms.Panel();
            this.radAbsorbance = new System.Windows.Forms.RadioButton();
            this.radTransmittance = new System.Windows.Forms.RadioButton();
            this.txtReading = new System.Windows.Forms.TextBox();
            this.panColorimeter.SuspendLayout();
            this.panColor.SuspendLayout();
            this.panReadingType.SuspendLayout();
            this.SuspendLayout();
            // 
            // panColorimeter
            // 
            this.panColorimeter.Controls.Add(this.labReading);
            this.panColorimeter.Controls.Add(this.panColor);
            this.panColorimeter.Controls.Add(this.panReadingType);
            this.panColorimeter.Controls.Add(this.txtReading);
            this.panColorimeter.Location = new System.Drawing.Point(0, 0);
            this.panColorimeter.Name = "panColorimeter";
            this.panColorimeter.Size = new System.Drawing.Size(674, 37);
            this.panColorimeter.TabIndex = 10;
            // 
            // labReading
            // 
            this.labReading.AutoSize = true;
            this.labReading.Location = new System.Drawing.Point(5, 13);
            this.labReading.Name = "labReading";
            this.labReading.Size = new System.Drawing.Size(47, 13);
            this.labReading.TabIndex = 7;
            this.labReading.Text = "Reading";
            // 
            // panColor
            // 
            this.panColor.Controls.Add(this.radBlue);
            this.panColor.Controls.Add(this.radGreen);
            this.panColor.Controls.Add(this.radRed);
            this.panColor.Location = new System.Drawing.Point(373, 7);
            this.panColor.Name = "panColor";
            this.panColor.Size = new System.Drawing.Size(295, 23);
            this.panColor.TabIndex = 0;
            // 
            // radBlue
            // 
            this.radBlue.AutoSize = true;
            this.radBlue.ForeColor = System.Drawing.Color.Blue;
            this.radBlue.Location = new System.Drawing.Point(217, 4);
            this.radBlue.Name = "radBlue";
            this.radBlue.Size = new System.Drawing.Size(46, 17);
            this.radBlue.TabIndex = 2;
            this.radBlue.Text = "Blue";
            this.radBlue.UseVisualStyleBackColor = true;
            // 
            // radGreen
            // 
            this.radGreen.AutoSize = true;
            this.radGreen.ForeColor = System.Drawing.Color.Green;
            this.radGreen.Location = new System.Drawing.Point(109, 4);
            this.radGreen.Name = "radGreen";
            this.radGreen.Size = new System.Drawing.Size(54, 17);
            this.radGreen.TabIndex = 1;
            this.radGreen.Text = "Green";
            this.radGreen.UseVisualStyleBackColor = true;
            // 
            // radRed
            // 
            this.radRed.AutoSize = true;
            this.radRed.Checked = true;
            this.radRed.ForeColor = System.Drawing.Color.Red;
            this.radRed.Location = new System.Drawing.Point(3, 4);
            this.radRed.Name = "radRed";
            this.radRed.Size = new System.Drawing.Size(45, 17);
            this.radRed.TabIndex = 0;
            this.radRed.TabStop = true;
            this.radRed.Text = "Red";
            this.radRed.UseVisualStyleBackColor = true;
            // 
            // panReadingType
            // 
            this.panReadingType.Controls.Add(this.radAbsorbance);
            this.panReadingType.Controls.Add(this.radTransmittance);
            this.panReadingType.Location = new System.Drawing.Point(167, 7);
            this.panReadingType.Name = "panReadingType";
            this.panReadingType.Size = new System.Drawing.Size(200, 23);
            this.panReadingType.TabIndex = 3;
            // 
            // radAbsorbance
            // 
            this.radAbsorbance.AutoSize = true;
            this.radAbsorbance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radAbsorbance.Location = new System.Drawing.Point(101, 4);
            this.radAbsorbance.Name = "radAbsorbance";
            this.radAbsorbance.Size = new System.Drawing.Size(82, 17);
            this.radAbsorbance.TabIndex = 1;
            this.radAbsorbance.Text = "Absorbance";
            this.radAbsorbance.UseVisualStyleBackColor = true;
            // 
            // radTransmittance
            // 
            this.radTransmittance.AutoSize = true;
            this.radTransmittance.Checked = true;
            this.radTransmittance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radTransmittance.Location = new System.Drawing.Point(3, 4);
            this.radTransmittance.Name = "radTransmittance";
            this.radTransmittance.Size = new System.Drawing.Size(92, 17);
            this.radTransmittance.TabIndex = 0;
            this.radTransmittance.TabStop = true;
            this.radTransmittance.Text = "Transmittance";
            this.radTransmittance.UseVisualStyleBackColor = true;
            // 
            // txtReading
            // 
            this.txtReading.Location = new System.Drawing.Point(73, 10);
            this.txtReading.Name = "txtReading";
            this.txtReading.Size = new System.Drawing.Size(88, 20);
            this.txtReading.TabIndex = 8;
            // 
            // ManualColorimeter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panColorimeter);
            this.Name = "ManualColorimeter";
            this.Size = new System.Drawing.Size(674, 37);
            this.panColorimeter.ResumeLayout(false);
            this.panColorimeter.PerformLayout();
            this.panColor.ResumeLayout(false);
            this.panColor.PerformLayout();
            this.panReadingType.ResumeLayout(false);
            this.panReadingType.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panColorimeter;
        private System.Windows.Forms.Label labReading;
        private System.Windows.Forms.Panel panColor;
        private System.Windows.Forms.RadioButton radBlue;
        private System.Windows.Forms.RadioButton radGreen;
        private System.Windows.Forms.RadioButton radRed;
        private System.Windows.Forms.Panel panReadingType;
        private System.Windows.Forms.RadioButton radAbsorbance;
        private System.Windows.Forms.RadioButton radTransmittance;
        private System.Windows.Forms.TextBox txtReading;
    }
}
