/*
 * Holds a 4x4 transform as 16 doubles in row-major order, with translation in elements 3, 7 and
 * 11, and applies it to Point values treated as column vectors. Every composing call (Mul, Mul4x3,
 * the Rotate methods, Frustum, Ortho and LookAt) multiplies the current matrix from the right, so
 * the newest factor acts on points first. The rotation and projection builders fill the shared tmp
 * array and hand it to Mul(double[]). LookAt reuses four private scratch points and overwrites the
 * matrix the caller passes in. No method allocates after construction.
 */
using System;

namespace REX.AWoodWall
{
	// A 4x4 matrix
	public class Matrix4
	{
		/// <summary>
		/// Row r, column c is index 4*r + c, so valid i is 0 to 15.
		/// </summary>
		public double GetM(int i) 
		{ return M[i]; }

		/// <summary>
		/// Scratch buffer that RotateX/Y/Z, Frustum and Ortho fully refill before each
		/// Mul(double[]) call, so its previous contents never matter.
		/// </summary>
		protected double[] tmp = new double[16];
		/// <summary>
		/// The matrix itself: M[0..3] is the first row, and M[3], M[7] and M[11] hold the
		/// translation.
		/// </summary>
		protected double[]   M = new double[16];
		/// <summary>
		/// Scratch axes and position used only by LookAt, kept as fields so that every call reuses
		/// them.
		/// </summary>
		private Point X = new Point();
		private Point Y = new Point();
		private Point Z = new Point();
		private Point Pos = new Point();
        
		// Constructor
		public Matrix4()
		{
			// Starting as identity means a fresh matrix leaves points unchanged and can be built
			// up by right multiplications.
			Identity();
		}

		// Multiply (from right)
		public void Mul4x3(Matrix4 mtx)
		{
            // mtx is taken as affine (bottom row 0 0 0 1), so this matrix's translation in column 3
            // is added to the result's.
            double a1 = this.M[0] * mtx.M[0] + this.M[1] * mtx.M[4] + this.M[2] * mtx.M[8];
            double a2 = this.M[0] * mtx.M[1] + this.M[1] * mtx.M[5] + this.M[2] * mtx.M[9];
            double a3 = this.M[0] * mtx.M[2] + this.M[1] * mtx.M[6] + this.M[2] * mtx.M[10];
            double a4 = this.M[0] * mtx.M[3] + this.M[1] * mtx.M[7] + this.M[2] * mtx.M[11] + this.M[3];
            double b1 = this.M[4] * mtx.M[0] + this.M[5] * mtx.M[4] + this.M[6] * mtx.M[8];
            double b2 = this.M[4] * mtx.M[1] + this.M[5] * mtx.M[5] + this.M[6] * mtx.M[9];
            double b3 = this.M[4] * mtx.M[2] + this.M[5] * mtx.M[6] + this.M[6] * mtx.M[10];
            double b4 = this.M[4] * mtx.M[3] + this.M[5] * mtx.M[7] + this.M[6] * mtx.M[11] + this.M[7];
            double c1 = this.M[8] * mtx.M[0] + this.M[9] * mtx.M[4] + this.M[10] * mtx.M[8];
            double c2 = this.M[8] * mtx.M[1] + this.M[9] * mtx.M[5] + this.M[10] * mtx.M[9];
            double c3 = this.M[8] * mtx.M[2] + this.M[9] * mtx.M[6] + this.M[10] * mtx.M[10];
            double c4 = this.M[8] * mtx.M[3] + this.M[9] * mtx.M[7] + this.M[10] * mtx.M[11] + this.M[11];

            // Only the top three rows are recomputed; the bottom row is carried over from this
            // matrix.
            this.Set(a1, a2, a3, a4,
					 b1, b2, b3, b4,
					 c1, c2, c3, c4,
				     this.M[12],   this.M[13],   this.M[14],   this.M[15]);
		}

