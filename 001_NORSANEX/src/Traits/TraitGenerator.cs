/*
 * Keeps one cached TraitGenerator per interface type, with short helpers that build Trait
 * descriptions for that interface. Parts left out default to a void return type and the PROTECTED
 * modifier, and the helper's name fixes member or static scope and method or property mode. The
 * ITrait check in the Trait constructor runs only when a helper is called, not in Get, so Get
 * accepts any type and a bad one fails later with ArgumentException.
 */
using System;
using System.Collections.Generic;



namespace NORSANEX.Traits
{
  public class TraitGenerator
  {
    /// <summary>
    /// Shared by all callers for the life of the process, and entries are never removed.
    /// </summary>
    private static Dictionary<Type, TraitGenerator> _Generators = new Dictionary<Type, TraitGenerator>();

    public Type InterfaceType { get; private set; }

    public static TraitGenerator Get(Type interfaceType)
    {
      // A null interfaceType makes ContainsKey throw ArgumentNullException; otherwise a second Get
      // for the same type returns the instance the first call created.
      if(_Generators.ContainsKey(interfaceType) == false)
      {
        _Generators[interfaceType] = new TraitGenerator(interfaceType);
      }
      return _Generators[interfaceType];
    }
    private TraitGenerator(Type interfaceType)
    {
      InterfaceType = interfaceType;
    }

    #region Iplementation helpers
    /// <summary>
    /// MemberMethodTrait("Update"), for example, describes a protected instance method Update that
    /// returns void, with ArgumentTypes left null.
    /// </summary>
    public Trait MemberMethodTrait(string name, Type[] argumentTypes = null)
    {
      return Trait.CreateMethodTrait(InterfaceType, typeof(void), Trait.AccessScope.MEMBER, Trait.AccessModifier.PROTECTED, name, argumentTypes);
    }
    public Trait MemberMethodTrait(Trait.AccessModifier modifier, string name, Type[] argumentTypes = null)
    {
      return Trait.CreateMethodTrait(InterfaceType, typeof(void), Trait.AccessScope.MEMBER, modifier, name, argumentTypes);
    }
    public Trait MemberMethodTrait(Type returnType, string name, Type[] argumentTypes = null)
    {
      return Trait.CreateMethodTrait(InterfaceType, returnType, Trait.AccessScope.MEMBER, Trait.AccessModifier.PROTECTED, name, argumentTypes);
    }
    public Trait MemberMethodTrait(Type returnType, Trait.AccessModifier modifier, string name, Type[] argumentTypes = null)
    {
      return Trait.CreateMethodTrait(InterfaceType, returnType, Trait.AccessScope.MEMBER, modifier, name, argumentTypes);
    }


    /// <summary>
    /// Static variants differ from the member ones only in AccessScope.STATIC, which the Trait
    /// constructor turns into BindingFlags.Static.
    /// </summary>
    public Trait StaticMethodTrait(string name, Type[] argumentTypes = null)
    {
      return Trait.CreateMethodTrait(InterfaceType, typeof(void), Trait.AccessScope.STATIC, Trait.AccessModifier.PROTECTED, name, argumentTypes);
    }
    public Trait StaticMethodTrait(Trait.AccessModifier modifier, string name, Type[] argumentTypes = null)
    {
      return Trait.CreateMethodTrait(InterfaceType, typeof(void), Trait.AccessScope.STATIC, modifier, name, argumentTypes);
    }
    public Trait StaticMethodTrait(Type returnType, string name, Type[] argumentTypes = null)
    {
      return Trait.CreateMethodTrait(InterfaceType, returnType, Trait.AccessScope.STATIC, Trait.AccessModifier.PROTECTED, name, argumentTypes);
    }
    public Trait StaticMethodTrait(Type returnType, Trait.AccessModifier modifier, string name, Type[] argumentTypes = null)
    {
      return Trait.CreateMethodTrait(InterfaceType, returnType, Trait.AccessScope.STATIC, modifier, name, argumentTypes);
    }


    /// <summary>
    /// Property helpers default to GETSET, so a get-only property must pass PropertyAccess.GETONLY.
    /// </summary>
    public Trait MemberPropertyTrait(Type returnType, string name, Trait.PropertyAccess propertyType = Trait.PropertyAccess.GETSET)
    {
      return Trait.CreatePropertyTrait(InterfaceType, returnType, Trait.AccessScope.MEMBER, Trait.AccessModifier.PROTECTED, name, propertyType);
    }
    public Trait MemberPropertyTrait(Type returnType, Trait.AccessModifier modifier, string name, Trait.PropertyAccess propertyType = Trait.PropertyAccess.GETSET)
    {
      return Trait.CreatePropertyTrait(InterfaceType, returnType, Trait.AccessScope.MEMBER, modifier, name, propertyType);
    }
    /// <summary>
    /// StaitcPropertyTrait builds static property traits under the same defaults as the member
    /// property helpers.
    /// </summary>
    public Trait StaitcPropertyTrait(Type returnType, string name, Trait.PropertyAccess propertyType = Trait.PropertyAccess.GETSET)
    {
      return Trait.CreatePropertyTrait(InterfaceType, returnType, Trait.AccessScope.STATIC, Trait.AccessModifier.PROTECTED, name, propertyType);
    }
    public Trait StaitcPropertyTrait(Type returnType, Trait.AccessModifier modifier, string name, Trait.PropertyAccess propertyType = Trait.PropertyAccess.GETSET)
    {
      return Trait.CreatePropertyTrait(InterfaceType, returnType, Trait.AccessScope.STATIC, modifier, name, propertyType);
    }
    #endregion Iplementation helpers

  }
}
