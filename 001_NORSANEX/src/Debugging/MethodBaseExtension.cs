/*
 * Turns a reflected method into a one-line signature string, either with its declaring type or
 * under an optional replacement name.
 */
using System.Linq;
using System.Reflection;
using NORSANEX.Extensions;



namespace NORSANEX.Debugging
{
  public static class MethodBaseExtension
  {
    public static string PrettyPrint(this MethodBase method)
    {
      MethodInfo minfo = (method as MethodInfo);
      var arguments = method.GetParameters();
      // A constructor is not a MethodInfo, so no return type is printed and the text starts with a
      // space: a parameterless constructor of NS.Foo gives " NS.Foo..ctor()". A non-empty
      // parameter list is padded as "( ... )", while an empty one stays "()".
      return
        (method.IsStatic ? "static " : "") +
        (minfo != null ? minfo.ReturnType.ToString() : "") + " " +
        method.DeclaringType + "." + method.Name + "(" +
        ((arguments.GetLength(0) > 0) ? " " : "") +
        (method.GetParameters().Join(", ")) +
        ((arguments.GetLength(0) > 0) ? " " : "") +
        ")";
    }
    public static string PrettyPrintPrototype(this MethodBase method, string nameReplacement = null)
    {
      MethodInfo minfo = (method as MethodInfo);
      var arguments = method.GetParameters();
      return
        (method.IsStatic ? "static " : "") +
        (minfo != null ? minfo.ReturnType.ToString() : "") + " " +
        ((string.IsNullOrEmpty(nameReplacement)) ? method.Name : nameReplacement) + "(" +
        ((arguments.GetLength(0) > 0) ? " " : "") +
        (method.GetParameters().Join(", ")) +
        ((arguments.GetLength(0) > 0) ? " " : "") +
        ")";
    }
  }
}