		// Multiply (from right)
		public void Mul(Matrix4 mtx)
		{
            // All sixteen results go into locals before Set writes any of them, so mtx may be this
            // same instance without half-updated values being read.
            double a1 = this.M[0] * mtx.M[0] + this.M[1] * mtx.M[4] + this.M[2] * mtx.M[8] + this.M[3] * mtx.M[12];
            double a2 = this.M[0] * mtx.M[1] + this.M[1] * mtx.M[5] + this.M[2] * mtx.M[9] + this.M[3] * mtx.M[13];
            double a3 = this.M[0] * mtx.M[2] + this.M[1] * mtx.M[6] + this.M[2] * mtx.M[10] + this.M[3] * mtx.M[14];
            double a4 = this.M[0] * mtx.M[3] + this.M[1] * mtx.M[7] + this.M[2] * mtx.M[11] + this.M[3] * mtx.M[15];
            double b1 = this.M[4] * mtx.M[0] + this.M[5] * mtx.M[4] + this.M[6] * mtx.M[8] + this.M[7] * mtx.M[12];
            double b2 = this.M[4] * mtx.M[1] + this.M[5] * mtx.M[5] + this.M[6] * mtx.M[9] + this.M[7] * mtx.M[13];
            double b3 = this.M[4] * mtx.M[2] + this.M[5] * mtx.M[6] + this.M[6] * mtx.M[10] + this.M[7] * mtx.M[14];
            double b4 = this.M[4] * mtx.M[3] + this.M[5] * mtx.M[7] + this.M[6] * mtx.M[11] + this.M[7] * mtx.M[15];
            double c1 = this.M[8] * mtx.M[0] + this.M[9] * mtx.M[4] + this.M[10] * mtx.M[8] + this.M[11] * mtx.M[12];
            double c2 = this.M[8] * mtx.M[1] + this.M[9] * mtx.M[5] + this.M[10] * mtx.M[9] + this.M[11] * mtx.M[13];
            double c3 = this.M[8] * mtx.M[2] + this.M[9] * mtx.M[6] + this.M[10] * mtx.M[10] + this.M[11] * mtx.M[14];
            double c4 = this.M[8] * mtx.M[3] + this.M[9] * mtx.M[7] + this.M[10] * mtx.M[11] + this.M[11] * mtx.M[15];
            double d1 = this.M[12] * mtx.M[0] + this.M[13] * mtx.M[4] + this.M[14] * mtx.M[8] + this.M[15] * mtx.M[12];
            double d2 = this.M[12] * mtx.M[1] + this.M[13] * mtx.M[5] + this.M[14] * mtx.M[9] + this.M[15] * mtx.M[13];
            double d3 = this.M[12] * mtx.M[2] + this.M[13] * mtx.M[6] + this.M[14] * mtx.M[10] + this.M[15] * mtx.M[14];
            double d4 = this.M[12] * mtx.M[3] + this.M[13] * mtx.M[7] + this.M[14] * mtx.M[11] + this.M[15] * mtx.M[15];

            this.Set(a1, a2, a3, a4,
					 b1, b2, b3, b4,
					 c1, c2, c3, c4,
					 d1, d2, d3, d4);
		}

		public void Mul(double[] m)
		{
            // Same product as Mul(Matrix4), but the right factor is a raw 16-element row-major
            // array, which lets the builders below pass tmp directly.
            double a1 = this.M[0] * m[0] + this.M[1] * m[4] + this.M[2] * m[8] + this.M[3] * m[12];
            double a2 = this.M[0] * m[1] + this.M[1] * m[5] + this.M[2] * m[9] + this.M[3] * m[13];
            double a3 = this.M[0] * m[2] + this.M[1] * m[6] + this.M[2] * m[10] + this.M[3] * m[14];
            double a4 = this.M[0] * m[3] + this.M[1] * m[7] + this.M[2] * m[11] + this.M[3] * m[15];
            double b1 = this.M[4] * m[0] + this.M[5] * m[4] + this.M[6] * m[8] + this.M[7] * m[12];
            double b2 = this.M[4] * m[1] + this.M[5] * m[5] + this.M[6] * m[9] + this.M[7] * m[13];
            double b3 = this.M[4] * m[2] + this.M[5] * m[6] + this.M[6] * m[10] + this.M[7] * m[14];
            double b4 = this.M[4] * m[3] + this.M[5] * m[7] + this.M[6] * m[11] + this.M[7] * m[15];
            double c1 = this.M[8] * m[0] + this.M[9] * m[4] + this.M[10] * m[8] + this.M[11] * m[12];
            double c2 = this.M[8] * m[1] + this.M[9] * m[5] + this.M[10] * m[9] + this.M[11] * m[13];
            double c3 = this.M[8] * m[2] + this.M[9] * m[6] + this.M[10] * m[10] + this.M[11] * m[14];
            double c4 = this.M[8] * m[3] + this.M[9] * m[7] + this.M[10] * m[11] + this.M[11] * m[15];
            double d1 = this.M[12] * m[0] + this.M[13] * m[4] + this.M[14] * m[8] + this.M[15] * m[12];
            double d2 = this.M[12] * m[1] + this.M[13] * m[5] + this.M[14] * m[9] + this.M[15] * m[13];
            double d3 = this.M[12] * m[2] + this.M[13] * m[6] + this.M[14] * m[10] + this.M[15] * m[14];
            double d4 = this.M[12] * m[3] + this.M[13] * m[7] + this.M[14] * m[11] + this.M[15] * m[15];

            this.Set(a1, a2, a3, a4,
					 b1, b2, b3, b4,
					 c1, c2, c3, c4,
					 d1, d2, d3, d4);
		}

