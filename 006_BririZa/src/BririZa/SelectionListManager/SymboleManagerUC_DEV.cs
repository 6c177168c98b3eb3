/*
 * Lists the Symbol records whose SUPERID matches a given id, either as an editable grid bound
 * straight to an XPO collection or, when _IsSymbolManager is set, as a read-only picker over
 * SymboleManagerSymbol copies headed by a no-symbol entry. The set-up calls (SetCanEdit,
 * SetIsSymbolManager, SelectedSymbolCaption) must come before Load, which reads them to build the
 * collection from the shared default unit of work. New, Copy and Import each stage a bitmap in
 * _NewSymbol, raise one of the _IsNew/_IsCopy/_IsImport flags and call AddNewRow, so InitNewRow
 * fills the new Symbol from that shared state; the caller clears the flag afterwards. Edits only
 * set _ChangesDone, and Closing commits them from Dispose or ReInit. Double-clicks hand the
 * focused caption to subscribers of the double-click event.
 */
#region Using directives

using DevExpress.Xpo;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using log4net;
using APDatabaseUI.SelectionListManager;
using ValnoRo;
using ValnoRo.Database.Schema;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Columns;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using Exception = System.Exception;
using Convert = System.Convert;
using System.Diagnostics;
using BririZa.SelectionListManager.Forms;

#endregion

namespace BririZa.SelectionListManager
{
    public partial class SymboleManagerUC_DEV : XtraUserControl
    {
        /// <summary>
        /// When false, Load disables both button panels and makes the grid read-only, so SetCanEdit
        /// has to be called before the control loads.
        /// </summary>
        private bool _CanEditSelLists = false;
        /// <summary>
        /// Set by every delete, rename, new, copy and import; Closing commits the unit of work only
        /// while this is true.
        /// </summary>
        private bool _ChangesDone;
        /// <summary>
        /// Written by the file dialog's FileOk handler, which sets it only for a 16x16 image;
        /// NewButton_Click reads it as soon as the modal dialog returns.
        /// </summary>
        private bool _NewSymbolLoaded;
        /// <summary>
        /// Bitmap staged for InitNewRow: the picked file, an imported file or the copied symbol's
        /// image.
        /// </summary>
        private Bitmap _NewSymbol;
        /// <summary>
        /// Pairs with _PreviousCellValue: CellValueChanging stores the name from before the edit
        /// once, and CellValueChanged clears this flag so the next edit captures afresh.
        /// </summary>
        private bool _PreviousCellValueStored;
        /// <summary>
        /// Only one of these three flags is true at a time, and only while AddNewRow runs; it tells
        /// InitNewRow where the new row's name comes from.
        /// </summary>
        private bool _IsImport;
        private bool _IsCopy;
        private bool _IsNew;
        private string _ImportName = "";
        private string _CopyName = "";
        /// <summary>
        /// Base name of the last file the import loop handled, so a file with the same base name
        /// right after it is skipped; the value survives between imports.
        /// </summary>
        private string _ImportLastAddedName = "";
        private string _PreviousCellValue = "";
        /// <summary>
        /// Set through SetParent; Dispose calls its Closed method after committing.
        /// </summary>
        private ICallBack MyParent = null;
        private bool _IsSymbolManager;
        private string _SymboleCaption = "";
        private Symbol _NoSymbol;

        /// <summary>
        /// Id the symbols are filtered on and the SUPERID given to new rows; a negative value makes
        /// Load query SUPERID 0.
        /// </summary>
        private int _selectedAwlId;

        /// <summary>
        /// Built with DeleteObjectOnRemove, so removing a row from the grid deletes the Symbol in
        /// the unit of work as well.
        /// </summary>
        private XPCollection<Symbol> Symbols { get; set; }

        /// <summary>
        /// Used for both Symbol Manager and Select Symbol
        /// </summary>
        public string SymbolCaption
        {
            get
            {
                return _SymboleCaption;
            }
            set
            {
                // The picker's no-symbol entry carries this resource text as its caption; mapping
                // it to "" means choosing "no symbol" yields an empty caption.
                if (Properties.Resources.NoSymbol.Equals(value))
                {
                    _SymboleCaption = "";
                    return;
                }
                _SymboleCaption = value;
            }
        }

        /// <summary>
        /// Caption to preselect in picker mode; Load passes it to SelectSymbolByName, so it must be
        /// set before the control loads.
        /// </summary>
        public string SelectedSymbolCaption { get; set; }

