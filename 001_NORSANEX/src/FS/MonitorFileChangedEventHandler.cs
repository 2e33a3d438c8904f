namespace NORSANEX.FS
{
	/// <summary>
	/// Raised by a Monitor when a watched file changes.
	/// </summary>
	public delegate void MonitorFileChangedEventHandler(object sender, MonitorEventArgs e);
}
