namespace DRobotSectLblMngr
{
    internal partial class clRConf
    {
        /// <summary>Starts with no language index and no paths.</summary>
        private void Class_Initialize_Renamed()
        {
            lang = 0;
            resPath = "";
            exePath = "";
            datPath = "";
            cfgPath = "";
        }
    }
}
