/*
 * Holds one software usage-log entry as a set of mutable properties. Most string setters enforce a
 * maximum length and silently ignore a value that is too long. The property then keeps what it
 * held before, which is null on a fresh object, and no exception reaches the caller. Every string
 * check here lets null through, so any string property can be cleared. The time getter substitutes
 * a fixed date while the time is unset. No member calls another, so callers may set properties in
 * any order.
 */
namespace VelmeRel.Model
{
    using System;

    public class TbSoftwareUsageLog
    {
        private int _ID;
        private string _UID;
        private string _AppScene;
        private int _AccountID;
        private string _Action;
        private string _Details;
        private string _IPAddress;
        private string _OS;
        private DateTime _LogTime;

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

        public string UID
        {
            get
            {
                return this._UID;
            }
            set
            {
                // UID accepts null or up to 50 characters. A 51-character value leaves the old UID
                // in place.
                if ((value == null) || (value.Length <= 50))
                {
                    this._UID = value;
                }
            }
        }

        public string AppScene
        {
            get
            {
                return this._AppScene;
            }
            set
            {
                // AppScene has the same 50-character limit as UID.
                if ((value == null) || (value.Length <= 50))
                {
                    this._AppScene = value;
                }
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

        public string Action
        {
            get
            {
                return this._Action;
            }
            set
            {
                // Up to 1024 characters; longer text is discarded rather than truncated.
                if ((value == null) || (value.Length <= 1024))
                {
                    this._Action = value;
                }
            }
        }

        public string Details
        {
            get
            {
                return this._Details;
            }
            set
            {
                // Details shares Action's 1024-character limit and its all-or-nothing rule.
                if ((value == null) || (value.Length <= 1024))
                {
                    this._Details = value;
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
                // The limit is 20 characters. A dotted IPv4 address (at most 15 characters) fits,
                // but a full 39-character IPv6 address is dropped without error.
                if ((value == null) || (value.Length <= 20))
                {
                    this._IPAddress = value;
                }
            }
        }

        public string OS
        {
            get
            {
                return this._OS;
            }
            set
            {
                if ((value == null) || (value.Length <= 20))
                {
                    this._OS = value;
                }
            }
        }

        public DateTime LogTime
        {
            get
            {
                // An unset DateTime field holds DateTime.MinValue, so a log created without
                // LogTime reports 1990-01-01 00:00:00. Explicitly setting MinValue gives the same
                // result.
                if (this._LogTime != DateTime.MinValue)
                {
                    return this._LogTime;
                }
                // The fallback is parsed from text on every read. Its Kind is Unspecified.
                return Convert.ToDateTime("1990-01-01 00:00:00");
            }
            set
            {
                this._LogTime = value;
            }
        }
    }
}
