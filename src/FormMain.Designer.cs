namespace SituationMonitor
{
	partial class FormMain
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
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.gameboardMain = new SituationMonitor.Controls.Gameboard();
			this.gameboardTime = new SituationMonitor.Controls.Gameboard();
			this.tableLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.ColumnCount = 1;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.Controls.Add(this.gameboardMain, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.gameboardTime, 0, 1);
			this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 2;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel.Size = new System.Drawing.Size(694, 886);
			this.tableLayoutPanel.TabIndex = 0;
			// 
			// gameboardMain
			// 
			this.gameboardMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gameboardMain.Location = new System.Drawing.Point(3, 3);
			this.gameboardMain.Name = "gameboardMain";
			this.gameboardMain.Size = new System.Drawing.Size(688, 437);
			this.gameboardMain.TabIndex = 0;
			this.gameboardMain.SelectedSituationChanged += new SituationMonitor.Controls.Gameboard.SelectedSituationChangedHandler(this.gameboardMain_SelectedSituationChanged);
			// 
			// gameboardTime
			// 
			this.gameboardTime.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gameboardTime.Location = new System.Drawing.Point(3, 446);
			this.gameboardTime.Name = "gameboardTime";
			this.gameboardTime.OpenButton = false;
			this.gameboardTime.Size = new System.Drawing.Size(688, 437);
			this.gameboardTime.TabIndex = 1;
			// 
			// FormMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(694, 886);
			this.Controls.Add(this.tableLayoutPanel);
			this.Name = "FormMain";
			this.Text = "Situation Monitor";
			this.tableLayoutPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private SituationMonitor.Controls.Gameboard gameboardMain;
		private SituationMonitor.Controls.Gameboard gameboardTime;
	}
}
