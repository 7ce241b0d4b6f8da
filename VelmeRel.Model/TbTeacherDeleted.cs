/*
 * Carries a teacher profile together with RealName, SchoolID and PayPoints, as a plain data object
 * with one guarded private field per property. Most string setters accept null or text up to a
 * fixed length and otherwise keep the previous value without raising an error, and these limits
 * match TbTeacher for the length-limited fields both classes share. IsAuthenticated and IsVIP
 * instead require exactly 10 characters, and Birthday reads back a fixed date when unset. No
 * property depends on another, so assignment order does not matter.
 */
namespace VelmeRel.Model
{
    using System;

    /// <summary>
    /// Teacher profile copy that also carries RealName, SchoolID and PayPoints.
    /// </summary>
    public class TbTeacherDeleted
    {
        private int _AccountID;
        private string _RealName;
        private int _SchoolID;
        private DateTime _Birthday;
        private string _Telphone;
        private string _IdentityCardNum;
        private string _Province;
        private string _City;
        private string _Address;
        private string _GraduateSchool;
        private string _IsAuthenticated;
        private decimal _Charge;
        private string _VisitTime;
        private string _Introduction;
        private decimal _PayPoints;
        private string _IsVIP;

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

        public string RealName
        {
            get
            {
                return this._RealName;
            }
            set
            {
                // RealName takes up to 20 characters; a 21-character name is ignored and any
                // earlier name stays.
                if ((value == null) || (value.Length <= 20))
                {
                    this._RealName = value;
                }
            }
        }

        /// <summary>
        /// SchoolID is stored without a check, so zero or a negative number is kept as given.
        /// </summary>
        public int SchoolID
        {
            get
            {
                return this._SchoolID;
            }
            set
            {
                this._SchoolID = value;
            }
        }

        /// <summary>
        /// As in TbTeacher, a Birthday set to DateTime.MinValue cannot be told apart from an unset
        /// one, since both read back as the fallback date.
        /// </summary>
        public DateTime Birthday
        {
            get
            {
                // An unset birthday reads back as 1990-01-01.
                if (this._Birthday != DateTime.MinValue)
                {
                    return this._Birthday;
                }
                return Convert.ToDateTime("1990-01-01 00:00:00");
            }
            set
            {
                this._Birthday = value;
            }
        }

        public string Telphone
        {
            get
            {
                return this._Telphone;
            }
            set
            {
                // Telphone, at 15 characters, accepts an empty string but drops a 16-character
                // number, leaving the earlier one.
                if ((value == null) || (value.Length <= 15))
                {
                    this._Telphone = value;
                }
            }
        }

        public string IdentityCardNum
        {
            get
            {
                return this._IdentityCardNum;
            }
            set
            {
                // 18 characters, the same limit as in TbTeacher.
                if ((value == null) || (value.Length <= 18))
                {
                    this._IdentityCardNum = value;
                }
            }
        }

        public string Province
        {
            get
            {
                return this._Province;
            }
            set
            {
                // Ten characters is the most Province keeps; empty text passes the check.
                if ((value == null) || (value.Length <= 10))
                {
                    this._Province = value;
                }
            }
        }

        public string City
        {
            get
            {
                return this._City;
            }
            set
            {
                if ((value == null) || (value.Length <= 20))
                {
                    this._City = value;
                }
            }
        }

        public string Address
        {
            get
            {
                return this._Address;
            }
            set
            {
                // A 100-character address is kept, while a 101-character one is dropped.
                if ((value == null) || (value.Length <= 100))
                {
                    this._Address = value;
                }
            }
        }

        public string GraduateSchool
        {
            get
            {
                return this._GraduateSchool;
            }
            set
            {
                // Up to 50 characters are kept; longer school names leave the field as it was.
                if ((value == null) || (value.Length <= 50))
                {
                    this._GraduateSchool = value;
                }
            }
        }

        public string IsAuthenticated
        {
            get
            {
                return this._IsAuthenticated;
            }
            set
            {
                // This accepts only null or exactly 10 characters, while TbTeacher accepts exactly
                // 1. A one-character value copied from TbTeacher is therefore ignored here, and
                // the field keeps its previous value.
                if ((value == null) || (value.Length == 10))
                {
                    // Under the exact-length rule, null clears the field, while empty text or a 9-
                    // or 11-character value is ignored.
                    this._IsAuthenticated = value;
                }
            }
        }

        /// <summary>
        /// Charge, like PayPoints, has no range check, so a negative amount is kept as given.
        /// </summary>
        public decimal Charge
        {
            get
            {
                return this._Charge;
            }
            set
            {
                this._Charge = value;
            }
        }

        public string VisitTime
        {
            get
            {
                return this._VisitTime;
            }
            set
            {
                // VisitTime is text, not a date, and is capped at 30 characters with no format
                // check.
                if ((value == null) || (value.Length <= 30))
                {
                    this._VisitTime = value;
                }
            }
        }

        public string Introduction
        {
            get
            {
                return this._Introduction;
            }
            // Introduction has no length limit; any string, null or empty included, replaces the
            // stored value.
            set
            {
                this._Introduction = value;
            }
        }

        /// <summary>
        /// PayPoints is a decimal with no range check.
        /// </summary>
        public decimal PayPoints
        {
            get
            {
                return this._PayPoints;
            }
            set
            {
                this._PayPoints = value;
            }
        }

        public string IsVIP
        {
            get
            {
                return this._IsVIP;
            }
            set
            {
                // Also exactly 10 characters or null, unlike the one-character rule in TbTeacher.
                if ((value == null) || (value.Length == 10))
                {
                    // Here too, empty text fails the exact-length test and leaves IsVIP unchanged.
                    this._IsVIP = value;
                }
            }
        }
    }
}
