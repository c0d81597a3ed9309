// Stand-in for the application server: one in-memory store of business-object versions, loaded
// from bin/data/*.xml at first use. An element is one version: its name is the type, its
// attributes the fields. Saves stay in memory for the run.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using BaseWrapper;

namespace BaseComponents
{
  /// <summary>One version of a business object; wrappers read and write it through Get/Set.</summary>
  public class VRecord : BWBoInterface, IDisposable
  {
    public Dictionary<string, string> F = new Dictionary<string, string>();

    public VRecord() { }
    protected VRecord(VRecord other) { if (other != null) F = new Dictionary<string, string>(other.F); }
    public Dictionary<string, string> Fields => F;
    public virtual void Assign(BWBoInterface other) => F = new Dictionary<string, string>(other.Fields);
    public virtual void Save() => Store.Save(this);

    public virtual string Type => GetType().Name;
    public string Get(string key) => F.TryGetValue(key, out string v) ? v : "";
    public void Set(string key, object value) => F[key] = Convert.ToString(value is VDate d ? d.ToIso() : value is VString s ? s.Value : value, CultureInfo.InvariantCulture);
    public int GetInt(string key) => int.TryParse(Get(key), NumberStyles.Any, CultureInfo.InvariantCulture, out int v) ? v : 0;
    public double GetDouble(string key) => double.TryParse(Get(key), NumberStyles.Any, CultureInfo.InvariantCulture, out double v) ? v : 0;
    public bool GetBool(string key) => Get(key).ToLowerInvariant() == "true" || Get(key) == "1";
    public VDate GetDate(string key) => VDate.Parse(Get(key));
    public T GetEnum<T>(string key) where T : struct => Enum.TryParse(Get(key), out T v) ? v : default;
    public T GetRef<T>(string key, VDate effective = null, VDate valid = null) where T : VRecord, new() => Get(key) == "" ? null : Store.GetObjectFromObjectId<T>(Get(key), effective ?? new VDate(), valid ?? new VDate());

    public string ObjectID { get => Get("ObjectID"); set => Set("ObjectID", value); }
    public VDate GetValidFrom() => GetDate("ValidFrom");
    public VDate GetValidUntil() => GetDate("ValidUntil");
    public VDate GetEffectiveFrom() => GetDate("EffectiveFrom");
    public VDate GetEffectiveUntil() => GetDate("EffectiveUntil");
    public void SetValidFrom(VDate d) => Set("ValidFrom", d);
    public void SetValidUntil(VDate d) => Set("ValidUntil", d);
    public bool IsNew() => ObjectID == "";

    public T Copy<T>() where T : VRecord, new() => new T { F = new Dictionary<string, string>(F) };
    public void Dispose() { }
  }

  public static class Store
  {
    private static List<VRecord> sRecords;
    private static int sNextId = 1000;
    private static readonly string[] sValidTypes = { "OevInformationsEmployee", "EEWageFactor", "EEEmployment" };

    public static List<VRecord> Records
    {
      get
      {
        if (sRecords == null)
        {
          sRecords = new List<VRecord>();
          string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
          foreach (string file in Directory.Exists(dir) ? Directory.GetFiles(dir, "*.xml").OrderBy(f => f).ToArray() : new string[0])
            foreach (XElement e in XDocument.Load(file).Root.Elements())
            {
              VRecord r = new VRecord();
              r.F["@Type"] = e.Name.LocalName;
              foreach (XAttribute a in e.Attributes()) r.F[a.Name.LocalName] = a.Value;
              sRecords.Add(r);
            }
        }
        return sRecords;
      }
    }

    private static DateTime From(VRecord r, string key) => r.Get(key) == "" ? DateTime.MinValue : r.GetDate(key).Value;
    private static DateTime Until(VRecord r, string key) => r.Get(key) == "" ? DateTime.MaxValue : r.GetDate(key).Value;
    public static bool Covers(VRecord r, DateTime effective, DateTime valid) =>
      From(r, "EffectiveFrom") <= effective && effective <= Until(r, "EffectiveUntil") && From(r, "ValidFrom") <= valid && valid <= Until(r, "ValidUntil");

    /// <summary>Every stored version of the type, as copies of class T.</summary>
    public static List<T> All<T>() where T : VRecord, new()
    {
      string type = new T().Type;
      return Records.Where(r => r.F["@Type"] == type).Select(r => r.Copy<T>()).ToList();
    }

