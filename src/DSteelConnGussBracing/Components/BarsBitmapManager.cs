using System.Drawing;
using REX.Common.Robot.Tools;
using REX.DSteelConnGuss;
using REX.DSteelConnGussBracing;
using AppResources = REX.DSteelConnGussBracing.Properties.Resources;

namespace REX.DSteelConnGussComponents
{
    /// <summary>
    /// The picture of a bars or connectors page: the images of the four bars (of their section shape, position and
    /// fixing) laid over each other, with the angle offsets of the bars that have one. The six id lists are, in
    /// order, those of bar 1, bar 4, the through-running bars 1 and 3, bar 2, bar 3 and the through-running bars 2
    /// and 4. In each list the ids go L up, 2L up, L down, 2L down, C web, 2C web, C up, 2C up, C down, 2C down,
    /// welded first, then the same ten bolted.
    /// </summary>
    internal class BarsBitmapManager
    {
        private readonly Extension m_Extension;
        private readonly string[] m_Bar1, m_Bar4, m_Bar13, m_Bar2, m_Bar3, m_Bar24;
        private readonly Bitmap[] m_AngleOffsets;

        public BarsBitmapManager(Extension Ext, ref string[] Bar1, ref string[] Bar4, ref string[] Bar13, ref string[] Bar2, ref string[] Bar3, ref string[] Bar24,
            DiagSections Section, Bitmap Bar1AngleOffset, Bitmap Bar2AngleOffset, Bitmap Bar3AngleOffset, Bitmap Bar4AngleOffset)
        {
            m_Extension = Ext;
            m_Bar1 = Bar1;
            m_Bar4 = Bar4;
            m_Bar13 = Bar13;
            m_Bar2 = Bar2;
            m_Bar3 = Bar3;
            m_Bar24 = Bar24;
            m_AngleOffsets = new[] { Bar1AngleOffset, Bar2AngleOffset, Bar3AngleOffset, Bar4AngleOffset };
        }

        /// <summary>The index of a bar's image in a list: its shape and position, then +10 when bolted.</summary>
        public static int Index(Data.BarParams Bar)
        {
            int index;
            if (RobotDataManagers.IsChannelProfile(Bar.bar.section))
            {
                index = Bar.bar.diagPosition == Data.DiagPosition.web ? 4 : Bar.bar.diagPosition == Data.DiagPosition.flange ? 6 : 8;
            }
            else
            {
                switch (Bar.bar.diagPosition)
                {
                    case Data.DiagPosition.long_arm:
                    case Data.DiagPosition.isosceles:
                    case Data.DiagPosition.flange:
                    case Data.DiagPosition.web:
                        index = 0;
                        break;
                    default:
                        index = 2;
                        break;
                }
            }
            return Bar.fixType == Data.FixTypeParams.bolted ? index + 10 : index;
        }

        /// <summary>The page's picture for the joint's present data.</summary>
        public Image GetBitmap()
        {
            Data data = m_Extension.Data;
            Data.GussCrossProfCutParams cut = data.gussetCross.profileCut;
            Bitmap picture = new Bitmap(300, 230);
            using (Graphics graph = Graphics.FromImage(picture))
            {
                graph.Clear(Color.White);
                if (cut == Data.GussCrossProfCutParams.UperLeft_LowerRight)
                {
                    Draw(graph, m_Bar13, data.diagonalUpperLeft);
                }
                else
                {
                    Draw(graph, m_Bar1, data.diagonalUpperLeft);
                    Draw(graph, m_Bar3, data.diagonalLowerRight);
                }
                if (cut == Data.GussCrossProfCutParams.LowerLeft_UperRight)
                {
                    Draw(graph, m_Bar24, data.diagonalLowerLeft);
                }
                else
                {
                    Draw(graph, m_Bar2, data.diagonalUpperRight);
                    Draw(graph, m_Bar4, data.diagonalLowerLeft);
                }
                Data.BarParams[] bars = { data.diagonalUpperLeft, data.diagonalUpperRight, data.diagonalLowerRight, data.diagonalLowerLeft };
                for (int i = 0; i < 4; i++)
                {
                    if (m_AngleOffsets[i] != null && bars[i].exist)
                    {
                        graph.DrawImage(m_AngleOffsets[i], 0, 0);
                    }
                }
            }
            return picture;
        }

        private static void Draw(Graphics graph, string[] ids, Data.BarParams bar)
        {
            if (!bar.exist || ids == null)
            {
                return;
            }
            int index = Index(bar);
            if (index < ids.Length && AppResources.ResourceManager.GetObject(ids[index]) is Image image)
            {
                graph.DrawImage(image, 0, 0);
            }
        }
    }
}