		/**
		 * Rotates matrix by an angle of rad with respect to
		 * y axis.
		 */
		public void RotateY(double rad)
		{
			// Because the rotation is applied on the right, it acts on points before the transform
			// already held; RotateY(PI/2) sends (1,0,0) to (0,0,-1) first.
			tmp[0] = Math.Cos(rad); tmp[1] = 0; tmp[2] = Math.Sin(rad);	  tmp[3] = 0;
			tmp[4] = 0;				tmp[5] = 1;	tmp[6] = 0;				  tmp[7] = 0;
			tmp[8] =-Math.Sin(rad);	tmp[9] = 0;	tmp[10]= Math.Cos(rad);	  tmp[11] = 0;
			tmp[12] = 0;			tmp[13] = 0;tmp[14]= 0;					  tmp[15]= 1;

			this.Mul(tmp);
		}

		/**
		 * Rotates matrix by an angle of rad with respect to
		 * x axis.
		 */
		public void RotateX(double rad)
		{
			// With rad = PI/2, (0,1,0) becomes (0,0,1).
			tmp[0] = 1; tmp[1] = 0;				  tmp[2] = 0;				    tmp[3] = 0;
			tmp[4] = 0;	tmp[5] = Math.Cos(rad);	  tmp[6] = -Math.Sin(rad);		tmp[7] = 0;
			tmp[8] = 0;	tmp[9] = Math.Sin(rad);	  tmp[10]= Math.Cos(rad);	    tmp[11] = 0;
			tmp[12] = 0;tmp[13] = 0;				  tmp[14]= 0;					  tmp[15]= 1;

			this.Mul(tmp);
		}

		/**
		 * Rotates matrix by an angle of rad with respect to
		 * z axis.
		 */
		public void RotateZ(double rad)
		{
			// With rad = PI/2, (1,0,0) becomes (0,1,0).
			tmp[0] = Math.Cos(rad); tmp[1] = -Math.Sin(rad); tmp[2] = 0;    tmp[3] = 0;
			tmp[4] = Math.Sin(rad); tmp[5] = Math.Cos(rad);  tmp[6] = 0;    tmp[7] = 0;
			tmp[8] = 0;			    tmp[9] = 0;			     tmp[10]= 1;    tmp[11] = 0;
			tmp[12] = 0;		    tmp[13] = 0;			 tmp[14]= 0;    tmp[15]= 1;

			this.Mul(tmp);
		}

		public void Frustum(double left, double right, double bottom, double top, double near, double far)
		{
			// Same layout as OpenGL's glFrustum, stored row-major. Equal left and right, or equal
			// top and bottom, give infinite entries, because double division does not throw.
			tmp[0] =  2 * near/(right-left);	tmp[1] = 0.0;						tmp[2] = (right + left)/(right-left);	tmp[3] = 0.0;
			tmp[4] = 0.0;						tmp[5] =  2 * near /(top - bottom);	tmp[6] = (top + bottom)/(top-bottom);	tmp[7] = 0.0;
			// The Z row uses the negated (far+near)/(far-near), so depth maps near to -1 and far
			// to 1.
			tmp[8] = 0.0;						tmp[9] = 0.0;						tmp[10]= -(far + near)/(far - near);		tmp[11]= -(2 * far * near)/(far-near);
			// The bottom row 0 0 -1 0 makes a transformed point's W equal to minus its z.
			tmp[12]= 0.0;						tmp[13]= 0.0;						tmp[14]= -1.0;							tmp[15]= 0;

			this.Mul(tmp);
		}

