// Stand-in for RCSolver, the RC section solver of the outside library rcuapiNET, computing from its input:
// the strain plane is strain(x, y) = e0 + kx·y + ky·x and the section forces are N = ∫s dA, Mx = ∫s·y dA,
// My = ∫s·x dA over the concrete plus the rebars, about the origin (a positive Mx stretches the fibres with
// positive y, a positive My those with positive x); the material laws are in Materials.cs.
//   SolveForces: the plane from the strains at the top and bottom extreme fibres (ResultType: of the concrete, the
//     rebars or both) across a neutral axis at the given angle (radians from the x axis, the top on its left).
//   SolveStrain: the plane for given forces, by Newton iteration on the section's strain energy less the work of
//     the forces (convex, so it finds the plane whenever the forces can be carried at all); it throws past the
//     limit strains: concrete shortening ecu at the edge, ec2 at (1 - ec2/ecu)·h in full compression, steel
//     elongation at its ultimate strain.
//   SolveResistance(Fx, Mx, My): the limit plane carrying the largest multiple of (Fx, Mx, My);
//   SolveResistanceF: the limit moment about the axis, of the sign given, under the axial force;
//   SolveResistanceM: the limit axial force, tension (Positive) or compression, under the moment about the axis.
// ResultType names the part a result is read from: ConcreteStress the concrete, Reinforcement the rebars,
// SteelStress the whole section (its characteristics: the section transformed by Es/Ec).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using rcuapiNET.Register;

namespace Autodesk.CodeChecking.Concrete
{
    public enum ResultType
    {
        ConcreteStress,
        Reinforcement,
        SteelStress,
    }

    public enum Axis
    {
        X,
        Y,
    }

    public class SetOfForces
    {
        internal SetOfForces(double[] forces)
        {
            AxialForce = forces[0];
            MomentX = forces[1];
            MomentY = forces[2];
        }

        public double AxialForce { get; }
        public double MomentX { get; }
        public double MomentY { get; }
    }

    public class RCSolver
    {
        private static readonly double[] gaussPoints = { -0.9061798459386640, -0.5384693101056831, 0, 0.5384693101056831, 0.9061798459386640 };
        private static readonly double[] gaussWeights = { 0.2369268850561891, 0.4786286704993665, 0.5688888888888889, 0.4786286704993665, 0.2369268850561891 };

        private Geometry geometry;
        private Concrete concrete = new Concrete();
        private Steel steel = new Steel();
        private List<Rebar> rebars = new List<Rebar>();
        // e0, kx, ky of the last solve
        private double[] plane = new double[3];

        internal RCMethodName Method { get; private set; }
        internal List<RCDataRecord> Records { get; private set; } = new List<RCDataRecord>();

        private RCSolver(Geometry geometry)
        {
            this.geometry = geometry;
        }

        public static RCSolver CreateNewSolver(Geometry geometry)
        {
            return new RCSolver(geometry);
        }

        public Concrete GetConcrete() => concrete;
        public void SetConcrete(Concrete concrete) => this.concrete = concrete;
        public Steel GetSteel() => steel;
        public void SetSteel(Steel steel) => this.steel = steel;
        public Geometry GetGeometry() => geometry;
        public void SetGeometry(Geometry geometry) => this.geometry = geometry;
        public List<Rebar> GetRebars() => rebars;
        public void SetRebars(List<Rebar> rebars) => this.rebars = rebars;

        #region solves

        public void SolveForces(ResultType type, double topStrain, double bottomStrain)
        {
            SolveForces(type, topStrain, bottomStrain, 0);
        }

        public void SolveForces(ResultType type, double topStrain, double bottomStrain, double neutralAxisAngle)
        {
            Begin(RCMethodName.SolveForces, (RCDataName.type, type), (RCDataName.topStrain, topStrain),
                (RCDataName.bottomStrain, bottomStrain), (RCDataName.NeutralAxisAngle, neutralAxisAngle));
            double nx = -Math.Sin(neutralAxisAngle), ny = Math.Cos(neutralAxisAngle);
            double[] across = Fibres(type).Select(p => p.X * nx + p.Y * ny).DefaultIfEmpty(0).ToArray();
            double bottom = across.Min(), height = across.Max() - bottom;
            if (height <= 0)
                throw new RCArgumentException("The extreme fibres of " + type + " lie on one line along the neutral axis", "type", this);
            double k = (topStrain - bottomStrain) / height;
            plane = new[] { bottomStrain - k * bottom, k * ny, k * nx };
        }

