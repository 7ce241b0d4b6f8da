/*
 * Stores a student's profile keyed by AccountID: birthday, location, guardian, and a set of birth
 * and health attributes. Every string setter accepts null and ignores input over its limit,
 * keeping the previous value. Three flag-like properties (IsYangGuangBaby, IsSingleton,
 * IsAllergic) demand exactly one character. An empty string or a longer value such as a word is
 * dropped. Birthday reads as 1990-01-01 00:00:00 until it is set to anything other than
 * DateTime.MinValue.
 */
namespace VelmeRel.Model
{
    using System;

    public class TbStudent
    {
        /// <summary>
        /// AccountID doubles as the identifier; the class has no separate ID property.
        /// </summary>
        private int _AccountID;
        private DateTime _Birthday;
        private string _Province;
        private string _City;
        private string _Address;
        private string _Guardian;
        private string _IsYangGuangBaby;
        private string _GestationType;
        private string _IsSingleton;
        private string _DeliveryType;
        private string _NeonatalType;
        private string _HandicapType;
        private string _HandicapLevel;
        private string _HandicapReason;
        private string _TreatedMethod;
        private string _IsAllergic;
        private string _DiseaseHistory;
        private string _DrugHistory;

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

        public DateTime Birthday
        {
            get
            {
                // A student with no recorded birthday appears to be born on 1990-01-01. An age
                // computed from this getter reflects that fallback rather than a missing value.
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
                // Province allows 10 characters, City 20 and Address 100. For example, a
                // 15-character province is discarded, while the same text would fit City.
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
                // City accepts null or up to 20 characters.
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
                // Address is the widest text field at 100 characters; longer text is dropped
                // whole.
                if ((value == null) || (value.Length <= 100))
                {
                    this._Address = value;
                }
            }
        }

        public string Guardian
        {
            get
            {
                return this._Guardian;
            }
            set
            {
                // Guardian accepts null or up to 20 characters.
                if ((value == null) || (value.Length <= 20))
                {
                    this._Guardian = value;
                }
            }
        }

        public string IsYangGuangBaby
        {
            get
            {
                return this._IsYangGuangBaby;
            }
            set
            {
                // Only null or exactly one character is stored. "Y" or "1" is kept, while "" and
                // "Yes" are both ignored.
                if ((value == null) || (value.Length == 1))
                {
                    this._IsYangGuangBaby = value;
                }
            }
        }

        public string GestationType
        {
            get
            {
                return this._GestationType;
            }
            set
            {
                // GestationType, DeliveryType and NeonatalType share a 10-character cap.
                if ((value == null) || (value.Length <= 10))
                {
                    this._GestationType = value;
                }
            }
        }

        public string IsSingleton
        {
            get
            {
                return this._IsSingleton;
            }
            set
            {
                // IsSingleton follows the same one-character rule as IsYangGuangBaby.
                if ((value == null) || (value.Length == 1))
                {
                    this._IsSingleton = value;
                }
            }
        }

        public string DeliveryType
        {
            get
            {
                return this._DeliveryType;
            }
            set
            {
                if ((value == null) || (value.Length <= 10))
                {
                    this._DeliveryType = value;
                }
            }
        }

        public string NeonatalType
        {
            get
            {
                return this._NeonatalType;
            }
            set
            {
                if ((value == null) || (value.Length <= 10))
                {
                    this._NeonatalType = value;
                }
            }
        }

        public string HandicapType
        {
            get
            {
                return this._HandicapType;
            }
            set
            {
                // HandicapType allows 20 characters, double the 10 allowed for HandicapLevel,
                // HandicapReason and TreatedMethod.
                if ((value == null) || (value.Length <= 20))
                {
                    this._HandicapType = value;
                }
            }
        }

        public string HandicapLevel
        {
            get
            {
                return this._HandicapLevel;
            }
            set
            {
                if ((value == null) || (value.Length <= 10))
                {
                    this._HandicapLevel = value;
                }
            }
        }

        public string HandicapReason
        {
            get
            {
                return this._HandicapReason;
            }
            set
            {
                // HandicapReason has a 10-character cap, so a longer explanation leaves the prior
                // value.
                if ((value == null) || (value.Length <= 10))
                {
                    this._HandicapReason = value;
                }
            }
        }

        public string TreatedMethod
        {
            get
            {
                return this._TreatedMethod;
            }
            set
            {
                if ((value == null) || (value.Length <= 10))
                {
                    this._TreatedMethod = value;
                }
            }
        }

        public string IsAllergic
        {
            get
            {
                return this._IsAllergic;
            }
            set
            {
                // IsAllergic takes null or one character, like the other flag properties.
                if ((value == null) || (value.Length == 1))
                {
                    this._IsAllergic = value;
                }
            }
        }

        public string DiseaseHistory
        {
            get
            {
                return this._DiseaseHistory;
            }
            set
            {
                // DiseaseHistory and DrugHistory are capped at 10 characters. A longer history is
                // rejected whole, leaving the previous text.
                if ((value == null) || (value.Length <= 10))
                {
                    this._DiseaseHistory = value;
                }
            }
        }

        public string DrugHistory
        {
            get
            {
                return this._DrugHistory;
            }
            set
            {
                if ((value == null) || (value.Length <= 10))
                {
                    this._DrugHistory = value;
                }
            }
        }
    }
}
