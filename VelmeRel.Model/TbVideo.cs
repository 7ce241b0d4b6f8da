/*
 * Describes one video: numeric ID, string VideoID, display text, duration, category, thumbnail, a
 * counter and an IsShow flag. VideoID rejects null as well as text over 50 characters, so it
 * cannot be cleared once set. Title, Tags, Category, Thumbnail and IsShow accept null. Oversized
 * input is ignored without error, leaving the previous value.
 */
namespace VelmeRel.Model
{
    public class TbVideo
    {
        private int _ID;
        /// <summary>
        /// VideoID is a string, separate from the int ID.
        /// </summary>
        private string _VideoID;
        private string _Title;
        private string _Introduction;
        private string _Tags;
        private int _Duration;
        private string _Category;
        private string _Thumbnail;
        private int _PvCount;
        private string _IsShow;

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

        public string VideoID
        {
            get
            {
                return this._VideoID;
            }
            set
            {
                // VideoID must be non-null and at most 50 characters. Assigning null keeps the
                // current VideoID.
                if ((value != null) && (value.Length <= 50))
                {
                    this._VideoID = value;
                }
            }
        }

        public string Title
        {
            get
            {
                return this._Title;
            }
            set
            {
                // Title is limited to 50 characters, with null allowed.
                if ((value == null) || (value.Length <= 50))
                {
                    this._Title = value;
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
                // Introduction has no limit, so any string, including null, is stored.
                this._Introduction = value;
            }
        }

        public string Tags
        {
            get
            {
                return this._Tags;
            }
            set
            {
                // Tags here allows 50 characters, half the 100 allowed by TbSpecialTopic.Tags.
                if ((value == null) || (value.Length <= 50))
                {
                    this._Tags = value;
                }
            }
        }

        public int Duration
        {
            get
            {
                return this._Duration;
            }
            set
            {
                // Duration is an unchecked int whose unit this class does not fix. Negative values
                // are stored as given.
                this._Duration = value;
            }
        }

        public string Category
        {
            get
            {
                return this._Category;
            }
            set
            {
                if ((value == null) || (value.Length <= 50))
                {
                    this._Category = value;
                }
            }
        }

        public string Thumbnail
        {
            get
            {
                return this._Thumbnail;
            }
            set
            {
                // Thumbnail's 200-character limit matches TbSpecialTopic.Thumbnail, but this
                // setter accepts null.
                if ((value == null) || (value.Length <= 200))
                {
                    this._Thumbnail = value;
                }
            }
        }

        public int PvCount
        {
            get
            {
                return this._PvCount;
            }
            set
            {
                this._PvCount = value;
            }
        }

        public string IsShow
        {
            get
            {
                return this._IsShow;
            }
            set
            {
                // IsShow takes null or exactly one character, like the flag fields in TbStudent.
                if ((value == null) || (value.Length == 1))
                {
                    this._IsShow = value;
                }
            }
        }
    }
}
