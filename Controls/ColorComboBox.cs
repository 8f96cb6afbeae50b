/*
 * Owner-drawn drop-down list of colour swatches. ColorComboBoxItem turns a FontColor or ClockColor
 * value into a brush and keeps the value in ColorValue. ColorComboBox keeps these items in the
 * base list, and OnDrawItem paints each one as a filled, outlined rectangle followed by its text.
 * The Items property filters the base list on every read, so it returns only ColorComboBoxItem
 * entries.
 */
using MPlayer.Drawing;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MPlayer.Controls
{
	public class ColorComboBox : DevComponents.DotNetBar.Controls.ComboBoxEx
	{
		private IContainer components;
		/// <summary>
		/// Width in pixels of the colour swatch drawn for each item.
		/// </summary>
		protected const int ItemWidth = 24;
		/// <summary>
		/// Hidden from the designer and IntelliSense; a read builds a fresh array from the base
		/// list, and a write appends rather than replaces.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public ColorComboBoxItem[] Items
		{
			get
			{
				return getColorItems();
			}
			set
			{
				setColorItems(value);
			}
		}
		/// <summary>
		/// Left and Top offset the swatch inside the item bounds, Vertical (Top plus Bottom, 3 by
		/// default) shrinks its height, and Right separates it from the text.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public Padding ItemMargin
		{
			get;
			set;
		} = new Padding(3, 1, 3, 2);
		public ColorComboBox()
		{
			InitializeComponent();
			// DropDownList blocks typed text, so the value can only be one of the items.
			base.DropDownStyle = ComboBoxStyle.DropDownList;
		}

		private ColorComboBoxItem[] getColorItems()
		{
			List<ColorComboBoxItem> newItems = new List<ColorComboBoxItem>();
			foreach (object item in base.Items)
			{
				if (item is ColorComboBoxItem i)
				{
					newItems.Add(i);
				}
			}
			return newItems.ToArray();
		}

		private void setColorItems(ColorComboBoxItem[] items)
		{
			// New items are added after any existing entries, and the first entry of the whole
			// list becomes selected whenever the list is non-empty.
			base.Items.AddRange(items);
			if (base.Items.Count > 0)
			{
				SelectedIndex = 0;
			}
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			if (e.Index >= 0)
			{
				// e.Index is used against the filtered array that the Items getter builds.
				ColorComboBoxItem item = Items[e.Index];
				if (item != null)
				{
					Graphics g = e.Graphics;
					// With the default margin and item bounds at (0, 20) with height 18, the
					// swatch is 24 by 15 at (3, 21) and the text starts at x 30.
					int startX = e.Bounds.X + ItemMargin.Left;
					int startY = e.Bounds.Y + ItemMargin.Top;
					Rectangle bounds = new Rectangle(startX, startY, ItemWidth,
						e.Bounds.Height - ItemMargin.Vertical);
					// The background is painted only for entries in the open list, not for the
					// edit area of the closed box.
					if ((e.State & DrawItemState.ComboBoxEdit) != DrawItemState.ComboBoxEdit)
					{
						e.DrawBackground();
					}
					g.FillRectangle(item.Brush, bounds);
					g.DrawRectangle(Pens.Black, bounds);
					g.DrawString(item.Text, e.Font, Brushes.Black, bounds.Right + ItemMargin.Right, e.Bounds.Y);
					return;
				}
			}
			// A negative index means there is no item, so the default drawing is used.
			base.OnDrawItem(e);
		}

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
			this.components = new System.ComponentModel.Container();
		}

		#endregion
	}

	public class ColorComboBoxItem
	{
		public string Text
		{
			get;
			set;
		}
		public object ColorValue
		{
			get;
			set;
		}
		public Brush Brush
		{
			get;
			set;
		} = Brushes.White;
		/// <summary>
		/// Each FontColor is matched to a brush; an unmatched value returns early, leaving the
		/// white brush and a null ColorValue.
		/// </summary>
		public ColorComboBoxItem(FontColor color)
		{
			switch (color)
			{
				case FontColor.White:
					Brush = Brushes.White;
					break;

				case FontColor.Red:
					Brush = Brushes.Red;
					break;

				case FontColor.Yellow:
					Brush = Brushes.Yellow;
					break;

				case FontColor.Green:
					Brush = Brushes.Green;
					break;

				case FontColor.Cyan:
					Brush = Brushes.Cyan;
					break;

				case FontColor.Blue:
					Brush = Brushes.Blue;
					break;

				case FontColor.Pink:
					Brush = Brushes.Pink;
					break;

				case FontColor.Rainbow:
					// The seven colours sit at sixths of a 32-pixel horizontal span that starts at
					// x 0.
					LinearGradientBrush lgb = new LinearGradientBrush(new Point(0, 0), new Point(16 * 2, 0), Color.Black, Color.Black);
					ColorBlend cb = new ColorBlend
					{
						Positions = new float[] { 0, 1 / 6f, 1 / 6f * 2, 1 / 6f * 3, 1 / 6f * 4, 1 / 6f * 5, 1 },
						Colors = new Color[] { Color.Red, Color.Orange, Color.Yellow, Color.Green, Color.Blue, Color.Indigo, Color.Violet }
					};
					lgb.InterpolationColors = cb;
					Brush = lgb;
					break;

				default:
					return;
			}
			// Reached only for matched values; it stores the enum boxed as object.
			ColorValue = color;
		}

		/// <summary>
		/// ClockColor uses the same pattern with its own eight-colour palette.
		/// </summary>
		public ColorComboBoxItem(MPlayer.Data.ClockColor color)
		{
			switch (color)
			{
				case MPlayer.Data.ClockColor.Red:
					Brush = Brushes.Red;
					break;

				case MPlayer.Data.ClockColor.Orange:
					Brush = Brushes.Orange;
					break;

				case MPlayer.Data.ClockColor.Yellow:
					Brush = Brushes.Yellow;
					break;

				case MPlayer.Data.ClockColor.Green:
					Brush = Brushes.Green;
					break;

				case MPlayer.Data.ClockColor.Aqua:
					Brush = Brushes.Aqua;
					break;

				case MPlayer.Data.ClockColor.Blue:
					Brush = Brushes.Blue;
					break;

				case MPlayer.Data.ClockColor.Purple:
					Brush = Brushes.Purple;
					break;

				case MPlayer.Data.ClockColor.Pink:
					Brush = Brushes.Pink;
					break;

				default:
					return;
			}
			ColorValue = color;
		}
	}
}
