namespace NORSANEX.Traits
{
  /// <summary>
  /// An object that takes the TraitNode trait. An implementer holds its bag in a protected
  /// property named _TraitNode_NodeTraitBag.
  /// </summary>
  public interface ITraitNode : ITrait
  {
  }
}
