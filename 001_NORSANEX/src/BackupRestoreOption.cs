namespace NORSANEX {

/// <summary>
/// Options of a backup, restore or clone, as bits. AlwaysOn is set in the dataset bits of every
/// restore: the device settings, restored whatever the datasets chosen.
/// </summary>
public enum BackupRestoreOption : uint {
  Clone_EraseAllData = 1 << 0,
  Restore_RebootAfterRestore = 1 << 1,
  AlwaysOn = 1u << 31
}

}
