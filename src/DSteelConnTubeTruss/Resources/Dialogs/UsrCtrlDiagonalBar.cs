/*
 * Edits one diagonal tube of a tube-truss joint: its angle alpha, its gap g and its height h, each
 * shown in an edit box registered with the extension's DFM as an angle or length field. Initialize
 * must run first, because SetLayout, SetDialog and every handler read m_Data, m_dfm and
 * m_diagonal, which it sets. SetDialog loads alpha and h into their boxes and calls SetGap, which
 * works out g from alpha, the section heights, the eccentricity e0 and the bracket thickness.
 * gEditBox_Leave works the other way: it solves e0 in the shared m_Data from a typed g. Leaving
 * the alpha box or clicking the section button hands recomputation to CtrlDiagonals.SetGaps. The
 * onSetGap flag keeps SetGap's own writes to the g box from being treated as user input.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RobotOM;
using REX;
using REX.Common;
using REX.Common.Engine;
using REX.Common.Robot;
using REX.Common.Robot.Components;
using REX.Controls;
using REX.Controls.Common;
using REX.Controls.Forms;
using REX.Common.Engine.Controls;
using Autodesk.Common.AResourcesControl;

using Autodesk.REX.Framework;

namespace REX.DSteelConnTubeTruss.Resources.Dialogs
{
    public class UsrCtrlDiagonalBar : UsrCtrlBar
    {
        public UsrCtrlDiagonalBar()
        {
            InitializeComponent();
        }

        private Data.DiagonalParams m_diagonal;  // тоже часть состояния UsrCtrl
        /// <summary>
        /// While true, gEditBox_Leave returns at once, so the value SetGap writes into gEditBox is
        /// not solved back into e0.
        /// </summary>
        private bool onSetGap;

        /// <summary>
        /// Both casts to Extension throw if Ext is another REXExtension type; m_Bar and m_diagonal
        /// are both taken from the same diagonal argument.
        /// </summary>
        public void Initialize(short subIndex, REXExtension Ext, Data.DiagonalParams diagonal, SetDialogDelegate dlgDelegate)
        {
            ThisExtension = Ext;
            m_Data = ((Extension)ThisExtension).Data;

            m_dfm = ((Extension)ThisExtension).DFM;

            m_Index = subIndex;
            m_Bar = diagonal.bar;  // это тоже часть состояния UsrCtrl
            m_diagonal = diagonal;
            m_DlgDelegate = dlgDelegate;
        } // Initialize(...)

        /// <summary>
        /// Готовит контрол к вызову
        /// </summary>
        public override void SetLayout()
        {
            base.SetLayout();

            EUnitType eAng1 = EUnitType.E_UNIT_TYPE_ANG1;
            EUnitType eLength1 = EUnitType.E_UNIT_TYPE_LENGTH1;

            // Alpha is bound as an angle field, while g and the b box (which shows h) are bound as
            // length fields.
            m_dfm.AddUnitObject(alphaEditBox, eAng1, 1);
            m_dfm.AddUnitObject(gEditBox, eLength1, 1);
            m_dfm.AddUnitObject(bEditBox, eLength1, 1);

            // диапазоны размеров
            SetRangeForAngle();


            // The labels carry the sub-index, so m_Index 2 gives "g{2} =" and "h{2} =".
            alphaIndexLabel.Text = "@a{" + m_Index.ToString() + "} =";
            gIndexLabel.Text = "g{" + m_Index.ToString() + "} =";
            bIndexLabel.Text = "h{" + m_Index.ToString() + "} =";

            // A click on the profile's section button triggers a recomputation of the gaps through
            // OnSectionChanged.
            m_CtrlRobotElem.usrCtrlProfile.sectionButton.Click += new EventHandler(OnSectionChanged);
        }

        /// <summary>
        /// Выводит диагональ на экран для просмотра
        /// </summary>
        public override void SetDialog(RobotOM.RJointConnectionInfo jointInfo, RobotOM.RJointProfile profile)
        {
            base.SetDialog(jointInfo, profile);

            // Only alpha and h are loaded here; the g box is filled by the SetGap call at the end.
            m_dfm.SetDataBase(alphaEditBox, m_diagonal.alpha);
            m_dfm.SetDataBase(bEditBox, m_diagonal.h); // bTransvPlate

            // Angles taken from the structure are shown but cannot be edited.
            if (m_Data.global.isFromStructure)
                alphaEditBox.Enabled = false;

            // In a K joint the g box shows the sum of both diagonals' gaps, so the control with
            // index 1 takes no input.
            if (m_Data.global.tubeType == Data.TubeType.tube_K && m_Index == 1)
            { gIndexLabel.Enabled = false; gEditBox.Enabled = false; gEditBox.OnDisableAction = EOnDisable.ERomoveValue; }

            // X and Y joints have no gap; SetGap leaves g untouched for them.
            if (m_Data.global.tubeType == Data.TubeType.tube_Y || m_Data.global.tubeType == Data.TubeType.tube_X)
            { gIndexLabel.Enabled = false; gEditBox.Enabled = false; gEditBox.OnDisableAction = EOnDisable.ERomoveValue; }

            SetGap();
        } // SetDialog(...)

		/// <summary>
		/// Alpha is kept in radians. Its lower bound is 1e-9, and its upper bound is just under
		/// 180° for X joints and just under 90° otherwise. This keeps sin(alpha) positive and,
		/// outside X joints, tan(alpha) finite, which the divisions in SetGap and gEditBox_Leave
		/// rely on.
		/// </summary>
		public void SetRangeForAngle()
		{
			double minAngle = 1e-9;
			m_dfm.SetBaseMinValue(alphaEditBox, true, minAngle);
			if (m_Data.global.tubeType == Data.TubeType.tube_X)
			{
				m_dfm.SetBaseMaxValue(alphaEditBox, true, Math.PI / 180.0 * (180.0 - minAngle));
			}
			else
			{
				m_dfm.SetBaseMaxValue(alphaEditBox, true, Math.PI / 180.0 * (90.0 - minAngle));
			}
		}

        /// <summary>
        /// Устанавливает новую трубку
        /// </summary>
        public void SetDiagonalParams(Data.DiagonalParams diagonal, RobotOM.RJointConnectionInfo jointInfo, RobotOM.RJointProfile profile)
        {
            // The profile selector and m_Bar follow the new diagonal before SetDialog redisplays
            // it and reruns SetGap.
            m_diagonal = diagonal;
            m_CtrlRobotElem.usrCtrlProfile.Section = diagonal.bar.section;
            m_Bar = diagonal.bar;  // это тоже часть состояния UsrCtrl

            SetDialog(jointInfo, profile);
        } // SetDiagonalParams(...)


        /// <summary>
        /// Запись данных из контрола
        /// </summary>
        public override void SetData()
        {
            base.SetData();

            // Alpha is the only value copied back here; g is written by gEditBox_Leave and h by
            // SetGap.
            m_diagonal.alpha = m_dfm.GetDataBase(alphaEditBox);
        }

        /// <summary>
        /// Включает/выключает возможность редактирования 
        /// или просмотра данных.
        /// </summary>
        public override void SetEnabled(bool Value)
        {
            base.SetEnabled(Value);

            alphaIndexLabel.Enabled = Value;
            gIndexLabel.Enabled = Value;
            bIndexLabel.Enabled = Value;

            alphaEditBox.Enabled = Value;
            gEditBox.Enabled = Value;
            bEditBox.Enabled = Value;

            // Value ^ true is !Value, so disabled boxes drop their value and enabled boxes show
            // it.
            EOnDisable eOnDis = Value ^ true ? EOnDisable.ERomoveValue : EOnDisable.EShowValue;
            alphaEditBox.OnDisableAction = eOnDis;
            gEditBox.OnDisableAction = eOnDis;
            bEditBox.OnDisableAction = eOnDis;

            // In X and Y joints the g box stays disabled even when the control is enabled.
            if (m_Data.global.tubeType == Data.TubeType.tube_X || m_Data.global.tubeType == Data.TubeType.tube_Y)
            {
                gIndexLabel.Enabled = false;
                gEditBox.Enabled = false;

                gEditBox.OnDisableAction = EOnDisable.ERomoveValue;
            }
        } // SetEnabled(...)

        /// <summary>
        /// Устанавливает размер просвета между краями продольного элемента и концами
        /// диагоналей. Значение берется из диаметров труб и углов наклона.
        /// </summary>
        public void SetGap()
        {
            Data.TubeType tubeType = m_Data.global.tubeType;

            double alpha = m_diagonal.alpha;
            double h_diag = m_diagonal.bar.section.Dimens.h;
            // Half the diagonal's height, measured along the chord: for h 100 at 45° this is 100 /
            // (2·0.7071) = 70.71.
            double gap_diag_post = h_diag / (Math.Sin(alpha) * 2.0);

            double thickBracket = m_Data.brackets.bracketH.exist ? m_Data.brackets.bracketH.thick : 0.0;
            // Only non-K joints subtract half the post height. hBotPart is the height from the
            // chord axis to the diagonal's working point: half the flange, plus e0, plus any
            // bracket.
            double hHorzPos = (tubeType == Data.TubeType.tube_K ? 0.0 : m_Data.post.section.Dimens.h / 2.0);
            double hBotPart = m_Data.flange.section.Dimens.h / 2.0 + m_Data.e0 + thickBracket;

            switch (tubeType)
            {
                case Data.TubeType.tube_N:
                case Data.TubeType.tube_KT:
                case Data.TubeType.tube_K:
                    // Example for an N joint with flange 200, e0 0, no bracket, post 100, diagonal
                    // 100 at 45°: g = 100/1 − 50 − 70.71 = −20.71. For a K joint hHorzPos is 0, so
                    // g = 29.29.
                    m_diagonal.g = hBotPart / Math.Tan(alpha) - hHorzPos - gap_diag_post;

                    if (tubeType == Data.TubeType.tube_N || tubeType == Data.TubeType.tube_KT)
                    {
                        // A negative g (overlap) becomes h = −g·tan(alpha), so −20.71 at 45° gives
                        // h 20.71; g itself stays negative. A gap of 1e-10 or more gives h 0.
                        m_diagonal.h = (m_diagonal.g < 1e-10 ? Math.Tan(alpha) * m_diagonal.g * (-1.0) : 0.0);
                    }
                    else if (m_diagonal.g >= 1e-10)
                    {
                        m_diagonal.h = 0.0;
                    }
                    else
                    {
                        m_diagonal.h = 0.0;
                    }

                    // The flag brackets the box write so that gEditBox_Leave ignores it.
                    onSetGap = true;
                    if (m_Data.global.tubeType == Data.TubeType.tube_K)
                        m_dfm.SetDataBase(gEditBox, m_Data.diagLeft.g + m_Data.diagRight.g);
                    else
                        m_dfm.SetDataBase(gEditBox, m_diagonal.g);
                    onSetGap = false;

                    break;

                // X and Y joints keep their stored g and h, and the g box is not written.
                case Data.TubeType.tube_X:
                case Data.TubeType.tube_Y:
                    break;
            } // switch (tubeType)

        } // SetGap()

        /// <summary>
        /// Shows the stored gap the same way SetGap does (the sum for K joints) without recomputing
        /// it and without setting onSetGap.
        /// </summary>
        public void SetCurrGapValue()
        {
            if (m_Data.global.tubeType == Data.TubeType.tube_K)
                m_dfm.SetDataBase(gEditBox, m_Data.diagLeft.g + m_Data.diagRight.g);
            else
                m_dfm.SetDataBase(gEditBox, m_diagonal.g);
        }

        private void alphaEditBox_Leave(object sender, EventArgs e)
        {
            // The new angle is stored before SetGaps runs, so the recomputed gaps use it.
            m_diagonal.alpha = m_dfm.GetDataBase(alphaEditBox);

            ((Extension)ThisExtension).CtrlDiagonals.SetGaps();
        }

        private void OnSectionChanged(object sender, EventArgs e)
        {
            ((Extension)ThisExtension).CtrlDiagonals.SetGaps();
        }

        /// <summary>
        /// Меняем величину просвета между диагональю и продольным или поперечным элементами
        /// пользователем
        /// </summary>
        private void gEditBox_Leave(object sender, EventArgs e)
        {
            if (onSetGap)
                return;
            Data.TubeType tubeType = m_Data.global.tubeType;
            // This inverts SetGap's formula. For non-K joints the half post height is always
            // included, matching SetGap's hHorzPos.
            double g = m_dfm.GetDataBase(gEditBox);
            if (tubeType != Data.TubeType.tube_K)
            {
                m_diagonal.g = g;

                double D_flng = m_Data.flange.section.Dimens.h;
                double D_diag = m_diagonal.bar.section.Dimens.h;
                double D_post = m_Data.post.section.Dimens.h;
                double alpha = m_diagonal.alpha;

                double sina = Math.Sin(alpha);
                double tana = Math.Tan(alpha);

                double thickBracket = m_Data.brackets.bracketH.exist ? m_Data.brackets.bracketH.thick : 0.0;

                // Round trip of SetGap's N example: (−20.71 + 70.71 + 50)·1 − 100 − 0 = 0, which
                // gives back e0 = 0.
                double e0new = (g + (0.5 * D_diag) / sina + 0.5 * D_post) * tana - 0.5 * D_flng - thickBracket;
				m_Data.e0 = e0new;

                // A transverse plate is kept only when g is below 1e-8, that is zero or
                // overlapping; any positive gap clears it.
                m_Data.transversePlate.exist = (g < 1e-8 ? m_Data.transversePlate.exist : false);
                
                ((Extension)ThisExtension).CtrlDiagonals.SetProperPicture();
            }
            else
            {
				double Hflange = m_Data.flange.section.Dimens.h;
				double DiagL = m_Data.diagLeft.bar.section.Dimens.h;
				double DiagR = m_Data.diagRight.bar.section.Dimens.h;
				double alpha3 = m_Data.brackets.bracketH.exist ? m_Data.brackets.bracketH.thick : 0.0;
				double alphaL = m_Data.diagLeft.alpha;
				double sinaL = Math.Sin(alphaL);
				double tanaL = Math.Tan(alphaL);
				double alphaR = m_Data.diagRight.alpha;
				double sinaR = Math.Sin(alphaR);
				double tanaR = Math.Tan(alphaR);

				double E = Hflange;
				// In a K joint e0 is chosen so that g plus both diagonals' widths along the chord
				// spans (0.5·E + e0 + bracket thickness)·(cot αL + cot αR). Example: E = 200, both
				// diagonals 100 at 45°, no bracket, g = 100 gives 241.4/2 − 100 = 20.7.
				double H = (g + 0.5 * DiagL / sinaL + 0.5 * DiagR / sinaR) / (1.0 / tanaL + 1.0 / tanaR) - 0.5 * E - alpha3;
                m_Data.e0 = H;

                // With the new e0 each side's gap follows SetGap's K formula, so gL + gR equals
                // the typed g. In the example above, both come to 120.7 − 70.71 = 50.
                double gL = (0.5 * E + H + alpha3) / tanaL - 0.5 * DiagL / sinaL;
                double gR = (0.5 * E + H + alpha3) / tanaR - 0.5 * DiagR / sinaR;


                m_Data.diagLeft.g = gL;
                m_Data.diagRight.g = gR;

                // The same rule as for non-K joints: a positive combined gap clears an existing
                // transverse plate.
                if (m_Data.transversePlate.exist)
                    m_Data.transversePlate.exist = (g < 1e-8 ? m_Data.transversePlate.exist : false);

                ((Extension)ThisExtension).CtrlDiagonals.SetProperPicture();
            }
            ((Extension)ThisExtension).CtrlGeometry.SetEccentrity();

            // In KT joints, the gaps are recomputed once more from the new e0.
            if (tubeType == Data.TubeType.tube_KT)
                ((Extension)ThisExtension).CtrlDiagonals.SetGaps();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;

        // <summary>
        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        // </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlDiagonalBar));
            this.alphaIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.alphaEditBox = new REX.Controls.Forms.REXEditBox();
            this.gEditBox = new REX.Controls.Forms.REXEditBox();
            this.bEditBox = new REX.Controls.Forms.REXEditBox();
            this.gIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.bIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.SuspendLayout();
            // 
            // alphaIndexLabel
            // 
            this.alphaIndexLabel.IndexCoeff = 0.9;
            this.alphaIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.alphaIndexLabel, "alphaIndexLabel");
            this.alphaIndexLabel.Name = "alphaIndexLabel";
            // 
            // alphaEditBox
            // 
            this.alphaEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.alphaEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.alphaEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.alphaEditBox.Complex = false;
            this.alphaEditBox.ComplexSeparator = ",";
            this.alphaEditBox.ComplexSpaceSeparator = false;
            this.alphaEditBox.ComplexUnitOnEnd = false;
            this.alphaEditBox.CorrectValue = "";
            this.alphaEditBox.DataType = REX.Controls.Common.EControlType.T_Double;
            this.alphaEditBox.Epsilon = 0;
            this.alphaEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.alphaEditBox, "alphaEditBox");
            this.alphaEditBox.MaxTokens = 0;
            this.alphaEditBox.MinTokens = 0;
            this.alphaEditBox.Name = "alphaEditBox";
            this.alphaEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.EShowValue;
            this.alphaEditBox.OriginalTextOnEnter = true;
            this.alphaEditBox.RangeMax = 0;
            this.alphaEditBox.RangeMin = 0;
            this.alphaEditBox.RememberCorrect = true;
            this.alphaEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.EBankers;
            this.alphaEditBox.RoundingIncrement = 1E-08;
            this.alphaEditBox.Separator = ".";
            this.alphaEditBox.Leave += new System.EventHandler(this.alphaEditBox_Leave);
            // 
            // gEditBox
            // 
            this.gEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.gEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.gEditBox.Complex = false;
            this.gEditBox.ComplexSeparator = ",";
            this.gEditBox.ComplexSpaceSeparator = false;
            this.gEditBox.ComplexUnitOnEnd = false;
            this.gEditBox.CorrectValue = "";
            this.gEditBox.DataType = REX.Controls.Common.EControlType.T_Double;
            this.gEditBox.Epsilon = 0;
            this.gEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.gEditBox, "gEditBox");
            this.gEditBox.MaxTokens = 0;
            this.gEditBox.MinTokens = 0;
            this.gEditBox.Name = "gEditBox";
            this.gEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.EShowValue;
            this.gEditBox.OriginalTextOnEnter = true;
            this.gEditBox.RangeMax = 0;
            this.gEditBox.RangeMin = 0;
            this.gEditBox.RememberCorrect = true;
            this.gEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.EBankers;
            this.gEditBox.RoundingIncrement = 1E-08;
            this.gEditBox.Separator = ".";
            this.gEditBox.Leave += new System.EventHandler(this.gEditBox_Leave);
            // 
            // bEditBox
            // 
            this.bEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.bEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.bEditBox.Complex = false;
            this.bEditBox.ComplexSeparator = ",";
            this.bEditBox.ComplexSpaceSeparator = false;
            this.bEditBox.ComplexUnitOnEnd = false;
            this.bEditBox.CorrectValue = "";
            this.bEditBox.DataType = REX.Controls.Common.EControlType.T_Double;
            this.bEditBox.Epsilon = 0;
            this.bEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.bEditBox, "bEditBox");
            this.bEditBox.MaxTokens = 0;
            this.bEditBox.MinTokens = 0;
            this.bEditBox.Name = "bEditBox";
            this.bEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.EShowValue;
            this.bEditBox.OriginalTextOnEnter = true;
            this.bEditBox.RangeMax = 0;
            this.bEditBox.RangeMin = 0;
            this.bEditBox.RememberCorrect = true;
            this.bEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.EBankers;
            this.bEditBox.RoundingIncrement = 1E-08;
            this.bEditBox.Separator = ".";
            // 
            // gIndexLabel
            // 
            this.gIndexLabel.IndexCoeff = 0.9;
            this.gIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.gIndexLabel, "gIndexLabel");
            this.gIndexLabel.Name = "gIndexLabel";
            // 
            // bIndexLabel
            // 
            this.bIndexLabel.IndexCoeff = 0.9;
            this.bIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.bIndexLabel, "bIndexLabel");
            this.bIndexLabel.Name = "bIndexLabel";
            // 
            // UsrCtrlDiagonalBar
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gIndexLabel);
            this.Controls.Add(this.alphaIndexLabel);
            this.Controls.Add(this.alphaEditBox);
            this.Controls.Add(this.gEditBox);
            this.Controls.Add(this.bEditBox);
            this.Controls.Add(this.bIndexLabel);
            this.Name = "UsrCtrlDiagonalBar";
            this.Controls.SetChildIndex(this.bIndexLabel, 0);
            this.Controls.SetChildIndex(this.bEditBox, 0);
            this.Controls.SetChildIndex(this.gEditBox, 0);
            this.Controls.SetChildIndex(this.alphaEditBox, 0);
            this.Controls.SetChildIndex(this.alphaIndexLabel, 0);
            this.Controls.SetChildIndex(this.gIndexLabel, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// bEditBox shows m_diagonal.h under a label that reads h{i}; only alphaEditBox and
        /// gEditBox have Leave handlers.
        /// </summary>
        private REXIndexLabel alphaIndexLabel;
        private REXEditBox alphaEditBox;
        private REXEditBox gEditBox;
        private REXEditBox bEditBox;
        private REXIndexLabel gIndexLabel;
        private REXIndexLabel bIndexLabel;
        #endregion


    } // end of public class UsrCtrlDiagonalBar
} // end of namespace REX.DSteelConnTubeTruss.Resources.Dialogs
