// Stand-in host program: shows the main window; a package named on the command line opens at once.
using System;
using System.Windows.Forms;

namespace Host
{
  public static class Program
  {
    [STAThread]
    public static void Main(string[] args)
    {
      Application.EnableVisualStyles();
      MainForm main = new MainForm();
      if (args.Length > 0) main.Shown += (s, e) => main.Open(args[0]);
      Application.Run(main);
    }
  }
}
