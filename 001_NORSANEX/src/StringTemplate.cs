/*
 * Wraps a native string template object. The static replaceTag and replaceTags methods send an
 * input string plus one key/value pair or a whole map to native code and return the resulting
 * string, with an optional Error argument. An instance holds variables passed through setVariable
 * or setVariables, and start and end tag strings read or set through startTag and endTag. Unlike
 * the record wrappers, it has no base class and tracks ownership itself. The PascalCase methods
 * forward to the lowercase ones, copying a Dictionary into a String_String_Map first where the
 * native call needs one.
 */
namespace NORSANEX
{

using System;
using System.Runtime.InteropServices;

public class StringTemplate : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper must delete the native object; Dispose clears it before calling
  /// delete_StringTemplate so the delete happens at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal StringTemplate(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StringTemplate obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StringTemplate() {
    Dispose();
  }

  /// <summary>
  /// Virtual with no base call, since this class owns its handle and flag outright; the finalizer
  /// reaches the same path.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NORSANEXToolKitPINVOKE.delete_StringTemplate(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Not cached: every read calls into native code and returns a fresh managed string.
  /// </summary>
  public static string ErrorDomain {
    get {
      string ret = NORSANEXToolKitPINVOKE.StringTemplate_ErrorDomain_get();
      return ret;
    }
  }

  public static string replaceTag(string input, string key, string value, Error error) {
    // Both replaceTag overloads check for a pending native exception after the call, so errors can
    // surface as a thrown exception whether or not an Error is passed.
    string ret = NORSANEXToolKitPINVOKE.StringTemplate_replaceTag__SWIG_0(input, key, value, Error.getCPtr(error));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string replaceTag(string input, string key, string value) {
    string ret = NORSANEXToolKitPINVOKE.StringTemplate_replaceTag__SWIG_1(input, key, value);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string replaceTags(string input, String_String_Map localVariables, Error error) {
    string ret = NORSANEXToolKitPINVOKE.StringTemplate_replaceTags__SWIG_0(input, String_String_Map.getCPtr(localVariables), Error.getCPtr(error));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string replaceTags(string input, String_String_Map localVariables) {
    string ret = NORSANEXToolKitPINVOKE.StringTemplate_replaceTags__SWIG_1(input, String_String_Map.getCPtr(localVariables));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native template and takes ownership (true), so Dispose or the finalizer deletes
  /// it.
  /// </summary>
  public StringTemplate() : this(NORSANEXToolKitPINVOKE.new_StringTemplate(), true) {
  }

  public string startTag(string newTag) {
    // The overload taking newTag can leave a pending exception and is checked; the parameterless
    // startTag and endTag calls are not.
    string ret = NORSANEXToolKitPINVOKE.StringTemplate_startTag__SWIG_0(swigCPtr, newTag);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string startTag() {
    string ret = NORSANEXToolKitPINVOKE.StringTemplate_startTag__SWIG_1(swigCPtr);
    return ret;
  }

  public string endTag(string newTag) {
    string ret = NORSANEXToolKitPINVOKE.StringTemplate_endTag__SWIG_0(swigCPtr, newTag);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string endTag() {
    string ret = NORSANEXToolKitPINVOKE.StringTemplate_endTag__SWIG_1(swigCPtr);
    return ret;
  }

  public void setVariable(string name, string value) {
    NORSANEXToolKitPINVOKE.StringTemplate_setVariable(swigCPtr, name, value);
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setVariables(String_String_Map variables) {
    NORSANEXToolKitPINVOKE.StringTemplate_setVariables(swigCPtr, String_String_Map.getCPtr(variables));
    if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static readonly: read from native code once, when the type is initialized, and fixed from then
  /// on.
  /// </summary>
  public static readonly int ErrorCodeUnterminatedTag = NORSANEXToolKitPINVOKE.StringTemplate_ErrorCodeUnterminatedTag_get();

  public static readonly int ErrorCodeNestedStartTag = NORSANEXToolKitPINVOKE.StringTemplate_ErrorCodeNestedStartTag_get();

  public static string ReplaceTag(string input, string key, string value, Error error) {
    return replaceTag(input,key,value,error);
  }
  public static string ReplaceTag(string input, string key, string value) {
    return replaceTag(input,key,value);
  }
  public static string ReplaceTags(string input, System.Collections.Generic.Dictionary<string,string> localVariables, Error error) {
    // Copies each pair into a native map. For example, {"a":"1","b":"2"} yields a two-entry map;
    // Dictionary keys are unique, so no entry is overwritten. An empty dictionary yields an empty
    // map, and a null one throws NullReferenceException in the foreach.
    String_String_Map localVariables_SSM = new String_String_Map();
    foreach (System.Collections.Generic.KeyValuePair<string,string> kvp in localVariables)
    {
      localVariables_SSM[kvp.Key] = kvp.Value;
    }
    return replaceTags(input,localVariables_SSM,error);
  }
  public static string ReplaceTags(string input, System.Collections.Generic.Dictionary<string,string> localVariables) {
    String_String_Map localVariables_SSM = new String_String_Map();
    foreach (System.Collections.Generic.KeyValuePair<string,string> kvp in localVariables)
    {
      localVariables_SSM[kvp.Key] = kvp.Value;
    }
    return replaceTags(input,localVariables_SSM);
  }
  public void SetVariable(string name, string value) {
    setVariable(name,value);
  }
  /// <summary>
  /// Lowercase overload picked by argument type: with a Dictionary it copies the pairs into a
  /// String_String_Map and then calls the map overload above.
  /// </summary>
  public void setVariables(System.Collections.Generic.Dictionary<string,string> variables) {
    String_String_Map variables_SSM = new String_String_Map();
    foreach (System.Collections.Generic.KeyValuePair<string,string> kvp in variables)
    {
      variables_SSM[kvp.Key] = kvp.Value;
    }
    setVariables(variables_SSM);
  }
}

}
