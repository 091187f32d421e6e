namespace jalmeTix
{
	// The part's module constants: degree/radian factors and the jog-distance limits per jog selection.
	public static class Module1
	{
		public const double rad = 180.0 / System.Math.PI;	// radians to degrees
		public const double fe = rad, fk = rad;
		public const double fg = System.Math.PI / 180.0;	// degrees to radians
		public const double es = fg, eu = fg, ew = fg, fi = fg, fm = fg;
		public const float fc = 10.0f;		// jog distance selection 1
		public const float fa = 30.0f;		// jog distance selection 2
		public const float ey = 180.0f;		// jog distance selection 3
	}
}
