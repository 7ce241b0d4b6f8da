/*
 * Describes one file attached to a feedback entry, joined to that entry only by the RecordID
 * number. Each string setter keeps null or text within its limit and silently ignores longer text,
 * so a rejected value leaves the old one in place. ID and RecordID take any integer.
 */
namespace VelmeRel.Model
{
    /// <summary>
    /// File attached to a feedback entry, linked through RecordID.
    /// </summary>
    public class TbUserAdviceAttachedFile
    {
        private int _ID;
        private int _RecordID;
        private string _FileName;
        private string _FilePath;
        private string _FileType;
        private string _FileSize;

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

        public int RecordID
        {
            get
            {
                return this._RecordID;
            }
            set
            {
                // RecordID is stored unchecked, so zero or negative values are kept as given.
                this._RecordID = value;
            }
        }

        public string FileName
        {
            get
            {
                return this._FileName;
            }
            set
            {
                // FileName is capped at 50 characters, so a 51-character name is ignored even
                // though its path, allowed 1000 characters, may still be set.
                if ((value == null) || (value.Length <= 50))
                {
                    this._FileName = value;
                }
            }
        }

        public string FilePath
        {
            get
            {
                return this._FilePath;
            }
            set
            {
                // Up to 1000 characters.
                if ((value == null) || (value.Length <= 1000))
                {
                    this._FilePath = value;
                }
            }
        }

        public string FileType
        {
            get
            {
                return this._FileType;
            }
            set
            {
                // FileType holds at most 10 characters; an empty string is accepted, while an
                // 11-character type is dropped.
                if ((value == null) || (value.Length <= 10))
                {
                    this._FileType = value;
                }
            }
        }

        public string FileSize
        {
            get
            {
                return this._FileSize;
            }
            set
            {
                // FileSize is stored as text of up to 10 characters, not as a number.
                if ((value == null) || (value.Length <= 10))
                {
                    this._FileSize = value;
                }
            }
        }
    }
}
