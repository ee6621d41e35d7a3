// Stand-in for the analysis host's COM object model (type library RobotOM): the RC design views of a reinforcement
// (IRConcrReinforcement), its bars and one bar. The RC design libraries' reinforcement objects (butl) are the same
// objects seen through these interfaces, as the host's COM objects are.
using System.Collections;

namespace RobotOM
{
    public interface IRConcrReinforcingBar
    {
        /// <summary>True for a bar the host lays out from parameters, false for an arbitrary (drawn) bar.</summary>
        bool IsParametric { get; set; }

        /// <summary>The bar's id in the host's bar shape editor.</summary>
        int ROBarEditorId { get; }

        /// <summary>Appends count copies of the bar to its reinforcement, each moved by (dx, dy, dz) from the last.</summary>
        void CreateCopy(double dx, double dy, double dz, int count);
    }

    /// <summary>The bars of a reinforcement, numbered from 1.</summary>
    public interface IRConcrReinforcingBars : IEnumerable
    {
        int Count { get; }

        IRConcrReinforcingBar this[int index] { get; }
    }

    public interface IRConcrReinforcement
    {
        IRConcrReinforcingBars Bars { get; }
    }
}
