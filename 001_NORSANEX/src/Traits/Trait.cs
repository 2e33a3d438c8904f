/*
 * Describes one method or property for an interface type that implements ITrait: its scope, access
 * modifier, return type, name, and either its argument types or its get/set form. Instances come
 * only from CreateMethodTrait and CreatePropertyTrait. These run the private constructor and then
 * set Mode and the field for that mode in an object initializer. The constructor also works out
 * the BindingFlags used to find the member by reflection.
 */
using System;
using System.Linq;
using System.Reflection;
using NORSANEX.Extensions;



namespace NORSANEX.Traits
{
  public class Trait
  {
    public enum AccessScope
    {
      MEMBER, STATIC
    }
    public enum AccessModifier
    {
      PROTECTED, PRIVATE, PUBLIC
    }
    public enum AccessMode
    {
      METHOD, PROPERTY
    }
    public enum PropertyAccess
    {
      GETONLY, GETSET
    }

    public Type InterfaceType { get; private set; }
    public Type ReturnType { get; private set; }
    public AccessScope Scope { get; private set; }
    public AccessModifier Modifier { get; private set; }
    public AccessMode Mode { get; private set; }
    public string Name { get; private set; }
    public Type[] ArgumentTypes { get; private set; }
    public PropertyAccess PropertyType { get; private set; }

    public BindingFlags BindingFlags { get; private set; }


    public static Trait CreateMethodTrait(Type interfaceType, Type returnType, AccessScope scope, AccessModifier modifier, string name, Type[] argumentTypes = null)
    {
      // ArgumentTypes stays null when argumentTypes is omitted, and PropertyType keeps its default
      // value, GETONLY.
      return new Trait(interfaceType, returnType, scope, modifier, name) { Mode = AccessMode.METHOD, ArgumentTypes = argumentTypes };
    }
    public static Trait CreatePropertyTrait(Type interfaceType, Type returnType, AccessScope scope, AccessModifier modifier, string name, PropertyAccess propertyType = PropertyAccess.GETSET)
    {
      return new Trait(interfaceType, returnType, scope, modifier, name) { Mode = AccessMode.PROPERTY, PropertyType = propertyType };
    }

    private Trait(Type interfaceType, Type returnType, AccessScope scope, AccessModifier modifier, string name)
    {
      // interfaceType must implement ITrait; otherwise an error goes to the Branedor log and
      // ArgumentException is thrown.
      if(interfaceType.GetInterface(typeof(ITrait).ToString()) == null)
      {
        NORSANEX.Debugging.Obbevik.Error(
          "Interface  : " + interfaceType + "\n" +
          "Must extand: " + typeof(ITrait)
        );
        throw new ArgumentException("See debug log");
      }
      InterfaceType = interfaceType;
      ReturnType = returnType;
      Scope = scope;
      Modifier = modifier;
      Name = name;
      BindingFlags flags;
      // Scope picks Instance or Static, and the modifier adds Public or NonPublic, with PROTECTED
      // and PRIVATE both mapping to NonPublic; a protected member trait gets Instance | NonPublic.
      if(scope == AccessScope.STATIC)
      {
        flags = BindingFlags.Static;
      }
      else
      {
        flags = BindingFlags.Instance;
      }
      if(modifier == AccessModifier.PUBLIC)
      {
        flags |= BindingFlags.Public;
      }
      else
      {
        flags |= BindingFlags.NonPublic;
      }
      BindingFlags = flags;
    }

    public static implicit operator string(Trait source)
    {
      // Converting a null Trait to string throws NullReferenceException.
      return source.ToString();
    }

    public override string ToString()
    {
      return this.GetType() + " [ " + Modifier + " " + Scope + " " + Mode + " " + Name + " ]";
    }

    public string ImplementationToString()
    {
      string print = Modifier.ToString().ToLowerInvariant() + " " +
        ((Scope == AccessScope.STATIC) ? "static " : "") +
        ReturnType + " " + Name;
      // A GETONLY int property named Count gives "protected System.Int32 Count{ get;  }", and a
      // GETSET one ends in "{ get; set; }".
      if(Mode == AccessMode.METHOD)
      {
        print += "( " + ArgumentTypes.Join(", ") + " )";
      }
      else
      {
        print += "{ get; " + ((PropertyType == PropertyAccess.GETSET) ? "set;" : "") + " }";
      }
      return print;
    }
  }
}
