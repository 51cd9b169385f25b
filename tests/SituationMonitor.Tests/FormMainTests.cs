/*
 * Opens the main form, loads the sample into the upper board, chooses the second situation and
 * expects the lower board to list the situations at its time.
 */
using System.Data;

using SituationMonitor.Controls;
using Xunit;

namespace SituationMonitor.Tests
{
	public class FormMainTests
	{
		[Fact]
		public void ChoosingASituationListsThoseAtItsTimeOnTheOtherBoard()
		{
			using (FormMain form = new FormMain())
			{
				Gameboard main = Board.Get<Gameboard>(form, "gameboardMain");
				main.Dataset.ReadXml(Board.Sample, XmlReadMode.IgnoreSchema);
				Board.Load(main, main.Dataset);
				// The test expects this choice to reach the form's handler, which filters the
				// lower board.
				Board.Combo(main).SelectedIndex = 1;
				Assert.Equal(new[] { "Situation 'pass' #1 in time 120", "Situation 'run' #2 in time 120" }, Board.Items(Board.Get<Gameboard>(form, "gameboardTime")));
			}
		}
	}
}
