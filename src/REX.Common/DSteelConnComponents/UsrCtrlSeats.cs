/*
 * Holds two seat editors for one side of the connection, the upper plate above and the lower plate
 * below. Each call is passed on to both editors. SetParameters picks the side's plate pair from
 * the data. It gives each editor its own BitmapManagerSeat, and both draw into the same picture
 * box. The lower editor's manager gets isDown true, so its thumbnails are mirrored vertically. The
 * three-argument SetDialog stores the joint info and profiles, so the parameterless overload can
 * apply them again later.
 */
using REX.Common;
using REX.Common.Robot;
using REX.Common.Robot.Tools;
using REX.DSteelConnBeamData;
using RobotOM;
using System.ComponentModel;
using System.Windows.Forms;

namespace REX.DSteelConnComponents;

public class UsrCtrlSeats : REXExtensionControl, RassExtensionDialInterface
{
    /// <summary>
    /// Основной модуль данных сэмейства соединений
    /// </summary>
    private Data m_Data;
    /// <summary>
    /// Менеджер диалоговых окон для передачи данных с ПСС формата диалога в Robot и обратно
    /// </summary>
    private REXDFM dfm;
    /// <summary>
    /// Данные ПСС
    /// </summary>
    private RJointConnectionInfo m_JointInfo;
    /// <summary>
    /// Профиль полки верхней накладки
    /// </summary>
    private RJointProfile m_UpperSeatProfile;
    /// <summary>
    /// Профиль полки нижней накладки
    /// </summary>
    private RJointProfile m_LowerSeatProfile;

    private IContainer components;
    /// <summary>
    /// Контрол для верхней накладки
    /// </summary>
    public UsrCtrlSeat seatUpper;
    /// <summary>
    /// Контрол для нижней накладки
    /// </summary>
    public UsrCtrlSeat seatLower;

    public UsrCtrlSeats()
    {
        InitializeComponent();
    }

    public void SetParameters(REXExtension Ext, PictureBox m_Pict, string[] img, string[] combos, ref Data data, bool isLeft, bool isTypeVisible, System.Resources.ResourceManager ResourceManager, string mainText)
    {
        ThisExtension = Ext;

        Data.SeatParams seatUp = isLeft ? data.SeatLeft.upper : data.SeatRight.upper;
        Data.SeatParams seatDown = isLeft ? data.SeatLeft.lower : data.SeatRight.lower;

        // Upper and lower get separate managers, because each manager flips its own copy of the
        // thumbnails for its direction.
        seatUpper.SetParameters(Ext, new BitmapManagerSeat(m_Pict, img, combos, isLeft, false, ResourceManager), ref seatUp, ref data, true, isLeft, mainText);
        seatLower.SetParameters(Ext, new BitmapManagerSeat(m_Pict, img, combos, isLeft, true, ResourceManager), ref seatDown, ref data, false, isLeft, mainText);
    }

    public void SetLayout()
    {
        seatUpper.SetLayout();
        seatLower.SetLayout();
    }

    public void SetDialog(RJointConnectionInfo JointInfo, RJointProfile upperSeatProfile, RJointProfile lowerSeatProfile)
    {
        m_UpperSeatProfile = upperSeatProfile;
        m_LowerSeatProfile = lowerSeatProfile;
        m_JointInfo = JointInfo;
        // The parameterless overload reads these fields, so before the first three-argument call
        // it passes them on as null.
        SetDialog();
    }

    /// <summary>
    /// The stored joint info goes to both editors, and each editor gets its own plate profile.
    /// </summary>
    public void SetDialog()
    {
        seatUpper.SetDialog(m_JointInfo, m_UpperSeatProfile);
        seatLower.SetDialog(m_JointInfo, m_LowerSeatProfile);
    }
    public void SetData()
    {
        seatUpper.SetData();
        seatLower.SetData();
    }

    public void EnableControls(bool enable)
    {
        seatUpper.EnableControls(enable);
        seatLower.EnableControls(enable);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlSeats));
        seatUpper = new REX.DSteelConnComponents.UsrCtrlSeat();
        seatLower = new REX.DSteelConnComponents.UsrCtrlSeat();
        SuspendLayout();
        // 
        // seatUpper
        // 
        resources.ApplyResources(seatUpper, "seatUpper");
        seatUpper.Name = "seatUpper";
        seatUpper.ThisExtension = null;
        // 
        // seatLower
        // 
        resources.ApplyResources(seatLower, "seatLower");
        seatLower.Name = "seatLower";
        seatLower.ThisExtension = null;
        // 
        // $this
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(seatLower);
        Controls.Add(seatUpper);
        Name = "UsrCtrlSeats";
        ResumeLayout(false);
    }
}
