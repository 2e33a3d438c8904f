/*
 * Stores a line template for log output together with layout fields and hooks. The Format getter
 * passes the template to Join with EOL, while the Format setter and SetFormat replace it, and null
 * or empty input falls back to the shared default template.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using NORSANEX.Extensions;



namespace NORSANEX.Debugging
{
  public class DebugFormatter
  {
    public string Format
    {
      get
      {
        return _FormatLines.Join(EOL);
      }
      set
      {
        if(string.IsNullOrEmpty(value))
        {
          _FormatLines = _DefaultFormatLines;
          return;
        }
        // CRLF and LF each count as one break, and a trailing break leaves an empty last line:
        // "a\r\nb\n" gives "a", "b", "".
        _FormatLines = value.Split(new[] {"\r\n", "\n"}, StringSplitOptions.None);
      }
    }
    public void SetFormat(string[] lines)
    {
      if(lines == null || lines.Length == 0)
      {
        Format = null;
        return;
      }
      // The caller's array is stored by reference and not copied, so later edits to it change this
      // template.
      _FormatLines = lines;
    }
    private string[] _FormatLines = _DefaultFormatLines;
    private static string[] _DefaultFormatLines = new string[] {
      "--",
      "Level: {LogLevel}",
      "User : {User}",
      "",
      "{StackTrace}",
      "",
      "{Message}",
      "--",
    };

    public string EOL = "\n";
    public uint NumberOfBacktrace = 2;
    public bool IndentMessage = true;

    public Dictionary<string, string> Variables = new Dictionary<string, string>();

    public Action<DebugFormatter> PreFormatAction;
    public Action<DebugFormatter> PostFormatAction;
  }
}
