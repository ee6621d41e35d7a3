using RobotOM;

namespace REX.Common.Robot.Tools
{
    /// <summary>
    /// What the shared joint pages ask of a joint extension in the analysis host: refresh the bolt edge distances,
    /// turn a bolt row into a column, show the pages the joint's components need, copy the right side to the left,
    /// and the joint's profiles.
    /// </summary>
    public interface RassExtensionInterface
    {
        void SetE1();
        void SwitchRowsWithColumns(bool columns2rows);
        void SetVisibleLayouts();
        void CopyRightToLeft(bool enable);
        RJointProfile GetMainProfile();
        RJointProfile GetLeftAngle();
        RJointProfile GetRightAngle();
        RJointConnectionInfo GetJointInfo();
        RJointProfile GetLUSeat();
        RJointProfile GetLLSeat();
        RJointProfile GetRUSeat();
        RJointProfile GetRLSeat();
    }

    /// <summary>A joint page: lay out, show the data, take the data back.</summary>
    public interface RassExtensionDialInterface
    {
        void SetLayout();
        void SetDialog();
        void SetData();
    }
}
