namespace Colorimeter.SubForms.Dialogs
{
	partial class RenameDialog
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.labName = new System.Windows.Forms.Label();
			this.labDescription = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.cmdSave = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// txtDescription
			// 
			this.txtDescription.Location = new System.Drawing.Point(89, 42);
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(241, 113);
			this.txtDescription.TabIndex = 1;
			// 
			// labName
			// 
			this.labName.AutoSize = true;
			this.labName.Location = new System.Drawing.Point(12, 9);
			this.labName.Name = "labName";
			this.labName.Size = new System.Drawing.Size(35, 13);
			this.labName.TabIndex = 1;
			this.labName.Text = "Name";
			// 
			// labDescription
			// 
			this.labDescription.AutoSize = true;
			this.labDescription.Location = new System.Drawing.Point(12, 49);
			this.labDescription.Name = "labDescription";
			this.labDescription.Size = new System.Drawing.Size(60, 13);
			this.labDescription.TabIndex = 2;
			this.labDescription.Text = "Description";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(89, 9);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(241, 20);
			this.txtName.TabIndex = 0;
			// 
			// cmdSave
			// 
			this.cmdSave.Location = new System.Drawing.Point(174, 161);
			this.cmdSave.Name = "cmdSave";
			this.cmdSave.Size = new System.Drawing.Size(75, 23);
			this.cmdSave.TabIndex = 2;
			this.cmdSave.Text = "Save";
			this.cmdSave.UseVisualStyleBackColor = true;
			this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(255, 161);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(75, 23);
			this.cmdCancel.TabIndex = 3;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.UseVisualStyleBackColor = true;
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// RenameDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(342, 191);
			this.ControlBox = false;
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdSave);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.labDescription);
			this.Controls.Add(this.labName);
			this.Controls.Add(this.txtDescription);
			this.Name = "RenameDialog";
			this.Text = "Experiment";
			this.Load += new System.EventHandler(this.RenameDialog_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.Label labName;
		private System.Windows.Forms.Label labDescription;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Button cmdSave;
		private System.Windows.Forms.Button cmdCancel;
	}
}
