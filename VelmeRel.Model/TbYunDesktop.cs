/*
 * Holds one desktop entry with login credentials, a Uid, a display name, and the teacher and
 * school accounts it belongs to. UserName and Password reject null and anything over 30
 * characters, keeping their earlier value in that case. Uid and DesktopName allow null. Both
 * account IDs are plain ints with no check.
 */
namespace VelmeRel.Model
{
    public class TbYunDesktop
    {
        private int _ID;
        private string _UserName;
        private string _Password;
        private string _Uid;
        private string _DesktopName;
        private int _TeacherAccountID;
        private int _SchoolAccountID;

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

        public string UserName
        {
            get
            {
                return this._UserName;
            }
            set
            {
                // UserName must be non-null and at most 30 characters; an empty string is
                // accepted.
                if ((value != null) && (value.Length <= 30))
                {
                    this._UserName = value;
                }
            }
        }

        public string Password
        {
            get
            {
                return this._Password;
            }
            set
            {
                // Password follows the same non-null, 30-character rule as UserName.
                if ((value != null) && (value.Length <= 30))
                {
                    this._Password = value;
                }
            }
        }

        public string Uid
        {
            get
            {
                return this._Uid;
            }
            set
            {
                // Uid can be cleared to null. Anything over 30 characters is ignored.
                if ((value == null) || (value.Length <= 30))
                {
                    this._Uid = value;
                }
            }
        }

        public string DesktopName
        {
            get
            {
                return this._DesktopName;
            }
            set
            {
                // DesktopName has the same nullable 30-character rule as Uid.
                if ((value == null) || (value.Length <= 30))
                {
                    this._DesktopName = value;
                }
            }
        }

        public int TeacherAccountID
        {
            get
            {
                return this._TeacherAccountID;
            }
            set
            {
                // TeacherAccountID and SchoolAccountID stay 0 until assigned.
                this._TeacherAccountID = value;
            }
        }

        public int SchoolAccountID
        {
            get
            {
                return this._SchoolAccountID;
            }
            set
            {
                this._SchoolAccountID = value;
            }
        }
    }
}
