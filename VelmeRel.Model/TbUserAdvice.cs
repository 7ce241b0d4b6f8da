/*
 * Holds one piece of user feedback: the account, message text, contact Email and Moblie number,
 * submit time and IP address. Each string setter accepts null and silently ignores text over its
 * limit, keeping the earlier value. SubmitTime falls back to 1990-01-01 00:00:00 while unset.
 */
namespace VelmeRel.Model
{
    using System;

    public class TbUserAdvice
    {
        private int _ID;
        private int _AccountID;
        private string _Content;
        private string _Email;
        private string _Moblie;
        private DateTime _SubmitTime;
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

        public string Content
        {
            get
            {
                return this._Content;
            }
            set
            {
                // Content is capped at 2014 characters. A 2015-character message is dropped, and
                // the property keeps its prior value.
                if ((value == null) || (value.Length <= 2014))
                {
                    this._Content = value;
                }
            }
        }

        public string Email
        {
            get
            {
                return this._Email;
            }
            set
            {
                // Email allows up to 50 characters. No format check is made, so any short text is
                // accepted.
                if ((value == null) || (value.Length <= 50))
                {
                    this._Email = value;
                }
            }
        }

        public string Moblie
        {
            get
            {
                return this._Moblie;
            }
            set
            {
                // Moblie allows up to 15 characters, with no check on which characters they are.
                if ((value == null) || (value.Length <= 15))
                {
                    this._Moblie = value;
                }
            }
        }

        public DateTime SubmitTime
        {
            get
            {
                if (this._SubmitTime != DateTime.MinValue)
                {
                    return this._SubmitTime;
                }
                // An unset SubmitTime reads as this fixed 1990 date, parsed on each read.
                return Convert.ToDateTime("1990-01-01 00:00:00");
            }
            set
            {
                this._SubmitTime = value;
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
                // IPAddress accepts null or up to 20 characters.
                if ((value == null) || (value.Length <= 20))
                {
                    this._IPAddress = value;
                }
            }
        }
    }
}
