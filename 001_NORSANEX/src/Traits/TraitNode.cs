/*
 * Adds parent and child links to any ITraitNode through extension methods. Each public method
 * wraps its source with TraitProxy<T>.FromSource and calls a private twin. The twin fetches that
 * node's NodeTraitBag, using _NodeTraitBag as the key, and reads or edits its Name, Parent and
 * Children. Adding a child and setting a parent call each other, so both sides of a link stay in
 * step whichever one a caller uses.
 */
using System;
using System.Collections.Generic;

using NORSANEX.Debugging;



namespace NORSANEX.Traits
{
  public static class TraitNode
  {
    /// <summary>
    /// Name starts empty and Children starts as an empty list, but both setters are public, so
    /// Children can become null, which the helpers check for.
    /// </summary>
    public class NodeTraitBag : TraitBag
    {
      public string Name { get; set; }
      public ITraitNode Parent { get; set; }
      public List<ITraitNode> Children { get; set; }

      public NodeTraitBag(TraitProxy traitProxy) : base(traitProxy)
      {
        Name = "";
        Children = new List<ITraitNode>();
      }
    }

    private static TraitGenerator _Generator = TraitGenerator.Get(typeof(ITraitNode));
    /// <summary>
    /// Describes a protected instance get/set property named _TraitNode_NodeTraitBag of type
    /// NodeTraitBag. It must stay below _Generator, because static initializers run in text order
    /// and a null _Generator would make the type initializer fail.
    /// </summary>
    private static Trait _NodeTraitBag = _Generator.MemberPropertyTrait(typeof(NodeTraitBag), "_TraitNode_NodeTraitBag");

    // Privare
    private static string _GetNodeName<T>(this TraitProxy<T> source) where T : class, ITraitNode
    {
      var bag = source.GetTraitBag<NodeTraitBag>(_NodeTraitBag);
      return bag.Name;
    }
    private static T _GetNodeParent<T>(this TraitProxy<T> source) where T : class, ITraitNode
    {
      var bag = source.GetTraitBag<NodeTraitBag>(_NodeTraitBag);
      return bag.Parent as T;
    }
    /// <summary>
    /// Keeps both sides linked. The early return on the same parent stops AddChildNode and
    /// SetNodeParent from calling each other forever, and clearing Parent before the old parent's
    /// RemoveChildNode does the same for that pair.
    /// </summary>
    private static void _SetNodeParent<T>(this TraitProxy<T> source, T parent) where T : class, ITraitNode
    {
      var bag = source.GetTraitBag<NodeTraitBag>(_NodeTraitBag);
      var oldParent = bag.Parent as T;
      if(oldParent != null)
      {
        if(oldParent == parent) { return; }
        bag.Parent = null;
        oldParent.RemoveChildNode(source.TraitTarget);
      }
      // Any old parent has already dropped this node by here: moving B from C to A first removes B
      // from C's list, then sets Parent to A and has A list B.
      bag.Parent = parent;
      if(parent != null)
      {
        parent.AddChildNode(source.TraitTarget);
      }
    }
    private static void _AddChildNode<T>(this TraitProxy<T> source, T child) where T : class, ITraitNode
    {
      // (!!) Prepare for null hell

      var bag = source.GetTraitBag<NodeTraitBag>(_NodeTraitBag);

      if(bag.Children == null)
      {
        Debugging.Obbevik.Log("nodeChildren is (null)");
        return;
      }

      // A null child or one already listed is ignored, so this path never lists a child twice.
      if(child == null || bag.Children.Contains(child))
      {
        return;
      }
      bag.Children.Add(child);
      // Adding before linking means the call back from SetNodeParent finds the child already
      // listed and stops: A.AddChildNode(B) lists B, sets B's Parent to A, and A's second
      // AddChildNode returns at Contains.
      child.SetNodeParent(source.TraitTarget);
    }
    private static void _AddChildrenNode<T>(this TraitProxy<T> source, params T[] children) where T : class, ITraitNode
    {
      // A null children array throws NullReferenceException here, and each element goes through
      // the same checks as a single add.
      foreach(T child in children)
      {
        _AddChildNode(source, child);
      }
    }
    private static void _RemoveChildNode<T>(this TraitProxy<T> source, T child) where T : class, ITraitNode
    {
      // (!!) Prepare for null hell

      var bag = source.GetTraitBag<NodeTraitBag>(_NodeTraitBag);
      // A null child, or one not listed here, is ignored.
      if(bag.Children != null && bag.Children.Contains(child))
      {
        // The parent is cleared first; its RemoveChildNode call back here finds the child still in
        // the list and no parent left to clear, and removes it.
        child.SetNodeParent(default(T));
        bag.Children.Remove(child);
      }
    }
    private static void _RemoveChildrenNode<T>(this TraitProxy<T> source, params T[] children) where T : class, ITraitNode
    {
      foreach(T child in children)
      {
        _RemoveChildNode(source, child);
      }
    }
    private static T _ChildNodeAt<T>(this TraitProxy<T> source, int index) where T : class, ITraitNode
    {
      var bag = source.GetTraitBag<NodeTraitBag>(_NodeTraitBag);
      var list = bag.Children;
      if(list == null) { return default(T); }
      // An index outside 0 to Count-1 throws ArgumentOutOfRangeException.
      return list[index] as T;
    }
    private static void _ForeachChildNode<T>(this TraitProxy<T> source, Func<uint, T, bool> callback) where T : class, ITraitNode
    {
      var bag = source.GetTraitBag<NodeTraitBag>(_NodeTraitBag);
      var list = bag.Children;
      if(list == null || callback == null) { return; }
      uint count = 0;
      // The callback receives a zero-based index and the child, and returning false stops the
      // loop; adding or removing this node's children inside the callback makes the List
      // enumerator throw InvalidOperationException.
      foreach(var child in list)
      {
        if(callback(count++, child as T) == false)
        {
          break;
        }
      }
    }

    // Public
    public static string GetNodeName<T>(this T source) where T : class, ITraitNode
    {
      return TraitProxy<T>.FromSource(source)._GetNodeName();
    }
    public static T GetNodeParent<T>(this T source) where T : class, ITraitNode
    {
      return TraitProxy<T>.FromSource(source)._GetNodeParent();
    }
    public static void SetNodeParent<T>(this T source, T parent) where T : class, ITraitNode
    {
      TraitProxy<T>.FromSource(source)._SetNodeParent(parent);
    }
    public static void AddChildNode<T>(this T source, T child) where T : class, ITraitNode
    {
      TraitProxy<T>.FromSource(source)._AddChildNode(child);
    }
    public static void AddChildrenNode<T>(this T source, params T[] children) where T : class, ITraitNode
    {
      TraitProxy<T>.FromSource(source)._AddChildrenNode(children);
    }
    public static void RemoveChildNode<T>(this T source, T child) where T : class, ITraitNode
    {
      TraitProxy<T>.FromSource(source)._RemoveChildNode(child);
    }
    public static void RemoveChildrenNode<T>(this T source, params T[] children) where T : class, ITraitNode
    {
      TraitProxy<T>.FromSource(source)._RemoveChildrenNode(children);
    }
    public static T ChildNodeAt<T>(this T source, int index) where T : class, ITraitNode
    {
      return TraitProxy<T>.FromSource(source)._ChildNodeAt(index);
    }
    public static void ForeachChildNode<T>(this T source, Func<uint, T, bool> callback) where T : class, ITraitNode
    {
      TraitProxy<T>.FromSource(source)._ForeachChildNode(callback);
    }
  }
}
