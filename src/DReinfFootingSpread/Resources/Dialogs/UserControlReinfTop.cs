/*
 * Hosts the dialog page that edits footing reinforcement for two bar sets (the Long and Width
 * fields): bar, steel, hook, spacing, three concrete covers, and a checkbox that turns the whole
 * set on or off. SetDialog loads the stored values from m_Data.FormsRnfT into the controls and
 * private fields, and SetData writes them back. Between those calls, the selection and text
 * handlers keep the m_ fields current, so values survive while the lists are cleared. The product
 * type decides whether covers are typed on the inner EditBox (ASD or AutoCAD) or picked from a
 * list, and every read and write follows that choice. Previews are drawn from image tables filled
 * in InitializeComboBoxes, so SetDialog must run before any picture refresh.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using REX.Common.Structural.Concrete;
using Autodesk.REX.Framework;
using REX.Controls.Forms;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Controls.Common;
using REX.DReinfFootingSpread.Resources.Images;

namespace REX.DReinfFootingSpread.Resources.Dialogs
{
	/// <summary>
	/// Description of UserControlReinfTop.
	/// </summary>
	internal partial class UserControlReinfTop : REXExtensionControl
	{
		#region Local Variable

		// Посицонные переменные для хранения текущего диаметра рабочей арматуры
		private REXBar m_RebarLong;
		/// <summary>
		/// Steel parameter chosen in comboBox3. ControlComboSteel receives it, so the same steel is
		/// reselected whenever the bar list is rebuilt.
		/// </summary>
		private REXBarParam m_ParamLong;
		private REXHook m_HookLong;

		// Посицонные переменные для хранения текущего диаметра поперечной арматуры
		private REXBar m_RebarWidth;
		private REXHook m_HookWidth;
		private REXBarParam m_ParamWidth;

		// Посицонные переменные для хранения текущего защитного слоя бетона
		private REXCover m_Cover;
		/// <summary>
		/// The three cover fields back editBox3, editBox4 and editBox5 in that order. They are
		/// replaced by list picks, or by typed values above 0.0001, and can stay null until one of
		/// those happens or SetDialog copies them in.
		/// </summary>
		private REXCover m_Coverl;
		private REXCover m_Coverb;

		// Признак того что используется ASD
		private bool bASD;

		// Ссылка на данные
		private Data m_Data;

		// Ссылка на менеджер для связи с единицами измерения
		private REXDFM m_Dfm;

		// Признак того, что была произведена инициализация контролов
		private bool bStarted;

		// Переменные для отображении картинок
		private Dictionary<ushort, System.Drawing.Image> images1;
		/// <summary>
		/// images1 and images2 hold the preview pairs drawn when the checkbox is ticked (keys 0 to
		/// 3). images3 holds the six placeholder variants (keys 0 to 5). All three start empty and
		/// are refilled on each SetDialog.
		/// </summary>
		private Dictionary<ushort, System.Drawing.Image> images2;
		private Dictionary<ushort, System.Drawing.Image> images3;

		#endregion

		#region Dialogs Functions

		/// <summary>
		/// Caches the extension's unit manager and styles the inner edit boxes of the three cover
		/// combos. The image tables are created empty here; InitializeComboBoxes fills them later.
		/// </summary>
		public UserControlReinfTop(REXExtension Ext)
			: base(Ext)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();

			// Адрес менеджера
			m_Dfm = this.ThisExtension.DFM;

			// Right text alignment for control
			this.editBox3.EditBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.editBox4.EditBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.editBox5.EditBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			
			// Цвет фона
			this.editBox3.EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editBox4.EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editBox5.EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.editBox3.EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editBox4.EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.editBox5.EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			// The steel lists get a window-coloured standard background, overriding the Control
			// colour set for them in the designer.
			this.comboBox3.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
			this.comboBox8.ColorBackgroundStandard = System.Drawing.SystemColors.Window;

			// Словарь для картинок
			this.images1 = new Dictionary<ushort, System.Drawing.Image>();
			this.images2 = new Dictionary<ushort, System.Drawing.Image>();
			this.images3 = new Dictionary<ushort, System.Drawing.Image>();
		}

		/// <summary>
		/// Refreshes the unit names shown on this page through REXTools.
		/// </summary>
		public void SetLayout()
		{
			// Заполняем названия единиц измерения (для ContenGenerator и Internal Interface)
			REXTools.UpdateUnitName(this.ThisExtension, this);
		}

		/// <summary>
		/// Loads the stored form state into the page. bStarted stays false until the end, so
		/// checkBox1_CheckedChanged ignores the selection and check changes raised while filling.
		/// Cover units are bound to the inner EditBox in ASD/AutoCAD and to the combo itself
		/// otherwise, and every later GetDataBase or SetDataBase on a cover must use that same
		/// target.
		/// </summary>
		public void SetDialog()
		{
			// Указываем напарвление каждого контрола для интерфейса Consol
			bStarted = false;
			Extension Ap = (Extension)this.ThisExtension;
			m_Data = Ap.Data;
			Data.UserCntrlRnfTop Frm = m_Data.FormsRnfT;

			// Spacing boxes use length units; the display-only diameter boxes use the diameter
			// unit type.
			m_Dfm.AddUnitObject(this.editBox1, EUnitType.Length, 1);
			m_Dfm.AddUnitObject(this.editBox2, EUnitType.Length, 1);
			m_Dfm.AddUnitObject(this.editBox6, EUnitType.REXDiameter, 1);
			m_Dfm.AddUnitObject(this.editBox7, EUnitType.REXDiameter, 1);

			// Диалог для Internal Interface ASD  
			if (Ap.ThisApplication.Context2.Product.Type == REXInterfaceType.ASD ||
				Ap.ThisApplication.Context2.Product.Type == REXInterfaceType.AutoCAD)
			{
				// In text-box mode the cover combos take typed numbers only, so their unit binding
				// and limits go on the inner EditBox rather than the combo.
				bASD = true;

				// NOTE! Mode без выбора из списка
				this.editBox3.TextBoxMode = true;
				this.editBox4.TextBoxMode = true;
				this.editBox5.TextBoxMode = true;

				// NOTE! В ASD нет кнопки поп-повного списка в combobox
				this.editBox3.Size = new System.Drawing.Size(85, 21);
				this.editBox4.Size = new System.Drawing.Size(85, 21);
				this.editBox5.Size = new System.Drawing.Size(85, 21);

				// Привязываем контролы к переменным
				m_Dfm.AddUnitObject(this.editBox3.EditBox, EUnitType.AnyNumber, 1);
				m_Dfm.AddUnitObject(this.editBox4.EditBox, EUnitType.AnyNumber, 1);
				m_Dfm.AddUnitObject(this.editBox5.EditBox, EUnitType.AnyNumber, 1);

				// Задаем max, min Cовера
				m_Dfm.SetBaseMaxValue(this.editBox3.EditBox, true, Frm.CoverMax);
				m_Dfm.SetBaseMaxValue(this.editBox4.EditBox, true, Frm.CoverlMax);
				m_Dfm.SetBaseMaxValue(this.editBox5.EditBox, true, Frm.CoverbMax);
				m_Dfm.SetBaseMinValue(this.editBox3.EditBox, true, Frm.CoverMin);
				m_Dfm.SetBaseMinValue(this.editBox4.EditBox, true, Frm.CoverlMin);
				m_Dfm.SetBaseMinValue(this.editBox5.EditBox, true, Frm.CoverbMin);
			}
			else
			{
				this.editBox3.TextBoxMode = false;
				this.editBox4.TextBoxMode = false;
				this.editBox5.TextBoxMode = false;

				// NOTE! Устанвливаем shapes контролам
				this.editBox3.Size = new System.Drawing.Size(132, 21);
				this.editBox4.Size = new System.Drawing.Size(132, 21);
				this.editBox5.Size = new System.Drawing.Size(132, 21);

				// Привязываем контролы к переменным
				m_Dfm.AddUnitObject(this.editBox3, EUnitType.AnyNumber, 1);
				m_Dfm.AddUnitObject(this.editBox4, EUnitType.AnyNumber, 1);
				m_Dfm.AddUnitObject(this.editBox5, EUnitType.AnyNumber, 1);
				
				// Задаем max, min Cовера
				m_Dfm.SetBaseMaxValue(this.editBox3, true, Frm.CoverMax);
				m_Dfm.SetBaseMaxValue(this.editBox4, true, Frm.CoverlMax);
				m_Dfm.SetBaseMaxValue(this.editBox5, true, Frm.CoverbMax);
				m_Dfm.SetBaseMinValue(this.editBox3, true, Frm.CoverMin);
				m_Dfm.SetBaseMinValue(this.editBox4, true, Frm.CoverlMin);
				m_Dfm.SetBaseMinValue(this.editBox5, true, Frm.CoverbMin);
			}
			
			// Задаем max, min шагу арматуры
			m_Dfm.SetBaseMaxValue(this.editBox1, true, Frm.SpacelMax);
			m_Dfm.SetBaseMaxValue(this.editBox2, true, Frm.SpacebMax);
			m_Dfm.SetBaseMinValue(this.editBox1, true, Frm.SpacelMin);
			m_Dfm.SetBaseMinValue(this.editBox2, true, Frm.SpacebMin);
			
			// Заполняем контролы данными
			m_Dfm.SetDataBase(this.editBox1, Frm.Spacel);
			m_Dfm.SetDataBase(this.editBox2, Frm.Spaceb);

			// In ASD the stored numeric covers are shown directly. Otherwise each list is filled
			// from the cover collection, and the stored number is written into the combo only when
			// FillCoverComboBox returns false.
			if (bASD)
			{
				// График данные в контролы
				m_Dfm.SetDataBase(this.editBox3.EditBox, Frm.Cover);
				m_Dfm.SetDataBase(this.editBox4.EditBox, Frm.Coverl);
				m_Dfm.SetDataBase(this.editBox5.EditBox, Frm.Coverb);
			}
			else
			{
				// NOTE! Так же устанавливаем данные из Cntrl_Familes
				if (!m_Data.FillCoverComboBox(this.editBox3, m_Data.InfoData.CollectionReinfCover, Frm.NewCover))
				{
					m_Dfm.SetDataBase(this.editBox3, Frm.Cover);
				}
				if (!m_Data.FillCoverComboBox(this.editBox4, m_Data.InfoData.CollectionReinfCover, Frm.NewCoverl))
				{
					m_Dfm.SetDataBase(this.editBox4, Frm.Coverl);
				}
				if (!m_Data.FillCoverComboBox(this.editBox5, m_Data.InfoData.CollectionReinfCover, Frm.NewCoverb))
				{
					m_Dfm.SetDataBase(this.editBox5, Frm.Coverb);
				}
			}

			// Инициализируем списки
			InitializeComboBoxes();

			// Осталось только выделить в списках выбранные элементы
			m_RebarLong = Frm.RebarLong;
			m_ParamLong = Frm.ParamLong;
			m_HookLong = Frm.HookLong;
			m_RebarWidth = Frm.RebarWidth;
			m_ParamWidth = Frm.ParamWidth;
			m_HookWidth = Frm.HookWidth;
			m_Cover = Frm.NewCover;
			m_Coverl = Frm.NewCoverl;
			m_Coverb = Frm.NewCoverb;

			// Selection is tried only on a non-empty list. Each pick fires the matching handler,
			// which copies the item back into its m_ field.
			if (comboBox1.Items.Count > 0)
			{
				comboBox1.SelectedItem = m_RebarLong;
			}
			if (comboBox4.Items.Count > 0)
			{
				comboBox4.SelectedItem = m_HookLong;
			}
			if (comboBox5.Items.Count > 0)
			{
				comboBox5.SelectedItem = m_RebarWidth;
			}
			if (comboBox6.Items.Count > 0)
			{
				comboBox6.SelectedItem = m_HookWidth;
			}

			// Инициализируем рисунки
			InitializePictureBox();

			// Устанавливаем CheckBox
			bStarted = true;
			// Setting true first guarantees a CheckedChanged event when CheckInit is false, even
			// if the box was already unchecked from an earlier call. The unticked layout and
			// cleared lists are therefore applied, and bStarted is already true so the handler
			// runs.
			checkBox1.Checked = true;
			checkBox1.Checked = Frm.CheckInit;
		}

		/// <summary>
		/// Copies the page state into m_Data.FormsRnfT; it does nothing before SetDialog has set
		/// m_Data. Indices come from the Get properties (-1 when no entry matches), while objects
		/// and names come from the m_ fields. m_RebarLong, m_ParamLong, m_HookLong and their width
		/// counterparts must therefore be non-null by this point. ControlCheckBox also calls this
		/// before it clears the lists.
		/// </summary>
		public void SetData()
		{
			if (null != m_Data && null != m_Dfm)
			{
				// Данные по диаметрам
				Data.UserCntrlRnfTop Frm = m_Data.FormsRnfT;
				Frm.Cntrl_ComboRebarLong = this.GetRebarLong;
				Frm.Cntrl_ComboSteelLong =this.GetSteelBarLong;
				Frm.Cntrl_ComboSteelWidth = this.GetSteelBarWidth;
				Frm.Cntrl_ComboHookLong = this.GetHooksBarLong;
				Frm.Cntrl_ComboRebarWidth = this.GetRebarWidth;
				Frm.Cntrl_ComboHookWidth = this.GetHooksBarWidth;
				Frm.RebarLong = m_RebarLong;
				Frm.RebarWidth = m_RebarWidth;
				Frm.HookLong = m_HookLong;
				Frm.HookWidth = m_HookWidth;
				Frm.ParamLong = m_ParamLong;
				Frm.ParamWidth = m_ParamWidth;
				Frm.Cntrl_FamilesRebarLong = m_RebarLong.Name;
				Frm.Cntrl_FamilesSteelLong = m_ParamLong.Material.Name;
				Frm.Cntrl_FamilesHookLong = m_HookLong.Name;
				Frm.Cntrl_FamilesRebarWidth = m_RebarWidth.Name;
				Frm.Cntrl_FamilesHookWidth = m_HookWidth.Name;
				Frm.Cntrl_FamilesSteelWidth = m_ParamWidth.Material.Name;

				// Данные по расстояниям расположения арматуры
				Frm.Spacel = m_Dfm.GetDataBase(this.editBox1);
				Frm.Spaceb = m_Dfm.GetDataBase(this.editBox2);

				// Данные по защитному слою бетона

				if (bASD)
				{
					// NOTE! Упрощаем задачу, и записываем все значения в ASD формате
					Frm.Cover = m_Dfm.GetDataBase(this.editBox3.EditBox);
					Frm.Coverl = m_Dfm.GetDataBase(this.editBox4.EditBox);
					Frm.Coverb = m_Dfm.GetDataBase(this.editBox5.EditBox);
				}
				else
				{

					// NOTE! Записываем значения в формат ASD и  если парматры Cover не null
					if (null != m_Cover) { Frm.Cover = m_Cover.Distance; }
					if (null != m_Coverl) { Frm.Coverl = m_Coverl.Distance; }
					if (null != m_Coverb) { Frm.Coverb = m_Coverb.Distance; }
				}
				// Outside ASD, a null cover field above leaves the earlier Frm distance in place.
				// The cover object is stored as is, null included, next to its index from
				// Get_ReinfCover.
				Frm.NewCover = m_Cover;
				Frm.NewCoverl = m_Coverl;
				Frm.NewCoverb = m_Coverb;
				Frm.Cntrl_ComboCover = this.GetCover;
				Frm.Cntrl_ComboCoverl = this.GetCoverl;
				Frm.Cntrl_ComboCoverb = this.GetCoverb;
				// Cover names are recorded only for the list-based mode. Covers created by the
				// text handlers carry an empty name.
				if (!bASD && null != m_Cover) { Frm.Cntrl_FamiliesCover = m_Cover.Name; }
				if (!bASD && null != m_Coverl) { Frm.Cntrl_FamiliesCoverl = m_Coverl.Name; }
				if (!bASD && null != m_Coverb) { Frm.Cntrl_FamiliesCoverb = m_Coverb.Name; }

				// Данные по CkeckBox
				Frm.CheckInit = checkBox1.Checked;
			}
		}

		/// <summary>
		/// Only direct children are toggled; controls inside the group boxes follow their box's
		/// Enabled state, as Windows Forms does for nested controls. Enabling reruns SetDialog,
		/// which reloads everything from FormsRnfT. Edits made since the last SetData are therefore
		/// replaced by the stored values.
		/// </summary>
		public void EnableControls(bool Enable)
		{
			if (Enable == true)
			{
				foreach (object Ctrl in this.Controls)
				{
					((System.Windows.Forms.Control)Ctrl).Enabled = true;
				}

				// Устанавливаем данные на всякий случай
				SetDialog();
			}
			else
			{
				foreach (System.Windows.Forms.Control Ctrl in this.Controls)
				{
					Ctrl.Enabled = false;
					// Every disabled top-level control except group boxes gets a window-coloured
					// background.
					if (!(Ctrl is System.Windows.Forms.GroupBox)) { Ctrl.BackColor = System.Drawing.SystemColors.Window; }
				}
			}
		}


		#endregion

		#region Properites

		// Работа со steel ечададуыы в растоянии
		private int GetSteelBarLong
		{
			// Returns the index, in the long bar's parameter list, of the first parameter whose
			// material name equals the text of comboBox3's selection. It returns -1 when nothing
			// is selected or no name matches. The bar is found through GetRebarLong, so comboBox1
			// must hold a valid bar selection.
			get
			{
				REXBar Rebar = m_Data.InfoData.Get_ReinfBar(this.GetRebarLong);
				if(comboBox3.SelectedItem != null)
				{
					for(int i = 0; i < Rebar.CountParameter; i++)
					{
						if(Rebar.GetParameter(i).Material.Name == comboBox3.SelectedItem.ToString())
						{
							return i;
						}
					}
				}
				return -1;
			}
		}

		private int GetSteelBarWidth
		{
			// Same lookup as GetSteelBarLong for the width set: the bar comes from comboBox5
			// through GetRebarWidth, and the steel text from comboBox8.
			get
			{
				REXBar Rebar = m_Data.InfoData.Get_ReinfBar(this.GetRebarWidth);
				if (comboBox8.SelectedItem != null)
				{
					for (int i = 0; i < Rebar.CountParameter; i++)
					{
						if (Rebar.GetParameter(i).Material.Name == comboBox8.SelectedItem.ToString())
						{
							return i;
						}
					}
				}
				return -1;
			}
		}

		//  Работа со спецификацией Hooks
		private int GetHooksBarLong
		{
			// Linear search over InfoData's hooks by the selected item's text. The first equal
			// name wins, so duplicates map to the lowest index. For hooks named A, B, B with B
			// selected, the result is 1; with no selection or no match, it is -1.
			get
			{
				if (comboBox4.SelectedItem!= null)
				{
					for (int i = 0; i < m_Data.InfoData.Count_ReinfHook; ++i)
					{
						if (m_Data.InfoData.Get_ReinfHook(i).Name == comboBox4.SelectedItem.ToString())
						{
							return i;
						}
					}
				}
				return -1;
			}

		}
		private int GetHooksBarWidth
		{
			// Width counterpart of GetHooksBarLong, reading comboBox6.
			get
			{
				if (comboBox6.SelectedItem != null)
				{
					for (int i = 0; i < m_Data.InfoData.Count_ReinfHook; ++i)
					{
						if (m_Data.InfoData.Get_ReinfHook(i).Name == comboBox6.SelectedItem.ToString())
						{
							return i;
						}
					}
				}
				return -1;
			}

		}

		//  Работа со спецификацией арматуру
		private int GetRebarLong
		{
			// Same first-match name search over the bar collection, for comboBox1. SetData stores
			// the result, and GetSteelBarLong uses it to find the bar.
			get
			{
				if (comboBox1.SelectedItem != null)
				{
					for (int i = 0; i < m_Data.InfoData.Count_ReinfBar; ++i)
					{
						if (m_Data.InfoData.Get_ReinfBar(i).Name == comboBox1.SelectedItem.ToString())
						{
							return i;
						}
					}
				}
				return -1;
			}

		}
		private int GetRebarWidth
		{
			// Width counterpart of GetRebarLong, reading comboBox5.
			get
			{
				if (comboBox5.SelectedItem != null)
				{
					for (int i = 0; i < m_Data.InfoData.Count_ReinfBar; ++i)
					{
						if (m_Data.InfoData.Get_ReinfBar(i).Name == comboBox5.SelectedItem.ToString())
						{
							return i;
						}
					}
				}
				return -1;
			}
		}

		//  Работа со спецификацией защитных слоёв бетона
		private int GetCover
		{
			// Maps the current cover object back to a collection index through the REXCover
			// overload of Get_ReinfCover. The selection handlers use the int overload for the
			// opposite direction.
			get
			{
				return m_Data.InfoData.Get_ReinfCover(m_Cover);
			}
		}

		private int GetCoverl
		{
			get
			{
				return m_Data.InfoData.Get_ReinfCover(m_Coverl);
			}
		}

		private int GetCoverb
		{
			get
			{
				return m_Data.InfoData.Get_ReinfCover(m_Coverb);
			}
		}
		#endregion

		#region Дополнительные методы

		/// <summary>
		/// Метод вызывается, когда меняется ФУНДАМЕНТА
		/// </summary>
		public void ReInitFootShape()
		{
			// Redraws the previews only. SetDialog must have run first, because
			// InitializePictureBox reads m_Data and the image tables.
			ControlImages();
		}

		/// <summary>
		/// Метод вызывается, когда меняется КОЛОННА
		/// </summary>
		public void ReInitColumnSection()
		{
			ControlImages();
		}

		/// <summary>
		/// Метод для инициализации картинок
		/// </summary>
		private void ControlImages()
		{
			InitializePictureBox();
		}

		/// <summary>
		/// Метод для второго листа SHOW
		/// </summary>
		private void InitializePictureBox()
		{
			// Builds fresh bitmaps the size of the three picture boxes and draws each source image
			// unscaled at the top-left corner. pictureBox1 gets the general view for the footing
			// and column type. When the checkbox is ticked, pictureBox2 and pictureBox3 get the
			// same key from images1 and images2; when it is not, both get one images3 entry. For a
			// rectangular footing with a circular column, a tick draws key 1 from both tables, and
			// no tick draws images3[1] twice. Trapezoid footings always use images3, key 5 or 2,
			// whatever the checkbox says. A pair matched by no branch leaves all three boxes
			// blank.
			DataGeometry data = m_Data.GeomData;

			System.Drawing.Bitmap Bmp1 = new System.Drawing.Bitmap(this.pictureBox1.Width, this.pictureBox1.Height);
			System.Drawing.Bitmap Bmp2 = new System.Drawing.Bitmap(this.pictureBox2.Width, this.pictureBox2.Height);
			System.Drawing.Bitmap Bmp3 = new System.Drawing.Bitmap(this.pictureBox3.Width, this.pictureBox3.Height);

			System.Drawing.Graphics gr1 = System.Drawing.Graphics.FromImage(Bmp1);
			System.Drawing.Graphics gr2 = System.Drawing.Graphics.FromImage(Bmp2);
			System.Drawing.Graphics gr3 = System.Drawing.Graphics.FromImage(Bmp3);

			// Определяем ТИП ФУНДАМЕНТА И КОЛОННЫ
			if (data.typeFooting == TypeFooting.RECTANGLE &&
				data.typeColumn == TypeColumn.USER_DEFINED)
			{
				// Прямоугольый ФУНДАМЕНТ и ЛЮБАЯ КОЛОННА
				gr1.DrawImage(REX.DReinfFootingSpread.Resources.Images.Images.BMP_ViewTopReinf2, 0, 0);
				
				// верхняя арматура
				if (this.checkBox1.Checked)
				{
					gr2.DrawImage(this.images1[3], 0, 0);
					gr3.DrawImage(this.images2[3], 0, 0);
				}
				else
				{
					gr2.DrawImage(this.images3[4], 0, 0);
					gr3.DrawImage(this.images3[4], 0, 0);
				}
			}
			else if (data.typeFooting == TypeFooting.RECTANGLE &&
				data.typeColumn == TypeColumn.CIRCLE)
			{
				// Прямоугольый ФУНДАМЕНТ и КРУГЛАЯ КОЛОННА
				gr1.DrawImage(REX.DReinfFootingSpread.Resources.Images.Images.BMP_ViewTopCIRCLE2, 0, 0);
				
				// верхняя арматура
				if (this.checkBox1.Checked)
				{
					gr2.DrawImage(this.images1[1], 0, 0);
					gr3.DrawImage(this.images2[1], 0, 0);
				}
				else
				{
					gr2.DrawImage(this.images3[1], 0, 0);
					gr3.DrawImage(this.images3[1], 0, 0);
				}
			}
			else if (data.typeFooting == TypeFooting.RECTANGLE &&
				data.typeColumn == TypeColumn.RECTANGLE)
			{
				// Прямоугольый ФУНДАМЕНТ и ПРАВИЛЬНАЯ КОЛОННА ИЛИ ЛЮБАЯ ОТЛИЧАЯЯСЯ ОТ КРУГЛОЙ
				gr1.DrawImage(REX.DReinfFootingSpread.Resources.Images.Images.BMP_ViewTopRect2, 0, 0);
				
				// верхняя арматура
				if (this.checkBox1.Checked)
				{
					gr2.DrawImage(this.images1[1], 0, 0);
					gr3.DrawImage(this.images2[1], 0, 0);
				}
				else
				{
					gr2.DrawImage(this.images3[1], 0, 0);
					gr3.DrawImage(this.images3[1], 0, 0);
				}
			}
			else if (data.typeFooting == TypeFooting.RECTANGLE &&
				data.typeColumn == TypeColumn.OTHER)
			{
				// Прямоугольый ФУНДАМЕНТ и СВАЙНЫЙ КОЛОННА
				gr1.DrawImage(REX.DReinfFootingSpread.Resources.Images.Images.BMP_ViewTopSteel2, 0, 0);
				
				// верхняя арматура
				if (this.checkBox1.Checked)
				{
					gr2.DrawImage(this.images1[3], 0, 0);
					gr3.DrawImage(this.images2[3], 0, 0);
				}
				else
				{
					gr2.DrawImage(this.images3[4], 0, 0);
					gr3.DrawImage(this.images3[4], 0, 0);
				}
			}
			else if (data.typeFooting == TypeFooting.T_SECTION &&
				data.typeColumn == TypeColumn.USER_DEFINED)
			{
				// Т - сечение ФУНДАМЕНТ и ЛЮБАЯ КОЛОННА
				gr1.DrawImage(REX.DReinfFootingSpread.Resources.Images.Images.BMP_ViewTopReinf1, 0, 0);
				
				// верхняя арматура
				if (this.checkBox1.Checked)
				{
					gr2.DrawImage(this.images1[2], 0, 0);
					gr3.DrawImage(this.images2[2], 0, 0);
				}
				else
				{
					gr2.DrawImage(this.images3[3], 0, 0);
					gr3.DrawImage(this.images3[3], 0, 0);
				}
			}
			else if (data.typeFooting == TypeFooting.T_SECTION &&
				data.typeColumn == TypeColumn.CIRCLE)
			{
				// Т - сечение ФУНДАМЕНТ и КРУГЛАЯ КОЛОННА
				gr1.DrawImage(REX.DReinfFootingSpread.Resources.Images.Images.BMP_ViewTopCIRCLE1, 0, 0);
				
				// верхняя арматура
				if (this.checkBox1.Checked)
				{
					gr2.DrawImage(this.images1[0], 0, 0);
					gr3.DrawImage(this.images2[0], 0, 0);
				}
				else
				{
					gr2.DrawImage(this.images3[0], 0, 0);
					gr3.DrawImage(this.images3[0], 0, 0);
				}
			}
			else if (data.typeFooting == TypeFooting.T_SECTION &&
				data.typeColumn == TypeColumn.RECTANGLE)
			{
				// Т - сечение ФУНДАМЕНТ и ПРАВИЛЬНАЯ КОЛОННА ИЛИ ЛЮБАЯ ОТЛИЧАЯЯСЯ ОТ КРУГЛОЙ
				gr1.DrawImage(REX.DReinfFootingSpread.Resources.Images.Images.BMP_ViewTopRect1, 0, 0);
				
				// верхняя арматура
				if (this.checkBox1.Checked)
				{
					gr2.DrawImage(this.images1[0], 0, 0);
					gr3.DrawImage(this.images2[0], 0, 0);
				}
				else
				{
					gr2.DrawImage(this.images3[0], 0, 0);
					gr3.DrawImage(this.images3[0], 0, 0);
				}
			}
			else if (data.typeFooting == TypeFooting.T_SECTION &&
				data.typeColumn == TypeColumn.OTHER)
			{
				// Т - сечение ФУНДАМЕНТ и СВАЙНЫЙ КОЛОННА
				gr1.DrawImage(REX.DReinfFootingSpread.Resources.Images.Images.BMP_ViewTopSteel1, 0, 0);
				
				// верхняя арматура
				if (this.checkBox1.Checked)
				{
					gr2.DrawImage(this.images1[2], 0, 0);
					gr3.DrawImage(this.images2[2], 0, 0);
				}
				else
				{
					gr2.DrawImage(this.images3[3], 0, 0);
					gr3.DrawImage(this.images3[3], 0, 0);
				}
			}
			else if (data.typeFooting == TypeFooting.TRAPEZOID &&
				data.typeColumn == TypeColumn.USER_DEFINED)
			{
				// Трапецивидное сечение ФУНДАМЕНТ и ЛЮБАЯ КОЛОННА
				gr1.DrawImage(REX.DReinfFootingSpread.Resources.Images.Images.BMP_ViewTopReinf3, 0, 0);
				
				// верхняя арматура
				gr2.DrawImage(this.images3[5], 0, 0);
				gr3.DrawImage(this.images3[5], 0, 0);
			}
			else if (data.typeFooting == TypeFooting.TRAPEZOID &&
				data.typeColumn == TypeColumn.CIRCLE)
			{
				// Трапецивидное сечение ФУНДАМЕНТ и КРУГЛАЯ КОЛОННА
				gr1.DrawImage(REX.DReinfFootingSpread.Resources.Images.Images.BMP_ViewTopCIRCLE3, 0, 0);
				
				// верхняя арматура
				gr2.DrawImage(this.images3[2], 0, 0);
				gr3.DrawImage(this.images3[2], 0, 0);
			}
			else if (data.typeFooting == TypeFooting.TRAPEZOID &&
				data.typeColumn == TypeColumn.RECTANGLE)
			{
				// Трапецивидное сечение ФУНДАМЕНТ и ПРАВИЛЬНАЯ КОЛОННА ИЛИ ЛЮБАЯ ОТЛИЧАЯЯСЯ ОТ КРУГЛОЙ
				gr1.DrawImage(REX.DReinfFootingSpread.Resources.Images.Images.BMP_ViewTopRect3, 0, 0);
				
				// верхняя арматура
				gr2.DrawImage(this.images3[2], 0, 0);
				gr3.DrawImage(this.images3[2], 0, 0);
			}
			else if (data.typeFooting == TypeFooting.TRAPEZOID &&
				data.typeColumn == TypeColumn.OTHER)
			{
				// Трапецивидное сечение ФУНДАМЕНТ и СВАЙНЫЙ КОЛОННА
				gr1.DrawImage(REX.DReinfFootingSpread.Resources.Images.Images.BMP_ViewTopSteel3, 0, 0);
				
				// верхняя арматура
				gr2.DrawImage(this.images3[5], 0, 0);
				gr3.DrawImage(this.images3[5], 0, 0);

			}
			// Images are assigned only after all drawing, so each box switches straight to a
			// finished picture.
			this.pictureBox1.Image = Bmp1;
			this.pictureBox2.Image = Bmp2;
			this.pictureBox3.Image = Bmp3;
		}

		/// <summary>
		/// Метод инцициализирующий списки в контролах
		/// </summary>
		private void InitializeComboBoxes()
		{
			// Словарь для верхней и нижней арматуры
			#region Заполняем словарь для верхней арматуры

			this.images1.Clear();
			// Clearing before adding is required. This method runs on every SetDialog, and
			// Dictionary.Add throws on a key that already exists.
			this.images1.Add(0, REX.DReinfFootingSpread.Resources.Images.Images.BMP_TopReinf12);
			this.images1.Add(1, REX.DReinfFootingSpread.Resources.Images.Images.BMP_TopReinf22);
			this.images1.Add(2, REX.DReinfFootingSpread.Resources.Images.Images.BMP_TopReinf42);
			this.images1.Add(3, REX.DReinfFootingSpread.Resources.Images.Images.BMP_TopReinf52);
			
			#endregion

			#region Заполняем словарь для нижней арматуры

			this.images2.Clear();
			this.images2.Add(0, REX.DReinfFootingSpread.Resources.Images.Images.BMP_TopReinf11);
			this.images2.Add(1, REX.DReinfFootingSpread.Resources.Images.Images.BMP_TopReinf21);
			this.images2.Add(2, REX.DReinfFootingSpread.Resources.Images.Images.BMP_TopReinf41);
			this.images2.Add(3, REX.DReinfFootingSpread.Resources.Images.Images.BMP_TopReinf51);
			
			#endregion

			#region Заполняем словарь для верхней и нижней арматуры ПРОЧЕРК

			this.images3.Clear();
			this.images3.Add(0, REX.DReinfFootingSpread.Resources.Images.Images.BMP_TopReinf1_not);
			this.images3.Add(1, REX.DReinfFootingSpread.Resources.Images.Images.BMP_TopReinf2_not);
			this.images3.Add(2, REX.DReinfFootingSpread.Resources.Images.Images.BMP_TopReinf3_not);
			this.images3.Add(3, REX.DReinfFootingSpread.Resources.Images.Images.BMP_TopReinf4_not);
			this.images3.Add(4, REX.DReinfFootingSpread.Resources.Images.Images.BMP_TopReinf5_not);
			this.images3.Add(5, REX.DReinfFootingSpread.Resources.Images.Images.BMP_TopReinf6_not);
			#endregion

			// clear items
			this.comboBox1.Items.Clear();					// main reinforcment
			this.comboBox3.Items.Clear();					// spec main reinforcement
			this.comboBox4.Items.Clear();					// hook main reinforcement
			this.comboBox5.Items.Clear();					// width rebar
			this.comboBox6.Items.Clear();					// hook width rebar
			this.comboBox8.Items.Clear();					// spec width reinforcement
			// The diameter boxes are display-only; ControlComboSteel writes the selected bar's
			// diameter into them.
			this.editBox6.Enabled = false;					// диаметр арматуры 
			this.editBox7.Enabled = false;					// диаметр верхней арматуры

			// Вычисление спецификации на арматуре
			if (m_Data.UsingContentGenerator || ((Extension)this.ThisExtension).ThisApplication.Context2.Product.Type == REXInterfaceType.ASD)
			{

				// The steel lists are usable only with the content generator or in ASD. Unlike the
				// bASD test in SetDialog, this test does not include AutoCAD.
				comboBox3.Enabled = true;
				comboBox8.Enabled = true;
			}
			else
			{
				comboBox3.Enabled = false;
				comboBox8.Enabled = false;
				this.comboBox3.BackColor = System.Drawing.SystemColors.Window;
				this.comboBox8.BackColor = System.Drawing.SystemColors.Window;
			}

			// Вычисление спецификации крюк
			ReadOnlyCollection<REXHook> CollectionHook = m_Data.InfoData.CollectionReinfHook;
			// Both hook lists share one collection, and both bar lists another. An index found by
			// the Get properties therefore refers to the same item, whichever list it came from.
			this.comboBox4.AddToItemHook = CollectionHook; // hook reinforcment
			this.comboBox6.AddToItemHook = CollectionHook; // hook width
			
			// Вычисление спецификации арматуры
			ReadOnlyCollection<REXBar> collBar = m_Data.InfoData.CollectionReinfBar;
			this.comboBox1.AddToItemBar = collBar; // Main footing reinforcment
			this.comboBox5.AddToItemBar = collBar; // Width footing reinforcment
		}
		#endregion

		#region События

		/// <summary>
		/// Метод контролирующий combo box (указывает индекс)
		/// </summary>
		/// <param name="ComboBoxMain">combobox diameter</param>
		/// <param name="ComboBoxSteel">combobox steel footing reinforcement</param>
		/// <param name="ComboBoxSteelIndx">iutput contain steel</param>
		/// <param name="CurEditBox">input contain diameter rebar</param>
		private void ControlComboSteel(UserComboBox ComboBoxMain, UserComboBox ComboBoxSteel,
			REXBarParam ComboBoxSteelIndx, REXEditBox CurEditBox)
		{
			// Вычисляем считались состояние
			REXBar bar = ComboBoxMain.SelectedItem as REXBar;
			// Очищаем ComboBox
			ComboBoxSteel.Items.Clear();

			// The steel list is cleared first. A null bar, such as after SelectedIndex = -1 in
			// ControlCheckBox, leaves the list empty and the diameter box untouched. Otherwise the
			// diameter is shown, the bar's parameters fill the list, and the remembered steel is
			// reselected; the steel list's handler then updates m_ParamLong or m_ParamWidth.
			if (null != bar)
			{
				double Diameter = 0;
				// With an empty bar collection, the diameter stays 0 and the list stays empty, so
				// 0 is written to the box.
				if(m_Data.InfoData.Count_ReinfBar > 0)
				{
					Diameter = bar.Diameter;

					ComboBoxSteel.AddToItemParam = bar.CollectionParameter;

				}
				// Устанавливаем данные
				m_Dfm.SetDataBase(CurEditBox, Diameter);

				// Устанавливаем сталь для combo box
				if (null != ComboBoxSteelIndx && ComboBoxSteel.Items.Count > 0)
				{

					ComboBoxSteel.SelectedItem = ComboBoxSteelIndx;
				}
				// Also reached when ComboBoxSteelIndx is null or absent from the new items. Entry
				// 0 then becomes the default steel.
				if (null == ComboBoxSteel.SelectedItem && ComboBoxSteel.Items.Count > 0)
				{
					ComboBoxSteel.SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// Метод контролирующий checkbox (his исходными значениями)
		/// </summary>
		private void ControlCheckBox()
		{
			// When ticked, the lists are reselected from the m_ fields kept while unticked, and
			// the covers are refilled. Outside ASD, a cover that FillCoverComboBox does not place
			// is written as its distance, or as the stored Frm value when the field is null. When
			// unticked, SetData saves the state first, then every list is cleared to index -1. The
			// handlers ignore -1, so the m_ fields keep the last valid picks for the next tick.
			Data.UserCntrlRnfTop Frm = m_Data.FormsRnfT;
			if (checkBox1.Checked)
			{
				// Данные по диаметрам
				if (comboBox1.Items.Count > 0)
				{
					comboBox1.SelectedItem = m_RebarLong;
				}
				if (comboBox4.Items.Count > 0)
				{
					comboBox4.SelectedItem = m_HookLong;
				}
				if (comboBox5.Items.Count > 0)
				{
					comboBox5.SelectedItem = m_RebarWidth;
				}
				if (comboBox6.Items.Count > 0)
				{
					comboBox6.SelectedItem = m_HookWidth;
				}

				// Данные по защитному слою бетона
				if (bASD)
				{
					// NOTE! Записываем значения в формат ASD
					m_Dfm.SetDataBase(this.editBox3.EditBox, Frm.Cover);
					m_Dfm.SetDataBase(this.editBox4.EditBox, Frm.Coverl);
					m_Dfm.SetDataBase(this.editBox5.EditBox, Frm.Coverb);
				}
				else
				{

					if (!m_Data.FillCoverComboBox(editBox3, m_Data.InfoData.CollectionReinfCover, m_Cover)) { m_Dfm.SetDataBase(this.editBox3, null != m_Cover ? m_Cover.Distance : Frm.Cover); }
					if (!m_Data.FillCoverComboBox(editBox4, m_Data.InfoData.CollectionReinfCover, m_Coverl)) { m_Dfm.SetDataBase(this.editBox4, null != m_Coverl ? m_Coverl.Distance : Frm.Coverl); }
					if (!m_Data.FillCoverComboBox(editBox5, m_Data.InfoData.CollectionReinfCover, m_Coverb)) { m_Dfm.SetDataBase(this.editBox5, null != m_Coverb ? m_Coverb.Distance : Frm.Coverb); }
				}
			}
			else
			{
				// Only Save sets
				this.SetData();

				// нулевые состояния видимые и не редактируемые в UserControlSubGradeFormViewDialogStand
				comboBox1.SelectedIndex = -1;
				comboBox4.SelectedIndex = -1;
				comboBox5.SelectedIndex = -1;
				comboBox6.SelectedIndex = -1;
				editBox3.SelectedIndex = -1;
				editBox4.SelectedIndex = -1;
				editBox5.SelectedIndex = -1;
			}
		}

		/// <summary>
		/// Метод обрабатывающий состояния viseble и disadle
		/// для текстовых полей и лейблов
		/// после контроля CheckBox
		/// </summary>
		/// <param name="controls"></param>
		/// <param name="enable"></param>
		private void InitializeTextReadOnly(System.Windows.Forms.Control.ControlCollection controls, bool enable)
		{
			// Walks the control tree, recursing at the end of each pass, and sets the enabled
			// state, colours and disabled display for each kind of control. REXEditBoxes tagged
			// UC_BarDiameter, or with no Tag, are never enabled here; enabling only switches them
			// back to TextToArrow. Outside ASD, a tagged ComboBox only changes colour and keeps
			// its Enabled state.
			foreach (System.Windows.Forms.Control Ctrl in controls)
			{
				REXEditBox editBox = Ctrl as REXEditBox;
				System.Windows.Forms.NumericUpDown numUpDown = Ctrl as System.Windows.Forms.NumericUpDown;
				if (null != numUpDown)
				{
					if (true == enable)
					{
						numUpDown.Enabled = enable;
						numUpDown.BackColor = System.Drawing.SystemColors.Window;
					}
					else
					{
						numUpDown.BackColor = System.Drawing.SystemColors.Control;
						numUpDown.Enabled = enable;
					}
				}
				// REXEditBox меняет состояния
				else if (null != editBox)
				{
					// Включаем поведение контола в момент Disabled
					editBox.OnDisableAction = EOnDisable.WithoutReaction;

					// Если не список подбора диаметров
					if (null != editBox.Tag && editBox.Tag.ToString() != "UC_BarDiameter")
					{
						editBox.Enabled = enable;
					}
					// Блокируем все крметры диаметров
					else if (true == enable)
					{
						// Разблокировывается автоматически исходныйм давнными
						editBox.OnDisableAction = EOnDisable.TextToArrow;
					}
				}

				// Таблица стилей
				System.Windows.Forms.Label lbl = Ctrl as System.Windows.Forms.Label;
				// Labels are greyed with ControlDark instead of being disabled.
				if (null != lbl)
				{
					if (enable)
					{
						lbl.ForeColor = System.Drawing.SystemColors.ControlText;
					}
					else
					{
						lbl.ForeColor = System.Drawing.SystemColors.ControlDark;
					}
				}

				// REXComboBox меняет состояния
				REXComboBox comboBox = Ctrl as REXComboBox;
				// A REXComboBox and its inner EditBox are switched together, so covers bound to
				// the EditBox in text-box mode follow the checkbox as well.
				if (null != comboBox)
				{
					if (true == enable)
					{
						comboBox.Enabled = enable;
						comboBox.BackColor = System.Drawing.SystemColors.Window;

						comboBox.OnDisableAction = EOnDisable.TextToArrow;
						comboBox.EditBox.Enabled = enable;
						comboBox.EditBox.BackColor = System.Drawing.SystemColors.Window;

						comboBox.EditBox.OnDisableAction = EOnDisable.TextToArrow;
					}
					else
					{
						comboBox.BackColor = System.Drawing.SystemColors.Control;
						comboBox.Enabled = enable;

						comboBox.OnDisableAction = EOnDisable.WithoutReaction;
						comboBox.EditBox.BackColor = System.Drawing.SystemColors.Control;

						comboBox.EditBox.Enabled = enable;
						comboBox.EditBox.OnDisableAction = EOnDisable.WithoutReaction;

					}
				}
				else
				{
					// ComboBox изменяет состояния
					System.Windows.Forms.ComboBox comboBoxList = Ctrl as System.Windows.Forms.ComboBox;
					// NOTE! Проверяем "N||n" потому что только для steel Контроллера         
					if (null != comboBoxList)
					{

						if (comboBoxList.Tag != null && !bASD)
						{
							if (true == enable)
							{
								comboBoxList.BackColor = System.Drawing.SystemColors.Window;
							}
							else
							{
								comboBoxList.BackColor = System.Drawing.SystemColors.Control;
							}
						}
						else
						{
							if (true == enable)
							{
								comboBoxList.Enabled = enable;
								comboBoxList.BackColor = System.Drawing.SystemColors.Window;
							}
							else
							{
								comboBoxList.BackColor = System.Drawing.SystemColors.Control;
								comboBoxList.Enabled = enable;
							}
						}
					}
				}
				// The recursion reaches controls inside the group boxes, which the top-level
				// Controls collection does not list.
				if (Ctrl.Controls.Count > 0) { InitializeTextReadOnly(Ctrl.Controls, enable); }
			}
		}

		
		/// <summary>
		/// Выбираем выбранный диаметр рабочей арматуры
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index -1 (a cleared list) keeps the previous m_RebarLong. The steel list is still
			// rebuilt, which empties it when nothing is selected.
			if (comboBox1.SelectedIndex >= 0)
			{
				m_RebarLong = comboBox1.SelectedItem as REXBar;
			}
			this.ControlComboSteel(comboBox1, comboBox3, m_ParamLong, editBox6);
		}

		private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboBox4.SelectedIndex >= 0)
			{
				m_HookLong = comboBox4.SelectedItem as REXHook;
			}
		}

		private void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboBox5.SelectedIndex >= 0)
			{
				m_RebarWidth = comboBox5.SelectedItem as REXBar;
			}
			this.ControlComboSteel(comboBox5, comboBox8, m_ParamWidth, editBox7);
		}

		private void comboBox6_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboBox6.SelectedIndex >= 0)
			{
				m_HookWidth = comboBox6.SelectedItem as REXHook;
			}
		}

		/// <summary>
		/// comboBox3 and comboBox8 keep the steel choice in m_ParamLong and m_ParamWidth, which
		/// ControlComboSteel reselects after each bar change.
		/// </summary>
		private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboBox3.SelectedIndex >= 0)
			{
				m_ParamLong = comboBox3.SelectedItem as REXBarParam;
			}
		}

		private void comboBox8_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboBox8.SelectedIndex >= 0)
			{
				m_ParamWidth = comboBox8.SelectedItem as REXBarParam;
			}
		}

		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			// Events raised while SetDialog fills the page are ignored until bStarted is set.
			if (false == bStarted)
			{
				return;
			}
			// Order matters here. Controls are first enabled or greyed, then the steel lists are
			// forced off when ticked. ControlCheckBox then restores, or saves and clears, the
			// values, and the previews are redrawn last because they depend on the checkbox state.
			this.InitializeTextReadOnly(this.Controls, this.checkBox1.Checked);

			// QA
			if(checkBox1.Checked)
			{
				this.comboBox3.Enabled = false;
				this.comboBox8.Enabled = false;
			}

			this.ControlCheckBox();
			this.InitializePictureBox();
		}

		private void editBox3_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The list index maps straight into InfoData's cover collection through the int
			// overload of Get_ReinfCover, so the list order must match the collection order. In
			// text-box mode the index is ignored.
			if (!editBox3.TextBoxMode && editBox3.SelectedIndex >= 0)
			{
				m_Cover = m_Data.InfoData.Get_ReinfCover(editBox3.SelectedIndex);
			}
		}

		private void editBox3_TextChanged(object sender, EventArgs e)
		{
			// Only values above 0.0001 replace m_Cover, as a new cover with an empty name and the
			// entered distance. For example, entering 0.05 gives a cover of distance 0.05, while
			// entering 0 keeps the previous cover. In ASD the value is read from the inner
			// EditBox, where the units were bound.
			if (bASD)
			{
				if (m_Dfm.GetDataBase(this.editBox3.EditBox) > 0.0001)
				{
					m_Cover = new REXCover("", m_Dfm.GetDataBase(this.editBox3.EditBox));
				}
			}
			else
			{
				if (m_Dfm.GetDataBase(editBox3) > 0.0001)
				{
					m_Cover = new REXCover("", m_Dfm.GetDataBase(editBox3));
				}
			}
		}

		private void editBox4_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Same index rule as editBox3, storing into m_Coverl.
			if (!editBox4.TextBoxMode && editBox4.SelectedIndex >= 0)
			{
				m_Coverl = m_Data.InfoData.Get_ReinfCover(editBox4.SelectedIndex);
			}
		}

		private void editBox4_TextChanged(object sender, EventArgs e)
		{
			// Same threshold and binding rule as editBox3_TextChanged, replacing m_Coverl.
			if (bASD)
			{
				if (m_Dfm.GetDataBase(this.editBox4.EditBox) > 0.0001)
				{
					m_Coverl = new REXCover("", m_Dfm.GetDataBase(this.editBox4.EditBox));
				}
			}
			else
			{
				if (m_Dfm.GetDataBase(editBox4) > 0.0001)
				{
					m_Coverl = new REXCover("", m_Dfm.GetDataBase(editBox4));
				}
			}
		}

		private void editBox5_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Same index rule as editBox3, storing into m_Coverb.
			if (!editBox5.TextBoxMode && editBox5.SelectedIndex >= 0)
			{
				m_Coverb = m_Data.InfoData.Get_ReinfCover(editBox5.SelectedIndex);
			}
		}

		private void editBox5_TextChanged(object sender, EventArgs e)
		{
			// Same threshold and binding rule as editBox3_TextChanged, replacing m_Coverb.
			if (bASD)
			{
				if (m_Dfm.GetDataBase(this.editBox5.EditBox) > 0.0001)
				{
					m_Coverb = new REXCover("", m_Dfm.GetDataBase(this.editBox5.EditBox));
				}
			}
			else
			{
				if (m_Dfm.GetDataBase(editBox5) > 0.0001)
				{
					m_Coverb = new REXCover("", m_Dfm.GetDataBase(editBox5));
				}
			}
		}

		#endregion
	}
}
