/*
 * Resolves images given by name, file path or WPF Binding into BitmapFrame, BitmapImage, Uri or
 * file path values, either as a XAML markup extension or through static helpers. Decoded images
 * are cached as ImageInfo entries in one static bag shared by all instances. A lookup searches
 * that bag first; on a miss it decodes the file path, or the files found for a name, adds them and
 * searches again. When nothing is found, resolution moves to the instance's FallbackImage, or else
 * to DefaultFallBackImage, whose frames the static constructor also registers under the empty
 * name. A frame is then chosen from the entry by pixel size, and Binding expressions are resolved
 * later through ImageBindingConverter, which builds a new Image for each bound value.
 */
namespace DiskAid.Helpers
{
    using NORSANEX;

    using System;
    using System.Collections.Concurrent;
    using System.Collections.ObjectModel;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;
    using System.Windows.Markup;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;
    using System.IO;
    using System.Linq;

    using C = System.Windows.Controls;

    using NORSANEX.Debugging;

    using ImageType = System.Windows.Controls.Image;

    public class Image
        : MarkupExtension
    {
        /// <summary>
        /// Sentinel meaning "no size requested": _GetBestRepresentation then returns the frame with
        /// the largest side.
        /// </summary>
        static public readonly uint MaxSize = UInt32.MaxValue;
        /// <summary>
        /// One cached, decoded image: a lowercase lookup name, an extension stored without its dot,
        /// and every frame the decoder produced, for example each size inside an .ico file.
        /// </summary>
        public class ImageInfo
        {
            public string Name { get; private set; }
            public string Extension { get; private set; }
            public ReadOnlyCollection<BitmapFrame> Frames { get; private set; }
            /// <summary>
            /// Decodes the file with DelayCreation, and names the entry after the file name without
            /// its extension, lowercased, so "C:\x\Disk.PNG" is found under "disk" with extension
            /// "PNG".
            /// </summary>
            public ImageInfo(string fullPath)
            {
                if (fullPath == null || fullPath.Length == 0) { Mac.Error("Invalid image full path"); return; }
                if (!File.Exists(fullPath)) { Obbevik.Error("Could not found image: '" + fullPath + "'"); return; }
                var decoder = BitmapDecoder.Create(new Uri(fullPath, UriKind.Absolute), BitmapCreateOptions.DelayCreation, BitmapCacheOption.Default);
                FullPath = fullPath; Extension = Path.GetExtension(fullPath).TrimStart('.'); Name = Path.GetFileNameWithoutExtension(fullPath).ToLower(); Frames = decoder.Frames;
            }
            /// <summary>
            /// Wraps frames that have no backing file; the "n/a" extension is also in the allowed
            /// list, so such an entry can still be selected by explicit extension, and FullPath
            /// stays "".
            /// </summary>
            public ImageInfo(string name, List<BitmapFrame> frames) { Name = name.ToLower(); Extension = "n/a"; Frames = new ReadOnlyCollection<BitmapFrame>(frames); }
            string _FullPath;
            /// <summary>
            /// Returns "" rather than null, so callers can test Length without a null check.
            /// </summary>
            public string FullPath { get { return _FullPath ?? ""; } private set { _FullPath = value; } }
            BitmapImage _BitmapImage;
            /// <summary>
            /// Built on first call and cached; for a registered entry without a path it returns
            /// null.
            /// </summary>
            public BitmapImage BitmapImage()
            {
                if (_BitmapImage == null && FullPath != null && FullPath.Length > 0)
                    _BitmapImage = new BitmapImage(new Uri(FullPath, UriKind.Absolute));
                return _BitmapImage;
            }
        }

        /// <summary>
        /// Both fields are shared by every Image; _ImagesList is a ConcurrentBag, which allows adds
        /// from several threads.
        /// </summary>
        static AppResource _AppResource;
        static ConcurrentBag<ImageInfo> _ImagesList;
        /// <summary>
        /// "n/a" comes first so that frame sets registered without a file pass the extension check
        /// in _GetImageInfo.
        /// </summary>
        static List<string> _AllowedExtensions = new List<string> { "n/a", "ico", "png", "jpg", "jpeg" };

		public static Image DefaultFallBackImage { get; private set; }
		/// <summary>
		/// Loads the image named "MissingImageIcon" and registers a copy of its frames under the
		/// empty name, which is what a null or empty expression resolves to.
		/// </summary>
		static Image()
		{
			_AppResource    = Singleton<AppResource>.GetInstance();
			_ImagesList     = new ConcurrentBag<ImageInfo>();

            DefaultFallBackImage = new Image("MissingImageIcon");
            ReadOnlyCollection<BitmapFrame> frames = DefaultFallBackImage._GetImageInfo().Frames;
		    RegisterImageInfoForName("", new List<BitmapFrame>(frames));
		}
		
        public object Expression { get; private set; }
        public string ImageName { get; private set; }
        public string ImageFullPath { get; private set; }
        
        public Binding ImageBinding { get; private set; }
        
        public string Extension { get; set; }
        
        public uint Size { get; set; }
        
        /// <summary>
        /// The setter wraps any value (name, path or Binding) in a new Image; the getter hands back
        /// that image's original expression.
        /// </summary>
        public object Fallback { get { return FallbackImage == null ? null : FallbackImage.Expression; } set { FallbackImage = new Image(value); } } // for XAML use only
        public Image FallbackImage { get; private set; }

        /// <summary>
        /// Expression keeps the raw value, null included, while a null becomes "" for parsing and
        /// so selects the entry registered under the empty name. A string with a backslash is a
        /// path and is kept only if the file exists; otherwise neither ImageName nor ImageFullPath
        /// is set, and lookups go straight to the fallback.
        /// </summary>
        public Image(object expression)
        {
            Expression = expression;
            if (expression == null) { expression = String.Empty; }
            
            if (expression is Binding) { ImageBinding = expression as Binding; }
            else if (expression is string)
            {
                string expressionAsString = expression as string;

                if (expressionAsString.Contains("\\")) // backslash allows to differentiate beetween a name and a path
                {
                    if (System.IO.File.Exists(expressionAsString))
                        { ImageFullPath = expressionAsString; }
                    else
                        { Obbevik.Warning("String expression '" + expressionAsString + "' does not match a name, nor a full path..."); }
                }
                else { ImageName = expressionAsString.ToLower(); }
            }
            else { Obbevik.Warning("Expression is not a string, nor a binding..."); }
        }

        /// <summary>
        /// Returns null when the resolved entry has no file path, which is the case for entries
        /// created through RegisterImageInfoForName.
        /// </summary>
        public static BitmapImage BitmapImageNamed(string imageName, string extension = null)
        {
            var fallBackImage = new Image(imageName) { Extension = extension };
            var imageInfo = fallBackImage._GetImageInfo();
            return imageInfo.BitmapImage();
        }

        public static BitmapFrame ImageNamed(string imageName) { return Image.ImageNamed(imageName, null, 0, null); }
        public static BitmapFrame ImageNamed(string imageName, Image fallbackImage) { return Image.ImageNamed(imageName, null, 0, fallbackImage); }
        public static BitmapFrame ImageNamed(string imageName, string extension, Image fallbackImage) { return Image.ImageNamed(imageName, extension, 0, fallbackImage); }
        public static BitmapFrame ImageNamed(string imageName, uint size, Image fallbackImage) { return Image.ImageNamed(imageName, null, size, fallbackImage); }
        public static BitmapFrame ImageNamed(string imageName, string extension, uint size, Image fallbackImage)
        {
            // Binding fallbacks can only be resolved by ProvideValue, so the static path rejects
            // them up front.
            if (fallbackImage != null && fallbackImage.ImageBinding != null)
            {
                Obbevik.Error("FallbackImage can use a binding expression only when Image is used as a markup extension.");
                return null;
            }

            var image = new Image(imageName) { Extension = extension, Size = size, FallbackImage = fallbackImage };
            return image._GetBestRepresentation();
        }
        
        public static string FullPathForImageNamed(string imageName) { return Image.FullPathForImageNamed(imageName, null, 0, null); }
        public static string FullPathForImageNamed(string imageName, Image fallbackImage) { return Image.FullPathForImageNamed(imageName, null, 0, fallbackImage); }
        public static string FullPathForImageNamed(string imageName, string extension, Image fallbackImage) { return Image.FullPathForImageNamed(imageName, extension, 0, fallbackImage); }
        public static string FullPathForImageNamed(string imageName, uint size, Image fallbackImage) { return Image.FullPathForImageNamed(imageName, null, size, fallbackImage); }
        /// <summary>
        /// Size has no effect here, since the path comes from _GetImageInfo, which does not look at
        /// Size.
        /// </summary>
        public static string FullPathForImageNamed(string imageName, string extension, uint size, Image fallbackImage)
        {
            var image = new Image(imageName) { Extension = extension, Size = size, FallbackImage = fallbackImage };
            var imageInfo = image._GetImageInfo();
            return imageInfo.FullPath;
        }

        /// <summary>
        /// Refuses a second registration under the same name and logs it instead of replacing the
        /// existing entry.
        /// </summary>
        public static void RegisterImageInfoForName(string name, List<BitmapFrame> frames)
        {
            var infos = _ImagesList.Where(info => info.Name == name).ToArray();
            if (infos.Length > 0) { Obbevik.Error("An Image with the name '" + name + "' is already registered..."); return; }

            try { _ImagesList.Add(new ImageInfo(name, frames)); } catch { }
        }

        /// <summary>
        /// Decodes images into the cache without returning them; callers look them up again
        /// afterwards. Bindings must already have been turned into a concrete Image by
        /// ImageBindingConverter.
        /// </summary>
        bool _LoadImage()
        {
            if (ImageBinding != null) { Obbevik.Error("ImageBinding has to be 'processed' before calling this method..."); return false; }
            if (ImageFullPath != null)
            {
                if (File.Exists(ImageFullPath))
                {
                    try { _ImagesList.Add(new ImageInfo(ImageFullPath)); return true; }
                    catch { return false; }
                }
                else { Obbevik.Error("Could not find " + ImageFullPath); return false; }
            }
            else if (ImageName != null)
            {
                // The predicate keeps only paths ending in "." plus an allowed extension, so
                // "icon.png" passes and "icon.bmp" does not.
                var pathsForImages = _AppResource.PathForImages(
                    ImageName, 
                    (s) => { foreach(var p in _AllowedExtensions) { if (s.EndsWith("."+p)) { return true; } } return false; }
                );
                
                if (pathsForImages.Length == 0)
                { 
                    Obbevik.Warning("Could not get an image named '" + ImageName + "'\nWithin: " + Path.Combine(_AppResource.ResourceDirectoryPath, "")); 
                    return false;
                }

                bool loaded = false;
                foreach (string path in pathsForImages)
                {
                    // A file that cannot be decoded is skipped; true is returned only when at
                    // least one image was added.
                    try { _ImagesList.Add(new ImageInfo(path)); loaded = true; }
                    catch { }
                }
                return loaded;
            }
            else { Obbevik.Error("Missing informations to load the image..."); return false; }
        }

        /// <summary>
        /// A specific FallbackImage takes precedence over the shared default.
        /// </summary>
        ImageInfo _GetFallBackImageInfo()
        {
            if (FallbackImage != null) { return FallbackImage._GetImageInfo(); }
            else { return DefaultFallBackImage._GetImageInfo(); }
        }

        /// <summary>
        /// Tries name, then full path, then fallback. After a successful load it calls itself once
        /// more so the freshly added entries are found through the normal search.
        /// </summary>
        ImageInfo _GetImageInfo()
        {
            if (ImageBinding != null) { Obbevik.Error("ImageBinding has to be 'processed' before calling this method..."); return _GetFallBackImageInfo(); }
            if (ImageName != null)
            {
                // With no Extension, the result depends on alphabetical order: given "disk.png"
                // and "disk.ico", "ico" sorts first and is returned.
                var imageInfoList = _ImagesList.Where(info => info.Name == ImageName).OrderBy(info => info.Extension).ToArray();
                if (imageInfoList.Length > 0)
                {
                    if (Extension != null) // extension auto if null, else we must test
                    {
                        // Extension from the file path is stored without its leading dot, such as
                        // "png", so it matches an explicit extension given here.
                        if (!_AllowedExtensions.Contains(Extension)) 
                            { Obbevik.Error("The extension of an image can only be '" + _AllowedExtensions.Join("', '") + "' or null (auto selection)...\nFor the image named '" + ImageName); return _GetFallBackImageInfo(); }
                        
                        var imageInfo = imageInfoList.Where(info => info.Extension == Extension).FirstOrDefault();
                        if (imageInfo == null) { Obbevik.Error("Could Not found the image named '" + ImageName + "'\nhaving the extension '" + Extension + "'"); return _GetFallBackImageInfo(); }
                        
                        return imageInfo;
                    }
                    return imageInfoList[0];
                }
                else if (_LoadImage())
                {
                    // With an empty name the call returns null instead of searching again.
                    if (ImageName.Length > 0)
                        { return _GetImageInfo(); }
                    return null;
                }
                else
                {
                    return _GetFallBackImageInfo();
                }
            }
            else if (ImageFullPath != null)
            {
                // Entries are matched by exact path string, so the same file written in another
                // letter case decodes into a second entry.
                var imageInfoList = _ImagesList.Where(info => info.FullPath == ImageFullPath).ToArray();
                if (imageInfoList.Length > 0) 
                {
                    if (imageInfoList.Length > 1) 
                        { Obbevik.Warning("More than 1 image has been found ?!\nWith the full path: " + ImageFullPath); }
                    return imageInfoList[0]; 
                }
                else if (_LoadImage())
                {
                    return _GetImageInfo(); // supposing everything goes well, I'm not really a fan of such recursion...
                }
                else { return _GetFallBackImageInfo(); }
            }
            else 
            {
                if (FallbackImage == null) { Obbevik.Error("Missing informations to get the image, and no fallback image set..."); } 
                return _GetFallBackImageInfo();
            }
        }

        /// <summary>
        /// Size set on the instance takes precedence over requestedSize; if both are 0, the largest
        /// frame is returned. Otherwise the order is an exact side match, then twice that size for
        /// high-DPI, then the smallest larger frame, then the largest frame. For frames 16, 32, 48
        /// and 256: 24 gives 48, 100 gives 256, and 300 gives 256.
        /// </summary>
        BitmapFrame _GetBestRepresentation(uint requestedSize = 0)
        {
            var info = _GetImageInfo();
            if (info == null) { return null; }
            
            var frames = info.Frames;
            if (Size != 0) { requestedSize = Size; }
            else if (requestedSize == 0) { requestedSize = MaxSize; }

            BitmapFrame frame = null;

            if (requestedSize == MaxSize)
            {
                // Side length is the larger of Width and Height, truncated to uint.
                frame = frames.OrderByDescending(f => Math.Max((uint)f.Width, (uint)f.Height)).FirstOrDefault();
                if (frame == null) { Obbevik.Error("Count not find a Representation for MaxSize mode!"); return null; }
                return frame;
            }
            if (requestedSize > 0)
            {
                frame = frames.FirstOrDefault(f => Math.Max((uint)f.Width, (uint)f.Height) == requestedSize);
                if (frame == null) { frame = frames.FirstOrDefault(f => Math.Max((uint)f.Width, (uint)f.Height) == requestedSize * 2); }
            }
            if (frame == null)
            {
                frame = frames.Select(f => new { f = f, fSize = Math.Max((uint)f.Width, (uint)f.Height) })
                              .Where(a => a.fSize > requestedSize) /* 128 -> 256; 178 -> (2^n > 178)(+@,dpi) = 256*/
                              .OrderBy(a => a.fSize)
                              .Select(a => a.f)
                              .FirstOrDefault();
                
                if (frame == null) { frame = frames.OrderByDescending(f => Math.Max((uint)f.Width, (uint)f.Height)).FirstOrDefault(); }
                if (frame == null) { Obbevik.Error("No Representation have been found!");  return null; }
            }
            return frame;
        }

        /// <summary>
        /// Installed as the Binding's converter by ProvideValue, wrapping any converter the binding
        /// already had, so each new source value is resolved like an Image expression.
        /// </summary>
        public class ImageBindingConverter : IValueConverter
        {
            public Image ImageObject { get; private set; }
            public IValueConverter PreConverter { get; private set; }

            public DependencyObject TargetObject { get; private set; }
            public DependencyProperty TargetProperty { get; private set; }

            public ImageBindingConverter(Image imageObject, IValueConverter preConverter, DependencyObject targetObject, DependencyProperty targetProperty)
            {
                ImageObject = imageObject; PreConverter = preConverter;
                TargetObject = targetObject; TargetProperty = targetProperty;
            }
            
            #region IValueConverter Members

            public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                // The original converter runs first, so its output (a name, a path or an
                // ImageSource) is what gets resolved.
                if (PreConverter != null) { value = PreConverter.Convert(value, targetType, parameter, culture); }
                if (value is ImageSource)
                {
                    if (ImageObject.Extension == "ico") { Obbevik.Warning("Binding (or its converter) returned an ImageSource...\n(it might not be at the best size)"); }
                    return value;
                }
                else if (value is Binding)      { Obbevik.Error("Operation not permitted!\nThe Binding (or its converter) has returned another Binding...\n(This will generate unaccurate results and/or an infinite loop)"); return DefaultFallBackImage._GetBestRepresentation(); }

                // Only Size and FallbackImage carry over from the markup extension; Extension is
                // not copied.
                var image = new Image(value);
                if (ImageObject != null) 
                { 
                    image.Size = ImageObject.Size;
                    if (ImageObject.FallbackImage != null) { image.FallbackImage = ImageObject.FallbackImage; }
                }

                if (TargetObject is ImageType) 
                {
                    var imageType = TargetObject as ImageType;
                    // For an Image control, its Width/Height pick the frame, unless the extension
                    // carries a nonzero Size, which takes precedence.
                    return image._GetBestRepresentation(Math.Max((uint)imageType.Width, (uint)imageType.Height)); 
                }
                else
                {
                    if (image.Size == 0 && image.Extension == "ico" && !(TargetObject is System.Windows.Media.ImageBrush))
                        { Obbevik.Warning("The target object is not a System.Windows.Controls.Image and no Size has been provided!\nProvide a Size for :\n" + "Exression          : " + image.Expression + "\nTargetObject       : " + TargetObject + "\nTargetProperty     : " + TargetProperty); }
                }

                return image._GetBestRepresentation();
            }

            /// <summary>
            /// One-way only.
            /// </summary>
            public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                throw new NotSupportedException();
            }

