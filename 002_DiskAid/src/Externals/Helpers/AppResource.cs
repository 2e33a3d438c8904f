/*
 * Finds resource and image files on disk relative to the entry assembly's folder, including
 * per-language ".lproj" subfolders. The constructor sets the executable folder, the preferred
 * language from the thread culture with "en" as fallback, then the Resources and Images folders.
 * Images is resolved under Resources, so the resource folder must be set first. Plural lookups
 * return files whose names start with the given name; singular ones return one path or null, and
 * the Uri variants wrap the paths as absolute Uris. Resource lookups try the explicit
 * localization, then the unlocalized folder, then the preferred and fallback languages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Threading;

using NORSANEX;

namespace Externals.Helpers
{
	public class AppResource : Singleton<AppResource>
	{
		private bool _Disposed;
		/// <summary>
		/// Only records that disposal happened; no resources are released here.
		/// </summary>
		protected override void Dispose (bool disposing) {
			if (!_Disposed) {
				_Disposed = true;
			}
		}

		protected string _ResourceDirectoryPath;
		protected string _ImageDirectoryPath;
		protected string[] _ImageFileExtensions;

		/// <summary>
		/// The order matters: ExecutablePath feeds ResourceDirectoryPath, which feeds
		/// ImageDirectoryPath. Both setters throw for a missing folder, so construction fails when
		/// either folder is absent.
		/// </summary>
		protected AppResource () {
			Assembly assembly = Assembly.GetEntryAssembly();
			ExecutablePath = Path.GetDirectoryName(assembly.Location);
			PreferredLanguage = Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;
			FallbackLanguage = "en";
			ResourceDirectoryPath = "Resources";
			ImageDirectoryPath = "Images";
			ImageFileExtensions = new string[] { ".ico", ".png", ".jpg", ".jpeg", ".tiff", ".bmp" };
		}

		public string PreferredLanguage { get; set; }
		public string FallbackLanguage { get; set; }

		public string ResourceDirectoryPath {
			get { return _ResourceDirectoryPath; }
			// A value starting with a backslash is used as is; anything else is joined to
			// ExecutablePath. Example: "Resources" with executable folder D:\App gives
			// D:\App\Resources. A trailing backslash is trimmed, and a missing folder throws,
			// keeping the previous value.
			set {
				string absolutePath;
				if (value.StartsWith("\\")) { absolutePath = value; }
				else { absolutePath = Path.Combine(ExecutablePath, value); }
				if (Directory.Exists(absolutePath)) {
					if (absolutePath.EndsWith("\\")) { absolutePath = absolutePath.Substring(0, absolutePath.Length - 1); }
					_ResourceDirectoryPath = absolutePath;
				}
				else {
					throw new Exception("Resources directory path does not exist: " + absolutePath);
				}
			}
		}

		public Uri ResourceDirectoryUri {
			get { return new Uri(ResourceDirectoryPath, UriKind.Absolute); }
			// LocalPath gives the unescaped local file system path.
			set { ResourceDirectoryPath = value.LocalPath; }
		}

		public string ImageDirectoryPath {
			get { return _ImageDirectoryPath; }
			// Same rules as the resource folder, except that relative values are joined to
			// ResourceDirectoryPath rather than the executable folder.
			set {
				string absolutePath;
				if (value.StartsWith("\\")) { absolutePath = value; }
				else { absolutePath = Path.Combine(ResourceDirectoryPath, value); }
				if (Directory.Exists(absolutePath)) {
					if (absolutePath.EndsWith("\\")) { absolutePath = absolutePath.Substring(0, absolutePath.Length - 1); }
					_ImageDirectoryPath = absolutePath;
				}
				else {
					throw new Exception("Images directory path does not exist: " + absolutePath);
				}
			}
		}

		public Uri ImageDirectoryUri {
			get { return new Uri(ImageDirectoryPath, UriKind.Absolute); }
			set { ImageDirectoryPath = value.LocalPath; }
		}

		public string[] ImageFileExtensions {
			get { return _ImageFileExtensions; }
			// Each entry is normalized to start with a dot, so "png" is stored as ".png"; entries
			// are not deduplicated.
			set {
				List<string> extensions = new List<string>();
				foreach (string extension in value) {
					if (extension.StartsWith(".")) { extensions.Add(extension); }
					else { extensions.Add("." + extension); }
				}
				_ImageFileExtensions = extensions.ToArray();
			}
		}

		public string ExecutablePath { get; protected set; }

		public Uri ExecutableUri {
			get { return new Uri(ExecutablePath, UriKind.Absolute); }
		}

		/// <summary>
		/// Builds candidate paths in priority order, with a null directory treated as "". Example:
		/// name "a.txt", localization "fr", preferred "de" gives Resources\fr.lproj\a.txt,
		/// Resources\a.txt, Resources\de.lproj\a.txt, Resources\en.lproj\a.txt.
		/// </summary>
		protected List<string> _SearchPathsForResource (string name, string directory, string localization) {
			List<string> searchPaths = new List<string>();
			directory = (directory == null ? "" : directory);
			if (localization != null) {
				searchPaths.Add(Path.Combine(ResourceDirectoryPath, localization + ".lproj", directory, name));
			}
			searchPaths.Add(Path.Combine(ResourceDirectoryPath, directory, name));
			searchPaths.Add(Path.Combine(ResourceDirectoryPath, PreferredLanguage + ".lproj", directory, name));
			searchPaths.Add(Path.Combine(ResourceDirectoryPath, FallbackLanguage + ".lproj", directory, name));
			return searchPaths;
		}

		public string[] PathForResources (string name) {
			return PathForResources(name, null);
		}

		public string[] PathForResources (string name, string directory) {
			return PathForResources(name, directory, null);
		}

		public string[] PathForResources (string name, string directory, Func<string, bool> predicate = null) {
			return PathForResources(name, directory, null, predicate);
		}

		public string[] PathForResources (string name, string directory, string localization, Func<string, bool> predicate = null) {
			// An empty name makes the candidates folders. The first existing folder with any file
			// starting with name wins and later folders are not searched. The predicate runs only
			// on that folder's files, so it can return an empty array even if a later folder would
			// match.
			List<string> searchPaths = _SearchPathsForResource("", directory, localization);
			foreach (string path in searchPaths) {
				if (Directory.Exists(path)) {
					string[] files = Directory.GetFiles(path, name + "*");
					if (files != null && files.Length > 0) {
						return (predicate == null ? files : files.Where(predicate).ToArray());
					}
				}
			}
			return new string[0];
		}

		public Uri[] UriForResources (string name) {
			return UriForResources(name, null);
		}

		public Uri[] UriForResources (string name, string directory) {
			return UriForResources(name, directory, null);
		}

		public Uri[] UriForResources (string name, string directory, Func<string, bool> predicate = null) {
			return UriForResources(name, directory, null, predicate);
		}

		public Uri[] UriForResources (string name, string directory, string localization, Func<string, bool> predicate = null) {
			string[] paths = PathForResources(name, directory, localization, predicate);
			Uri[] uris = new Uri[paths.Length];
			for (int i = 0 ; i < paths.Length ; ++i) {
				uris[i] = new Uri(paths[i], UriKind.Absolute);
			}
			return uris;
		}

		public string[] PathForImages (string name) {
			return PathForImages(name, null);
		}

		public string[] PathForImages (string name, Func<string, bool> predicate = null) {
			return PathForImages(name, null, predicate);
		}

		public string[] PathForImages (string name, string directory, Func<string, bool> predicate = null) {
			directory = (directory == null ? "" : directory);
			string path = Path.Combine(ImageDirectoryPath, directory);
			if (Directory.Exists(path)) {
				string[] files;
				if (predicate == null) {
					// The search is recursive, and by default it keeps only files whose extension
					// is exactly in ImageFileExtensions; Array.IndexOf is case-sensitive, so
					// ".PNG" is not kept.
					files = Directory.GetFiles(path, name + "*", SearchOption.AllDirectories).Where(p => Array.IndexOf(ImageFileExtensions, Path.GetExtension(p)) >= 0).ToArray();
				} else {
					// A caller predicate replaces the extension filter instead of adding to it.
					files = Directory.GetFiles(path, name + "*", SearchOption.AllDirectories).Where(predicate).ToArray();
				}
				if (files != null && files.Length > 0) {
					return files;
				}
			}
			return new string[0];
		}

		public Uri[] UriForImages (string name) {
			return UriForImages(name, null);
		}

		public Uri[] UriForImages (string name, Func<string, bool> predicate = null) {
			return UriForImages(name, null, predicate);
		}

		public Uri[] UriForImages (string name, string directory, Func<string, bool> predicate = null) {
			string[] paths = PathForImages(name, directory, predicate);
			Uri[] uris = new Uri[paths.Length];
			for (int i = 0 ; i < paths.Length ; ++i) {
				uris[i] = new Uri(paths[i], UriKind.Absolute);
			}
			return uris;
		}

		public string PathForResource (string name) {
			return PathForResource(name, null);
		}

		public string PathForResource (string name, string extension) {
			return PathForResource(name, extension, null);
		}

		public string PathForResource (string name, string extension, string directory) {
			return PathForResource(name, extension, directory, null);
		}

		public string PathForResource (string name, string extension, string directory, string localization) {
			// A bare name with no extension falls back to the prefix search and returns its first
			// hit. Otherwise "logo.png" is split into name "logo" and extension ".png" for an
			// exact-file search.
			if (extension == null || extension.Length == 0) {
				if (Path.GetExtension(name) == String.Empty) {
					string[] possiblePaths = PathForResources(name, directory, localization);
					if (possiblePaths == null || possiblePaths.Length == 0) {
						return null;
					}
					return possiblePaths[0];
				}
				else {
					extension = Path.GetExtension(name);
					name = Path.GetFileNameWithoutExtension(name);
				}
			}
			// Adds a leading dot, so "png" becomes ".png" before joining it to the name.
			extension = extension == null ? "" : extension.StartsWith(".") ? extension : "." + extension;
			List<string> searchPaths = _SearchPathsForResource(name + extension, directory, localization);
			foreach (string path in searchPaths) {
				if (File.Exists(path)) {
					return path;
				}
			}
			return null;
		}

		public Uri UriForResource (string name) {
			return UriForResource(name, null);
		}

		public Uri UriForResource (string name, string extension) {
			return UriForResource(name, extension, null);
		}

		public Uri UriForResource (string name, string extension, string directory) {
			return UriForResource(name, extension, directory, null);
		}

		public Uri UriForResource (string name, string extension, string directory, string localization) {

			return new Uri(PathForResource(name, extension, directory, localization), UriKind.Absolute);
		}

		public string PathForImage (string name) {
			return PathForImage(name, null);
		}

		public string PathForImage (string name, string extension) {
			return PathForImage(name, extension, null);
		}

		public string PathForImage (string name, string extension, string directory) {
			// An extension inside name is split off when none is passed. Without an extension the
			// first prefix match is returned. With one, the prefix search on "name.ext" is
			// narrowed by EndsWith, so "icon.png" matches icon.png but not icon.png.bak.
			extension = (extension == null) ? "" : extension;
			if (extension.Length == 0 && Path.GetExtension(name) != String.Empty) {
				extension = Path.GetExtension(name);
				name = name.Substring(0, name.Length - extension.Length);
			}
			if (extension.Length == 0) {
				string[] foundPaths = PathForImages(name, directory);
				return (foundPaths.Length > 0 ? foundPaths[0] : null);
			}
			else {
				if (!extension.StartsWith(".")) {
					extension = "." + extension;
				}
				string[] paths = PathForImages(name + extension, directory).Where(p => p.EndsWith(extension)).ToArray();
				if (paths != null && paths.Length > 0) {
					return paths[0];
				}
			}
			return null;
		}

		public Uri UriForImage (string name) {
			return UriForImage(name, null);
		}

		public Uri UriForImage (string name, string extension) {
			return UriForImage(name, extension, null);
		}

		public Uri UriForImage (string name, string extension, string directory) {
			return new Uri(PathForImage(name, extension, directory), UriKind.Absolute);
		}
	}
}
