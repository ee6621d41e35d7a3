/*
 * Maps reinforcement bar shapes between hook angles and numeric shape codes for one of three code
 * sets, BA, BS or PN. The code set is fixed at construction in m_Code, and every method switches
 * on it first. Five lookup methods go one way: from hook angles in degrees, plus a stirrup type or
 * diameters where asked, to a shape code, a start point index, an ordered attribute list and two
 * ±1 factors. They fall back to 999 when nothing matches. GetShapeParam goes the other way,
 * reading a RobotRebar's code, segments and axes into hook angles, lengths, directions, bend
 * diameter and a closed flag. The instance holds no other state, so the methods can be called in
 * any order.
 */
using System;
using Utils = System.Math;
using REX.Common.Reinforcement;

namespace REX.Common.Robot.Reinforcement
{
    /// <summary>
    /// трансляция формы стержня
    /// </summary>
    class RobotRebarShape
    {
        /// <summary>
        /// The code set chosen once in the constructor and never reassigned, so one instance always
        /// answers for a single code set. It is the outer switch key of every method. A value other
        /// than BA, BS or PN leaves each method with its fallback outputs: code 999 in the lookups,
        /// and all-default hook data in GetShapeParam.
        /// </summary>
        eRobotRnfCode m_Code;

        /// <summary>
        /// Multiplier from radians to degrees, 180/π. GetShapeParam multiplies segment angles by it
        /// and casts the product to int, which truncates toward zero. An angle of 1.5708 rad gives
        /// 90.0002 and so 90, while a stored value of 1.57079 gives 89.9996 and so 89, not 90.
        /// </summary>
        const double RAD2DEG = 57.2957795131;


        /// <summary>
        /// Stores the code set without checking it. An eRobotRnfCode value outside the three
        /// handled ones is accepted here and only shows up later, as 999 codes or default hook
        /// data.
        /// </summary>
        public RobotRebarShape(eRobotRnfCode _Code)
        {
            m_Code = _Code;
        }
        /// <summary>
        /// Picks the shape code for a stirrup from the code set, the stirrup type and the two hook
        /// angles. Where the angles matter, only equal pairs of 0, 90, 135 or 180 are matched. A
        /// mixed pair such as 90 and 135 passes every if and leaves _ShapeCode 999, _StartPntIdx 3
        /// and _AttrSegIdx null. The method returns true on every path, so callers must test for
        /// 999 or a null index array themselves.
        /// </summary>
        public bool GetStirCode(int _HookStartAngle, int _HookEndAngle,RnfStirType _StirType, bool _IsClosed,
                                out ushort _ShapeCode, out int _StartPntIdx, out int[] _AttrSegIdx, out double[] _Rot)
        {
            // Defaults come first because every out parameter must be assigned on every path. The
            // value 3 is the start point index that any case not setting its own keeps, and 999
            // marks that no shape was found.
            _StartPntIdx = 3;
            _ShapeCode = 999;
            _AttrSegIdx = null;
            // A fresh two-element array each call, with both factors at 1. The BA and PN seismic
            // cases replace it with {1, -1}; every other stirrup result keeps {1, 1}.
            _Rot = new double[] { 1, 1 };

            // The outer switch is on the code set and the inner one on the stirrup type. A stirrup
            // type that is not listed under the current code set skips the inner switch and keeps
            // the defaults above, giving 999.
            switch (m_Code)
            {
                case eRobotRnfCode.BA:
                    switch (_StirType)
                    {
                        case RnfStirType.U_LETTER:

                            // U-shaped stirrups need both hooks equal, and each of the four pairs
                            // sets start point index 2. The number of attribute indices follows
                            // the hook: three for no hook, five for 90 or 135, and two for 180.
                            if (_HookStartAngle == 0 && _HookEndAngle == 0)
                            {
                                _ShapeCode = 221;       //U-образный стержень
                                // Attribute indices are listed in the order the shape code
                                // expects, not sorted, so index 1 comes before 0 here. Keep that
                                // order when editing. The 90 and 135 cases below hold the same
                                // values 1, 0, 2, 100 and 101, arranged differently.
                                _AttrSegIdx = new int[] { 1, 0, 2 };
                                _StartPntIdx = 2;
                            }
                            else if (_HookStartAngle == 90 && _HookEndAngle == 90)
                            {
                                _ShapeCode = 422;       //U-образный стержень
                                _AttrSegIdx = new int[] { 1, 0, 100, 2, 101 };
                                _StartPntIdx = 2;
                            }
                            else if (_HookStartAngle == 135 && _HookEndAngle == 135)
                            {
                                _ShapeCode = 429;       //U-образный стержень
                                // These are the same five values as the 90-degree case, but with 2
                                // moved ahead of 100. Mappings that differ only in order must be
                                // copied exactly, not merged with a neighbour.
                                _AttrSegIdx = new int[] { 1, 0, 2, 100, 101 };
                                _StartPntIdx = 2;
                            }
                            else if (_HookStartAngle == 180 && _HookEndAngle == 180)
                            {
                                _ShapeCode = 400;       //U-образный стержень
                                // The 180-degree hook shortens the list to two indices and drops
                                // 2, 100 and 101. The PN branch maps the same pair to 420 with
                                // five indices instead.
                                _AttrSegIdx = new int[] { 1, 0 };
                                _StartPntIdx = 2;
                            }
                            break;

                        // CLOSED and FOUR_LEG share one mapping in this code set. The start point
                        // index is not set here, so it stays at the default 3. Each matched pair
                        // gives the two indices {0, 1}.
                        case RnfStirType.CLOSED:
                        case RnfStirType.FOUR_LEG:

                            // No hook and a 90-degree hook map to the same code, 500. The 135 and
                            // 180 pairs switch to two other codes, and since the index arrays are
                            // identical, only the code tells the four cases apart.
                            if (_HookStartAngle == 0 && _HookEndAngle == 0)
                            {
                                _ShapeCode = 500;       //хомут
                                _AttrSegIdx = new int[] { 0, 1 };
                            }
                            else if (_HookStartAngle == 90 && _HookEndAngle == 90)
                            {
                                _ShapeCode = 500;       //хомут
                                _AttrSegIdx = new int[] { 0, 1 };
                            }
                            else if (_HookStartAngle == 135 && _HookEndAngle == 135)
                            {
                                _ShapeCode = 520;       //уголковый хомут
                                _AttrSegIdx = new int[] { 0, 1 };
                            }
                            else if (_HookStartAngle == 180 && _HookEndAngle == 180)
                            {
                                _ShapeCode = 522;       //уголковый хомут
                                _AttrSegIdx = new int[] { 0, 1 };
                            }
                            break;

                        // Seismic stirrups get one result for all four equal angle pairs: code
                        // 624, indices 0 to 4, start point 4, and the second _Rot factor flipped
                        // to -1. The if chain still decides the outcome. A mixed pair such as 0
                        // and 90 matches none of it and returns 999 with the default start point
                        // 3.
                        case RnfStirType.SEISMIC:

                            if (_HookStartAngle == 0 && _HookEndAngle == 0)
                            {
                                _ShapeCode = 624;       //сейсмический хомут с перемычкой
                                _AttrSegIdx = new int[] { 0, 1, 2, 3, 4 };
                                _StartPntIdx = 4;
                                _Rot = new double[] { 1, -1 };
                            }
                            else if (_HookStartAngle == 90 && _HookEndAngle == 90)
                            {
                                _ShapeCode = 624;       //сейсмический хомут с перемычкой
                                _AttrSegIdx = new int[] { 0, 1, 2, 3, 4 };
                                _StartPntIdx = 4;
                                _Rot = new double[] { 1, -1 };
                            }
                            else if (_HookStartAngle == 135 && _HookEndAngle == 135)
                            {
                                _ShapeCode = 624;       //сейсмический хомут с перемычкой
                                _AttrSegIdx = new int[] { 0, 1, 2, 3, 4 };
                                _StartPntIdx = 4;
                                _Rot = new double[] { 1, -1 };
                            }
                            else if (_HookStartAngle == 180 && _HookEndAngle == 180)
                            {
                                _ShapeCode = 624;       //сейсмический хомут с перемычкой
                                _AttrSegIdx = new int[] { 0, 1, 2, 3, 4 };
                                _StartPntIdx = 4;
                                _Rot = new double[] { 1, -1 };
                            }
                            break;
                    }
                    break;

                // In this code set U_LETTER still depends on the hook pair. CLOSED, FOUR_LEG and
                // SEISMIC are mapped without reading the angles, so any angle values, even
                // unrecognised ones, produce a code there.
                case eRobotRnfCode.BS:
                    switch (_StirType)
                    {
                        case RnfStirType.U_LETTER:
                            if (_HookStartAngle == 0 && _HookEndAngle == 0)
                            {
                                _ShapeCode = 38;        //U-образный стержень
                                _AttrSegIdx = new int[] { 1, 0, 2 };
                                _StartPntIdx = 2;
                            }
                            else if (_HookStartAngle == 90 && _HookEndAngle == 90)
                            {
                                // Hooks of 90 and 135 give the identical result here, 55 with five
                                // indices. In the BA branch, 135 has its own code and its own
                                // index order.
                                _ShapeCode = 55;        //U-образный стержень
                                _AttrSegIdx = new int[] { 1, 0, 100, 2, 101 };
                                _StartPntIdx = 2;
                            }
                            else if (_HookStartAngle == 135 && _HookEndAngle == 135)
                            {
                                _ShapeCode = 55;        //U-образный стержень
                                _AttrSegIdx = new int[] { 1, 0, 100, 2, 101 };
                                _StartPntIdx = 2;
                            }
                            else if (_HookStartAngle == 180 && _HookEndAngle == 180)
                            {
                                _ShapeCode = 72;        //U-образный стержень
                                _AttrSegIdx = new int[] { 1, 0 };
                                _StartPntIdx = 2;
                            }
                            break;

                        // CLOSED and FOUR_LEG are separate labels with identical bodies: code 60,
                        // indices {0, 1}, and the start point left at the default 3.
                        case RnfStirType.CLOSED:

                            _ShapeCode = 60;        //Хомуты $60
                            _AttrSegIdx = new int[] { 0, 1 };
                            break;

                        case RnfStirType.FOUR_LEG:

                            _ShapeCode = 60;        //Хомуты $60
                            _AttrSegIdx = new int[] { 0, 1 };
                            break;

                        // Seismic reuses code 55, the number the U_LETTER branch gives 90 and 135
                        // hooks. Here it comes with a five-entry list starting 2, 1, 0 and start
                        // point 3. _Rot stays {1, 1}, unlike the seismic result of BA and PN.
                        case RnfStirType.SEISMIC:

                            _ShapeCode = 55;
                            _AttrSegIdx = new int[] { 2, 1, 0, 3, 4 };
                            _StartPntIdx = 3;
                            break;
                    }
                    break;

                // This mostly repeats the BA table, with two differences. A U_LETTER pair of 180
                // gives 420 with five indices instead of 400 with two. CLOSED and FOUR_LEG results
                // gain a third index, 100, in every matched case.
                case eRobotRnfCode.PN:
                    switch (_StirType)
                    {
                        case RnfStirType.U_LETTER:

                            if (_HookStartAngle == 0 && _HookEndAngle == 0)
                            {
                                _ShapeCode = 221;       //U-образный стержень
                                _AttrSegIdx = new int[] { 1, 0, 2 };
                                _StartPntIdx = 2;
                            }
                            else if (_HookStartAngle == 90 && _HookEndAngle == 90)
                            {
                                _ShapeCode = 422;       //U-образный стержень
                                _AttrSegIdx = new int[] { 1, 0, 100, 2, 101 };
                                _StartPntIdx = 2;
                            }
                            else if (_HookStartAngle == 135 && _HookEndAngle == 135)
                            {
                                _ShapeCode = 429;       //U-образный стержень
                                _AttrSegIdx = new int[] { 1, 0, 2, 100, 101 };
                                _StartPntIdx = 2;
                            }
                            else if (_HookStartAngle == 180 && _HookEndAngle == 180)
                            {
                                _ShapeCode = 420;       //U-образный стержень
                                _AttrSegIdx = new int[] { 1, 0, 100, 2, 101 };
                                _StartPntIdx = 2;
                            }
                            break;

                        case RnfStirType.CLOSED:
                        case RnfStirType.FOUR_LEG:

                            if (_HookStartAngle == 0 && _HookEndAngle == 0)
                            {
                                _ShapeCode = 500;       //хомут
                                _AttrSegIdx = new int[] { 0, 1, 100 };
                            }
                            else if (_HookStartAngle == 90 && _HookEndAngle == 90)
                            {
                                _ShapeCode = 500;       //хомут
                                _AttrSegIdx = new int[] { 0, 1, 100 };
                            }
                            else if (_HookStartAngle == 135 && _HookEndAngle == 135)
                            {
                                _ShapeCode = 520;       //уголковый хомут
                                _AttrSegIdx = new int[] { 0, 1, 100 };
                            }
                            else if (_HookStartAngle == 180 && _HookEndAngle == 180)
                            {
                                _ShapeCode = 522;       //уголковый хомут
                                _AttrSegIdx = new int[] { 0, 1, 100 };
                            }
                            break;

                        case RnfStirType.SEISMIC:

                            if (_HookStartAngle == 0 && _HookEndAngle == 0)
                            {
                                _ShapeCode = 624;       //сейсмический хомут с перемычкой
                                _AttrSegIdx = new int[] { 0, 1, 2, 3, 4 };
                                _StartPntIdx = 4;
                                _Rot = new double[] { 1, -1 };
                            }
                            else if (_HookStartAngle == 90 && _HookEndAngle == 90)
                            {
                                _ShapeCode = 624;       //сейсмический хомут с перемычкой
                                _AttrSegIdx = new int[] { 0, 1, 2, 3, 4 };
                                _StartPntIdx = 4;
                                _Rot = new double[] { 1, -1 };
                            }
                            else if (_HookStartAngle == 135 && _HookEndAngle == 135)
                            {
                                _ShapeCode = 624;       //сейсмический хомут с перемычкой
                                _AttrSegIdx = new int[] { 0, 1, 2, 3, 4 };
                                _StartPntIdx = 4;
                                _Rot = new double[] { 1, -1 };
                            }
                            else if (_HookStartAngle == 180 && _HookEndAngle == 180)
                            {
                                _ShapeCode = 624;       //сейсмический хомут с перемычкой
                                _AttrSegIdx = new int[] { 0, 1, 2, 3, 4 };
                                _StartPntIdx = 4;
                                _Rot = new double[] { 1, -1 };
                            }
                            break;
                    }
                    break;

                // A code set outside the three listed keeps code 999, leaves _AttrSegIdx null, and
                // moves the start point index from 3 to 0.
                default:
                    _ShapeCode = 999;
                    _StartPntIdx = 0;
                    break;
            }

            // The method always returns true, even when nothing matched. Failure shows only as
            // _ShapeCode 999 together with a null _AttrSegIdx.
            return true;
        }