        public delegate void SendSelectedSymbolNameOnDoubleClickEvent(string selectedSymbolName);
        public event SendSelectedSymbolNameOnDoubleClickEvent? OnSendSelectedSymbolNameOnDoubleClick;
        /// <summary>
        /// Only stores the id; the data is queried later by the Load handler.
        /// </summary>
        public SymboleManagerUC_DEV(int selectedAwlId)
        {
            _selectedAwlId = selectedAwlId;
            InitializeComponent();
        }

        public void SetParent(object in_parent)
        {
            // The cast throws InvalidCastException when the object does not implement ICallBack;
            // null is accepted and leaves no parent.
            MyParent = (ICallBack)in_parent;
        }

        public void SetCanEdit(bool canEdit)
        {
            _CanEditSelLists = canEdit;
        }

        public void SetIsSymbolManager(bool isSymbolManager)
        {
            _IsSymbolManager = isSymbolManager;
        }
        /// <summary>
        /// Casts each row to SymboleManagerSymbol, so it only works on the picker's list. The first
        /// row whose Caption matches exactly, case included, is chosen; when none matches, row 0,
        /// the no-symbol entry, is used.
        /// </summary>
        public void SelectSymbolByName(string selectedSymbolName)
        {
            int rowHandleToSelect = 0;

            for (int i = 0; i < SymbolsGridView.RowCount; i++)
            {
                var symbol = SymbolsGridView.GetRow(i) as SymboleManagerSymbol;

                if (symbol!.Caption.Equals(selectedSymbolName))
                {
                    rowHandleToSelect = i;
                    break;
                }
            }

            // Clears any previous selection first so only the target row ends up selected.
            int[] selectedRows = SymbolsGridView.GetSelectedRows();

            foreach (int iSelectedIndex in selectedRows)
            {
                SymbolsGridView.UnselectRow(iSelectedIndex);
            }

            SymbolsGridView.FocusedRowHandle = rowHandleToSelect;
            SymbolsGridView.SelectRow(rowHandleToSelect);

            // With more than 17 rows the top row becomes the target row, capped at RowCount - 17;
            // for example with 30 rows a target of 20 gives top row 13 and a target of 5 gives top
            // row 5. With 17 rows or fewer the scroll position is left as is.
            if (SymbolsGridView.RowCount - 17 > 0)
            {
                if (SymbolsGridView.RowCount - 17 < rowHandleToSelect)
                {
                    SymbolsGridView.TopRowIndex = SymbolsGridView.RowCount - 17;
                }
                else
                {
                    SymbolsGridView.TopRowIndex = rowHandleToSelect;
                }
            }

            SymbolsGridView.MakeRowVisible(rowHandleToSelect, makeUncollapsedMasters: false);

        }

        public void ReInit(int selectedAwlId)
        {
            // Pending edits are committed before the list is rebuilt for the new id.
            if (_ChangesDone)
            {
                Closing();
            }

            _selectedAwlId = selectedAwlId;
            // Reuses the Load handler directly; it ignores sender and arguments, so null is fine.
            SymboleManagerUC_DEV_Load(null, null);
        }

