// Stand-in for VarCom10.ObjectDetailsMsg: the ids of messages sent between packages.
namespace VarCom10
{
  public static class ObjectDetailsMsg
  {
    public const int ODMSG_USER = 1024;
  }
}
