// Stand-in for BaseConsts' date formats: how the server stores a date and how the GUI shows it.
namespace BaseConsts
{
  public static class DateFormats
  {
    public const string Iso = "yyyy-MM-dd";
    public const string View = "dd.MM.yyyy";
  }
}
