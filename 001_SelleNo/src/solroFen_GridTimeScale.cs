/*
 * Builds the labels of a time ruler for a date range by walking day by day from StartDate up to,
 * but not including, EndDate, and adding one column whenever the week or the month changes. Each
 * column's labels go into lineA, lineB and lineC at the same index, and the day that opened the
 * column goes into DateTimeList, so a column id is an index into all of these lists. Setting
 * StartDate, EndDate or ScaleFormat rebuilds the lists at once, while ShowMonthAsName only takes
 * effect at the next rebuild. The Get methods turn a column id string back into the year or month
 * of that column.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace SelleNo
{
    /// <summary>
    /// Klasse für einen Eintrag einer Zeitleiste.
    /// </summary>
    public class solroFen_TimeLineItem
    {
        public string Value { get; set; }
        /// <summary>
        /// In FillTimeScale this is the column index, equal to the item's position in its list and
        /// in DateTimeList.
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Leaves Value null and ID zero until the properties are set.
        /// </summary>
        public solroFen_TimeLineItem()
        {

        }

        public solroFen_TimeLineItem(string value, int id)
        {
            Value = value;
            ID = id;
        }


    }

    /// <summary>
    /// Class hat die Daten für einen Zeitstrahl.
    /// </summary>
    public class solroFen_GridTimeScale
    {
        private DateTime _StartDate;
        private DateTime _EndDate;
        private TimeScaleFormat _ScaleFormat;

        /// <summary>
        /// Label rows of the ruler: in WEEK_MONTH_YEAR lineA holds years, lineB months and lineC
        /// week numbers; in MONTH_YEAR lineB holds years, lineC months and lineA stays empty.
        /// </summary>
        public List<solroFen_TimeLineItem> lineA = new List<solroFen_TimeLineItem>();
        public List<solroFen_TimeLineItem> lineB = new List<solroFen_TimeLineItem>();
        public List<solroFen_TimeLineItem> lineC = new List<solroFen_TimeLineItem>();

        /// <summary>
        /// First day of each column, in the same order as the label rows.
        /// </summary>
        public List<DateTime> DateTimeList = new List<DateTime>();


        private bool _ShowMonthAsName = true;
        private string _PitClassName = "";
        private string _PitStartDateAttribute = "";
        private string _PitEndDateAttribute = "";

        /// <summary>
        /// Browsable(true) lets a property grid show this property; the attribute properties and
        /// ShowMonthAsName below are hidden from it.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public String PitClassName
        {
            get
            {
                return _PitClassName;
            }
            set
            {
                _PitClassName = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public String PitStartDateAttribute
        {
            get
            {
                return _PitStartDateAttribute;
            }
            set
            {
                _PitStartDateAttribute = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public String PitEndDateAttribute
        {
            get
            {
                return _PitEndDateAttribute;
            }
            set
            {
                _PitEndDateAttribute = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public Boolean ShowMonthAsName
        {
            get
            {
                return _ShowMonthAsName;
            }
            // Changing this does not rebuild the lists, so it must be set before the dates or the
            // format for the next FillTimeScale to use it.
            set
            {
                _ShowMonthAsName = value;
            }
        }


        [System.ComponentModel.Browsable(true)]
        public DateTime StartDate
        {
            get
            {
                return _StartDate;
            }
            // Each setter rebuilds at once, so setting a StartDate later than the current EndDate
            // leaves the old lists in place until EndDate is moved past it.
            set
            {
                _StartDate = value;
                FillTimeScale();
            }
        }

        [System.ComponentModel.Browsable(true)]
        public DateTime EndDate
        {
            get
            {
                return _EndDate;
            }
            set
            {
                _EndDate = value;
                FillTimeScale();
            }
        }


        public TimeScaleFormat ScaleFormat
        {
            get
            {
                return _ScaleFormat;
            }
            set
            {
                _ScaleFormat = value;
                FillTimeScale();
            }
        }


        /// <summary>
        /// Unlike the other constructor this does not call FillTimeScale, so the lists stay empty
        /// until StartDate, EndDate or ScaleFormat is set.
        /// </summary>
        public solroFen_GridTimeScale()
        {
            _StartDate = DateTime.Now;
            _EndDate = DateTime.Now.AddYears(1);
            _ScaleFormat = TimeScaleFormat.WEEK_MONTH_YEAR;
        }

        public solroFen_GridTimeScale(DateTime start, DateTime end, TimeScaleFormat format)
        {
            _StartDate = start;
            _EndDate = end;
            _ScaleFormat = format;
            FillTimeScale();
        }


        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Produces one line, ending in a newline, with both short dates in the current culture
            // and the format name.
            sb.AppendLine(_StartDate.ToShortDateString() + " - " + _EndDate.ToShortDateString() + ", " + _ScaleFormat.ToString());
            return sb.ToString();
        }


        public string GetTimeLineItemFromLine(int line, int id)
        {
            if (line==0 && (id>=0 && id < lineA.Count))
            {
                return lineA[id].Value;
            }
            if (line == 1 && (id >= 0 && id < lineB.Count))
            {
                return lineB[id].Value;
            }
            if (line == 2 && (id >= 0 && id < lineC.Count))
            {
                return lineC[id].Value;
            }
            return "";
        }

        /// <summary>
        /// The year sits in lineA for WEEK_MONTH_YEAR and in lineB otherwise, matching what
        /// FillTimeScale writes for MONTH_YEAR; a non-numeric ident, or an id past the end, which
        /// yields an empty label, makes Convert.ToInt32 throw a FormatException.
        /// </summary>
        public int GetYearFromColumnItem(string ident)
        {
            int id = Convert.ToInt32(ident);
            if (_ScaleFormat == TimeScaleFormat.WEEK_MONTH_YEAR)
            {
                return Convert.ToInt32(GetTimeLineItemFromLine(0, id));
            }
            else
            {
                return Convert.ToInt32(GetTimeLineItemFromLine(1, id));
            }
        }

        /// <summary>
        /// Reads the month from the stored date rather than the label, so it works whether months
        /// are shown as names or numbers; an id outside DateTimeList throws.
        /// </summary>
        public int GetMonthFromColumnItem(string ident)
        {
            int id = Convert.ToInt32(ident);
            return DateTimeList[id].Month;
        }


        private void FillTimeScale()
        {
            // A reversed range returns before clearing, so the previous lists survive; an equal
            // start and end clears them and adds nothing.
            if (_EndDate < _StartDate) return;

            lineA.Clear();
            lineB.Clear();
            lineC.Clear();
            DateTimeList.Clear();


            if (_ScaleFormat == TimeScaleFormat.WEEK_MONTH_YEAR)
            {
                DateTime i = _StartDate;
                int lastWeek = -1;
                int zid = -1;
                // Only the previous day's week number is compared, so a new column starts on the
                // first day whose number differs, and the first column begins at StartDate even in
                // mid-week.
                while (i < _EndDate)
                {
                    if (lastWeek != solroFen_CalendarWeek.GetCalendarWeek1(i).Week)
                    {
                        lastWeek = solroFen_CalendarWeek.GetCalendarWeek1(i).Week;
                        zid++;
                        lineC.Add(new solroFen_TimeLineItem(lastWeek.ToString(), zid));

                        if (_ShowMonthAsName)
                        {
                            // The month name comes from the current culture's MMMM format.
                            lineB.Add(new solroFen_TimeLineItem(i.ToString("MMMM"), zid));
                        }
                        else
                        {
                            lineB.Add(new solroFen_TimeLineItem(i.Month.ToString(), zid));
                        }

                        lineA.Add(new solroFen_TimeLineItem(i.Year.ToString(), zid));

                        DateTimeList.Add(i);
                    }
                    i = i.AddDays(1);
                }
            }

            if (_ScaleFormat == TimeScaleFormat.MONTH_YEAR)
            {
                DateTime i = _StartDate;
                string lastWeek = "";
                int zid = -1;
                // Example: StartDate 15 January and EndDate 1 March with the same time of day give
                // two columns, January with id 0 and date 15 January, and February with id 1 and
                // date 1 February; 1 March is not before EndDate and is left out.
                while (i < _EndDate)
                {
                    // Only the month number is compared, and it also changes from December to
                    // January, so a new year always starts a new column.
                    if (lastWeek != i.Month.ToString())
                    {
                        lastWeek = i.Month.ToString();
                        zid++;

                        if (_ShowMonthAsName)
                        {
                            lineC.Add(new solroFen_TimeLineItem(i.ToString("MMMM"), zid));
                        }
                        else
                        {
                            lineC.Add(new solroFen_TimeLineItem(i.Month.ToString(), zid));
                        }

                        lineB.Add(new solroFen_TimeLineItem(i.Year.ToString(), zid));

                        DateTimeList.Add(i);
                    }
                    i = i.AddDays(1);
                }
            }
        }



    }
}
