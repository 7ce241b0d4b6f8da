/*
 * Pairs a special topic with a video by their int IDs, one pairing per object, plus its own ID. No
 * property validates its value, so duplicates or zeros are stored as given.
 */
namespace VelmeRel.Model
{
    public class TbSpecialTopicVideo
    {
        private int _ID;
        private int _SpecialTopicID;
        private int _VideoID;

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
    }
}
