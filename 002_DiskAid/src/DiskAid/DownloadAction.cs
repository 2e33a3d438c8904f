namespace DiskAid
{
	/// <summary>
	/// The buttons of the Apple components check, as their result values.
	/// </summary>
	enum DownloadAction
	{
		Ignore,
		Quitting,
		iTunes,
		DiskAid,
		InstallComponents
	}

	/// <summary>
	/// The buttons of the alert shown when quitting with operations still running.
	/// </summary>
	enum ShutdownResponse
	{
		Cancel,
		Quit
	}
}
