/*
 * Provides two internal static predicates that return constant true and false.
 */
using GmsManager;

namespace GmsManager
{
  public class MainFormStart
  {
    internal static bool AlwaysTrue() { return true; }

    internal static bool AlwaysFalse() { return false; }
  }
}
