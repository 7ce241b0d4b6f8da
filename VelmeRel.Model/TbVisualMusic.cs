/*
 * Describes one music file as a plain data object with an ID, name, path, size text and a short
 * property code. String setters accept null or text up to a set length and silently ignore
 * anything longer, keeping the earlier value.
 */
namespace VelmeRel.Model
{
    /// <summary>
    /// Music file entry with path, size text and a short property code.
    /// </summary>
    public class TbVisualMusic
    {
        private int _ID;
        private string _FileName;
        private string _FilePath;
        private string _FileSize;
        private string _Property;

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

        public string FileName
        {
            get
            {
                return this._FileName;
            }
            set
            {
                // FileName allows 100 characters here, twice the limit used for attachment file
                // names.
                if ((value == null) || (value.Length <= 100))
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

        public string FileSize
        {
            get
            {
                return this._FileSize;
            }
            set
            {
                // FileSize is text of up to 20 characters, so it is kept as given and never parsed
                // as a number.
                if ((value == null) || (value.Length <= 20))
                {
                    this._FileSize = value;
                }
            }
        }

        public string Property
        {
            get
            {
                return this._Property;
            }
            set
            {
                // Property holds at most 2 characters.
                if ((value == null) || (value.Length <= 2))
                {
                    // A three-character code is dropped and the previous code stays.
                    this._Property = value;
                }
            }
        }
    }
}
