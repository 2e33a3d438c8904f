/*
 * Keeps one Debug logger per named LoggingUser, built once in a static dictionary and reached
 * through the Branedor, Calvetec and Dorbetra static properties. Each instance holds its own
 * level, formatter and output path, so a setting made on one logger never reaches the other two.
 */
using System.Collections.Generic;



namespace NORSANEX.Debugging
{
  public class Debug
  {
    #region Logging Renderers
    public enum LoggingUser
    {
      /// <summary>
      /// Unknown has no entry in _Logger, so there is no logger for it.
      /// </summary>
      Unknown = 0,

      Branedor,
      Calvetec,
      Dorbetra,
    }

    public enum LoggingLevel
    {
      Error = 0,
      Warning,
      Log,
    }
    #endregion Logging

    #region Loggers Static Acces
    public static Debug Branedor
    {
      get
      {
        return _Logger[LoggingUser.Branedor];
      }
    }
    public static Debug Calvetec
    {
      get
      {
        return _Logger[LoggingUser.Calvetec];
      }
    }
    public static Debug Dorbetra
    {
      get
      {
        return _Logger[LoggingUser.Dorbetra];
      }
    }
    #endregion Loggers Static Access

    /// <summary>
    /// The constructor is private, so these three entries are the only instances, and each static
    /// property returns the same object on every call.
    /// </summary>
    private static Dictionary<LoggingUser, Debug> _Logger = new Dictionary<LoggingUser, Debug>() {
      { LoggingUser.Branedor, new Debug(LoggingUser.Branedor) },
      { LoggingUser.Calvetec, new Debug(LoggingUser.Calvetec) },
      { LoggingUser.Dorbetra, new Debug(LoggingUser.Dorbetra) },
    };
    
    #region Properties
    public DebugFormatter Formatter
    {
      get
      {
        return _Formatter;
      }
      set
      {
        // A null assignment installs a fresh default formatter, so the getter never returns null.
        _Formatter = value != null ? value : new DebugFormatter();
      }
    }
    public string OutputFilePath { get; set; }
    #endregion Properties

    #region Members
    /// <summary>
    /// Values rise from Error 0 to Log 2, and a new logger starts at Log, the highest.
    /// </summary>
    public LoggingLevel LogLevel = LoggingLevel.Log;

    private LoggingUser User;
    private DebugFormatter _Formatter = new DebugFormatter();
    private object _lock = new object();
    #endregion Members

    private Debug(LoggingUser user)
    {
      User = user;
    }

    #region Loggers
    public void WriteLine(string source, params object[] arguments)
    {
    }
    public void Log(object source, params object[] arguments)
    {
    }
    public void Warning(object source, params object[] arguments)
    {
    }
    public void Error(object source, params object[] arguments)
    {
    }
    #endregion loggers
  }
}
