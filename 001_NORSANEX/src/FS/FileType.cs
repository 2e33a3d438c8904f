/*
 * Classifies files by extension into a small enum, using a per-type list of lowercase,
 * dot-prefixed extensions that callers can extend at run time. Types with no list (Unknown,
 * Folder, Volume, Diskaid) can never be matched or extended.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace NORSANEX.FS
{
    public class FileType : Singleton<FileType>
    {
        public enum Type
        {
            Unknown,
            Image,
            Audio,
            Video,
            PDF,
            Folder,
            Dmg,
            Volume,
            Diskaid
        }

        /// <summary>
        /// Lists hold lowercase extensions with a leading dot because lookups compare exactly
        /// against a lowered Path.GetExtension result.
        /// </summary>
        Dictionary<Type, List<string>>  _TypeExtensions = new Dictionary<Type, List<string>>
        {
            { FileType.Type.Image, new List<string> { ".jpg", ".jpeg", ".png", ".gif", ".bmp", ".ico", ".tiff", ".tif" } },
            { FileType.Type.Audio, new List<string> { ".mp3", ".m4a", ".aac", ".wav", ".caf" } },
            { FileType.Type.Video, new List<string> { ".mov", ".mp4", ".avi", ".mpeg" } },
            { FileType.Type.PDF, new List<string> { ".pdf" } },
            { FileType.Type.Dmg, new List<string> { ".dmg" } },
        };


        protected FileType()
        {
        }

        /// <summary>
        /// Normalizes before adding, e.g. "JPG" becomes ".jpg"; null or empty input and types
        /// without a list are ignored, and a duplicate is added again.
        /// </summary>
        public void AddExtensionForType(string ext, Type type)
        {
            if(ext == null || ext.Length == 0)
                return;
            if(_TypeExtensions.ContainsKey(type) == false)
                return;
            if(ext.StartsWith(".") == false)
                ext = "." + ext;

            _TypeExtensions[type].Add(ext.ToLowerInvariant());
        }

        public bool FileConformsToType(string filename, Type type)
        {
            if(_TypeExtensions.ContainsKey(type) == false)
                return false;
            if(filename == null || filename.Length == 0)
                return false;

            // Example: "Photo.JPG" yields ".jpg", which is in the Image list, so the result is
            // true for Image.
            return _TypeExtensions[type].Contains(Path.GetExtension(filename).ToLowerInvariant());
        }

        public Type GetTypeOfFile(string filename)
        {
            if(filename == null || filename.Length == 0)
                return Type.Unknown;

            string  ext = Path.GetExtension(filename).ToLowerInvariant();

            // Returns the first type whose list holds the extension, in dictionary enumeration
            // order; a name with no extension gives "" and falls through to Unknown.
            foreach(KeyValuePair<Type, List<string>> kv in _TypeExtensions)
            {
                if(kv.Value.Contains(ext))
                    return kv.Key;        
            }

            return Type.Unknown;
        }
    }
}
