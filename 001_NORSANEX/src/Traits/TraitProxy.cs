/*
 * Base proxy that holds the object a trait works on; GetAsProxyFor casts this to TraitProxy<T> and
 * gives null when the proxy was built for another T.
 */
using System;
using NORSANEX.Debugging;



namespace NORSANEX.Traits
{
  public abstract class TraitProxy
  {
    public TraitProxy<T> GetAsProxyFor<T>() where T : class, ITrait
    {
      return this as TraitProxy<T>;
    }
    public Object TraitTarget { get; private set; }

    public TraitProxy(Object target)
    {
      TraitTarget = target;
    }
  }
}
