/*
 * Holds one teacher's profile as a plain data object whose properties each guard a private backing
 * field. Integer, decimal and date fields take any value, while most string fields accept null or
 * text within a fixed maximum length and silently keep their old value otherwise. Two flag fields
 * instead demand an exact length, and Birthday substitutes a fixed date when nothing was stored.
 * No property depends on another, so they may be set in any order.
 */
namespace VelmeRel.Model
{
    using System;

    /// <summary>
    /// Teacher profile keyed by AccountID. Overlong strings are ignored by their setters, leaving
    /// the previous value in place.
    /// </summary>
    public class TbTeacher
    {
        /// <summary>
        /// AccountID has no setter check, so zero or negative identifiers are stored as given.
        /// </summary>
        private int _AccountID;
        private DateTime _Birthday;
        private string _Province;
        private string _City;
        private string _Address;
        private string _IdentityCardNum;
        private string _GraduateSchool;
        private string _IsAuthenticated;
        private decimal _Charge;
        private string _VisitTime;
        private string _Introduction;
        private string _IsVIP;
        private string _Telphone;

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

        /// <summary>
        /// Reads compare against DateTime.MinValue, the default of an unassigned field, so a
        /// Birthday explicitly set to MinValue also reads back as the fallback date and the two
        /// cases cannot be told apart.
        /// </summary>
        public DateTime Birthday
        {
            get
            {
                // A default birthday reads back as 1990-01-01 00:00:00.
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

        public string Province
        {
            get
            {
                return this._Province;
            }
            set
            {
                // Empty text passes this check; with a limit of 10, a 10-character province is
                // kept while an 11-character one is dropped and the earlier value remains.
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
                // City allows twice the Province length, so a 20-character value passes and a
                // 21-character one does not.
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
                // Address allows up to 100 characters, so a 101-character value is ignored without
                // any signal to the caller.
                if ((value == null) || (value.Length <= 100))
                {
                    this._Address = value;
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
                // Values of up to 18 characters are kept and longer ones dropped.
                if ((value == null) || (value.Length <= 18))
                {
                    this._IdentityCardNum = value;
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
            // Because the test is Length == 1, an empty string is rejected here, unlike the
            // length-limited fields where empty text is accepted.
            set
            {
                // Exactly one character or null; the same rule applies to IsVIP.
                if ((value == null) || (value.Length == 1))
                {
                    this._IsAuthenticated = value;
                }
            }
        }

        public decimal Charge
        {
            get
            {
                return this._Charge;
            }
            // Charge is a decimal with no range check, so negative values are stored as given.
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
                // VisitTime is free text up to 30 characters, not a DateTime.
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
            set
            {
                // Introduction has no length test, so any string, including null or empty,
                // replaces the stored value.
                this._Introduction = value;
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
                // An empty string or a two-character value fails this test and leaves IsVIP
                // unchanged.
                if ((value == null) || (value.Length == 1))
                {
                    this._IsVIP = value;
                }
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
                // Up to 15 characters; longer numbers are ignored.
                if ((value == null) || (value.Length <= 15))
                {
                    this._Telphone = value;
                }
            }
        }
    }
}
