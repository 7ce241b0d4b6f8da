/*
 * Wraps a target URL in a portal URL carrying Program.Token and the escaped target, one method per
 * portal; with no token the target is returned unchanged.
 */
using System;

namespace VelmeRel.Client.Util
{
    public class UrlHelper
    {
        public static string GetFullUrl(string redirectUrl)
        {
            if(string.IsNullOrEmpty(Program.Token))
            {
                return redirectUrl;
            }

            // EscapeDataString keeps the target's own ? and & from splitting the outer query.
            return string.Format("http://www.patientportal.example/client/index?token={0}&url={1}",
                Program.Token, Uri.EscapeDataString(redirectUrl));
        }

        public static string GetFullUrl4Clinic(string redirectUrl)
        {
            if (string.IsNullOrEmpty(Program.Token))
            {
                return redirectUrl;
            }

            return string.Format("http://www.clinicportal.example/client/index?token={0}&url={1}",
                Program.Token, Uri.EscapeDataString(redirectUrl));
        }
    }
}
