namespace MELVENIX.Core.AutoUpdate
{
	public partial class AutoUpdate : System.Windows.Forms.Form
	{
		/// <summary>
		/// The designer component.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.Label labelStatus;
		private System.Windows.Forms.ProgressBar progressBar;

		/// <summary>
		/// Releases all resources/components used by the form.
		/// </summary>
		/// <param name="disposing">
		/// True, if managed resources should be disposed; otherwise false.
		/// </param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// Initialize the form.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelTitle = new System.Windows.Forms.Label();
			this.labelStatus = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// labelTitle
			// 
			this.labelTitle.Location = new System.Drawing.Point(17, 127);
			this.labelTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(757, 35);
			this.labelTitle.TabIndex = 0;
			this.labelTitle.Text = "Update software";
			this.labelTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelStatus
			// 
			this.labelStatus.Location = new System.Drawing.Point(17, 177);
			this.labelStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelStatus.Name = "labelStatus";
			this.labelStatus.Size = new System.Drawing.Size(757, 69);
			this.labelStatus.TabIndex = 1;
			this.labelStatus.Text = "label";
			this.labelStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(17, 266);
			this.progressBar.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(757, 38);
			this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.progressBar.TabIndex = 2;
			// 
			// AutoUpdate
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(791, 400);
			this.ControlBox = false;
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.labelStatus);
			this.Controls.Add(this.labelTitle);
			this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.Name = "AutoUpdate";
			this.Text = "Support Manager download manager";
			this.ResumeLayout(false);
		}
	}
}
