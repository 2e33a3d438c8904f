using System;
using System.Linq;



namespace NORSANEX.Development
{
  /// <summary>
  /// Works out once, at type load, which developer is running the process by matching the OS user
  /// name.
  /// </summary>
  public static class Developer
  {
    [Flags]
    public enum DeveloperID
    {
      None = 0,

      Branedor = 1 << 0,
      Calvetec = 1 << 1,
      Dorbetra = 1 << 2,
      Fred = 1 << 3,
      Obbevik = 1 << 4,
    }
    public static DeveloperID Current { get; private set; }

    /// <summary>
    /// A case-insensitive match of the user name against enum names; with no match Current stays
    /// None.
    /// </summary>
    static Developer()
    {
      string currentUsername = Environment.UserName.ToLowerInvariant();
      foreach(DeveloperID id in typeof(DeveloperID).GetEnumValues().Cast<DeveloperID>())
      {
        if(currentUsername.CompareTo(id.ToString().ToLowerInvariant()) == 0)
        {
          Current = id;
          break;
        }
      }
    }

    /// <summary>
    /// Developer(s) flags return true when called by current developer
    /// </summary>
    /// <param name="user">developer flag(s) to compare with</param>
    public static bool DeveloperIsOnly(DeveloperID user)
    {
      // This is exact equality, so a combined flag never matches a single current developer.
      return user == Current;
    }

    /// <summary>
    /// Developer(s) flags return true when called by current developer
    /// </summary>
    /// <param name="user">developer flag(s) to compare with</param>
    public static bool DeveloperIsOneOf(DeveloperID user)
    {
      // HasFlag(None) is always true, so an unknown user is excluded first.
      return Current != DeveloperID.None && user.HasFlag(Current);
    }

    /// <summary>
    /// Developer(s) flags return true when not called by current developer
    /// </summary>
    /// <param name="user">developer flag(s) to compare with</param>
    public static bool DeveloperIsAllBut(DeveloperID user)
    {
      // With Current None this is always true, since no listed developer is calling.
      return Current == DeveloperID.None || user.HasFlag(Current) == false;
    }
  }
}
