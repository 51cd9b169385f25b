/*
 * Wraps a DataRow as a ComboBox item whose ToString text fills a format string with the value of
 * one column or of several columns.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace SituationMonitor.Data
{
	internal class ComboboxDataholder
	{
		private DataRow row;
		private string column;
		private string[] columns;
		private string text;
	
		public DataRow Row { get { return row; } set { row = value; }}
		public string Column { get { return column; } set { column = value; }}
		public string[] Columns { get { return columns; } set { columns = value; }}
		public string Text { get { return text; } set { text = value; }}

		/// <summary>
		/// Uses the format {0}, which shows the column's value unchanged.
		/// </summary>
		public ComboboxDataholder(DataRow row, string column)
			:this(row, column, "{0}")
		{}
		public ComboboxDataholder(DataRow row, string column, string text)
		{
			this.row = row;
			this.column = column;
			this.text = text;
		}
		public ComboboxDataholder(DataRow row, string[] columns, string text)
		{
			this.row = row;
			this.columns = columns;
			this.text = text;
		}

		public override string ToString()
		{
			// columns takes precedence when set. For example, {"type","time"} with "Situation
			// '{0}' #2 in time {1}" yields that text with both row values filled in.
			if (columns == null)
				return String.Format(text, row[column].ToString());
			string[] s = new string[columns.Length];
			for(int i = 0; i < columns.Length; ++i)
				s[i] = row[columns[i]].ToString();
			return String.Format(text, s);
		}
	}
}
