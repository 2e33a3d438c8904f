namespace NORSANEX {
	/// <summary>
	/// A shell shortcut is a .lnk link or a .url internet shortcut.
	/// </summary>
	public enum ShellShortcutType {
		Link,
		Url
	}
}