    /// <summary>The versions of the type in force at both dates (today when not given).</summary>
    public static List<T> Active<T>(VDate effective = null, VDate valid = null) where T : VRecord, new()
    {
      DateTime e = effective == null || effective.Empty ? DateTime.Today : effective.Value, v = valid == null || valid.Empty ? DateTime.Today : valid.Value;
      return All<T>().Where(r => Covers(r, e, v)).ToList();
    }

    public static T GetObjectFromObjectId<T>(string oid, VDate effective, VDate valid) where T : VRecord, new()
    {
      T rv = All<T>().FirstOrDefault(r => r.ObjectID == oid && Covers(r, effective.Value, valid.Value));
      return rv ?? throw new VException("Store", new T().Type + " " + oid + " ist am " + valid + " nicht vorhanden.", 1);
    }

    /// <summary>The version in force at both dates that the match takes (an object found by its key), or a VException naming the key.</summary>
    public static T GetObjectFromKey<T>(Func<T, bool> match, string what, string key, VDate effective, VDate valid) where T : VRecord, new() =>
      Active<T>(effective, valid).FirstOrDefault(match) ?? throw new VException(new T().Type, what + " " + key + " ist am " + valid + " nicht vorhanden.", 1);

    /// <summary>Whether an object of any type with the ObjectID is in force at both dates.</summary>
    public static bool Exists(string oid, VDate effective, VDate valid) => Records.Any(r => r.ObjectID == oid && Covers(r, effective.Value, valid.Value));

    public static List<T> History<T>(string oid) where T : VRecord, new() =>
      All<T>().Where(r => r.ObjectID == oid).OrderBy(r => From(r, "ValidFrom")).ThenBy(r => From(r, "EffectiveFrom")).ToList();

    /// <summary>The versions of one object in force at the effective date, in valid-time order.</summary>
    public static List<T> History<T>(string oid, VDate effective) where T : VRecord, new() =>
      History<T>(oid).Where(r => From(r, "EffectiveFrom") <= effective.Value && effective.Value <= Until(r, "EffectiveUntil")).ToList();

    /// <summary>
    /// Stores a record: a new one gets a fresh ObjectID; a later valid-from closes the version in
    /// force before it and adds a new version, which ends where that one ended (else the day before
    /// a later version, else 31.12.9999); otherwise the version is replaced and keeps its end. A record
    /// of a type with validity is refused without a valid-from, a public-service information record
    /// without an employee. A stored record carries no copy mark.
    /// </summary>
    public static void Save(VRecord record)
    {
      string type = record.Type;
      if (sValidTypes.Contains(type) && record.GetValidFrom().IsEmpty()) throw new VException("Store", "Bitte ein gültiges Gültig-ab-Datum eingeben.", 1);
      if (type == "OevInformationsEmployee" && record.Get("Employee") == "") throw new VException("Store", "Bitte eine Personalnummer eingeben.", 1);
      record.F.Remove("CreateByCopy");
      if (record.IsNew()) record.ObjectID = type.Substring(0, Math.Min(3, type.Length)).ToUpperInvariant() + (sNextId++);
      DateTime from = From(record, "ValidFrom");
      List<VRecord> versions = Records.Where(r => r.F["@Type"] == type && r.ObjectID == record.ObjectID && Until(r, "EffectiveUntil") >= DateTime.Today).ToList();
      VRecord same = versions.FirstOrDefault(r => From(r, "ValidFrom") == from);
      VRecord before = versions.Where(r => From(r, "ValidFrom") < from && Until(r, "ValidUntil") >= from).OrderBy(r => From(r, "ValidFrom")).LastOrDefault();
      VRecord after = versions.Where(r => From(r, "ValidFrom") > from).OrderBy(r => From(r, "ValidFrom")).FirstOrDefault();
      record.Set("ValidUntil", (same ?? before)?.Get("ValidUntil") ?? (after == null ? VDate.MAXDATE.ToIso() : new VDate(From(after, "ValidFrom").AddDays(-1)).ToIso()));
      if (same == null && before != null) before.Set("ValidUntil", new VDate(from.AddDays(-1)));
      if (same != null) Records.Remove(same);
      VRecord stored = new VRecord { F = new Dictionary<string, string>(record.F) };
      stored.F["@Type"] = type;
      Records.Add(stored);
    }

    public static void Delete(VRecord record) => Records.RemoveAll(r => r.F["@Type"] == record.Type && r.ObjectID == record.ObjectID);
  }
}
