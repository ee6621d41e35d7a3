// Stand-in for the exceptions of the outside RC section solver library rcuapiNET and its call register: a failing
// solve reports the solver, the method and its arguments, which part 062's serializer writes out as a test to replay.
using System;
using System.Collections.Generic;
using rcuapiNET.Register;

namespace rcuapiNET.Register
{
    public enum RCMethodName
    {
        SolveForces,
        SolveResistance,
        SolveResistanceF,
        SolveResistanceM,
        SolveStrain,
    }

    /// <summary>Argument names, as the replayed test's attributes read them.</summary>
    public enum RCDataName
    {
        type,
        topStrain,
        bottomStrain,
        NeutralAxisAngle,
        designAxialForce,
        designMomentX,
        designMomentY,
        resistanceAxialForce,
        resistanceMoment,
        axis,
        direction,
    }

    public class RCDataRecord
    {
        internal RCDataRecord(RCDataName name, string valueString)
        {
            Name = name;
            ValueString = valueString;
        }

        public RCDataName Name { get; }
        public string ValueString { get; }
    }
}

namespace Autodesk.CodeChecking.Concrete
{
    public interface IRCException
    {
        object RCSolver { get; }
        RCMethodName MethodName { get; }
        IList<RCDataRecord> RCDataRecords { get; }
    }

    /// <summary>The solve found no answer (no equilibrium, or the limit strains are passed).</summary>
    public class RCException : Exception, IRCException
    {
        internal RCException(string message, RCSolver solver) : base(message)
        {
            RCSolver = solver;
            MethodName = solver.Method;
            RCDataRecords = solver.Records;
        }

        public object RCSolver { get; }
        public RCMethodName MethodName { get; }
        public IList<RCDataRecord> RCDataRecords { get; }
    }

    /// <summary>The section, a material or an argument can't be solved with.</summary>
    public class RCArgumentException : ArgumentException, IRCException
    {
        internal RCArgumentException(string message, string paramName, RCSolver solver) : base(message, paramName)
        {
            RCSolver = solver;
            MethodName = solver.Method;
            RCDataRecords = solver.Records;
        }

        public object RCSolver { get; }
        public RCMethodName MethodName { get; }
        public IList<RCDataRecord> RCDataRecords { get; }
    }
}
