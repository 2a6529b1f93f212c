/*
 * Event argument type that carries one untyped payload object, readable through GetData.
 */
namespace GmsManagerPrepare
{
  using System;
  using System.Runtime.CompilerServices;

  internal class DataEventArgs : EventArgs
  {
    private object data;

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    internal object GetData()
    {
      return data;
    }
  }
}
