// Stand-in for PForms.TVWageFactorSearchForm: the modal search of a wage factor by code or description.
using System;
using System.Linq;
using System.Windows.Forms;
using PersonnelWrapper;

namespace PForms
{
  public class TVWageFactorSearchForm : TVSearchForm<WageFactor>
  {
    public TVWageFactorSearchForm() : base("Lohnfaktor suchen") { }

    /// <summary>The wage factor picked among those whose code or description contains the text; null when none.</summary>
    public WageFactor Search(string text)
    {
      var hits = WageFactor.GetActiveWageFactors().Where(w => (w.GetWageFactorRoot().GetWageFactor() + " " + w.GetWageFactorTP().GetLongDescription()).IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0);
      return ShowHits(hits, w => w.GetWageFactorRoot().GetWageFactor() + " " + w.GetWageFactorTP().GetLongDescription()) == DialogResult.OK ? GetSelected() : null;
    }
  }
}
