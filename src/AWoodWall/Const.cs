/*
 * Defines integer codes 0 to 3 for left, right, top and bottom alignment.
 */
namespace REX.AWoodWall
{
  class Const
  {
    public const int AlignLeft = 0;
    public const int AlignRight = 1;
    public const int AlignTop = 2;
    public const int AlignBottom = 3;
  }
}
