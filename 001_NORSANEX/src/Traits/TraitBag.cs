/*
 * Base for per-object trait data that keeps the TraitProxy it was built with. It returns that
 * proxy, or the proxy's target, cast with as, so a wrong T gives null.
 */
using NORSANEX.Debugging;



namespace NORSANEX.Traits
{
  public abstract class TraitBag
  {
    private TraitProxy _TraitProxy;

    public TraitBag(TraitProxy traitProxy)
    {
      _TraitProxy = traitProxy;
    }

    public TraitProxy<T> GetTraitProxy<T>() where T : class, ITrait
    {
      return _TraitProxy.GetAsProxyFor<T>();
    }

    public T GetTraitTarget<T>() where T : class
    {
      return _TraitProxy.TraitTarget as T;
    }
  }
}
