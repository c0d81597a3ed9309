// Stand-in for PForms.TReferenceOkCancelDialog: picks the reference employee among the current
// company's employees (OK takes the selected one).
using System;
using System.Linq;
using BaseComponents;
using PersonnelBosEEWrapper;
using VarCom10;

namespace PForms
{
  public class TReferenceOkCancelDialog : TVSearchForm<EmployeeShort>
  {
    private readonly VDocumentController mController;

    public TReferenceOkCancelDialog(VDocumentController controller) : base("Referenz-Mitarbeiter") { mController = controller; }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      mHits = Store.Active<EmployeeShort>().Where(x => x.GetOidPCompany() == mController.GetCurrentCompany().ObjectID).OrderBy(x => x.GetPersonnelNumber()).ToList();
      HitsListBox.Items.AddRange(mHits.Select(x => x.GetPersonnelNumber() + " " + x.GetSurname() + ", " + x.GetFirstname()).ToArray<object>());
    }

    public string GetOidEmployee() => GetSelected()?.ObjectID ?? "";
  }
}
