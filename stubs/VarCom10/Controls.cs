// Stand-ins for the VarCom10 component library's controls: plain WinForms controls with the
// properties the designers set, and the value access the states call.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using BaseWrapper;

namespace VarCom10
{
  public class TVPanel : Panel
  {
    public string Caption { get => Text; set { Text = value; Invalidate(); } }
    public bool ShouldTranslate { get; set; }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
    }
  }

  public class TVLabel : Label
  {
    public object CheckBox { get; set; }
    public Control FocusControl { get; set; }
    public bool AutoTruncate { get; set; }
    public AutoSizeMode AutoSizeMode { get; set; }
  }

  /// <summary>An edit field; an empty required one is marked in its RequiredColor, light yellow (as the grid marks an empty required cell) when none is set.</summary>
  public class TVEdit : TextBox
  {
    private string mEnterText = "";
    private bool mRequired;
    public bool Required { get => mRequired; set { mRequired = value; MarkRequired(); } }
    private Color mRequiredColor;
    public Color RequiredColor { get => mRequiredColor; set { mRequiredColor = value; MarkRequired(); } }
    protected override void OnTextChanged(EventArgs e) { MarkRequired(); base.OnTextChanged(e); }
    private void MarkRequired() => BackColor = mRequired && Text == "" ? (mRequiredColor.IsEmpty ? Color.LightYellow : mRequiredColor) : Color.Empty;
    protected override void OnEnter(EventArgs e) { mEnterText = Text; base.OnEnter(e); }
    /// <summary>True when the text was edited since the field was entered.</summary>
    public bool IsChanged() => Text != mEnterText;
  }

  public delegate void ButtonClickEventHandler(object sender);
  public delegate void PanelExitEventHandler(object sender);

  /// <summary>An edit field with a search button; leaving it raises OnPanelExit.</summary>
  public class TVEditPanel : UserControl
  {
    public readonly TVEdit Edit = new TVEdit { Dock = DockStyle.Fill };
    public readonly Button SearchButton = new Button { Dock = DockStyle.Right, Width = 22, Text = "..." };
    public event ButtonClickEventHandler OnButtonClick;
    public event PanelExitEventHandler OnPanelExit;

    public TVEditPanel()
    {
      Controls.Add(Edit);
      Controls.Add(SearchButton);
      SearchButton.Click += (s, e) => OnButtonClick?.Invoke(this);
    }

    public Bitmap Bitmap { get; set; }
    public bool Required { get => Edit.Required; set => Edit.Required = value; }
    public Color RequiredColor { get => Edit.RequiredColor; set => Edit.RequiredColor = value; }
    public int MaxLength { get => Edit.MaxLength; set => Edit.MaxLength = value; }
    public override string Text { get => Edit.Text; set => Edit.Text = value; }
    public bool IsChanged() => Edit.IsChanged();
    protected override void OnLeave(EventArgs e) { base.OnLeave(e); OnPanelExit?.Invoke(this); }
  }

  /// <summary>A date entered as dd.mm.yyyy; GetVDate parses it (text that is no date reads as none); leaving or validating the field shows the date taken.</summary>
  public class TVDateField : TVEdit
  {
    public VDate GetVDate() => VDate.ParseTyped(Text);
    protected override void OnLeave(EventArgs e) { Text = GetVDate().ToString(); base.OnLeave(e); }
    protected override void OnValidating(CancelEventArgs e) { Text = GetVDate().ToString(); base.OnValidating(e); }
    public void SetDate(string date) => Text = VDate.Parse(date).ToString();
    public void SetDate(VDate date) => SetVDate(date);
    public bool VEmptyDateAllowed { get; set; }
    public void SetVDate(VDate date) => Text = date == null ? "" : date.ToString();
  }

  public class TVNumberField : TVEdit
  {
    public int DecimalPlaces { get; set; } = 2;
    public bool EmptyValueAllowed { get; set; }
    public bool IntegerOnly { get; set; }
    public int MinDigits { get; set; }
    public bool ShowThousandSeparator { get; set; }
    public bool ShowZero { get; set; }
    public int GetInt() => int.TryParse(Text, out int v) ? v : 0;
    public void SetInt(int value) => Text = value == 0 && !ShowZero ? "" : value.ToString();
    public double GetFixed() => double.TryParse(Text, NumberStyles.Number, VCellFormatter.NumberCulture, out double v) ? v : 0;
    public void SetFixed(double value) => Text = value == 0 && !ShowZero ? "" : value.ToString("F" + DecimalPlaces, VCellFormatter.NumberCulture);
  }

  public class TVCheckBox : CheckBox { }

  public class TVComboBox : ComboBox
  {
    public Color AdditionalColor { get; set; }
    public char Delimiter { get; set; }
    public int DropDownColumns { get; set; }
    public int ItemIndex { get => SelectedIndex; set => SelectedIndex = value; }
    public string LicenseCode { get; set; }
    public int OldIndex { get; set; }
    public bool Required { get; set; }
    public Color RequiredColor { get; set; }
    private object mVItems;

    /// <summary>The string list shown as the items.</summary>
    public object VItems
    {
      get => mVItems;
      set
      {
        mVItems = value;
        Items.Clear();
        if (value is TTntStringList list) Items.AddRange(list.Strings.ToArray());
      }
    }
  }

  /// <summary>The library's user control that frames derive from.</summary>
  public class ImageListUserControl : UserControl { }

  public class VDataGridEditColumn : DataGridViewTextBoxColumn { }

  /// <summary>A toolbar whose licensed buttons need a licence; every licence is refused, so they stay disabled.</summary>
  public class TVToolBar : ToolStrip
  {
    private List<string> mLicensedButtons;
    public List<string> LicensedButtons { get => mLicensedButtons; set { mLicensedButtons = value; PerformLayout(); } }
    protected override void OnItemAdded(ToolStripItemEventArgs e) { base.OnItemAdded(e); e.Item.EnabledChanged += (s, a) => Refuse(e.Item); }
    protected override void OnLayout(LayoutEventArgs e) { foreach (ToolStripItem item in Items) Refuse(item); base.OnLayout(e); }
    private void Refuse(ToolStripItem item) { if (item.Enabled && mLicensedButtons != null && mLicensedButtons.Contains(item.Name)) item.Enabled = false; }
  }

  public class TVPageControlWithoutTabs : TabControl
  {
    public TabPage ActivePage { get => SelectedTab; set => SelectedTab = value; }
    public int ActivePageIndex { get => SelectedIndex; set => SelectedIndex = value; }
  }

  /// <summary>A page control whose pages can be hidden and shown again.</summary>
  public class TVPageControl : TabControl
  {
    private readonly List<TabPage> mAll = new List<TabPage>();
    public TabPage ActivePage { get => SelectedTab; set => SelectedTab = value; }
    public void HidePage(TabPage page) { Remember(); TabPages.Remove(page); }
    public void ShowPage(TabPage page) { Remember(); if (!TabPages.Contains(page)) TabPages.Insert(mAll.Take(mAll.IndexOf(page)).Count(TabPages.Contains), page); }
    private void Remember() { foreach (TabPage p in TabPages) if (!mAll.Contains(p)) mAll.Add(p); }
  }

  public class TVTranslator : Panel, ISupportInitialize
  {
    public string DifferentParent { get; set; }
    public string Module { get; set; }
    public Control ParentControl { get; set; }
    public void BeginInit() { }
    public void EndInit() { }
  }

  public class TVHelpInfo : Panel
  {
    public TVHelpInfo(IContainer container) { }
    public string HelpFile { get; set; }
    public string HelpPage { get; set; }
  }

  /// <summary>The shared image lists of the library.</summary>
  public class SharedImageList1 : Component
  {
    private static readonly ForwardSoftware.Windows.Forms.SharedImageListSet sLists = new ForwardSoftware.Windows.Forms.SharedImageListSet();
    public SharedImageList1(IContainer container) { }
    public ForwardSoftware.Windows.Forms.SharedImageListSet GetSharedImageLists() => sLists;
  }
}