        public void SolveStrain(double Fx, double Mx, double My)
        {
            Begin(RCMethodName.SolveStrain, (RCDataName.designAxialForce, Fx), (RCDataName.designMomentX, Mx), (RCDataName.designMomentY, My));
            double[] found = Balance(new[] { Fx, Mx, My }, new double[3]);
            if (found == null)
                throw new RCException("No strain plane carries the forces: they exceed the section's strength", this);
            plane = found;
            double utilisation = Utilisation(found);
            if (utilisation > 1 + 1e-9)
                throw new RCException("The forces pass the section's resistance: the strains reach "
                    + utilisation.ToString("0.###", CultureInfo.InvariantCulture) + " times their limits", this);
        }

        public void SolveResistance(double Fx, double Mx, double My)
        {
            Begin(RCMethodName.SolveResistance, (RCDataName.designAxialForce, Fx), (RCDataName.designMomentX, Mx), (RCDataName.designMomentY, My));
            double largest = Math.Max(Math.Abs(Fx), Math.Max(Math.Abs(Mx), Math.Abs(My)) / Size());
            if (largest == 0)
                throw new RCArgumentException("The forces give no direction", "Fx", this);
            Limit(t => new[] { t * Fx, t * Mx, t * My }, ForceScale() / largest / 64);
        }

        public void SolveResistanceF(double axialForce, Axis axis, bool sign)
        {
            Begin(RCMethodName.SolveResistanceF, (RCDataName.resistanceAxialForce, axialForce), (RCDataName.axis, axis),
                (RCDataName.direction, sign ? "Positive" : "Negative"));
            double s = sign ? 1 : -1;
            Limit(t => new[] { axialForce, axis == Axis.X ? s * t : 0, axis == Axis.Y ? s * t : 0 }, ForceScale() * Size() / 64);
        }

        public void SolveResistanceM(double moment, Axis axis, bool sign)
        {
            Begin(RCMethodName.SolveResistanceM, (RCDataName.resistanceMoment, moment), (RCDataName.axis, axis),
                (RCDataName.direction, sign ? "Positive" : "Negative"));
            double s = sign ? 1 : -1;
            Limit(t => new[] { s * t, axis == Axis.X ? moment : 0, axis == Axis.Y ? moment : 0 }, ForceScale() / 64);
        }

        /// <summary>
        /// Records the call for an exception to report and checks the input.
        /// </summary>
        private void Begin(RCMethodName method, params (RCDataName name, object value)[] arguments)
        {
            Method = method;
            Records = arguments.Select(a => new RCDataRecord(a.name,
                a.value is double d ? d.ToString("R", CultureInfo.InvariantCulture) : a.value.ToString())).ToList();
            if (geometry.Count < 3 || Moments()[0] == 0)
                throw new RCArgumentException("The section's outline encloses no area", "geometry", this);
            if (!concrete.IsValid)
                throw new RCArgumentException("The concrete's values are out of range", "concrete", this);
            if (!steel.IsValid)
                throw new RCArgumentException("The steel's values are out of range", "steel", this);
            if (rebars.Any(bar => !(bar.Area >= 0)))
                throw new RCArgumentException("A rebar's area is negative", "rebars", this);
        }

        /// <summary>
        /// Finds the largest t whose forces path(t) the section carries within the limit strains, doubling from the
        /// step and then halving the bracket; the plane is left at that limit.
        /// </summary>
        private void Limit(Func<double, double[]> path, double step)
        {
            double[] carried = new double[3];
            if (!Carries(path(0), ref carried))
                throw new RCException("The section can't carry the given force on its own", this);
            double low = 0, high = step;
            for (int i = 0; Carries(path(high), ref carried); i++)
            {
                if (i == 100)
                    throw new RCException("The section has no limit in this direction", this);
                low = high;
                high *= 2;
            }
            while (high - low > 1e-10 * high)
            {
                double middle = (low + high) / 2;
                if (Carries(path(middle), ref carried))
                    low = middle;
                else
                    high = middle;
            }
            plane = carried;
        }

        /// <summary>Whether a plane in equilibrium with the forces stays within the limit strains; the search starts
        /// from the last plane carried and moves it on success.</summary>
        private bool Carries(double[] forces, ref double[] start)
        {
            double[] found = Balance(forces, start);
            if (found == null || Utilisation(found) > 1)
                return false;
            start = found;
            return true;
        }

