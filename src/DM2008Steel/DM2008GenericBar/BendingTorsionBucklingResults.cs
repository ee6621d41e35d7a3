#pragma warning disable CS8618

using RobotOM;


namespace DM2008Steel.DM2008GenericBar;

/// <summary>
/// Holds the governing compression and tension combinations side by side, each with its ratio and
/// combination name.
/// </summary>
public struct BendingTorsionBucklingResults
{
    //risultati per la combinazione perdente in compressione 
    public double NedCompression ;
    public double MeqY ;
    public double MeqZ;
    //risultati per la combinazione perdente in trazione
    public double NedTension ;
    public double MedY ;
    public double MedZ;
    //ratio in compressione e  in trazione
    public double RatioCompression ;
    public string combinationNameCompression ;
    public double RatioTension ;
    public string combinationNameTension ;
}
