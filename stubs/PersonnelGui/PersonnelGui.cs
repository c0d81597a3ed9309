// Stand-ins for small PersonnelGui helpers: the update guard, the list types, the empty data and
// business-object placeholders of lists without them.
using System;
using VarCom10;

namespace PersonnelGui
{
  /// <summary>Marks the controller as in update while it lives.</summary>
  public sealed class Guard : IDisposable
  {
    private readonly VDocumentController mController;
    public Guard(VDocumentController controller) { mController = controller; mController.mUpdateCount++; }
    public void Dispose() => mController.mUpdateCount--;
  }

  public enum StateType { CreateUpdate, History, AllEffective, Effective }

  public class EmptyData { }

  public class EmptyBoInterface { }

  /// <summary>Hands a following state the business object selected in the list state it follows.</summary>
  public class DataSource<T, F> where T : class
  {
    private readonly VListState<T, F> mSource;
    public DataSource(VListState<T, F> source) { mSource = source; }
    public T GetSelected() => mSource.GetSelected();
  }
}
