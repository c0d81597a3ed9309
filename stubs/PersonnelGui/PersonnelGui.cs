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

  /// <summary>The list whose selected business object the history views are built for.</summary>
  public class DataSource<T, F> where T : class
  {
    private readonly VListState<T, F> mList;
    public DataSource(VListState<T, F> list) { mList = list; }
    public T GetSelected() => mList.GetSelected();
  }
}
