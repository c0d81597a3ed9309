// Stand-in for PersonnelBosEEWrapper.MasterMessageEvent: the handler of a message from another package.
namespace PersonnelBosEEWrapper
{
  public delegate void MasterMessageEvent(int messageId, object obj);
}
