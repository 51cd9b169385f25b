/*
 * Draws a football pitch and the objects of the selected situation into a PictureBox, and lets the
 * user load situations from an XML file and choose one from a drop-down list. Positions in the
 * data are metres with the origin at the centre spot. NormX and NormY shift them into a 115 by 78
 * box, which is the pitch plus a 5 metre border, and scale that box to the picture's pixel size.
 * The Draw helpers then subtract y from the height. Loading fills the dataset, LoadSituations
 * turns its rows into list items, and changing the selection redraws the picture and raises
 * SelectedSituationChanged.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using SituationMonitor.Data;
using SituationMonitor.Properties;

namespace SituationMonitor.Controls
{
	/// <summary>
	/// Gameboard
	/// </summary>
	public partial class Gameboard : UserControl
	{
		public delegate void SelectedSituationChangedHandler(object sender, EventArgs e);

		/// <summary>
		/// Object type names that the Is... helpers compare exactly and case-sensitively with each
		/// object row's type column.
		/// </summary>
		private static string PLAYER_ACTIVE = "player-active";
		private static string PLAYER_TEAM = "player-team";
		private static string PLAYER_OTHER = "player-other";
		private static string BALL = "ball";
		private static string POINT = "point";
		private static string LINE = "line";
		private static string CIRCLE = "circle";

		public event SelectedSituationChangedHandler SelectedSituationChanged;

		Brush brsBoard = Brushes.Green;
		Pen linePen = Pens.Purple;
		/// <summary>
		/// One shared pen whose colour is overwritten before each coloured line is drawn.
		/// </summary>
		Pen lineCustomPen = new Pen(Color.Yellow, 1);
		Pen circlePen = Pens.White;
		Font textFont = new Font(FontFamily.GenericSansSerif, 8);
		Brush textBrush = Brushes.White;

		/// <summary>
		/// Margin in metres around each side of the 105 by 68 pitch, so the scaled box is 115 by 78
		/// metres.
		/// </summary>
		private static int BORDER = 5;
		private static int PITCH_LENGTH = 105 + BORDER * 2;
		private static int PITCH_WIDTH = 68 + BORDER * 2;

		/// <summary>
		/// Ctor
		/// </summary>
		public Gameboard()
		{
			InitializeComponent();
			// No situation is selected yet, so this draws only the empty pitch.
			Draw(GetSelectedSituation());
		}

		[System.ComponentModel.DefaultValue(true)]
		public bool OpenButton { get { return this.btnOpen.Visible; } set { this.btnOpen.Visible = value; } }

		[System.ComponentModel.Browsable(false)]
		public SituationsDataset Dataset { get { return dstSituations; } set { dstSituations = value; } }

		#region "Drawing"

		public void Draw()
		{
			Draw(GetSelectedSituation());
		}

		private void Draw(SituationsDataset.SituationRow row)
		{
			// A new bitmap is made on every call. The clip sets ClipBounds, which every Norm and
			// Draw helper reads as the drawing size.
			Bitmap bmpGameboard = new Bitmap(pictureBox.Width, pictureBox.Height);
			using (Graphics gr = Graphics.FromImage(bmpGameboard))
			using (Region clip = new Region(new RectangleF(0, 0, pictureBox.Width, pictureBox.Height)))
			{
				gr.Clip = clip;
	
				DrawBoard(gr);
				DrawObjects(gr, row);
			}

			// The old image is disposed only after the new one is assigned, so the PictureBox
			// never holds a disposed bitmap.
			Image previous = this.pictureBox.Image;
			this.pictureBox.Image = bmpGameboard;
			if (previous != null)
				previous.Dispose();
		}

		private void DrawBoard(Graphics gr)
		{
			// NormY(-34) is NormHeight(73), so height minus it leaves the 5 metre border at the
			// top edge of the pitch rectangle.
			float height = gr.ClipBounds.Height;
			gr.FillRectangle(brsBoard, gr.ClipBounds);
			// The pitch with its halfway line and the 9 metre centre circle.
			gr.DrawRectangle(circlePen, NormWidth(gr, BORDER), height - NormY(gr, -34), NormWidth(gr, 105), NormHeight(gr, 68));
			gr.DrawLine(circlePen, NormX(gr, 0), height - NormY(gr, -34), NormX(gr, 0), height - NormY(gr, 34));
			DrawCircle(gr, NormX(gr, 0), NormY(gr, 0), NormWidth(gr, 9), NormHeight(gr, 9));
			// The penalty areas, 16 metres deep and 40 wide, on each goal line.
			gr.DrawRectangle(circlePen, NormWidth(gr, BORDER), height - NormY(gr, -20), NormWidth(gr, 16), NormHeight(gr, 40));
			// The right penalty area starts 115 - 5 - 16 = 94 metres from the left edge of the
			// box.
			gr.DrawRectangle(circlePen, NormWidth(gr, PITCH_LENGTH - BORDER - 16), height - NormY(gr, -20), NormWidth(gr, 16), NormHeight(gr, 40));
		}

		private void DrawBitmap(Graphics gr, int x, int y, Bitmap bitmap)
		{
			// Centres the bitmap on the point. y counts from the bottom edge, so it is subtracted
			// from the height.
			gr.DrawImage(bitmap, x - bitmap.Width/2, gr.ClipBounds.Height - y - bitmap.Height/2);
		}

		private void DrawPlayerTeam(Graphics gr, int x, int y)
		{
			DrawBitmap(gr, x, y, Resources.RedPlayer);
		}

		private void DrawPlayerOther(Graphics gr, int x, int y)
		{
			DrawBitmap(gr, x, y, Resources.YellowPlayer);
		}

		private void DrawPlayerActive(Graphics gr, int x, int y)
		{
			DrawBitmap(gr, x, y, Resources.ActivePlayer);
		}

		private void DrawBall(Graphics gr, int x, int y)
		{
			DrawBitmap(gr, x, y, Resources.Ball);
		}

		private void DrawText(Graphics gr, int x, int y, string text)
		{
			// The text's top-left corner sits at the point, so a line label starts at the line's
			// end.
			gr.DrawString(text, textFont, textBrush, x, gr.ClipBounds.Height - y);
		}

		private void DrawLine(Graphics gr, int x, int y, int x2, int y2, string text)
		{
			gr.DrawLine(linePen, x, gr.ClipBounds.Height - y, x2, gr.ClipBounds.Height - y2);
			if(text != null)
				DrawText(gr, x2, y2, text);
		}

		private void DrawLine(Graphics gr, int x, int y, int x2, int y2, string color, string text)
		{
			// The row's colour is read as a known colour name, for example Red.
			lineCustomPen.Color = Color.FromName(color);
			gr.DrawLine(lineCustomPen, x, gr.ClipBounds.Height - y, x2, gr.ClipBounds.Height - y2);	
			if(text != null)
				DrawText(gr, x2, y2, text);
		}

		private void DrawCircle(Graphics gr, int x, int y, int r1, int r2)
		{
			// r1 and r2 are separate horizontal and vertical radii, because width and height scale
			// by different factors.
			gr.DrawEllipse(circlePen,  x - r1, gr.ClipBounds.Height - y - r2, r1 * 2, r2 * 2);
		}

		private void DrawPoint(Graphics gr, int x, int y)
		{
			DrawBitmap(gr, x, y, Resources.Point);
		}

		private bool IsPlayerTeam(string type)
		{
			return type.Equals(PLAYER_TEAM);
		}

		private bool IsPlayerOther(string type)
		{
			return type.Equals(PLAYER_OTHER);
		}

		private bool IsPlayerActive(string type)
		{
			return type.Equals(PLAYER_ACTIVE);
		}

		private bool IsLine(string type)
		{
			return type.Equals(LINE);
		}

		private bool IsBall(string type)
		{
			return type.Equals(BALL);
		}

		private bool IsCircle(string type)
		{
			return type.Equals(CIRCLE);
		}

		private bool IsPoint(string type)
		{
			return type.Equals(POINT);
		}

		private int Norm(int fromRange, int toRange, int value)
		{
			// Linear scaling with Math.Round's default round-half-to-even. At a width of 601
			// pixels, Norm(115, 601, 9) = round(47.03) = 47.
			return (int)Math.Round(((double)value / fromRange) * toRange);
		}

		private int NormX(Graphics gr, int value)
		{
			// Moves the origin from the centre spot to the left edge. PITCH_LENGTH / 2 is integer
			// division, so it adds 57, not 57.5. x = 10 becomes 67 metres, which is 350 pixels at
			// a width of 601.
			return NormWidth(gr, value + PITCH_LENGTH / 2);
		}

		private int NormY(Graphics gr, int value)
		{
			// Negates y and adds 39, so y = 0 maps to the vertical middle. After the Draw helpers
			// subtract from the height, larger y values land lower in the picture.
			return NormHeight(gr, -value + PITCH_WIDTH / 2);
		}

		private int NormWidth(Graphics gr, int value)
		{
			return Norm(PITCH_LENGTH, (int)Math.Ceiling(gr.ClipBounds.Width), value);
		}

		private int NormHeight(Graphics gr, int value)
		{
			return Norm(PITCH_WIDTH, (int)Math.Ceiling(gr.ClipBounds.Height), value);
		}

		/// <summary>
		/// A type that matches none of the constants draws nothing. A line runs from (x, y) to (x2,
		/// y2), and its optional value is written as a label at the end point.
		/// </summary>
		private void DrawObject(Graphics gr, SituationsDataset.ObjectRow r)
		{
			if(this.IsPlayerOther(r.type))
				DrawPlayerOther(gr, NormX(gr, r.x), NormY(gr, r.y));
			else if(this.IsPlayerTeam(r.type))
				DrawPlayerTeam(gr, NormX(gr, r.x), NormY(gr, r.y));
			else if(this.IsBall(r.type))
				DrawBall(gr, NormX(gr, r.x), NormY(gr, r.y));
			else if(this.IsLine(r.type))
			{
				if(r.IscolorNull())
					DrawLine(gr, NormX(gr, r.x), NormY(gr, r.y), NormX(gr, r.x2), NormY(gr, r.y2), r.IsvalueNull() ? null : r.value.ToString());
				else
					DrawLine(gr, NormX(gr, r.x), NormY(gr, r.y), NormX(gr, r.x2), NormY(gr, r.y2), r.color, r.IsvalueNull() ? null : r.value.ToString());
			}
			else if(this.IsCircle(r.type))
			{
				// The radius is scaled separately on each axis, so a circle is drawn as an ellipse
				// when the picture's aspect ratio differs from 115:78.
				DrawCircle(gr, NormX(gr, r.x), NormY(gr, r.y), NormWidth(gr, r.radius), NormHeight(gr, r.radius));
			}
			else if(this.IsPoint(r.type))
				DrawPoint(gr, NormX(gr, r.x), NormY(gr, r.y));
			else if(this.IsPlayerActive(r.type))
				DrawPlayerActive(gr, NormX(gr, r.x), NormY(gr, r.y));
		}

		private void DrawObjects(Graphics gr, SituationsDataset.SituationRow row)
		{
			// A null row, as happens at construction, leaves only the board.
			if (row != null && gr != null)
			{
				foreach(SituationsDataset.ObjectRow r in row.GetObjectRows())
					DrawObject(gr, r);
			}
		}

		#endregion

		/// <summary>
		/// filter is a DataView row filter expression; an empty string shows every current row.
		/// </summary>
		private void LoadSituations(string filter)
		{
			this.cmbSituation.Items.Clear();
			int i = 0;
			foreach (DataRowView rv in new DataView(this.dstSituations.Situation, filter, "", DataViewRowState.CurrentRows))
			{
				// The # number is the row's position in this filtered list, so it restarts at 1
				// for each new filter.
				++i;
				this.cmbSituation.Items.Add(new ComboboxDataholder(rv.Row, new string[] {"type", "time"}, "Situation '{0}' #" + i.ToString() + " in time {1}"));
			}
		}

		#region "UI"

		private void btnOpen_Click(object sender, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			bool loaded = true;
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// Clears the dataset first, so a new file replaces the earlier situations instead
				// of being added to them.
				dstSituations.Clear();
				try
				{
					// IgnoreSchema reads the data into the dataset's existing tables and ignores
					// any schema in the file.
					dstSituations.ReadXml(dlg.FileName, XmlReadMode.IgnoreSchema);
				}
				catch (Exception ex)
				{
					loaded = false;
					MessageBox.Show("Can not read XML file: \n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				// The list is rebuilt even after a read error, from whatever rows the dataset then
				// holds.
				LoadSituations("");	
				if (loaded)
					MessageBox.Show("Nr. of situations loaded: #" + dstSituations.Situation.Rows.Count.ToString(), "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			dlg.Dispose();
		}

		public SituationsDataset.SituationRow GetSelectedSituation()
		{
			// Null when nothing is selected or the item is not a ComboboxDataholder.
			ComboboxDataholder dataholder = this.cmbSituation.SelectedItem as ComboboxDataholder;
			if (dataholder != null)
				return dataholder.Row as SituationsDataset.SituationRow;
			return null;
		}

		private void cmbSituation_SelectedIndexChanged(object sender, EventArgs e)
		{
			SituationsDataset.SituationRow row = this.GetSelectedSituation();
			// With no selection the previous picture stays, but the event is still raised.
			if (row != null)
				Draw(row);
			RaiseSelectionChangedEvent();
		}

		public void FilterTime(SituationsDataset.SituationRow row)
		{
			// Lists only situations whose time equals the given row's time, with the value
			// inserted unquoted into the filter. A null row uses the literal filter time = null.
			if (row != null)
				LoadSituations("time = " + row["time"].ToString());
			else
				LoadSituations("time = null");
		}

		#endregion

		#region "Events"

		private void RaiseSelectionChangedEvent()
		{
			// The event field is null when no handler is attached.
			if (SelectedSituationChanged != null)
				SelectedSituationChanged(this, new EventArgs());
		}

		#endregion
	}
}
