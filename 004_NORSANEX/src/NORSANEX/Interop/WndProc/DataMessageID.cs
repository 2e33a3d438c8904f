/*
 * Holds a fixed set of named message ids created once in the static constructor; because the
 * constructor is private, no other instances exist. Ids come from a counter in list order, so
 * NOOP, DropLocation and PasteLocation get 0, 1 and 2, and each id equals its entry's index in the
 * list. Lookups by id or name go through two dictionaries, while the validity checks index the
 * list directly.
 */
using System;
using System.Collections.Generic;

namespace NORSANEX.Interop.WndProc {
  public sealed class DataMessageID {
    #region init
    static uint _DataMessageIDCounter;
    static List<DataMessageID> _Messages;
    static Dictionary<uint, DataMessageID> _DataMessagesByIds;
    static Dictionary<string, DataMessageID> _DataMessagesByNames;

    static DataMessageID() {
      _DataMessageIDCounter = 0;
      _Messages = new List<DataMessageID>{
        new DataMessageID("NOOP"),
        new DataMessageID("DropLocation"),
        new DataMessageID("PasteLocation")
      };
      _DataMessagesByIds = new Dictionary<uint, DataMessageID>();
      _DataMessagesByNames = new Dictionary<string,DataMessageID>();

      // With duplicate names or ids the indexer would keep the last entry; the three names here
      // are distinct.
      foreach (var messageId in _Messages) {
        _DataMessagesByIds[messageId.Id] = messageId;
        _DataMessagesByNames[messageId.Name] = messageId;
      }
    }
    #endregion

    #region props
    uint _Id;
    String _Name;

    public uint Id {
      get { return _Id; }
      private set { _Id = value; }
    }

    public String Name {
      get { return _Name; }
      private set { _Name = value; }
    }
    #endregion

    #region ctor
    private DataMessageID(String name) {
      // Only the static constructor builds instances, so the counter runs 0, 1, 2 and the list
      // index matches the id.
      this.Id = _DataMessageIDCounter++;
      this.Name = name;
    }
    #endregion

    #region static
    public static bool IsValidDataMessageID(DataMessageID messageId) {
      if (messageId == null || messageId.Id > _Messages.Count) {
        return false;
      }
      return _Messages[(int)messageId.Id].Name == messageId.Name;
    }
    /// <summary>
    /// Valid only when the id is inside the list and the entry at that index has exactly this name,
    /// e.g. (1, "DropLocation") is true and (1, "NOOP") is false.
    /// </summary>
    public static bool IsValidDataMessageID(uint id, string name) {
      if (name == null || id >= _Messages.Count) {
        return false;
      }
      return _Messages[(int)id].Name == name;
    }
    public static DataMessageID GetDataMessageID(uint id) {
      if (!_DataMessagesByIds.ContainsKey(id)) {
        return null;
      }      
      return _DataMessagesByIds[id];
    }
    /// <summary>
    /// Returns null for an unknown name; a null name makes Dictionary.ContainsKey throw
    /// ArgumentNullException.
    /// </summary>
    public static DataMessageID GetDataMessageID(string name) {
      if (!_DataMessagesByNames.ContainsKey(name)) {
        return null;
      }
      return _DataMessagesByNames[name];
    }
    #endregion
  }
}
