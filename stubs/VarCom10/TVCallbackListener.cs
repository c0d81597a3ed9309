// Stand-in for VarCom10.TVCallbackListener: reports the error of a callback read by a list state.
using System.ComponentModel;
using BaseWrapper;

namespace VarCom10
{
  public delegate void CallbackExceptionEvent(VException ex);

  public class TVCallbackListener : Component
  {
    public event CallbackExceptionEvent Exception;

    public void RaiseException(VException ex) => Exception?.Invoke(ex);
  }
}