        /// <summary>
        /// Chooses the shape code for a round stirrup from a single hook angle and fills two
        /// attribute values. Slot 0 gets the stirrup diameter and slot 1 gets _LapSplice. Only 0,
        /// 90, 135 and 180 are recognised; any other angle, or a code set outside the three, leaves
        /// code 999 and both slots at 0. In every code set, 135 and 180 share one code.
        /// </summary>
        public bool GetRoundStirCode(int _HookAngle,double _Diam,double _BarDiam,double _LapSplice, out ushort _ShapeCode, out double[] _AttrValues)
        {
            _ShapeCode = 999;
            // Allocated before the switch, so the caller always receives a two-element array. When
            // no angle matches, both slots stay 0.
            _AttrValues = new double[2];

            switch (m_Code)
            {
                // PN stores _Diam as given, while BA and BS add the bar diameter to it. The same
                // inputs therefore give a different slot 0 value depending on the code set.
                case eRobotRnfCode.PN:

                    switch (_HookAngle)
                    {
                        case 0:
                            _ShapeCode = 800;           //Закрытый круглый
                            _AttrValues[0] = _Diam;
                            _AttrValues[1] = _LapSplice;
                            break;
                        case 90:
                            _ShapeCode = 8001;          //Закрытый круглый
                            _AttrValues[0] = _Diam;
                            _AttrValues[1] = _LapSplice;
                            break;
                        case 135:
                            _ShapeCode = 8002;          //Закрытый круглый
                            _AttrValues[0] = _Diam;
                            _AttrValues[1] = _LapSplice;
                            break;
                        case 180:
                            _ShapeCode = 8002;          //Закрытый круглый
                            _AttrValues[0] = _Diam;
                            _AttrValues[1] = _LapSplice;
                            break;
                    }
                    break;

                case eRobotRnfCode.BA:

                    switch (_HookAngle)
                    {
                        case 0:
                            _ShapeCode = 800;           //Закрытый круглый
                            // The bar diameter is added to the stirrup diameter. With _Diam 300
                            // and _BarDiam 12, slot 0 holds 312, where the PN branch would store
                            // 300. Slot 1 copies _LapSplice unchanged in every case.
                            _AttrValues[0] = _Diam + _BarDiam;
                            _AttrValues[1] = _LapSplice;
                            break;
                        case 90:
                            _ShapeCode = 8001;          //Закрытый круглый
                            _AttrValues[0] = _Diam + _BarDiam;
                            _AttrValues[1] = _LapSplice;
                            break;
                        case 135:
                            _ShapeCode = 8002;          //Закрытый круглый
                            _AttrValues[0] = _Diam + _BarDiam;
                            _AttrValues[1] = _LapSplice;
                            break;
                        case 180:
                            _ShapeCode = 8002;          //Закрытый круглый
                            _AttrValues[0] = _Diam + _BarDiam;
                            _AttrValues[1] = _LapSplice;
                            break;
                    }
                    break;

                // BS uses its own numbers, 9930 to 9932, in place of 800, 8001 and 8002, but fills
                // the two values exactly as BA does. GetShapeParam's BS branch reads these codes
                // back: 9930 gives no hook data, while 9931 and 9932 give both hooks.
                case eRobotRnfCode.BS:
                    switch (_HookAngle)
                    {
                        case 0:
                            _ShapeCode = 9930;          //Закрытый круглый
                            _AttrValues[0] = _Diam + _BarDiam;
                            _AttrValues[1] = _LapSplice;
                            break;
                        case 90:
                            _ShapeCode = 9931;          //Закрытый круглый
                            _AttrValues[0] = _Diam + _BarDiam;
                            _AttrValues[1] = _LapSplice;
                            break;
                        case 135:
                            _ShapeCode = 9932;          //Закрытый круглый
                            _AttrValues[0] = _Diam + _BarDiam;
                            _AttrValues[1] = _LapSplice;
                            break;
                        case 180:
                            _ShapeCode = 9932;          //Закрытый круглый
                            _AttrValues[0] = _Diam + _BarDiam;
                            _AttrValues[1] = _LapSplice;
                            break;
                    }
                    break;
            }
            // The method always returns true; an unmatched angle is detectable only by the 999
            // code and the zero slots.
            return true;
        }

