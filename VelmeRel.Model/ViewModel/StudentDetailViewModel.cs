/*
 * Combines account fields (login, contact, verification flags, avatar, state) with TbStudent's
 * profile fields under the same names. Unlike TbStudent, these are auto-properties with no length
 * checks, so oversized values pass through. An unset Birthday stays DateTime.MinValue rather than
 * reading as 1990-01-01.
 */
namespace VelmeRel.Model.ViewModel
{
    using System;

    public class StudentDetailViewModel
    {
        /// <summary>
        /// ID and AccountID are separate properties, and nothing here keeps them equal.
        /// </summary>
        public int ID { get; set; }

        public int RoleType { get; set; }

        public string LoginName { get; set; }

        public string Password { get; set; }

        public string Moblie { get; set; }

        /// <summary>
        /// IsMoblieChecked and IsEmailChecked are strings, not bools, and carry no one-character
        /// rule.
        /// </summary>
        public string IsMoblieChecked { get; set; }

        public string Email { get; set; }

        public string IsEmailChecked { get; set; }

        public string RealName { get; set; }

        public string Sex { get; set; }

        public string AvatarPath { get; set; }

        public string QQ { get; set; }

        public DateTime CreateTime { get; set; }

        public int State { get; set; }

        public int AccountID { get; set; }

        public DateTime Birthday { get; set; }

        public string Province { get; set; }

        public string City { get; set; }

        public string Address { get; set; }

        public string Guardian { get; set; }

        public string IsYangGuangBaby { get; set; }

        public string GestationType { get; set; }

        public string IsSingleton { get; set; }

        public string DeliveryType { get; set; }

        public string NeonatalType { get; set; }

        public string HandicapType { get; set; }

        public string HandicapLevel { get; set; }

        public string HandicapReason { get; set; }

        public string TreatedMethod { get; set; }

        public string IsAllergic { get; set; }

        public string DiseaseHistory { get; set; }

        public string DrugHistory { get; set; }
    }
}
