/*
 * Keeps a student profile plus RealName, with the same birthday, location and health properties
 * and the same length limits as TbStudent. RealName is the one addition, nullable and capped at 20
 * characters. Every string setter drops too-long input silently, and the three flag properties
 * need exactly one character. Birthday reads as 1990-01-01 00:00:00 while unset. Nothing here
 * copies values from a TbStudent, so each property must be assigned. Any that are skipped keep
 * their defaults: null, 0, or the 1990 fallback.
 */
namespace VelmeRel.Model
{
    using System;

    public class TbStudentDeleted
    {
        /// <summary>
        /// AccountID is the key and stays 0 if never assigned.
        /// </summary>
        private int _AccountID;
        private string _RealName;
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

        public string RealName
        {
            get
            {
                return this._RealName;
            }
            set
            {
                // RealName accepts null or up to 20 characters. A 21-character name leaves the old
                // value.
                if ((value == null) || (value.Length <= 20))
                {
                    this._RealName = value;
                }
            }
        }

        public DateTime Birthday
        {
            get
            {
                // MinValue marks an unset birthday, so a profile filled without one reports
                // 1990-01-01.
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
                // Province allows at most 10 characters, matching TbStudent.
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
                // Address accepts null or up to 100 characters.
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
                // Guardian is capped at 20 characters, the same as RealName.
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
                // Only null or a single character is stored. "N" passes, while "" and "No" fail
                // and keep the prior value.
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
                // IsSingleton uses the single-character flag rule again.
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
                // HandicapType's 20-character limit is the widest among the handicap-related
                // fields.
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
                // HandicapLevel, HandicapReason and TreatedMethod each allow 10 characters.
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
                // IsAllergic is a single-character flag, with null allowed.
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
                // DiseaseHistory and DrugHistory have a 10-character cap. As in TbStudent, a
                // longer value is discarded whole, not cut.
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
