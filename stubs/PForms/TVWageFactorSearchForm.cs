// Stand-in for PForms.TVWageFactorSearchForm: the modal search of a wage factor by code or description.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PersonnelWrapper;

namespace PForms
{
  public class TVWageFactorSearchForm : TVSearchForm<WageFactor>
  {
    public TVWageFactorSearchForm() : base("Lohnfaktor suchen") { }

    /// <summary>
    /// The wage factor picked among those whose code or description contains the text (among all
    /// when none does); a single hit is taken without the dialog unless it must show; null when none is picked.
    /// </summary>
    public WageFactor Search(string text, bool mustShow = true)
    {
      Func<WageFactor, string> line = w => w.GetWageFactorRoot().GetWageFactor() + " " + w.GetWageFactorTP().GetLongDescription();
      List<WageFactor> all = WageFactor.GetActiveWageFactors(), hits = all.Where(w => line(w).IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
      return ShowHits(hits.Count > 0 ? hits : all, line, mustShow || hits.Count == 0) == DialogResult.OK ? GetSelected() : null;
    }
  }
}
