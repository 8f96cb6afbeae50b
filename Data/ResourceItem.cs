/*
 * Describes one resource entry. Its name, file name, media and thumbnail are serialised to JSON,
 * while sizes and conversion progress are kept out of JSON. Items sort by Type, then by Filename.
 */
using System;

using Newtonsoft.Json;

using MPlayer.Common.ComponentModel;
using MPlayer.Library.Common.ComponentModel;
using System.IO;
using System.Drawing;

namespace MPlayer.Data
{    
    public class ResourceItem : IComparable
    {
        public ResourceType Type { get; set; }

        /// <summary>
        /// Null values are left out of the JSON. Type has no attribute, so it is written under its
        /// property name.
        /// </summary>
        [JsonProperty("name", NullValueHandling= NullValueHandling.Ignore)]
        public string Name { get; set; } 
        [JsonProperty("filename", NullValueHandling = NullValueHandling.Ignore)]
        public string Filename { get; set; }

        [JsonProperty("media", NullValueHandling = NullValueHandling.Ignore)]
        public string Media { get; set; }
        [JsonProperty("thumbnail", NullValueHandling = NullValueHandling.Ignore)]
        public string Thumbnail { get; set; }

        [JsonIgnore]
        public int FileSize { get; set; }
        [JsonIgnore]
        public int SaveSize { get; set; }

        [JsonIgnore]
        public bool RunningConvert { get; set; }

        int _progress;
        [JsonIgnore]
        public int Progress
        {
            get
            {
                return _progress;
            }
            // ProgressChanged fires only when the value actually changes, so repeated equal
            // updates raise nothing.
            set
            {
                if (_progress != value)
                {
                    _progress = value;
                    ProgressChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }
        public event EventHandler ProgressChanged;

        public ResourceItem()
        {}
       
        /// <summary>
        /// Every item sorts after null, and any object that isn't a ResourceItem sorts after this
        /// item. Filenames use the culture-aware string.Compare, where a null name sorts first.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null) return 1;

            ResourceItem item = obj as ResourceItem;
            if (item != null)
            {
                if (Type == item.Type)
                    return string.Compare(Filename, item.Filename);

                return Type.CompareTo(item.Type);
            }
            return -1;
        }

        /// <summary>
        /// Deletes the file named by Media, if it exists.
        /// </summary>
        public void MakeResource(string path, Size size)
        {
            if (File.Exists(this.Media))
            {
                File.Delete(this.Media);
            }
        }
    }

    /// <summary>
    /// Carries a progress value to event handlers.
    /// </summary>
    public class MakeResourceEventArgs : EventArgs
    {
        public int Progress { get; set; }

        public MakeResourceEventArgs()
        {}
    }
}
