namespace Mps.Client.Mfp.Km.Commons.Implementation
{
    using DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.Common.MediaInfoNS;

    using Mps.Client.Mfp.Km.Commons.Interface;

    /// <summary>
    /// The paper type.
    /// </summary>
    public class PaperType : IPaperType
    {
        /// <summary>
        /// The type.
        /// </summary>
        private int _type;

        /// <summary>
        /// The weight.
        /// </summary>
        private int _weight;

        /// <summary>
        /// The index.
        /// </summary>
        private int _index;

        /// <summary>
        /// The color.
        /// </summary>
        private int _color;

        /// <summary>
        /// The other.
        /// </summary>
        private int _other;

        /// <summary>
        /// Initializes a new instance of the <see cref="PaperType"/> class.
        /// </summary>
        public PaperType()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PaperType"/> class.
        /// </summary>
        /// <param name="type">
        /// The type.
        /// </param>
        /// <param name="weight">
        /// The weight.
        /// </param>
        /// <param name="index">
        /// The index.
        /// </param>
        /// <param name="color">
        /// The color.
        /// </param>
        /// <param name="other">
        /// The other.
        /// </param>
        public PaperType(int type, int weight, int index, int color, int other)
        {
            // All five values are stored as given. The parameterless constructor leaves each of
            // them at 0.
            this._type = type;
            this._weight = weight;
            this._index = index;
            this._color = color;
            this._other = other;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PaperType"/> class.
        /// </summary>
        /// <param name="type">
        /// The type.
        /// </param>
        /// <param name="weight">
        /// The weight.
        /// </param>
        /// <param name="index">
        /// The index.
        /// </param>
        /// <param name="color">
        /// The color.
        /// </param>
        /// <param name="other">
        /// The other.
        /// </param>
        public PaperType(string type, string weight, string index, string color, string other)
        {
            // Each string must parse as an Int32. Null throws ArgumentNullException, non-numeric
            // text throws FormatException and out-of-range values throw OverflowException. Parsing
            // stops at the first failure, so later fields are not read. Leading zeros are dropped,
            // so "05" becomes 5.
            this._type = int.Parse(type);
            this._weight = int.Parse(weight);
            this._index = int.Parse(index);
            this._color = int.Parse(color);
            this._other = int.Parse(other);
        }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        public int Type
        {
            get
            {
                return this._type;
            }

            set
            {
                this._type = value;
            }
        }

        /// <summary>
        /// Gets or sets the weight.
        /// </summary>
        public int Weight
        {
            get
            {
                return this._weight;
            }

            set
            {
                this._weight = value;
            }
        }

        /// <summary>
        /// Gets or sets the index.
        /// </summary>
        public int Index
        {
            get
            {
                return this._index;
            }

            set
            {
                this._index = value;
            }
        }

        /// <summary>
        /// Gets or sets the color.
        /// </summary>
        public int Color
        {
            get
            {
                return this._color;
            }

            set
            {
                this._color = value;
            }
        }

        /// <summary>
        /// Gets or sets the other.
        /// </summary>
        public int Other
        {
            get
            {
                return this._other;
            }

            set
            {
                this._other = value;
            }
        }

        /// <summary>
        /// The to media info.
        /// </summary>
        /// <returns>
        /// The <see cref="MediaInfo"/>.
        /// </returns>
        public MediaInfo ToMediaInfo()
        {
            // The fields go back out as decimal strings, so a round trip through the string
            // constructor normalises values. For example, "007" comes back as "7".
            return new MediaInfo
                       {
                           Type = this._type.ToString(), 
                           Weight = this._weight.ToString(), 
                           Index = this._index.ToString(), 
                           Color = this._color.ToString(), 
                           Other = this._other.ToString()
                       };
        }
    }
}
