/*
 * Holds one advert entry, a type plus a name and file name, and defines a sort order so lists of
 * entries can be sorted by type and then by file name.
 */
using System;

namespace MPlayer.Data
{
    public class AdvertItem : IComparable
    {
        public AdvertType Type
        {
            get;
            internal set;
        }

        public string Name
        {
            get;
            internal set;
        }

        public string Filename
        {
            get;
            internal set;
        }

        public AdvertItem(AdvertType type)
        {
            this.Type = type;
            this.Name = string.Empty;
            this.Filename = string.Empty;
        }

        public AdvertItem(AdvertType type, string name, string filename)
        {
            this.Type = type;
            this.Name = name;
            this.Filename = filename;
        }

        /// <summary>
        /// Compares by Type first and by Filename only when the types match; a null or
        /// non-AdvertItem argument returns -1, which places this item first.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null) return (-1);
            AdvertItem item = obj as AdvertItem;
            if (item != null)
            {
                return (this.Type == item.Type) ? Filename.CompareTo(item.Filename) : this.Type.CompareTo(item.Type);
            }
            return (-1);
        }
    }
}
