/*
 * Enumerates drawable element kinds and extra-point marker shapes, and defines UnitParser, which
 * formats a displayed double value as text.
 */
using System;
using System.Drawing.Drawing2D;

namespace REX.Common.Engine.Controls {
  public enum DrawElementType {
    line,
    polygon,
    elipse,
    sText,
    Text,
    Rect,
    arc,
    desc,
    point
  };

  public enum DrawExtraPointShape {
    triangle,
    circle,
    rectangle,
    regular_cross,
    turned_cross
  };

  public interface UnitParser {
    String GetFormatedText(double in_DispValue);
  };


}
