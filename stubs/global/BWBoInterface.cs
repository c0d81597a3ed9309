// Stand-in for the wrappers' BWBoInterface (global namespace): what every business object offers,
// its field store, so one object can be assigned from another.
using System.Collections.Generic;

public interface BWBoInterface
{
  Dictionary<string, string> Fields { get; }
}
