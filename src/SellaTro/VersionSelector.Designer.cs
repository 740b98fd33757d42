namespace SellaTro
{
	partial class VersionSelector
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VersionSelector));
			this.FileVersion = new System.Windows.Forms.ComboBox();
			this.ConfirmVersion = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// FileVersion
			// 
			this.FileVersion.FormattingEnabled = true;
			this.FileVersion.Items.AddRange(new object[] {
            "V10 y anteriores...",
            "V11"});
			this.FileVersion.Location = new System.Drawing.Point(15, 25);
			this.FileVersion.Name = "FileVersion";
			this.FileVersion.Size = new System.Drawing.Size(195, 21);
			this.FileVersion.TabIndex = 0;
			// 
			// ConfirmVersion
			// 
			this.ConfirmVersion.Location = new System.Drawing.Point(15, 52);
			this.ConfirmVersion.Name = "ConfirmVersion";
			this.ConfirmVersion.Size = new System.Drawing.Size(195, 52);
			this.ConfirmVersion.TabIndex = 1;
			this.ConfirmVersion.Text = "Abrir ResetManager";
			this.ConfirmVersion.UseVisualStyleBackColor = true;
			this.ConfirmVersion.Click += new System.EventHandler(this.ConfirmVersion_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(98, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "Versión del Archivo";
			// 
			// VersionSelector
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(222, 116);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.ConfirmVersion);
			this.Controls.Add(this.FileVersion);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "VersionSelector";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Selector de Versión";
			this.Load += new System.EventHandler(this.VersionSelector_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.ComboBox FileVersion;
		private System.Windows.Forms.Button ConfirmVersion;
		private System.Windows.Forms.Label label1;
	}
}
