/*
 * Carries one reply tied to an account, a special topic and a video, with free text and a submit
 * time. Only SubmitTime has logic: its getter substitutes 1990-01-01 00:00:00 while the stored
 * value is DateTime.MinValue. Content has no length or null check.
 */
namespace VelmeRel.Model
{
    using System;

    public class TbSpecialTopicReply
    {
        private int _ID;
        private int _AccountID;
        private int _SpecialTopicID;
        /// <summary>
        /// VideoID is an int, unlike the string VideoID property of TbVideo.
        /// </summary>
        private int _VideoID;
        private string _Content;
        private DateTime _SubmitTime;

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

        public int SpecialTopicID
        {
            get
            {
                return this._SpecialTopicID;
            }
            set
            {
                this._SpecialTopicID = value;
            }
        }

        public int VideoID
        {
            get
            {
                return this._VideoID;
            }
            set
            {
                this._VideoID = value;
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
                this._Content = value;
            }
        }

        public DateTime SubmitTime
        {
            get
            {
                // A reply built without SubmitTime reports the 1990 fallback, not the current
                // time.
                if (this._SubmitTime != DateTime.MinValue)
                {
                    return this._SubmitTime;
                }
                return Convert.ToDateTime("1990-01-01 00:00:00");
            }
            set
            {
                this._SubmitTime = value;
            }
        }
    }
}
