using Autodesk.REX.Framework;
using RobotOM;
using System;

namespace DM2008Steel.DM2008GenericBar
{
    /// Classe nodo generico
    public class Node
    {
        #region PRIVATE VARIABLES

        private int nodeNumber;
        private double x;
        private double y;
        private double z;

        private double nodeTolerance;

        #endregion PRIVATE VARIABLES

        #region PROPERTIES

        /// <summary>
        ///Ottiene la coordinata "x" del nodo
        /// </summary>
        public double GetX
        {
            get { return x; }
        }

        /// <summary>
        ///Ottiene la coordinata "y" del nodo
        /// </summary>
        public double GetY
        {
            get { return y; }
        }

        /// <summary>
        ///Ottiene la coordinata "z" del nodo
        /// </summary>
        public double GetZ
        {
            get { return z; }
        }

        /// <summary>
        ///Ottiene il numero identificativo associato ad ogni nodo
        /// </summary>
        public int GetNodeNumber
        {
            get { return nodeNumber; }
        }

        #endregion PROPERTIES

        #region CONSTRUCTOR

        /// <summary>
        /// Istanzio una classe nodo a partire dal numero e dalle coordinate del nodo
        /// </summary>
        public Node(int nodeNumber, double x, double y, double z, double nodeTolerance)
        {
            this.nodeNumber = nodeNumber;
            this.x = x;
            this.y = y;
            this.z = z;

            this.nodeTolerance = nodeTolerance;
        }

        #endregion CONSTRUCTOR

        #region OPERATORS OVERLOADING

        /// <summary>
        /// Il metodo consente di verificare se due classi di tipo nodo hanno le stesse coordinate "x", "y" e "z" con una differenza fissata
        /// </summary>
        /// <param name="node1">nodo 1 - classe Node</param>
        /// <param name="node2">nodo 2 - classe Node</param>
        public static bool operator ==(Node node1, Node node2)
        {
            // The tighter of the two tolerances applies, so the result is the same whichever node
            // is on the left.
            if (ReferenceEquals(node1, node2)) return true;
            if (ReferenceEquals(node1, null) || ReferenceEquals(node2, null)) return false;
            double minNodeTolerance = Math.Min(node1.nodeTolerance, node2.nodeTolerance);

            // The non-short-circuit & evaluates all three comparisons; the result equals &&
            // because the operands have no side effects.
            if (Math.Abs(node1.x - node2.x) <= minNodeTolerance &
                Math.Abs(node1.y - node2.y) <= minNodeTolerance &
                Math.Abs(node1.z - node2.z) <= minNodeTolerance)
            {
                return true;
            }

            else
            {
                return false;
            }
        }

        /// <summary>
        /// Il metodo consente di verificare se due classi di tipo nodo non hanno le stesse coordinate "x", "y" e "z" con una differenza fissata
        /// </summary>
        /// <param name="node1">nodo 1 - classe Node</param>
        /// <param name="node2">nodo 2 - classe Node</param>
        public static bool operator !=(Node node1, Node node2)
        {
            if (ReferenceEquals(node1, node2)) return false;
            if (ReferenceEquals(node1, null) || ReferenceEquals(node2, null)) return true;
            double minNodeTolerance = Math.Min(node1.nodeTolerance, node2.nodeTolerance);

            // Written as the exact negation of ==, so exactly one of the two operators is true for
            // any pair of nodes.
            if (Math.Abs(node1.x - node2.x) > minNodeTolerance |
                Math.Abs(node1.y - node2.y) > minNodeTolerance |
                Math.Abs(node1.z - node2.z) > minNodeTolerance)
            {
                return true;
            }

            else
            {
                return false;
            }
        }

        #endregion OPERATORS OVERLOADING

        #region OBJECT OVERRIDING
        /// <summary>
        /// Equals and GetHashCode keep reference identity, so two nodes that compare equal with ==
        /// can still differ for Equals and in hash-based collections.
        /// </summary>
        public override bool Equals(object? obj)
        {
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion
    }
}
