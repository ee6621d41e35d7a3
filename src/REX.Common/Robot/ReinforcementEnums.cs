namespace REX.Common.Robot
{
    namespace Reinforcement
    {
        /// <summary>
        /// Codes for reinforcement settings in Robot Structural Analysis
        /// </summary>
        public enum eRobotRnfCode: int
        {
            /// <summary>
            /// Values start at 1, so a zero or default value matches no code and needs its own
            /// handling.
            /// </summary>
            PN=1,    ///<  Polish 
            BA=2,
            BS=3


        }

        /// <summary>
        /// Shape Codes for reinforcement settings in Robot Structural Analysis
        /// </summary>
        public enum eRobotRnfShapeCode: int
        {
            /// <summary>
            /// Numbering starts at 1 and is independent of eRobotRnfCode, so BS is 3 there and 4
            /// here; never cast one enum to the other.
            /// </summary>
            ISO=1,     ///<  ISO 3766
            ACI_2009 = 2,     ///<  ACI 315-2009
            NF=3,     ///<  French standard
            BS=4,     ///<  BS 8666
            NS=5,      ///<  EUROCODE 2 (Norwegian National Annex)
            SABS=6     ///<  SABS 280 (Southern Africa)
        }
    }
}
