// Stand-in host program: shows the main window; a package named on the command line opens at once.
// An error that nothing handled is shown in a message box, and the program keeps running.
using System;
using System.Windows.Forms;
using VarCom10;

namespace Host
{
  public static class Program
  {
    [STAThread]
    public static void Main(string[] args)
    {
      Application.EnableVisualStyles();
      Application.ThreadException += (s, e) => TVMessageForm.ShowException(e.Exception);
      MainForm main = new MainForm();
      if (args.Length > 0) main.Shown += (s, e) => main.Open(args[0]);
      Application.Run(main);
    }
  }
}