        /// <summary>
        /// The plane whose section forces are the given ones, or null: Newton steps (tangent by central differences)
        /// with a backtracking line search on the strain energy less the work of the forces. The unknowns are scaled
        /// to strains (e0, kx·size, ky·size) and the forces by the section's strength.
        /// </summary>
        private double[] Balance(double[] forces, double[] start)
        {
            double size = Size(), scale = ForceScale();
            Func<double[], double[]> planeOf = q => new[] { q[0], q[1] / size, q[2] / size };
            Func<double[], double[]> residual = q =>
            {
                double[] f = Forces(ResultType.SteelStress, planeOf(q));
                return new[] { (f[0] - forces[0]) / scale, (f[1] - forces[1]) / scale / size, (f[2] - forces[2]) / scale / size };
            };
            Func<double[], double> potential = q =>
            {
                double[] p = planeOf(q);
                return (Energy(p) - p[0] * forces[0] - p[1] * forces[1] - p[2] * forces[2]) / scale;
            };
            double[] unknowns = { start[0], start[1] * size, start[2] * size };
            for (int iteration = 0; iteration < 100; iteration++)
            {
                double[] r = residual(unknowns);
                double error = r.Max(Math.Abs);
                if (error < 1e-10)
                    return planeOf(unknowns);
                double[,] tangent = new double[3, 3];
                for (int j = 0; j < 3; j++)
                {
                    double[] up = (double[])unknowns.Clone(), down = (double[])unknowns.Clone();
                    up[j] += 1e-7;
                    down[j] -= 1e-7;
                    double[] rUp = residual(up), rDown = residual(down);
                    for (int i = 0; i < 3; i++)
                        tangent[i, j] = (rUp[i] - rDown[i]) / 2e-7;
                }
                double[] step = NewtonStep(tangent, r);
                double slope = r[0] * step[0] + r[1] * step[1] + r[2] * step[2], before = potential(unknowns), t = 1;
                // Close to the answer the potential's change drowns in rounding: the full step is taken.
                while (error > 1e-6 && potential(Move(unknowns, step, t)) > before + 1e-4 * t * slope)
                {
                    t /= 2;
                    if (t < 1e-15)
                        return null;
                }
                unknowns = Move(unknowns, step, t);
                // Strains of several hundred percent: the forces pass what the materials can carry.
                if (Math.Abs(unknowns[0]) + Math.Abs(unknowns[1]) + Math.Abs(unknowns[2]) > 10)
                    return null;
            }
            return null;
        }

        private static double[] Move(double[] q, double[] step, double t)
        {
            return new[] { q[0] + t * step[0], q[1] + t * step[1], q[2] + t * step[2] };
        }

        /// <summary>Solves (tangent + mu·I)·step = -r by Gaussian elimination; mu keeps an unstiff section solvable.</summary>
        private static double[] NewtonStep(double[,] tangent, double[] r)
        {
            double mu = 1e-9 * Math.Max(1, Math.Max(tangent[0, 0], Math.Max(tangent[1, 1], tangent[2, 2])));
            double[,] a = new double[3, 4];
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                    a[i, j] = tangent[i, j] + (i == j ? mu : 0);
                a[i, 3] = -r[i];
            }
            for (int c = 0; c < 3; c++)
            {
                int pivot = c;
                for (int i = c + 1; i < 3; i++)
                    if (Math.Abs(a[i, c]) > Math.Abs(a[pivot, c]))
                        pivot = i;
                for (int j = 0; j < 4; j++)
                {
                    double swap = a[c, j];
                    a[c, j] = a[pivot, j];
                    a[pivot, j] = swap;
                }
                for (int i = c + 1; i < 3; i++)
                {
                    double factor = a[i, c] / a[c, c];
                    for (int j = c; j < 4; j++)
                        a[i, j] -= factor * a[c, j];
                }
            }
            double[] step = new double[3];
            for (int i = 2; i >= 0; i--)
            {
                double sum = a[i, 3];
                for (int j = i + 1; j < 3; j++)
                    sum -= a[i, j] * step[j];
                step[i] = sum / a[i, i];
            }
            return step;
        }

