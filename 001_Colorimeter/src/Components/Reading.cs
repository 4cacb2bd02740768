/*
 * Models one reading: an x value kept as text, a transmittance, a label and a colour, with
 * absorbance and a localized colour name derived on demand. X must parse as a float when the
 * reading is numeric. GetReading parses a short text form into a reading. CompareTo orders
 * readings by X, which lets lists of them be sorted.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using Colorimeter.Connector;
using Colorimeter.Components.Localization;

namespace Colorimeter.Components {
    [Serializable()]
    public enum ReadingType {
        DATETIME = 0,
        NUMERIC = 1,
        LABEL = 2
    }

    [Serializable()]
    public class Reading : IComparable {
        private ReadingType _type = ReadingType.NUMERIC;
        public ReadingType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        private String _x = null;
        public String X
        {
            get { return _x; }
            // The NUMERIC check uses the current value of _type; Type is declared before X, so the
            // serializer writes and reads it first and a stored X is checked against its own type.
            set {
                float f;
                if (_type == ReadingType.NUMERIC && !float.TryParse(value, out f))
                    throw new Exception(Localization.Localization.GetString("InvalidValue"));
                _x = value; 
            }
        }

        private float _transmittance = 0;
        public float Transmittance
        {
            get { return _transmittance; }
            set { _transmittance = value; }
        }
        
        /// <summary>
        /// Read-only, so XmlSerializer neither stores nor reads it. Exactly zero transmittance
        /// returns a fixed 3.0 without calling Conversion.Absorbance.
        /// </summary>
        public float Absorbance
        {
            get
            {
                if (Convert.ToDecimal(_transmittance) == 0)
                    return 3.0F;
                return Conversion.Absorbance(_transmittance);
            }
        }

        private String _label = null;
        public String Label
        {
            get { return _label; }
            set { _label = value; }
        }

        private ColorimeterColour _colour = ColorimeterColour.BLUE;
        public ColorimeterColour Colour
        {
            get { return _colour; }
            set { _colour = value; }
        }

        public string ColourString
        {
            get
            {
                // The enum name becomes a resource key with only its first letter capital: GREEN
                // gives Green, which is then localized.
                return Localization.Localization.GetString(_colour.ToString().Substring(0, 1) + _colour.ToString().Substring(1).ToLower());
            }
        }

        /// <summary>
        /// XmlSerializer needs this constructor and fills the properties afterwards.
        /// </summary>
        public Reading(){}

        public Reading(String x, float transmission, String label, ReadingType type, ColorimeterColour colour) {
            float f;
            // The check uses the type parameter, not _type: NUMERIC and DATETIME x must both parse
            // as a float, and only LABEL skips it.
            if (type != ReadingType.LABEL && !float.TryParse(x, out f))
                throw new Exception("Invalid value");
            _x = x;
            _transmittance = transmission;
            _label = label;
            _type = type;
            _colour = colour;
        }

        public static Reading GetReading(String value)
        {
            try
            {
                ColorimeterColour c = ColorimeterColour.BLUE;
                // The character at index 1 picks the colour; any letter other than R, G or B keeps
                // blue.
                switch (value.Substring(1, 1))
                {
                    case "R" :
                        c = ColorimeterColour.RED;
                        break;
                    case "G" :
                        c = ColorimeterColour.GREEN;
                        break;
                    case "B":
                        c = ColorimeterColour.BLUE;
                        break;
                    default :
                        break;
                }
                // The text from index 2 on is read as a decimal and divided by ten: xR505 gives
                // red and 505 / 10 = 50.5. Input shorter than two characters, or a tail that is
                // not a number, throws and returns null.
                float t = (float)Convert.ToDecimal(value.Substring(2));
                t /= 10.0F;
                // LABEL with an empty x passes the constructor's float check.
                return new Reading("", t, "", ReadingType.LABEL, c);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Readings of different types compare as equal. Same-type non-LABEL values compare as
        /// decimals, so 10 follows 9; LABEL values compare as strings, so 10 precedes 9.
        /// </summary>
        public int CompareTo(object obj) {
            if (obj is Reading) {
                Reading r = (Reading)obj;
                if (r.Type == this.Type) {
                    if (this.Type != ReadingType.LABEL)
                        return Convert.ToDecimal(this.X).CompareTo(Convert.ToDecimal(r.X));
                    else
                        return this.X.CompareTo(r.X);
                }
                else
                    return 0;
            }
            throw new ArgumentException("object is not a Sequence");
        }
    }
}
