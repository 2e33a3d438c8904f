/*
 * Queues image files, turns each into a thumbnail of at most 96 pixels per side, registers it
 * under a name and passes that name to a callback. GenerateThumbnailForStorageItem decides whether
 * an item is a photo-library asset or an iOS or local image file, then adds a request to a
 * concurrent queue, either at once or after a delay. A thread-pool timer started in the
 * constructor empties that queue first after 100 ms and then every 500 ms. Completion callbacks
 * therefore run on a timer thread, not the caller's thread.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Media.Imaging;
using Externals.Datasets.Storage;
using NORSANEX;
using NORSANEX.Helpers;
using NORSANEX.FS;
using System.Windows.Threading;

namespace Externals.Helpers
{
	public class ThumbnailGenerationInfo
	{
		public string ImagePath { get; set; }
		public string Url { get; set; }
		public Action<string> Completion { get; set; }
		public bool IsPhotoAsset { get; set; }
	}

	public class LocalThumbnailManager : NORSANEX.Singleton<LocalThumbnailManager>
	{
		const int ThumbSize = 96;
		private bool _Disposed = false;
		private ConcurrentQueue<ThumbnailGenerationInfo> _Queue;
		private System.Threading.Timer _timer;

		protected override void Dispose(bool disposing)
		{
			if (!this._Disposed)
			{
				this._Disposed = true;
			}
		}

		protected LocalThumbnailManager()
		{
			this._Queue = new ConcurrentQueue<ThumbnailGenerationInfo>();
			// Timer callbacks can overlap, but the concurrent queue hands each request to only one
			// of them.
			this._timer = new System.Threading.Timer(this._GenerateThumbnails, null, TimeSpan.FromMilliseconds(100), TimeSpan.FromMilliseconds(500));
		}

		private void _GenerateThumbnails(object state)
		{
			ThumbnailGenerationInfo info = null;
			while (this._Queue.TryDequeue(out info))
			{
				// Requests whose file is missing, or whose decoding throws, are dropped, and their
				// completion is never called.
				if (File.Exists(info.ImagePath))
				{
					try
					{
						using (var orig = System.Drawing.Image.FromFile(info.ImagePath))
						{
							if (orig == null)
								continue;

							double width = 0;
							double height = 0;
							// The longer side becomes 96 and the shorter keeps the ratio: 400x300
							// gives 96x72, 300x400 gives 72x96, and a square takes the else branch
							// and gives 96x96.
							if (orig.Width > orig.Height)
							{
								width = ThumbSize;
								height = ((double)orig.Height / (double)orig.Width) * width;
							}
							else
							{
								height = ThumbSize;
								width = ((double)orig.Width / (double)orig.Height) * height;
							}
							var image = orig.GetThumbnailImage((int)width, (int)height,
								new System.Drawing.Image.GetThumbnailImageAbort(() => { return false; }), IntPtr.Zero);

							if (image == null)
								continue;

							var name = "";
							// Hashing the Url gives the same name each time for the same item,
							// while items without a Url get a new GUID every time.
							if (info.Url != null && info.Url.Length > 0)
							{
								name = StringUtils.ToMD5(info.Url);
							}
							else
							{
								name = Guid.NewGuid().ToString();
							}

							var frames = new List<BitmapFrame>();
							var frame = System.Drawing.ImageExtension.CreateBitmapFrame(image);
							frames.Add(frame);
							Image.RegisterImageInfoForName(name.ToString(), frames);

							if (info.Completion != null)
								info.Completion(name.ToString());
						}
					}
					catch
					{
						// skip
					}
				}
			}
		}

		public bool GenerateThumbnailForStorageItem(Externals.Datasets.Storage.StorageItem item, Action<string> completion, uint delayInMSecs = 0)
		{
			bool isPhotoAsset = false;
			bool allowed = false;
			if (item == null)
				return false;

			if (item.AppBundleID != null && (item.AppBundleID == "com.apple.mobile.dcim" ||
				item.AppBundleID == "com.apple.mobile.photos"))
			{
				isPhotoAsset = true;
				allowed = true;
			}
			else if (item.FSType == NORSANEX.StorageItem.FSType.FSTypeiOS ||
				item.FSType == NORSANEX.StorageItem.FSType.FSTypeLocal)
			{
				// Other items are only considered when they are not photo assets, and only if
				// their real path conforms to the image file type.
				if (Singleton<FileType>.Instance.FileConformsToType(item.RealPath, FileType.Type.Image))
					allowed = true;
			}

			if (!allowed)
				return false;

			ThumbnailGenerationInfo info = new ThumbnailGenerationInfo()
			{
				ImagePath = isPhotoAsset ? item.IconPath : item.RealPath,
				Completion = completion,
				IsPhotoAsset = isPhotoAsset,
				Url = item.Url,
			};
			if (delayInMSecs == 0)
				this._Queue.Enqueue(info);
			else
			{
				var timer = new DispatcherTimer();
				timer.Interval = TimeSpan.FromMilliseconds(delayInMSecs);
				timer.Tick += (object o, EventArgs a) =>
				{
					this._Queue.Enqueue(info);
					// Stopping after the first tick means the request is enqueued only once.
					timer.Stop();
				};
				timer.Start();
			}
			// True means the request was queued or scheduled, not that a thumbnail was made.
			return true;
		}
	}
}