		public void Ortho(double left, double right, double bottom, double top, double near, double far)
		{
			// Same layout as OpenGL's glOrtho: x = left maps to -1 and x = right to 1, and y maps
			// the same way, with the offsets in the translation column.
			tmp[0] = 2/(right - left);     tmp[1] = 0.0;                 tmp[2] = 0.0; tmp[3] = -(right + left)/(right-left);
			tmp[4] = 0.0;                  tmp[5] =  2/(top - bottom);   tmp[6] = 0.0;	tmp[7] = -(top + bottom)/(top - bottom);
			// The Z row negates and offsets depth, so z = -near maps to -1 and z = -far to 1.
			tmp[8] = 0.0;                  tmp[9] = 0.0;                 tmp[10]= -2/(far - near);	tmp[11]= -(far + near)/(far - near);
			tmp[12]= 0.0;                  tmp[13]= 0.0;                 tmp[14]= 0.0;				tmp[15]= 1;

			this.Mul(tmp);
		}

		public void Set(Matrix4 m)
		{
			// Copies the 16 values into this matrix's own array, so the two matrices share no
			// storage afterwards.
			m.M.CopyTo(this.M, 0);
		}

		/// <summary>
		/// Arguments are given row by row: aRC goes to M[4*(R-1) + (C-1)].
		/// </summary>
		public void Set(
			double a11, double a12, double a13, double a14, 
			double a21, double a22, double a23, double a24, 
			double a31, double a32, double a33, double a34, 
			double a41, double a42, double a43, double a44
		)
		{
			M[ 0] = a11;
			M[ 1] = a12;
			M[ 2] = a13;
			M[ 3] = a14;

			M[ 4] = a21;
			M[ 5] = a22;
			M[ 6] = a23;
			M[ 7] = a24;
			
			M[ 8] = a31;
			M[ 9] = a32;
			M[10] = a33;
			M[11] = a34;
			
			M[12] = a41;
			M[13] = a42;
			M[14] = a43;
			M[15] = a44;
		}

		public void Transform(Point point)
		{
            // Uses all four rows and overwrites the point in place; W is not divided out
            // afterwards.
            double rx = this.M[0] * point.X + this.M[1] * point.Y + this.M[2] * point.Z + this.M[3] * point.W;
            double ry = this.M[4] * point.X + this.M[5] * point.Y + this.M[6] * point.Z + this.M[7] * point.W;
            double rz = this.M[8] * point.X + this.M[9] * point.Y + this.M[10] * point.Z + this.M[11] * point.W;
            double rw = this.M[12] * point.X + this.M[13] * point.Y + this.M[14] * point.Z + this.M[15] * point.W;

			point.X = rx;
			point.Y = ry;
			point.Z = rz;
			point.W = rw;
		}

		public void Transform3( Point point )
		{
			// Uses only the upper-left 3x3, so translation is ignored, which suits directions; W
			// is reset to 1.
			double rx = M[ 0]*point.X + M[ 1]*point.Y + M[ 2]*point.Z;
			double ry = M[ 4]*point.X + M[ 5]*point.Y + M[ 6]*point.Z;
			double rz = M[ 8]*point.X + M[ 9]*point.Y + M[10]*point.Z;

			point.X = rx;
			point.Y = ry;
			point.Z = rz;
			point.W = 1;
		}

		public void Transform(Point src, Point dst)
		{
			// dst is written while src is still being read, so src and dst must be different
			// objects; use Transform(Point) to work in place.
			dst.X = M[ 0]*src.X + M[ 1]*src.Y + M[ 2]*src.Z + M[ 3]*src.W;
			dst.Y = M[ 4]*src.X + M[ 5]*src.Y + M[ 6]*src.Z + M[ 7]*src.W;
			dst.Z = M[ 8]*src.X + M[ 9]*src.Y + M[10]*src.Z + M[11]*src.W;
			dst.W = M[12]*src.X + M[13]*src.Y + M[14]*src.Z + M[15]*src.W;
		}

