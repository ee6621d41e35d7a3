/*
 * Keeps, for one main structural element, the groups of elements that support it and answers
 * questions about them per support position. Each group pairs a list of elements with a parallel
 * list of REXTypeSupport values that say where each element bears (DOWN, CENTER, UP or DOWN_UP).
 * AddSupp stores these lists and hands every group the element manager. The PlaceSupport filter
 * decides which entries count, and the public getters take a place number that skips groups with
 * no matching entry; GetPlaceIndex turns that number into a list index. Per group, the code
 * derives a combined support type, a joint-or-separate connection flag set from material, element
 * kind and section width, and a bearing width taken from bounding-box edges or, failing that, from
 * offset axis intersections.
 */
using System;
using System.Collections.Generic;
using REX.Common.Revit.Geometry;
using REX.Common.Geometry;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace REX.Common.Revit.Concrete
{
    /// <summary>
    /// Two numberings are in use. Get_ExistSupp and CheckIndxAll take a raw index into the group
    /// list, while every other indexed getter takes a place number that counts only groups with at
    /// least one entry matching m_placeSupport. Example: if the groups match as [yes, no, yes],
    /// place numbers 0 and 1 map to raw indices 0 and 2, Get_CountSupp is 2 and Get_CountAllRecords
    /// is 3.
    /// </summary>
    class REXSupport
    {
        /// <summary>
        /// Position filter read by every place-based getter. Changing it through PlaceSupport
        /// changes which groups exist and so renumbers the place numbers. The constructor does not
        /// set it.
        /// </summary>
        protected REXPlaceSupport m_placeSupport;
        /// <summary>
        /// The supported element itself. Only Get_WidthSupp uses it, as the main element whose axis
        /// the support width is measured against.
        /// </summary>
        protected REXElement m_REXMain;
        /// <summary>
        /// Copied into each group by AddSupp. The groups need it for the BoxModel lookup and the
        /// Information check when they measure widths.
        /// </summary>
        protected REXElementMngr m_REXElementMngr;
        /// <summary>
        /// Groups in insertion order; raw indices are positions in this list.
        /// </summary>
        private List<GroupSupport> m_GroupSupp;

        public REXElementMngr ElementMngr;

        public REXSupport(REXElement Object, REXElementMngr Mngr)
        {
            m_REXMain = Object;
            m_GroupSupp = new List<GroupSupport>();
            m_REXElementMngr = Mngr;
        }

        public REXPlaceSupport PlaceSupport
        {
            get { return m_placeSupport; }
            set { m_placeSupport = value; }
        }

        /// <summary>
        /// Drops all groups but leaves the position filter as it was.
        /// </summary>
        public void Clear()
        {
            m_GroupSupp.Clear();
        }

        /// <summary>
        /// The group reads the two lists pairwise by index, so unequal lengths are refused with
        /// false and nothing is stored. Example: three elements with two types returns false.
        /// </summary>
        public bool AddSupp(List<REXElement> ConnectREXElement, List<REXTypeSupport> ConnectTypeSupp)
        {
            if (ConnectREXElement.Count == ConnectTypeSupp.Count)
            {
                GroupSupport group = new GroupSupport();
                // The caller's lists are stored as they are, not copied, so later changes the
                // caller makes to them show up in this group.
                group.ConnectType = ConnectTypeSupp;
                group.ConnectGroup = ConnectREXElement;
                group.ElementMngr = m_REXElementMngr;
                m_GroupSupp.Add(group);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Takes a raw index. Out of range gives false instead of throwing; otherwise the result is
        /// true when any entry of that group passes CheckPlace for the current filter.
        /// </summary>
        public virtual bool Get_ExistSupp(int numberSupp)
        {
            return CheckIndxAll(numberSupp) && m_GroupSupp[numberSupp].Get_CheckExist(m_placeSupport);
        }

        public int Get_CountAllRecords
        {
            get { return m_GroupSupp.Count; }
        }

        /// <summary>
        /// Recomputed on each read by scanning every group, so CheckIndx, which reads it, rescans
        /// the whole list on every call.
        /// </summary>
        public int Get_CountSupp
        {
            get
            {
                int count = 0;
                for (int indx = 0; indx < m_GroupSupp.Count; indx++)
                {
                    if (Get_ExistSupp(indx))
                        count++;
                }
                return count;
            }
        }

        /// <summary>
        /// Maps the place number to a raw index and combines the group's filtered support types. An
        /// invalid place number yields REXTypeSupport.NULL.
        /// </summary>
        public REXTypeSupport Get_TypeSupp(int numberPlaceSupp)
        {
            if (CheckIndx(numberPlaceSupp))
            {
                int placeIndx = GetPlaceIndex(numberPlaceSupp);
                if (placeIndx >= 0)
                    return m_GroupSupp[placeIndx].Get_TypeSupp(m_placeSupport);
            }
            return REXTypeSupport.NULL;
        }

        /// <summary>
        /// Same lookup as Get_TypeSupp, but returns the group's joint/separate flags masked by the
        /// current filter, or REXTypeSupportConnect.NULL for an invalid place number.
        /// </summary>
        public REXTypeSupportConnect Get_TypeSuppConnect(int numberPlaceSupp)
        {
            if (CheckIndx(numberPlaceSupp))
            {
                int placeIndx = GetPlaceIndex(numberPlaceSupp);
                if (placeIndx >= 0)
                    return m_GroupSupp[placeIndx].Get_TypeSuppConnect(m_placeSupport);
            }
            return REXTypeSupportConnect.NULL;
        }

        /// <summary>
        /// True when more than one filtered element sits at that place. An invalid number gives an
        /// empty list and so false.
        /// </summary>
        public bool Get_ManySupp4Place(int numberPlaceSupp)
        {
            return Get_REXElementList(numberPlaceSupp).Count > 1;
        }

        /// <summary>
        /// Returns only the first filtered element of the group in insertion order, or null for an
        /// invalid place number.
        /// </summary>
        public REXElement Get_REXElement(int numberPlaceSupp)
        {
            if (CheckIndx(numberPlaceSupp))
            {
                List<REXElement> rexElements = Get_REXElementList(numberPlaceSupp);
                if (rexElements.Count != 0)
                    return rexElements[0];
            }
            return null;
        }

        /// <summary>
        /// Reads the requested cut from the first filtered element only. An invalid place number,
        /// or a cut the element lacks, yields a freshly constructed ParamSection rather than null.
        /// Null is returned only when no first element is found.
        /// </summary>
        public ParamSection Get_SectionParam(int numberPlaceSupp, REXSectionTypeCut SectCut)
        {
            ParamSection section = new ParamSection();
            if (CheckIndx(numberPlaceSupp) && GetPlaceIndex(numberPlaceSupp) >= 0)
            {
                REXElement rexElem = Get_REXElement(numberPlaceSupp);
                if (rexElem != null)
                {
                    if (SectCut == REXSectionTypeCut.Base)
                    {
                        if (rexElem.sectionBase != null)
                            section = rexElem.sectionBase;
                    }
                    else if (SectCut == REXSectionTypeCut.Top)
                    {
                        if (rexElem.sectionTop != null)
                            section = rexElem.sectionTop;
                    }
                    else if (SectCut == REXSectionTypeCut.Long)
                    {
                        if (rexElem.sectionLong != null)
                            section = rexElem.sectionLong;
                    }
                    else if (SectCut == REXSectionTypeCut.Width && rexElem.sectionWidth != null)
                    {
                        section = rexElem.sectionWidth;
                    }
                }
                else
                {
                    return null;
                }
            }
            return section;
        }

        /// <summary>
        /// Returns the group's elements whose type passes CheckPlace, in the order they were added.
        /// An invalid place number gives an empty list, never null.
        /// </summary>
        public List<REXElement> Get_REXElementList(int numberPlaceSupp)
        {
            if (CheckIndx(numberPlaceSupp))
            {
                int placeIndx = GetPlaceIndex(numberPlaceSupp);
                if (placeIndx >= 0)
                    return m_GroupSupp[placeIndx].Get_REXElement(m_placeSupport);
            }
            return new List<REXElement>();
        }

        /// <summary>
        /// Works like Get_SectionParam but over every filtered element of the group. Elements
        /// without the requested cut are skipped, so the result can be shorter than the element
        /// list, or empty.
        /// </summary>
        public List<ParamSection> Get_SectionParamList(int numberPlaceSupp, REXSectionTypeCut SectCut)
        {
            List<ParamSection> sections = new List<ParamSection>();
            if (CheckIndx(numberPlaceSupp))
            {
                int placeIndx = GetPlaceIndex(numberPlaceSupp);
                if (placeIndx >= 0)
                {
                    List<REXElement> rexElements = m_GroupSupp[placeIndx].Get_REXElement(m_placeSupport);
                    for (int indx = 0; indx < rexElements.Count; indx++)
                    {
                        if (SectCut == REXSectionTypeCut.Base)
                        {
                            if (rexElements[indx].sectionBase != null)
                                sections.Add(rexElements[indx].sectionBase);
                        }
                        else if (SectCut == REXSectionTypeCut.Top)
                        {
                            if (rexElements[indx].sectionTop != null)
                                sections.Add(rexElements[indx].sectionTop);
                        }
                        else if (SectCut == REXSectionTypeCut.Long)
                        {
                            if (rexElements[indx].sectionLong != null)
                                sections.Add(rexElements[indx].sectionLong);
                        }
                        else if (SectCut == REXSectionTypeCut.Width && rexElements[indx].sectionWidth != null)
                        {
                            sections.Add(rexElements[indx].sectionWidth);
                        }
                    }
                }
            }
            return sections;
        }

        /// <summary>
        /// Measures the group's bearing width against m_REXMain, using only entries that pass the
        /// filter. An invalid place number gives 0.
        /// </summary>
        public double Get_WidthSupp(int numberPlaceSupp)
        {
            if (CheckIndx(numberPlaceSupp))
            {
                int placeIndx = GetPlaceIndex(numberPlaceSupp);
                if (placeIndx >= 0)
                    return m_GroupSupp[placeIndx].Get_WidthSupp(m_REXMain, m_placeSupport);
            }
            return 0;
        }

        /// <summary>
        /// Walks the groups, counting matching ones from -1, and returns the raw index of the group
        /// whose count reaches the requested place number. Every caller checks CheckIndx first, so
        /// for a number in [0, Get_CountSupp) the loop returns from inside. Example: matches [no,
        /// yes, yes] with place number 1. Raw 0 leaves the count at -1, raw 1 makes it 0, raw 2
        /// makes it 1, and 2 is returned.
        /// </summary>
        private int GetPlaceIndex(int numberPlaceSupp)
        {
            int placeIndx = -1;
            for (int indx = 0; indx < m_GroupSupp.Count; indx++)
            {
                if (Get_ExistSupp(indx))
                    placeIndx++;
                if (numberPlaceSupp == placeIndx)
                    return indx;
            }
            return placeIndx;
        }

        /// <summary>
        /// Validates a place number against the count of matching groups, not against the list
        /// length.
        /// </summary>
        private bool CheckIndx(int indx)
        {
            if (indx >= 0 && indx < Get_CountSupp)
                return true;
            return false;
        }

        /// <summary>
        /// Validates a raw index against the full list length.
        /// </summary>
        private bool CheckIndxAll(int indx)
        {
            if (indx >= 0 && indx < m_GroupSupp.Count)
                return true;
            return false;
        }

        /// <summary>
        /// One support group. ConnectGroup[i] bears on the main element at position ConnectType[i],
        /// so both lists must stay the same length and in step.
        /// </summary>
        private class GroupSupport
        {
            public List<REXElement> ConnectGroup;
            public List<REXTypeSupport> ConnectType;
            public REXElementMngr ElementMngr;

            public GroupSupport()
            {
                ConnectGroup = new List<REXElement>();
                ConnectType = new List<REXTypeSupport>();
            }

            public void Clear()
            {
                ConnectType.Clear();
                ConnectGroup.Clear();
            }

            /// <summary>
            /// Combines all entry types without a filter. A DOWN_UP entry is returned at once.
            /// Otherwise DOWN and UP are OR-ed in when present, and CENTER only when no DOWN entry
            /// exists. Example: [CENTER, UP] gives CENTER | UP, while [DOWN, CENTER] gives DOWN
            /// alone.
            /// </summary>
            public REXTypeSupport Get_TypeSupp()
            {
                bool upSupp = false;
                bool downSupp = false;
                bool centerSupp = false;
                REXTypeSupport makeSupp = REXTypeSupport.NULL;

                foreach (REXTypeSupport supportType in ConnectType)
                {
                    if (supportType == REXTypeSupport.DOWN_UP)
                        return supportType;

                    if (supportType == REXTypeSupport.UP)
                        upSupp = true;
                    else if (supportType == REXTypeSupport.CENTER)
                        centerSupp = true;
                    else if (supportType == REXTypeSupport.DOWN)
                        downSupp = true;
                }

                if (downSupp)
                    makeSupp |= REXTypeSupport.DOWN;

                if (!downSupp & centerSupp)
                    makeSupp |= REXTypeSupport.CENTER;

                if (upSupp)
                    makeSupp |= REXTypeSupport.UP;

                return makeSupp;
            }

            /// <summary>
            /// Same combination as the unfiltered overload, but counts only entries that pass
            /// CheckPlace for placeSupport. When no entry passes, the result stays
            /// REXTypeSupport.NULL.
            /// </summary>
            public REXTypeSupport Get_TypeSupp(REXPlaceSupport placeSupport)
            {
                bool upSupp = false;
                bool downSupp = false;
                bool centerSupp = false;
                REXTypeSupport makeSupp = REXTypeSupport.NULL;

                foreach (REXTypeSupport supportType in ConnectType)
                {
                    if (CheckPlace(supportType, placeSupport))
                    {
                        if (supportType == REXTypeSupport.DOWN_UP)
                            return supportType;

                        if (supportType == REXTypeSupport.UP)
                            upSupp = true;
                        else if (supportType == REXTypeSupport.CENTER)
                            centerSupp = true;
                        else if (supportType == REXTypeSupport.DOWN)
                            downSupp = true;
                    }
                }

                if (downSupp)
                    makeSupp |= REXTypeSupport.DOWN;

                if (!downSupp && centerSupp)
                    makeSupp |= REXTypeSupport.CENTER;

                if (upSupp)
                    makeSupp |= REXTypeSupport.UP;

                return makeSupp;
            }

            /// <summary>
            /// For each of the DOWN, CENTER and UP positions, decides whether the connection is
            /// joint (code 1) or separate (code 2). At each position the entry with the widest base
            /// section wins and its code replaces any earlier one, so each position keeps only one
            /// code. Widths are compared with a strict less-than starting from 0. A tie therefore
            /// keeps the earlier entry, and an entry whose section width is 0 never marks its
            /// position.
            /// </summary>
            public REXTypeSupportConnect Get_TypeSuppConnect()
            {
                double upWidthColumn = 0;
                double downWidthColumn = 0;
                double centerWidthColumn = 0;
                bool isUp = false;
                bool isDown = false;
                bool isCenter = false;

                int upTypeColumn = 0;
                int downTypeColumn = 0;
                int centerTypeColumn = 0;

                REXTypeSupportConnect makeSupp = REXTypeSupportConnect.NULL;

                for (int indx = 0; indx < ConnectGroup.Count; indx++)
                {
                    REXElement connect = ConnectGroup[indx];
                    REXTypeSupport place = ConnectType[indx];
                    FamilyInstance elem = connect.familyInst as FamilyInstance;
                    StructuralMaterialType isConcrete = StructuralMaterialType.Other;
                    // Width of the element's base-section contour along X; 0 when the element has
                    // no base section.
                    double valueB = GetRectBSupp(connect.sectionBase);

                    // An element whose familyInst is not a FamilyInstance keeps the Other
                    // material, which the branches below treat as non-concrete.
                    if (elem != null)
                    {
                        isConcrete = REXGeometryRvt.GetFamilyMaterial(elem);
                    }

                    // A column in line with the element (CENTER) gives type 1 when concrete and type 2
                    // otherwise; a column under or over it counts as a concrete beam does.
                    if (connect.typeElement == REXElementType.Column && place == REXTypeSupport.CENTER)
                    {
                        // Both CENTER tests use the same widest-so-far rule, so the code left in
                        // centerTypeColumn belongs to the widest CENTER column seen.
                        if (isConcrete == StructuralMaterialType.Concrete && (centerWidthColumn < valueB))
                        {
                            isCenter = true;
                            centerTypeColumn = 1;
                            centerWidthColumn = valueB;
                        }
                        if (isConcrete != StructuralMaterialType.Concrete && (centerWidthColumn < valueB))
                        {
                            isCenter = true;
                            centerTypeColumn = 2;
                            centerWidthColumn = valueB;
                        }
                    }
                    else if ((connect.typeElement == REXElementType.Beam || connect.typeElement == REXElementType.Column) && isConcrete == StructuralMaterialType.Concrete ||
                             connect.typeElement == REXElementType.Unknown && isConcrete == StructuralMaterialType.Concrete ||
                             connect.typeElement == REXElementType.Unknown && isConcrete == StructuralMaterialType.Other)
                    {
                        // This branch and the two after it handle only UP, DOWN and DOWN_UP
                        // entries, so a non-column entry at CENTER changes nothing. A non-concrete
                        // column outside CENTER matches none of the branches and is also skipped.
                        // Concrete beams and columns, and Unknown-type elements whose material is
                        // Concrete or Other, count as joint here.
                        if (place == REXTypeSupport.UP && (upWidthColumn < valueB))
                        {
                            isUp = true;
                            upTypeColumn = 1;
                            upWidthColumn = valueB;
                        }
                        if (place == REXTypeSupport.DOWN && (downWidthColumn < valueB))
                        {
                            isDown = true;
                            downTypeColumn = 1;
                            downWidthColumn = valueB;
                        }
                        // A DOWN_UP entry competes for both the UP slot and the DOWN slot, each
                        // against its own widest-so-far width.
                        if (place == REXTypeSupport.DOWN_UP && (upWidthColumn < valueB))
                        {
                            isUp = true;
                            upTypeColumn = 1;
                            upWidthColumn = valueB;
                        }
                        if (place == REXTypeSupport.DOWN_UP && (downWidthColumn < valueB))
                        {
                            isDown = true;
                            downTypeColumn = 1;
                            downWidthColumn = valueB;
                        }

                    }
                    else if (connect.typeElement == REXElementType.Beam)
                    {
                        // Only beams whose material is not Concrete reach this branch. They set
                        // the separate code 2 under the same width and DOWN_UP rules.
                        if (place == REXTypeSupport.UP && (upWidthColumn < valueB))
                        {
                            isUp = true;
                            upTypeColumn = 2;
                            upWidthColumn = valueB;
                        }
                        if (place == REXTypeSupport.DOWN && (downWidthColumn < valueB))
                        {
                            isDown = true;
                            downTypeColumn = 2;
                            downWidthColumn = valueB;
                        }
                        if (place == REXTypeSupport.DOWN_UP && (upWidthColumn < valueB))
                        {
                            isUp = true;
                            upTypeColumn = 2;
                            upWidthColumn = valueB;
                        }
                        if (place == REXTypeSupport.DOWN_UP && (downWidthColumn < valueB))
                        {
                            isDown = true;
                            downTypeColumn = 2;
                            downWidthColumn = valueB;
                        }
                    }
                    else if (connect.typeElement == REXElementType.Brace)
                    {
                        // Braces of any material reach this branch and also set code 2.
                        if (place == REXTypeSupport.UP && (upWidthColumn < valueB))
                        {
                            isUp = true;
                            upTypeColumn = 2;
                            upWidthColumn = valueB;
                        }
                        if (place == REXTypeSupport.DOWN && (downWidthColumn < valueB))
                        {
                            isDown = true;
                            downTypeColumn = 2;
                            downWidthColumn = valueB;
                        }
                        if (place == REXTypeSupport.DOWN_UP && (upWidthColumn < valueB))
                        {
                            isUp = true;
                            upTypeColumn = 2;
                            upWidthColumn = valueB;
                        }
                        if (place == REXTypeSupport.DOWN_UP && (downWidthColumn < valueB))
                        {
                            isDown = true;
                            downTypeColumn = 2;
                            downWidthColumn = valueB;
                        }
                    }
                }

                // Turns the surviving code of each position into one flag. A position that was
                // never marked adds nothing, so an empty group returns REXTypeSupportConnect.NULL.
                if (isDown && (downTypeColumn == 1))
                    makeSupp |= REXTypeSupportConnect.DOWN_JOINT;
                if (isDown && (downTypeColumn == 2))
                    makeSupp |= REXTypeSupportConnect.DOWN_SEPERATE;

                if (isCenter && (centerTypeColumn == 1))
                    makeSupp |= REXTypeSupportConnect.CENTER_JOINT;
                if (isCenter && (centerTypeColumn == 2))
                    makeSupp |= REXTypeSupportConnect.CENTER_SEPRATE;

                if (isUp && (upTypeColumn == 1))
                    makeSupp |= REXTypeSupportConnect.UP_JOINT;
                if (isUp && (upTypeColumn == 2))
                    makeSupp |= REXTypeSupportConnect.UP_SEPERATE;

                return makeSupp;
            }

            /// <summary>
            /// Computes the unfiltered flags and keeps those of the positions set in placeSupport.
            /// Unlike Get_TypeSupp(placeSupport), entries are not filtered through CheckPlace here,
            /// so a DOWN_UP entry that was counted in both the UP and DOWN slots shows up for
            /// either position. Example: flags DOWN_JOINT | UP_SEPERATE with placeSupport UP give
            /// UP_SEPERATE.
            /// </summary>
            public REXTypeSupportConnect Get_TypeSuppConnect(REXPlaceSupport placeSupport)
            {
                REXTypeSupportConnect mngr = Get_TypeSuppConnect();
                REXTypeSupportConnect result = REXTypeSupportConnect.NULL;

                // JOINT is tested first. Only one code survives per position, so the else branch
                // matters only when the joint flag is absent.
                if ((placeSupport & REXPlaceSupport.DOWN) != 0)
                {
                    if ((mngr & REXTypeSupportConnect.DOWN_JOINT) != 0)
                        result |= REXTypeSupportConnect.DOWN_JOINT;
                    else if ((mngr & REXTypeSupportConnect.DOWN_SEPERATE) != 0)
                        result |= REXTypeSupportConnect.DOWN_SEPERATE;
                }

                if ((placeSupport & REXPlaceSupport.CENTER) != 0)
                {
                    if ((mngr & REXTypeSupportConnect.CENTER_JOINT) != 0)
                        result |= REXTypeSupportConnect.CENTER_JOINT;
                    else if ((mngr & REXTypeSupportConnect.CENTER_SEPRATE) != 0)
                        result |= REXTypeSupportConnect.CENTER_SEPRATE;
                }

                if ((placeSupport & REXPlaceSupport.UP) != 0)
                {
                    if ((mngr & REXTypeSupportConnect.UP_JOINT) != 0)
                        result |= REXTypeSupportConnect.UP_JOINT;
                    else if ((mngr & REXTypeSupportConnect.UP_SEPERATE) != 0)
                        result |= REXTypeSupportConnect.UP_SEPERATE;
                }

                return result;
            }

            /// <summary>
            /// Returns the stored list itself, so changes made through it alter the group.
            /// </summary>
            public List<REXElement> Get_REXElement()
            {
                return ConnectGroup;
            }

            /// <summary>
            /// Keeps the index pairing: the element at i is taken when ConnectType[i] passes
            /// CheckPlace.
            /// </summary>
            public List<REXElement> Get_REXElement(REXPlaceSupport placeSupport)
            {
                List<REXElement> rexElements = new List<REXElement>();

                for (int indx = 0; indx < ConnectType.Count; indx++)
                {
                    REXTypeSupport typeSupp = ConnectType[indx];
                    if (CheckPlace(typeSupp, placeSupport))
                    {
                        rexElements.Add(ConnectGroup[indx]);
                    }
                }

                return rexElements;
            }

            /// <summary>
            /// Stops at the first passing entry; an empty group gives false.
            /// </summary>
            public bool Get_CheckExist(REXPlaceSupport placeSupport)
            {
                for (int indx = 0; indx < ConnectType.Count; indx++)
                {
                    REXTypeSupport typeSupp = ConnectType[indx];
                    if (CheckPlace(typeSupp, placeSupport))
                    {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Measures against all three positions at once. Any entry whose type shares a bit with
            /// one of them is measured, and so is any DOWN_UP entry.
            /// </summary>
            public double Get_WidthSupp(REXElement REXElemMain)
            {
                REXPlaceSupport plSupp = REXPlaceSupport.CENTER |
                                            REXPlaceSupport.DOWN |
                                            REXPlaceSupport.UP;

                return DimSupport(REXElemMain, plSupp);
            }

            public double Get_WidthSupp(REXElement REXElemMain, REXPlaceSupport placeSupport)
            {
                return DimSupport(REXElemMain, placeSupport);
            }




            /// <summary>
            /// The place flags are cast to REXTypeSupport and tested bit by bit against the entry
            /// type, so a match needs shared numeric bits. Because &amp;&amp; binds tighter than
            /// ||, a DOWN_UP entry also passes for any filter other than exactly CENTER. Example:
            /// the filter DOWN | CENTER admits a DOWN_UP entry; the filter CENTER admits it only if
            /// the bit test already matches.
            /// </summary>
            private bool CheckPlace(REXTypeSupport supportType, REXPlaceSupport placeSupport)
            {
                if (((supportType & (REXTypeSupport)placeSupport) != 0) || (supportType == REXTypeSupport.DOWN_UP) && (placeSupport != REXPlaceSupport.CENTER))
                    return true;
                return false;
            }

            /// <summary>
            /// Returns the largest per-element width among entries that pass the filter and have a
            /// base section, or 0 when none does. When GetLineDirection returns 2 for the main
            /// element's axis, no entry is measured and the result is 0.
            /// </summary>
            private double DimSupport(REXElement REXElemMain, REXPlaceSupport placeSupport)
            {
                double width = 0;
                double width1 = 0;
                if (REXGeometryRvt.GetLineDirection(REXElemMain.rvtStartPoint, REXElemMain.rvtEndPoint) != 2)
                {
                    for (int indx = 0; indx < ConnectGroup.Count; indx++)
                    {
                        if (CheckPlace(ConnectType[indx], placeSupport))
                        {
                            REXElement rexSuppElem = ConnectGroup[indx];
                            if (rexSuppElem.sectionBase != null)
                            {
                                width1 = GetSuppLineElem(REXElemMain, rexSuppElem);
                                if (width < width1)
                                {
                                    width = width1;
                                }
                            }
                        }
                    }
                }
                return width;
            }

            /// <summary>
            /// Takes the first two points of the contour's boundary box and returns their X
            /// distance. A null section or an empty box gives 0. Example: points (0.1, 0, 0) and
            /// (0.5, 0.3, 0) give 0.4.
            /// </summary>
            private double GetRectBSupp(ParamSection parmSect)
            {
                if (parmSect != null)
                {
                    XYZArray XYZArrayOut = REXGeometryRvt.GetBoundaryBox(parmSect.rvtContourFaceCoord);
                    if (XYZArrayOut.Size != 0)
                    {
                        XYZ StartPoint = XYZArrayOut[0];
                        XYZ EndPoint = XYZArrayOut[1];

                        return Math.Abs(StartPoint.X - EndPoint.X);
                    }
                }
                return 0;
            }

            /// <summary>
            /// Chooses the method from the manager's Information text. "BeamInsideWall" uses the
            /// support element's own length; any other text uses the bounding-box edge method. Only
            /// when the chosen method reports failure through its out flag does the code fall back
            /// to axis intersection in 3D. The special method always reports success, so it never
            /// falls back. The fallback's result is returned even if the fallback fails too, in
            /// which case it is 0.
            /// </summary>
            private double GetSuppLineElem(REXElement RexElemMain, REXElement RexElemAdd)
            {
                bool commonSolution;
                double result = 0;
                if (ElementMngr.Information == "BeamInsideWall")
                {
                    result = this.GetSuppLineElemSpecial(RexElemMain, RexElemAdd, false, out commonSolution);
                }
                else
                {
                    result = this.GetSuppLineElemNew(RexElemMain, RexElemAdd, true, out commonSolution);
                }

                if (commonSolution)
                    return result;

                //Если с новым алгоритмом (соосные фамилии не могут быть опорами) не получилось, то исходный.
                //Сделано, чтобы было возможно получить корректную ширину опоры у примыкающей рамы. 
                //По пневмо разработал маленьких балок,
                //которые сделаны в раме и должны быть опорами с заделками для шарнирно-опертых балок.

                result = this.GetSuppLineElem(RexElemMain, RexElemAdd, false, out commonSolution);

                return result;
            }

            /// <summary>
            /// Ignores the main element and flat and always reports success. The width is the
            /// distance between the support element's start and end points.
            /// </summary>
            private double GetSuppLineElemSpecial(REXElement RexElemMain, REXElement RexElemAdd, bool flat, out bool ok)
            {
                ok = true;
                return REXGeometry.GetDistance(RexElemAdd.rvtStartPoint.getDblArray(), RexElemAdd.rvtEndPoint.getDblArray());
            }

            /// <summary>
            /// Measures where the support element's bounding box meets the main element's box. Both
            /// boxes are fetched from ElementMngr.BoxModel by element id value. Edge points are
            /// then requested for three edges, plus two more when the support is a wall, and any
            /// edge that yields points sets FindReazResults. flat is not read here.
            /// </summary>
            private double GetSuppLineElemNew(REXElement RexElemMain, REXElement RexElemAdd, bool flat, out bool ok)
            {
                ok = true;
                REXBoundBoxRevitElement CalcBoxModel = ElementMngr.BoxModel[RexElemMain.familyInst.Id.Value];
                REXBoundBoxRevitElement CalcBoxRelation = ElementMngr.BoxModel[RexElemAdd.familyInst.Id.Value];

                XYZ StartPoint = new XYZ();
                XYZ EndPoint = new XYZ();

                bool FindReazResults = false;
                XYZ MinPoint1 = null;
                XYZ MaxPoint1 = null;
                if (ElementMngr.GetEdgePoints(RexElemMain, RexElemAdd, CalcBoxModel, CalcBoxRelation, EBoundBoxLine.FrontTopEdge, ref MinPoint1, ref MaxPoint1))
                {
                    FindReazResults = true;
                }

                XYZ MinPoint2 = null;
                XYZ MaxPoint2 = null;
                if (ElementMngr.GetEdgePoints(RexElemMain, RexElemAdd, CalcBoxModel, CalcBoxRelation, EBoundBoxLine.BackTopEdge, ref MinPoint2, ref MaxPoint2))
                {
                    FindReazResults = true;
                }

                XYZ MinPoint3 = null;
                XYZ MaxPoint3 = null;
                if (ElementMngr.GetEdgePoints(RexElemMain, RexElemAdd, CalcBoxModel, CalcBoxRelation, EBoundBoxLine.BottomBackEdge, ref MinPoint3, ref MaxPoint3))
                {
                    FindReazResults = true;
                }

                XYZ MinPoint4 = null;
                XYZ MaxPoint4 = null;
                // The two side edges are queried only for walls; for other element types
                // MinPoint4, MaxPoint4, MinPoint5 and MaxPoint5 stay null.
                if (RexElemAdd.typeElement == REXElementType.Wall && ElementMngr.GetEdgePoints(RexElemMain, RexElemAdd, CalcBoxModel, CalcBoxRelation, EBoundBoxLine.LeftBackEdge, ref MinPoint4, ref MaxPoint4))
                {
                    FindReazResults = true;
                }

                XYZ MinPoint5 = null;
                XYZ MaxPoint5 = null;
                if (RexElemAdd.typeElement == REXElementType.Wall && ElementMngr.GetEdgePoints(RexElemMain, RexElemAdd, CalcBoxModel, CalcBoxRelation, EBoundBoxLine.RightBackEdge, ref MinPoint5, ref MaxPoint5))
                {
                    FindReazResults = true;
                }

                // When no edge yields points, failure is reported through ok and the width is 0.
                if (FindReazResults)
                {
                    // For a wall only the two side-edge results count: their Z values are sorted,
                    // and the span between lowest and highest is the width. Example: Z values 3.0,
                    // 0.0, 3.0, 0.0 give 3.0. With fewer than two values the width is 0 and ok
                    // stays true, so the caller does not fall back, even when only the first three
                    // edges found points.
                    if (RexElemAdd.typeElement == REXElementType.Wall)
                    {
                        List<double> wallOut = new List<double>();
                        if (MinPoint4 != null) { wallOut.Add(MinPoint4.Z); }
                        if (MinPoint5 != null) { wallOut.Add(MinPoint5.Z); }
                        if (MaxPoint4 != null) { wallOut.Add(MaxPoint4.Z); }
                        if (MaxPoint5 != null) { wallOut.Add(MaxPoint5.Z); }

                        if (wallOut.Count > 1) { wallOut.Sort(); }
                        if (wallOut.Count > 1) { return Math.Abs(wallOut[wallOut.Count - 1] - wallOut[0]); }
                        return 0;
                    }

                    // For other elements, the X values of all found edge points are sorted. The
                    // width is the X span between the smallest and largest value, placed at the
                    // main element's start Y and Z so that GetDistance measures X only. Example: X
                    // values 2.0, 3.1, 2.5 give 1.1.
                    List<double> wallOut1 = new List<double>();
                    if (MinPoint1 != null) { wallOut1.Add(MinPoint1.X); }
                    if (MinPoint2 != null) { wallOut1.Add(MinPoint2.X); }
                    if (MinPoint3 != null) { wallOut1.Add(MinPoint3.X); }
                    if (MaxPoint1 != null) { wallOut1.Add(MaxPoint1.X); }
                    if (MaxPoint2 != null) { wallOut1.Add(MaxPoint2.X); }
                    if (MaxPoint3 != null) { wallOut1.Add(MaxPoint3.X); }

                    if (wallOut1.Count > 1) { wallOut1.Sort(); }

                    StartPoint = new XYZ(wallOut1[0], RexElemMain.rvtStartPoint.Y, RexElemMain.rvtStartPoint.Z);
                    EndPoint = new XYZ(wallOut1[wallOut1.Count - 1], RexElemMain.rvtStartPoint.Y, RexElemMain.rvtStartPoint.Z);

                    // For a brace, the brace angle is subtracted from the angle of the main axis,
                    // and the difference is shifted by π once its size reaches 0.75π, so a
                    // direction and its reverse compare alike. Example: main at 0 and brace at
                    // 0.9π give -0.9π, which is shifted to 0.1π.
                    if (RexElemAdd.typeElement == REXElementType.Brace)
                    {
                        double angle1 = 0.0;
                        double angle2 = 0.0;

                        angle1 = REXGeometryRvt.AngleBetweenX(RexElemAdd.rvtStartPoint, RexElemAdd.rvtEndPoint);
                        angle2 = REXGeometryRvt.AngleBetweenX(RexElemMain.rvtStartPoint, RexElemMain.rvtEndPoint) - angle1;

                        if (angle2 <= -Math.PI * 0.75)
                        { angle2 += Math.PI; }
                        if (angle2 >= Math.PI * 0.75)
                        { angle2 -= Math.PI; }

                        // When the brace lies within π/4 of the main axis, the span is clipped to
                        // the main element's own X range, using its start X as the lower bound and
                        // its end X as the upper bound. Example: a span from 1.0 to 4.0 with the
                        // main element running from X 2.0 to 10.0 becomes 2.0 to 4.0, a width of
                        // 2.0.
                        if (Math.Abs(angle2) < Math.PI * 0.25)
                        {
                            if (RexElemMain.rvtStartPoint.X > StartPoint.X)
                            {
                                StartPoint = new XYZ(RexElemMain.rvtStartPoint.X,
                                                     RexElemMain.rvtStartPoint.Y,
                                                     RexElemMain.rvtStartPoint.Z);
                            }
                            if (RexElemMain.rvtEndPoint.X < EndPoint.X)
                            {
                                EndPoint = new XYZ(RexElemMain.rvtEndPoint.X,
                                                     RexElemMain.rvtStartPoint.Y,
                                                     RexElemMain.rvtStartPoint.Z);
                            }

                        }
                    }

                    return REXGeometry.GetDistance(StartPoint.getDblArray(), EndPoint.getDblArray());
                }
                ok = false;
                return 0;
            }

            /// <summary>
            /// Computes a fallback width from axis geometry. The main axis is offset by half its
            /// base width b to each side, and the support axis is intersected with both offset
            /// lines. The strip between the two intersection points is then widened by half the
            /// support's base height h to each side. The width is the X extent of the box around
            /// those four corners. Both base sections must be REXSectionParams for the casts to
            /// succeed.
            /// </summary>
            private double GetSuppLineElem(REXElement RexElemMain, REXElement RexElemAdd, bool flat, out bool ok)
            {
                ok = true;

                // Takes b of the main element and h of the support element, both from their base
                // sections; heightMain holds the support's value.
                double widthMain = ((REXSectionParams)RexElemMain.sectionBase).Dimens.b;    //WidthMain
                double heightMain = ((REXSectionParams)RexElemAdd.sectionBase).Dimens.h;    //HeightAdd - Опора

                //заменая координаты Z на 0, для того, чтобы в 2д дальше продолжить.
                //т.к. в случае использования XY - будет искать пересчения прямыз по это 3д линии
                //(хотя как оказывается это не совсем так, но потом 6-ть точек все равно с ширины опоры и схемы образуется.)

                XYZ StartPointMain;
                XYZ EndPointMain;
                XYZ StartPointAdd;
                XYZ EndPointAdd;
                // GetSuppLineElem(main, add) passes false, so the 3D branch with cloned points is
                // the one it uses; the other branch zeroes every Z for a 2D intersection.
                if (flat)
                {
                    StartPointMain = new XYZ(RexElemMain.rvtStartPoint.X, RexElemMain.rvtStartPoint.Y, 0);
                    EndPointMain = new XYZ(RexElemMain.rvtEndPoint.X, RexElemMain.rvtEndPoint.Y, 0);
                    StartPointAdd = new XYZ(RexElemAdd.rvtStartPoint.X, RexElemAdd.rvtStartPoint.Y, 0);
                    EndPointAdd = new XYZ(RexElemAdd.rvtEndPoint.X, RexElemAdd.rvtEndPoint.Y, 0);
                }
                else
                {
                    StartPointMain = RexElemMain.rvtStartPoint.Clone();
                    EndPointMain = RexElemMain.rvtEndPoint.Clone();
                    StartPointAdd = RexElemAdd.rvtStartPoint.Clone();
                    EndPointAdd = RexElemAdd.rvtEndPoint.Clone();
                }

                //Сдвигаем основной отрезок, чтобы было два смежных отрезка. 
                //По сдвинутым отрезкам можно будет определить. Ширину ее в месте сопряжения.


                XYZ _copyA = REXGeometryRvt.GetUnitVector(REXGeometryRvt.Subtract(EndPointMain, StartPointMain));

                // Perpendicular to the main axis in the XY plane. It is used first for the offset
                // of b / 2, then, turned by π, for the step of b to the other edge.
                _copyA = REXGeometryRvt.RotateXYAntiClockwise(_copyA, Math.PI / 2);

                StartPointMain = REXGeometryRvt.Add(StartPointMain, REXGeometryRvt.Multiply(_copyA, (widthMain / 2)));
                EndPointMain = REXGeometryRvt.Add(EndPointMain, REXGeometryRvt.Multiply(_copyA, (widthMain / 2)));

                _copyA = REXGeometryRvt.RotateXYAntiClockwise(_copyA, Math.PI);


                // These two points form the second edge line, on the other side of the axis when
                // the rotation by π reverses the vector.
                XYZ newStartMainPt = REXGeometryRvt.Add(StartPointMain, REXGeometryRvt.Multiply(_copyA, widthMain));
                XYZ newEndMainPt = REXGeometryRvt.Add(EndPointMain, REXGeometryRvt.Multiply(_copyA, widthMain));

                XYZ intersectPt1 = new XYZ();
                XYZ intersectPt2 = new XYZ();

                bool ret1;
                bool ret2;

                if (flat)
                {
                    // Both intersections are needed; if either is not found, ok is set false and 0
                    // is returned.
                    ret1 = REXGeometryRvt.IsIntersectionLine2D(StartPointAdd, EndPointAdd, StartPointMain, EndPointMain, false, ref intersectPt1);
                    ret2 = REXGeometryRvt.IsIntersectionLine2D(StartPointAdd, EndPointAdd, newStartMainPt, newEndMainPt, false, ref intersectPt2);
                }
                else
                {
                    ret1 = REXGeometryRvt.IsIntersectionLine3D(StartPointAdd, EndPointAdd, StartPointMain, EndPointMain, false, ref intersectPt1);
                    ret2 = REXGeometryRvt.IsIntersectionLine3D(StartPointAdd, EndPointAdd, newStartMainPt, newEndMainPt, false, ref intersectPt2);
                }



                if (!ret1 | !ret2)
                {
                    ok = false;
                    return 0;
                } //данные пересечения не были найдены, отправляем запрос на определение таковых;




                // Example, when the rotation helper turns by the given angle: main from (0,0) to
                // (10,0) with b 0.4 gives edge lines at Y 0.2 and -0.2. A support along Y at X 5
                // cuts them at (5, 0.2) and (5, -0.2). With h 0.3 the corners sit at X 5.15 and
                // 4.85, so the width is 0.3.
                _copyA = REXGeometryRvt.GetUnitVector(REXGeometryRvt.Subtract(intersectPt2, intersectPt1));

                _copyA = REXGeometryRvt.RotateXYAntiClockwise(_copyA, Math.PI / 2);

                StartPointAdd = REXGeometryRvt.Add(intersectPt1, REXGeometryRvt.Multiply(_copyA, (heightMain / 2)));
                EndPointAdd = REXGeometryRvt.Add(intersectPt2, REXGeometryRvt.Multiply(_copyA, (heightMain / 2)));

                _copyA = REXGeometryRvt.RotateXYAntiClockwise(_copyA, Math.PI);

                XYZ newStartAddPt = REXGeometryRvt.Add(StartPointAdd, REXGeometryRvt.Multiply(_copyA, heightMain));
                XYZ newEndAddPt = REXGeometryRvt.Add(EndPointAdd, REXGeometryRvt.Multiply(_copyA, heightMain));

                XYZArray pt = new XYZArray();
                pt.Append(StartPointAdd);
                pt.Append(newStartAddPt);
                pt.Append(EndPointAdd);
                pt.Append(newEndAddPt);

                XYZArray xyzArray = REXGeometryRvt.GetBoundaryBox(pt);

                // Only the X extent of the box is taken, whatever the direction of the two axes.
                double width = xyzArray[1].X - xyzArray[0].X;

                return width;
            }
        }
    }
}
