namespace Galrivo.Common.Reinforcement
{
    /// <summary>
    /// 分配区定义
    /// </summary>
    public struct GALRIVODistrZone
    {
        /// <summary>
        /// The meaning of dEnd depends on the member: a position distance for slabs and beams, an
        /// elevation for columns.
        /// </summary>
        public double dEnd; //距离，板和梁是位置距离，柱是标高
        public int nBar; //根数
        public double dSpace; //间距
        public double dOffsetBeg;   //内偏值
        public double dOffsetEnd;   //外偏值
        public int iShowLine;   // 区在设计时是否显示定位线
    }

    /// <summary>
    /// Values start at 1, so a default-initialized field (0) matches no member.
    /// </summary>
    public enum eRnfBeamBarType
    {
        BOTTOM = 1,					//底部纵筋 
        TOP_LEFT = 2,				//上部左侧纵筋
        TOP_CENTER = 3,				//上部中间纵筋
        TOP_RIGHT = 4,				//上部右侧纵筋
        BOTTOM_LEFT = 5,			//底部左侧纵筋
        BOTTOM_RIGHT = 6			//底部右侧纵筋
    }
}
