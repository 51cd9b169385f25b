using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using SituationMonitor.Controls;
using SituationMonitor.Data;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SituationMonitor.Tests
{
	/// <summary>
	/// Reaches a board's private parts, where the program has no public way, and loads data as the
	/// Open... button does.
	/// </summary>
	internal static class Board
	{
		public static T Get<T>(object owner, string field)
		{
			return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		public static readonly string Sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "situations.xml");

		/// <summary>
		/// Reads the XML given, or with null the sample.
		/// </summary>
		public static SituationsDataset Read(string xml)
		{
			SituationsDataset dataset = new SituationsDataset();
			if (xml == null)
				dataset.ReadXml(Sample, XmlReadMode.IgnoreSchema);
			else
				dataset.ReadXml(new StringReader(xml), XmlReadMode.IgnoreSchema);
			return dataset;
		}

		public static void Load(Gameboard board, SituationsDataset dataset)
		{
			board.Dataset = dataset;
			typeof(Gameboard).GetMethod("LoadSituations", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(board, new object[] { "" });
		}

		public static ComboBox Combo(Gameboard board)
		{
			return Get<ComboBox>(board, "cmbSituation");
		}

		public static string[] Items(Gameboard board)
		{
			return Combo(board).Items.Cast<object>().Select(item => item.ToString()).ToArray();
		}

		/// <summary>
		/// The image's pixel at a position in metres from the pitch centre.
		/// </summary>
		public static Color At(Gameboard board, int x, int y)
		{
			Bitmap image = (Bitmap)Get<PictureBox>(board, "pictureBox").Image;
			int left = (int)Math.Round((x + 57) / 115.0 * image.Width);
			int top = image.Height - (int)Math.Round((39 - y) / 78.0 * image.Height);
			return image.GetPixel(left, top);
		}
	}
}