        /// <summary>
        /// Builds detached rows for the picker: index 0 is the no-symbol entry with a null image,
        /// and each Symbol follows with SYMBOL0 as its caption. Changes to these rows never reach
        /// the database.
        /// </summary>
        private List<SymboleManagerSymbol> ConvertSymbolToSymboleManagerSymbol(XPCollection<Symbol> symbols)
        {
            var symboleManagerSymbols = new List<SymboleManagerSymbol>{ new ()
            {
                Caption = Properties.Resources.NoSymbol,
                Name = Properties.Resources.NoSymbol,
                FullSymbol = null
            } };

            symboleManagerSymbols.AddRange(symbols.Select(symbol => new SymboleManagerSymbol()
            {
                Caption = symbol.SYMBOL0,
                Name = symbol.Name,
                FullSymbol = symbol.FullSymbol
            }));

            return symboleManagerSymbols;
        }
        private void SymboleManagerUC_DEV_Load(object sender, System.EventArgs e)
        {
            try
            {
                if (!_CanEditSelLists)
                {
                    rightUpperPartPanelControl.Enabled = false;
                    panelControl2.Enabled = false;
                    SymbolsGridView.OptionsBehavior.Editable = false;
                    SymbolsGridView.OptionsBehavior.ReadOnly = true;
                }

                // Any negative id falls back to 0.
                int awlNumber = 0;
                if (_selectedAwlId >= 0)
                {
                    awlNumber = _selectedAwlId;
                }
                // Rows named 'DontShow' are left out of every list this control shows.
                var criteria = CriteriaOperator.Parse("Name != 'DontShow' AND SUPERID = " + awlNumber);

                var symbols = new XPCollection<Symbol>(GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork, criteria);
                symbols.DeleteObjectOnRemove = true;
                Symbols = symbols;

                // Picker mode hides the right-hand buttons, allows a single selection only, locks
                // the name column and binds the converted list instead of the live collection.
                if (_IsSymbolManager)
                {
                    var symbol = ConvertSymbolToSymboleManagerSymbol(Symbols);

                    rightUpperPartPanelControl.Enabled = false;
                    panelControl2.Enabled = false;
                    SymbolsGridView.OptionsSelection.MultiSelect = false;
                    NameColumn.OptionsColumn.AllowEdit = false;
                    SymbolsGridView.Focus();
                    RightPartPanelControl.Visible = false;

                    SymbolsGridControl.DataSource = symbol;
                    SelectSymbolByName(SelectedSymbolCaption);
                }
                else
                {
                    SymbolsGridControl.DataSource = Symbols;
                }
            }
            catch (Exception ex)
            {
                // Load failures are only logged; the grid then stays unbound.
                GardatraMain.Logger.Error("SymboleManager: Can't start", ex);
            }
        }

        private void CloseButton_Click(object sender, System.EventArgs e)
        {
            // Dispose runs Closing, so closing saves pending changes and notifies the parent.
            Dispose();
        }

        public void RemoveTMPNoSymbolObject()
        {
            // Only acts in picker mode and when _NoSymbol has been set; the removal goes through
            // Symbols, so DeleteObjectOnRemove applies.
            if (_IsSymbolManager && _NoSymbol != null)
            {
                Symbols.Remove(_NoSymbol);
            }
        }

