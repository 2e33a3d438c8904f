namespace NORSANEX {

/// <summary>
/// How a file on the device is opened, as AFC numbers the modes.
/// </summary>
public enum AFCFileOpenMode {
  AFCFileOpenModeReadOnly = 1,
  AFCFileOpenModeReadWrite = 2,
  AFCFileOpenModeWriteOnly = 3,
  AFCFileOpenModeWriteRead = 4,
  AFCFileOpenModeAppend = 5,
  AFCFileOpenModeReadAppend = 6
}

}
