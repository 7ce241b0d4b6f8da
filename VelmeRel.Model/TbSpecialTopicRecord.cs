/*
 * Describes one record linking an account to a topic, with two class-name strings, a topic type, a
 * time and an IP address. ClassNameEN, ClassNameCH and TopicType require non-null values within
 * their limits, so null or overlong input leaves the earlier value. IPAddress allows null.
 * RecordTime falls back to a fixed 1990 date while unset.
 */
namespace VelmeRel.Model
{
    using System;

    public class TbSpecialTopicRecord
    {
        private int _ID;
        private int _AccountID;
        private string _ClassNameEN;
        private string _ClassNameCH;
        /// <summary>
        /// TipicID is a plain int with no check, and it stays 0 when never assigned.
        /// </summary>
        private int _TipicID;
        private string _TopicType;
        private DateTime _RecordTime;
        private string _IPAddress;

        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                this._ID = value;
            }
        }

        public int AccountID
        {
            get
            {
                return this._AccountID;
            }
            set
            {
                this._AccountID = value;
            }
        }

        public string ClassNameEN
        {
            get
            {
                return this._ClassNameEN;
            }
            set
            {
                // ClassNameEN must be non-null and at most 20 characters; an empty string passes.
                if ((value != null) && (value.Length <= 20))
                {
                    this._ClassNameEN = value;
                }
            }
        }

        public string ClassNameCH
        {
            get
            {
                return this._ClassNameCH;
            }
            set
            {
                // ClassNameCH has a tighter limit of 10 characters, half of ClassNameEN's 20.
                if ((value != null) && (value.Length <= 10))
                {
                    this._ClassNameCH = value;
                }
            }
        }

        public int TipicID
        {
            get
            {
                return this._TipicID;
            }
            set
            {
                this._TipicID = value;
            }
        }

        public string TopicType
        {
            get
            {
                return this._TopicType;
            }
            set
            {
                // TopicType must be non-null and at most 10 characters; anything else is ignored.
                if ((value != null) && (value.Length <= 10))
                {
                    this._TopicType = value;
                }
            }
        }

        public DateTime RecordTime
        {
            get
            {
                // The default DateTime is MinValue, so an unset RecordTime reads as 1990-01-01
                // 00:00:00.
                if (this._RecordTime != DateTime.MinValue)
                {
                    return this._RecordTime;
                }
                return Convert.ToDateTime("1990-01-01 00:00:00");
            }
            set
            {
                this._RecordTime = value;
            }
        }

        public string IPAddress
        {
            get
            {
                return this._IPAddress;
            }
            set
            {
                // IPAddress accepts null here, unlike the class-name setters. Anything over 20
                // characters is ignored.
                if ((value == null) || (value.Length <= 20))
                {
                    this._IPAddress = value;
                }
            }
        }
    }
}
