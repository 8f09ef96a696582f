/*
 * A small value type that describes one page by its size, color mode and plex, using int constants
 * for the color and plex settings. A new page defaults to size "Unknown", simplex and mono.
 * ToString builds a sorted, comma-separated label. Equality and the hash code both use the same
 * three fields.
 */
using System;
using System.Linq;

namespace Mps.Client.Mfp.Km.OpenApiService
{
    public class Page
    {
        /// <summary>
        /// Plex takes SIMPLEX or DUPLEX and Color takes COLOR or MONO; only DUPLEX and COLOR add
        /// words to ToString.
        /// </summary>
        public const int DUPLEX = 2;
        public const int SIMPLEX = 1;
        public const int COLOR = 3;
        public const int MONO = 4;
        private string size = "Unknown";
        private int plex = SIMPLEX;
        private int color = MONO;

        public string Size
        {
            get => size;
            set => size = value;
        }

        public int Plex
        {
            get => plex;
            set => plex = value;
        }

        public int Color
        {
            get => color;
            set => color = value;
        }

        public Page()
        {
        }

        /// <summary>
        /// The argument order is color before plex, unlike the order in the property names.
        /// </summary>
        public Page(string size, int color, int plex)
        {
            Color = color;
            Plex = plex;
            Size = size;
        }

        /// <summary>
        /// Example: size "A4", COLOR and DUPLEX give the list Color, Duplex, A4, which sorts to
        /// "A4,Color,Duplex". A mono simplex A4 page gives just "A4".
        /// </summary>
        public override string ToString()
        {
            var output = "";
            var elements = new System.Collections.Generic.List<string>();
            if (Color == COLOR)
            {
                elements.Add("Color");
            }

            if (Plex == DUPLEX)
            {
                elements.Add("Duplex");
            }

            elements.Add(Size);

            var elementsToSort = elements.ToArray();
            Array.Sort(elementsToSort);
            // Size is always added, so the array is never empty. Every element except the last
            // gets a trailing comma, and the last one is appended on its own.
            for (var i = 0; i < elementsToSort.Length - 1; i++)
            {
                output += elementsToSort[i] + ",";
            }

            output += elementsToSort[elementsToSort.Length - 1];
            return output;
        }

        public bool Equals(Page obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Static object.Equals compares the boxed ints by value and Size by string equality.
            return Equals(obj.Color, Color) && Equals(obj.Plex, Plex) && Equals(obj.Size, Size);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // An exact type check, so an instance of a subclass never equals a Page through this
            // overload.
            if (obj.GetType() != typeof(Page))
            {
                return false;
            }

            return Equals((Page)obj);
        }

        public override int GetHashCode()
        {
            // Size is scaled by 397 and XORed with Plex and Color. These are the same fields
            // Equals compares, so pages that are equal hash the same.
            return (Size.GetHashCode() * 397) ^ Plex.GetHashCode() ^ Color.GetHashCode();
        }
    }
}
