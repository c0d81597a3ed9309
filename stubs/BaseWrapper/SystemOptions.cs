// Stand-in for BaseWrapper.SystemOptions: the server's system options (a SystemOptions record
// of the data); a missing option throws VException.
using System.Linq;
using BaseComponents;

namespace BaseWrapper
{
  public class SystemOptions : VRecord
  {
    public static SystemOptions GetSystemOptions() => Store.All<SystemOptions>().FirstOrDefault() ?? throw new VException("SystemOptions", "Die Systemoptionen sind nicht vorhanden.", 1);

    public int GetMaxHitsForCallback() => int.TryParse(Get("MaxHitsForCallback"), out int v) ? v : throw new VException("SystemOptions", "Die Systemoption MaxHitsForCallback ist nicht gesetzt.", 1);
  }
}
