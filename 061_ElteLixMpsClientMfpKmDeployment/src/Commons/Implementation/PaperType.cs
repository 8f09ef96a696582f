/*
 * Holds the five numeric fields that describe a paper or media type and converts them into the
 * SDK's MediaInfo, whose fields are strings.
 */
using System;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Interface;
using MediaInfo = DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.Common.MediaInfoNS.MediaInfo;

namespace ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Implementation
{
    public class PaperType : IPaperType
    {
        int _type;
        int _weight;
        int _index;
        int _color;
        int _other;

        /// <summary>
        /// The parameterless form leaves all five values at zero until the properties are set.
        /// </summary>
        public PaperType()
        {
        }

        public PaperType(int type, int weight, int index, int color, int other)
        {
            _type = type;
            _weight = weight;
            _index = index;
            _color = color;
            _other = other;
        }

        /// <summary>
        /// Each argument is parsed with Int32.Parse, so null, non-numeric or out-of-range text
        /// throws instead of defaulting; "12" becomes 12.
        /// </summary>
        public PaperType(string type, string weight, string index, string color, string other)
        {
            _type = Int32.Parse(type);
            _weight = Int32.Parse(weight);
            _index = Int32.Parse(index);
            _color = Int32.Parse(color);
            _other = Int32.Parse(other);
        }

        public int Type {
            get { return _type; }
            set { _type = value; }
               
        }

        public int Weight
        {
            get { return _weight; }
            set { _weight = value; }
        }

        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }

        public int Color
        {
            get { return _color; }
            set { _color = value; }
        }

        public int Other
        {
            get { return _other; }
            set { _other = value; }
        }

        public MediaInfo ToMediaInfo()
         {
             // Each integer becomes its decimal string, so Weight 3 becomes "3" and the string
             // constructor can turn the result back into the same values.
             return new MediaInfo {
             
                 Type = _type.ToString() ,
                 Weight = _weight.ToString() ,
                 Index = _index.ToString() ,
                 Color = _color.ToString() ,
                 Other = _other.ToString() 
                };
         }
    }

}