            #endregion
        }

        /// <summary>
        /// Resolves in order: template deferral, binding, Image control sizing, Uri targets, and
        /// finally the best frame.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // ProvideValue can still be called when the expression is set as attribute and not as property.
            var serviceTarget = serviceProvider.GetService(typeof(IProvideValueTarget)) as IProvideValueTarget;
            // Returning the extension itself makes WPF evaluate it again for each control the
            // template creates.
            if (serviceTarget.TargetObject.GetType().FullName == "System.Windows.SharedDp") return this;

            // if it's being a binding, let the binding do the update (using a converter in the possibility to handle every type of source)
            if (ImageBinding != null)
            {
                // The type check keeps a second evaluation of the same Binding from wrapping the
                // already installed converter.
                if (!(ImageBinding.Converter is ImageBindingConverter))
                { ImageBinding.Converter = new ImageBindingConverter(this, ImageBinding.Converter, serviceTarget.TargetObject as DependencyObject, serviceTarget.TargetProperty as DependencyProperty); }
                return ImageBinding.ProvideValue(serviceProvider);
            }
            
            // Size.
            if (serviceTarget.TargetObject is System.Windows.Controls.Image)    { var imageType = serviceTarget.TargetObject as System.Windows.Controls.Image; return _GetBestRepresentation(Math.Max((uint)imageType.Width, (uint)imageType.Height)); }
            
            // XAML: Source = {image:Image ...} (where Source is of type Uri)
            if (serviceTarget.TargetProperty is DependencyProperty)
            {
                if ((serviceTarget.TargetProperty as DependencyProperty).PropertyType == typeof(Uri))
                {
                    // Uri targets receive a file path rather than a frame; a path is used as is,
                    // a name is looked up.
                    var fullPath = ImageFullPath ?? Image.FullPathForImageNamed(ImageName);
                    // An unresolved name yields "" through the empty-name entry, so the fallback's
                    // path is used instead.
                    if (fullPath.Length > 0) { return new Uri(fullPath); }
                    else { return new Uri(_GetFallBackImageInfo().FullPath); }
                }
            }
            
            // Misc.
            if (Size == 0 && Extension == "ico")
            {
                if (!(serviceTarget.TargetObject is System.Windows.Media.ImageBrush))
                {
                    /* WARNING: BrushConverter is converting to string even if the property type is ImageSource...*/ 
                    Obbevik.Warning("The target object is not a System.Windows.Controls.Image and no Size has been provided!\nProvide a Size for :\n" + "Exression          : " + Expression + "\nTargetObject       : " + serviceTarget.TargetObject + "\nTargetProperty     : " + serviceTarget.TargetProperty);
                }
            }

            // OTHERWISE, JUST USE THE BEST REPRESENTATION
            return _GetBestRepresentation();
        }
    }
}
