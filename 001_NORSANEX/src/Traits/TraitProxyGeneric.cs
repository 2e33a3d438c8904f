using System;
using System.Reflection;



namespace NORSANEX.Traits
{
  /// <summary>
  /// The proxy of a target of type T: it reaches the bags the traits keep on the target.
  /// </summary>
  public class TraitProxy<T> : TraitProxy where T : class, ITrait
  {
    public TraitProxy(T target) : base(target)
    {
    }

    public new T TraitTarget { get { return (T)base.TraitTarget; } }

    /// <summary>
    /// The proxy the source hands out, or a new one when it hands out none for T.
    /// </summary>
    public static TraitProxy<T> FromSource(T source)
    {
      return (source.GetTraitProxy() as TraitProxy<T>) ?? new TraitProxy<T>(source);
    }

    /// <summary>
    /// Reads the bag from the target's property that the trait names, and makes it there on
    /// first use.
    /// </summary>
    public TBag GetTraitBag<TBag>(Trait trait) where TBag : TraitBag
    {
      PropertyInfo property = null;
      for(var type = TraitTarget.GetType(); type != null && property == null; type = type.BaseType)
      {
        property = type.GetProperty(trait.Name, trait.BindingFlags | BindingFlags.DeclaredOnly);
      }
      if(property == null)
      {
        Debugging.Obbevik.Error(TraitTarget.GetType() + " must implement: " + trait.ImplementationToString());
        throw new MissingMemberException(TraitTarget.GetType().ToString(), trait.Name);
      }
      var bag = property.GetValue(TraitTarget, null) as TBag;
      if(bag == null)
      {
        bag = (TBag)Activator.CreateInstance(typeof(TBag), this);
        property.SetValue(TraitTarget, bag, null);
      }
      return bag;
    }
  }
}
