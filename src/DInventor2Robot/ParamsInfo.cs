/*
 * Holds two model flags, where the model starts as not correct and its Z axis starts as correct.
 */
using REX.Common;
using Autodesk.REX.Framework;
using REX.Common.Math;
using REX.DInventor2Robot;
using REX.DInventor2Robot.Main.Robot;

namespace REX.DInventor2Robot
{
    public class ParamsInfo
    {
        public bool modelCorrect;
        public bool modelZAxisCorrect;

        /// <summary>
        /// Constructor
        /// </summary>
        public ParamsInfo()
        {
            modelCorrect = false;
            modelZAxisCorrect = true;
        }
    }
}
