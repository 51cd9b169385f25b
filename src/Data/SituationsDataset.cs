/*
 * Models a match file as two tables, Situation and Object, joined by a hidden integer Situation_Id
 * column through a nested relation, so ReadXml puts each Object element under the Situation
 * element around it. Both tables build their columns with the same two static helpers, which map
 * every visible column to an XML attribute. The Situation key auto-increments, and the Object key
 * takes its value from the parent through the relation. Each table overrides GetRowType and
 * NewRowFromBuilder, so its rows, and arrays of them, are of the typed row classes.
 */
using System;
using System.Data;

namespace SituationMonitor.Data
{
	/// <summary>
	/// Typed dataset of the situations of a match, each with its objects nested in it. Every column
	/// is an XML attribute, so the columns define the file format.
	/// </summary>
	public class SituationsDataset : DataSet
	{
		/// <summary>
		/// Kept as a field so the Situation property needs no lookup by name; the Object table can
		/// be reached only through Tables or GetObjectRows.
		/// </summary>
		private SituationDataTable tableSituation;

		public SituationsDataset()
		{
			this.DataSetName = "Situations";
			this.tableSituation = new SituationDataTable();
			ObjectDataTable tableObject = new ObjectDataTable();
			// Both tables must be in this set before the relation is added, because a relation can
			// only join columns of tables in the same DataSet.
			this.Tables.Add(this.tableSituation);
			this.Tables.Add(tableObject);
			// The hidden key joins an Object element to the Situation element that holds it.
			this.Relations.Add("Situation_Object", this.tableSituation.Columns["Situation_Id"], tableObject.Columns["Situation_Id"]).Nested = true;
		}

		public SituationDataTable Situation { get { return this.tableSituation; } }

		/// <summary>
		/// Every name gets a column of the same type, written as an attribute.
		/// </summary>
		private static void AddColumns(DataTable table, Type type, params string[] names)
		{
			foreach (string name in names)
				table.Columns.Add(name, type).ColumnMapping = MappingType.Attribute;
		}

		/// <summary>
		/// Both tables use the same column name, and the hidden mapping keeps the key out of the
		/// written XML.
		/// </summary>
		private static void AddKey(DataTable table, bool autoIncrement)
		{
			DataColumn key = table.Columns.Add("Situation_Id", typeof(int));
			// Only the Situation table numbers its keys, 0, 1, 2 and so on, one per row read;
			// Object keys are copied from the parent row.
			key.AutoIncrement = autoIncrement;
			key.ColumnMapping = MappingType.Hidden;
		}

		public class SituationDataTable : DataTable
		{
			public SituationDataTable()
				: base("Situation")
			{
				AddColumns(this, typeof(string), "type");
				AddColumns(this, typeof(int), "time");
				AddKey(this, true);
			}

			/// <summary>
			/// GetChildRows builds its result array from this type, so the ObjectRow[] cast in
			/// GetObjectRows holds.
			/// </summary>
			protected override Type GetRowType()
			{
				return typeof(SituationRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new SituationRow(builder);
			}
		}

		public class ObjectDataTable : DataTable
		{
			public ObjectDataTable()
				: base("Object")
			{
				AddColumns(this, typeof(string), "type", "color");
				AddColumns(this, typeof(int), "x", "y", "x2", "y2", "radius");
				AddColumns(this, typeof(double), "value");
				AddKey(this, false);
			}

			protected override Type GetRowType()
			{
				return typeof(ObjectRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new ObjectRow(builder);
			}
		}

		public class SituationRow : DataRow
		{
			internal SituationRow(DataRowBuilder builder)
				: base(builder)
			{}

			/// <summary>
			/// Returns the objects in read order, or an empty array for a situation with no Object
			/// elements.
			/// </summary>
			public ObjectRow[] GetObjectRows()
			{
				return (ObjectRow[])this.GetChildRows("Situation_Object");
			}
		}

		public class ObjectRow : DataRow
		{
			internal ObjectRow(DataRowBuilder builder)
				: base(builder)
			{}

			/// <summary>
			/// Each getter casts the stored value directly, so an attribute missing from the XML
			/// reads as DBNull and the cast throws; only color and value have null tests.
			/// </summary>
			public string type { get { return (string)this["type"]; } }
			public int x { get { return (int)this["x"]; } }
			public int y { get { return (int)this["y"]; } }
			public int x2 { get { return (int)this["x2"]; } }
			public int y2 { get { return (int)this["y2"]; } }
			public int radius { get { return (int)this["radius"]; } }
			public string color { get { return (string)this["color"]; } }
			public double value { get { return (double)this["value"]; } }

			public bool IscolorNull()
			{
				return this.IsNull("color");
			}

			public bool IsvalueNull()
			{
				return this.IsNull("value");
			}
		}
	}
}
