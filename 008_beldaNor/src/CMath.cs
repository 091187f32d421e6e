/*
 * Static numeric routines with no shared state between calls. CalcInverseMatrix and
 * SolveLinearEquations both factor a square matrix by Crout LU decomposition with scaled partial
 * pivoting and record row swaps in an index array that forward substitution replays. The first
 * solves once per identity column to build the inverse, and the second solves once for one
 * right-hand side. CalcSurfitCoefs sums powers of the points into least-squares normal equations
 * and solves them by Gaussian elimination, producing the 1-based coefficient table that SurfaceFit
 * evaluates. MATxMAT and MATxVEC write products into arrays the caller allocates.
 */
using System;

namespace beldaNor
{
    public class CMath
    {

/// <summary>
/// Returns 0 after filling every column of outputMatrix, or 1 when a row is all zero or a pivot's
/// magnitude is at most EPS; a 1 comes back before outputMatrix is touched. outputMatrix is only
/// indexed, so the caller must pass a dimensions-by-dimensions array; inputMatrix is copied and not
/// changed.
/// </summary>
public static int CalcInverseMatrix (int dimensions, double [,] inputMatrix, ref double [,] outputMatrix)
//
//      Solves the matrix equation AX = B for X
{
const double EPS = 0.000000000001;

int        i, j;
double    big, dum, sum, temp;
int        j1, j2;
double [,] a = new double [dimensions, dimensions];
int[]      index = new int [dimensions];
double[]   vv = new double [dimensions];
double [] B = new double [dimensions];


        for ( i=0; i<dimensions; i++ )
            for ( j=0; j<dimensions; j++) a [i,j] = inputMatrix [i,j];


        // vv[i] is 1 over row i's largest magnitude, so pivot candidates are compared as if every
        // row had a maximum of 1.
        for ( i=0; i<dimensions; i++)
        {
            big = 0.0; 
            for ( j=0; j<dimensions; j++)
                if (Math.Abs(a[i,j]) > big) big = Math.Abs(a[i,j]);
            if (big == 0) return 1;
            vv[i] = 1 / big; 
        }


        for ( j=0; j<dimensions; j++)
        {
            if ( j > 0 )
                for ( i=0; i<j; i++ )
                {
                    sum = a[i, j];
                    if (i > 0)
                        for ( int k=0; k<i; k++ )
                            sum -= a[i, k]* a[k, j];
                    a[i, j] = sum;
                }


            big    = 0.0;
            int imax = 0;
            // Diagonal and lower entries get the same reduction, and the scaled size picks the
            // pivot; >= lets a later row win a tie.
            for ( i=j; i<dimensions; i++ )
            {
                sum = a[i, j];
                if ( j > 0 )
                    for ( int k=0; k<j; k++)
                        sum = sum - a[i,k]* a[k,j];
                a[i, j] = sum;
                double distance = vv[i] * Math.Abs(sum);
                if ( distance >= big )
                {
                    imax = i;
                    big  = distance;
                }
            }


            // The whole row is swapped so its finished L entries move with it; vv[j] is left stale
            // because row j is never a pivot candidate again.
            if ( j != imax )
            {
                for ( int k=0; k<dimensions; k++ )
                {
                    dum        = a[imax, k];
                    a[imax, k] = a[j, k];
                    a[j, k]    = dum;
                }
                vv[imax] = vv[j];
                
            }
            index[j]  = imax;


            if (j != dimensions-1)
            {
                if ( Math.Abs(a[j, j]) <= EPS ) return ( 1 );
                // Dividing by the pivot turns the subdiagonal into L's multipliers; L's unit
                // diagonal is implied. The last column has nothing below it, so its pivot is
                // tested after the loop.
                dum = 1.0 / a[j, j];
                for ( i=j+1; i<dimensions; i++)
                    a[i, j] = a[i, j] * dum;
            }
        }


        if (Math.Abs(a[dimensions-1,dimensions-1]) <= EPS) return 1;

       
        for (j1=0; j1<dimensions; j1++)
        {


            for ( i=0; i<dimensions; i++ )
            {
                B[i] = 0.0;
                if (j1 == i) B[i] = 1;
            }

            // Forward substitution replays the swaps on B, and ii skips the identity column's
            // leading zeros. For [[0,1],[1,0]], column 0 swaps rows so index[0] = 1, B = [1,0]
            // becomes [0,1] and ii is set at row 1.
            int ii = -1;
            for (i=0; i<dimensions; i++)
            {
                 int ip = index[i];
                 sum   = B[ip];
                 B[ip] = B[i];
                 if ( ii != -1 )
                    for (j2 = ii; j2<i; j2++)
                        sum = sum - a[i, j2] * B[j2];
                 else if (sum != 0)
                     ii = i;
                 B[i] = sum;
            }


            // Back substitution through U; in the 2×2 trace B stays [0,1], column 0 of the
            // inverse, which is the same swap matrix.
            for (i=dimensions-1; i>=0; i--)
            {
                 sum = B[i];
                 if (i < dimensions-1)
                     for ( j=i+1; j<dimensions; j++ )
                         sum = sum - a[i, j] * B[j];
                 B[i] = sum / a[i, i];
            }
             
            for ( i=0; i<dimensions; i++ ) outputMatrix[i, j1] = B[i]; 


        }


        return 0;
}



/// <summary>
/// Arrays use index 1 upward: xData, yData and zData need at least nData + 1 elements, and coef
/// needs at least (ndeg + 2) by (ndeg + 2). The coefficient of x^(i-1)·y^(j-1) ends up in coef[j,i]
/// for every j + i &lt;= ndeg + 2.
/// </summary>
public static void CalcSurfitCoefs( int ndeg, int nData, double[] xData, double[] yData, double[] zData, double[,] coef )
{
//      Least square surface fitting: fits a polynomial z = f(x, y) of degree ndeg
//      to the data points; arrays are indexed from 1.
        int    l1, l2, l3, m, n1, n2, n3, p, i, j, k, l, nm1;
        double c, d, a, r1, b;

        // n3 counts the monomials of total degree up to ndeg, for example 3 (1, x, y) when ndeg is
        // 1; column l1 = n3 + 1 of sm holds the right-hand side.
        n1 = ndeg + 1;
        n2 = ndeg + 2;
        n3 = (n1 * n2) / 2;
        l1 = n3 + 1;
        l3 = ndeg * 2 + 1;
        l2 = ndeg * 2 + 2;

        // dis holds the powers of the current point, then the elimination multipliers, then the
        // solved coefficients in term order.
        double [] dis = new double [n3+1];
        double [,]  t = new double [n1+1, n1+1];
        double [,] aa = new double [n1*2+1, n1*2+1];
        double [,] sm = new double [n3+1, n3+2];

        for (j = 1; j <= l3; j++)
            for (k = 1; k <= (l2 - j); k++) aa[j, k] = 0.0;
        for (j = 1; j <= n1; j++)
            for (k = 1; k <= (n2 - j); k++) t[j, k] = 0.0;

        r1 = 0.0;
        for (j = 1; j <= nData; j++) r1 = r1 + zData[j];

        if ( ndeg != 0)
        {
            for (j = 1; j <= nData; j++)
            {
                a = 1;
                dis[1] = 1;
                b = xData[j];
                c = yData[j];
                d = zData[j];
                for (m = 2; m <= l3; m++)
                {
                    a = a * b;
                    dis[m] = a;
                    if (m <= n1) t[1, m] = t[1, m] + a * d;
                    aa[1, m] = aa[1, m] + a;
                }
                // Each pass multiplies the remaining powers by y, so dis[k] = x^(k-1)·y^(p-1)
                // accumulates into aa and t; the range of k shrinks so the total degree stays
                // within 2·ndeg.
                for (p = 2; p <= l3; p++)
                {
                    for (k = 1; k <= (l2 - p); k++)
                    {
                        dis[k] = dis[k] * c;
                        aa[p, k] = aa[p, k] + dis[k];
                    }
                    if (p <= n1)
                        for (k = 1; k <= (n2 - p); k++)
                            t[p, k] = t[p, k] + dis[k] * d;
                }
            }
        }
        // The x^0·y^0 sums are never accumulated in the loops; they are set here, which also
        // covers ndeg 0.
        aa[1, 1] = nData;
        t[1, 1] = r1;

        // Row k is the normal equation for term k, and terms run by y power and then by x power.
        // Each entry is the sum of term k times term l, read from aa at the added exponents.
        k = 0;
        for (j = 1; j <= n1; j++)
            for (i = 1; i <= (n2 - j); i++)
            {
                l = 0;
                k++;
                sm[k, l1] = t[j, i];
                for (m = j; m <= ndeg + j; m++)
                    for (p = i; p <= (ndeg + j + i - m); p++)
                    {
                        l++;
                        sm[k, l] = aa[m, p];
                    }
            }

        // With a single term the system is nData·c = Σz, so the fit is the mean of z.
        if (ndeg == 0) 
        {
            dis[1] = sm[1, 2] / sm[1, 1];
        }
        else
        {
            nm1 = n3 - 1;
            // i stays 0 unless a lower row is strictly larger in column j; the swap starts at
            // column j because earlier columns are never read again.
            for (j = 1; j <= nm1; j++)
            {
                i = 0;
                d = sm[j, j];
                for (k = j + 1; k <= n3; k++)
                {
                    if (Math.Abs(sm[k, j]) > Math.Abs(d))
                    {
                        d = sm[k, j];
                        i = k;
                    }
                }
                if (i != 0)
                {
                    for (k = j; k <= l1; k++)
                    {
                        r1 = sm[i, k];
                        sm[i, k] = sm[j, k];
                        sm[j, k] = r1;
                    }
                }
                r1 = sm[j, j];
                for (k = j + 1; k <= n3; k++)
                    dis[k] = -sm[k, j] / r1;
                for (k = j + 1; k <= l1; k++)
                {
                    r1 = sm[j, k];
                    for (i = j + 1; i <= n3; i++)
                        sm[i, k] = sm[i, k] + r1 * dis[i];
                }
            }
            dis[n3] = sm[n3, l1] / sm[n3, n3];
            for (j = 1; j <= nm1; j++)
            {
                k = n3 - j;
                r1 = 0;
                a = sm[k, k];
                for (l = k + 1; l <= (j + k); l++)
                    r1 = r1 + sm[k, l] * dis[l];
                dis[k] = (sm[k, l1] - r1) / a;
            }
        }

        k = 0;
        for (j = 1; j <= n1; j++)
            for (i = 1; i <= (n2 - j); i++)
            {
                k++;
                coef[j, i] = dis[k];
            }
}



/// <summary>
/// z = the polynomial of degree ndeg that CalcSurfitCoefs fitted, at (x, y).
/// </summary>
public static void SurfaceFit( int ndeg, double[,] coef, double x, double y, ref double z )
{
        // z is overwritten, not added to. Math.Pow(0, 0) is 1, so the constant term still counts
        // when x or y is 0.
        z = 0.0;
        for (int j = 1; j <= ndeg + 1; j++)
            for (int i = 1; i <= ndeg + 2 - j; i++)
                z = z + coef[j, i] * Math.Pow(x, i - 1) * Math.Pow(y, j - 1);
}

/// <summary>
/// outputMatrix must be rows1 by cols2 and separate from both inputs, because entries are written
/// while row i of matrix1 is still being read.
/// </summary>
public static void MATxMAT( double[,] matrix1, double[,] matrix2, double[,] outputMatrix, int rows1, int cols1, int cols2 )
{
      int i, j, k;
      double sum;


      for ( i=0; i<rows1; i++ )
      {
         for ( j=0; j<cols2; j++ )
         {
            sum = 0.0;
            for ( k=0; k<cols1; k++ )
               sum += matrix1[i, k] * matrix2[k, j];
            outputMatrix[i, j] = sum;
         }
      }

}



/// <summary>
/// outputVector needs rows elements and must not be inputVector, because outputVector[i] is written
/// before later rows read the input.
/// </summary>
public static void MATxVEC( double[,] inputMatrix, double[] inputVector, double[] outputVector, int rows, int cols )
{
int  i, k;
double  sum;

          for ( i=0; i<rows; i++)
          {
              sum = 0.0;
              for ( k=0; k<cols; k++)
                  sum = sum + inputMatrix[i, k] * inputVector[k];
              outputVector[i] = sum;
          }

}



/// <summary>
/// solves system of linear equations (Gauss method, using LU decomposition)
/// </summary>
/// <param name="n">system order</param>
/// <param name="coefMatrix">coefficient matrix of the system, replaced by its LU decomposition</param>
/// <param name="vectorIn">right-hand side of the system</param>
/// <param name="vectorOut">vector of unknowns</param>
/// <returns>true - success, false - singular matrix</returns>
public static bool SolveLinearEquations(int n, double[,] coefMatrix, double[] vectorIn, double[] vectorOut)
{
    int i, j, p;
    double temp;
    int imax;
    int ii;
    // a is the caller's array, so the factorisation overwrites coefMatrix and leaves it partly
    // factored after a false return.
    double[,] a = coefMatrix;
    int[] index = new int[n];
    // b holds each row's scale factor, while vectorOut takes the right-hand side and is solved in
    // place with the same swap replay as CalcInverseMatrix.
    double[] b = new double[n];
    double big, dummy, sum;

    for (i = 0; i < n; i++)
    {
        big = 0;
        for (j = 0; j < n; j++)
            if (Math.Abs(a[i, j]) > big)
                big = Math.Abs(a[i, j]);
        if (big == 0)
            return false;
        b[i] = 1.0 / big;
        vectorOut[i] = vectorIn[i];
    }

    for (j = 0; j < n; j++)
    {
        if (j > 0)
            for (i = 0; i < j; i++)
            {
                sum = a[i, j];
                if (i > 0)
                    for (int k = 0; k < i; k++)
                        sum -= a[i, k] * a[k, j];
                a[i, j] = sum;
            }

        big = 0;
        imax = 0;
        for (i = j; i < n; i++)
        {
            sum = a[i, j];
            if (j > 0)
                for (int k = 0; k < j; k++)
                    sum -= a[i, k] * a[k, j];
            a[i, j] = sum;
            double distance = b[i] * Math.Abs(sum);
            if (distance >= big)
            {
                imax = i;
                big = distance;
            }
        }

        if (j != imax)
        {
            for (int k = 0; k < n; k++)
            {
                dummy = a[imax, k];
                a[imax, k] = a[j, k];
                a[j, k] = dummy;
            }
            b[imax] = b[j];
            
        }
        index[j] = imax;

        if (j != n - 1)
        {
            if (Math.Abs(a[j, j]) <= 1e-12) 
                return false;
            dummy = 1.0 / a[j, j];
            for (i = j + 1; i < n; i++)
                a[i, j] = a[i, j] * dummy;
        }
    }

    if (Math.Abs(a[n-1,n-1]) <= 1e-12) return false;

    ii = -1;
    for (i = 0; i < n; i++)
    {
        p = index[i];
        temp = vectorOut[p];
        vectorOut[p] = vectorOut[i];
        if (ii != -1)
            for (int j2 = ii; j2 < i; j2++)
                temp -= a[i, j2] * vectorOut[j2];
        else if (temp != 0)
            ii = i;
        vectorOut[i] = temp;
    }

    for (i = (n - 1); i >= 0; i--)
    {
        temp = vectorOut[i];
        if (i < (n - 1))
            for (j = i + 1; j < n; j++)
                temp -= a[i, j] * vectorOut[j];
        vectorOut[i] = temp / a[i, i];
    }
    return true;
}
    }
}
