// Stand-in for the PForms search forms' common part: a modal list of hits to pick one from
// (OK takes the selected hit, Cancel none).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PForms
{
  public class TVSearchForm<T> : Form where T : class
  {
    public readonly ListBox HitsListBox = new ListBox { Location = new Point(8, 8), Size = new Size(360, 200) };
    protected List<T> mHits = new List<T>();

    public TVSearchForm(string title)
    {
      Text = title;
      ClientSize = new Size(376, 250);
      StartPosition = FormStartPosition.CenterScreen;
      Controls.Add(HitsListBox);
      Controls.Add(new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(8, 216) });
      Controls.Add(new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(98, 216) });
      HitsListBox.DoubleClick += (s, e) => DialogResult = DialogResult.OK;
    }

    /// <summary>Shows the hits, each as its text, and waits for the user's choice; a single hit is taken without the dialog unless it must show.</summary>
    public DialogResult ShowHits(IEnumerable<T> hits, Func<T, string> text, bool mustShow = true)
    {
      mHits = hits.ToList();
      HitsListBox.Items.Clear();
      HitsListBox.Items.AddRange(mHits.Select(text).ToArray<object>());
      if (mHits.Count > 0) HitsListBox.SelectedIndex = 0;
      return mustShow || mHits.Count != 1 ? ShowDialog() : DialogResult = DialogResult.OK;
    }

    public T GetSelected() => DialogResult == DialogResult.OK && HitsListBox.SelectedIndex >= 0 ? mHits[HitsListBox.SelectedIndex] : null;
  }
}
