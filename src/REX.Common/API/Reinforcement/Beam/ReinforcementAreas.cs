using System.Collections.Generic;

namespace REX.API.Reinforcement.Beam
{
    /// <summary>
    /// This class represents the reinforcement areas of a beam.
    /// </summary>
    public class ReinforcementAreas
    {
        List <ReinfAreaBeam> m_ReinfAreas;
        public ReinforcementAreas()
        {
            this.Clear();
        }

        /// <summary>
        /// Clears all required reinforcement areas.
        /// </summary>
        public void Clear()
        {
            // Assigns a new list, so a list returned earlier by GetRequiredReinforcement keeps its
            // contents.
            this.m_ReinfAreas = new List<ReinfAreaBeam>();
        }

        /// <summary>
        /// Modifies the required reinforcement areas.
        /// </summary>
        /// <param name="reinfAreas">Required reinforcement areas <see cref="List{ReinfAreaBeam}"/></param>
        public void SetRequiredReinforcement(List<ReinfAreaBeam> reinfAreas)
        {
            // Passing back the list returned earlier works, because Clear detaches it before the
            // items are copied.
            Clear();
            m_ReinfAreas.AddRange(reinfAreas);
        }

        /// <summary>
        /// Returns the required reinforcement areas.
        /// </summary>
        /// <returns>Required reinforcement areas.</returns>
        public List<ReinfAreaBeam> GetRequiredReinforcement()
        {
            // Returns the live list, so a caller's edits change these areas.
            return this.m_ReinfAreas;
        }
    }
}