        private void Closing()
        {
            try
            {
                // Commits the whole default unit of work, which Load also uses, so all pending
                // changes in it are saved together. On failure the error is logged and shown to
                // the user.
                if (_ChangesDone)
                {
                    GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.CommitChanges();
                }
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error("SymboleManager: Can't save changes to Database", ex);
                XtraMessageBox.Show(ex.Message, GardatraMain.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void DeleteRows()
        {
            try
            {
                // Two or more rows get a confirmation naming the count; a single row gets one
                // naming the symbol.
                if (SymbolsGridView.SelectedRowsCount < 1)
                {
                    return;
                }
                
                if (SymbolsGridView.SelectedRowsCount > 1)
                {
                    if (XtraMessageBox.Show(
                        string.Format(Properties.Resources.SymManS2, SymbolsGridView.SelectedRowsCount)
                        , GardatraMain.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }
                }
                else
                {
                    int[] selectedRows = SymbolsGridView.GetSelectedRows();
                    if (XtraMessageBox.Show(
                        string.Format(Properties.Resources.SymManS1, SymbolsGridView.GetRowCellValue(selectedRows[0], "Name"))
                        , GardatraMain.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }
                }
                // Rows leave the XPCollection, and DeleteObjectOnRemove turns that into deletes
                // saved by the next commit.
                SymbolsGridView.DeleteSelectedRows();

                _ChangesDone = true;
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error("SymboleManager: Can't delete selected rows", ex);
            }
        }

        private void gridControl1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // In picker mode the Delete key does nothing.
                if (!_IsSymbolManager)
                {
                    DeleteRows();
                }
            }
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            DeleteRows();
        }

        /// <summary>
        /// Opens the file read-only and draws it onto a white 24bpp canvas the same size, so
        /// transparent pixels turn white. The source resolution is matched to the canvas so
        /// DrawImage keeps the pixel size. Returns null on any failure.
        /// </summary>
        private Bitmap RemoveAlphaChannel(string fn)
        {
            try
            {
                var src = new Bitmap(new FileStream(fn, FileMode.Open, FileAccess.Read, FileShare.Read));

                var bitmap = new Bitmap(src.Size.Width, src.Size.Height, PixelFormat.Format24bppRgb);
                Graphics g = Graphics.FromImage(bitmap);
                g.FillRectangle(new SolidBrush(Color.White), 0, 0, bitmap.Width, bitmap.Height);
                src.SetResolution(bitmap.HorizontalResolution, bitmap.VerticalResolution);
                g.DrawImage(src, 0, 0); // overlays alphaChannel on white background.

                return bitmap;
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error("SymboleManager: Can't remove alpha channel", ex);
                return null;
            }
        }
        private void OpenFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            try
            {
                // Only a 16x16 image is accepted; a 32x32 file, for example, shows the warning
                // with 32 and 32 and leaves _NewSymbolLoaded false. The dialog still closes,
                // because e.Cancel is never set.
                _NewSymbol = RemoveAlphaChannel(OpenFileDialog.FileName);

                if (_NewSymbol != null)
                {
                    if (_NewSymbol.Size.Height == 16 && _NewSymbol.Size.Width == 16)
                    {
                        _NewSymbolLoaded = true;
                    }
                    else
                    {
                        XtraMessageBox.Show(string.Format(Properties.Resources.SymManS10, _NewSymbol.Size.Width.ToString(), _NewSymbol.Size.Height.ToString()),
                            Properties.Resources.SymManWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        _NewSymbolLoaded = false;
                    }
                }
                else
                {
                    _NewSymbolLoaded = false;
                }
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error("SymboleManager: Can't red new symbol", ex);
            }
        }

        private void NewButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Focusing the auto-filter row and emptying its Name cell removes a typed name
                // filter before the new row is added.
                SymbolsGridView.FocusedRowHandle = GridControl.AutoFilterRowHandle;
                SymbolsGridView.SetFocusedRowCellValue(SymbolsGridView.Columns[1], "");

                _NewSymbolLoaded = false;
                // ShowDialog is modal and FileOk runs inside it, so _NewSymbolLoaded is final when
                // it returns.
                OpenFileDialog.ShowDialog(this);
                if (_NewSymbolLoaded)
                {
                    // InitNewRow fires inside AddNewRow, so the flag only has to stay raised for
                    // that call.
                    _IsNew = true;
                    SymbolsGridView.AddNewRow();
                    _IsNew = false;
                }
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error("SymboleManager: Can't create new symbol", ex);
            }
        }
        /// <summary>
        /// Appends an increasing number to the original base until no row in the view has that
        /// name, compared case-insensitively. For example, if "tmp_Symbol" and "TMP_SYMBOL1" exist,
        /// the result is "tmp_Symbol2". On error the last candidate is returned.
        /// </summary>
        private string GetNextFreeName(string in_s)
        {
            string s = in_s;
            string sx = s;
            try
            {
                int i = 1;
                bool found = true;
                while (found)
                {
                    found = false;
                    for (int j = 0; j < SymbolsGridView.RowCount; j++)
                    {
                        string re = (string)SymbolsGridView.GetRowCellValue(j, SymbolsGridView.Columns["Name"]);
                        if (re != null && re.ToUpper().Equals(sx.ToUpper()))
                        {
                            sx = s + i.ToString();
                            i++;
                            found = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error("SymboleManager: Can't find next free name", ex);
            }

            return sx;
        }
        /// <summary>
        /// Fills the Symbol the collection has just created. Each branch converts _NewSymbol twice:
        /// FullSymbol gets a white-backed 24bpp copy and SYMBOLBITMAP gets the same image as BMP
        /// bytes without the file header. The branches differ only in the name: a free "tmp_Symbol"
        /// name, the file's base name or the "copy_" name.
        /// </summary>
        private void SymbolsGridView_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            try
            {
                if (_IsNew)
                {
                    string n = GetNextFreeName("tmp_Symbol");
                    Symbol row = (Symbol)SymbolsGridView.GetRow(e.RowHandle);
                    row.Name = n;
                    row.SUPERID = _selectedAwlId;
                    row.FullSymbol = RemoveAlphaChannel(_NewSymbol);
                    row.SYMBOLBITMAP = CutBitmapHeader(_NewSymbol);
                    _ChangesDone = true;
                }
                if (_IsImport)
                {
                    Symbol row = (Symbol)SymbolsGridView.GetRow(e.RowHandle);
                    row.Name = _ImportName;
                    row.SUPERID = _selectedAwlId;
                    row.FullSymbol = RemoveAlphaChannel(_NewSymbol);
                    row.SYMBOLBITMAP = CutBitmapHeader(_NewSymbol);
                    _ChangesDone = true;
                }
                if (_IsCopy)
                {
                    Symbol row = (Symbol)SymbolsGridView.GetRow(e.RowHandle);
                    row.Name = _CopyName;
                    row.SUPERID = _selectedAwlId;
                    row.FullSymbol = RemoveAlphaChannel(_NewSymbol);
                    row.SYMBOLBITMAP = CutBitmapHeader(_NewSymbol);
                    _ChangesDone = true;
                }
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error("SymboleManager: Can't initialise new symbol", ex);
            }
        }

        /// <summary>
        /// Opens the editor on the Name column of the focused row; the new name is checked later in
        /// CellValueChanged.
        /// </summary>
        private void RenameButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (SymbolsGridView.SelectedRowsCount == 0)
                {
                    return;
                }

                if (SymbolsGridView.SelectedRowsCount > 1)
                {
                    XtraMessageBox.Show(Properties.Resources.SymManS8, Properties.Resources.SymManWarning, MessageBoxButtons.OK);
                    return;
                }
                // Columns[1] is NameColumn, following the order in which the designer adds the
                // columns.
                SymbolsGridView.FocusedColumn = SymbolsGridView.Columns[1];
                SymbolsGridView.ShowEditor();
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error("SymboleManager: Can't initialise column to rename", ex);
            }
        }
        /// <summary>
        /// Returns every row handle in the view whose Name equals symbolName, ignoring case; an
        /// empty list on error.
        /// </summary>
        private List<int> FindAllRowHandle(string symbolName)
        {
            var foundsHandle = new List<int>();
            try
            {
                for (int j = 0; j < SymbolsGridView.RowCount; j++)
                {
                    string re = (string)SymbolsGridView.GetRowCellValue(j, SymbolsGridView.Columns["Name"]);
                    if (re != null && re.ToUpper().Equals(symbolName.ToUpper()))
                    {
                        foundsHandle.Add(j);
                    }
                }
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error("SymboleManager: Can't find all rowHandlers with the same value", ex);
            }
            return foundsHandle;
        }

        /// <summary>
        /// Checks the name the grid has just written into the Symbol after trimming it and
        /// stripping illegal characters. The edited row already holds the new name, so a single
        /// match on e.RowHandle is expected. A single match on another row, or two or more matches,
        /// means the name is taken: the previous name is restored, with a message that depends on
        /// whether illegal characters were also present. A free name that had illegal characters is
        /// stored in its cleaned form.
        /// </summary>
        private void SymbolsGridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            var sym = (Symbol)SymbolsGridView.GetRow(e.RowHandle);
            string cellValue = sym.Name.Trim();
            SelectionListMessageType messageId = SelectionListMessageType.EverythingOk;
            bool haveWrongSigns = SelectionManagerHelper.HaveSymbolnameWrongSigns(cellValue);
            if (haveWrongSigns)
            {
                cellValue = SelectionManagerHelper.ReplaceIllegalCharacter(cellValue, string.Empty);
            }
            List<int> foundsHandle = FindAllRowHandle(cellValue);
            if (foundsHandle.Count == 1 && foundsHandle[0] != e.RowHandle || foundsHandle.Count > 1)
            {
                messageId = haveWrongSigns ? SelectionListMessageType.ContainsIllegalSingRestorePrewValue : SelectionListMessageType.NameExist;
                sym.Name = _PreviousCellValue;
                _PreviousCellValueStored = false;
            }
            else if (haveWrongSigns)
            {
                messageId = SelectionListMessageType.ContainsIllegalSign;
                sym.Name = cellValue;
            }
            // Every message is formatted with the cleaned, trimmed name, even when the previous
            // name was restored.
            if (messageId != SelectionListMessageType.EverythingOk)
            {
                string msg = "";
                switch (messageId)
                {
                    case SelectionListMessageType.ContainsIllegalSign:
                        msg = Properties.Resources.SysMan_IllegalSign;
                        break;
                    case SelectionListMessageType.ContainsIllegalSingRestorePrewValue:
                        msg = Properties.Resources.SysMan_IllegalGingAndrestorePrewValue;
                        break;
                    case SelectionListMessageType.NameExist:
                        msg = Properties.Resources.SysMan_NameExist;
                        break;
                }
                XtraMessageBox.Show(
                    string.Format(msg, cellValue)
                    , GardatraMain.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Resets the capture so the next edit records its own starting value.
            _PreviousCellValueStored = false;
            _ChangesDone = true;
        }

        /// <summary>
        /// CellValueChanging can fire several times during one edit; the flag makes sure only the
        /// value from before the first change is kept.
        /// </summary>
        private void SymbolsGridView_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            if (!_PreviousCellValueStored)
            {
                var row = (Symbol)SymbolsGridView.GetRow(e.RowHandle);
                // Returns early when the handle has no data row, so nothing is stored for it.
                if (row == null) { return; }
                _PreviousCellValue = row.Name;
                _PreviousCellValueStored = true;
            }
        }

        /// <summary>
        /// True when a file named after any symbol's Name plus ".bmp" already exists in the folder.
        /// Casting DataSource to XPCollection limits this to the manager mode.
        /// </summary>
        private bool SameImageFileExist(string directoryName)
        {
            return ((from Symbol symbole in (XPCollection<Symbol>)SymbolsGridControl.DataSource select directoryName + "\\" + symbole.Name + ".bmp").Any(File.Exists));
        }

        /// <summary>
        /// Writes each symbol as a 24bpp BMP, drawing it unscaled over white and overwriting any
        /// file of the same name. Characters invalid in file names become '_', so a name like "a:b"
        /// on Windows saves as "a_b.bmp". Any exception stops the loop part way, is logged, and
        /// skips both the success message and the Explorer window.
        /// </summary>
        private void ExportSymbols(string directoryName)
        {
            // Start Export Symbols
            try
            {   
                foreach (Symbol? symbol in (XPCollection<Symbol>) SymbolsGridControl.DataSource)
                {
                    string fileName = symbol!.Name;  
                    
                    // Characters that are not allowed in file names and replace by underscore
                    char[] invalidChars = Path.GetInvalidFileNameChars().ToList().ToArray();
                    foreach (char invalidChar in invalidChars)
                    {
                        fileName = fileName.Replace(invalidChar, '_');
                    }


                    fileName = fileName + ".bmp";
                    string filePath = Path.Combine(directoryName, fileName);
                    var src = new Bitmap(symbol!.FullSymbol!.Width, symbol!.FullSymbol!.Height, PixelFormat.Format24bppRgb);
                    Graphics g = Graphics.FromImage(src);

                    g.Clear(Color.White);
                    g.DrawImageUnscaled(symbol!.FullSymbol, 0, 0);
                    
                    src.Save(filePath, ImageFormat.Bmp);
                }

            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error("SymboleManager: ExportSymbols", ex);
                return;
            }
            XtraMessageBox.Show(Properties.Resources.SymManS9, GardatraMain.MessageBoxTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Opens the folder the dialog returned, which is the same folder both callers pass in.
            System.Diagnostics.Process.Start("explorer.exe", FolderBrowserDialog.SelectedPath);
            // End Export Symbol
        }

        /// <summary>
        /// Names with illegal characters are first offered to the WrongSignsInSymbolName dialog,
        /// and Cancel there stops the export. When files would be overwritten, only Yes exports; No
        /// and Cancel both stop.
        /// </summary>
        private void ExportButton_Click(object sender, EventArgs e)
        {
            try
            {
                WrongSignsInSymbolName f = new WrongSignsInSymbolName();
                if (f.HaveSymbolnamesWrongSigns(Symbols))
                {
                    f.Symbols = Symbols;
                    if (f.ShowDialog(this) == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                if (FolderBrowserDialog.ShowDialog(this) != DialogResult.OK) return;
                if (SameImageFileExist(FolderBrowserDialog.SelectedPath))
                {
                    if (XtraMessageBox.Show(Properties.Resources.SymManSameImageNameExist
                    , Properties.Resources.SymManWarning, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        ExportSymbols(FolderBrowserDialog.SelectedPath);
                    }
                }
                else
                {
                    ExportSymbols(FolderBrowserDialog.SelectedPath);
                }

            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error("SymboleManager: Can't export Symbols", ex);
            }
        }

        /// <summary>
        /// Runs three passes over the .bmp, .gif, .jpg and .png files in the chosen folder. The
        /// first pass asks once if any base name already exists, the second asks once if any image
        /// is not 16x16, and answering No to either ends the import. The third pass adds only files
        /// whose base name is still free and whose image is 16x16; the rest are skipped, not
        /// replaced.
        /// </summary>
        private void ImportButton_Click(object sender, EventArgs e)
        {
            //Start Import Symbols
            try
            {
                if (FolderBrowserDialog.ShowDialog(this) != DialogResult.OK) return;
                var dir = new DirectoryInfo(FolderBrowserDialog.SelectedPath);
                FileInfo[] bmps = dir.GetFiles("*.bmp");
                FileInfo[] gifs = dir.GetFiles("*.gif");
                FileInfo[] jpgs = dir.GetFiles("*.jpg");
                FileInfo[] pngs = dir.GetFiles("*.png");
                var files = new List<FileInfo>();
                files.AddRange(bmps);
                files.AddRange(gifs);
                files.AddRange(jpgs);
                files.AddRange(pngs);
                foreach (var f in files)
                {
                    // Drops the last four characters, so "arrow.png" gives "arrow".
                    string fileName = f.Name.Substring(0, f.Name.Length - 4);
                    // LocateByDisplayText returns int.MinValue when no row in the view has that
                    // name.
                    if (SymbolsGridView.LocateByDisplayText(0, SymbolsGridView.Columns["Name"], fileName) != int.MinValue)
                    {
                        string str = Properties.Resources.SymbolNameExists.Replace("{REPLACE}", Environment.NewLine);
                        if (XtraMessageBox.Show(this, str, Properties.Resources.SelList_Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) return;
                        else break;
                    }
                }
                foreach (var f in files)
                {
                    Bitmap? bm = new Bitmap(f.FullName);
                    if (bm != null)
                    {
                        // Valid files are passed over; the first wrong-sized file triggers one
                        // prompt, after which the check ends.
                        if (bm.Size.Height == 16 && bm.Size.Width == 16) continue;
                        else
                        {
                            string str = Properties.Resources.SymbolSizeIsWrong.Replace("{REPLACE}", Environment.NewLine);
                            if (XtraMessageBox.Show(this, str, GardatraMain.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) return;
                            else break;
                        }
                    }
                }
                foreach (FileInfo f in files)
                {
                    string fileName = f.Name.Substring(0, f.Name.Length - 4);
                    
                    if (SymbolsGridView.LocateByDisplayText(0, SymbolsGridView.Columns["Name"], fileName) == int.MinValue)
                    {
                        if (_ImportLastAddedName != fileName)
                        {
                            // The flag and _ImportName are read by InitNewRow during AddNewRow.
                            _IsImport = true;
                            _ImportName = fileName;
                            _NewSymbol = new Bitmap(f.FullName);
                            if (_NewSymbol != null)
                            {
                                if (_NewSymbol.Size.Height == 16 && _NewSymbol.Size.Width == 16)
                                {
                                    // Files of any other size are still recorded in
                                    // _ImportLastAddedName but get no row.
                                    SymbolsGridView.AddNewRow();
                                }
                            }
                            _ImportLastAddedName = fileName;
                            _IsImport = false;
                        }
                    }
                }
                XtraMessageBox.Show(this, Properties.Resources.SymbolImportDone, GardatraMain.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error("SymboleManager: Can't import Symbols", ex);
            }
            //End Import Symbols
        }

        private void CopyButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Works on exactly one selected row; several rows show a warning and nothing is
                // copied.
                int[] selRows = SymbolsGridView.GetSelectedRows();
                if (selRows.Length == 0)
                {
                    return;
                }

                if (selRows.Length > 1)
                {
                    XtraMessageBox.Show(this, Properties.Resources.SymManS8, Properties.Resources.SymManWarning, MessageBoxButtons.OK);
                    return;
                }

                // The source row is read before the filter is cleared, since clearing it can
                // change which row a handle points to.
                Symbol row = (Symbol)SymbolsGridView.GetRow(selRows[0]);
                SymbolsGridView.FocusedRowHandle = GridControl.AutoFilterRowHandle;
                SymbolsGridView.SetFocusedRowCellValue(SymbolsGridView.Columns[1], "");
                // For example, copying "Arrow" gives "copy_Arrow", or "copy_Arrow1" if that name
                // is taken.
                _CopyName = GetNextFreeName("copy_" + row.Name);
                // InitNewRow redraws this bitmap into new objects, so the copy does not share the
                // source's image.
                _NewSymbol = row.FullSymbol;
                _IsCopy = true;
                SymbolsGridView.AddNewRow();
                _IsCopy = false;
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error("SymboleManager: Can't copy Symbol", ex);
            }
        }

        private void SymbolsGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            const int AutoFilterRowHandle = DevExpress.XtraGrid.GridControl.AutoFilterRowHandle;
            const int NewItemRowHandle = DevExpress.XtraGrid.GridControl.NewItemRowHandle;
            var focusedRowHandle = e.FocusedRowHandle;

            // The filter row, the new-item row and the invalid handle all clear the caption; other
            // rows supply Caption in picker mode and Name in manager mode.
            if (focusedRowHandle is not AutoFilterRowHandle and not NewItemRowHandle and not int.MinValue)
            {
                if (_IsSymbolManager)
                {
                    var symbol = SymbolsGridView.GetRow(e.FocusedRowHandle) as SymboleManagerSymbol;
                    SymbolCaption = symbol != null ? symbol.Caption : "";
                }
                else
                {
                    var symbol = SymbolsGridView.GetRow(e.FocusedRowHandle) as Symbol;
                    SymbolCaption = symbol != null ? symbol.Name : "";
                }
            }
            else
            {
                SymbolCaption = "";
            }
        }

        /// <summary>
        /// Raises the double-click event when it has subscribers; exceptions thrown by subscribers
        /// are logged and not passed on.
        /// </summary>
        private void SendSelectedSymbolNameOnDoubleClick(string selectedSymbolName)
        {
            try
            {
                if (OnSendSelectedSymbolNameOnDoubleClick != null)
                {
                    OnSendSelectedSymbolNameOnDoubleClick(selectedSymbolName);
                }
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error("Fehler in Table in SendSelectedSymbolNameOnDoubleClick ", ex);
            }
        }

        private void SymbolsGridView_DoubleClick(object sender, EventArgs e)
        {
            // Sends whatever caption focus last produced, which is "" for the no-symbol entry or a
            // special row.
            SendSelectedSymbolNameOnDoubleClick(SymbolCaption);
        }

        /// <summary>
        /// Saves a white-backed 24bpp copy as BMP in memory and strips the 14-byte BMP file header,
        /// so the result starts at the info header. A 16x16 image, for example, gives 14 + 40 + 16
        /// × 48 = 822 bytes, and 808 are returned. A null bitmap gives null.
        /// </summary>
        private byte[] CutBitmapHeader(Bitmap in_bitmap)
        {
            if (in_bitmap != null)
            {
                in_bitmap = RemoveAlphaChannel(in_bitmap);
                var s = new MemoryStream();
                in_bitmap.Save(s, ImageFormat.Bmp);
                s.Flush();
                var bipmapBits = s.ToArray();
                var bitmapInnerBits = new byte[bipmapBits.Length - 14];

                // The copy only happens when the stream starts with the "BM" signature.
                if (bipmapBits.Length > 3
                    && bipmapBits[0] == 66 //B
                    && bipmapBits[1] == 77) //M
                {
                    Buffer.BlockCopy(bipmapBits, 14, bitmapInnerBits, 0, bipmapBits.Length - 14);
                }
                return bitmapInnerBits;
            }
            return null;
        }

        /// <summary>
        /// Same conversion as the file-name overload, applied to a bitmap already in memory.
        /// </summary>
        private Bitmap RemoveAlphaChannel(Bitmap source)
        {
            try
            {
                var bitmap = new Bitmap(source.Size.Width, source.Size.Height, PixelFormat.Format24bppRgb);
                Graphics g = Graphics.FromImage(bitmap);
                g.FillRectangle(new SolidBrush(Color.White), 0, 0, bitmap.Width, bitmap.Height);
                source.SetResolution(bitmap.HorizontalResolution, bitmap.VerticalResolution);
                g.DrawImage(source, 0, 0); // overlays alphaChannel on white background.
                return bitmap;
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error("Fehler in RemoveAlphaChannel" , ex);
                return null;
            }
        }

        /// <summary>
        /// Plain row type for the picker list; it is not persisted, and Caption is what selection
        /// and double-click report.
        /// </summary>
        internal class SymboleManagerSymbol
        {
            public string Name { get; set; }

            public string Caption { get; set; }

            public Bitmap FullSymbol { get; set; }
        }
    }
}
