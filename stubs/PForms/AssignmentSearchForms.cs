// Stand-ins for the PForms search forms of the employment's assignments (designations, cost
// centers, cost units, persons in charge, occupations, occupation groups, states, postal codes,
// plant places): the employment's controller only declares and disposes them.
using System.Windows.Forms;

namespace PForms
{
  public class TVDesignationsSearchForm : Form { }
  public class TVCostCenterSearchForm : Form { }
  public class TVCostUnitSearchForm : Form { }
  public class TVPersonInChargeSearchForm : Form { }
  public class TVOccupationSearchForm : Form { }
  public class TVOccupationGroupSearchForm : Form { }
  public class TVStateSearchForm : Form { }
  public class TVPostalCodeSearchForm : Form { }
  public class TVPlantPlaceSearchForm : Form { }
}
