/*
 * Uses reflection to list each readable public property of an object as modifier words, then the
 * name and the current value. LogProperties writes one console line per property, and
 * LogPropertiesToString builds the same text into one string.
 */
using System;
using System.Reflection;



namespace NORSANEX.Debugging
{
  public static class ObjectExtension
  {
    public static void LogProperties(this Object source)
    {
      // A null source makes GetType throw NullReferenceException, because an extension method can
      // be called on null.
      var t = source.GetType();

      foreach(PropertyInfo p in t.GetProperties())
      {
        // A property with no public getter gives null here and is skipped, as are indexers.
        var g = p.GetGetMethod();
        if(g == null || p.GetIndexParameters().Length > 0) { continue; }
        // Getters that implement an interface member, or are sealed overrides, are both final and
        // virtual, so they print "sealed virtual ".
        if(g.IsFinal) { Console.Write("sealed "); }
        if(g.IsVirtual) { Console.Write("virtual "); }
        else if(g.IsAbstract) { Console.Write("abstract "); }
        if(g.IsPrivate) { Console.Write("private "); }
        else if(g.IsPublic) { Console.Write("public "); }
        else { Console.Write("n/a "); }
        if(g.IsStatic)
        {
          Console.WriteLine("static {0} = {1}", p.Name, p.GetValue(null, null));
        }
        else
        {
          // A getter that throws surfaces as TargetInvocationException and ends the loop, and a
          // null value prints as empty text.
          Console.WriteLine("{0} = {1}", p.Name, p.GetValue(source, null));
        }
      }
    }
    public static string LogPropertiesToString(this Object source)
    {
      var t = source.GetType();
      string print = "";

      foreach (PropertyInfo p in t.GetProperties())
      {
        var g = p.GetGetMethod();
        if (g == null || p.GetIndexParameters().Length > 0) { continue; }
        if (g.IsFinal) { print += "sealed "; }
        if (g.IsVirtual) { print += "virtual "; }
        else if (g.IsAbstract) { print += "abstract "; }
        if (g.IsPrivate) { print += "private "; }
        else if (g.IsPublic) { print += "public "; }
        else { print += "n/a "; }
        if (g.IsStatic)
        {
          print += "static " + p.Name + " = " + p.GetValue(null, null);
        }
        else
        {
          // No separator is added between properties, so each entry follows the previous one
          // directly.
          print += p.Name + " = " + p.GetValue(source, null);
        }
      }
      return print;
    }
  }
}
