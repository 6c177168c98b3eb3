/*
 * Database update step for the personal-data database that fills each Symbol's FullSymbol from its
 * raw SYMBOLBITMAP bytes. NeedUpdate must run first: for schema versions below 11 it loads all
 * symbols through the default unit of work and reports whether any lack FullSymbol. For other
 * versions it returns false without loading anything. DoUpdate then converts each missing image
 * and commits, or logs and returns false on any exception. The step runs after the schema update,
 * reports no progress, and raises no events.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using ValnoRo;
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.Schema;
using DevExpress.Xpo;


namespace BririZa.SelectionListManager.Updater
{
    internal class UpdateSymbol : IDatabaseUpdate
    {

        #region private Types

        /// <summary>
        /// Only NeedUpdate assigns this. If DoUpdate runs while it is unset, the Where call throws
        /// and DoUpdate returns false.
        /// </summary>
        private XPCollection<Symbol> _symbols;

        #endregion

        #region IDatabaseUpdate Members

        public string Caption
        {
            get { return "Symbole Update"; }
        }

        public GardatraDatabaseType DatabaseType
        {
            get { return GardatraDatabaseType.PersonalData; }
        }

        public string Description
        {
            get
            {
                return "Symbole werden inklusive Header in neuer Spalte als image abgelegt";
            }
        }

        public bool DoUpdate(SqlConnection connection)
        {
            try
            {
                // Only symbols still lacking FullSymbol are converted, so a repeated run skips
                // finished ones. Null source bytes yield null, leaving FullSymbol unset.
                foreach (Symbol symbol in _symbols.Where(symbol => symbol.FullSymbol == null))
                {
                    symbol.FullSymbol = CreateBitmap(symbol.SYMBOLBITMAP);
                }

                // All conversions are saved in a single commit of the same unit of work the
                // collection was loaded from.
                GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.CommitChanges();
                return true;
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error("Error in DoUpdate while SelectionListManager.Updater.UpdateSymbol", ex);
                return false;
            }
        }

        public bool NeedUpdate(SqlConnection connection, int databaseSchemaVersion)
        {
            if (databaseSchemaVersion < 11)
            {
                _symbols = new XPCollection<Symbol>(GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork);
                return _symbols.Any(symbol => symbol.FullSymbol == null);
            }
            
            return false;
        }

        public event UpdateErrorEventHandler OnError
        {
            // The empty accessors discard subscriptions, so handlers never hear from this step.
            add { }
            remove { }
        }

        public event UpdateErrorWithLinkEventHandler OnErrorWithInformation
        {
            add { }
            remove { }
        }

        public event UpdateProgressChangedEventHandler ProgressChanged
        {
            add { }
            remove { }
        }

        public bool ReportsProgress
        {
            get { return false; }
        }

        public bool ShowDescription
        {
            get { return false; }
        }

        public UpdatePoint UpdatePoint
        {
            get { return UpdatePoint.AfterSchemaUpdate; }
        }

        public System.Collections.Generic.IEnumerable<UpdateStep> UpdateSteps
        {
            get { return null; }
        }

        private Bitmap RemoveAlphaChannel(Bitmap source)
        {
            // Draws the source onto a white 24-bit RGB canvas of the same size, so transparent
            // source pixels become white. Logs and returns null if this fails.
            try
            {
                Bitmap noAlphaImage = new Bitmap(source.Size.Width, source.Size.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                Graphics g = Graphics.FromImage(noAlphaImage);
                g.FillRectangle(
                    new SolidBrush(Color.White),
                    0, 0, noAlphaImage.Width, noAlphaImage.Height);
                // The source is given the canvas resolution so that DrawImage at the origin does
                // not rescale it.
                source.SetResolution(noAlphaImage.HorizontalResolution, noAlphaImage.VerticalResolution);
                g.DrawImage(source, 0, 0);
                return noAlphaImage;
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error("Fehler in RemoveAlphaChannel", ex);
                return null;
            }
        }

        private Bitmap CreateBitmap(byte[] imageData)
        {
            if (imageData != null)
            {
                // here comes the bitmap binary data
                MemoryStream stream;
                Image imSource;
                Color c;
                // A fixed 14-byte prefix goes before the stored bytes so that the Bitmap
                // constructor can read the combined buffer. For example, 100 stored bytes give a
                // 114-byte buffer.
                byte[] bitmapHeaderSource = new byte[] { 0x42, 0x4d, 0x36, 0x03, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x36, 0x00, 0x00, 0x00 };
                int size = 0;
                if (imageData != null)
                {
                    size = imageData.GetLength(0);
                }

                byte[] tmp = new byte[size + bitmapHeaderSource.GetLength(0)];
                bitmapHeaderSource.CopyTo(tmp, 0);
                if (imageData != null)
                {
                    imageData.CopyTo(tmp, bitmapHeaderSource.GetLength(0));
                }

                stream = new MemoryStream(tmp);
                imSource = new Bitmap(stream);
                // If flattening fails and returns null, the following MakeTransparent call throws,
                // and DoUpdate's catch reports failure.
                imSource = RemoveAlphaChannel((Bitmap)imSource);
                // Pixels matching this color are made transparent in the flattened image, which is
                // what gets stored as FullSymbol.
                c = Color.FromArgb(0, 255, 255, 255);
                ((Bitmap)imSource).MakeTransparent(c);

                return (Bitmap)imSource;
            }

            return null;
        }

        #endregion
    }
}
