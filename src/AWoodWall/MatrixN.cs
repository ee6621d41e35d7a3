/*
 * Stores a row-major matrix of any size and solves linear systems by Gaussian elimination with
 * partial pivoting. GaussianSolver copies a coefficient matrix and the first column of a
 * right-hand side into an augmented array. GaussianElimination then reduces that array to upper
 * triangular form and back-substitutes the unknowns into the caller's array.
 */
using System;

namespace REX.AWoodWall
{
	// An NxM matrix
	internal class MatrixN
	{
		protected int _Rows = 0;
		protected int _Columns = 0;
		protected double[] _M = null;

		// Constructor
		public MatrixN()
		{
		}

		public void SetSize(int rows, int columns)
		{
			_Rows = rows;
			_Columns = columns;
			// Allocates a new zero-filled array and discards earlier values; GetM and SetM throw a
			// null reference exception until this is called.
			_M = new double[_Rows*_Columns];
		}

		public double GetM(int row, int column)
		{
			return _M[_Columns*row + column];
		}

		public void SetM(int row, int column, double value)
		{
			_M[_Columns*row + column] = value;
		}

		public int Rows
		{
			get { return _Rows; }
		}

		public int Columns
		{
			get { return _Columns; }
		}

		public static void SwapRows(double[,] a, int n, int r1, int r2)
		{
			for (int i=0; i<n+1; i++)
			{
				double t = a[r1,i];
				a[r1,i] = a[r2,i];
				a[r2,i] = t;
			}
		}

		public static bool GaussianElimination(double[,] a, double[] r)
		{
			try
			{
				// n is the index of the last unknown, so a must be (n+1) x (n+2) with the
				// right-hand side in the last column; two unknowns need a 2x3 array.
				int n = r.Length - 1;
				int pivotRow;
				int n1 = n + 1;

				for (int k=0; k<n; k++)
				{
					pivotRow = k;
					for (int i=k+1; i<=n; i++)
					{
						// Picks the row with the largest magnitude in column k.
						if (Math.Abs(a[pivotRow,k]) < Math.Abs(a[i,k]))
							pivotRow = i;
					}
					if (pivotRow != k)
					{
						for (int j=0; j<=n1;j++)
						{
							double t = a[k,j];
							a[k,j] = a[pivotRow,j];
							a[pivotRow,j] = t;
						}
					}

					for (int i=k+1;i<=n;i++)
					{
						// A zero pivot yields infinity or NaN rather than an exception, so a
						// singular system still returns true.
						double factor = a[i,k] / a[k,k];

						for (int j=0;j<=n1;j++)
						{
							a[i,j] -= factor * a[k,j];
						}
					}
				}

				r[n] = a[n, n + 1] / a[n,n];

				for (int i = 0; i <= n - 1; i++)
				{
					// k runs from n-1 down to 0, and the inner loop uses the unknowns k+1..n that
					// are already solved.
					int k = n - i - 1;
					double sum = 0;
					for (int j=0;j <= i; j++)
					{
						int l = k + j + 1;
						sum += a[k, l] * r[l];
					}
					r[k] = (a[k, n + 1] - sum) / a[k, k];
				}

				return true;
			}
			catch
			{
				// Any exception, such as an array smaller than r requires, results in false.
				return false;
			}
		}

		public static void GaussianSolver(MatrixN m, MatrixN b, double[] x)
		{
			double[,] a = new double[m.Rows, m.Columns + 1];

			for (int row = 0; row < m.Rows; row++)
				for (int col = 0; col < m.Columns; col++)
					a[row, col] = m.GetM(row, col);
				
			for (int i = 0; i < m.Rows; i++)
				a[i, m.Columns] = b.GetM(i, 0);

			GaussianElimination(a, x);
		}
	}
}
