using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace REX.DReinfBeam.Resources.Dialogs
{
	public class UserControlGeomAsd : REX.Common.REXExtensionControl
	{
		private bool Started;

		private bool ChangesAllowed;

		private Extension MyExt;

		private Data MyData;

		private REX.Common.REXDFM MyDfm;

		private eBeamSection Section;

		private int MySpanQnt;

		private int MySpanNum;

		private double[] SpanWidth;

		private eBeamSupport[] SupportType;

		private double[] SupportWidth;

		private double OldLeftSupportValue;

		private double OldRightSupportValue;

		private System.Collections.Generic.SortedList<int, eBeamSupport> SupportSide;

		private System.Collections.Generic.SortedList<int, eBeamSupport> SupportInternal;

		public double Eps = 0.001;

		private IContainer components;

		private REX.Controls.Forms.REXPictureBox picSection;

		private NumericUpDown numElementCount;

		private CheckBox chkAddElement;

		private GroupBox grpIdentification;

		private REX.Controls.Forms.REXEditBox editElementName;

		private Label lblElementCount;

		private Label lblElementName;

		private GroupBox grpSpan;

		private REX.Common.Engine.Controls.ComboBoxImage cboimgSupportRight;

		private REX.Common.Engine.Controls.ComboBoxImage cboimgSupportLeft;

		private REX.Controls.Forms.REXEditBox editSupportRight;

		private REX.Controls.Forms.REXEditBox editSupportLeft;

		private GroupBox grpSection;

		private REX.Common.Engine.Controls.ComboBoxImage cboimgSectionType;

		private REX.Common.Engine.Controls.REXIndexLabel rilSupportLeft;

		private REX.Common.Engine.Controls.REXIndexLabel rilSupportRight;

		private REX.Controls.Forms.REXEditBox editSectionH;

		private REX.Controls.Forms.REXEditBox editSectionB;

		private REX.Controls.Forms.REXEditBox editSpanLength;

		private NumericUpDown numSpanNumber;

		private NumericUpDown numSpanQuantity;

		private REX.Common.Engine.Controls.REXIndexLabel rilDimH;

		private REX.Common.Engine.Controls.REXIndexLabel rilDimB;

		private REX.Common.Engine.Controls.REXIndexLabel rilSpanQuantity;

		private REX.Common.Engine.Controls.REXIndexLabel rilSpanNumber;

		private REX.Common.Engine.Controls.REXIndexLabel rilSpanLength;

		private REX.Common.Engine.Controls.REXIndexLabel rilSectionH1;

		private REX.Common.Engine.Controls.REXIndexLabel rilSectionL2;

		private REX.Common.Engine.Controls.REXIndexLabel rilSectionL1;

		private REX.Controls.Forms.REXEditBox editSectionH1;

		private REX.Controls.Forms.REXEditBox editSectionL2;

		private REX.Controls.Forms.REXEditBox editSectionL1;

		private REX.Common.Engine.Controls.REXIndexLabel rilBeamLength;

		private REX.Controls.Forms.REXEditBox editBeamLength;

		private ImageList imglistSectionType;

		private ImageList imglistSupportType;

		public UserControlGeomAsd(REX.Common.REXExtension Ext)
			: base(Ext)
		{
			Started = false;
			ChangesAllowed = false;
			InitializeComponent();
			MyExt = (Extension)base.ThisExtension;
			MyData = MyExt.Data;
			MyDfm = base.ThisExtension.DFM;
			MyDfm.ControlUnitObjectOk += new REX.Common.REXDFM.EventHandlerChange(DFM_ControlUnitObjectOk);
			cboimgSectionType.AdjustToCurrentResolution();
			cboimgSupportLeft.AdjustToCurrentResolution();
			cboimgSupportRight.AdjustToCurrentResolution();
		}

		public void SetDialog()
		{
			Started = false;
			InitializeComboSection();
			SetSection(MyData.GeomData.Section);
			SetControls();
			InitializeSupportCombo();
			numSpanNumber.Value = 1m;
			ShowSpan(1, forcerefresh: true);
			Started = true;
			ChangesAllowed = true;
		}

		public void SetLayout()
		{
			REX.Common.Engine.Controls.REXTools.UpdateUnitName(MyExt, this);
		}

		public void SetData()
		{
			MyData.Ident.Name = MyDfm.GetDataText(editElementName).Trim();
			MyData.Ident.Count = (int)numElementCount.Value;
			MyData.Ident.AddElement = chkAddElement.Checked;
			SetBeamGeometryData();
		}

		public void SetCurrentSpanOnViewer(int viewerSpanNum)
		{
			if (viewerSpanNum + 1 != MySpanNum)
			{
				ChangesAllowed = false;
				numSpanNumber.Value = viewerSpanNum + 1;
				ChangesAllowed = true;
				ShowSpan(viewerSpanNum + 1, forcerefresh: false);
			}
		}

		public int GetCurrentSpan()
		{
			return MySpanNum - 1;
		}

		private void SetControls()
		{
			InitializeControls();
			MyDfm.SetDataText(editElementName, MyData.Ident.Name);
			numElementCount.Minimum = 1m;
			numElementCount.Maximum = 1000m;
			numElementCount.Value = MyData.Ident.Count;
			chkAddElement.Checked = MyData.Ident.AddElement;
			MyDfm.SetBaseMinValue(editSectionB, inclusive: true, Eps);
			if (Section == eBeamSection.Tshape)
			{
				MyDfm.SetDataBase(editSectionB, MyData.GeomData.GeomBBeam - MyData.GeomData.GeomL1 - MyData.GeomData.GeomL2);
			}
			else
			{
				MyDfm.SetDataBase(editSectionB, MyData.GeomData.GeomBBeam);
			}
			MyDfm.SetBaseMinValue(editSectionH, inclusive: true, Eps);
			MyDfm.SetDataBase(editSectionH, MyData.GeomData.GeomHBeam);
			MyDfm.SetBaseMinValue(editSectionH1, inclusive: true, Eps);
			if (Section == eBeamSection.Tshape)
			{
				MyDfm.SetDataBase(editSectionH1, MyData.GeomData.GeomHBeam - MyData.GeomData.GeomH1);
			}
			else
			{
				MyDfm.SetDataBase(editSectionH1, MyData.GeomData.GeomH1);
			}
			MyDfm.SetBaseMinValue(editSectionL1, inclusive: true, 0.0);
			MyDfm.SetDataBase(editSectionL1, MyData.GeomData.GeomL1);
			MyDfm.SetBaseMinValue(editSectionL2, inclusive: true, 0.0);
			MyDfm.SetDataBase(editSectionL2, MyData.GeomData.GeomL2);
			numSpanQuantity.Value = MyData.GeomData.GeomNumberSpan;
			InitializeBeamGeometry((int)numSpanQuantity.Value);
			MyData.GeomData.GeomSpan.CopyTo(SpanWidth, 0);
			MyData.GeomData.GeomSupp.CopyTo(SupportWidth, 0);
			for (int i = 0; i < SpanWidth.Length; i++)
			{
				SpanWidth[i] -= 0.5 * (SupportWidth[i] + SupportWidth[i + 1]);
			}
			SupportType = AsdBeamSupport.GetSupportTypeFromConnectionType(MyData.GeomData.GeomSuppConnect);
			OldLeftSupportValue = MyData.GeomData.DefaultSupportWidth;
			OldRightSupportValue = MyData.GeomData.DefaultSupportWidth;
			SetBeamLength();
		}

		private void InitializeBeamGeometry(int spanQnt)
		{
			MySpanQnt = spanQnt;
			if (Started)
			{
				ChangesAllowed = false;
			}
			numSpanNumber.Value = Math.Min(numSpanNumber.Value, spanQnt);
			if (Started)
			{
				ChangesAllowed = true;
			}
			numSpanNumber.Maximum = spanQnt;
			SpanWidth = new double[spanQnt];
			SupportWidth = new double[spanQnt + 1];
			SupportType = new eBeamSupport[spanQnt + 1];
		}

		private void InitializeControls()
		{
			MyDfm.AddUnitObject(editElementName);
			MyDfm.AddUnitObject(editSectionB, (Autodesk.REX.Framework.EUnitType)2, 1);
			MyDfm.AddUnitObject(editSectionH, (Autodesk.REX.Framework.EUnitType)2, 1);
			MyDfm.AddUnitObject(editSectionH1, (Autodesk.REX.Framework.EUnitType)2, 1);
			MyDfm.AddUnitObject(editSectionL1, (Autodesk.REX.Framework.EUnitType)2, 1);
			MyDfm.AddUnitObject(editSectionL2, (Autodesk.REX.Framework.EUnitType)2, 1);
			MyDfm.AddUnitObject(editBeamLength, (Autodesk.REX.Framework.EUnitType)3, 1);
			MyDfm.AddUnitObject(editSpanLength, (Autodesk.REX.Framework.EUnitType)3, 1);
			MyDfm.AddUnitObject(editSupportLeft, (Autodesk.REX.Framework.EUnitType)3, 1);
			MyDfm.AddUnitObject(editSupportRight, (Autodesk.REX.Framework.EUnitType)3, 1);
			numSpanQuantity.Minimum = 1m;
			numSpanQuantity.Maximum = 1000m;
			numSpanNumber.Minimum = 1m;
		}

		private void InitializeComboSection()
		{
			imglistSectionType.Images.Clear();
			imglistSectionType.Images.Add(REX.DReinfBeam.Resources.Images.Images.Combo_Section_Rect);
			imglistSectionType.Images.Add(REX.DReinfBeam.Resources.Images.Images.Combo_Section_TShape);
			cboimgSectionType.ImageList = imglistSectionType;
			cboimgSectionType.Items.Clear();
			for (int i = 0; i < cboimgSectionType.ImageList.Images.Count; i++)
			{
				cboimgSectionType.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(i));
			}
		}

		private void SetSection(eBeamSection sectiontype)
		{
			Section = sectiontype;
			SetSectionComboIndex();
			SetSectionControls();
			SetSectionImage();
		}

		private void SetSectionImage()
		{
			switch (Section)
			{
			case eBeamSection.Rectangular:
				picSection.Image = REX.DReinfBeam.Resources.Images.Images.BMP_Section_Rect;
				break;
			case eBeamSection.Tshape:
				picSection.Image = REX.DReinfBeam.Resources.Images.Images.BMP_Section_TShape;
				break;
			}
		}

		private void SetSectionComboIndex()
		{
			int selectedIndex = 0;
			if (Section == eBeamSection.Rectangular)
			{
				selectedIndex = 0;
			}
			else
			{
				selectedIndex = 1;
			}
			cboimgSectionType.SelectedIndex = selectedIndex;
		}

		private void SetSectionControls()
		{
			bool notRectangular = !(Section == eBeamSection.Rectangular);
			rilSectionH1.Enabled = notRectangular;
			editSectionH1.Enabled = notRectangular;
			rilSectionL1.Enabled = notRectangular;
			editSectionL1.Enabled = notRectangular;
			rilSectionL2.Enabled = notRectangular;
			editSectionL2.Enabled = notRectangular;
		}

		private void InitializeSupportCombo()
		{
			InitializeSupportComboCollections();
			imglistSupportType.Images.Clear();
			imglistSupportType.Images.Add(REX.DReinfBeam.Resources.Images.Images.Combo_Support_00_Left);
			imglistSupportType.Images.Add(REX.DReinfBeam.Resources.Images.Images.Combo_Support_01_Left);
			imglistSupportType.Images.Add(REX.DReinfBeam.Resources.Images.Images.Combo_Support_02_Left);
			imglistSupportType.Images.Add(REX.DReinfBeam.Resources.Images.Images.Combo_Support_03_Left);
			imglistSupportType.Images.Add(REX.DReinfBeam.Resources.Images.Images.Combo_Support_04_Left);
			imglistSupportType.Images.Add(REX.DReinfBeam.Resources.Images.Images.Combo_Support_00_Right);
			imglistSupportType.Images.Add(REX.DReinfBeam.Resources.Images.Images.Combo_Support_01_Right);
			imglistSupportType.Images.Add(REX.DReinfBeam.Resources.Images.Images.Combo_Support_02_Right);
			imglistSupportType.Images.Add(REX.DReinfBeam.Resources.Images.Images.Combo_Support_03_Right);
			imglistSupportType.Images.Add(REX.DReinfBeam.Resources.Images.Images.Combo_Support_04_Right);
			imglistSupportType.Images.Add(REX.DReinfBeam.Resources.Images.Images.Combo_Support_01_Middle);
			imglistSupportType.Images.Add(REX.DReinfBeam.Resources.Images.Images.Combo_Support_02_Middle);
			cboimgSupportLeft.ImageList = imglistSupportType;
			cboimgSupportRight.ImageList = imglistSupportType;
		}

		private void SetSupportCombos(int span)
		{
			cboimgSupportLeft.Items.Clear();
			cboimgSupportRight.Items.Clear();
			if (span == 1)
			{
				for (int i = 0; i < 5; i++)
				{
					cboimgSupportLeft.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(i));
				}
			}
			else
			{
				for (int j = 10; j < 12; j++)
				{
					cboimgSupportLeft.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(j));
				}
			}
			cboimgSupportLeft.SelectedIndex = SupportComboIndex(span, left: true);
			SetSupportType(span, left: true, forcerefresh: false);
			if ((decimal)span == numSpanQuantity.Value)
			{
				for (int k = 5; k < 10; k++)
				{
					cboimgSupportRight.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(k));
				}
			}
			else
			{
				for (int imageIndex = 10; imageIndex < 12; imageIndex++)
				{
					cboimgSupportRight.Items.Add(new REX.Common.Engine.Controls.ImageComboItem(imageIndex));
				}
			}
			cboimgSupportRight.SelectedIndex = SupportComboIndex(span, left: false);
			SetSupportType(span, left: false, forcerefresh: false);
		}

		private void InitializeSupportComboCollections()
		{
			SupportSide = new System.Collections.Generic.SortedList<int, eBeamSupport>();
			SupportSide.Add(0, eBeamSupport.NotConnected);
			SupportSide.Add(1, eBeamSupport.Connected);
			SupportSide.Add(2, eBeamSupport.ConnectedBoth);
			SupportSide.Add(3, eBeamSupport.Beam);
			SupportSide.Add(4, eBeamSupport.Free);
			SupportInternal = new System.Collections.Generic.SortedList<int, eBeamSupport>();
			SupportInternal.Add(0, eBeamSupport.Connected);
			SupportInternal.Add(1, eBeamSupport.ConnectedBoth);
		}

		private eBeamSupport SupportComboValue(int span, bool left)
		{
			REX.Common.Engine.Controls.ComboBoxImage comboBoxImage = (left ? cboimgSupportLeft : cboimgSupportRight);
			if ((left && span == 1) || (!left && span == MySpanQnt))
			{
				return SupportSide[comboBoxImage.SelectedIndex];
			}
			return SupportInternal[comboBoxImage.SelectedIndex];
		}

		private int SupportComboIndex(int span, bool left)
		{
			if ((left && span == 1) || (!left && span == MySpanQnt))
			{
				return SupportSide.Keys[SupportSide.IndexOfValue(SupportType[span - (left ? 1 : 0)])];
			}
			return SupportInternal.Keys[SupportInternal.IndexOfValue(SupportType[span - (left ? 1 : 0)])];
		}

		private void SetSupportType(int span, bool left, bool forcerefresh)
		{
			int support = span - (left ? 1 : 0);
			bool wasFree = false;
			if (SupportType[support] != eBeamSupport.Free)
			{
				if (left)
				{
					OldLeftSupportValue = MyDfm.GetDataBase(editSupportLeft);
				}
				else
				{
					OldRightSupportValue = MyDfm.GetDataBase(editSupportRight);
				}
			}
			else
			{
				wasFree = true;
			}
			SupportType[support] = SupportComboValue(span, left);
			REX.Controls.Forms.REXEditBox editSupport = (left ? editSupportLeft : editSupportRight);
			editSupport.Enabled = !(SupportType[support] == eBeamSupport.Free);
			double supportWidth = 0.0;
			if (!(SupportType[support] == eBeamSupport.Free) && wasFree)
			{
				supportWidth = (left ? OldLeftSupportValue : OldRightSupportValue);
			}
			if (SupportType[support] == eBeamSupport.Free || wasFree)
			{
				MyDfm.SetDataBase(editSupport, supportWidth);
				DFM_ControlUnitObjectOk(editSupport);
			}
			else if (forcerefresh)
			{
				RefreshBeam();
			}
		}

		private void ShowSpan(bool forcerefresh)
		{
			ShowSpan((int)numSpanNumber.Value, forcerefresh);
		}

		private void ShowSpan(int span, bool forcerefresh)
		{
			MyDfm.SetDataBase(editSpanLength, SpanWidth[span - 1]);
			MyDfm.SetBaseMinValue(editSpanLength, inclusive: true, GetMinimumSpanLength(span) + Eps);
			MyDfm.SetDataBase(editSupportLeft, SupportWidth[span - 1]);
			MyDfm.SetDataBase(editSupportRight, SupportWidth[span]);
			if (Started)
			{
				ChangesAllowed = false;
			}
			SetSupportCombos(span);
			if (Started)
			{
				ChangesAllowed = true;
			}
			MySpanNum = span;
			if (forcerefresh)
			{
				RefreshViewer();
			}
		}

		private void SetBeamLength()
		{
			double beamLength = 0.0;
			for (int i = 0; i < MySpanQnt; i++)
			{
				beamLength += SpanWidth[i] + 0.5 * (SupportWidth[i] + SupportWidth[i + 1]);
			}
			if (SupportType[0] != eBeamSupport.Free)
			{
				beamLength += 0.5 * SupportWidth[0];
			}
			if (SupportType[SupportType.Length - 1] != eBeamSupport.Free)
			{
				beamLength += 0.5 * SupportWidth[SupportWidth.Length - 1];
			}
			MyDfm.SetDataBase(editBeamLength, beamLength);
		}

		private double GetMinimumSpanLength(int span)
		{
			if (Started)
			{
				return 4.0 * (MyExt.userControlStirrup.GetCover + MyExt.userControlStirrup.GetBarsStirrpus.Diameter);
			}
			return 4.0 * (MyData.FormsStrr.Cover + MyData.FormsStrr.RebarStr.Diameter);
		}

		private void KeepCurrentSpanData()
		{
			int span = MySpanNum;
			SpanWidth[span - 1] = MyDfm.GetDataBase(editSpanLength);
			SupportWidth[span - 1] = MyDfm.GetDataBase(editSupportLeft);
			SupportWidth[span] = MyDfm.GetDataBase(editSupportRight);
			SupportType[span - 1] = SupportComboValue(span, left: true);
			SupportType[span] = SupportComboValue(span, left: false);
		}

		private void SetSpanQuantity(int qnt)
		{
			KeepCurrentSpanData();
			double[] oldSpanWidth = new double[SpanWidth.Length];
			SpanWidth.CopyTo(oldSpanWidth, 0);
			double[] oldSupportWidth = new double[SupportWidth.Length];
			SupportWidth.CopyTo(oldSupportWidth, 0);
			eBeamSupport[] oldSupportType = new eBeamSupport[SupportType.Length];
			SupportType.CopyTo(oldSupportType, 0);
			InitializeBeamGeometry(qnt);
			for (int i = 0; i < SpanWidth.Length; i++)
			{
				SpanWidth[i] = ((i < oldSpanWidth.Length) ? oldSpanWidth[i] : (MyData.GeomData.DefaultSpanWidth - MyData.GeomData.DefaultSupportWidth));
			}
			for (int j = 0; j < SupportWidth.Length - 1; j++)
			{
				SupportWidth[j] = ((j < oldSupportWidth.Length - 1) ? oldSupportWidth[j] : MyData.GeomData.DefaultSupportWidth);
			}
			SupportWidth[SupportWidth.Length - 1] = oldSupportWidth[oldSupportWidth.Length - 1];
			for (int k = 0; k < SupportType.Length - 1; k++)
			{
				SupportType[k] = ((k < oldSupportType.Length - 1) ? oldSupportType[k] : MyData.GeomData.DefaultSupportMiddleType);
			}
			SupportType[SupportType.Length - 1] = oldSupportType[oldSupportType.Length - 1];
			SetNewSpanQntToRnfControls();
			ShowSpan(forcerefresh: false);
			RefreshBeam();
		}

		private void SetNewSpanQntToRnfControls()
		{
			MyExt.userControlBarsAdd.SetSpanQuantity(MySpanQnt);
			MyExt.userControlBarsAdd2.SetSpanQuantity(MySpanQnt);
			MyExt.userControlStirrupZone.SetSpanQuantity(MySpanQnt);
			MyExt.userControlGeomAsdSection.SetSpanQuantity(MySpanQnt);
		}

		private void RefreshBeam()
		{
			SetBeamLength();
			SetBeamData();
			RefreshViewer();
			MyData.FormsBarDivision.ResetBothLapSpliceDivision();
		}

		private void SetBeamData()
		{
			SetBeamGeometryData();
			SetBeamBarMainData();
			SetBeamBarAddData();
			SetBeamStirrupDistrZoneData();
		}

		private void SetBeamGeometryData()
		{
			MyData.GeomData.Section = Section;
			if (Section == eBeamSection.Tshape)
			{
				MyData.GeomData.GeomBBeam = MyDfm.GetDataBase(editSectionB) + MyDfm.GetDataBase(editSectionL1) + MyDfm.GetDataBase(editSectionL2);
			}
			else
			{
				MyData.GeomData.GeomBBeam = MyDfm.GetDataBase(editSectionB);
			}
			MyData.GeomData.GeomHBeam = MyDfm.GetDataBase(editSectionH);
			MyData.GeomData.GeomLength = MyDfm.GetDataBase(editBeamLength);
			if (Section == eBeamSection.Tshape)
			{
				MyData.GeomData.GeomH1 = MyData.GeomData.GeomHBeam - MyDfm.GetDataBase(editSectionH1);
			}
			else
			{
				MyData.GeomData.GeomH1 = MyDfm.GetDataBase(editSectionH1);
			}
			MyData.GeomData.GeomL1 = MyDfm.GetDataBase(editSectionL1);
			MyData.GeomData.GeomL2 = MyDfm.GetDataBase(editSectionL2);
			MyData.GeomData.GeomNumberSpan = SpanWidth.Length;
			MyData.GeomData.GeomNumberSupp = SupportWidth.Length;
			MyData.GeomData.GeomSpan = new double[SpanWidth.Length];
			SpanWidth.CopyTo(MyData.GeomData.GeomSpan, 0);
			for (int i = 0; i < SpanWidth.Length; i++)
			{
				MyData.GeomData.GeomSpan[i] += 0.5 * (SupportWidth[i] + SupportWidth[i + 1]);
			}
			MyData.GeomData.GeomSupp = new double[SupportWidth.Length];
			SupportWidth.CopyTo(MyData.GeomData.GeomSupp, 0);
			MyData.GeomData.GeomSpanSupp = new double[SpanWidth.Length];
			for (int j = 0; j < SpanWidth.Length; j++)
			{
				double clearSpan = SpanWidth[j] + 0.5 * (SupportWidth[j] + SupportWidth[j + 1]);
				if (SupportType[j] != eBeamSupport.Free)
				{
					clearSpan -= 0.5 * SupportWidth[j];
				}
				if (SupportType[j + 1] != eBeamSupport.Free)
				{
					clearSpan -= 0.5 * SupportWidth[j + 1];
				}
				MyData.GeomData.GeomSpanSupp[j] = clearSpan;
			}
			MyData.GeomData.GeomSuppConnect = AsdBeamSupport.GetConnectionTypeFromSupportType(SupportType);
			bool[] sectionDraw = new bool[MyData.Sections.SectionDraw.Length];
			MyData.Sections.SectionDraw.CopyTo(sectionDraw, 0);
			MyData.Sections.SectionDraw = new bool[3 * MySpanQnt];
			for (int k = 0; k < MyData.Sections.SectionDraw.Length; k++)
			{
				MyData.Sections.SectionDraw[k] = ((k < sectionDraw.Length) ? sectionDraw[k] : true);
			}
		}

		private void SetBeamBarMainData()
		{
			Data.UserCntrlBarMain userCntrlBarMain = new Data.UserCntrlBarMain(MyData.FormsMain);
			MyData.FormsMain.Clear(MySpanQnt);
			userCntrlBarMain.CopyTo(MyData.FormsMain);
		}

		private void SetBeamBarAddData()
		{
			Data.UserCntrlBarAdd userCntrlBarAdd = new Data.UserCntrlBarAdd(MyData.FormsAdd);
			MyData.FormsAdd.Clear(MySpanQnt);
			userCntrlBarAdd.CopyTo(MyData.FormsAdd);
			if (userCntrlBarAdd.numSpan < MySpanQnt)
			{
				for (int i = userCntrlBarAdd.numSpan; i < MySpanQnt; i++)
				{
					MyExt.userControlBarsAdd.InitializeDataForSpan(i);
				}
			}
			userCntrlBarAdd = new Data.UserCntrlBarAdd(MyData.FormsAdd2);
			MyData.FormsAdd2.Clear(MySpanQnt);
			userCntrlBarAdd.CopyTo(MyData.FormsAdd2);
			if (userCntrlBarAdd.numSpan < MySpanQnt)
			{
				for (int j = userCntrlBarAdd.numSpan; j < MySpanQnt; j++)
				{
					MyExt.userControlBarsAdd2.InitializeDataForSpan(j);
				}
			}
		}

		private void SetBeamStirrupDistrZoneData()
		{
			Data.UserCntrlZoneStirr userCntrlZoneStirr = new Data.UserCntrlZoneStirr(MyData.FormsZone);
			MyData.FormsZone.Clear(MySpanQnt);
			userCntrlZoneStirr.CopyTo(MyData.FormsZone);
			MyExt.userControlStirrupZone.GetCurrentSpan(out var DialogSpan);
			if (userCntrlZoneStirr.numSpan < MySpanQnt)
			{
				for (int i = userCntrlZoneStirr.numSpan; i < MySpanQnt; i++)
				{
					MyExt.userControlStirrupZone.InitializeDataForSpan(i);
				}
			}
			MyExt.userControlStirrupZone.InitializeDataForSpan(DialogSpan);
		}

		private void RefreshViewer()
		{
			if (Started)
			{
				UserControlDraw userControlDraw = MyExt.userControlDraw;
				userControlDraw.SetDialog();
				userControlDraw.SetLayout(0, MySpanNum - 1);
				userControlDraw.Update();
			}
		}

		private bool NoChanges()
		{
			if (Started)
			{
				return !ChangesAllowed;
			}
			return true;
		}

		private void cboimgSectionType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!NoChanges())
			{
				switch (cboimgSectionType.SelectedIndex)
				{
				case 0:
					SetSection(eBeamSection.Rectangular);
					break;
				case 1:
					SetSection(eBeamSection.Tshape);
					break;
				}
			}
		}

		private void numSpanQuantity_ValueChanged(object sender, EventArgs e)
		{
			if (!NoChanges())
			{
				SetSpanQuantity((int)numSpanQuantity.Value);
			}
		}

		private void numSpanNumber_ValueChanged(object sender, EventArgs e)
		{
			if (!NoChanges())
			{
				KeepCurrentSpanData();
				ShowSpan(forcerefresh: true);
			}
		}

		private void cboimgSupportLeft_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!NoChanges())
			{
				SetSupportType(MySpanNum, left: true, forcerefresh: true);
			}
		}

		private void cboimgSupportRight_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!NoChanges())
			{
				SetSupportType(MySpanNum, left: false, forcerefresh: true);
			}
		}

		private void DFM_ControlUnitObjectOk(REX.Controls.Common.IUnitObject sender)
		{
			if (!NoChanges())
			{
				ChangesAllowed = false;
				REX.Controls.Forms.REXEditBox REXEditBox = (REX.Controls.Forms.REXEditBox)sender;
				if (REXEditBox.Name == editSectionB.Name)
				{
					SetSectionChanges(sender);
				}
				else if (REXEditBox.Name == editSectionH.Name)
				{
					SetSectionChanges(sender);
				}
				else if (REXEditBox.Name == editSectionH1.Name)
				{
					SetSectionChanges(sender);
				}
				else if (REXEditBox.Name == editSectionL1.Name)
				{
					SetSectionChanges(sender);
				}
				else if (REXEditBox.Name == editSectionL2.Name)
				{
					SetSectionChanges(sender);
				}
				else if (REXEditBox.Name == editSpanLength.Name)
				{
					SetSpanChanges(sender);
				}
				else if (REXEditBox.Name == editSupportLeft.Name)
				{
					SetSpanChanges(sender);
				}
				else if (REXEditBox.Name == editSupportRight.Name)
				{
					SetSpanChanges(sender);
				}
				ChangesAllowed = true;
			}
		}

		private void SetSpanChanges(REX.Controls.Common.IUnitObject sender)
		{
			Control control = (REX.Controls.Forms.REXEditBox)sender;
			if (control.Name == editSpanLength.Name)
			{
				SpanWidth[MySpanNum - 1] = MyDfm.GetDataBase(editSpanLength);
			}
			if (control.Name == editSupportLeft.Name)
			{
				SupportWidth[MySpanNum - 1] = MyDfm.GetDataBase(editSupportLeft);
				MyDfm.SetBaseMinValue(editSpanLength, inclusive: true, GetMinimumSpanLength((int)numSpanNumber.Value) + Eps);
			}
			if (control.Name == editSupportRight.Name)
			{
				SupportWidth[MySpanNum] = MyDfm.GetDataBase(editSupportRight);
				MyDfm.SetBaseMinValue(editSpanLength, inclusive: true, GetMinimumSpanLength((int)numSpanNumber.Value) + Eps);
			}
			RefreshBeam();
		}

		private void SetSectionChanges(REX.Controls.Common.IUnitObject sender)
		{
			SetSectionControlChanges(sender);
		}

		private void SetSectionControlChanges(REX.Controls.Common.IUnitObject sender)
		{
			if (((REX.Controls.Forms.REXEditBox)sender).Name == editSectionH.Name)
			{
				try
				{
					MyDfm.SetBaseMaxValue(editSectionH1, Section == eBeamSection.Tshape, MyDfm.GetDataBase(editSectionH) - Eps);
				}
				catch
				{
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(UserControlGeomAsd));
			this.picSection = new REX.Controls.Forms.REXPictureBox();
			this.numElementCount = new System.Windows.Forms.NumericUpDown();
			this.chkAddElement = new System.Windows.Forms.CheckBox();
			this.grpIdentification = new System.Windows.Forms.GroupBox();
			this.editElementName = new REX.Controls.Forms.REXEditBox();
			this.lblElementCount = new System.Windows.Forms.Label();
			this.lblElementName = new System.Windows.Forms.Label();
			this.grpSpan = new System.Windows.Forms.GroupBox();
			this.editBeamLength = new REX.Controls.Forms.REXEditBox();
			this.editSpanLength = new REX.Controls.Forms.REXEditBox();
			this.numSpanNumber = new System.Windows.Forms.NumericUpDown();
			this.numSpanQuantity = new System.Windows.Forms.NumericUpDown();
			this.editSupportRight = new REX.Controls.Forms.REXEditBox();
			this.editSupportLeft = new REX.Controls.Forms.REXEditBox();
			this.grpSection = new System.Windows.Forms.GroupBox();
			this.editSectionH1 = new REX.Controls.Forms.REXEditBox();
			this.editSectionL2 = new REX.Controls.Forms.REXEditBox();
			this.editSectionL1 = new REX.Controls.Forms.REXEditBox();
			this.editSectionH = new REX.Controls.Forms.REXEditBox();
			this.editSectionB = new REX.Controls.Forms.REXEditBox();
			this.imglistSectionType = new System.Windows.Forms.ImageList(this.components);
			this.imglistSupportType = new System.Windows.Forms.ImageList(this.components);
			this.rilSectionH1 = new REX.Common.Engine.Controls.REXIndexLabel();
			this.rilSectionL2 = new REX.Common.Engine.Controls.REXIndexLabel();
			this.rilSectionL1 = new REX.Common.Engine.Controls.REXIndexLabel();
			this.rilDimH = new REX.Common.Engine.Controls.REXIndexLabel();
			this.rilDimB = new REX.Common.Engine.Controls.REXIndexLabel();
			this.cboimgSectionType = new REX.Common.Engine.Controls.ComboBoxImage();
			this.rilBeamLength = new REX.Common.Engine.Controls.REXIndexLabel();
			this.rilSpanNumber = new REX.Common.Engine.Controls.REXIndexLabel();
			this.rilSpanLength = new REX.Common.Engine.Controls.REXIndexLabel();
			this.rilSpanQuantity = new REX.Common.Engine.Controls.REXIndexLabel();
			this.rilSupportRight = new REX.Common.Engine.Controls.REXIndexLabel();
			this.rilSupportLeft = new REX.Common.Engine.Controls.REXIndexLabel();
			this.cboimgSupportRight = new REX.Common.Engine.Controls.ComboBoxImage();
			this.cboimgSupportLeft = new REX.Common.Engine.Controls.ComboBoxImage();
			((System.ComponentModel.ISupportInitialize)(this.picSection)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numElementCount)).BeginInit();
			this.grpIdentification.SuspendLayout();
			this.grpSpan.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numSpanNumber)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numSpanQuantity)).BeginInit();
			this.grpSection.SuspendLayout();
			this.SuspendLayout();
			this.picSection.BackColor = System.Drawing.Color.White;
			componentResourceManager.ApplyResources(this.picSection, "picSection");
			this.picSection.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picSection.Name = "picSection";
			this.picSection.TabStop = false;
			componentResourceManager.ApplyResources(this.numElementCount, "numElementCount");
			this.numElementCount.Name = "numElementCount";
			componentResourceManager.ApplyResources(this.chkAddElement, "chkAddElement");
			this.chkAddElement.Name = "chkAddElement";
			this.chkAddElement.UseVisualStyleBackColor = true;
			this.grpIdentification.Controls.Add(this.numElementCount);
			this.grpIdentification.Controls.Add(this.chkAddElement);
			this.grpIdentification.Controls.Add(this.editElementName);
			this.grpIdentification.Controls.Add(this.lblElementCount);
			this.grpIdentification.Controls.Add(this.lblElementName);
			componentResourceManager.ApplyResources(this.grpIdentification, "grpIdentification");
			this.grpIdentification.Name = "grpIdentification";
			this.grpIdentification.TabStop = false;
			this.editElementName.BackColor = System.Drawing.SystemColors.Window;
			this.editElementName.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editElementName.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.editElementName.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editElementName.Complex = false;
			this.editElementName.ComplexSeparator = ",";
			this.editElementName.ComplexSpaceSeparator = false;
			this.editElementName.ComplexUnitOnEnd = false;
			this.editElementName.CorrectValue = "";
			this.editElementName.DataType = REX.Controls.Common.EControlType.STRING;
			this.editElementName.Epsilon = 0.0;
			this.editElementName.InvalidCharacters = "";
			componentResourceManager.ApplyResources(this.editElementName, "editElementName");
			this.editElementName.MaxTokens = 0;
			this.editElementName.MinTokens = 0;
			this.editElementName.Name = "editElementName";
			this.editElementName.OnDisableAction = REX.Controls.Common.EOnDisable.VALUE;
			this.editElementName.OriginalTextOnEnter = false;
			this.editElementName.RangeMax = 0.0;
			this.editElementName.RangeMin = 0.0;
			this.editElementName.RememberCorrect = false;
			this.editElementName.RoundingFractional = REX.Controls.Common.EFractialRound.DECIMAL_PART;
			this.editElementName.RoundingIncrement = 1E-08;
			this.editElementName.Separator = ".";
			componentResourceManager.ApplyResources(this.lblElementCount, "lblElementCount");
			this.lblElementCount.Name = "lblElementCount";
			componentResourceManager.ApplyResources(this.lblElementName, "lblElementName");
			this.lblElementName.Name = "lblElementName";
			this.lblElementName.UseWaitCursor = true;
			this.grpSpan.Controls.Add(this.rilBeamLength);
			this.grpSpan.Controls.Add(this.editBeamLength);
			this.grpSpan.Controls.Add(this.rilSpanNumber);
			this.grpSpan.Controls.Add(this.rilSpanLength);
			this.grpSpan.Controls.Add(this.rilSpanQuantity);
			this.grpSpan.Controls.Add(this.editSpanLength);
			this.grpSpan.Controls.Add(this.numSpanNumber);
			this.grpSpan.Controls.Add(this.numSpanQuantity);
			this.grpSpan.Controls.Add(this.rilSupportRight);
			this.grpSpan.Controls.Add(this.rilSupportLeft);
			this.grpSpan.Controls.Add(this.editSupportRight);
			this.grpSpan.Controls.Add(this.editSupportLeft);
			this.grpSpan.Controls.Add(this.cboimgSupportRight);
			this.grpSpan.Controls.Add(this.cboimgSupportLeft);
			componentResourceManager.ApplyResources(this.grpSpan, "grpSpan");
			this.grpSpan.Name = "grpSpan";
			this.grpSpan.TabStop = false;
			this.editBeamLength.BackColor = System.Drawing.SystemColors.Window;
			this.editBeamLength.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editBeamLength.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.editBeamLength.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editBeamLength.Complex = false;
			this.editBeamLength.ComplexSeparator = ",";
			this.editBeamLength.ComplexSpaceSeparator = false;
			this.editBeamLength.ComplexUnitOnEnd = false;
			this.editBeamLength.CorrectValue = "";
			this.editBeamLength.DataType = REX.Controls.Common.EControlType.DOUBLE;
			componentResourceManager.ApplyResources(this.editBeamLength, "editBeamLength");
			this.editBeamLength.Epsilon = 0.0;
			this.editBeamLength.InvalidCharacters = "";
			this.editBeamLength.MaxTokens = 0;
			this.editBeamLength.MinTokens = 0;
			this.editBeamLength.Name = "editBeamLength";
			this.editBeamLength.OnDisableAction = REX.Controls.Common.EOnDisable.VALUE;
			this.editBeamLength.OriginalTextOnEnter = false;
			this.editBeamLength.RangeMax = 0.0;
			this.editBeamLength.RangeMin = 0.0;
			this.editBeamLength.RememberCorrect = false;
			this.editBeamLength.RoundingFractional = REX.Controls.Common.EFractialRound.DECIMAL_PART;
			this.editBeamLength.RoundingIncrement = 0.01;
			this.editBeamLength.Separator = ".";
			this.editBeamLength.Tag = "UC_SectionDim";
			this.editSpanLength.BackColor = System.Drawing.SystemColors.Window;
			this.editSpanLength.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editSpanLength.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.editSpanLength.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editSpanLength.Complex = false;
			this.editSpanLength.ComplexSeparator = ",";
			this.editSpanLength.ComplexSpaceSeparator = false;
			this.editSpanLength.ComplexUnitOnEnd = false;
			this.editSpanLength.CorrectValue = "";
			this.editSpanLength.DataType = REX.Controls.Common.EControlType.DOUBLE;
			this.editSpanLength.Epsilon = 0.0;
			this.editSpanLength.InvalidCharacters = "";
			componentResourceManager.ApplyResources(this.editSpanLength, "editSpanLength");
			this.editSpanLength.MaxTokens = 0;
			this.editSpanLength.MinTokens = 0;
			this.editSpanLength.Name = "editSpanLength";
			this.editSpanLength.OnDisableAction = REX.Controls.Common.EOnDisable.VALUE;
			this.editSpanLength.OriginalTextOnEnter = false;
			this.editSpanLength.RangeMax = 0.0;
			this.editSpanLength.RangeMin = 0.0;
			this.editSpanLength.RememberCorrect = false;
			this.editSpanLength.RoundingFractional = REX.Controls.Common.EFractialRound.DECIMAL_PART;
			this.editSpanLength.RoundingIncrement = 0.01;
			this.editSpanLength.Separator = ".";
			this.editSpanLength.Tag = "UC_SectionDim";
			componentResourceManager.ApplyResources(this.numSpanNumber, "numSpanNumber");
			this.numSpanNumber.Name = "numSpanNumber";
			this.numSpanNumber.ValueChanged += new System.EventHandler(numSpanNumber_ValueChanged);
			componentResourceManager.ApplyResources(this.numSpanQuantity, "numSpanQuantity");
			this.numSpanQuantity.Name = "numSpanQuantity";
			this.numSpanQuantity.ValueChanged += new System.EventHandler(numSpanQuantity_ValueChanged);
			this.editSupportRight.BackColor = System.Drawing.SystemColors.Window;
			this.editSupportRight.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editSupportRight.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.editSupportRight.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editSupportRight.Complex = false;
			this.editSupportRight.ComplexSeparator = ",";
			this.editSupportRight.ComplexSpaceSeparator = false;
			this.editSupportRight.ComplexUnitOnEnd = false;
			this.editSupportRight.CorrectValue = "";
			this.editSupportRight.DataType = REX.Controls.Common.EControlType.DOUBLE;
			this.editSupportRight.Epsilon = 0.0;
			this.editSupportRight.InvalidCharacters = "";
			componentResourceManager.ApplyResources(this.editSupportRight, "editSupportRight");
			this.editSupportRight.MaxTokens = 0;
			this.editSupportRight.MinTokens = 0;
			this.editSupportRight.Name = "editSupportRight";
			this.editSupportRight.OnDisableAction = REX.Controls.Common.EOnDisable.VALUE;
			this.editSupportRight.OriginalTextOnEnter = false;
			this.editSupportRight.RangeMax = 0.0;
			this.editSupportRight.RangeMin = 0.0;
			this.editSupportRight.RememberCorrect = false;
			this.editSupportRight.RoundingFractional = REX.Controls.Common.EFractialRound.DECIMAL_PART;
			this.editSupportRight.RoundingIncrement = 0.01;
			this.editSupportRight.Separator = ".";
			this.editSupportRight.Tag = "UC_SectionDim";
			this.editSupportLeft.BackColor = System.Drawing.SystemColors.Window;
			this.editSupportLeft.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editSupportLeft.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.editSupportLeft.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editSupportLeft.Complex = false;
			this.editSupportLeft.ComplexSeparator = ",";
			this.editSupportLeft.ComplexSpaceSeparator = false;
			this.editSupportLeft.ComplexUnitOnEnd = false;
			this.editSupportLeft.CorrectValue = "";
			this.editSupportLeft.DataType = REX.Controls.Common.EControlType.DOUBLE;
			this.editSupportLeft.Epsilon = 0.0;
			this.editSupportLeft.InvalidCharacters = "";
			componentResourceManager.ApplyResources(this.editSupportLeft, "editSupportLeft");
			this.editSupportLeft.MaxTokens = 0;
			this.editSupportLeft.MinTokens = 0;
			this.editSupportLeft.Name = "editSupportLeft";
			this.editSupportLeft.OnDisableAction = REX.Controls.Common.EOnDisable.VALUE;
			this.editSupportLeft.OriginalTextOnEnter = false;
			this.editSupportLeft.RangeMax = 0.0;
			this.editSupportLeft.RangeMin = 0.0;
			this.editSupportLeft.RememberCorrect = false;
			this.editSupportLeft.RoundingFractional = REX.Controls.Common.EFractialRound.DECIMAL_PART;
			this.editSupportLeft.RoundingIncrement = 0.01;
			this.editSupportLeft.Separator = ".";
			this.editSupportLeft.Tag = "UC_SectionDim";
			this.grpSection.Controls.Add(this.rilSectionH1);
			this.grpSection.Controls.Add(this.rilSectionL2);
			this.grpSection.Controls.Add(this.rilSectionL1);
			this.grpSection.Controls.Add(this.rilDimH);
			this.grpSection.Controls.Add(this.rilDimB);
			this.grpSection.Controls.Add(this.editSectionH1);
			this.grpSection.Controls.Add(this.editSectionL2);
			this.grpSection.Controls.Add(this.editSectionL1);
			this.grpSection.Controls.Add(this.editSectionH);
			this.grpSection.Controls.Add(this.editSectionB);
			this.grpSection.Controls.Add(this.cboimgSectionType);
			componentResourceManager.ApplyResources(this.grpSection, "grpSection");
			this.grpSection.Name = "grpSection";
			this.grpSection.TabStop = false;
			this.editSectionH1.BackColor = System.Drawing.SystemColors.Window;
			this.editSectionH1.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editSectionH1.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.editSectionH1.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editSectionH1.Complex = false;
			this.editSectionH1.ComplexSeparator = ",";
			this.editSectionH1.ComplexSpaceSeparator = false;
			this.editSectionH1.ComplexUnitOnEnd = false;
			this.editSectionH1.CorrectValue = "";
			this.editSectionH1.DataType = REX.Controls.Common.EControlType.DOUBLE;
			this.editSectionH1.Epsilon = 0.0;
			this.editSectionH1.InvalidCharacters = "";
			componentResourceManager.ApplyResources(this.editSectionH1, "editSectionH1");
			this.editSectionH1.MaxTokens = 0;
			this.editSectionH1.MinTokens = 0;
			this.editSectionH1.Name = "editSectionH1";
			this.editSectionH1.OnDisableAction = REX.Controls.Common.EOnDisable.VALUE;
			this.editSectionH1.OriginalTextOnEnter = false;
			this.editSectionH1.RangeMax = 0.0;
			this.editSectionH1.RangeMin = 0.0;
			this.editSectionH1.RememberCorrect = false;
			this.editSectionH1.RoundingFractional = REX.Controls.Common.EFractialRound.DECIMAL_PART;
			this.editSectionH1.RoundingIncrement = 0.01;
			this.editSectionH1.Separator = ".";
			this.editSectionH1.Tag = "UC_SectionDim";
			this.editSectionL2.BackColor = System.Drawing.SystemColors.Window;
			this.editSectionL2.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editSectionL2.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.editSectionL2.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editSectionL2.Complex = false;
			this.editSectionL2.ComplexSeparator = ",";
			this.editSectionL2.ComplexSpaceSeparator = false;
			this.editSectionL2.ComplexUnitOnEnd = false;
			this.editSectionL2.CorrectValue = "";
			this.editSectionL2.DataType = REX.Controls.Common.EControlType.DOUBLE;
			this.editSectionL2.Epsilon = 0.0;
			this.editSectionL2.InvalidCharacters = "";
			componentResourceManager.ApplyResources(this.editSectionL2, "editSectionL2");
			this.editSectionL2.MaxTokens = 0;
			this.editSectionL2.MinTokens = 0;
			this.editSectionL2.Name = "editSectionL2";
			this.editSectionL2.OnDisableAction = REX.Controls.Common.EOnDisable.VALUE;
			this.editSectionL2.OriginalTextOnEnter = false;
			this.editSectionL2.RangeMax = 0.0;
			this.editSectionL2.RangeMin = 0.0;
			this.editSectionL2.RememberCorrect = false;
			this.editSectionL2.RoundingFractional = REX.Controls.Common.EFractialRound.DECIMAL_PART;
			this.editSectionL2.RoundingIncrement = 0.01;
			this.editSectionL2.Separator = ".";
			this.editSectionL2.Tag = "UC_SectionDim";
			this.editSectionL1.BackColor = System.Drawing.SystemColors.Window;
			this.editSectionL1.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editSectionL1.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.editSectionL1.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editSectionL1.Complex = false;
			this.editSectionL1.ComplexSeparator = ",";
			this.editSectionL1.ComplexSpaceSeparator = false;
			this.editSectionL1.ComplexUnitOnEnd = false;
			this.editSectionL1.CorrectValue = "";
			this.editSectionL1.DataType = REX.Controls.Common.EControlType.DOUBLE;
			this.editSectionL1.Epsilon = 0.0;
			this.editSectionL1.InvalidCharacters = "";
			componentResourceManager.ApplyResources(this.editSectionL1, "editSectionL1");
			this.editSectionL1.MaxTokens = 0;
			this.editSectionL1.MinTokens = 0;
			this.editSectionL1.Name = "editSectionL1";
			this.editSectionL1.OnDisableAction = REX.Controls.Common.EOnDisable.VALUE;
			this.editSectionL1.OriginalTextOnEnter = false;
			this.editSectionL1.RangeMax = 0.0;
			this.editSectionL1.RangeMin = 0.0;
			this.editSectionL1.RememberCorrect = false;
			this.editSectionL1.RoundingFractional = REX.Controls.Common.EFractialRound.DECIMAL_PART;
			this.editSectionL1.RoundingIncrement = 0.01;
			this.editSectionL1.Separator = ".";
			this.editSectionL1.Tag = "UC_SectionDim";
			this.editSectionH.BackColor = System.Drawing.SystemColors.Window;
			this.editSectionH.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editSectionH.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.editSectionH.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editSectionH.Complex = false;
			this.editSectionH.ComplexSeparator = ",";
			this.editSectionH.ComplexSpaceSeparator = false;
			this.editSectionH.ComplexUnitOnEnd = false;
			this.editSectionH.CorrectValue = "";
			this.editSectionH.DataType = REX.Controls.Common.EControlType.DOUBLE;
			this.editSectionH.Epsilon = 0.0;
			this.editSectionH.InvalidCharacters = "";
			componentResourceManager.ApplyResources(this.editSectionH, "editSectionH");
			this.editSectionH.MaxTokens = 0;
			this.editSectionH.MinTokens = 0;
			this.editSectionH.Name = "editSectionH";
			this.editSectionH.OnDisableAction = REX.Controls.Common.EOnDisable.VALUE;
			this.editSectionH.OriginalTextOnEnter = false;
			this.editSectionH.RangeMax = 0.0;
			this.editSectionH.RangeMin = 0.0;
			this.editSectionH.RememberCorrect = true;
			this.editSectionH.RoundingFractional = REX.Controls.Common.EFractialRound.DECIMAL_PART;
			this.editSectionH.RoundingIncrement = 0.01;
			this.editSectionH.Separator = ".";
			this.editSectionH.Tag = "UC_SectionDim";
			this.editSectionB.BackColor = System.Drawing.SystemColors.Window;
			this.editSectionB.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editSectionB.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.editSectionB.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editSectionB.Complex = false;
			this.editSectionB.ComplexSeparator = ",";
			this.editSectionB.ComplexSpaceSeparator = false;
			this.editSectionB.ComplexUnitOnEnd = false;
			this.editSectionB.CorrectValue = "";
			this.editSectionB.DataType = REX.Controls.Common.EControlType.DOUBLE;
			this.editSectionB.Epsilon = 0.0;
			this.editSectionB.InvalidCharacters = "";
			componentResourceManager.ApplyResources(this.editSectionB, "editSectionB");
			this.editSectionB.MaxTokens = 0;
			this.editSectionB.MinTokens = 0;
			this.editSectionB.Name = "editSectionB";
			this.editSectionB.OnDisableAction = REX.Controls.Common.EOnDisable.VALUE;
			this.editSectionB.OriginalTextOnEnter = false;
			this.editSectionB.RangeMax = 0.0;
			this.editSectionB.RangeMin = 0.0;
			this.editSectionB.RememberCorrect = true;
			this.editSectionB.RoundingFractional = REX.Controls.Common.EFractialRound.DECIMAL_PART;
			this.editSectionB.RoundingIncrement = 0.01;
			this.editSectionB.Separator = ".";
			this.editSectionB.Tag = "UC_SectionDim";
			this.imglistSectionType.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			componentResourceManager.ApplyResources(this.imglistSectionType, "imglistSectionType");
			this.imglistSectionType.TransparentColor = System.Drawing.Color.Transparent;
			this.imglistSupportType.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			componentResourceManager.ApplyResources(this.imglistSupportType, "imglistSupportType");
			this.imglistSupportType.TransparentColor = System.Drawing.Color.Transparent;
			componentResourceManager.ApplyResources(this.rilSectionH1, "rilSectionH1");
			this.rilSectionH1.IndexCoeff = 0.9;
			this.rilSectionH1.LeftAlign = false;
			this.rilSectionH1.Name = "rilSectionH1";
			componentResourceManager.ApplyResources(this.rilSectionL2, "rilSectionL2");
			this.rilSectionL2.IndexCoeff = 0.9;
			this.rilSectionL2.LeftAlign = false;
			this.rilSectionL2.Name = "rilSectionL2";
			componentResourceManager.ApplyResources(this.rilSectionL1, "rilSectionL1");
			this.rilSectionL1.IndexCoeff = 0.9;
			this.rilSectionL1.LeftAlign = false;
			this.rilSectionL1.Name = "rilSectionL1";
			componentResourceManager.ApplyResources(this.rilDimH, "rilDimH");
			this.rilDimH.IndexCoeff = 0.9;
			this.rilDimH.LeftAlign = false;
			this.rilDimH.Name = "rilDimH";
			componentResourceManager.ApplyResources(this.rilDimB, "rilDimB");
			this.rilDimB.IndexCoeff = 0.9;
			this.rilDimB.LeftAlign = false;
			this.rilDimB.Name = "rilDimB";
			this.cboimgSectionType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cboimgSectionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboimgSectionType.FormattingEnabled = true;
			componentResourceManager.ApplyResources(this.cboimgSectionType, "cboimgSectionType");
			this.cboimgSectionType.Name = "cboimgSectionType";
			this.cboimgSectionType.SelectedIndexChanged += new System.EventHandler(cboimgSectionType_SelectedIndexChanged);
			componentResourceManager.ApplyResources(this.rilBeamLength, "rilBeamLength");
			this.rilBeamLength.IndexCoeff = 0.9;
			this.rilBeamLength.LeftAlign = false;
			this.rilBeamLength.Name = "rilBeamLength";
			componentResourceManager.ApplyResources(this.rilSpanNumber, "rilSpanNumber");
			this.rilSpanNumber.IndexCoeff = 0.9;
			this.rilSpanNumber.LeftAlign = false;
			this.rilSpanNumber.Name = "rilSpanNumber";
			componentResourceManager.ApplyResources(this.rilSpanLength, "rilSpanLength");
			this.rilSpanLength.IndexCoeff = 0.9;
			this.rilSpanLength.LeftAlign = false;
			this.rilSpanLength.Name = "rilSpanLength";
			componentResourceManager.ApplyResources(this.rilSpanQuantity, "rilSpanQuantity");
			this.rilSpanQuantity.IndexCoeff = 0.9;
			this.rilSpanQuantity.LeftAlign = false;
			this.rilSpanQuantity.Name = "rilSpanQuantity";
			componentResourceManager.ApplyResources(this.rilSupportRight, "rilSupportRight");
			this.rilSupportRight.IndexCoeff = 0.9;
			this.rilSupportRight.LeftAlign = false;
			this.rilSupportRight.Name = "rilSupportRight";
			componentResourceManager.ApplyResources(this.rilSupportLeft, "rilSupportLeft");
			this.rilSupportLeft.IndexCoeff = 0.9;
			this.rilSupportLeft.LeftAlign = true;
			this.rilSupportLeft.Name = "rilSupportLeft";
			this.cboimgSupportRight.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cboimgSupportRight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboimgSupportRight.FormattingEnabled = true;
			componentResourceManager.ApplyResources(this.cboimgSupportRight, "cboimgSupportRight");
			this.cboimgSupportRight.Name = "cboimgSupportRight";
			this.cboimgSupportRight.SelectedIndexChanged += new System.EventHandler(cboimgSupportRight_SelectedIndexChanged);
			this.cboimgSupportLeft.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cboimgSupportLeft.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboimgSupportLeft.FormattingEnabled = true;
			componentResourceManager.ApplyResources(this.cboimgSupportLeft, "cboimgSupportLeft");
			this.cboimgSupportLeft.Name = "cboimgSupportLeft";
			this.cboimgSupportLeft.SelectedIndexChanged += new System.EventHandler(cboimgSupportLeft_SelectedIndexChanged);
			componentResourceManager.ApplyResources(this, "$this");
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.grpSection);
			base.Controls.Add(this.grpSpan);
			base.Controls.Add(this.grpIdentification);
			base.Controls.Add(this.picSection);
			base.Name = "UserControlGeomAsd";
			((System.ComponentModel.ISupportInitialize)(this.picSection)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numElementCount)).EndInit();
			this.grpIdentification.ResumeLayout(false);
			this.grpIdentification.PerformLayout();
			this.grpSpan.ResumeLayout(false);
			this.grpSpan.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numSpanNumber)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numSpanQuantity)).EndInit();
			this.grpSection.ResumeLayout(false);
			this.grpSection.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
