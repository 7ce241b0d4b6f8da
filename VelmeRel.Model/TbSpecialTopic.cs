/*
 * Represents a special topic with its owner account, display text, links and counters, as plain
 * properties with per-field length guards. TopicName and Thumbnail reject null as well as overlong
 * text. Once set, they cannot be cleared back to null through their setters, though a new object
 * holds null for both. PPTUrl and Tags accept null, and the int properties take any value.
 */
namespace VelmeRel.Model
{
    public class TbSpecialTopic
    {
        private int _ID;
        private int _ExpertAccountID;
        private string _TopicName;
        private string _Thumbnail;
        private string _Introduction;
        private string _PPTUrl;
        private string _Tags;
        private int _PvCount;
        private int _SortedOrder;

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

        public int ExpertAccountID
        {
            get
            {
                return this._ExpertAccountID;
            }
            set
            {
                this._ExpertAccountID = value;
            }
        }

        public string TopicName
        {
            get
            {
                return this._TopicName;
            }
            set
            {
                // TopicName must be non-null and at most 50 characters. Assigning null or a
                // 51-character name keeps the previous name.
                if ((value != null) && (value.Length <= 50))
                {
                    this._TopicName = value;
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
                // Thumbnail follows the same non-null rule with a 200-character ceiling.
                if ((value != null) && (value.Length <= 200))
                {
                    this._Thumbnail = value;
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
                // Introduction has no length or null check, so any string is stored.
                this._Introduction = value;
            }
        }

        public string PPTUrl
        {
            get
            {
                return this._PPTUrl;
            }
            set
            {
                // PPTUrl accepts null and can be cleared, unlike Thumbnail, which shares its
                // 200-character limit.
                if ((value == null) || (value.Length <= 200))
                {
                    this._PPTUrl = value;
                }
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
                // Tags is a single string capped at 100 characters, and this class does no
                // splitting.
                if ((value == null) || (value.Length <= 100))
                {
                    this._Tags = value;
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
                // PvCount and SortedOrder are unchecked ints, so negative values are stored as
                // given.
                this._PvCount = value;
            }
        }

        public int SortedOrder
        {
            get
            {
                return this._SortedOrder;
            }
            set
            {
                this._SortedOrder = value;
            }
        }
    }
}
