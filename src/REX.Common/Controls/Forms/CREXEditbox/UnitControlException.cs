/*
 * Thrown when UnitBody range or format checks fail; State says why.
 */
using System;

namespace REX.Controls.Forms.CREXEditbox
{
  public class UnitControlException : Exception
  {
    public UnitControlException()
    {
    }
  }
}