		public void Transform(ref Point point, ref Point transformed)
		{
			// Copies first and then transforms the copy, so point itself is left unchanged.
			transformed.Set(point);
			Transform(transformed);
		}

		public void Set(ref Point vx, ref Point vy, ref Point vz)
		{
			// vx, vy and vz become rows 0, 1 and 2; the translation column and the bottom row keep
			// their values.
			M[ 0] = vx.X;
			M[ 1] = vx.Y;
			M[ 2] = vx.Z;

			M[ 4] = vy.X;
			M[ 5] = vy.Y;
			M[ 6] = vy.Z;

			M[ 8] = vz.X;
			M[ 9] = vz.Y;
			M[10] = vz.Z;
		}

		public void SetTranslation(ref Point vt)
		{
			// Also forces M[15] to 1, unlike the three-double overload below, which leaves M[15]
			// untouched.
			M[ 3] = vt.X;
			M[ 7] = vt.Y;
			M[11] = vt.Z;
			M[15] = 1;
		}
		public void SetTranslation(double x, double y, double z)
		{
			M[ 3] = x;
			M[ 7] = y;
			M[11] = z;
		}

		public void Set(ref Point vx, ref Point vy, ref Point vz, ref Point vt)
		{
			Set(ref vx, ref vy, ref vz);
			SetTranslation(ref vt);
		}

		public void Identity()
		{
			M[0] = 1; M[1] = 0; M[2] = 0; M[3] = 0;
			M[4] = 0; M[5] = 1; M[6] = 0; M[7] = 0;
			M[8] = 0; M[9] = 0; M[10]= 1; M[11]= 0;
			M[12]= 0; M[13]= 0; M[14]= 0; M[15]= 1;
		}

		public void LookAt(Point pos, Point target, Matrix4 lookAt)
		{
            // Z is the unit direction from pos toward target. If the two points coincide,
            // Normalize divides by zero and the axes become NaN.
            Z.Set(target.X - pos.X, target.Y - pos.Y, target.Z - pos.Z);
            Z.Normalize();
			// Up is fixed to +Y. When the forward direction is parallel to it, the cross product
			// is zero and X becomes NaN.
			Y.Set(0, 1, 0);
			X.CrossProd(ref Y, ref Z);
			X.Normalize();
			// Recomputing Y from Z and X makes all three axes mutually perpendicular.
			Y.CrossProd(ref Z, ref X);
			Y.Normalize();
 
            //---Create a 4x4 orientation matrix from the right, up, and at vectors)---

            lookAt.Set(
				X.X, X.Y, X.Z, 0, 
				Y.X, Y.Y, Y.Z, 0, 
				Z.X, Z.Y, Z.Z, 0,
				0,   0,   0,   0
			);
            
            //---Multiply translation and orientation matrices---

			Pos.Set(pos);
			// At this point lookAt holds only the rotation, so this rotates pos into the new axes,
			// and negating the result gives the translation that moves the eye to the origin. For
			// example, pos (0,0,5) looking at the origin gives rows (-1,0,0), (0,1,0), (0,0,-1)
			// and translation (0,0,5).
			lookAt.Transform(Pos);
            Pos.X = -Pos.X;
            Pos.Y = -Pos.Y;
            Pos.Z = -Pos.Z;

            lookAt.SetTranslation(ref Pos);
            
            // lookAt's old contents are discarded; it now holds the view transform and is
            // post-multiplied into this matrix.
            Mul(lookAt);
        }

		public static void swap(ref double a, ref double b)
		{
			double tmp = a;
			a = b;
			b = tmp;
		}

		public void Transpose()
		{
			// Swaps each of the six pairs of elements mirrored across the diagonal once; the
			// diagonal elements stay in place.
			swap(ref M[4], ref M[1]);
			swap(ref M[8], ref M[2]);
			swap(ref M[12], ref M[3]);

			swap(ref M[9], ref M[6]);
			swap(ref M[13], ref M[7]);
			swap(ref M[14], ref M[11]);
		}
	}
}
