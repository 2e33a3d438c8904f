/*
 * Builds small in-memory thumbnails for storage items in the background.
 * GenerateThumbnailForStorageItem decides whether an item counts as an image and wraps its path,
 * URL and callback into a ThumbnailGenerationInfo. It enqueues that request at once, or after a
 * one-shot dispatcher delay. A thread-pool timer drains the shared concurrent queue, scales each
 * image so its longer side is ThumbSize pixels, and registers the single frame under a name. It
 * then hands that name to the caller's callback.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Collections.Concurrent;
using System.Threading;
using System.Drawing;
using DiskAid.Datasets.Storage;
using NORSANEX;
using NORSANEX.FS;
using NORSANEX.Helpers;
using System.Windows.Threading;
using System.Windows;
using System.Windows.Media.Imaging;
using Externals.Helpers;


namespace DiskAid.Helpers
{
    /// <summary>
    /// One queued request: the file to read, the URL that fixes the registered name, and the
    /// callback that receives that name.
    /// </summary>
    internal class ThumbnailGenerationInfo
    {
        public string ImagePath { get; set; }
        public string Url { get; set; }
        public Action<string> Completion { get; set; }
        public bool IsPhotoAsset { get; set; }
    }

    public class LocalThumbnailManager : Singleton<LocalThumbnailManager>
    {
        /// <summary>
        /// Target length in pixels of the thumbnail's longer side; the shorter side keeps the
        /// aspect ratio.
        /// </summary>
        const int ThumbSize = 96;

        private bool _Disposed;
        private ConcurrentQueue<ThumbnailGenerationInfo> _Queue;
        private Timer _timer;

        protected override void Dispose(bool disposing)
        {
            if (!this._Disposed)
            {
                this._Disposed = true;
            }
        }

        protected LocalThumbnailManager()
        {
            _Queue = new ConcurrentQueue<ThumbnailGenerationInfo>();
            // First tick comes after 100 ms, then every 500 ms on a thread-pool thread. A tick
            // that runs longer than 500 ms can overlap the next one, but TryDequeue still gives
            // each request to just one of them.
            _timer = new Timer(_GenerateThumbnails, null, TimeSpan.FromMilliseconds(100), TimeSpan.FromMilliseconds(500));
        }

        private void _GenerateThumbnails(Object state)
        {
            ThumbnailGenerationInfo info = null;
            // Drains everything queued so far; a request whose file no longer exists is dropped
            // without calling its completion.
            while (_Queue.TryDequeue(out info))
            {
                if (File.Exists(info.ImagePath))
                {
                    // Any exception from decoding, scaling or registering is swallowed by the
                    // empty catch below, so only this request is lost, with no callback, and the
                    // loop moves on.
                    try
                    {
                        using (var fullSizeImage = System.Drawing.Image.FromFile(info.ImagePath))
                        {
                            if (fullSizeImage == null)
                                continue;

                            double width, height;
                            // The longer side becomes ThumbSize: 400x300 gives width 96 and height
                            // 300/400*96 = 72, while square or portrait images take the else
                            // branch, so 300x400 gives 72x96.
                            if (fullSizeImage.Width > fullSizeImage.Height)
                            {
                                width = ThumbSize;
                                height = (double)fullSizeImage.Height / fullSizeImage.Width * width;
                            }
                            else
                            {
                                height = ThumbSize;
                                width = (double)fullSizeImage.Width / fullSizeImage.Height * height;
                            }

                            var thumbnail = fullSizeImage.GetThumbnailImage((int)width, (int)height, () => { return false; }, IntPtr.Zero);
                            if (thumbnail == null) continue;
                            string key;
                            // A non-empty Url gives a stable name through its MD5, so the same
                            // item registers under the same name again; without one, each run gets
                            // a fresh GUID.
                            if (info.Url != null && info.Url.Length > 0)
                                key = info.Url.ToMD5();
                            else
                                key = System.Guid.NewGuid().ToString();
                            var bitmapFrames = new List<BitmapFrame>();
                            var thumbnailFrame = thumbnail.CreateBitmapFrame();
                            bitmapFrames.Add(thumbnailFrame);

                            Externals.Helpers.Image.RegisterImageInfoForName(key.ToString(), bitmapFrames);
                            // The callback runs on the timer's thread-pool thread, not on the UI
                            // thread.
                            if (info.Completion != null)
                                info.Completion.Invoke(key.ToString());
                        }
                    }
                    catch {};
                }
            }
        }


        /// <summary>
        /// True means the request was queued or scheduled, not that the thumbnail exists; false
        /// means a null item or one not treated as an image.
        /// </summary>
        public bool GenerateThumbnailForStorageItem(StorageItem item, Action<String> completion, uint delayInMSecs = 0)
        {
            if (item == null) return false;
            bool isPhotoAsset = false;
            bool shouldBakeAsThumb = false;

            // Items from these two bundle IDs count as photos with no type check, and their
            // IconPath, not RealPath, is the file that gets read.
            if (item.AppBundleID != null &&
                (item.AppBundleID == "com.apple.mobile.dcim" ||
                 item.AppBundleID == "com.apple.mobile.photos"))
            {
                isPhotoAsset = true;
                shouldBakeAsThumb = true;
            }
            else
            {
                // Other items qualify only from these three file-system kinds, and only if the
                // file at RealPath conforms to the image type.
                if (item.FSType == NORSANEX.StorageItem.FSType.FS_PHOTORECOVERY ||
                    item.FSType == NORSANEX.StorageItem.FSType.FS_ANDROID ||
                    item.FSType == NORSANEX.StorageItem.FSType.FS_HOST)
                {
                    if (Singleton<FileType>.Instance.FileConformsToType(item.RealPath, FileType.Type.FTYPE_IMAGE))
                    {
                        shouldBakeAsThumb = true;
                    }
                }
            }

            if (!shouldBakeAsThumb)
                return false;

            var info = new ThumbnailGenerationInfo
            {
                ImagePath = isPhotoAsset ? item.IconPath : item.RealPath,
                Completion = completion,
                IsPhotoAsset = isPhotoAsset,
                Url = item.Url
            };

            if (delayInMSecs == 0)
                _Queue.Enqueue(info);
            else
            {
                // DispatcherTimer belongs to the calling thread's dispatcher, so the delayed
                // enqueue happens only if that thread pumps its dispatcher; stopping in Tick makes
                // it fire once.
                var timer = new DispatcherTimer();
                timer.Interval = TimeSpan.FromMilliseconds(delayInMSecs);
                timer.Tick += (object o, EventArgs a) =>
                {
                    _Queue.Enqueue(info);
                    timer.Stop();
                };
                timer.Start();
            }
            return true;
        }
    }
}
