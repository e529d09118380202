/*
 * Reports design time when the running executable's path contains "devenv.exe", ignoring case, or
 * when LicenseManager reports design-time usage. ProgressBarLucid uses this to preview its fill
 * color.
 */
using System.ComponentModel;

namespace System.Windows.Forms
{
    static class VisSupHelper
    {
        public static bool InDesignMode
        {
            get
            {
                // case 1: visual studio designer
                if (Application.ExecutablePath.IndexOf("devenv.exe", StringComparison.OrdinalIgnoreCase) > -1)
                    return true;

                // case 2: C# markup visualization
                if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                    return true;

                return false;
            }
        }
    }
}
