// Stand-in for PersonnelConsts' colours: the marks the personnel lists paint.
using System.Drawing;

namespace PersonnelConsts
{
  public static class PColors
  {
    public static readonly Color WithDrawalEE = Color.LightSalmon;
  }
}
