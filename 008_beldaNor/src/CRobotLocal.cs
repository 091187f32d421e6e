/*
 * Sets up a local coordinate frame from three points and converts points between outer and local
 * coordinates. Define turns the directions from the origin to the other two points into three
 * rotation angles and one combined 4x4 matrix, and stores them with the origin. ForwardTranslate
 * subtracts the origin and applies that matrix. ReverseTranslate applies its inverse and adds the
 * origin back. Define must run first, or both methods work with an all-zero matrix.
 */
using System;
using beldaNor;

namespace beldaNor
{
	public class CRobotLocal {
		/// <summary>
		/// Origin of the local frame in outer coordinates, copied from the origin point by Define.
		/// </summary>
		public double X;
		public double Y;          
		public double Z;          
		/// <summary>
		/// U, V and W hold the Z, Y and X rotation angles (radians) from Define; the translate
		/// methods read only RZYX and the origin, so editing these alone changes nothing.
		/// </summary>
		public double U;          
		public double V;          
		public double W;          
		/// <summary>
		/// Combined rotation from outer to local axes; its translation column stays zero because
		/// the origin is subtracted separately.
		/// </summary>
		public double [,] RZYX;
		
		public CRobotLocal () {
			RZYX = new double [4, 4];

			Array.Clear (RZYX, 0, 4 * 4);

			X = 0;
			Y = 0;          
			Z = 0;          
			U = 0;          
			V = 0;          
			W = 0;          
		}

		public int Define (CRobotPoint origin, CRobotPoint xPoint, CRobotPoint yPoint)
		{
			int functionReturnValue = 0;
			double [,]rZ = null;
			double [,]rY = null;
			double [,]rX = null;
			double [,]rTemp1 = null;
			double []lPt = null, lSpot = null ;
			double cosOfU;
			double UU;
			double tempUV;
			CRobotPoint p1 = null, p2 = null, p3 = null;

			rZ = new double [4, 4];
			rY = new double [4, 4];
			rX = new double [4, 4];
			lPt = new double [4];
			lSpot = new double [4];
			p1 = new CRobotPoint ();
			p2 = new CRobotPoint ();
			p3 = new CRobotPoint ();
			rTemp1 = new double [4, 4];

			// Works on copies so the caller's points are not altered.
			p1.Copy (origin);
			p2.Copy (xPoint);
			p3.Copy (yPoint);

			// Turns p2 and p3 into direction vectors from the origin.
			p2.X = p2.X - p1.X;
			p2.Y = p2.Y - p1.Y;
			p2.Z = p2.Z - p1.Z;
			p3.X = p3.X - p1.X;
			p3.Y = p3.Y - p1.Y;
			p3.Z = p3.Z - p1.Z;

			// A zero Y with non-negative X means the X direction already lies in the XZ plane
			// on the +X side, so no Z rotation is needed.
			if (p2.Y == 0 && p2.X >= 0) {
				UU = 0;
			}
			else {
				// Example: p2 = (1, 1, 0) gives UU = π/4, and row 1 of rZ gives -sin·1 + cos·1 =
				// 0, so the rotated p2 is (√2, 0, 0).
				UU = Math.Atan2 (p2.Y, p2.X);
			}

			rZ [0, 0] = Math.Cos (UU);
			rZ [0, 1] = Math.Sin (UU);
			rZ [0, 2] = 0.0;
			rZ [0, 3] = 0.0;

			rZ [1, 0] = - Math.Sin (UU);
			rZ [1, 1] = Math.Cos (UU);
			rZ [1, 2] = 0.0;
			rZ [1, 3] = 0.0;

			rZ [2, 0] = 0;
			rZ [2, 1] = 0;
			rZ [2, 2] = 1;
			rZ [2, 3] = 0;

			rZ [3, 0] = 0;
			rZ [3, 1] = 0;
			rZ [3, 2] = 0;
			rZ [3, 3] = 1;

			lPt [0] = p2.X;
			lPt [1] = p2.Y;
			lPt [2] = p2.Z;
			lPt [3] = 1;

			CMath.MATxVEC (rZ, lPt, lSpot, 4, 4);
			
			p2.X = lSpot [0];
			p2.Y = lSpot [1];
			p2.Z = lSpot [2];
			
			// With the negated angle, row 2 of rY gives sinV·x + cosV·z = 0, leaving p2 on the X
			// axis with X equal to its length.
			if (p2.Z == 0) {
				tempUV = 0;
			}
			else {
				tempUV = - Math.Atan2 (p2.Z, p2.X);
			}

			rY [0, 0] = Math.Cos (tempUV);
			rY [0, 1] = 0;
			rY [0, 2] = - Math.Sin (tempUV);
			rY [0, 3] = 0;

			rY [1, 0] = 0;
			rY [1, 1] = 1;
			rY [1, 2] = 0;
			rY [1, 3] = 0;

			rY [2, 0] = Math.Sin (tempUV);
			rY [2, 1] = 0;
			rY [2, 2] = Math.Cos (tempUV);
			rY [2, 3] = 0;

			rY [3, 0] = 0;
			rY [3, 1] = 0;
			rY [3, 2] = 0;
			rY [3, 3] = 1;

			CMath.MATxMAT (rY, rZ, rTemp1, 4, 4, 4);

			lPt [0] = p3.X;
			lPt [1] = p3.Y;
			lPt [2] = p3.Z;
			lPt [3] = 1;

			CMath.MATxVEC (rTemp1, lPt, lSpot, 4, 4);

			p3.X = lSpot [0];
			p3.Y = lSpot [1];
			p3.Z = lSpot [2];

			// Row 2 of rX then gives -sinW·y + cosW·z = 0, which places p3 in the XY plane.
			if (p3.Z == 0 && p3.Y >= 0) {
				cosOfU = 0;
			}
			else {
				cosOfU = Math.Atan2 (p3.Z, p3.Y);
			}

			rX[0,0] = 1;
			rX[0,1] = 0;
			rX[0,2] = 0;
			rX[0,3] = 0;

			rX[1,0] = 0;
			rX[1,1] = Math.Cos(cosOfU);
			rX[1,2] = Math.Sin(cosOfU);
			rX[1,3] = 0;

			rX[2,0] = 0;
			rX[2,1] = -Math.Sin(cosOfU);
			rX[2,2] = Math.Cos(cosOfU);
			rX[2,3] = 0;

			rX[3,0] = 0;
			rX[3,1] = 0;
			rX[3,2] = 0;
			rX[3,3] = 1;

			CMath.MATxMAT (rY, rZ, rTemp1, 4, 4, 4);
			CMath.MATxMAT (rX, rTemp1, RZYX, 4, 4, 4);

			X = p1.X;
			Y = p1.Y;
			Z = p1.Z;
			U = UU;
			V = tempUV;
			W = cosOfU;

			// Always 0; coincident or collinear points are not rejected.
			functionReturnValue = 0;
			return functionReturnValue;
		}

