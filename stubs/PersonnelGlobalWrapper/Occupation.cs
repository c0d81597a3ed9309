// Stand-in for PersonnelGlobalWrapper.Occupation: an occupation of the global catalogues.
using BaseComponents;

namespace PersonnelGlobalWrapper
{
  public class Occupation : VRecord { }
}
