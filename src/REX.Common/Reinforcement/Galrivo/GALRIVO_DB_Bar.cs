namespace Galrivo.Common
{
    /// <summary>
    /// One bar of a steel as the reinforcement drawing's bar database holds it (in the drawing's units): its steel,
    /// diameter and label, bend diameters of bars, stirrups and hooks, hook lengths per angle, mass per length and
    /// the longest bar.
    /// </summary>
    public struct GALRIVO_DB_Bar
    {
        public string Steel;
        public double Diameter;
        public string DiameterLabel;
        public double BarBendFormerDiam;
        public double StirrupBendFormerDiam;
        public double HookBendFormerDiam;
        public double BarHookLen90;
        public double BarHookLen135;
        public double BarHookLen180;
        public double Mass;
        public double Length;
    }
}
