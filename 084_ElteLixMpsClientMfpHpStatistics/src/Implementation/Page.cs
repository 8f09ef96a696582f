/*
 * Describes one page by paper size, plex and color mode, and gives value equality over those three
 * properties. The four int constants share one number space. Plex is meant to hold SIMPLEX or
 * DUPLEX and Color COLOR or MONO, although the setters accept any int. A default page is
 * "Unknown", simplex and mono.
 */
using System;
using System.Collections.Generic;

namespace ElteLix.Mps.Client.Mfp.Hp.Statistics.Implementation
{
    public class Page
    {
        public const int DUPLEX = 2;
        public const int SIMPLEX = 1;
        public const int COLOR = 3;
        public const int MONO = 4;

        private string size = "Unknown";
        private int plex = SIMPLEX;
        private int color = MONO;

        public string Size { get { return size; } set { size = value; } }

        public int Plex { get { return plex; } set { plex = value; } }

        public int Color { get { return color; } set { color = value; } }

        public Page() { }

        public Page(string size, int color, int plex)
        {
            Color = color;
            Plex = plex;
            Size = size;
        }

        public override string ToString()
        {
            // Collects "Color" if the page is color, "Duplex" if it is duplex, and always the
            // size. It sorts them with the default string comparer and joins them with commas. For
            // example, a color duplex "A4" page gives "A4,Color,Duplex", and a default page gives
            // "Unknown".
            var value = "";
            var nlist = new List<string>();
            if (Color == COLOR)
            {
                nlist.Add("Color");
            }
            if (Plex == DUPLEX)
            {
                nlist.Add("Duplex");
            }

            nlist.Add(Size);

            string[] items = nlist.ToArray();
            Array.Sort(items);

            for (int i = 0; i < items.Length - 1; i++)
            {
                value += items[i] + ",";
            }
            value += items[items.Length - 1];
            return value;
        }

        public bool Equals(Page obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The static object.Equals boxes the ints. Size is compared by ordinal string
            // equality.
            return Equals(obj.Color, Color) && Equals(obj.Plex, Plex) && Equals(obj.Size, Size);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            // An exact type check, so an instance of a derived type is never equal to a Page.
            if (obj.GetType() != typeof(Page)) return false;
            return Equals((Page)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Throws if Size is null. Equal pages have equal fields, so their hashes agree
                // with Equals.
                return (Size.GetHashCode() * 397) ^ Plex.GetHashCode() ^ Color.GetHashCode();
            }
        }
    }
}