        /// <summary>
        /// How far the plane goes towards the limit strains (1 at the limit): concrete shortening ecu at the most
        /// shortened edge, and ec2 at (1 - ec2/ecu) of the depth from it (which only binds in full compression);
        /// steel elongation at its ultimate strain.
        /// </summary>
        private double Utilisation(double[] p)
        {
            double ec2 = concrete.StrainRelationChangeOver, ecu = concrete.StrainUltimateLimit, r = ec2 / ecu;
            double[] shortening = geometry.Select(point => -Strain(p, point.X, point.Y)).ToArray();
            double most = shortening.Max(), least = shortening.Min(), utilisation = 0;
            if (most > 0)
                utilisation = Math.Max(most / ecu, (most * r + least * (1 - r)) / ec2);
            foreach (Rebar bar in rebars)
                utilisation = Math.Max(utilisation, Strain(p, bar.X, bar.Y) / steel.StrainUltimateLimit);
            return utilisation;
        }

        #endregion

        #region section integrals

        private static double Strain(double[] p, double x, double y)
        {
            return p[0] + p[1] * y + p[2] * x;
        }

        /// <summary>N, Mx, My of the part for the plane.</summary>
        private double[] Forces(ResultType type, double[] p)
        {
            double[] forces = type == ResultType.Reinforcement ? new double[3] : Integrate(p, concrete.Stress);
            if (type != ResultType.ConcreteStress)
                foreach (Rebar bar in rebars)
                {
                    double force = bar.Area * steel.Stress(Strain(p, bar.X, bar.Y));
                    forces[0] += force;
                    forces[1] += force * bar.Y;
                    forces[2] += force * bar.X;
                }
            return forces;
        }

        private double Energy(double[] p)
        {
            return Integrate(p, concrete.Energy)[0] + rebars.Sum(bar => bar.Area * steel.Energy(Strain(p, bar.X, bar.Y)));
        }

        /// <summary>
        /// {∫f dA, ∫f·y dA, ∫f·x dA} of f(strain) over the concrete. In axes u along the neutral axis and v across it
        /// the strain depends on v only, so by Green's theorem the integrals are ∮u·f dv, ∮u·v·f dv and ∮u²/2·f dv
        /// along the outline, taken edge by edge with Gauss points between the strains where the law changes.
        /// </summary>
        private double[] Integrate(double[] p, Func<double, double> f)
        {
            double gradient = Math.Sqrt(p[1] * p[1] + p[2] * p[2]);
            double[] m = Moments();
            if (gradient == 0)
            {
                double value = f(p[0]);
                return new[] { value * m[0], value * m[2], value * m[1] };
            }
            // n = (nx, ny) points across the neutral axis towards tension; u = p·(ny, -nx), v = p·n.
            double nx = p[2] / gradient, ny = p[1] / gradient, area = 0, alongV = 0, alongU = 0;
            for (int i = 0; i < geometry.Count; i++)
            {
                Point2D a = geometry.Point(i), b = geometry.Point((i + 1) % geometry.Count);
                double ua = a.X * ny - a.Y * nx, va = a.X * nx + a.Y * ny, ub = b.X * ny - b.Y * nx, vb = b.X * nx + b.Y * ny;
                if (va == vb)
                    continue;
                List<double> cuts = concrete.Breaks.Select(e => (e - p[0]) / gradient)
                    .Where(v => v > Math.Min(va, vb) && v < Math.Max(va, vb))
                    .Concat(new[] { va, vb }).OrderBy(v => (v - va) / (vb - va)).ToList();
                for (int c = 0; c + 1 < cuts.Count; c++)
                {
                    double middle = (cuts[c] + cuts[c + 1]) / 2, half = (cuts[c + 1] - cuts[c]) / 2;
                    for (int g = 0; g < gaussPoints.Length; g++)
                    {
                        double v = middle + half * gaussPoints[g], u = ua + (ub - ua) * (v - va) / (vb - va);
                        double w = half * gaussWeights[g] * f(p[0] + gradient * v);
                        area += u * w;
                        alongV += u * v * w;
                        alongU += u * u / 2 * w;
                    }
                }
            }
            double sign = Math.Sign(SignedArea());
            return new[] { sign * area, sign * (alongV * ny - alongU * nx), sign * (alongU * ny + alongV * nx) };
        }

        private double SignedArea()
        {
            double area = 0;
            for (int i = 0; i < geometry.Count; i++)
            {
                Point2D a = geometry.Point(i), b = geometry.Point((i + 1) % geometry.Count);
                area += (a.X * b.Y - b.X * a.Y) / 2;
            }
            return area;
        }

