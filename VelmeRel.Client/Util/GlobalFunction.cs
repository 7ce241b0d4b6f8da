using System.Drawing;
using System.IO;
using VelmeRel.Client.XForms;

namespace VelmeRel.Client.Util
{
    /// <summary>
    /// 公用功能
    /// </summary>
    public static class GlobalFunction
    {
        /// <summary>
        /// Returns whether someone is logged in. When nobody is, the login window is shown
        /// modally first.
        /// </summary>
        public static bool CheckLogin()
        {
            if (Program.Token == null || Program.CurAccount == null)
            {
                using (XLoginForm form = new XLoginForm())
                {
                    form.ShowDialog();
                }
            }
            return Program.Token != null && Program.CurAccount != null;
        }

        /// <summary>
        /// Loads a picture through memory, so the file is not kept locked and can be overwritten
        /// or deleted while the picture is shown.
        /// </summary>
        public static Image GetBitmapFromMemery(string path)
        {
            using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(path)))
            using (Image image = Image.FromStream(ms))
            {
                return new Bitmap(image);
            }
        }
    }
}
