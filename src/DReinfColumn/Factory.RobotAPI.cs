using System;
using System.Collections.Generic;

using REX.Common;
using REX.Common.Robot;
using REX.Common.Parameters;
using static REX.Common.REXSystem;

namespace REX.DReinfColumn
{
    /// <summary>
    /// Класс создания и работы с арматурой при работе напрямую через API
    /// </summary>
    internal class ReinfFactoryRobotAPI : ReinfFactoryRobot, IReinfFactoryRobotAPI, ReinfFactoryDrawingAPI, ReinfFactoryAPI
    {
        public ReinfFactoryRobotAPI(REX.Common.REXExtension Extension)
            : base(Extension)
        {
        }

        /// <summary>
        /// Расчет результата теста для REXElementData
        /// </summary>
        /// <returns></returns>
        public bool CompareReinforcement(API.REXElementData objElem1, API.REXElementData objElem2)
        {
            return false;
        }

        /// <summary>
        /// Получение объекта данных REXElementData по элементу
        /// </summary>
        /// <returns></returns>
        public API.REXElementData GetElementData(object objElem, ref object objMappingData)
        {
            return new API.REXElementData();
        }

        /// <summary>
        /// Получение расширенного объекта данных REXElementData по элементу
        /// </summary>
        /// <returns></returns>
        public API.REXElementData GetExtendedElementData(object objElem, ref object objMappingData,
            out string Name, out string Mark, out double ReinforcementVolume, out bool ReinforcementExist,
            out bool REXDataExist, out List<object> Levels, out object Material)
        {
            // Every out value is set to an empty or neutral value, and the method returns null.
            Name = "";
            Mark = "";
            ReinforcementVolume = 0;
            ReinforcementExist = false;
            REXDataExist = false;
            Levels = new List<object>();
            Material = null;
            return null;
        }

        /// <summary>
        /// Создание арматуры из модели
        /// </summary>
        /// <returns></returns>
        public List<string> Draw(List<object> objElem, bool Progress, object objMappingData, ref string ObjectID)
        {
            // ObjectID is cleared first, so it stays empty on every failure path.
            ObjectID = "";

            //Объект расширения
            Extension MyStaticExt = (Extension)ThisExtension;

            List<string> resErr = new List<string>();
            // Errors and the counter are reset on each call so results from an earlier run do not
            // carry over.
            MyStaticExt.ClearErrors();
            MyStaticExt.Data.InitializeCounter = 0;

            bool bErr = false;
            if (objElem != null && objElem.Count > 0)
            {
                // These are set before OnSetDialogs and OnRun so that both run without UI in this
                // context.
                MyStaticExt.ExtensionContext.Control.NoUI = true;
                MyStaticExt.ExtensionContext.Control.RunContext = "GalriVo";

                m_RcColumn = null;

                // Only the first element whose first entry is a project component is used. Further
                // elements are ignored.
                foreach (object oSeqElem in objElem)
                {
                    API.IElement oElement = oSeqElem as API.IElement;
                    if (oElement != null && oElement.Elements.Count > 0)
                    {
                        RobotOM.IRobotProjectComponent oPrComp = oElement.Elements[0] as RobotOM.IRobotProjectComponent;
                        if (oPrComp != null)
                        {
                            m_RcColumn = oPrComp.Data as RobotOM.IRConcrColumn;
                            break;
                        }
                    }
                }

                // m_RcColumn is a field and is cleared before the search above, so this check only
                // sees a column found in this call.
                if (m_RcColumn != null)
                {
                    //Данные настроек армирования
                    API.Reinforcement.ReinforcementSettings RnfSettings = objMappingData as API.Reinforcement.ReinforcementSettings;
                    m_Settings = new RobotReinfSettings(RnfSettings);

                    IsLoadedFromHost = MyStaticExt.Robot.Parameters.LoadFromHost(m_RcColumn.UniqueId, DataOperationType.InternalDataIO);

                    //Был ли объект создан плагином (проверяем если ли в объекте данные о армировании)
                    if (IsLoadedFromHost && (MyStaticExt.Data.ParamRnf.Exist || MyStaticExt.Data.ArbitRnf.Exist))
                    {
                        m_Settings.IsReinfObject = true;
                    }
                    else
                    {
                        m_Settings.IsReinfObject = false;
                    }

                    //Установка диалогов
                    OnSetDialogs();

                    //Установка арматуры
                    OnRun();

                    ObjectID = m_AsdObjectId;

                    // An empty object id after OnRun is treated as a failed placement.
                    if (m_AsdObjectId == "")
                    {
                        bErr = true;
                    }

                }
                else
                {
                    bErr = true;
                }
            }
            else
            {
                bErr = true;
            }

            //Вывод ошибок
            if (bErr)
            {
                string sErrName = "";
                // At most one error is reported. %s becomes the first element name, or an empty
                // string when there are no names.
                if (m_Settings.ElementNames.Count > 0)
                {
                    sErrName = m_Settings.ElementNames[0];
                }
                resErr.Add(REX.DReinfColumn.Resources.Strings.Texts.ErrorDraw.Replace("%s", sErrName));
            }

            // An empty list means success.
            return resErr;
        }

