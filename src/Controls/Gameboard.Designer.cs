namespace SituationMonitor.Controls
{
	partial class Gameboard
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
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.btnOpen = new System.Windows.Forms.Button();
			this.cmbSituation = new System.Windows.Forms.ComboBox();
			this.dstSituations = new SituationMonitor.Data.SituationsDataset();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dstSituations)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox
			// 
			this.pictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox.BackColor = System.Drawing.Color.Green;
			this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox.Location = new System.Drawing.Point(3, 33);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(601, 399);
			this.pictureBox.TabIndex = 9;
			this.pictureBox.TabStop = false;
			// 
			// btnOpen
			// 
			this.btnOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOpen.Location = new System.Drawing.Point(610, 3);
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.Size = new System.Drawing.Size(75, 23);
			this.btnOpen.TabIndex = 1;
			this.btnOpen.Text = "Open...";
			this.btnOpen.UseVisualStyleBackColor = true;
			this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
			// 
			// cmbSituation
			// 
			this.cmbSituation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbSituation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSituation.FormattingEnabled = true;
			this.cmbSituation.Location = new System.Drawing.Point(4, 6);
			this.cmbSituation.Name = "cmbSituation";
			this.cmbSituation.Size = new System.Drawing.Size(600, 21);
			this.cmbSituation.TabIndex = 0;
			this.cmbSituation.SelectedIndexChanged += new System.EventHandler(this.cmbSituation_SelectedIndexChanged);
			// 
			// dstSituations
			// 
			this.dstSituations.DataSetName = "Situations";
			this.dstSituations.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// Gameboard
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.cmbSituation);
			this.Controls.Add(this.btnOpen);
			this.Controls.Add(this.pictureBox);
			this.Name = "Gameboard";
			this.Size = new System.Drawing.Size(688, 437);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dstSituations)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.PictureBox pictureBox;
		private System.Windows.Forms.Button btnOpen;
		private SituationMonitor.Data.SituationsDataset dstSituations;
		private System.Windows.Forms.ComboBox cmbSituation;
	}
}
