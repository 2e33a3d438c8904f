using NORSANEX;
using NORSANEX.Debugging;
using NORSANEX.Extensions;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Externals.Helpers {
	/// <summary>
	/// Markup extension that resolves an image by name, by full path or through a binding, picks a
	/// frame close to the requested size, and falls back to another image when it cannot.
	/// </summary>
	public class Image : MarkupExtension {
		/// <summary>Gets the image default <see cref="Fallback"/> image</summary>
		public static Image DefaultFallBackImage { get; private set; }

		/// <summary>Get the name of the missing image (as a singleton)</summary>
		public static readonly string MissingImageName = "MissingImageIcon";

		/// <summary>
		/// Gets the biggest representation of an image/icon.
		/// <para>Can be used in <see cref="Width"/> or <see cref="Height"/></para>
		/// </summary>
		public static readonly uint MaxSize = uint.MaxValue;

		/// <summary>The application resources</summary>
		private static AppResource _AppResource = Singleton<AppResource>.Instance;

		/// <summary>Stores every image registred/loaded in this session</summary>
		private static ConcurrentBag<ImageInfo> _ImagesList = new ConcurrentBag<ImageInfo>();

		/// <summary>Stores every allowed extensions</summary>
		private static List<string> _AllowedExtensions = new List<string> { "n/a", "ico", "png", "jpg", "jpeg" };
		
		/// <summary>
		/// Class infos...
		/// </summary>
		static Image() {
			// Set the standart image
			DefaultFallBackImage = new Image(MissingImageName);
			// The missing-image icon is loaded first and its frames are registered under the empty
			// name. An Image built from a null expression (name "") then resolves to these frames.
			var info = DefaultFallBackImage._GetImageInfo();
			var framesArray = info.Frames;
			List<BitmapFrame> frames = new List<BitmapFrame>(framesArray);
			RegisterImageInfoForName("", frames);
		}
		
		/// <summary>Gets the current <see cref="Image"/> name. It can be null. In this case, <see cref="FullPath"/> is not null...</summary>
		public string ImageName { get; private set; }
		/// <summary>Gets the current <see cref="Image"/> name. It can be null. In this case, <see cref="ImageName"/> is not null...</summary>
		public string ImageFullPath { get; private set; }
		/// <summary>Gets the <see cref="Image"/> <see cref="Binding"/> if <see cref="Expression"/> is not a string...</summary>
		public Binding ImageBinding { get; private set; }
		/// <summary>Gets the expresion passed to the constructor</summary>
		public object Expression { get; private set; }


		/// <summary>Gets the required image file extension, or <see cref="String.Empty"/> for automatic selection.</summary>
		public string Extension { get; set; }
		/// <summary>Gets the precise size of the image.</summary>
		public uint Size { get; set; }

		/// <summary>Gets or sets the fallback image binding/string</summary>
		public object Fallback {
			get {
				if (FallbackImage == null) return null;
				return FallbackImage.Expression;
			}
			set {
				FallbackImage = new Image(value);
			}
		}
		/// <summary>Gets the fallback image, or null if not set</summary>
		public Image FallbackImage { get; private set; }

		/// <summary>
		/// A constructor for instanciating an <see cref="Image"/>
		/// </summary>
		/// <param name="expression">A string containing the image name (without file extension) or its full path; OR, a <see cref="Binding"/></param>
		public Image(object expression) {
			// The raw expression, including null, is kept before substitution so that the Fallback
			// getter returns what was assigned.
			Expression = expression;
			if (expression == null) expression = String.Empty;

			if (expression is Binding) {
				// The expression object is a binding...
				ImageBinding = expression as Binding;
			} else if (expression is string) {
				// The expression object is a string, file path, or icon name...
				var expressionString = expression as string;
				// Any string without a backslash counts as a name. It is lowercased because
				// ImageInfo names are lowercased too, which makes lookups case-insensitive.
				if (!expressionString.Contains('\\')) {
					// This is an image name...
					ImageName = expressionString.ToLowerInvariant();
					return;
				} else if (File.Exists(expressionString)) {
					// This is a file path...
					ImageFullPath = expressionString;
					return;
				} else {
					// This is something else...
					Obbevik.Warning($"String expression '{expressionString}' does not match a name, nor a full path...");
				}
			} else {
				// The expression object is something else...
				Obbevik.Warning("Expression is not a string, nor a binding...");
			}
		}
		

		/// <summary>
		/// Helper method to gets the BitmapImage for an image given its name.
		/// </summary>
		/// <param name="imageName">The name of the image (without extension)</param>
		/// <param name="extension">The eventual precise extension (or null for auto selection)</param>
		/// <returns>A <code>BitmapImage</code> holding the image</returns>
		public static BitmapImage BitmapImageNamed(string imageName, string extension = null) {
			var image = new Image(imageName) { Extension = extension };
			var info = image._GetImageInfo();
			return info.BitmapImage();
		}
		
		/// <summary>
		/// Gets a specific representation of a given image (best effort)
		/// </summary>
		/// <param name="imageName">The name of the image</param>
		/// <returns>A <code>BitmapFrame</code> representing the loaded image, or null if not found</returns>
		public static BitmapFrame ImageNamed(string imageName) {
			return Image.ImageNamed(imageName, null, 0, null);
		}
		/// <summary>
		/// Gets a specific representation of a given image (best effort)
		/// </summary>
		/// <param name="imageName">The name of the image</param>
		/// <param name="fallbackImage">The fallback image</param>
		/// <returns>A <code>BitmapFrame</code> representing the loaded image, or null if not found</returns>
		public static BitmapFrame ImageNamed(string imageName, Image fallbackImage) {
			return Image.ImageNamed(imageName, null, 0, fallbackImage);
		}
		/// <summary>
		/// Gets a specific representation of a given image (best effort)
		/// </summary>
		/// <param name="imageName">The name of the image</param>
		/// <param name="extension">The eventual precise extension (or null for auto selection)</param>
		/// <param name="fallbackImage">The fallback image</param>
		/// <returns>A <code>BitmapFrame</code> representing the loaded image, or null if not found</returns>
		public static BitmapFrame ImageNamed(string imageName, string extension, Image fallbackImage) {
			return Image.ImageNamed(imageName, extension, 0, fallbackImage);
		}
		/// <summary>
		/// Gets a specific representation of a given image (best effort)
		/// </summary>
		/// <param name="imageName">The name of the image</param>
		/// <param name="size">The precise size requested</param>
		/// <param name="fallbackImage">The fallback image</param>
		/// <returns>A <code>BitmapFrame</code> representing the loaded image, or null if not found</returns>
		public static BitmapFrame ImageNamed(string imageName, uint size, Image fallbackImage) {
			return Image.ImageNamed(imageName, null, size, fallbackImage);
		}
		/// <summary>
		/// Gets a specific representation of a given image (best effort)
		/// </summary>
		/// <param name="imageName">The name of the image</param>
		/// <param name="extension">The eventual precise extension (or null for auto selection)</param>
		/// <param name="size">The precise size requested</param>
		/// <param name="fallbackImage">The fallback image</param>
		/// <returns>A <code>BitmapFrame</code> representing the loaded image, or null if not found</returns>
		public static BitmapFrame ImageNamed(string imageName, string extension, uint size, Image fallbackImage) {
			// A binding fallback can only be evaluated inside ProvideValue, where a target exists
			// to bind to.
			if (fallbackImage != null && fallbackImage.ImageBinding != null) {
				Obbevik.Error("FallbackImage can use a binding expression only when Image is used as a markup extension.");
				return null;
			}
			var image = new Image(imageName) { Extension = extension, Size = size, FallbackImage = fallbackImage };
			return image._GetBestRepresentation();
		}

		/// <summary>
		/// Gets the full file path for an image given its name.
		/// <para>ie: <code>Image.FullPathForResourceImgNamed("SomeImageObject")</code> returns <code>@"i:\Path\file.abc.exe.ext\res\img\SomeImageObject.png"</code>
		/// where the extension is automatically selected in the following order:</para>
		/// <para>.png > .jpg > .jpeg.</para>
		/// </summary>
		/// <param name="imageName">The name of the image (without extension)</param>
		/// <param name="extension">The eventual precise extension (or null for auto selection)</param>
		/// <returns>The full image path if found else <code>String.Empty</code></returns>
		public static string FullPathForImageNamed(string imageName) {
			return FullPathForImageNamed(imageName, null, 0, null);
		}
		/// <summary>
		/// Gets the full file path for an image given its name.
		/// <para>ie: <code>Image.FullPathForResourceImgNamed("SomeImageObject")</code> returns <code>@"i:\Path\file.abc.exe.ext\res\img\SomeImageObject.png"</code>
		/// where the extension is automatically selected in the following order:</para>
		/// <para>.png > .jpg > .jpeg.</para>
		/// </summary>
		/// <param name="imageName">The name of the image (without extension)</param>
		/// <param name="fallbackImage">The fallback image</param>
		/// <returns>The full image path if found else <code>String.Empty</code></returns>
		public static string FullPathForImageNamed(string imageName, Image fallbackImage) {
			return FullPathForImageNamed(imageName, null, 0, fallbackImage);
		}
		/// <summary>
		/// Gets the full file path for an image given its name.
		/// <para>ie: <code>Image.FullPathForResourceImgNamed("SomeImageObject")</code> returns <code>@"i:\Path\file.abc.exe.ext\res\img\SomeImageObject.png"</code>
		/// where the extension is automatically selected in the following order:</para>
		/// <para>.png > .jpg > .jpeg.</para>
		/// </summary>
		/// <param name="imageName">The name of the image (without extension)</param>
		/// <param name="extension">The eventual precise extension (or null for auto selection)</param>
		/// <param name="fallbackImage">The fallback image</param>
		/// <returns>The full image path if found else <code>String.Empty</code></returns>
		public static string FullPathForImageNamed(string imageName, string extension, Image fallbackImage) {
			return FullPathForImageNamed(imageName, extension, 0, fallbackImage);
		}
		/// <summary>
		/// Gets the full file path for an image given its name.
		/// <para>ie: <code>Image.FullPathForResourceImgNamed("SomeImageObject")</code> returns <code>@"i:\Path\file.abc.exe.ext\res\img\SomeImageObject.png"</code>
		/// where the extension is automatically selected in the following order:</para>
		/// <para>.png > .jpg > .jpeg.</para>
		/// </summary>
		/// <param name="imageName">The name of the image (without extension)</param>
		/// <param name="size">The precise size requested</param>
		/// <param name="fallbackImage">The fallback image</param>
		/// <returns>The full image path if found else <code>String.Empty</code></returns>
		public static string FullPathForImageNamed(string imageName, uint size, Image fallbackImage) {
			return Image.FullPathForImageNamed(imageName, null, size, fallbackImage);
		}
		/// <summary>
		/// Gets the full file path for an image given its name.
		/// <para>ie: <code>Image.FullPathForResourceImgNamed("SomeImageObject")</code> returns <code>@"i:\Path\file.abc.exe.ext\res\img\SomeImageObject.png"</code>
		/// where the extension is automatically selected in the following order:</para>
		/// <para>.png > .jpg > .jpeg.</para>
		/// </summary>
		/// <param name="imageName">The name of the image (without extension)</param>
		/// <param name="extension">The eventual precise extension (or null for auto selection)</param>
		/// <param name="size">The precise size requested</param>
		/// <param name="fallbackImage">The fallback image</param>
		/// <returns>The full image path if found else <code>String.Empty</code></returns>
		public static string FullPathForImageNamed(string imageName, string extension, uint size, Image fallbackImage) {
			var image = new Image(imageName) { Extension = extension, Size = size, FallbackImage = fallbackImage };
			return image._GetImageInfo().FullPath;
		}

		/// <summary>
		/// Registers an image with a specific name and frames.
		/// <para>NOTE:</para>
		/// <para>There must not be any previously-registerd image with that name</para>
		/// </summary>
		/// <param name="name">The image name</param>
		/// <param name="frames">The image frames</param>
		public static void RegisterImageInfoForName(string name, List<BitmapFrame> frames) {
			// Names are unique within the list; this check and the Add below are separate steps,
			// not one atomic operation.
			ImageInfo[] infos = _ImagesList.Where((info) => { return info.Name == name; }).ToArray();
			if (infos.Length > 0) {
				Obbevik.Error($"An Image with the name '{name}' is already registered...");
				return;
			}
			// This "should" never fail since the collection is a "Bag" (thread safe)
			try {
				// ConcurrentBag allows concurrent adds from several threads.
				_ImagesList.Add(new ImageInfo(name, frames));
			} catch { }
		}
		
		/// <summary>
		/// Loads image(s) at the right location.
		/// Depends on setted properties.
		/// <para>NOTES:</para>
		/// <para>ImageBinding must be 'processed' before calling this method...</para>
		/// <para>_ImagesList is added with the loaded image</para>
		/// </summary>
		private bool _LoadImage() {
			// A binding has no file behind it until its converter produces a concrete value.
			if (ImageBinding != null) {
				Obbevik.Error("ImageBinding has to be 'processed' before calling this method...");
				return false;
			}
			string[] filePathArray;
			string tempPath;
			string tempFilePath;
			bool fromFullPath;

			// Loading from full path...
			if (ImageFullPath != null) {
				// Check if path is a file...
				if (File.Exists(ImageFullPath)) {
					// Storing into Images list
					try {
						_ImagesList.Add(new ImageInfo(ImageFullPath));
						fromFullPath = true;
					} catch {
						fromFullPath = false;
					}
					// Done... Get next.
				} else {
					Obbevik.Error($"Could not find {ImageFullPath}");
					return false;
				}
			}
			// Loading from image name...
			else {
				if (ImageName != null) {
					// Get normale file paths
					filePathArray = _AppResource.PathForImages(ImageName, (s) => {
						foreach (var ext in _AllowedExtensions)
							if (s.EndsWith("." + ext))
								return true;
						return false;
					});
					if (filePathArray.Length == 0) {
						Obbevik.Warning($"Could not get an image named '{ImageName}'\nWithin: {_AppResource.ImageDirectoryPath}");
						// When even the missing-image icon has no file, the system question icon
						// is written as a PNG to a new temp folder and registered. That keeps the
						// final fallback backed by a real file and path.
						if (ImageName == MissingImageName.ToLowerInvariant()) {
							try {
								tempPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
								tempFilePath = Path.Combine(tempPath, $"{Image.MissingImageName}.{"png"}");
								Directory.CreateDirectory(tempPath);
								SystemIcons.Question.ToBitmap().Save(tempFilePath);
								_ImagesList.Add(new ImageInfo(tempFilePath));
							} catch (Exception ex) {
								Obbevik.Error($"[{ex.GetType().Name}] occured: {ex.Message}\nNothing more can be done :/\nThe application will now crash (or never show up)...");
							}
							return true;// Yep... Loaded...
						} else {
							return false;
						}
					} else {
						// Every matching file is registered, one entry per extension, so that
						// _GetImageInfo can later choose between them. An unreadable file is
						// skipped without stopping the others.
						bool anyLoaded = false;
						foreach (var filePath in filePathArray)
							try {
								_ImagesList.Add(new ImageInfo(filePath));
								anyLoaded = true;
							} catch { }
						return anyLoaded;
					}
				} else {
					Obbevik.Error("Missing informations to load the image...");
					return false;
				}
			}

			// Done.
			return fromFullPath;
		}

		/// <summary>
		/// Gets the best <see cref="ImageInfo"/> representation
		/// </summary>
		/// <returns>The best matching <see cref="ImageInfo"/></returns>
		private ImageInfo _GetFallBackImageInfo() {
			// A per-image fallback takes precedence; otherwise the shared missing-image icon is
			// used.
			if (FallbackImage != null)
				return FallbackImage._GetImageInfo();
			return Image.DefaultFallBackImage._GetImageInfo();
		}

		/// <summary>
		/// Gets the best <see cref="ImageInfo"/> representation
		/// </summary>
		/// <returns>The best matching <see cref="ImageInfo"/></returns>
		private ImageInfo _GetImageInfo() {
			// Any error will end up as an invalid return value
			if (ImageBinding != null) {
				Obbevik.Error("ImageBinding has to be 'processed' before calling this method...");
				return _GetFallBackImageInfo();
			}
			if (ImageName != null) {
				// Array of matching images info...
				ImageInfo[] infosArray = _ImagesList.Where((info) => { return info.Name == ImageName; }).OrderBy((info) => { return info.Extension; }).ToArray();
				if (infosArray.Length > 0) {
					if (Extension != null) {
						if (!_AllowedExtensions.Contains(Extension)) {
							Obbevik.Error($"The extension of an image can only be '{_AllowedExtensions.Join("', '")}' or null (auto selection)...\nFor the image named '{ImageName}");
							return _GetFallBackImageInfo();
						}
						var info = infosArray
							.Where((i) => { return (i.Extension ?? "").TrimStart('.') == Extension; })
							.FirstOrDefault();
						if (info == null) {
							Obbevik.Error($"Could Not found the image named '{ImageName}'\nhaving the extension '{Extension}'");
							return _GetFallBackImageInfo();
						}
						return info;
					} else {
						return infosArray[0];
					}
				} else {
					// This may be something else we have to search deeper...
					// Perform full search and registration...
					if (!_LoadImage()) {
						return _GetFallBackImageInfo();
					}
					// Check again, after full search
					if (ImageName.Length > 0) {
						return _GetImageInfo();
					}
					return null;
				}
			}
			else if (ImageFullPath != null) {
				// Array of matching images info...
				ImageInfo[] infosArray = _ImagesList.Where((info) => { return info.FullPath == ImageFullPath; }).ToArray();

				if (infosArray.Length > 0) {
					if (infosArray.Length > 1)
						Obbevik.Warning($"More than 1 image has been found ?!\nWith the full path: {ImageFullPath}");

					return infosArray[0];
				} else {
					// This may be something else we have to search deeper...
					// Perform full search and registration...
					if (!_LoadImage()) {
						return _GetFallBackImageInfo();
					}
					// Check again, after full search
					return _GetImageInfo();
				}
			} else {
				// Missing informations...
				if (FallbackImage == null) {
					Obbevik.Error("Missing informations to get the image, and no fallback image set...");
				}
				return _GetFallBackImageInfo();
			}
		}

		/// <summary>
		/// Gets the image best representation
		/// </summary>
		/// <param name="requestedSize">The required size</param>
		/// <returns>The best representation of the image as available in the image resource</returns>
		private BitmapFrame _GetBestRepresentation(uint requestedSize = 0) {
			ImageInfo info = _GetImageInfo();

			if (info == null) {
				return null;
			}

			ReadOnlyCollection<BitmapFrame> frames = info.Frames;
			// Precedence is the Size property, then the argument, then MaxSize. For example, Size
			// 0 with a 32-pixel control requests 32.
			requestedSize = Size != 0 ? Size : requestedSize != 0 ? requestedSize : MaxSize;
			BitmapFrame result = null;
			// Try to find a "max" representation
			if (requestedSize == MaxSize) {
				// A frame's size is the larger of its width and height, so a 48x32 frame counts as
				// 48.
				result = frames.OrderByDescending((BitmapFrame f) => { return Math.Max((uint)f.Width, (uint)f.Height); }).FirstOrDefault();
				if (result == null) {
					Obbevik.Error($"Count not find a Representation for MaxSize mode!");
					return null;
				}
				return result;
			} 
			// Try to find a representation that fit's the best...
			else if (requestedSize > 0) {
				// Strict size
				result = frames.FirstOrDefault((f) => { return Math.Max((uint)f.Width, (uint)f.Height) == requestedSize; });
				if (result == null) {
					// Normal size (x2 density, for instance)
					result = frames.FirstOrDefault((f) => { return Math.Max((uint)f.Width, (uint)f.Height) == requestedSize * 2; });
				}
			}
			// Try to find any representation
			if (result == null) {
				// Otherwise the smallest larger frame is used, and failing that the largest. With
				// frames 16, 48 and 256, a request for 32 gives 48, and a request for 300 gives
				// 256.
				result =
					frames
					.Select((f) => { return new { f = f, fSize = Math.Max((uint)f.Width, (uint)f.Height) }; })
					.Where((a) => { return a.fSize > requestedSize; })
					.OrderBy((a) => { return a.fSize; })
					.Select((a) => { return a.f; })
					.FirstOrDefault();
				if (result == null) {
					// Largest size
					result = frames.OrderByDescending((BitmapFrame f) => { return Math.Max((uint)f.Width, (uint)f.Height); }).FirstOrDefault();
				}
				if (result == null) {
					// No matching representation
					Obbevik.Error($"No Representation have been found!");
					return null;
				}
			}
			return result;
		}
		
		/// <summary>
		/// Return the object that should be set on the attribute where we are attaching this markup extension
		/// </summary>
		/// <param name="serviceProvider">The object that can provide required services for this markup extensions</param>
		/// <returns>The object that should be instead of this markup extension</returns>
		public override object ProvideValue(IServiceProvider serviceProvider) {
			IProvideValueTarget provider = serviceProvider.GetService(typeof(IProvideValueTarget)) as IProvideValueTarget;

			// So we don't break it... (like when styles are loaded...)
			if (provider.TargetObject.GetType().FullName == "System.Windows.SharedDp")
				return this;

			if (ImageBinding != null) {
				// Create our own value converter
				if (!(ImageBinding.Converter is ImageBindingConverter))
					ImageBinding.Converter = new ImageBindingConverter(this, ImageBinding.Converter, provider.TargetObject as DependencyObject, provider.TargetProperty as DependencyProperty);
				return ImageBinding.ProvideValue(serviceProvider);
			}
			// Controls support ... :)
			else if (provider.TargetObject is System.Windows.Controls.Image) {
				System.Windows.Controls.Image controlImage = provider.TargetObject as System.Windows.Controls.Image;
				// The control's declared size drives the frame choice.
				return _GetBestRepresentation(Math.Max((uint)controlImage.Width, (uint)controlImage.Height));
			} else if (provider.TargetProperty is DependencyProperty && (provider.TargetProperty as DependencyProperty).PropertyType == typeof(Uri)) {
				// First, the required image
				string filepath = ImageFullPath ?? Image.FullPathForImageNamed(ImageName);
				if (filepath.Length > 0) {
					return new Uri(filepath);
				}

				// Then, the fallback image (FallbackProperty + GenericProperty)
				filepath = _GetFallBackImageInfo().FullPath;
				if (filepath.Length > 0) {
					return new Uri(filepath);
				}

				// Else, error !
				Obbevik.Warning("Fall-back image path is empty (unknown) returning 'null'... (The application will crash :/)");
				return null;
			}
			else {
				// The warning is given only for explicit "ico" requests without a Size on targets
				// other than ImageBrush.
				if (Size == 0)
					if (Extension == "ico")
						if (!(provider.TargetObject is System.Windows.Media.ImageBrush))
							Obbevik.Warning($"The target object is not a System.Windows.Controls.Image and no Size has been provided!\nProvide a Size for :\nExression          : {Expression}\nTargetObject       : {provider.TargetObject}\nTargetProperty     : {provider.TargetProperty}");
				return _GetBestRepresentation();
			}
			}

		/// <summary>
		/// The valueconverter applied on bindings when using this image as a MarkupExtension
		/// </summary>
		public class ImageBindingConverter : IValueConverter {
			/// <summary>The image </summary>
			public Image ImageObject { get; private set; }
			/// <summary>The converter applied before the image conversion</summary>
			public IValueConverter PreConverter { get; private set; }
			/// <summary>The target object being modified</summary>
			public DependencyObject TargetObject { get; private set; }
			/// <summary>The target property being modified</summary>
			public DependencyProperty TargetProperty { get; private set; }

			public ImageBindingConverter(Image imageObject, IValueConverter preConverter, DependencyObject targetObject, DependencyProperty targetProperty) {
				ImageObject = imageObject;
				PreConverter = preConverter;
				TargetObject = targetObject;
				TargetProperty = targetProperty;
			}

			/// <summary>Corresponds to the first step of the Bindings</summary>
			public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
				// The user converter runs first, so it can turn a bound value into a name, a path
				// or an ImageSource.
				if (PreConverter != null)
					value = PreConverter.Convert(value, targetType, parameter, culture);
				// An ImageSource is passed through as is, without any size selection.
				if (value is ImageSource) {
					if (ImageObject.Extension == "ico") {
						Obbevik.Warning("Binding (or its converter) returned an ImageSource...\n(it might not be at the best size)");
					}
					return value;
				}
				if (value is Binding) {
					// A Binding returned here could not be resolved again, so the default icon is
					// returned instead.
					Obbevik.Error("Operation not permitted!\nThe Binding (or its converter) has returned another Binding...\n(This will generate unaccurate results and/or an infinite loop)");
					return Image.DefaultFallBackImage._GetBestRepresentation();
				}
				// The bound value becomes a new Image that inherits Size and the fallback.
				// Extension is not copied, so selection stays automatic.
				var image = new Image(value);
				if (ImageObject != null) {
					image.Size = ImageObject.Size;
					if (ImageObject.FallbackImage != null)
						image.FallbackImage = ImageObject.FallbackImage;
				}
				// As in ProvideValue, an Image control's size selects the frame.
				if (TargetObject is System.Windows.Controls.Image) {
					System.Windows.Controls.Image controlImage = TargetObject as System.Windows.Controls.Image;
					return image._GetBestRepresentation(Math.Max((uint)controlImage.Width, (uint)controlImage.Height));
				} else {
					if (image.Size == 0)
						if (image.Extension == "ico")
							if (!(TargetObject is System.Windows.Media.ImageBrush))
								Obbevik.Warning($"The target object is not a System.Windows.Controls.Image and no Size has been provided!\nProvide a Size for :\nExression          : {image.Expression}\nTargetObject       : {TargetObject}\nTargetProperty     : {TargetProperty}");
					return image._GetBestRepresentation();
				}
			}
			/// Corresponds to the second and final step of the Bindings
			public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
				throw new System.NotSupportedException();
			}
		}

		/// <summary>
		/// Holds informations for each provided image
		/// </summary>
		public class ImageInfo {
			/// <summary>Gets the name of the Image</summary>
			public string Name { get; private set; }
			/// <summary>Gets the Image extension or null if not applicable</summary>
			public string Extension { get; private set; }
			/// <summary>Contains the image frames as BitmapFrame, sorted by size</summary>
			public ReadOnlyCollection<BitmapFrame> Frames { get; private set; }

			/// <summary>Stores a full path image</summary>
			private string _FullPath;

			/// <summary>Default constructor: takes the full path of an image</summary>
			/// <param name="fullPath">The full path to the image on the device</param>
			public ImageInfo(string fullPath) {
				// On invalid input the object stays empty: Name, Frames and Extension remain null
				// and FullPath reads as "".
				if (fullPath == null || fullPath.Length == 0) {
					Mac.Error("Invalid image full path");
					return;
				}
				if (!File.Exists(fullPath)) {
					Obbevik.Error($"Could not found image: '{fullPath}'");
					return;
				}
				// The decoder exposes one frame per stored size, which matters for multi-size
				// files such as icons.
				BitmapDecoder decoder = BitmapDecoder.Create(new Uri(fullPath, UriKind.Absolute), BitmapCreateOptions.None, BitmapCacheOption.Default);
				FullPath = fullPath;
				Extension = Path.GetExtension(fullPath);
				// Names are lowercased to match the lowercased ImageName used in lookups.
				Name = Path.GetFileNameWithoutExtension(fullPath).ToLowerInvariant();
				Frames = decoder.Frames;
			}

			/// <summary>
			/// Constructor: takes the name and frames of an image
			/// </summary>
			/// <param name="name">The image name</param>
			/// <param name="frames">The image frames</param>
			public ImageInfo(string name, List<BitmapFrame> frames) {
				Name = name.ToLowerInvariant();
				// "n/a" marks registered images with no file; it is also in the allowed-extension
				// list so that it can be requested explicitly.
				Extension = "n/a";
				Frames = new ReadOnlyCollection<BitmapFrame>(frames);
			}
			
			/// <summary>Gets the full path of the File corresponding to the local image represented by <see cref="this"/></summary>
			public string FullPath { get { return _FullPath ?? ""; } private set { _FullPath = value; } }

			/// <summary>Stores the bitmap image loaded from FullPath</summary>
			private BitmapImage _BitmapImage;
			/// <summary>Gets the associated bitmap image if <see cref="FullPath"/> is set. null otherwise</summary>
			/// <returns>The associated bitmap image if <see cref="FullPath"/> is set. null otherwise</returns>
			public BitmapImage BitmapImage() {
				// The bitmap is created once on first request and reused; it stays null when there
				// is no path.
				if (_BitmapImage == null)
					if (FullPath != null)
						if (FullPath.Length > 0)
							_BitmapImage = new BitmapImage(new Uri(FullPath, UriKind.Absolute));
				return _BitmapImage;
			}
		}
	}
}
