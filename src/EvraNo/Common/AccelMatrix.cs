using System;

namespace EvraNo.Common
{
    /// <summary>
    /// A 4×4 transform for AccelVector; a vector times the matrix dots each row with the vector.
    /// </summary>
    public class AccelMatrix
    {
        public double[,] Matrix = new double[4, 4];

        public AccelMatrix()
        {
            for (int i = 0; i < 4; i++)
            {
                Matrix[i, i] = 1.0;
            }
        }

        /// <summary>
        /// Builds the object-to-world transform whose columns are the Right (x), Front (y) and Up (z)
        /// axes, so the inverse maps a world vector onto (v·Right, v·Front, v·Up).
        /// </summary>
        public void LookAt(AccelVector Up, AccelVector Right, AccelVector Front)
        {
            Matrix = new double[4, 4]
            {
                { Right.x, Front.x, Up.x, 0.0 },
                { Right.y, Front.y, Up.y, 0.0 },
                { Right.z, Front.z, Up.z, 0.0 },
                { 0.0, 0.0, 0.0, 1.0 },
            };
        }

        /// <summary>
        /// Inverts the matrix in place by Gauss-Jordan elimination with partial pivoting.
        /// </summary>
        public void Invert()
        {
            double[,] a = (double[,])Matrix.Clone();
            AccelMatrix inverse = new AccelMatrix();
            double[,] b = inverse.Matrix;

            for (int col = 0; col < 4; col++)
            {
                int pivot = col;
                for (int row = col + 1; row < 4; row++)
                {
                    if (Math.Abs(a[row, col]) > Math.Abs(a[pivot, col]))
                    {
                        pivot = row;
                    }
                }
                if (a[pivot, col] == 0.0)
                {
                    throw new InvalidOperationException("AccelMatrix: the matrix is singular.");
                }
                for (int k = 0; k < 4; k++)
                {
                    double t = a[col, k]; a[col, k] = a[pivot, k]; a[pivot, k] = t;
                    t = b[col, k]; b[col, k] = b[pivot, k]; b[pivot, k] = t;
                }
                double scale = 1.0 / a[col, col];
                for (int k = 0; k < 4; k++)
                {
                    a[col, k] *= scale;
                    b[col, k] *= scale;
                }
                for (int row = 0; row < 4; row++)
                {
                    if (row != col && a[row, col] != 0.0)
                    {
                        double factor = a[row, col];
                        for (int k = 0; k < 4; k++)
                        {
                            a[row, k] -= factor * a[col, k];
                            b[row, k] -= factor * b[col, k];
                        }
                    }
                }
            }
            Matrix = b;
        }
    }
}
