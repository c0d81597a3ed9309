// Stand-in for PersonnelGui.Jump: the jump into the document archive shows the archived
// documents of a type, company, year and month.
using System.Linq;
using System.Windows.Forms;
using VarCom10;

namespace PersonnelGui
{
  public static class Jump
  {
    public static void ArchivePayroll(string type, string company, string year, string month, string employee)
    {
      string key = type + " " + company.Trim('"') + " " + year + "-" + month;
      string[] docs = VPrintHelper.sArchive.Where(d => d.StartsWith(key)).ToArray();
      TVMessageForm.Show("Archiv " + key + ":\n" + (docs.Length == 0 ? "keine Belege" : string.Join("\n", docs)), MessageBoxButtons.OK);
    }
  }
}