        /// <summary>
        /// Picks the shape code for a plain bar from its start and end hook angles, each one of 0,
        /// 90, 135 or 180. The start angle selects an outer switch and the end angle an inner one.
        /// Mixed pairs are valid here. Swapping start and end can keep the code while changing the
        /// index list and the _Rot sign. Any other angle leaves code 999, start point 0 and a null
        /// index array.
        /// </summary>
        public bool GetSimpleBarCode(int _HookStartAngle, int _HookEndAngle, out ushort _ShapeCode, 
                                     out int _StartPntIdx, out int[] _AttrSegIdx, out double[] _Rot)
        {
            // The start point index is 0 for every result of this method. Only the code, the index
            // list and the first _Rot factor vary between cases.
            _StartPntIdx = 0;
            _ShapeCode = 999;
            _AttrSegIdx = null;
            _Rot = new double[] { 1, 1 };

            switch (m_Code)
            {
                // Only _Rot[0] changes in this branch. It is set to -1 exactly when the end angle
                // is larger than the start angle, for example start 0 end 90 or start 135 end 180.
                // Equal pairs and pairs whose start angle is larger keep 1.
                case eRobotRnfCode.BA:
                    switch (_HookStartAngle)
                    {
                        case 0:
                            switch (_HookEndAngle)
                            {
                                case 0:
                                    _ShapeCode = 0;          //Прямой
                                    // new int[1] is a one-element array holding 0, the same as { 0
                                    // }. Shapes that need a single attribute index use it.
                                    _AttrSegIdx = new int[1];
                                    break;
                                case 90:
                                    // Start 0 end 90 gives code 104 with indices {0, 101} and
                                    // _Rot[0] -1. The mirrored pair below, start 90 end 0, gives
                                    // the same code with {0, 100} and the factor left at 1. So
                                    // only the index and the sign record which end carries the
                                    // hook.
                                    _ShapeCode = 104;        //Угловой
                                    _AttrSegIdx = new int[] { 0, 101 };
                                    _Rot[0] = -1d;
                                    break;
                                case 135:
                                    _ShapeCode = 102;        //Прямой с крюком под 135Г
                                    _AttrSegIdx = new int[1];
                                    _Rot[0] = -1d;
                                    break;
                                case 180:
                                    _ShapeCode = 120;        //Г-образный
                                    _AttrSegIdx = new int[] { 0, 101 };
                                    _Rot[0] = -1d;
                                    break;
                            }
                            break;
                        case 90:
                            switch (_HookEndAngle)
                            {
                                case 0:
                                    _ShapeCode = 104;        //Угловой
                                    _AttrSegIdx = new int[] { 0, 100 };
                                    break;
                                case 90:
                                    _ShapeCode = 221;        //U-образный
                                    _AttrSegIdx = new int[] { 0, 100, 101 };
                                    break;
                                // For mixed hooked pairs the index order follows the angles. Start
                                // 90 end 135 lists {0, 101, 100} with _Rot[0] -1, while start 135
                                // end 90 lists {0, 100, 101} with the factor left at 1.
                                case 135:
                                    _ShapeCode = 222;        //Г-образный с крюком под 135Г
                                    _AttrSegIdx = new int[] { 0, 101, 100 };
                                    _Rot[0] = -1d;
                                    break;
                                case 180:
                                    _ShapeCode = 224;        //Г-образный с крюком под 180Г
                                    _AttrSegIdx = new int[] { 0, 101, 100 };
                                    _Rot[0] = -1d;
                                    break;
                            }
                            break;
                        case 135:
                            switch (_HookEndAngle)
                            {
                                case 0:
                                    _ShapeCode = 102;        //Абрис стержня с крюком под 135Г
                                    _AttrSegIdx = new int[1];
                                    break;
                                case 90:
                                    _ShapeCode = 222;        //Е- образный с крюком под 135Г
                                    _AttrSegIdx = new int[] { 0, 100, 101 };
                                    break;
                                // Two 135 hooks give 202 with a single index. In PN the same pair
                                // gives 202 with {0, 100, 101}.
                                case 135:
                                    _ShapeCode = 202;        //Г-образный со скосом под 135Г
                                    _AttrSegIdx = new int[1];
                                    break;
                                case 180:
                                    _ShapeCode = 223;        //Абрис стержня с крюком под 180Г
                                    _AttrSegIdx = new int[] { 0, 100, 101 };
                                    _Rot[0] = -1d;
                                    break;
                            }
                            break;
                        case 180:
                            switch (_HookEndAngle)
                            {
                                case 0:
                                    // BA's 180/0 and 0/180 pairs are not mirror images of one
                                    // code. Start 180 end 0 gives 103 with one index, while start
                                    // 0 end 180 gives 120 with two indices and a flipped first
                                    // factor.
                                    _ShapeCode = 103;        //Абрис стержня с крюком под 180Г
                                    _AttrSegIdx = new int[1];
                                    break;
                                case 90:
                                    _ShapeCode = 224;        //Е-образный с крюком под 180Г
                                    _AttrSegIdx = new int[] { 0, 100, 101 };
                                    break;
                                case 135:
                                    _ShapeCode = 223;        //Е-образный с крюком под 180Г
                                    _AttrSegIdx = new int[] { 0, 100, 101 };
                                    break;
                                // Two 180 hooks give 220 with three indices and no sign change.
                                // GetShapeParam reads 220 back with data for both the start and
                                // end hooks.
                                case 180:
                                    _ShapeCode = 220;        //С-образный
                                    _AttrSegIdx = new int[] { 0, 100, 101 };
                                    break;
                            }
                            break;
                    }
                    break;
                    
                // BS uses its own numbers and groups more pairs: 90 and 135 behave alike as either
                // start or end hook, so 90/135 and 135/90 both give 35 with one index. _Rot[0] is
                // -1 in two situations: when the start is 0 and the end carries a hook, or when
                // the end is 180 and the start is 90 or 135.
                case eRobotRnfCode.BS:
                    switch (_HookStartAngle)
                    {
                        case 0:
                            switch (_HookEndAngle)
                            {
                                case 0:
                                    _ShapeCode = 20;        //20-Прямая
                                    _AttrSegIdx = new int[1];
                                    break;
                                case 90:
                                    _ShapeCode = 37;        //URS37-None
                                    _AttrSegIdx = new int[] { 0, 100 };
                                    _Rot[0] = -1;
                                    break;
                                // Start 0 end 135 reuses code 37, as end 90 does, but its index
                                // list is {1, 0} instead of {0, 100}.
                                case 135:
                                    _ShapeCode = 37;        //URS37-None
                                    _AttrSegIdx = new int[] { 1, 0 };
                                    _Rot[0] = -1;
                                    break;
                                case 180:
                                    _ShapeCode = 39;        //URS39-None
                                    _AttrSegIdx = new int[] { 0, 101 };
                                    _Rot[0] = -1;
                                    break;
                            }
                            break;
                        case 90:
                            switch (_HookEndAngle)
                            {
                                case 0:
                                    _ShapeCode = 37;        //URS37-None
                                    _AttrSegIdx = new int[] { 0, 100 };
                                    break;
                                // Any combination of 90 and 135 hooks, equal or mixed, maps to 35
                                // with the one-element index array and default factors.
                                case 90:
                                    _ShapeCode = 35;        //35-None
                                    _AttrSegIdx = new int[1];
                                    break;
                                case 135:
                                    _ShapeCode = 35;        //35-None
                                    _AttrSegIdx = new int[1];
                                    break;
                                case 180:
                                    _ShapeCode = 85;        //URS85-None
                                    _AttrSegIdx = new int[] { 0, 100, 101 };
                                    _Rot[0] = -1;
                                    break;
                            }
                            break;
                        case 135:
                            switch (_HookEndAngle)
                            {
                                case 0:
                                    _ShapeCode = 37;        //URS37-None
                                    _AttrSegIdx = new int[] { 0, 100 };
                                    break;
                                case 90:
                                    _ShapeCode = 35;        //35-None
                                    _AttrSegIdx = new int[1];
                                    break;
                                case 135:
                                    _ShapeCode = 35;        //35-None
                                    _AttrSegIdx = new int[1];
                                    break;
                                case 180:
                                    _ShapeCode = 85;        //URS85-None
                                    _AttrSegIdx = new int[] { 0, 100, 101 };
                                    _Rot[0] = -1;
                                    break;
                            }
                            break;
                        case 180:
                            switch (_HookEndAngle)
                            {
                                // Start 180 end 0 gives 39 with {0, 100}. Its mirror, start 0 end
                                // 180, gives 39 with {0, 101} and _Rot[0] -1.
                                case 0:
                                    _ShapeCode = 39;        //URS39-None
                                    _AttrSegIdx = new int[] { 0, 100 };
                                    break;
                                case 90:
                                    _ShapeCode = 85;        //URS85-None
                                    _AttrSegIdx = new int[] { 0, 100, 101 };
                                    break;
                                case 135:
                                    _ShapeCode = 85;        //URS85-None
                                    _AttrSegIdx = new int[] { 0, 100, 101 };
                                    break;
                                // Two 180 hooks map to 33, which GetShapeParam reads back with
                                // data for both hooks along DirZ.
                                case 180:
                                    _ShapeCode = 33;        //33-None
                                    _AttrSegIdx = new int[1];
                                    break;
                            }
                            break;
                    }
                    break;

                // PN largely repeats the BA table, including the rule that _Rot[0] is -1 exactly
                // when the end angle exceeds the start angle. It differs where a 135 or 180 hook
                // sits against a straight end. Start 0 end 135 and start 135 end 0 give 105
                // instead of BA's 102. Start 180 end 0 gives 120 instead of 103.
                case eRobotRnfCode.PN:

                    switch (_HookStartAngle)
                    {
                        case 0:
                            switch (_HookEndAngle)
                            {
                                case 0:
                                    _ShapeCode = 0;         //0 -прямой
                                    _AttrSegIdx = new int[1];
                                    break;
                                case 90:
                                    _ShapeCode = 104;        //104-90 Г-образный
                                    _AttrSegIdx = new int[] { 0, 101 };
                                    _Rot[0] = -1;
                                    break;
                                // Start 0 end 135 gives 105 with indices {0, 101}, while BA gives
                                // 102 with a single index for the same pair.
                                case 135:
                                    _ShapeCode = 105;        //105 - 135 Г-образный
                                    _AttrSegIdx = new int[] { 0, 101 };
                                    _Rot[0] = -1;
                                    break;
                                case 180:
                                    _ShapeCode = 120;        //120 - 180 Г-образный
                                    _AttrSegIdx = new int[] { 0, 101 };
                                    _Rot[0] = -1;
                                    break;
                            }
                            break;
                        case 90:
                            switch (_HookEndAngle)
                            {
                                case 0:
                                    _ShapeCode = 104;        //104-90 Г-образный
                                    _AttrSegIdx = new int[] { 0, 100 };
                                    break;
                                case 90:
                                    _ShapeCode = 221;        //221 - 90 90 U
                                    _AttrSegIdx = new int[] { 0, 100, 101 };
                                    break;
                                case 135:
                                    _ShapeCode = 222;        //222 - 90 135
                                    _AttrSegIdx = new int[] { 0, 101, 100 };
                                    _Rot[0] = -1;
                                    break;
                                case 180:
                                    _ShapeCode = 224;        //224 - 90 180
                                    _AttrSegIdx = new int[] { 0, 101, 100 };
                                    _Rot[0] = -1;
                                    break;
                            }
                            break;
                        case 135:
                            switch (_HookEndAngle)
                            {
                                case 0:
                                    _ShapeCode = 105;        //105 - 135 Г-образный
                                    _AttrSegIdx = new int[] { 0, 100 };
                                    break;
                                case 90:
                                    _ShapeCode = 222;        //222 - 90 135
                                    _AttrSegIdx = new int[] { 0, 100, 101 };
                                    break;
                                case 135:
                                    _ShapeCode = 202;        //202 - 135 135
                                    _AttrSegIdx = new int[] { 0, 100, 101 };
                                    break;
                                case 180:
                                    _ShapeCode = 223;        //223 - 135 180
                                    _AttrSegIdx = new int[] { 0, 100, 101 };
                                    _Rot[0] = -1;
                                    break;
                            }
                            break;
                        case 180:
                            switch (_HookEndAngle)
                            {
                                // Start 180 end 0 gives 120 with {0, 100}. Its mirror, start 0 end
                                // 180, gives 120 with {0, 101} and _Rot[0] -1.
                                case 0:
                                    _ShapeCode = 120;        //120 - 180 Г-образный
                                    _AttrSegIdx = new int[] { 0, 100 };
                                    break;
                                case 90:
                                    _ShapeCode = 224;        //224 - 90 180
                                    _AttrSegIdx = new int[] { 0, 100, 101 };
                                    break;
                                case 135:
                                    _ShapeCode = 223;        //223 - 135 180
                                    _AttrSegIdx = new int[] { 0, 100, 101 };
                                    break;
                                case 180:
                                    _ShapeCode = 220;        //220 - 180 180
                                    _AttrSegIdx = new int[] { 0, 100, 101 };
                                    break;
                            }
                            break;
                    }
                    break;
            }

            // The method always returns true. An angle outside 0, 90, 135 and 180 shows up only as
            // code 999 and a null index array.
            return true;
        }

