/*
 * Holds a 2D frame pose: an X/Y origin and an angle. DefineFrame builds the pose from a position,
 * a U value and joint readings, choosing by camera orientation, and Copy copies the pose from
 * another frame.
 */
namespace jalmeTix
{
    // Token: 0x020000C7 RID: 199
    internal class CCameraLinkFrame
    {
        // Token: 0x04000CB3 RID: 3251
        public double OriginX;

        // Token: 0x04000CB4 RID: 3252
        public double OriginY;

        // Token: 0x04000CB5 RID: 3253
        public double Angle;

        // Token: 0x0600059E RID: 1438
        public CCameraLinkFrame()
        {
        }

        // Token: 0x0600059F RID: 1439
        public void Copy(CCameraLinkFrame src)
        {
            // Copies the three fields one by one. src must not be null.
            this.OriginX = src.OriginX;
            this.OriginY = src.OriginY;
            this.Angle = src.Angle;
        }

        // Token: 0x060005A0 RID: 1440
        public void DefineFrame(CCalib.ECameraOrientation orientation, double x, double y, double z, double u, double j4, double j6)
        {
            this.OriginX = x;
            this.OriginY = y;
            // Origin is set for every orientation. An orientation not listed below leaves Angle at
            // its previous value.
            switch (orientation)
            {
                case CCalib.ECameraOrientation.MobileJ4:
                    // Example: with u 30 and j4 10, Angle becomes 20 times Module1.eu.
                    this.Angle = (u - j4) * Module1.eu;
                    break;
                case CCalib.ECameraOrientation.MobileJ5:
                    this.Angle = Module1.eu * u;
                    break;
                case CCalib.ECameraOrientation.MobileJ6:
                    this.Angle = (u - j6) * Module1.eu;
                    break;
                case CCalib.ECameraOrientation.MobileJ2:
                    this.Angle = Module1.eu * u;
                    break;
            }
        }
    }
}