        /// <summary>
        /// Создание арматуры в Revit
        /// </summary>
        /// <param name="Elements">Элементы</param>
        /// <param name="MappingSettings">Настройки трансфомации</param>
        /// <param name="TransferGeometry">Делать трансформацию геометрии</param>
        /// <param name="TransferReinforcement">Делать трансфомацию арматуры</param>
        /// <param name="FreezeReinforcement">Делать арматуру в элементе фиксированной</param>
        /// <param name="Progress">Отображать панель прогресса</param>
        /// <returns>В случае вохникновения ошибки возвращаем список ошибок со строковым описанием</returns>
        public List<string> Revit2Robot(List<object> Elements, object MappingSettings,
            bool TransferGeometry, bool TransferReinforcement, bool FreezeReinforcement,
            bool Progress, object RobotRcElement)
        {
            // Returns null, not an empty list.
            return null;
        }

        /// <summary>
        /// Создание армирования в Офисе
        /// </summary>
        /// <param name="Elements">Элементы</param>
        /// <param name="MappingSettings">Настройки трансфомации</param>
        /// <param name="Progress">Отображать панель прогресса</param>
        /// <returns>В случае вохникновения ошибки возвращаем список ошибок со строковым описанием</returns>
        public List<string> Robot2Revit(List<object> Elements, object MappingSettings, bool Progress, object RobotRcElement)
        {
            //Не занимается данной функцией
            return null;
        }

        /// <summary>
        /// Задание коробочной модели
        /// </summary>
        /// <param name="BoxModel">Коробочная модель</param>
        public bool SetBoxModel(object BoxModel)
        {
            return false;
        }

        #region Методы которые не работают с прямыми данными
        /// <summary>
        /// Расчет результата теста REXElementData
        /// </summary>
        /// <returns></returns>
        public bool Compare(API.REXElementData objElem1, API.REXElementData objElem2)
        {
            return false;
        }

        /// <summary>
        /// Получение объекта данных REXElementData по элементу
        /// </summary>
        /// <returns></returns>
        public API.REXElementData GetElementData(object objElem)
        {
            return null;
        }

        /// <summary>
        /// Проверка на принадлежность реализации интерфейса
        /// </summary>
        /// <returns></returns>
        public bool IsOwner(object objElem)
        {
            return false;
        }

        /// <summary>
        /// Проверка на принадлежность реализации интерфейса
        /// </summary>
        /// <returns></returns>
        public bool IsOwner(List<object> objElem)
        {
            return false;
        }

        /// <summary>
        /// Создание арматуры из модели
        /// </summary>
        /// <returns></returns>
        public List<string> Execute(object objElem, string template)
        {
            return null;
        }

        /// <summary>
        /// Создание арматуры из модели
        /// </summary>
        /// <returns></returns>
        public List<string> Execute(List<object> objElem, string template, bool Progress)
        {
            return null;
        }

        /// <summary>
        /// Проверка шаблона на возможность применения армирования к элементу
        /// </summary>
        /// <returns></returns>
        public bool IsValidTemplate(API.REXElementData objElem, string template)
        {
            return false;
        }

        #endregion

    }
}