		public int ForwardTranslate (CRobotPoint srcPt, CRobotPoint destPt)
		{
			int functionReturnValue = 0;
			double[] dArray1 = null;
			double[] dArray2 = null;

			dArray1 = new double [4];
			dArray2 = new double [4];

			// Only X, Y and Z of destPt are written.
			dArray1[0] = srcPt.X - X;
			dArray1[1] = srcPt.Y - Y;
			dArray1[2] = srcPt.Z - Z;
			dArray1[3] = 1;

			CMath.MATxVEC (RZYX, dArray1, dArray2, 4, 4);
			destPt.X = dArray2[0];
			destPt.Y = dArray2[1];
			destPt.Z = dArray2[2];
			return functionReturnValue;
		}

		public int ReverseTranslate (CRobotPoint srcPt, CRobotPoint destPt)
		{
			int functionReturnValue = 0;
			int result;
			double [] lPt1 = null, lPt2 = null;
			double [,] rInverse = null;

			functionReturnValue = 0;
			lPt1 = new double [4];
			lPt2 = new double [4];
			rInverse = new double [4, 4];

			result = CMath.CalcInverseMatrix (4, RZYX, ref rInverse);
			
			// A failed inversion is returned as is, and destPt is left untouched.
			if (result != 0) {
				functionReturnValue = result;
			}
			else {
				lPt1 [0] = srcPt.X;
				lPt1 [1] = srcPt.Y;
				lPt1 [2] = srcPt.Z;
				lPt1 [3] = 1;

				CMath.MATxVEC (rInverse, lPt1, lPt2, 4, 4);
				// Undoes ForwardTranslate in reverse order: rotate back first, then add the
				// origin.
				destPt.X = lPt2 [0] + X;
				destPt.Y = lPt2 [1] + Y;
				destPt.Z = lPt2 [2] + Z;
				functionReturnValue = result;
			}
			return functionReturnValue;
		}
	}
}
