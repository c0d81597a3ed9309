// Stand-in for the shared image lists of ForwardSoftware.Windows.Forms: image lists shared by the forms.
using System.ComponentModel;
using System.Windows.Forms;

namespace ForwardSoftware.Windows.Forms
{
  public class SharedImageListSet
  {
    public ImageList BaseImageListSmall = new ImageList();

    public ImageList NewImageList(IContainer container, ImageList source)
    {
      ImageList rv = new ImageList(container) { ImageSize = source.ImageSize };
      foreach (System.Drawing.Image image in source.Images) rv.Images.Add(image);
      return rv;
    }
  }
}
