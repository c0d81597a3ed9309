// Stand-in for PersonnelConsts.ObjectDetailsMsg: the ids of messages sent between packages.
namespace PersonnelConsts
{
  public static class ObjectDetailsMsg
  {
    public const int ODMSG_USER = 1024;
  }
}
