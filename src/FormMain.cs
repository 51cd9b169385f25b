using System;
using System.Windows.Forms;

namespace SituationMonitor
{
	/// <summary>
	/// The main window: a board to open a file and choose a situation, and below it a board with
	/// the situations at the same time.
	/// </summary>
	public partial class FormMain : Form
	{
		public FormMain()
		{
			InitializeComponent();
			this.gameboardTime.Dataset = this.gameboardMain.Dataset;
		}

		private void gameboardMain_SelectedSituationChanged(object sender, EventArgs e)
		{
			this.gameboardTime.FilterTime(this.gameboardMain.GetSelectedSituation());
			this.gameboardTime.Draw();
		}
	}
}
