// Stand-in for ForwardSoftware.Windows.Forms.SharedImageLists.SharedImageListVarcom: the marks
// the component library paints into grid cells.
using System.Drawing;

namespace ForwardSoftware.Windows.Forms.SharedImageLists.SharedImageListVarcom
{
  public static class VarcomMarks
  {
    /// <summary>The background of a withdrawn employee's cell.</summary>
    public static readonly Color WithDrawal = Color.FromArgb(255, 205, 205);
  }
}
