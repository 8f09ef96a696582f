/*
 * Value type for one page's size, sides and colour, compared by value. DUPLEX, SIMPLEX, COLOR and
 * MONO are distinct integers, so a single lookup table can map to both pairs. A new page defaults
 * to size "Unknown", SIMPLEX and MONO.
 */
using System;
using System.Collections.Generic;
using Mps.Client.Mfp.Canon.Auth.WebApi.Interfaces;

namespace Mps.Client.Mfp.Canon.Auth.WebApi.Implementation
{
    public class CanonPage
    {
        public const int DUPLEX = 2;
        public const int SIMPLEX = 1;
        public const int COLOR = 3;
        public const int MONO = 4;

        public string Size { get; set; } = "Unknown";
        public int Plex { get; set; } = SIMPLEX;
        public int Color { get; set; } = MONO;

        public CanonPage() { }
        public CanonPage(string size, int color, int plex)
        {
            Color = color;
            Plex = plex;
            Size = size;
        }

        /// <summary>
        /// Builds a sorted, comma-joined list: Size always, plus "Color" and "Duplex" when they
        /// apply. For example, a colour duplex A4 page gives "A4,Color,Duplex" and a plain Letter
        /// page gives "Letter". Size is always added, so the array is never empty and reading the
        /// last index is valid.
        /// </summary>
        public override string ToString()
        {
            var commaSeparatedList = "";
            var dictKeys = new List<string>();
            if (Color == COLOR) dictKeys.Add("Color");
            if (Plex == DUPLEX) dictKeys.Add("Duplex");
            dictKeys.Add(Size);
            var attributeArray = dictKeys.ToArray();
            Array.Sort(attributeArray);
            for (var i = 0; i < attributeArray.Length - 1; i++)
            {
                commaSeparatedList += attributeArray[i] + ",";
            }
            commaSeparatedList += attributeArray[attributeArray.Length - 1];

            return commaSeparatedList;
        }

        public bool Equals(CanonPage obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            return Equals(obj.Color, Color) && Equals(obj.Plex, Plex) && Equals(obj.Size, Size);
        }

        public override bool Equals(Object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            // The exact type check means an instance of a subclass never equals a CanonPage.
            if (obj.GetType() != typeof(CanonPage)) return false;
            return Equals((CanonPage)obj);
        }

        public override int GetHashCode()
        {
                   // Multiplication binds before XOR, so this is (Size hash * 397) ^ Plex ^ Color.
                   // It uses the same three fields as Equals, so equal pages hash alike.
                   return Size.GetHashCode() * 397 ^ Plex.GetHashCode() ^ (Color.GetHashCode());
        }


    }
}
