// Stand-in for PersonnelGlobalWrapper.Occupation: an occupation of the global master data.
using BaseComponents;

namespace PersonnelGlobalWrapper
{
  public class Occupation : VRecord { }
}
