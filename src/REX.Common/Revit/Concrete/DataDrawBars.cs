using Autodesk.Revit.UI;
using Autodesk.Revit.DB;

using Autodesk.Revit.DB.Structure;


namespace REX.Common.Revit.Concrete
{
    /// <summary>
    ///  整理后处理多根钢筋数据类
    /// </summary>
    class DataDrawBars
    {
        /// <summary>
        /// 宿主图元
        /// </summary>
        public Element HostObj;

        /// <summary>
        /// 类型
        /// </summary>
        public REXTypeRebar Types = REXTypeRebar.isLine;

        /// <summary>
        /// 起点角度
        /// </summary>
        public double StartAng;
        /// <summary>
        /// 终点角度
        /// </summary>
        public double EndAng;
        /// <summary>
        /// 半径
        /// </summary>
        public double Radius=0.0;

        /// <summary>
        /// 端面方向
        /// </summary>
        public XYZ Normal = new XYZ();


        /// <summary>
        /// 钢筋几何形状
        /// </summary>
        public XYZArray Geom=new XYZArray();

        /// <summary>
        /// 钢筋类型
        /// </summary>
        public RebarBarType[] Rebar = null;
        /// <summary>
        /// 钢筋端头数据
        /// </summary>
        public RebarHookType[] Hooks = null;
        /// <summary>
        /// 钢筋端头方向
        /// </summary>
        public REXTypeHookOrient[] HooksOrient = null;
        /// <summary>
        /// 是否箍筋
        /// </summary>
        public bool IsStirrup = false;

       

        /// <summary>
        /// 分布方向钢筋的分布方向
        /// </summary>
        public XYZ DistrDir = new XYZ();
        /// <summary>
        /// 高度
        /// </summary>
        public double Height=0.0;
        /// <summary>
        /// 间距
        /// </summary>
        public double Pitch=0.0;

        /// <summary>
        /// Maps the stored hook orientation at Index to Revit's orientation. Index must be valid
        /// for HooksOrient, which must be set first: the field starts as null, so calling this
        /// before it is filled throws.
        /// </summary>
        public RebarTerminationOrientation RevitHooksOrient(int Index)
        {
            // Only the zero value and Orient3 give Left; every other orientation value falls
            // through to Right.
            if (HooksOrient[Index] == 0 || HooksOrient[Index] == REXTypeHookOrient.Orient3)
            {
                return RebarTerminationOrientation.Left;
            }
          
            // Any value not matched above, including values outside the named orientations, ends
            // up as Right.
            return RebarTerminationOrientation.Right;
        }
    }
}
