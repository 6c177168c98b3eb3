using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValnoRo.Types;
using Microsoft.Win32;

namespace ValnoRo.Utilities
{
    /// <summary>
    /// Hilfsklasse zum Speichern und Wiederherstellen der Position und Größe eines Forms.
    /// </summary>
    public static class FormPositionHelper
    {
        /// <summary>
        /// Every form shares this key under the current user, with one value per settings name. Two
        /// forms with the same name overwrite each other's layout.
        /// </summary>
        private const string STR_REGKEY = @"Software\gardatra\FormPositions";

        #region Public Methods

        /// <summary>
        /// Speichert die Position des Formulars in der Registry.
        /// </summary>
        /// <param name="formIn"> Das zu speichernde Formular.</param>
        public static void SavePostionToRegistry(Form formIn)
        {
            // Form.Name becomes the value name, so a restore must use the same name or the saved
            // layout is not found.
            SavePostionToRegistry(formIn, formIn.Name);
        }

        /// <summary>
        /// Speichert die Position des Formulars über den manuell anzugebenden Namen in der Registry.
        /// </summary>
        /// <param name="formIn">Das zu speichernde Formular.</param>
        /// <param name="settingsName">Name unter welchem die Einstellungen in der Registry gespeichert werden sollen.</param>
        public static void SavePostionToRegistry(Form formIn, string settingsName)
        {
            try
            {
                // Write errors are logged and swallowed, so a failed write from the FormClosing
                // handler does not stop the form from closing.
                RegUtils.SetValue(RegArea.CurrentUser, STR_REGKEY, settingsName, GeometryToString(formIn), true);
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Warn("Error writing Registry", ex);
            }
        }

        /// <summary>
        /// Liest die vorher gespeicherten Abmessungen für das Formular aus der Registry und setzt diese.
        /// Benutzt standardmäßig den Formularnamen im eigenen Schlüssel.
        /// </summary>
        /// <param name="formIn">Das zu speichernde Formular.</param>
        /// <param name="includingSize">Gibt an ob auch die Formularabmessungen gesetzt werden sollen.</param>
        /// <param name="addClosingEvent">Gibt an ob ein FormClosiungEvent hinzugefügt werden soll</param>
        /// <param name="defaultStartPosition">Gibt an in welcher Position das Formular angezeig werden soll, wenn nichts in der Registry hinterlegt ist.</param>
        /// <returns>Gibt einen Bool-Wert zurück, ob das Fensterlayout bereits in der Registry vorhanden war.</returns>
        public static bool RestorePostionFromRegistry(
            Form formIn,
            bool includingSize = true,
            bool addClosingEvent = true,
            FormStartPosition defaultStartPosition = FormStartPosition.Manual)
        {
            return RestorePostionFromRegistry(
                formIn,
                formIn.Name,
                includingSize,
                addClosingEvent,
                defaultStartPosition);
        }

        /// <summary>
        /// Liest die vorher gespeicherten Abmessungen für das Formular aus der Registry und setzt diese.
        /// </summary>
        /// <param name="formIn">Das zu wiederherzustellende Formular.</param>
        /// <param name="settingsName">Name unter welchem die Einstellungen in der Registry gespeichert werden sollen.</param>
        /// <param name="includingSize">Gibt an ob auch die Formularabmessungen gesetzt werden sollen.</param>
        /// <param name="addClosingEvent">Gibt an ob ein FormClosiungEvent hinzugefügt werden soll</param>
        /// <param name="defaultStartPosition">Gibt an in welcher Position das Formular angezeig werden soll, wenn nichts in der Registry hinterlegt ist.</param>
        /// <returns>Gibt einen Bool-Wert zurück, ob das Fensterlayout bereits in der Registry vorhanden war.</returns>
        public static bool RestorePostionFromRegistry(
            Form formIn,
            string settingsName,
            bool includingSize = true,
            bool addClosingEvent = true,
            FormStartPosition defaultStartPosition = FormStartPosition.Manual)
        {
            try
            {
                // MaximizeBox in OS Tablet Ausblenden.
                if (GardatraMain.OperatingSystemDisplayMode == OperatingSystemDisplayMode.TabletMode)
                {
                    // The maximize button is removed in tablet mode before any stored layout is
                    // read, even when nothing is stored.
                    formIn.MaximizeBox = false;
                }
                if (addClosingEvent)
                {
                    // The handler captures settingsName, so the layout is saved under the name it
                    // was read from. Each call adds one more handler, and each handler saves once
                    // on close.
                    formIn.FormClosing += (sender, args) => SavePostionToRegistry(sender as Form, settingsName); 
                }
                
                object rValue = RegUtils.GetValue(RegArea.CurrentUser, STR_REGKEY, settingsName, string.Empty, RegScope.Bit6432);
                // Null or an empty result counts as "nothing stored"; the method then returns
                // false and leaves the form as it is.
                if (rValue == null || string.IsNullOrEmpty(rValue.ToString()))
                {
                    return false;
                }
                GeometryFromString(rValue.ToString(), formIn, includingSize, defaultStartPosition);
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Warn("Error restoring Pos", ex);
            }
            // True is also returned after any caught exception, not only after a successful
            // restore.
            return true;
        }