        /// <summary>
        /// Picks a U-shaped bar code from the start hook angle alone, using the same codes as the
        /// U-shaped stirrup tables. Every matched case sets _Rot to {1, -1}, where GetStirCode
        /// leaves {1, 1} for its U-shaped results. The start point index is mostly 1 rather than 2.
        /// </summary>
        public bool GetnBarCode(int _HookStartAngle,int _HookEndAngle,out ushort _ShapeCode,
                                out int _StartPntIdx, out int[] _AttrSegIdx, out double[] _Rot)
        {
            _StartPntIdx = 0;
            _ShapeCode = 999;
            _AttrSegIdx = null;
            _Rot = new double[] { 1, 1 };

            switch (m_Code)
            {
                case eRobotRnfCode.BA:
                // BA and PN share one table here. It equals GetStirCode's PN U-shaped table, so a
                // 180 hook gives 420 with five indices, not the 400 that BA stirrups get.
                case eRobotRnfCode.PN:

                    switch (_HookStartAngle)
                    {
                        case 0:
                            _ShapeCode = 221;       //U-образный стержень
                            _AttrSegIdx = new int[] { 1, 0, 2 };
                            _StartPntIdx = 1;
                            // Only the second factor is flipped; _Rot[0] stays 1 in every case of
                            // this method.
                            _Rot[1] = -1d;
                            break;
                        case 90:
                            _ShapeCode = 422;       //U-образный стержень
                            _AttrSegIdx = new int[] { 1, 0, 100, 2, 101 };
                            _StartPntIdx = 1;
                            _Rot[1] = -1d;
                            break;
                        case 135:
                            _ShapeCode = 429;       //U-образный стержень
                            _AttrSegIdx = new int[] { 1, 0, 2, 100, 101 };
                            _StartPntIdx = 1;
                            _Rot[1] = -1d;
                            break;
                        case 180:
                            _ShapeCode = 420;       //U-образный стержень
                            _AttrSegIdx = new int[] { 1, 0, 100, 2, 101 };
                            _StartPntIdx = 1;
                            _Rot[1] = -1d;
                            break;
                    }
                    break;

                // These are the same codes as the BS U-shaped stirrup table. The start point index
                // is 1 for 0 and 180 hooks and 2 for 90 and 135 hooks.
                case eRobotRnfCode.BS:

                    switch (_HookStartAngle)
                    {
                        case 0:
                            _ShapeCode = 38;        //U-образный стержень
                            _AttrSegIdx = new int[] { 1, 0, 2 };
                            _StartPntIdx = 1;
                            _Rot[1] = -1d;
                            break;
                        case 90:
                            _ShapeCode = 55;        //U-образный стержень
                            _AttrSegIdx = new int[] { 1, 0, 100, 2, 101 };
                            _StartPntIdx = 2;
                            _Rot[1] = -1d;
                            break;
                        case 135:
                            _ShapeCode = 55;        //U-образный стержень
                            _AttrSegIdx = new int[] { 1, 0, 100, 2, 101 };
                            _StartPntIdx = 2;
                            _Rot[1] = -1d;
                            break;
                        case 180:
                            _ShapeCode = 72;        //U - образный стержень
                            _AttrSegIdx = new int[] { 1, 0 };
                            _StartPntIdx = 1;
                            _Rot[1] = -1d;
                            break;
                    }
                    break;
            }
            // The method always returns true. Code 999 with a null index array marks an unmatched
            // start angle or code set.
            return true;
        }