        /// <summary>A, ∫x dA, ∫y dA, ∫x² dA, ∫y² dA of the concrete outline.</summary>
        private double[] Moments()
        {
            double[] m = new double[5];
            for (int i = 0; i < geometry.Count; i++)
            {
                Point2D a = geometry.Point(i), b = geometry.Point((i + 1) % geometry.Count);
                double cross = a.X * b.Y - b.X * a.Y;
                m[0] += cross / 2;
                m[1] += (a.X + b.X) * cross / 6;
                m[2] += (a.Y + b.Y) * cross / 6;
                m[3] += (a.X * a.X + a.X * b.X + b.X * b.X) * cross / 12;
                m[4] += (a.Y * a.Y + a.Y * b.Y + b.Y * b.Y) * cross / 12;
            }
            double sign = Math.Sign(m[0]);
            return m.Select(value => sign * value).ToArray();
        }

        /// <summary>
        /// A, ∫x, ∫y, ∫x², ∫y² of the concrete, of the rebars, or of the section transformed by Es/Ec (each rebar
        /// counting Es/Ec - 1 times over the concrete it stands in).
        /// </summary>
        private double[] Characteristics(ResultType type)
        {
            double[] c = type == ResultType.Reinforcement ? new double[5] : Moments();
            double factor = type == ResultType.ConcreteStress ? 0
                : type == ResultType.Reinforcement ? 1 : steel.ModulusOfElasticity / concrete.ModulusOfElasticity - 1;
            foreach (Rebar bar in rebars)
            {
                double a = factor * bar.Area;
                c[0] += a;
                c[1] += a * bar.X;
                c[2] += a * bar.Y;
                c[3] += a * bar.X * bar.X;
                c[4] += a * bar.Y * bar.Y;
            }
            return c;
        }

        private IEnumerable<Point2D> Fibres(ResultType type)
        {
            IEnumerable<Point2D> bars = rebars.Select(bar => new Point2D(bar.X, bar.Y));
            return type == ResultType.ConcreteStress ? geometry : type == ResultType.Reinforcement ? bars : geometry.Concat(bars);
        }

        /// <summary>The farthest outline point from the origin.</summary>
        private double Size()
        {
            return geometry.Max(point => Math.Sqrt(point.X * point.X + point.Y * point.Y));
        }

        /// <summary>The section's strength in pure compression of all its parts at design strength.</summary>
        private double ForceScale()
        {
            return concrete.DesignStrength * Moments()[0] + steel.DesignStrength * rebars.Sum(bar => bar.Area);
        }

        #endregion

        #region results

        public SetOfForces GetInternalForces(ResultType type) => new SetOfForces(Forces(type, plane));

        /// <summary>The area of the stressed (compressed) concrete.</summary>
        public double GetConcreteStressArea() => Integrate(plane, concrete.StressedShare)[0];

        /// <summary>Where the part's resultant force acts.</summary>
        public Point2D GetStressGravityCenter(ResultType type)
        {
            double[] forces = Forces(type, plane);
            return new Point2D(forces[2] / forces[0], forces[1] / forces[0]);
        }

        public double GetArea(ResultType type) => Characteristics(type)[0];

        public Point2D GetCenterOfInertia(ResultType type)
        {
            double[] c = Characteristics(type);
            return new Point2D(c[1] / c[0], c[2] / c[0]);
        }

        /// <summary>About the axis through the centre of inertia parallel to x.</summary>
        public double GetMomentOfInertiaX(ResultType type)
        {
            double[] c = Characteristics(type);
            return c[4] - c[2] * c[2] / c[0];
        }

        public double GetMomentOfInertiaY(ResultType type)
        {
            double[] c = Characteristics(type);
            return c[3] - c[1] * c[1] / c[0];
        }

        /// <summary>The neutral axis' angle from the x axis, the elongated side on its left.</summary>
        public double GetNeutralAxisAngle() => Math.Atan2(-plane[2], plane[1]);

        /// <summary>The neutral axis' distance from the origin, positive when the origin is on its shortened side.</summary>
        public double GetNeutralAxisDistance() => -plane[0] / Math.Sqrt(plane[1] * plane[1] + plane[2] * plane[2]);

        public double GetStrainMin(ResultType type) => Fibres(type).Select(p => Strain(plane, p.X, p.Y)).DefaultIfEmpty(double.NaN).Min();

        public double GetStrainMax(ResultType type) => Fibres(type).Select(p => Strain(plane, p.X, p.Y)).DefaultIfEmpty(double.NaN).Max();

        #endregion
    }
}