        #endregion

        #region Private Methods

        /// <summary>Stellt die Abmessungen des Fensters ausgehend von den im Registry gespeicherten Daten wieder her.</summary>
        /// <param name="thisWindowGeometry">Die für dieses Fenster in die Registry gespeicherten Abmessungen.</param>
        /// <param name="formIn">Das Formular dessen Position wiederhergestellt werden soll.</param>
        /// <param name="defaultStartPosition">Gibt an in welcher Position das Formular angezeig werden soll, wenn nichts in der Registry hinterlegt ist.</param>
        /// <param name="includingSize">Gibt an ob auch die Formularabmessungen gesetzt werden sollen.</param>
        public static void GeometryFromString(string thisWindowGeometry, Form formIn, bool includingSize, FormStartPosition defaultStartPosition)
        {
            
            // Abbruch bei NULL
            if (String.IsNullOrEmpty(thisWindowGeometry))
            {
                return;
            }
            // This expects the eight fields written by GeometryToString. With fewer than five
            // fields, the field 4 read throws IndexOutOfRangeException, and a non-numeric
            // coordinate makes int.Parse throw. Field 7 is written but never read.
            string[] geometryArr = thisWindowGeometry.Split('|');

            #region Ermittelte Glied-Werte
            // geometryArr[0] : Location X
            // geometryArr[1] : Location Y
            // geometryArr[2] : Width
            // geometryArr[3] : Height
            var fillScreenType = geometryArr[4];
            // geometryArr[5] : Dialog-Mittelpunkt X wie im Moment der Speicherung ermittelt.
            // geometryArr[6] : Dialog-Mittelpunkt Y wie im Moment der Speicherung ermittelt.
            // geometryArr[7] : Zusammenfassung der Arbeitsbereichen aller Benutzten Bildschirme in der Speicherungszeit.

            #endregion
            if (string.Compare(fillScreenType, "Normal", StringComparison.Ordinal) == 0)
            {
                var point = new Point(int.Parse(geometryArr[0]), int.Parse(geometryArr[1]));
                var size = new Size(int.Parse(geometryArr[2]), int.Parse(geometryArr[3]));
                // The stored rectangle is fitted to the screens present now, which may differ from
                // those at save time. formIn.Size is used only where a stored dimension is larger
                // than all screens together.
                var rect = AdjustRectangle(new Rectangle(point, size), formIn.Size);
                formIn.Location = rect.Location;
                if (includingSize)
                {
                    formIn.Size = rect.Size;
                }
                // Windows Forms honours Location only with a Manual start position.
                formIn.StartPosition = FormStartPosition.Manual;
                formIn.WindowState = FormWindowState.Normal;
            }
            else if (string.Compare(fillScreenType, "Maximized", StringComparison.Ordinal) == 0)
            {
                // The saved centre point becomes the location, so with the default Manual start
                // position the form is maximized on the screen it was maximized on before. The
                // stored size is ignored.
                formIn.Location = new Point(int.Parse(geometryArr[5]), int.Parse(geometryArr[6]));
                formIn.StartPosition = defaultStartPosition;
                formIn.WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>Liefert die Abmessungen des Fensters zum Speichern im Registry.</summary>
        /// <returns>Die Abmessungen des Fensters als als String.</returns>
        /// <param name="mainForm">Das Formular bei welchem die Abmessungen gespeichert werden sollen.</param>
        public static string GeometryToString(Form mainForm)
        {
            // The format is X|Y|Width|Height|WindowState|CentreX|CentreY|screens. WindowState is
            // written by name, and only Normal and Maximized are restored, so a form closed
            // minimized keeps its current geometry. For example, a form at (100,50) sized 801x600
            // gives the centre (500,350) through integer division.
            return string.Format(
                "{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}",
                mainForm.Location.X,
                mainForm.Location.Y,
                mainForm.Size.Width,
                mainForm.Size.Height,
                mainForm.WindowState,
                mainForm.Location.X + (mainForm.Size.Width / 2),
                mainForm.Location.Y + (mainForm.Size.Height / 2),
                ScreensGeometryToString());
        }

        /// <summary>Liefert die Abmessungen der Arbeitsbereiche in den im Moment vorhandenen Bildschirmen.</summary>
        /// <returns>Die Abmessungen des Arbeitsbereichen in den im Moment vorhandene Bildschrimen als als String.</returns>
        private static string ScreensGeometryToString()
        {
            string screens = "";
            foreach (Screen s in Screen.AllScreens)
            {
                // Rectangle.ToString gives text like {X=0,Y=0,Width=1920,Height=1040}, which
                // contains no pipe, so the eight-field split stays intact.
                screens += s.WorkingArea.ToString();
            }
            return screens;
        }

        /// <summary>Angepasst die übergibene Rechteck-Koordinaten an die Arbeitsbereiche im gratien Bildschirme.</summary>
        /// <returns>Die angepasste Abmessungen als alsRectangle.</returns>
        /// <param name="oldRectangle">Die alte Abmessungen als alsRectangle.</param>
        /// <param name="size">Die Größe des Rechtecks</param>
        private static Rectangle AdjustRectangle(Rectangle oldRectangle, Size size)
        {
            // This is the bounding box of all work areas. It can include gaps between monitors
            // that do not touch.
            Rectangle workArea = Screen.PrimaryScreen.WorkingArea;
            foreach (Screen p in Screen.AllScreens)
            {
                if (!p.Primary)
                {
                    workArea = Rectangle.Union(workArea, p.WorkingArea);
                }
            }

            // A zero width means no usable screen data, so the stored rectangle is returned
            // unchanged.
            if (workArea.Width == 0)
            {
                workArea = oldRectangle;
            }
            else
            {
                int left = oldRectangle.Left;
                int top = oldRectangle.Top;
                int width = oldRectangle.Width;
                int height = oldRectangle.Height;
                // The first pass shifts the rectangle into the bounding box: right and bottom
                // overflow move it back, then left and top win. Example: box 0..1920 with X=1500
                // and width 800 gives left=1120.
                if (oldRectangle.Right > workArea.Right)
                {
                    left = workArea.Right - oldRectangle.Width;
                }
                if (oldRectangle.Bottom > workArea.Bottom)
                {
                    top = workArea.Bottom - oldRectangle.Height;
                }
                if (left < workArea.X)
                {
                    left = workArea.X; 
                }
                if (top < workArea.Y)
                {
                    top = workArea.Y;
                }
                // The second pass clamps to the screen holding the largest part of the rectangle.
                // This is needed because a position inside the bounding box can still lie in a gap
                // between monitors.
                var screen = Screen.FromRectangle(new Rectangle(left, top, width, height));
                if (left < screen.WorkingArea.Left)
                {
                    left = screen.WorkingArea.Left;
                }

                if (top < screen.WorkingArea.Top)
                {
                    top = screen.WorkingArea.Top;
                }

                // These run after the left and top checks, so a window wider than its screen ends
                // up aligned to the screen's right edge.
                if (left + width > screen.WorkingArea.Right)
                {
                    left = screen.WorkingArea.Right - width;
                }

                if (top + height > screen.WorkingArea.Bottom)
                {
                    top = screen.WorkingArea.Bottom - height;
                }
                // The fallback size replaces only the size. The position above was computed from
                // the stored size and is not recomputed.
                if (width > workArea.Width)
                {
                    width = size.Width;
                }

                if (height > workArea.Height)
                {
                    height = size.Height;
                }

                workArea = new Rectangle(left, top, width, height);
            }
            return workArea;
        }

        #endregion
    }
}
