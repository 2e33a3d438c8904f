/*
 * Three static classes, Obbevik, Mac and Je, forward LogLevel, Formatter and OutputFilePath to the
 * shared Debug loggers Branedor, Calvetec and Dorbetra, in that order. They hold no state of their
 * own: every get reads the logger at call time and every set writes straight into it. A value set
 * through a class is therefore the same value its Debug property shows, and Debug's setter rules
 * apply unchanged.
 */
namespace NORSANEX.Debugging
{
  /// <summary>
  /// Static shortcut onto the Branedor logger; every property reads or writes that shared instance.
  /// </summary>
  public static class Obbevik
  {
    public static Debug.LoggingLevel LogLevel
    {
      get
      {
        return Debug.Branedor.LogLevel;
      }
      set
      {
        // This changes the same instance as Debug.Branedor, so the level is shared by both access
        // paths.
        Debug.Branedor.LogLevel = value;
      }
    }
    public static DebugFormatter Formatter
    {
      get
      {
        return Debug.Branedor.Formatter;
      }
      set
      {
        // Null goes through the Debug.Formatter setter, which stores a new default DebugFormatter,
        // so the getter above still returns an object.
        Debug.Branedor.Formatter = value;
      }
    }
    public static string OutputFilePath
    {
      get
      {
        return Debug.Branedor.OutputFilePath;
      }
      set
      {
        // The path is stored without any check, and null or empty is kept as given.
        Debug.Branedor.OutputFilePath = value;
      }
    }

    #region Logging methode
    public static void WriteLine(string source, params object[] arguments)
    {
    }
    public static void Log(object source, params object[] arguments)
    {
    }
    public static void Warning(object source, params object[] arguments)
    {
    }
    public static void Error(object source, params object[] arguments)
    {
    }
    #endregion Logging methode
  }

  /// <summary>
  /// Static shortcut onto the Calvetec logger; settings made here are the ones Debug.Calvetec sees.
  /// </summary>
  public static class Mac
  {
    public static Debug.LoggingLevel LogLevel
    {
      get
      {
        return Debug.Calvetec.LogLevel;
      }
      set
      {
        // Mac repeats Obbevik's pattern on a different logger, so a change made here never reaches
        // Obbevik or Je.
        Debug.Calvetec.LogLevel = value;
      }
    }
    public static DebugFormatter Formatter
    {
      get
      {
        return Debug.Calvetec.Formatter;
      }
      set
      {
        // As with Obbevik, null here becomes a new default formatter inside Debug.Calvetec.
        Debug.Calvetec.Formatter = value;
      }
    }
    public static string OutputFilePath
    {
      get
      {
        return Debug.Calvetec.OutputFilePath;
      }
      set
      {
        Debug.Calvetec.OutputFilePath = value;
      }
    }

    #region Logging methode
    public static void WriteLine(string source, params object[] arguments)
    {
    }
    public static void Log(object source, params object[] arguments)
    {
    }
    public static void Warning(object source, params object[] arguments)
    {
    }
    public static void Error(object source, params object[] arguments)
    {
    }
    #endregion Logging methode
  }

  /// <summary>
  /// Static shortcut onto the Dorbetra logger; settings made here are the ones Debug.Dorbetra sees.
  /// </summary>
  public static class Je
  {
    public static Debug.LoggingLevel LogLevel
    {
      get
      {
        return Debug.Dorbetra.LogLevel;
      }
      set
      {
        Debug.Dorbetra.LogLevel = value;
      }
    }
    public static DebugFormatter Formatter
    {
      get
      {
        return Debug.Dorbetra.Formatter;
      }
      set
      {
        // Null becomes a new default formatter inside Debug.Dorbetra, as it does for the other two
        // classes.
        Debug.Dorbetra.Formatter = value;
      }
    }
    public static string OutputFilePath
    {
      get
      {
        return Debug.Dorbetra.OutputFilePath;
      }
      set
      {
        Debug.Dorbetra.OutputFilePath = value;
      }
    }

    #region Logging methode
    public static void WriteLine(string source, params object[] arguments)
    {
    }
    public static void Log(object source, params object[] arguments)
    {
    }
    public static void Warning(object source, params object[] arguments)
    {
    }
    public static void Error(object source, params object[] arguments)
    {
    }
    #endregion Logging methode
  }
}
