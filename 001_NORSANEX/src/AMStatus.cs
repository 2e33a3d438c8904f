namespace NORSANEX {

/// <summary>
/// The status a MobileDevice (AFC) call answers; AFCErrorString gives its text.
/// </summary>
public enum AMStatus {
  AMStatusSuccess = 0
}

}
