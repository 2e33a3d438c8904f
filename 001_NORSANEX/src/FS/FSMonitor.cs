/*
 * Watches individual files for last-write changes and raises OnFileChanged with the file's full
 * path, the raw watcher arguments and the context object given when the file was added.
 * AddWatchPoint creates one FileSystemWatcher per file. The watcher sits on the file's parent
 * directory with its filter set to the file name, and is stored with the context in a table keyed
 * by full path. Watcher callbacks look that table up under a lock, pause the watcher while
 * subscribers run, then resume it. Start and Stop only flip a flag that gates delivery, and
 * DefaultInstance hands out a lazily built instance that is already started.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;

namespace NORSANEX.FS
{
	/// <summary>
	/// Event payload; Context is the object passed to AddWatchPoint for this path, or null.
	/// </summary>
	public class MonitorEventArgs : EventArgs
	{
		private string					_FilePath;
		private FileSystemEventArgs		_FSEventArgs;
		private object					_Context;

		public MonitorEventArgs(string filePath, FileSystemEventArgs fsEventArgs, object context = null)
		{
			_FilePath		= filePath;
			_FSEventArgs	= fsEventArgs;
			_Context		= context;
		}

		public string FilePath				{ get { return _FilePath;		} }
		public FileSystemEventArgs	FSEventArgs	{ get { return _FSEventArgs;	} }
		public object				Context	{ get { return _Context;		} }
	}

	public class Monitor
	{
		public event FS.MonitorFileChangedEventHandler OnFileChanged;

		private static	Monitor									_DefaultInstance;
		/// <summary>
		/// Maps each full path to its watcher and context; every access locks this dictionary
		/// because watcher events arrive on other threads.
		/// </summary>
		private Dictionary<string, KeyValuePair<FileSystemWatcher, object>>	_Watchpoints;
		/// <summary>
		/// False until Start is called; while false, change events are dropped, not queued.
		/// </summary>
		private bool									_Running;

		public static Monitor DefaultInstance
		{
			get
			{
				if(_DefaultInstance == null)
				{
					_DefaultInstance = new Monitor();
					_DefaultInstance.Start();
				}

				return _DefaultInstance;
			}
		}

		public Monitor()
		{
			_Watchpoints = new Dictionary<string, KeyValuePair<FileSystemWatcher, object>>();
		}

		~Monitor()
		{
			// Stop only clears the flag; watchers are not disposed here.
			if(_Running)
			{
				Stop();
			}
		}

		public void Start()
		{
			_Running = true;
		}

		public void Stop()
		{
			_Running = false;
		}

		public void AddWatchPoint(string path, object context = null)
		{
			// File.Exists is false for directories and for missing paths, so both return here and
			// nothing is registered.
			if(!File.Exists(path)) return;
			path = Path.GetFullPath(path);
			// Paths are stored in full form. Events are later looked up by e.FullPath, so a
			// path spelled differently never matches.
			lock(_Watchpoints)
			{
				if(_Watchpoints.ContainsKey(path)) return;
			}

			FileAttributes	attr	= File.GetAttributes(path);
			string			pathDir;
			FileInfo		fInfo;

			if((attr & FileAttributes.Directory) == 0)
			{
				fInfo		= new FileInfo(path);
				pathDir		= fInfo.DirectoryName;
			}
			else
			{
				pathDir	= path;
			}

			// Example: dir\a.txt gives a watcher on dir with filter a.txt, so only that file's
			// writes are reported.
			FileSystemWatcher	fswatch	= new FileSystemWatcher(pathDir);

			fswatch.NotifyFilter	= NotifyFilters.LastWrite;
			fswatch.Filter			= System.IO.Path.GetFileName(path);
			fswatch.Changed			+= new FileSystemEventHandler(_OnFileChanged);
			fswatch.Error			+= new ErrorEventHandler(_OnWatcherError);
			fswatch.EnableRaisingEvents = true;

			lock(_Watchpoints)
			{
				// Checked again because another caller may have registered the same path while
				// this watcher was built; the later caller disposes its own watcher so only one
				// remains.
				if(_Watchpoints.ContainsKey(path))
				{
					fswatch.Dispose();
					return;
				}
				_Watchpoints.Add(path, new KeyValuePair<FileSystemWatcher, object>(fswatch, context));
			}
		}

		public void RemoveWatchPoint(string path)
		{
			// The watcher is dropped from the table and disposed, so its events stop.
			KeyValuePair<FileSystemWatcher, object> watchpoint;
			path = Path.GetFullPath(path);
			lock(_Watchpoints)
			{
				if(!_Watchpoints.TryGetValue(path, out watchpoint)) return;
				_Watchpoints.Remove(path);
				watchpoint.Key.Dispose();
			}
		}

		private void _OnWatcherError(object sender, ErrorEventArgs e)
		{
			try
			{
				FileSystemWatcher fswatch = sender as FileSystemWatcher;

				// After an Error the watcher may have stopped raising events; turning it back on
				// resumes watching, and any exception is swallowed.
				if(fswatch != null && fswatch.EnableRaisingEvents == false)
				{
					fswatch.EnableRaisingEvents = true;
				}
			}
			catch
			{
			}
		}

		private void _OnFileChanged(object sender, FileSystemEventArgs e)
		{
			// This check sits before the try, so the re-enable step in finally does not run while
			// stopped.
			if(!_Running) return;
			
			try
			{
				// Returns inside the try still pass through the finally block.
				if(OnFileChanged == null) return;
				
				KeyValuePair<FileSystemWatcher, object> pair;
				lock(_Watchpoints)
				{
					if(!_Watchpoints.TryGetValue(e.FullPath, out pair)) return;

					// Paused so writes made while subscribers run, including their own, raise no
					// further events for this file.
					pair.Key.EnableRaisingEvents = false;
				}

				OnFileChanged(this, new MonitorEventArgs(e.FullPath, e, pair.Value));
			}
			finally
			{
				// Re-enabled only if the path is still registered; if RemoveWatchPoint ran
				// meanwhile, the disposed watcher is left alone.
				KeyValuePair<FileSystemWatcher, object> watchpoint;

				lock(_Watchpoints)
				{
					if(_Watchpoints.TryGetValue(e.FullPath, out watchpoint))
						watchpoint.Key.EnableRaisingEvents = true;
				}
			}
		}
	}
}
