/*
 * Holds one labeled entry: its index, its label text and its description.
 */
using System;

namespace beldaTo
{
	public class SIOLabel
	{
		public int Index;
		public string Label;
		public string Description;
	}
}
