// Stand-in for BaseWrapper.VException: the application server's error.
using System;

namespace BaseWrapper
{
  public class VException : Exception
  {
    public string Module;
    public int Code;

    public VException(string module, string message, int code) : base(message) { Module = module; Code = code; }
    public VException(string module, string message) : this(module, message, 0) { }

    public string What() => Message;
    private string mReason = "";
    public string Reason() => mReason;
    public void SetReason(string reason) => mReason = reason;
  }

  /// <summary>An error already handled; it only ends the running action.</summary>
  public class InternalException : Exception
  {
  }
}
