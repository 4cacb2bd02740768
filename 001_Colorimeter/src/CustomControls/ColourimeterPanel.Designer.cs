namespace Colorimeter.CustomControls
{
    partial class ColourimeterPanel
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
            this.labR = new System.Windows.Forms.Label();
            this.labG = new System.Windows.Forms.Label();
            this.labB = new System.Windows.Forms.Label();
            this.labReading = new System.Windows.Forms.Label();
            this.labT = new System.Windows.Forms.Label();
            this.labA = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labR
            // 
            this.labR.AutoSize = true;
            this.labR.Location = new System.Drawing.Point(3, 3);
            this.labR.Name = "labR";
            this.labR.Size = new System.Drawing.Size(15, 13);
            this.labR.TabIndex = 0;
            this.labR.Text = "R";
            // 
            // labG
            // 
            this.labG.AutoSize = true;
            this.labG.Location = new System.Drawing.Point(3, 16);
            this.labG.Name = "labG";
            this.labG.Size = new System.Drawing.Size(15, 13);
            this.labG.TabIndex = 1;
            this.labG.Text = "G";
            // 
            // labB
            // 
            this.labB.AutoSize = true;
            this.labB.Location = new System.Drawing.Point(3, 29);
            this.labB.Name = "labB";
            this.labB.Size = new System.Drawing.Size(14, 13);
            this.labB.TabIndex = 2;
            this.labB.Text = "B";
            // 
            // labReading
            // 
            this.labReading.AutoSize = true;
            this.labReading.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labReading.Location = new System.Drawing.Point(17, 10);
            this.labReading.Name = "labReading";
            this.labReading.Size = new System.Drawing.Size(71, 29);
            this.labReading.TabIndex = 3;
            this.labReading.Text = "0.000";
            // 
            // labT
            // 
            this.labT.AutoSize = true;
            this.labT.Location = new System.Drawing.Point(96, 31);
            this.labT.Name = "labT";
            this.labT.Size = new System.Drawing.Size(14, 13);
            this.labT.TabIndex = 6;
            this.labT.Text = "T";
            // 
            // labA
            // 
            this.labA.AutoSize = true;
            this.labA.Location = new System.Drawing.Point(96, 5);
            this.labA.Name = "labA";
            this.labA.Size = new System.Drawing.Size(14, 13);
            this.labA.TabIndex = 4;
            this.labA.Text = "A";
            // 
            // ColourimeterPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.labT);
            this.Controls.Add(this.labA);
            this.Controls.Add(this.labReading);
            this.Controls.Add(this.labB);
            this.Controls.Add(this.labG);
            this.Controls.Add(this.labR);
            this.Name = "ColourimeterPanel";
            this.Size = new System.Drawing.Size(116, 46);
            this.Load += new System.EventHandler(this.ColourimeterPanel_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labR;
        private System.Windows.Forms.Label labG;
        private System.Windows.Forms.Label labB;
        private System.Windows.Forms.Label labReading;
        private System.Windows.Forms.Label labT;
        private System.Windows.Forms.Label labA;
    }
}
