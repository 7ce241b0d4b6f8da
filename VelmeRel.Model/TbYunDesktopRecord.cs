/*
 * Records one access event for an account: OS type, browser type, IP address and time. All three
 * strings accept null and share a 20-character cap, ignoring longer input without error.
 * RecordTime substitutes 1990-01-01 00:00:00 while the stored value is DateTime.MinValue.
 */
namespace VelmeRel.Model
{
    using System;

    public class TbYunDesktopRecord
    {
        private int _ID;
        private int _AccountID;
        private string _OSType;
        private string _BrowserType;
        private string _IPAddress;
        private DateTime _RecordTime;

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

        public string OSType
        {
            get
            {
                return this._OSType;
            }
            set
            {
                // OSType allows 20 characters. A 25-character OS description is dropped, and the
                // previous OSType stays.
                if ((value == null) || (value.Length <= 20))
                {
                    this._OSType = value;
                }
            }
        }

        public string BrowserType
        {
            get
            {
                return this._BrowserType;
            }
            set
            {
                // BrowserType has the same 20-character cap. A full browser user-agent string is
                // usually far longer and would be ignored.
                if ((value == null) || (value.Length <= 20))
                {
                    this._BrowserType = value;
                }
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
                // IPAddress uses the 20-character limit shared with the other log classes.
                if ((value == null) || (value.Length <= 20))
                {
                    this._IPAddress = value;
                }
            }
        }

        public DateTime RecordTime
        {
            get
            {
                // An unset time reads as 1990-01-01 00:00:00.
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
    }
}
