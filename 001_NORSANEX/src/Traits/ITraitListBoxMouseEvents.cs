namespace NORSANEX.Traits
{
  /// <summary>
  /// A list box that takes the TraitListBoxMouseEvents trait. An implementer holds its bag in a
  /// protected property named _TraitListBoxMouseEventsTraitBag.
  /// </summary>
  public interface ITraitListBoxMouseEvents : ITrait
  {
  }
}
