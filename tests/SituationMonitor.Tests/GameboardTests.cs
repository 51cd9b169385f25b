/*
 * Tests the board control: how its list numbers situations, how a time filter narrows that list,
 * the pitch drawn when the board is empty, and the colours drawn once a situation is chosen. Board
 * reads private fields by reflection and converts pitch metres to image pixels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using SituationMonitor.Controls;
using SituationMonitor.Data;
using Xunit;

namespace SituationMonitor.Tests
{
	public class GameboardTests
	{
		[Fact]
		public void LoadingListsEverySituationNumbered()
		{
			Gameboard board = new Gameboard();
			Board.Load(board, Board.Read(null));
			// Items are numbered from 1 in list order.
			Assert.Equal(new[] { "Situation 'pass' #1 in time 120", "Situation 'run' #2 in time 120", "Situation 'shot' #3 in time 300" }, Board.Items(board));
		}

		[Fact]
		public void FilterTimeListsOnlyTheSituationsAtThatTime()
		{
			Gameboard board = new Gameboard();
			SituationsDataset dataset = Board.Read(null);
			Board.Load(board, dataset);
			board.FilterTime(dataset.Situation.Rows[2] as SituationsDataset.SituationRow);
			// Numbering restarts from 1 in the filtered list, and null leaves the list empty.
			Assert.Equal(new[] { "Situation 'shot' #1 in time 300" }, Board.Items(board));
			board.FilterTime(null);
			Assert.Empty(Board.Items(board));
		}

		[Fact]
		public void EmptyBoardShowsThePitch()
		{
			Gameboard board = new Gameboard();
			Bitmap image = (Bitmap)Board.Get<PictureBox>(board, "pictureBox").Image;
			// A corner pixel shows the green pitch, and the point at (0, -20) shows white.
			Assert.Equal(Color.Green.ToArgb(), image.GetPixel(1, 1).ToArgb());
			Assert.Equal(Color.White.ToArgb(), Board.At(board, 0, -20).ToArgb());
		}

		[Fact]
		public void ChoosingASituationDrawsItsObjects()
		{
			Gameboard board = new Gameboard();
			Board.Load(board, Board.Read(@"<Situations><Situation type='a' time='1'>
				<Object type='player-team' x='-30' y='-20' />
				<Object type='goal' x='30' y='-20' />
				<Object type='line' x='-40' y='25' x2='-10' y2='25' />
				<Object type='line' x='10' y='25' x2='40' y2='25' color='Red' />
				</Situation></Situations>"));
			// Taken before the choice, because choosing replaces and releases this image.
			Image empty = Board.Get<PictureBox>(board, "pictureBox").Image;
			Board.Combo(board).SelectedIndex = 0;
			// The replaced image is released, so its size can no longer be read.
			Assert.Throws<ArgumentException>(() => empty.Width);
			// A player-team object is drawn red, and the goal point still shows green.
			Assert.Equal(Color.Red.ToArgb(), Board.At(board, -30, -20).ToArgb());
			Assert.Equal(Color.Green.ToArgb(), Board.At(board, 30, -20).ToArgb());
			// (-25, 25) lies on the line without a colour, drawn purple; (25, 25) lies on the line
			// whose color attribute makes it red.
			Assert.Equal(Color.Purple.ToArgb(), Board.At(board, -25, 25).ToArgb());
			Assert.Equal(Color.Red.ToArgb(), Board.At(board, 25, 25).ToArgb());
		}
	}
}
