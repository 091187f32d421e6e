/*
 * Models a rectangle as left, top, width and height, and lets a property grid edit it. Each public
 * setter raises the Changed flag, and the X1/X2/Y1/Y2 accessors translate between inclusive corner
 * coordinates and the stored width and height. The class also compares and copies rectangles and
 * tests whether one fits inside another. CVisWinConverter makes the rectangle expandable into its
 * four properties and displays it as comma-separated text.
 */
using System;
using System.Runtime.InteropServices;

namespace jalmeTix
{
	[System.ComponentModel.TypeConverter(typeof(CVisWinConverter))]
	public class CVisWindow
	{
		private int m_left;
		private int m_top;
		private int m_height;
		private int m_width;
		/// <summary>
		/// Both constructors set this to false, and every property setter sets it to true. Copy
		/// overwrites the fields without touching it, and nothing here resets it.
		/// </summary>
		public bool Changed;
		public CVisWindow(int left, int top, int width, int height)
		{
			m_left = left;
			m_top = top;
			m_width = width;
			m_height = height;
			Changed = false;
		}
		public CVisWindow()
		{
			Changed = false;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public bool op_Equality(CVisWindow sourceWindow)
		{
			if (m_left != sourceWindow.m_left)
			{
				return false;
			}
			if (m_top != sourceWindow.m_top)
			{
				return false;
			}
			if (m_width != sourceWindow.m_width)
			{
				return false;
			}
			return m_height == sourceWindow.m_height ? true : false;
		}
		[System.ComponentModel.Browsable(false)]
		public int CenterX
		{
			get
			{
				// Integer division truncates, so left 10 and width 5 give a center of 12.
				return m_width / 2 + m_left;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public int CenterY
		{
			get
			{
				return m_height / 2 + m_top;
			}
		}
		public int Left
		{
			get
			{
				return m_left;
			}
			set
			{
				m_left = value;
				Changed = true;
			}
		}
		public int Top
		{
			get
			{
				return m_top;
			}
			set
			{
				m_top = value;
				Changed = true;
			}
		}
		public int Width
		{
			get
			{
				return m_width;
			}
			set
			{
				m_width = value;
				Changed = true;
			}
		}
		public int Height
		{
			get
			{
				return m_height;
			}
			set
			{
				m_height = value;
				Changed = true;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public int X1
		{
			get
			{
				return m_left;
			}
			set
			{
				// Moving the left edge keeps the right edge fixed. With left 5 and width 10 the
				// right edge is 14; setting X1 to 8 makes the width 10-8+5=7, and 8+7-1 is still
				// 14.
				m_width = m_width - value + m_left;
				m_left = value;
				Changed = true;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public int X2
		{
			get
			{
				// Returns the inclusive right edge, so left 5 and width 10 give 14. A zero width
				// returns left instead of left-1. The setter inverts this: X2=20 with left 5 makes
				// the width 16.
				int num = m_width;
				if (num == 0)
				{
					return m_left;
				}
				return num + m_left - 1;
			}
			set
			{
				m_width = value - m_left + 1;
				Changed = true;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public int Y1
		{
			get
			{
				return m_top;
			}
			set
			{
				// This mirrors X1 vertically, so the bottom edge stays fixed while the top moves.
				m_height = m_height - value + m_top;
				m_top = value;
				Changed = true;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public int Y2
		{
			get
			{
				// This mirrors X2: it returns the inclusive bottom edge, or top when the height is
				// zero.
				int num = m_height;
				if (num == 0)
				{
					return m_top;
				}
				return num + m_top - 1;
			}
			set
			{
				m_height = value - m_top + 1;
				Changed = true;
			}
		}
		public void Copy(CVisWindow sourceWindow)
		{
			m_left = sourceWindow.m_left;
			m_top = sourceWindow.m_top;
			m_width = sourceWindow.m_width;
			m_height = sourceWindow.m_height;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public bool InBounds(int Left, int Top, int Width, int Height)
		{
			bool result = true;
			int num = m_left;
			int num2 = m_top;
			// The result is true only when this rectangle's inclusive corners lie within the given
			// rectangle's. For example, this 10,10,5,5 has its right edge at 14 and fits bounds
			// 0,0,15,15, whose right edge is also 14. Any edge outside the bounds gives false.
			int num3 = m_width + num - 1;
			int num4 = m_height + num2 - 1;
			if (num < Left)
			{
				result = false;
			}
			else
			{
				int num5 = Width + Left - 1;
				if (num > num5)
				{
					result = false;
				}
				else
				{
					if (num3 < Left)
					{
						result = false;
					}
					else
					{
						if (num3 > num5)
						{
							result = false;
						}
						else
						{
							if (num2 < Top)
							{
								result = false;
							}
							else
							{
								int num6 = Height + Top - 1;
								if (num2 > num6)
								{
									result = false;
								}
								else
								{
									if (num4 < Top)
									{
										result = false;
									}
									else
									{
										if (num4 > num6)
										{
											result = false;
										}
									}
								}
							}
						}
					}
				}
			}
			return result;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public bool InBounds(CVisWindow win)
		{
			// win must not be null, and its fields are read directly.
			return InBounds(win.m_left, win.m_top, win.m_width, win.m_height);
		}
	}
	public partial class CVisWinConverter : System.ComponentModel.ExpandableObjectConverter
	{
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(CVisWindow) ? true : base.CanConvertTo(context, destinationType);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) ? true : base.CanConvertFrom(context, sourceType);
		}
		public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			// The type check is exact, so subclasses fall through to the base converter. For
			// example, 10,20,300,200 is formatted as "10,20,300,200".
			if (destinationType == typeof(string) && value.GetType() == typeof(CVisWindow))
			{
				CVisWindow cVisWindow = (CVisWindow)value;
				return string.Format("{0},{1},{2},{3}", new object[]
				{
					cVisWindow.Left,
					cVisWindow.Top,
					cVisWindow.Width,
					cVisWindow.Height
				});
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool GetPropertiesSupported(System.ComponentModel.ITypeDescriptorContext context)
		{
			return true;
		}
		public override System.ComponentModel.PropertyDescriptorCollection GetProperties(System.ComponentModel.ITypeDescriptorContext context, object value, Attribute[] attributes)
		{
			string[] array = new string[]
			{
				"Left",
				"Top",
				"Width",
				"Height"
			};
			// Sorting by these names lists the four editable properties first, in this order.
			return System.ComponentModel.TypeDescriptor.GetProperties(typeof(CVisWindow), attributes).Sort(array);
		}
	}
}
