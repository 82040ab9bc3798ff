/*
 * Sets application-wide visual styles for the DevExpress, DotNetBar and Janus control libraries,
 * and gives a fixed background color for controls.
 */
using DevComponents.DotNetBar;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using Janus.Windows.Common;

namespace DalnoMex.NFCeClasses
{
    public class Skins
    {
        public static void AplicationSkin()
        {
            DevExpress.LookAndFeel.UserLookAndFeel.Default.UseDefaultLookAndFeel = true;
            DevExpress.LookAndFeel.UserLookAndFeel.Default.UseWindowsXPTheme = false;
            UserLookAndFeel.Default.Style = LookAndFeelStyle.Skin;
            UserLookAndFeel.Default.SetSkinStyle("London Liquid Sky");
            // Makes the DevExpress skin draw form borders and title bars as well as controls.
            SkinManager.EnableFormSkins();

            //DevComponents.DotNetBar - Skins
            StyleManager.Style = eStyle.Office2007Black;
            // Tints the Office 2007 Black DotNetBar style with a fixed RGB blue.
            StyleManager.ColorTint = System.Drawing.Color.FromArgb(51, 153, 255);
            // The Custom scheme makes Janus controls use the color set on the next line.
            VisualStyleManager.DefaultOfficeColorScheme = OfficeColorScheme.Custom;
            VisualStyleManager.DefaultOfficeCustomColor = System.Drawing.Color.FromArgb(131, 162, 203);
        }

        /// <summary>
        /// Always returns Transparent, whatever skin is active.
        /// </summary>
        public static System.Drawing.Color GetColorBackColorControl()
        {
            return System.Drawing.Color.Transparent;
        }
    }
}
