/*
 * Holds a named, time-stamped list of readings with its x-axis type and name, and works out
 * minimum and maximum values for them. GetBounds computes the x range and either the transmittance
 * or the absorbance range. It caches one Bounds per kind until the reading count changes.
 * Sequences order by DateStamp, and SortableBindingList adds in-place sorting through the items'
 * own CompareTo.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Colorimeter.Connector;
using System.Collections;
using System.ComponentModel;

namespace Colorimeter.Components {
    [Serializable()]
    public enum SequenceType {
        TIMED = 0,
        NONTIMED = 1
    }

    [Serializable()]
    public class Sequence : IComparable {
        private Guid _id;
        /// <summary>
        /// Not written to XML, so each loaded sequence gets a new Guid from the constructor.
        /// </summary>
        [XmlIgnore()]
        public Guid Id {
            get { return _id;}
            set { _id = value;}
        }

        private String _name = null;
        public String Name {
            get {
                return _name;
            }
            set {
                _name = value;
            }
        }

        private String _description = null;
        public String Description {
            get {
                return _description;
            }
            set {
                _description = value;
            }
        }

        private DateTime _dateStamp;
        public DateTime DateStamp {
          get
          {
            return _dateStamp;
          }
          set
          {
            _dateStamp = value;
          }
        }

        private SequenceType _type;
        public SequenceType Type {
          get
          {
            return _type;
          }
          set
          {
            _type = value;
          }
        }

        private ReadingType _xAxisType;
        public ReadingType XAxisType {
          get
          {
            return _xAxisType;
          }
          set
          {
            _xAxisType = value;
          }
        }

        private String _xAxisName;
        public String XAxisName {
          get
          {
            return _xAxisName;
          }
          set
          {
            _xAxisName = value;
          }
        }

        private SortableBindingList<Reading> _readings;
        public SortableBindingList<Reading> Readings {
          get
          {
            return _readings;
          }
          set
          {
            _readings = value;
          }
        }

        public Sequence(String name, String description, SequenceType type, ReadingType xAxisType, String xAxisName) {
            _id = Guid.NewGuid();
            _name = name;
            _description = description;
            _dateStamp = DateTime.Now;
            _type = type;
            _xAxisType = xAxisType;
            _xAxisName = xAxisName;
            _readings = new SortableBindingList<Reading>();
        }

        /// <summary>
        /// Used by XmlSerializer, whose stored values replace these defaults; Type and XAxisType
        /// stay at their zero values, TIMED and DATETIME, when the file lacks them.
        /// </summary>
        public Sequence() {
            _id = Guid.NewGuid();
            _dateStamp = DateTime.Now;
            _readings = new SortableBindingList<Reading>();
            Name = "";
            Description = "";
            DateStamp = DateTime.Now;            
        }

        /// <summary>
        /// Cached bounds for each kind, and the reading count they were built for.
        /// </summary>
        private Bounds _aBounds;
        private Bounds _tBounds;
        private int _numReadings;
        
        public Bounds GetBounds(ColorimeterReadingType rt)
        {
          // Only a change in count drops the caches; editing a reading in place keeps the old
          // bounds.
          if (this._numReadings != _readings.Count)
          {
            _numReadings = _readings.Count;
            _tBounds = null;
            _aBounds = null;
          }

          Bounds b = null;
          Boolean found = false;
          if (rt == ColorimeterReadingType.TRANSMITTANCE && _tBounds != null)
          {
            found = true;
            b = this._tBounds;
          }
          if (rt == ColorimeterReadingType.ABSORBANCE && _aBounds != null)
          {
            found = true;
            b = this._aBounds;
          }
          if (!found)
          {
            b = new Bounds();
            // The SortedLists serve as sorted sets: the first key is the minimum and the last the
            // maximum. A repeated key makes Add throw, and the empty catches skip it.
            SortedList<float, byte> x = new SortedList<float, byte>();
            SortedList<float, byte> y = new SortedList<float, byte>();
            // With no readings, an empty Bounds is cached and returned.
            if (this.Readings.Count > 0)
            {
              for (int i = 0; i < this.Readings.Count; i++)
              {
                try
                {
                  // Non-numeric X, such as a label, throws in Convert.ToDecimal and is left out: x
                  // values 2, 5, 5 and abc give keys 2 and 5, so XMin is 2 and XMax is 5.
                  x.Add((float)Convert.ToDecimal(this.Readings[i].X), 0);
                }
                catch
                {

                }
                if (rt == ColorimeterReadingType.ABSORBANCE)
                {
                  try
                  {
                    y.Add(this.Readings[i].Absorbance, 0);
                  }
                  catch
                  {

                  }
                }
                else
                {
                  try
                  {
                    y.Add(this.Readings[i].Transmittance, 0);
                  }
                  catch
                  {

                  }
                }
              }
              // If no x values were numeric, x is empty and the x bounds stay zero.
              if (x.Count > 0)
              {
                b.XMax = Convert.ToDecimal(x.Keys[x.Keys.Count - 1]);
                b.XMin = Convert.ToDecimal(x.Keys[0]);
              }
              b.YMax = Convert.ToDecimal(y.Keys[y.Keys.Count - 1]);
              b.YMin = Convert.ToDecimal(y.Keys[0]);
            }
            if (rt == ColorimeterReadingType.TRANSMITTANCE)
            {
              _tBounds = b;
            }
            else
            {
              _aBounds = b;
            }
          }

          // The cached object itself is returned, so changes a caller makes to it stay in the
          // cache.
          return b;
        }

    /// <summary>
    /// Older sequences sort first.
    /// </summary>
    public int CompareTo(object obj) {
      if (obj is Sequence) {
        Sequence s = (Sequence)obj;
        return this.DateStamp.CompareTo(s.DateStamp);
      }
      throw new ArgumentException("object is not a Sequence");   
    }
    
    }

    public class SortableBindingList<T> : BindingList<T> {
      /// <summary>
      /// A parameterless BindingList wraps a List&lt;T&gt;, so the cast succeeds. Sorting that list
      /// directly raises no ListChanged event, so bound controls are not told of the new order. For
      /// readings the order comes from Reading.CompareTo.
      /// </summary>
      public void Sort() {
        (Items as List<T>).Sort();
      }
    }
}
