/*
 * Checks that the sample file reads into situations that each hold only their own objects, and
 * that ComboboxDataholder formats one or several row columns.
 */
using System.Data;
using System.Linq;

using SituationMonitor.Data;
using Xunit;

namespace SituationMonitor.Tests
{
	public class DataTests
	{
		[Fact]
		public void SampleReadsEachSituationWithItsOwnObjects()
		{
			SituationsDataset dataset = Board.Read(null);
			// Rows 0 and 1 are the first two Situation elements.
			SituationsDataset.ObjectRow[] pass = (dataset.Situation.Rows[0] as SituationsDataset.SituationRow).GetObjectRows();
			SituationsDataset.ObjectRow[] run = (dataset.Situation.Rows[1] as SituationsDataset.SituationRow).GetObjectRows();
			Assert.Equal(new[] { "player-active", "player-team", "ball", "line" }, pass.Select(r => r.type));
			Assert.Equal(new[] { "player-other", "line" }, run.Select(r => r.type));
			Assert.Equal("Yellow", pass[3].color);
			Assert.Equal(32.5, pass[3].value);
			Assert.Equal(-15, pass[3].y2);
			// Attributes absent from an element read as DBNull, which these tests detect.
			Assert.True(run[1].IscolorNull() && run[1].IsvalueNull());
		}

		[Fact]
		public void DataholderTextFillsOneOrSeveralColumns()
		{
			DataTable table = new DataTable();
			table.Columns.Add("type");
			table.Columns.Add("time", typeof(int));
			DataRow row = table.Rows.Add("pass", 120);
			Assert.Equal("<pass>", new ComboboxDataholder(row, "type", "<{0}>").ToString());
			// Columns fill the placeholders in the order given: time goes to {0} as 120 and type
			// to {1} as pass.
			Assert.Equal("120 pass", new ComboboxDataholder(row, new[] { "time", "type" }, "{0} {1}").ToString());
		}
	}
}
