// Stand-in for DbtPForms.TVPlantMasterSearchForm, the search of the DBT plant master data: the
// employment's controller only declares and disposes it.
using System.Windows.Forms;

namespace DbtPForms
{
  public class TVPlantMasterSearchForm : Form { }
}
