using System;
using System.Collections.Generic;
using REX.Common.Revit.Geometry;
using Autodesk.Revit.DB.Structure;

namespace REX.Common.Revit.Concrete
{
    /// <summary>
    /// Класс описывает тип объекта REXSupportSpan
    /// </summary>
    class REXSupportSpan : REXSupport
    {
        /// <summary>
        /// Хранилище пролётов REXSupportSpan
        /// </summary>
        List<double> GroupSpan;
        /// <summary>
        /// Конструктор класса REXSupportSpan
        /// </summary>
        /// <param name="Object"> Объект типа REXElement </param>
        /// <param name="ElementMngr"> Объект типа REXElementMngr </param>
        public REXSupportSpan(REXElement Object, REXElementMngr ElementMngr)
            : base(Object, ElementMngr)
        {
            GroupSpan = new List<double>();
        }
        /// <summary>
        /// Добавление длинны пролёта
        /// </summary>
        /// <param name="lenSpan"> длинна пролета </param>
        /// <returns> Булевый тип </returns>
        public bool AddSpan(double lenSpan)
        {
            // Zero and negative lengths are rejected, so the record-to-segment count stays as it
            // was and the caller can react to false.
            if (lenSpan > 0)
            {
                GroupSpan.Add(lenSpan);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Определение наличия опоры
        /// </summary>
        /// <param name="numberSupp"> Номер опоры </param>
        /// <returns> Булевый тип </returns>
        public override bool Get_ExistSupp(int numberSupp)
        {
            // The first and last records are always treated as supports, even when the base class
            // reports none there.
            int n = Get_CountAllRecords - 1;
            if (base.Get_ExistSupp(numberSupp) || numberSupp == 0 || numberSupp == n)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Определение количества пролётов
        /// </summary>
        public int Get_CountSpan
        {
            get
            {
                int count = 0;
                if (CheckSuppSpan == true)
                {
                    // Starts at 1 because the support at record 0 opens the first span; each later
                    // support closes one span.
                    for (int i = 1; i < Get_CountAllRecords; i++)
                    {
                        if (Get_ExistSupp(i) == true)
                        {
                            count++;
                        }
                    }
                }
                return count;
            }
        }
        /// <summary>
        /// Определение длинны пролета
        /// </summary>
        /// <param name="numberPlaceSpan"> Номер пролёта </param>
        /// <returns> Длинну пролёта </returns>
        public double Get_LegthSpan(int numberPlaceSpan)
        {
            if (CheckIndx(numberPlaceSpan))
            {
                // Counts supports seen so far; the span numbered k starts at the support reached
                // when this becomes k, so -1 means none reached yet.
                int indx = -1;
                if (CheckSuppSpan == true)
                {
                    for (int i = 0; i < Get_CountAllRecords; i++)
                    {
                        if (Get_ExistSupp(i) == true)
                        {
                            indx++;
                        }
                        if (indx == numberPlaceSpan)
                        {
                            double lenSpan = 0;
                            // Sums segments from this support up to the next support or the last
                            // record; segment j - 1 lies between records j - 1 and j.
                            for (int j = i + 1; j < Get_CountAllRecords; j++)
                            {
                                if (Get_ExistSupp(j) == false)
                                {
                                    // A record without a support only extends the current span.
                                    lenSpan += GroupSpan[j - 1];
                                }
                                else if (Get_ExistSupp(j) == true || j + 1 == Get_CountAllRecords)
                                {
                                    lenSpan += GroupSpan[j - 1];
                                    return lenSpan;
                                }
                            }
                        }
                    }
                }
            }
            return 0;
        }
        /// <summary>
        /// Определение длины пролета между осями опор
        /// </summary>
        /// <param name="numberPlaceSpan"> Номер пролёта </param>
        /// <returns> Длинну пролета </returns>
        public double Get_LegthSpanBetweenSupp(int numberPlaceSpan)
        {
            if (CheckIndx(numberPlaceSpan))
            {
                // Subtracts half of each bounding support's width: a span of 6.0 between supports
                // of widths 0.4 and 0.6 gives 6.0 - 0.2 - 0.3 = 5.5.
                return Get_LegthSpan(numberPlaceSpan) - Get_WidthSupp(numberPlaceSpan) / 2.0 - Get_WidthSupp(numberPlaceSpan + 1) / 2.0;
            }
            return 0;
        }
        /// <summary>
        /// Метод проверяет корректность индексации
        /// </summary>
        /// <param name="indx"> Номер пролёта или опоры </param>
        bool CheckIndx(int indx)
        {
            // Span numbers run from 0 to Get_CountSpan - 1.
            if (indx >= 0 && indx < Get_CountSpan)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Определение возможности пользоваться методами определения длин пролетов
        /// </summary>
        bool CheckSuppSpan
        {
            get
            {
                // Segment lengths must be one fewer than records, so that GroupSpan[j - 1] exists
                // for every record j from 1 on; otherwise no spans are counted and every length is
                // 0.
                if (Get_CountAllRecords == (GroupSpan.Count + 1))
                {
                    return true;
                }
                return false;
            }
        }
    }
}
