/*
 * Formats a byte count as B, whole KB, MB to one decimal or GB to two decimals, dividing by 1024
 * per step; for example 1536 gives "1KB" and 1572864 gives "1.5MB".
 */
namespace VelmeRel.Client.Util
{
    public class StringHelper
    {
        public static string GetFileSizeString(long bytes)
        {
            if (bytes < 1024)
            {
                return string.Format("{0}B", bytes);
            }
            else
            {
                bytes /= 1024;
                if (bytes < 1024)
                {
                    return string.Format("{0}KB", bytes);
                }
                else
                {
                    float stemp = (float)bytes / 1024;
                    bytes /= 1024;
                    if (bytes < 1024)
                    {
                        return string.Format("{0}MB", stemp.ToString("0.0"));
                    }
                    else
                    {
                        stemp = (float)bytes / 1024;
                        bytes /= 1024;
                        if (bytes < 1024)
                        {
                            return string.Format("{0}GB", stemp.ToString("0.00"));
                        }
                    }
                }
            }
            // Reached only for 1024 GB and above, which get an empty string.
            return string.Empty;
        }
    }
}