        /// <summary>
        /// Picks the code for an L-shaped bar from two hook angles, optionally read in reverse
        /// order. _Reverse swaps the angles before the lookup, so start 0 end 135 reversed is
        /// looked up as start 135 end 0. BA and PN map most pairs to 104, and BS maps most to 52.
        /// Only pairs with a 0 on one side pick other codes. Unmatched angles give 999 and a null
        /// index array.
        /// </summary>
        public bool GetLBarCode(int _HookStartAngle, int _HookEndAngle, bool _Reverse,
                                out ushort _ShapeCode, out int _StartPntIdx, out int[] _AttrSegIdx, out double[] _Rot)
        {
            _StartPntIdx = 0;
            _ShapeCode = 999;
            _AttrSegIdx = null;
            _Rot = new double[] { 1, 1 };

            int l_HkStAng;
            int l_HkEndAng;
            // Reversal swaps the angles into locals, so the switches below need only one table for
            // both directions. _StartPntIdx is set to 2 before the lookup and is then replaced by
            // the value of whichever case matches.
            if (_Reverse)
            {
                _StartPntIdx = 2;
                l_HkStAng = _HookEndAngle;
                l_HkEndAng = _HookStartAngle;
            }
            else
            {
                l_HkStAng = _HookStartAngle;
                l_HkEndAng = _HookEndAngle;
            }
            switch (m_Code)
            {
                case eRobotRnfCode.BA:
                case eRobotRnfCode.PN:

                    switch (l_HkStAng)
                    {
                        case 0:
                            switch (l_HkEndAng)
                            {                                
                                // Two straight ends still give an L code, 104, with indices {1, 0}
                                // and the second factor flipped.
                                case 0:
                                    _ShapeCode = 104;
                                    _AttrSegIdx = new int[] { 1, 0 };
                                    _StartPntIdx = 1;
                                    _Rot[1] = -1d;
                                    break;
                                case 90:
                                    _ShapeCode = 221;
                                    _AttrSegIdx = new int[] { 1, 0, 101 };
                                    _StartPntIdx = 1;
                                    _Rot[1] = -1d;
                                    break;
                                // Start 0 end 135 gives 222 with {1, 101, 0} and both factors -1.
                                // The reverse order, start 135 end 0, also gives 222, but with {0,
                                // 100, 1} and only the second factor flipped.
                                case 135:
                                    _ShapeCode = 222;
                                    _AttrSegIdx = new int[] { 1, 101, 0 };
                                    _StartPntIdx = 1;
                                    _Rot[0] = -1d;
                                    _Rot[1] = -1d;
                                    break;
                                case 180:
                                    _ShapeCode = 224;
                                    _AttrSegIdx = new int[] { 1, 101, 0 };
                                    _StartPntIdx = 1;
                                    _Rot[0] = -1d;
                                    _Rot[1] = -1d;
                                    break;
                            }
                            break;
                        // A 90 start ignores which of the four recognised end angles is given and
                        // always yields 104. An end angle outside those four still leaves 999.
                        case 90:
                            switch (l_HkEndAng)
                            {                               
                                case 0:
                                case 90:
                                case 135:
                                case 180:
                                    _ShapeCode = 104;
                                    _AttrSegIdx = new int[] { 1, 0 };
                                    _StartPntIdx = 1;
                                    _Rot[1] = -1d;
                                    break;
                            }
                            break;
                        // A 135 start selects 222 only against a straight end, and a 180 start
                        // likewise selects 224 only against a straight end. Paired with any hook,
                        // both fall back to 104 with {1, 0}.
                        case 135:
                            switch (l_HkEndAng)
                            {
                                case 0:
                                    _ShapeCode = 222;
                                    _AttrSegIdx = new int[] { 0, 100, 1 };
                                    _StartPntIdx = 1;
                                    _Rot[1] = -1d;
                                    break;
                                case 90:
                                case 135:
                                case 180:
                                    _ShapeCode = 104;
                                    _AttrSegIdx = new int[] { 1, 0 };
                                    _StartPntIdx = 1;
                                    _Rot[1] = -1d;
                                    break;                                
                            }
                            break;                        
                        case 180:
                            switch (l_HkEndAng)
                            {
                                case 0:
                                    _ShapeCode = 224;
                                    _AttrSegIdx = new int[] { 0, 100, 1 };
                                    _StartPntIdx = 1;
                                    _Rot[1] = -1d;
                                    break;
                                case 90:
                                case 135:
                                case 180:
                                    _ShapeCode = 104;
                                    _AttrSegIdx = new int[] { 1, 0 };
                                    _StartPntIdx = 1;
                                    _Rot[1] = -1d;
                                    break;                            
                            }
                            break;
                    }
                    break;

                // BS uses its own codes. Code 52 with four indices covers every pair with a 90 or
                // 135 start, and most pairs with a 180 start. Start 180 end 0 gives the same
                // result as start 0 end 180: code 85, indices {1, 101, 0}, both factors -1.
                case eRobotRnfCode.BS:

                    switch (l_HkStAng)
                    {
                        case 0:
                            switch (l_HkEndAng)
                            {
                                case 0:
                                    _ShapeCode = 37;
                                    _AttrSegIdx = new int[] { 1, 0 };
                                    _StartPntIdx = 1;
                                    _Rot[1] = -1d;
                                    break;
                                // Start 0 end 90 and start 0 end 135 both give 52, while start 0
                                // end 0 gives 37 with only two indices.
                                case 90:
                                    _ShapeCode = 52;
                                    _AttrSegIdx = new int[] { 1, 0, 100, 101 };
                                    _StartPntIdx = 1;
                                    _Rot[1] = -1d;
                                    break;
                                case 135:
                                    _ShapeCode = 52;
                                    _AttrSegIdx = new int[] { 1, 0, 100, 101 };
                                    _StartPntIdx = 1;
                                    _Rot[1] = -1d;
                                    break;
                                case 180:
                                    _ShapeCode = 85;
                                    _AttrSegIdx = new int[] { 1, 101, 0 };
                                    _StartPntIdx = 1;
                                    _Rot[0] = -1d;
                                    _Rot[1] = -1d;
                                    break;
                            }
                            break;
                        // With a 90 or 135 start, every recognised end angle gives code 52,
                        // indices {1, 0, 100, 101} and the second factor -1.
                        case 90:
                            switch (l_HkEndAng)
                            {
                                case 0:
                                case 90:
                                case 135:
                                case 180:
                                    _ShapeCode = 52;
                                    _AttrSegIdx = new int[] { 1, 0, 100, 101 };
                                    _StartPntIdx = 1;
                                    _Rot[1] = -1d;
                                    break;
                            }
                            break;
                        case 135:
                            switch (l_HkEndAng)
                            {
                                case 0:
                                case 90:
                                case 135:
                                case 180:
                                    _ShapeCode = 52;
                                    _AttrSegIdx = new int[] { 1, 0, 100, 101 };
                                    _StartPntIdx = 1;
                                    _Rot[1] = -1d;
                                    break;
                            }
                            break;
                        case 180:
                            switch (l_HkEndAng)
                            {
                                case 0:
                                    _ShapeCode = 85;
                                    _AttrSegIdx = new int[] { 1, 101, 0 };
                                    _StartPntIdx = 1;
                                    _Rot[0] = -1d;
                                    _Rot[1] = -1d;
                                    break;
                                case 90:
                                case 135:
                                case 180:
                                    _ShapeCode = 52;
                                    _AttrSegIdx = new int[] { 1, 0, 100, 101 };
                                    _StartPntIdx = 1;
                                    _Rot[1] = -1d;
                                    break;
                            }
                            break;
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// Reads a RobotRebar's ShapeCode, segments and axes back into whole-degree hook angles,
        /// hook lengths and direction vectors. It also returns a bend diameter net of the bar
        /// diameter, a start segment index and a closed flag. The outer switch picks the code set
        /// and the inner one the shape code. A shape code not listed for the current code set
        /// returns false. Every non-straight case indexes the segments, so an empty Segments list
        /// puts it out of range.
        /// </summary>
        public bool GetShapeParam(RobotRebar _Bar, out int _HookStartAngle, out int _HookEndAngle,
                                  out double _HookStartLen, out double _HookEndLen,out double _HookBendDiam,
                                  out double[] _HookStartDir, out double[] _HookEndDir, out int _StartSegIdx,
                                  out bool _IsClosed)
        {
            // Helper objects are created on each call; l_RnfGgeom supplies VecUnit, through which
            // most direction vectors are passed before being returned.
            AREXRnfGeom l_RnfGgeom = new AREXRnfGeom();
            AREXRnfUtil l_RnfUtil = new AREXRnfUtil();
            
            // Every out parameter starts neutral: zero angles and lengths, zero three-element
            // direction arrays, start segment 0 and an open shape. Each case then assigns only
            // what its shape has. A case that sets nothing, such as a straight bar, returns
            // exactly these values.
            _StartSegIdx = 0;
            _HookStartAngle = 0;
            _HookEndAngle = 0;
            _HookStartLen = 0;
            _HookEndLen = 0;
            _HookBendDiam = 0;
            _HookStartDir = new double[3];
            _HookEndDir = new double[3];
            _IsClosed = false;

            // Each code set has its own table. A shape number found in several tables can still be
            // read differently: 624 returns both hooks under BA but only the bend diameter under
            // PN.
            switch (m_Code)
            {
                case eRobotRnfCode.BA:
                    switch (_Bar.ShapeCode)
                    {
                        // Shapes 0 and 800 leave every output at its default and read no segments.
                        // They are the only BA codes that work with fewer than two segments.
                        case 0:
                        case 800:           //0 -прямой
                            break;

                        // These shapes carry a hook only at the start. Its angle comes from
                        // segment 1, its length from segment 0, and its direction from the bar's
                        // DirZ axis, with segment 1's diameter as the bend diameter. The end
                        // outputs keep their zero defaults.
                        case 101:           //Угловой - симметричный (ребро)
                        case 102:           //Прямой с крюком под 135Г
                        case 103:           //Абрис стержня с крюком под 180Г
                        case 120:           //Г-образный (ребро)                      
                            _StartSegIdx = 1;
                            // Segments[1].Angle is scaled to degrees and truncated. For example,
                            // 2.3562 rad gives 135.0004, so the result is 135.
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            // The bend diameter always comes from segment 1, including in cases
                            // that read no hook angles. The bar diameter is subtracted from it
                            // after the switch.
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            break;                        

                        // For codes like this one, only the start segment index and the bend
                        // diameter are filled. Hook angles, lengths and directions stay zero, so
                        // the caller gets no hook data.
                        case 104:            //Угловой
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;

                        case 105:            //105
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
                                                    
                        // Shape 200 fills both hooks, from the first and last segments.
                        // _HookEndDir is assigned the same array object as _HookStartDir, so
                        // changing an element of one vector changes the other.
                        case 200:           //200
                            _StartSegIdx = 1;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = _HookStartDir;
                            break;

                        // Here each hook gets its own DirZ array, unlike 200 above. The end hook's
                        // angle and length come from the last segment, Segments[Count - 1]: with
                        // four segments, that is Segments[3].
                        case 201:           //Е-образный
                        case 202:           //Г-образный со скосом под 135Г
                        case 203:           //203
                        case 220:           //С-образный
                            _StartSegIdx = 1;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookEndDir = l_RnfGgeom.VecUnit(_HookEndDir);
                            break;                       
                    
                        case 221:           //U-образный стержень (ребро)
                        case 2210:          //U-образный стержень (ребро) дополнительный цилиндр
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;

                        case 222:           //Г-образный с крюком под 135Г (ребро)
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;

                        case 223:           //Е-образный с крюком под 180Г (ребро)
                            _StartSegIdx = 1;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            break;

                        case 224:           //Г-образный с крюком под 180Г (ребро)
                            _StartSegIdx = 1;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            break;
                        
                        case 233:
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;

                        case 234:
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;

                        // An open shape with hooks at both ends pointing in opposite directions.
                        // The start hook points along DirZ and the end hook along DirZ with every
                        // component negated.
                        case 300:
                            _StartSegIdx = 1;
                            _IsClosed = false;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                            _HookEndDir = l_RnfGgeom.VecUnit(_HookEndDir);
                            break;

                        case 326:
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;

                        // The start segment index is 0 here. The start hook length is filled, but
                        // there is no start angle or start direction. The end hook gets an angle,
                        // a length and a DirZ direction.
                        case 329:
                            _StartSegIdx = 0;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };

                            break;

                        // These codes return only the bend diameter, each with a fixed start
                        // segment: 330, 331 and 334 give 3, 332 gives 1, 335 gives 4, and 333
                        // keeps 0.
                        case 330: _StartSegIdx = 3;            //Сейсмический хомут с перемычкой по средине (ребро)
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
                        case 331: _StartSegIdx = 3;            //Дополнительный вырез по высоте (ребро)
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
                        case 332: _StartSegIdx = 1;            //Дополнительный вырез по высоте (ребро)
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
                        case 333: _HookBendDiam = _Bar.Segments[1].Diameter;            //Дополнительный вырез по высоте (ребро)
                            break;
                        case 334: _StartSegIdx = 3;            //Переключатель полуокружности (ребро)
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
                        case 335: _StartSegIdx = 4;            //Переключатель полуокружности (ребро)
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;

                        // From here, U-shaped codes take the start direction from DirY instead of
                        // DirZ. For 400 and 420 the end direction is DirY negated, so the two
                        // hooks point opposite ways along the same axis.
                        case 400:           //U-образный многоугольный
                            _StartSegIdx = 2;            
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            // Both vectors of 400 are built from DirY components, the end one with
                            // all three signs flipped.
                            _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                            _HookEndDir = l_RnfGgeom.VecUnit(_HookEndDir);
                            break;
                        case 420:           //U-образный с крюком под 180Г
                            _StartSegIdx = 2;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                            _HookEndDir = l_RnfGgeom.VecUnit(_HookEndDir);
                            break;
                        case 421:           //421
                            _StartSegIdx = 2;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
                        case 422:           //422 U-образный: симметричный
                            _StartSegIdx = 2;            
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
                        // None of these codes reads hook data. 4240 keeps start segment 0, 4241
                        // and 426 use 1, and 428 to 430 use 2.
                        case 4240:          //Описание формы стержня (дополнительный свавьнный цилиндр)
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
                        case 4241:          //U-образный: симметричный (дополнительный свавьнный цилиндр)           
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
                        case 426:
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
                        case 428:
                            _StartSegIdx = 2;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
                        case 429:           //429 - U-образный: 5
                            _StartSegIdx = 2;            
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
                        case 430:           //U-образный: 4
                            _StartSegIdx = 2;            
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
                        
                        // Closed stirrup codes set _IsClosed. The start hook points along DirY but
                        // the end hook along negated DirZ, so the two directions lie on different
                        // axes. The same pattern repeats for 520, 521, 522 and 524.
                        case 500:           //500 - Хомут (ребро)
                            _StartSegIdx = 2;
                            _IsClosed = true;           
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            // Negating each component reverses the axis: a DirZ of (0, 0, 1)
                            // becomes (0, 0, -1) before VecUnit.
                            _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                            _HookEndDir = l_RnfGgeom.VecUnit(_HookEndDir);
                            break;
                        case 520:           //Уголковый хомут (ребро)
                            _StartSegIdx = 2;
                            _IsClosed = true;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                            _HookEndDir = l_RnfGgeom.VecUnit(_HookEndDir);
                            break;
                        case 521:           //Тангенциальный хомут (ребро)
                            _StartSegIdx = 2;
                            _IsClosed = true;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                            _HookEndDir = l_RnfGgeom.VecUnit(_HookEndDir);
                            break;
                        case 522:           //Параллельный хомут (ребро)
                            _StartSegIdx = 2;
                            _IsClosed = true;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                            _HookEndDir = l_RnfGgeom.VecUnit(_HookEndDir);
                            break;
                        case 524:           //524
                            _StartSegIdx = 2;
                            _IsClosed = true;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                            _HookEndDir = l_RnfGgeom.VecUnit(_HookEndDir);
                            break;
                        case 525:           //525
                            _StartSegIdx = 2;            
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
                        case 526:           //526
                            _StartSegIdx = 2;            
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
                        case 527:           //527
                            _StartSegIdx = 2;            
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
                        // 528 and 529 flip the stirrup pattern: the start hook points along
                        // negated DirY and the end hook along DirZ. 529 is marked closed; 528
                        // keeps the open default.
                        case 528:           //528
                            _StartSegIdx = 2;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookEndDir = l_RnfGgeom.VecUnit(_HookEndDir);
                            break;
                        case 529:           //529
                            _StartSegIdx = 2;
                            _IsClosed = true;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookEndDir = l_RnfGgeom.VecUnit(_HookEndDir);
                            break;
                        case 533:           //533
                            _StartSegIdx = 2;            
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookEndDir = l_RnfGgeom.VecUnit(_HookEndDir);
                            break;
                        // 534 and 535 count from segment 0 and point both hooks along DirZ, each
                        // hook in its own array.
                        case 534:           //Хомут тангенциальный: 360 сейсмический
                            _StartSegIdx = 0;    
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookEndDir = l_RnfGgeom.VecUnit(_HookEndDir);
                            break;
                        case 5340:          //5340 - Описание формы стержня
                            _StartSegIdx = 0;   
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
                        case 535:           //Хомут сейсмический (ребро)          
                            _StartSegIdx = 0;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookEndDir = l_RnfGgeom.VecUnit(_HookEndDir);
                            break;
                        case 621:           //Хомут сейсмический с перемычкой: диагональная перемычка (ребро)
                            _StartSegIdx = 3;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
                        // 6210 and 6211 read the same fields as 621, but their start segment is 4
                        // instead of 3.
                        case 6210:          //621 с дополннительным цилиндром
                        case 6211:          //621 с дополннительным цилиндром
                            _StartSegIdx = 4;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
                        // Under BA, 624 returns data for both hooks along DirZ with start segment
                        // 1. Under PN, the same code returns only the bend diameter.
                        case 624:           //624 Хомут сейсмический с перемычкой (ребро)
                            _StartSegIdx = 1;            
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookEndDir = l_RnfGgeom.VecUnit(_HookEndDir);
                            break;
                        // 720 and 7200 start at segment 4. The start hook points along negated
                        // DirY and the end hook along negated DirZ.
                        case 720:           //720 - 720
                        case 7200:          //720 - 720 дополнительный цилиндр
                            _StartSegIdx = 4;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                            _HookEndDir = l_RnfGgeom.VecUnit(_HookEndDir);
                            break;
                        // These are hooked round codes from GetRoundStirCode. 8001 and 8002 read
                        // both hooks, each along negated DirY. 800 is handled with the straight
                        // bars and yields no hook data.
                        case 8001:          //Закрытый круглый - Хомут
                        case 8002:          // 90 с перехлестом
                            _StartSegIdx = 1;            
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                            _HookEndDir = l_RnfGgeom.VecUnit(_HookEndDir);
                            break;
                        // 21000 fills only the bend diameter and keeps start segment 0. The 21xxx
                        // to 24xxx groups below differ only in their start segment index and in
                        // whether a start hook is read.
                        case 21000:          //Многогранник (дополнительный цилиндр)
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
                        case 21104:         //21104 - дополнительный цилиндр 
                        case 21105:         //21105 - дополнительный цилиндр                    
                        case 21202:         //21202 - дополнительный цилиндр
                        case 21221:         //21221 - дополнительный цилиндр
                        case 21222:         //21222 - дополнительный цилиндр
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
                        case 21120:         //Угловой - симметричный (ребро)
                        case 21220:         //с-образный
                        case 21223:         //21223
                        case 21224:         //21224
                            _StartSegIdx = 1;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            break;
                        // 22000 starts at segment 2 and the 22104 group at segment 3; both read
                        // the bend diameter only. The 22120 group uses segment 1 and also reads a
                        // start hook along DirZ.
                        case 22000:         //22000 - дополнительный цилиндр 
                            _StartSegIdx = 2;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
                        case 22104:         //22104 - дополнительный цилиндр 
                        case 22105:         //22105 - дополнительный цилиндр 
                        case 22202:         //22202 - дополнительный цилиндр 
                        case 22221:         //22221 - дополнительный цилиндр 
                        case 22222:         //22222 - дополнительный цилиндр                                       
                            _StartSegIdx = 3;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
                        case 22120:         //Угловой - симметричный (ребро)
                        case 22220:         //22220 - дополнительный цилиндр 
                        case 22223:         //22223 - дополнительный цилиндр
                        case 22224:         //22224 - дополнительный цилиндр
                            _StartSegIdx = 1;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            break;

                        // The 23xxx group uses start segment 1 and the 24xxx group below uses 3.
                        // Both read only the bend diameter, including 23120 and 24120, although
                        // the 21xxx and 22xxx groups treat their x120 codes as start-hooked.
                        case 23104:         //23104 - дополнительный цилиндр 
                        case 23105:         //23105 - дополнительный цилиндр
                        case 23120:         //Угловой - симметричный (ребро)
                        case 23202:         //23202 - дополнительный цилиндр
                        case 23220:         //23220 - дополнительный цилиндр
                        case 23221:         //23221 - дополнительный цилиндр
                        case 23222:         //23222 - дополнительный цилиндр
                        case 23223:         //23223 - дополнительный цилиндр
                        case 23224:         //23224 - дополнительный цилиндр
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;

                        case 24104:         
                        case 24105:         
                        case 24120:         
                        case 24202:         
                        case 24220:         
                        case 24221:         
                        case 24222:         
                        case 24223:         
                        case 24224:         
                            _StartSegIdx = 3;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
                        // Unknown BA shape codes return false at once. This skips the
                        // bend-diameter subtraction and the angle sign step at the end, leaving
                        // the outputs at their initial defaults.
                        default: return false;
                    }
                    break;
                
                // The BS table has its own numbers, 20 to 85 and the 99xx codes. It also has the
                // same 21xxx to 24xxx groups as BA, with the same start segment indices.
                case eRobotRnfCode.BS:
                    switch (_Bar.ShapeCode)
                    {
                        // The straight bar and the unhooked round code 9930 read no segments and
                        // return all defaults.
                        case 20:          //20-Прямая
                        case 9930:        //
                            break;
                        
                        case 32:
                            _StartSegIdx = 1;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            break;


                        case 33:         //URS33 - Открытый прямоугольный - Хомут закрытый          
                            _StartSegIdx = 1;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookEndDir = l_RnfGgeom.VecUnit(_HookEndDir);
                            break;

                        case 34:
                            _StartSegIdx = 1;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            break;

                        // 35 reads both hooks along DirZ. Like BA 200, it returns one array object
                        // for both directions.
                        case 35:            //URS35 - Открытый прямоугольный - Хомут закрытый
                            _StartSegIdx = 1;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = _HookStartDir;
                            break;

                        // 37 and 38 read only the bend diameter, with start segment 1. 43 does the
                        // same but keeps segment 0.
                        case 37:            //Прямоугольный хомут - симметричный (ребро)
                            _StartSegIdx = 1;            
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;

                        case 38:            //URS38 - U-образный стержень (ребро)
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;

                        case 39:            //URS39 - Открытый прямоугольный - Хомут закрытый (ребро)
                            _StartSegIdx = 1;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            break;

                        case 43:
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;

                        // 430 gives start segment 1 here but 2 under BA and PN, so the index
                        // depends on the code set as well as the shape.
                        case 430:
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;

                        case 52:           //Прямоугольный хомут (ребро)
                        case 53:           //URS53 - Открытый прямоугольный - Хомут закрытый (ребро)
                        case 55:           //URS55 - Угловой стержень (ребро)
                            _StartSegIdx = 2;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;

                        // The closed BS codes, 60, 9912 and 9921, follow the BA stirrup pattern:
                        // closed flag set, start hook along DirY, end hook along negated DirZ.
                        case 60:           //URS60 - Сейсмический хомут- прямоугольный крюк 90Г (ребро)
                            _StartSegIdx = 2;
                            _IsClosed = true;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                            _HookEndDir = l_RnfGgeom.VecUnit(_HookEndDir);
                            break;

                        case 72:           //URS72 - U-образный стержень (ребро)
                            _StartSegIdx = 2;            
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);                            
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                            _HookEndDir = l_RnfGgeom.VecUnit(_HookEndDir);
                            break;

                        // 73 reads only the end hook, along negated DirY. It leaves the bend
                        // diameter at 0, so the final subtraction of the bar diameter does not
                        // apply to it.
                        case 73:           //URS72 - U-образный стержень (ребро)
                            _StartSegIdx = 2;
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                            break;

                        case 74:            //URS74 - Хомут многогранный (ребро)
                            _StartSegIdx = 2;       
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir) ;
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookEndDir = l_RnfGgeom.VecUnit(_HookEndDir);
                            break;

                        // 81 is an open shape with hooks at both ends, one along DirZ and the
                        // other along negated DirZ.
                        case 81:            //URS81 - URS81 - Прямоугольный комбинированный хомут $81
                            _StartSegIdx = 1;
                            _IsClosed = false;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                            break;

                        case 85:            //URS85 - Открытый многогранный - Хомут закрытый (ребро)
                            _StartSegIdx = 1;            
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            break;

                        // 9900 and 9901 have identical bodies: start segment 0, with both hooks
                        // along DirZ.
                        case 9900:          //Шпироль с перехлестом (ребро)
                            _StartSegIdx = 0;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookEndDir = l_RnfGgeom.VecUnit(_HookEndDir);
                            break;

                        case 9901:          //Шпироль с перехлестом (ребро)
                            _StartSegIdx = 0;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookEndDir = l_RnfGgeom.VecUnit(_HookEndDir);
                            break;

                        // 9910, 9911, 9913 and 9920 return only the bend diameter, with start
                        // segment 2.
                        case 9910:          //9910
                            _StartSegIdx = 2;            
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
                        case 9911:          //9911
                            _StartSegIdx = 2;            
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
                        case 9912:          //Криволинейный хомут (ребро)
                            _StartSegIdx = 2;
                            _IsClosed = true;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                            _HookEndDir = l_RnfGgeom.VecUnit(_HookEndDir);
                            break;

                        case 9913:          //Треугольный хомут 9913 (ребро)
                        case 9920:          //Криволинейный хомут
                            _StartSegIdx = 2;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;

                        case 9921:           //Криволинейный хомут - Хомут закрытый
                            _StartSegIdx = 2;            
                            _IsClosed = true;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                            _HookEndDir = l_RnfGgeom.VecUnit(_HookEndDir);
                            break;

                        // 9931 and 9932 are the hooked round codes from GetRoundStirCode's BS
                        // branch. Like BA 8001 and 8002, they read both hooks along negated DirY.
                        case 9931:          //Шпироль по умолчанию
                        case 9932:          //Шпироль по умолчанию
                            _StartSegIdx = 1;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                            _HookEndDir = l_RnfGgeom.VecUnit(_HookEndDir);
                            break;

                        // 9950 and 9951 start at segment 4, with the start hook along negated DirY
                        // and the end hook along negated DirZ. This is the same layout as BA 720.
                        case 9950:          //URS9950-Хомут и сетка с перемычкой
                        case 9951:          //URS9951-Хомут и сетка с перемычкой
                            _StartSegIdx = 4;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                            _HookEndDir = l_RnfGgeom.VecUnit(_HookEndDir);
                            break;

                        // 9960 to 9962 return only the bend diameter, with start segment 1.
                        case 9960:          //URS9960- Мост
                        case 9961:          //URS9961 - Мост
                        case 9962:          //URS9962 - Нижняя сетка
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;

                        case 21000:         //URS21000 - cylinder      
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;


                        case 21104:         //URS21104             
                        case 21105:         //URS21105             
                        case 21202:         //URS21202              
                        case 21221:         //URS21221             
                        case 21222:         //URS21222         
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
                        case 21120:         //URS21120 - Угловой - симметричный            
                        case 21220:         //URS21220             
                        case 21224:         //URS21224         
                        case 21223:         //URS21223         
                            _StartSegIdx = 1;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            break;
                        case 22000:         //URS22000 - Открытый + 90 Г-образный заостренный «0, 0», «135, 0», «180, 0»            
                            _StartSegIdx = 2;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;

                        case 22104:         //URS22104- Угловой следующий за открытым            
                        case 22105:         //URS22105- Угловой следующий за открытым                                      
                        case 22202:         //URS22202- С-образный заостренный «90, 90»            
                        case 22221:         //URS22221- Е-образный левый заостренный «90, 135», «90, 180»            
                        case 22222:         //URS22222- Е-образный правый заостренный
                            _StartSegIdx = 3;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
                        case 22120:         //URS22120- Угловой - симметричный            
                        case 22220:         //URS22220- Угловой С-образный заостренный «180, 180»            
                        case 22224:         //URS22224- Угловой С-образный заостренный «180, 135»            
                        case 22223:         //URS22223- Угловой С-образный заостренный «135, 180»            
                            _StartSegIdx = 1;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            break;

                        case 23104:         //URS23104         
                        case 23105:         //URS23105         
                        case 23120:         //URS23120- Угловой - симметричный            
                        case 23202:         //URS23202         
                        case 23220:         //URS23220         
                        case 23223:         //URS23223         
                        case 23224:         //URS23224         
                        case 23221:         //URS23221         
                        case 23222:         //URS23222         
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;

                        case 24104:         //URS24104         
                        case 24105:         //URS24105         
                        case 24120:         //URS24120- Угловой - симметричный            
                        case 24202:         //URS24202        
                        case 24220:         //URS24220         
                        case 24223:         //URS24223         
                        case 24224:         //URS24224         
                        case 24221:         //URS24221         
                        case 24222:         //URS24222         
                            _StartSegIdx = 3;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
                        // Unknown BS codes return false and skip the final diameter and sign
                        // adjustments.
                        default: return false;
                    }
                    break;
                
                // The PN table is close to BA's but shorter. A code that BA lists and PN does not,
                // such as 102 or 103, returns false here.
                case eRobotRnfCode.PN:
                    switch (_Bar.ShapeCode)
                    {
                        case 0:           //0 -прямой
                        case 800:         //
                            break;

                        // PN 101 reads only a start hook along DirZ, the same body BA shares
                        // between 101, 102, 103 and 120.
                        case 101:            //Угловой - симметричный (ребро)
                            _StartSegIdx = 1;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            break;

                        case 104:            //104 Угловой
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;

                        // 120 reads a start hook, while 104 and 105 on either side of it return
                        // only the bend diameter.
                        case 120:            //120
                            _StartSegIdx = 1;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            break;

                        case 105:            //105 Угловой
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;

                        // PN 202 returns only the bend diameter. BA groups 202 with 201, 203 and
                        // 220 and reads both hooks.
                        case 202:            //202
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;

                        // PN 220 reads both hooks along DirZ into separate arrays, as BA does.
                        case 220:            //220
                            _StartSegIdx = 1;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookEndDir = l_RnfGgeom.VecUnit(_HookEndDir);
                            break;

                        case 221:            //U-образный стержень (ребро)
                        case 2210:           //U-образный стержень (ребро) дополнительный цилиндр
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;

                        case 222:            //Г-образный с крюком под 135Г (ребро)
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;

                        case 223:            //Е-образный с крюком под 180 (ребро)
                            _StartSegIdx = 1;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            break;

                        case 224:            //Г-образный с крюком под 180Г (ребро)
                            _StartSegIdx = 1;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            break;

                        // PN 300 reads the same fields as BA 300: an open shape with the start
                        // hook along DirZ and the end hook along negated DirZ.
                        case 300:
                            _StartSegIdx = 1;
                            _IsClosed = false;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                            break;

                        case 420:            //420 - U-образный с крюком под 180Г
                            _StartSegIdx = 2;            
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                            _HookEndDir = l_RnfGgeom.VecUnit(_HookEndDir);
                            break;

                        case 421:           //421
                            _StartSegIdx = 2;            
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;

                        case 422:           //URS422       U-образный - симметричный (ребро)
                            _StartSegIdx = 2;            
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;

                        case 4240:          //Описание формы стержня (цилиндр)
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;

                        case 4241:          //Криволинейный хомут (ребро)        
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;

                        // 428 reads only the end hook, along negated DirY, and leaves the bend
                        // diameter at 0. Under BA, the same code returns the bend diameter and
                        // nothing else.
                        case 428:           //URS428         
                            _StartSegIdx = 2;            
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                            _HookEndDir = l_RnfGgeom.VecUnit(_HookEndDir);
                            break;

                        case 429:           //URS429         
                            _StartSegIdx = 2;            
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;

                        case 430:           //URS430         
                            _StartSegIdx = 2;            
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;

                        // PN stirrups 500 to 529 use the same start segment, closed flag and axes
                        // as their BA counterparts.
                        case 500:           //Хомут (ребро)
                            _StartSegIdx = 2;
                            _IsClosed = true;            
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                            _HookEndDir = l_RnfGgeom.VecUnit(_HookEndDir);
                            break;
                        
                        case 520:           //Уголковый хомут (ребро)
                            _StartSegIdx = 2;
                            _IsClosed = true;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                            _HookEndDir = l_RnfGgeom.VecUnit(_HookEndDir);
                            break;

                        case 521:           //521 Тангенциальный хомут (ребро)
                            _StartSegIdx = 2;
                            _IsClosed = true;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                            _HookEndDir = l_RnfGgeom.VecUnit(_HookEndDir);
                            break;
                        
                        case 522:           //522 Параллельный хомут (ребро)
                            _StartSegIdx = 2;
                            _IsClosed = true;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                            _HookEndDir = l_RnfGgeom.VecUnit(_HookEndDir);
                            break;
                            
                        case 524:           //524
                            _StartSegIdx = 2;
                            _IsClosed = true;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                            _HookEndDir = l_RnfGgeom.VecUnit(_HookEndDir);
                            break;
                        
                        case 525:           //525
                            _StartSegIdx = 2;            
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
                        
                        case 526:           //526
                            _StartSegIdx = 2;            
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
                        
                        case 527:           //527
                            _StartSegIdx = 2;            
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
                        
                        case 528:           //528
                            _StartSegIdx = 2;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookEndDir = l_RnfGgeom.VecUnit(_HookEndDir);
                            break;
                        
                        case 529:           //529
                            _StartSegIdx = 2;
                            _IsClosed = true;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookEndDir = l_RnfGgeom.VecUnit(_HookEndDir);
                            break;
                        
                        case 533:           //533
                            _StartSegIdx = 2;            
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookEndDir = l_RnfGgeom.VecUnit(_HookEndDir);
                            break;
                        
                        case 534:           //Хомут тангенциальный: 360 сейсмический
                            _StartSegIdx = 0;    
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookEndDir = l_RnfGgeom.VecUnit(_HookEndDir);
                            break;
                        
                        // 5340 starts at segment 0 and returns only the bend diameter, unlike 534
                        // above it, which returns full hook data.
                        case 5340:          //5340 Описание формы стержня
                            _StartSegIdx = 0;   
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
                        
                        case 535:           //Хомут сейсмический (ребро)     
                            _StartSegIdx = 0;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookEndDir = l_RnfGgeom.VecUnit(_HookEndDir);
                            break;
                        
                        case 621:           //Хомут сейсмический с перемычкой: диагональная перемычка (ребро)
                            _StartSegIdx = 3;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
                        
                        case 6210:          //621 с доп цилиндром
                        case 6211:          //621 с доп цилиндром
                            _StartSegIdx = 4;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
                        
                        // For 624, PN returns only the bend diameter and start segment 1, whereas
                        // BA reads both hooks. A bar's code is therefore read differently
                        // depending on the code set.
                        case 624:           //624 Хомут сейсмический с перемычкой (ребро)    
                            _StartSegIdx = 1;            
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
                        
                        case 720:           //720 - 720
                        case 7200:          //720 - 720 дополнительный цилиндр
                            _StartSegIdx = 4;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                            _HookEndDir = l_RnfGgeom.VecUnit(_HookEndDir);
                            break;
                        
                        case 8001:          //Закрытый круглый - Хомут
                        case 8002:          // 90 с перехлестом
                            _StartSegIdx = 1;            
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                            _HookEndDir = l_RnfGgeom.VecUnit(_HookEndDir);
                            break;
                        
                        // PN repeats the cylinder groups 21xxx to 24xxx with the same start
                        // segment indices, so these codes are read alike in all three code sets.
                        case 21000:          //Многогранник (дополнительный цилиндр)
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
                        case 21104:         //21104 - дополнительный цилиндр 
                        case 21105:         //21105 - дополнительный цилиндр                    
                        case 21202:         //21202 - дополнительный цилиндр
                        case 21221:         //21221 - дополнительный цилиндр
                        case 21222:         //21222 - дополнительный цилиндр
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
                        case 21120:         //Угловой - симметричный (ребро)
                        case 21220:         //21220 - дополнительный цилиндр 
                        case 21223:         //21223 - дополнительный цилиндр
                        case 21224:         //21224 - дополнительный цилиндр
                            _StartSegIdx = 1;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            break;
                        case 22000:         //22000 - дополнительный цилиндр 
                            _StartSegIdx = 2;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
                        case 22104:         //22104 - дополнительный цилиндр 
                        case 22105:         //22105 - дополнительный цилиндр 
                        case 22202:         //22202 - дополнительный цилиндр 
                        case 22221:         //22221 - дополнительный цилиндр 
                        case 22222:         //22222 - дополнительный цилиндр                                       
                            _StartSegIdx = 3;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
                        case 22120:         //Угловой - симметричный (ребро)
                        case 22220:         //22220 - дополнительный цилиндр 
                        case 22223:         //22223 - дополнительный цилиндр
                        case 22224:         //22224 - дополнительный цилиндр
                            _StartSegIdx = 1;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = l_RnfGgeom.VecUnit(_HookStartDir);
                            break;

                        case 23104:         //23104 - дополнительный цилиндр 
                        case 23105:         //23105 - дополнительный цилиндр
                        case 23120:         //Угловой - симметричный (ребро)
                        case 23202:         //23202 - дополнительный цилиндр
                        case 23220:         //23220 - дополнительный цилиндр
                        case 23221:         //23221 - дополнительный цилиндр
                        case 23222:         //23222 - дополнительный цилиндр
                        case 23223:         //23223 - дополнительный цилиндр
                        case 23224:         //23224 - дополнительный цилиндр
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;

                        case 24104:         //24104 - дополнительный цилиндр 
                        case 24105:         //24105 - дополнительный цилиндр                    
                        case 24120:         //Угловой - симметричный (ребро)
                        case 24202:         //24202 - дополнительный цилиндр 
                        case 24220:         //24220 - дополнительный цилиндр 
                        case 24221:         //24221 - дополнительный цилиндр                                       
                        case 24222:         //24222 - дополнительный цилиндр
                        case 24223:         //24223 - дополнительный цилиндр
                        case 24224:         //24224 - дополнительный цилиндр
                            _StartSegIdx = 3;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
                        // Unknown PN codes return false and skip the adjustments below.
                        default: return false;
                    }
                    break;
            }

            //#21794, toprebar не отнимал диаметр
            if (_HookBendDiam > 0)
            {
                // The bend diameter is reduced by the bar diameter only when a case filled it. For
                // example, a segment 1 diameter of 60 on a 12 bar gives 48. Codes that leave it at
                // 0 stay 0 rather than going negative. A positive value smaller than the bar
                // diameter still ends up negative.
                _HookBendDiam = _HookBendDiam - _Bar.Diameter;
            }

            // A negative segment angle yields a negative whole-degree count, and only its
            // magnitude is returned. Truncation happens first, so -1.5708 rad becomes -90 and then
            // 90.
            if (_HookStartAngle < 0)
            {
                // Utils is an alias for System.Math, so this is Math.Abs on an int.
                _HookStartAngle = Utils.Abs(_HookStartAngle);
            }
            if (_HookEndAngle < 0)
            {
                _HookEndAngle = Utils.Abs(_HookEndAngle);
            }

            // The method returns true for every listed shape code, and also for a code set outside
            // the three, whose switch is skipped.
            return true;
        }
    }
}
