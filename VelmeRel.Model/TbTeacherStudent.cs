/*
 * Links one teacher account to one student account through two int IDs plus its own ID. Nothing
 * here rejects equal IDs, zeros or duplicate pairs.
 */
namespace VelmeRel.Model
{
    public class TbTeacherStudent
    {
        private int _ID;
        private int _TeacherAccountID;
        private int _StudentAccountID;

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

        public int TeacherAccountID
        {
            get
            {
                return this._TeacherAccountID;
            }
            set
            {
                this._TeacherAccountID = value;
            }
        }

        public int StudentAccountID
        {
            get
            {
                return this._StudentAccountID;
            }
            set
            {
                this._StudentAccountID = value;
            }
        }
    }
}
