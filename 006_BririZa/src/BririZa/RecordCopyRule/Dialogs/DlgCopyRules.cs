/*
 * Shows the copy rules of one table, which the user picks in a toolbar combo box, and lets the
 * user create, edit, delete, reorder and switch rules on or off. On load the combo box is filled
 * with the controller's available tables and set to the constructor's table or to the first entry.
 * That value change binds the grid to the controller's rules for the chosen table. Each button
 * handler reads the focused grid row, acts through the controller, and then puts focus back on the
 * rule by its caption. Grid events enable the buttons and turn raw sequence, type, field and
 * active values into readable cells. Closing the form resets the data layer cache of both copy
 * rule tables.
 */
namespace BririZa.RecordCopyRule.Dialogs
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;

    using BririZa.RecordCopyRule.Classes;

    using ValnoRo;
    using ValnoRo.Database.Interfaces;
    using ValnoRo.Database.Schema;
    using ValnoRo.Help.Interfaces;
    using ValnoRo.UserControlLib.BusinessObjects;
    using ValnoRo.UserControlLib.Interfaces;
    using ValnoRo.Utilities;

    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;

    /// <summary>
    ///   Dialog zur Verwaltung von Kopierregeln.
    /// </summary>
    public class DlgCopyRules : XtraForm
    {
        /// <summary>
        /// Resolved once in the constructor and used for every data operation in the dialog:
        /// listing tables and rules, creating, committing, discarding, deleting and reordering
        /// rules.
        /// </summary>
        private readonly ICopyRuleController _controller;
        /// <summary>
        /// Table to preselect when the dialog loads. It may be null, and then Load falls back to
        /// the first entry of the combo box.
        /// </summary>
        private readonly TableInfo _selectedTable;

        /// <summary>
        ///   Initialisiert eine neue Instanz der <see cref="DlgCopyRules" /> Klasse.
        /// </summary>
        /// <param name="selectedTable">
        ///   Tabelle, die beim Öffnen des Dialogs ausgewählt wird.
        /// </param>
        public DlgCopyRules(TableInfo selectedTable)
        {
            // InitializeComponent has to run first, because it creates the controls and wires the
            // event handlers that the later steps and Load rely on.
            this.InitializeComponent();
            this._controller = GardatraMain.Container.ResolveType<ICopyRuleController>();
            this._selectedTable = selectedTable;
            FormPositionHelper.RestorePostionFromRegistry(this, true, true, FormStartPosition.Manual);
        }

        /// <summary>
        ///   Ruft die Online-Hilfe auf.
        /// </summary>
        private void CallHelp()
        {
            // The help manager is resolved on every call, and help is silently skipped when the
            // container returns null. The help topic is keyed by the assembly name and the form's
            // Name, which InitializeComponent sets to "DlgCopyRules".
            IGardatraHelpManager helpManager = GardatraMain.Container.ResolveType<IGardatraHelpManager>();

            if (helpManager != null)
                helpManager.CallHelp(Assembly.GetAssembly(this.GetType()).GetName().Name, this.Name);
        }

        /// <summary>
        ///   Gibt die aktuell ausgewählte Kopierregel zurück.
        /// </summary>
        /// <returns>
        ///   Gibt die aktuell ausgewählte Kopierregel zurück.
        ///   Wenn keine Kopierregel ausgewählt ist, wird NULL zurückgegeben.
        /// </returns>
        private CopyRule GetSelectedRule()
        {
            // The "as" cast gives null when no row is focused, for example in an empty grid. Every
            // handler that acts on a rule checks for that null before doing anything.
            return this.gridViewRules.GetFocusedRow() as CopyRule;
        }

        /// <summary>
        ///   Gibt die aktuell ausgewählte Tabelle zurück.
        /// </summary>
        /// <returns>
        ///   Gibt die aktuell ausgewählte Tabelle zurück.
        /// </returns>
        private TableInfo GetSelectedTable()
        {
            // The combo items are the TableInfo objects that Load adds, so the cast yields that
            // object. Before Load has set a value it yields null.
            return this.barTableComboBox.EditValue as TableInfo;
        }

        /// <summary>
        ///   Verwaltet die Aktivierungsschaltfläche.
        /// </summary>
        private void ManageActivateButton()
        {
            CopyRule copyRule = this.GetSelectedRule();

            // The button offers the opposite of the current state: an active rule shows the
            // unchecked image with the deactivate text, and an inactive rule shows the checked
            // image with the activate text. With no rule, image and text stay as they are, while
            // FocusedRowChanged disables the button.
            if (copyRule != null && copyRule.Active)
            {
                this.buttonActivate.Image = Properties.Resources.checkbox_unchecked;
                this.buttonActivate.Text = Properties.Resources.DlgCopyRules_ManageActivateButton__Deaktivieren;
            }
            else if (copyRule != null && !copyRule.Active)
            {
                this.buttonActivate.Image = Properties.Resources.checkbox;
                this.buttonActivate.Text = Properties.Resources.DlgCopyRules_ManageActivateButton_A_ktivieren;
            }
        }

        /// <summary>
        ///   Selektiert die angegebene Kopierregel.
        /// </summary>
        /// <param name="rule">
        ///   Kopierregel, die zu selektieren ist.
        /// </param>
        private void SelectCopyRule(CopyRule rule)
        {
            // The lookup matches on the Caption column value and not on the object, so when two
            // rules share a caption, the row that LocateByValue returns gets focus.
            int rowHandle = this.gridViewRules.LocateByValue(this.gridColCaption.FieldName, rule.Caption);

            // A caption that is not found gives int.MinValue, and the current focus is then left
            // unchanged.
            if (rowHandle != int.MinValue)
                this.gridViewRules.FocusedRowHandle = rowHandle;
        }

        /// <summary>
        ///   Wird aufgerufen, wenn der Wert der Tabellen-Combobox geändert wird.
        /// </summary>
        /// <param name="sender">
        ///   Objekt, das den Aufruf erzeugt hat.
        /// </param>
        /// <param name="e">
        ///   Objekt mit Ereignisdaten.
        /// </param>
        private void OnBarTableComboBox_EditValueChanged(object sender, EventArgs e)
        {
            // This is the only place the grid gets rows. It runs when Load assigns the initial
            // table and on every later pick, each time replacing the data source with the
            // controller's rules for that table.
            this.gridControl1.DataSource = this._controller.GetCopyRules(this.GetSelectedTable());
        }

        /// <summary>
        ///   Wird aufgerufen, wenn auf die Schaltfläche zum ändern des Aktivierungszustandes der Kopierregel geklickt wird.
        /// </summary>
        /// <param name="sender">
        ///   Objekt, das den Aufruf erzeugt hat.
        /// </param>
        /// <param name="e">
        ///   Objekt mit Ereignisdaten.
        /// </param>
        private void OnButtonActivate_Click(object sender, EventArgs e)
        {
            CopyRule copyRule = this.GetSelectedRule();

            if (copyRule != null)
            {
                // The flag is flipped on the bound object first. The button label is refreshed
                // right away, UpdateCurrentRow lets the grid pick up the new value so the active
                // cell redraws, and only then is the change committed and the focus restored by
                // caption.
                copyRule.Active = !copyRule.Active;
                this.ManageActivateButton();
                this.gridViewRules.UpdateCurrentRow();
                this._controller.CommitChanges(copyRule);
                this.SelectCopyRule(copyRule);
            }
        }

        /// <summary>
        ///   Wird aufgerufen, wenn auf die <b>Schließen</b> Schaltfläche geklickt wird.
        /// </summary>
        /// <param name="sender">
        ///   Objekt, das den Aufruf erzeugt hat.
        /// </param>
        /// <param name="e">
        ///   Objekt mit Ereignisdaten.
        /// </param>
        private void OnButtonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        ///   Wird aufgerufen, wenn der Dialog geschlossen wurde.
        /// </summary>
        /// <param name="sender">
        ///   Objekt, das den Aufruf erzeugt hat.
        /// </param>
        /// <param name="e">
        ///   Objekt mit Ereignisdaten.
        /// </param>
        private void OnDlgCopyRules_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The cast to the internal interface is needed because ResetDataLayerCache is called
            // through IDatabaseControllerIntern, not through the resolved IDatabaseController.
            IDatabaseControllerIntern databaseController = GardatraMain.Container.ResolveType<IDatabaseController>() as IDatabaseControllerIntern;

            // Both copy rule tables are reset in the data layer cache on closing, however the
            // dialog is closed, so later reads pick up the changes made in this dialog instead of
            // cached rows.
            databaseController.ResetDataLayerCache("AP_COPYRULE");
            databaseController.ResetDataLayerCache("AP_COPYRULE_DETAIL");
        }

        /// <summary>
        ///   Wird aufgerufen, wenn auf die <b>Löschen</b> Schaltfläche geklickt wird.
        /// </summary>
        /// <param name="sender">
        ///   Objekt, das den Aufruf erzeugt hat.
        /// </param>
        /// <param name="e">
        ///   Objekt mit Ereignisdaten.
        /// </param>
        private void OnButtonDeleteRule_Click(object sender, EventArgs e)
        {
            CopyRule copyRule = this.GetSelectedRule();

            if (copyRule != null)
            {
                // The confirmation text comes from a format resource, with the rule's caption
                // passed as its argument.
                string msg = string.Format(Properties.Resources.DlgCopyRules_OnButtonDeleteRule_Click, copyRule.Caption);
                DialogResult result = XtraMessageBox.Show(msg, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                // Only an explicit Yes deletes the rule. No leaves everything unchanged, and focus
                // is not restored afterwards.
                if (result == DialogResult.Yes)
                    this._controller.Delete(copyRule);
            }
        }

        /// <summary>
        ///   Wird aufgerufen, wenn auf die <b>Bearbeiten</b> Schaltfläche geklickt wird.
        /// </summary>
        /// <param name="sender">
        ///   Objekt, das den Aufruf erzeugt hat.
        /// </param>
        /// <param name="e">
        ///   Objekt mit Ereignisdaten.
        /// </param>
        private void OnButtonEditRule_Click(object sender, EventArgs e)
        {
            CopyRule copyRule = this.GetSelectedRule();

            if (copyRule != null)
            {
                // The wizard works on the same CopyRule instance that is bound to the grid.
                DlgCopyRuleWizard dlgEdit = new DlgCopyRuleWizard(DlgCopyRuleWizard.DialogMode.Edit, copyRule);

                // OK commits the rule through the controller. Any other result, such as Cancel or
                // closing the wizard window, hands the rule to DiscardChanges instead. Focus is
                // restored by caption in both cases.
                if (dlgEdit.ShowDialog(this) == DialogResult.OK)
                    this._controller.CommitChanges(copyRule);
                else
                    this._controller.DiscardChanges(copyRule);

                this.SelectCopyRule(copyRule);
            }
        }

        /// <summary>
        ///   Wird aufgerufen, wenn auf die <b>nach unten verschieben</b> Schaltfläche geklickt wird.
        /// </summary>
        /// <param name="sender">
        ///   Objekt, das den Aufruf erzeugt hat.
        /// </param>
        /// <param name="e">
        ///   Objekt mit Ereignisdaten.
        /// </param>
        private void OnButtonMoveDown_Click(object sender, EventArgs e)
        {
            CopyRule copyRule = this.GetSelectedRule();

            if (copyRule != null)
            {
                // The boolean tells ChangeSequence the direction: false here for moving down, true
                // in OnButtonMoveUp_Click for moving up. The moved rule is then refocused by its
                // caption.
                this._controller.ChangeSequence(copyRule, false);
                this.SelectCopyRule(copyRule);
            }
        }

        /// <summary>
        ///   Wird aufgerufen, wenn auf die <b>nach oben verschieben</b> Schaltfläche geklickt wird.
        /// </summary>
        /// <param name="sender">
        ///   Objekt, das den Aufruf erzeugt hat.
        /// </param>
        /// <param name="e">
        ///   Objekt mit Ereignisdaten.
        /// </param>
        private void OnButtonMoveUp_Click(object sender, EventArgs e)
        {
            CopyRule copyRule = this.GetSelectedRule();

            if (copyRule != null)
            {
                this._controller.ChangeSequence(copyRule, true);
                this.SelectCopyRule(copyRule);
            }
        }

        /// <summary>
        ///   Wird aufgerufen, wenn auf die <b>Neu</b> Schaltfläche geklickt wird.
        /// </summary>
        /// <param name="sender">
        ///   Objekt, das den Aufruf erzeugt hat.
        /// </param>
        /// <param name="e">
        ///   Objekt mit Ereignisdaten.
        /// </param>
        private void OnButtonNewRule_Click(object sender, EventArgs e)
        {
            // The controller creates the rule for the currently selected table before the wizard
            // opens. If the wizard does not end with OK, the rule is deleted again through the
            // controller, so a cancelled new rule is not kept.
            CopyRule copyRule = this._controller.Create(this.GetSelectedTable());
            DlgCopyRuleWizard dlgNew = new DlgCopyRuleWizard(DlgCopyRuleWizard.DialogMode.New, copyRule);

            if (dlgNew.ShowDialog(this) == DialogResult.OK)
                this._controller.CommitChanges(copyRule);
            else
                this._controller.Delete(copyRule);
        }

        /// <summary>
        ///   Wird aufgerufen, wenn der Dialog geladen wird.
        /// </summary>
        /// <param name="sender">
        ///   Objekt, das den Aufruf erzeugt hat.
        /// </param>
        /// <param name="e">
        ///   Objekt mit Ereignisdaten.
        /// </param>
        private void OnDlgCopyRules_Load(object sender, EventArgs e)
        {
            // Tables come from the controller, and the repository item has Sorted set, so the list
            // is shown in sorted order whatever order the controller returns.
            this.barTableComboBoxRep.Items.AddRange(this._controller.GetAvailableTables().ToList());
            // Setting EditValue raises EditValueChanged, which fills the grid. When the
            // constructor got null, the first (sorted) table is chosen, so the grid is already
            // bound when the dialog appears.
            this.barTableComboBox.EditValue = this._selectedTable ?? this.barTableComboBoxRep.Items[0];
        }

        /// <summary>
        ///   Wird aufgerufen, wenn der Anzeigetext einer Zelle im Gridview ermittelt wird.
        /// </summary>
        /// <param name="sender">
        ///   Objekt, das den Aufruf erzeugt hat.
        /// </param>
        /// <param name="e">
        ///   Objekt mit Ereignisdaten.
        /// </param>
        private void OnGridViewRules_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Only three columns get custom text. The Caption and Active columns keep their
            // default text, and the Active column is painted in CustomDrawCell.
            if (e.Column == this.gridColType)
            {
                if (e.Value is CopyRuleType)
                {
                    // The raw CopyRuleType enum value is matched against the entries of
                    // DisplayActionType.GetAll. If none matches, the default text of the enum
                    // stays.
                    DisplayActionType action = DisplayActionType.GetAll().FirstOrDefault(t => t.Action == (CopyRuleType)e.Value);

                    if (action != null)
                    {
                        e.DisplayText = action.DisplayName;
                        return;
                    }
                }
            }
            else if (e.Column == this.gridColField)
            {
                // The column holds a logical field name. It is turned into the schema's display
                // name for the currently selected table, and a null or empty name keeps the
                // default text.
                if (!string.IsNullOrEmpty(e.Value as string))
                {
                    IDatabaseSchema schema = GardatraMain.Container.ResolveType<IDatabaseSchema>();

                    e.DisplayText = schema.GetFieldByLogicalName(this.GetSelectedTable(), e.Value as string).DisplayName;
                    return;
                }
            }
            else if (e.Column == this.gridColSequence && e.Value is int)
            {
                // The sequence is stored zero-based and shown one-based with a trailing period: a
                // stored 0 shows as "1." and a stored 4 as "5.".
                e.DisplayText = $"{(int)e.Value + 1}.";
            }
        }

        /// <summary>
        ///   Wird aufgerufen, wenn eine Zelle gezeichnet wird.
        /// </summary>
        /// <param name="sender">
        ///   Objekt, das den Aufruf erzeugt hat.
        /// </param>
        /// <param name="e">
        ///   Objekt mit Ereignisdaten.
        /// </param>
        private void OnGridViewRules_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // IsDataRow keeps the custom painting to real data rows. Setting Handled then stops
            // the grid from drawing its default text for the Active value on top of the image.
            if (e.Column == this.gridColActive && this.gridViewRules.IsDataRow(e.RowHandle))
            {
                CopyRule rule = this.gridViewRules.GetRow(e.RowHandle) as CopyRule;

                // A 16 by 16 image is centered horizontally and aligned to the cell top. For a
                // cell with left 100 and width 60 the image starts at 100 + 30 - 8 = 122.
                if (rule != null && rule.Active)
                    e.Cache.DrawImage(Properties.Resources.checkbox, new Rectangle(e.Bounds.Left + e.Bounds.Width / 2 - 8, e.Bounds.Top, 16, 16));
                else
                    e.Cache.DrawImage(Properties.Resources.checkbox_unchecked, new Rectangle(e.Bounds.Left + e.Bounds.Width / 2 - 8, e.Bounds.Top, 16, 16));

                e.Handled = true;
            }
        }

        /// <summary>
        ///   Wird aufgerufen, wenn der Hintergrund des leeren Gridviews gezeichnet wird.
        /// </summary>
        /// <param name="sender">
        ///   Objekt, das den Aufruf erzeugt hat.
        /// </param>
        /// <param name="e">
        ///   Objekt mit Ereignisdaten.
        /// </param>
        private void OnGridViewRules_CustomDrawEmptyForeground(object sender, CustomDrawEventArgs e)
        {
            string text = Properties.Resources.DlgCopyRules_OnGridViewRules_CustomDrawEmptyForeground_Keine_Kopierregeln_vorhanden;
            // The font follows the grid's font family at 14 point bold. The using block disposes
            // it after drawing, because this runs on every repaint of an empty grid.
            using (Font font = new Font(e.Appearance.Font.Name, 14, FontStyle.Bold))
            {
                SizeF size = e.Cache.CalcTextSize(text, font);
                // The text is centered in the empty area. Example: bounds width 400, height 200, Y
                // 0 and text size 180 by 20 give x = 200 - 90 = 110 and y = 100 - 10 = 90.
                Rectangle rect = new Rectangle(
                    Convert.ToInt32(e.Bounds.Width / 2f - size.Width / 2f),
                    Convert.ToInt32(e.Bounds.Y + e.Bounds.Height / 2f - size.Height / 2f),
                    Convert.ToInt32(size.Width),
                    Convert.ToInt32(size.Height));

                e.Cache.DrawString(text, font, Brushes.LightGray, rect, StringFormat.GenericDefault);
            }
        }

        /// <summary>
        ///   Wird aufgerufen, wenn auf das Gridview doppelt geklickt wird.
        /// </summary>
        /// <param name="sender">
        ///   Objekt, das den Aufruf erzeugt hat.
        /// </param>
        /// <param name="e">
        ///   Objekt mit Ereignisdaten.
        /// </param>
        private void OnGridViewRules_DoubleClick(object sender, EventArgs e)
        {
            // Cursor.Position is in screen coordinates, so it is converted to grid client
            // coordinates before the hit test. Double-clicks on headers or empty space fall
            // through the IsDataRow check and are ignored.
            GridHitInfo hitInfo = this.gridViewRules.CalcHitInfo(this.gridControl1.PointToClient(Cursor.Position));

            if (!this.gridViewRules.IsDataRow(hitInfo.RowHandle))
                return;

            // Going through PerformClick sends a double-click down the same path as the Edit
            // button.
            this.buttonEditRule.PerformClick();
        }

        /// <summary>
        ///   Wird aufgerufen, wenn sich die ausgewählte Zeile im Gridview geändert hat.
        /// </summary>
        /// <param name="sender">
        ///   Objekt, das den Aufruf erzeugt hat.
        /// </param>
        /// <param name="e">
        ///   Objekt mit Ereignisdaten.
        /// </param>
        private void OnGridViewRules_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // The five buttons that need a focused rule follow whether one exists. New and Close
            // stay enabled at all times, since creating a rule only needs a table.
            bool ruleVisible = this.GetSelectedRule() != null;

            this.buttonActivate.Enabled = ruleVisible;
            this.buttonDeleteRule.Enabled = ruleVisible;
            this.buttonMoveDown.Enabled = ruleVisible;
            this.buttonMoveUp.Enabled = ruleVisible;
            this.buttonEditRule.Enabled = ruleVisible;
            // Refreshing the activate button here keeps its label in step with the newly focused
            // rule.
            this.ManageActivateButton();
        }

        /// <summary>
        ///   Wird aufgerufen, wenn auf einer Taste im Gridview gedrückt wird.
        /// </summary>
        /// <param name="sender">
        ///   Objekt, das den Aufruf erzeugt hat.
        /// </param>
        /// <param name="e">
        ///   Objekt mit Ereignisdaten.
        /// </param>
        private void OnGridViewRules_KeyDown(object sender, KeyEventArgs e)
        {
            // Space toggles the focused rule through the activate button's click handler, so
            // keyboard and mouse share the same commit and refocus steps.
            if (e.KeyCode == Keys.Space)
                this.buttonActivate.PerformClick();
        }

        /// <summary>
        ///   Wird aufgerufen, wenn die Online-Hilfe per <b>Hilfe-F1-Schaltfläche</b> aufgerufen wird.
        /// </summary>
        /// <param name="sender">
        ///   Objekt, das den Aufruf erzeugt hat.
        /// </param>
        /// <param name="e">
        ///   Objekt mit Ereignisdaten.
        /// </param>
        private void OnHelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Setting Cancel stops Windows Forms from switching into its context-help cursor mode
            // after the title-bar help button is clicked, so the help opens directly.
            e.Cancel = true;
            this.CallHelp();
        }

        /// <summary>
        ///   Wird aufgerufen, wenn die Online-Hilfe per <b>F1-Taste</b> aufgerufen wird.
        /// </summary>
        /// <param name="sender">Objekt, das den Aufruf erzeugt hat.</param>
        /// <param name="hlpevent">Objekt mit Ereignisdaten.</param>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            this.CallHelp();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Container for components created with it, such as barManager1. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton buttonMoveDown;
        private DevExpress.XtraEditors.SimpleButton buttonMoveUp;
        private DevExpress.XtraEditors.SimpleButton buttonDeleteRule;
        private DevExpress.XtraEditors.SimpleButton buttonEditRule;
        private DevExpress.XtraEditors.SimpleButton buttonNewRule;
        private DevExpress.XtraGrid.GridControl gridControl1;
        /// <summary>
        /// Its focused row is the single source of the "selected rule" for all button handlers.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewRules;
        private DevExpress.XtraGrid.Columns.GridColumn gridColActive;
        private DevExpress.XtraGrid.Columns.GridColumn gridColType;
        /// <summary>
        /// Its FieldName "Caption" is the key SelectCopyRule uses to find a rule's row again.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColCaption;
        private DevExpress.XtraGrid.Columns.GridColumn gridColField;
        private DevExpress.XtraEditors.LabelControl lblSubTitle;
        private DevExpress.XtraEditors.LabelControl lblTitle;
        private DevExpress.XtraEditors.SimpleButton buttonClose;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraEditors.SimpleButton buttonActivate;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        /// <summary>
        /// The table picker. Its EditValue is the TableInfo that drives the grid's data source, new
        /// rule creation and field name display.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem barTableComboBox;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox barTableComboBoxRep;
        /// <summary>
        /// Bound to the zero-based Sequence property, shown one-based by CustomColumnDisplayText.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColSequence;

        protected override void Dispose(bool disposing)
        {
            // Disposing the container also releases the components created with it, such as
            // barManager1. The other controls are children of the form, and base.Dispose releases
            // them.
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgCopyRules));
            this.buttonMoveDown = new DevExpress.XtraEditors.SimpleButton();
            this.buttonMoveUp = new DevExpress.XtraEditors.SimpleButton();
            this.buttonDeleteRule = new DevExpress.XtraEditors.SimpleButton();
            this.buttonEditRule = new DevExpress.XtraEditors.SimpleButton();
            this.buttonNewRule = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridViewRules = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColSequence = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColActive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColCaption = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColField = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblSubTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.buttonClose = new DevExpress.XtraEditors.SimpleButton();
            this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barTableComboBox = new DevExpress.XtraBars.BarEditItem();
            this.barTableComboBoxRep = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.buttonActivate = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRules)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barTableComboBoxRep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonMoveDown
            // 
            resources.ApplyResources(this.buttonMoveDown, "buttonMoveDown");
            this.buttonMoveDown.ImageOptions.Image = global::BririZa.Properties.Resources.arrow_down_blue;
            this.buttonMoveDown.Name = "buttonMoveDown";
            this.buttonMoveDown.Click += new System.EventHandler(this.OnButtonMoveDown_Click);
            // 
            // buttonMoveUp
            // 
            resources.ApplyResources(this.buttonMoveUp, "buttonMoveUp");
            this.buttonMoveUp.ImageOptions.Image = global::BririZa.Properties.Resources.arrow_up_blue;
            this.buttonMoveUp.Name = "buttonMoveUp";
            this.buttonMoveUp.Click += new System.EventHandler(this.OnButtonMoveUp_Click);
            // 
            // buttonDeleteRule
            // 
            resources.ApplyResources(this.buttonDeleteRule, "buttonDeleteRule");
            this.buttonDeleteRule.ImageOptions.Image = global::BririZa.Properties.Resources.delete;
            this.buttonDeleteRule.Name = "buttonDeleteRule";
            this.buttonDeleteRule.Click += new System.EventHandler(this.OnButtonDeleteRule_Click);
            // 
            // buttonEditRule
            // 
            resources.ApplyResources(this.buttonEditRule, "buttonEditRule");
            this.buttonEditRule.ImageOptions.Image = global::BririZa.Properties.Resources.edit;
            this.buttonEditRule.Name = "buttonEditRule";
            this.buttonEditRule.Click += new System.EventHandler(this.OnButtonEditRule_Click);
            // 
            // buttonNewRule
            // 
            resources.ApplyResources(this.buttonNewRule, "buttonNewRule");
            this.buttonNewRule.ImageOptions.Image = global::BririZa.Properties.Resources.add;
            this.buttonNewRule.Name = "buttonNewRule";
            this.buttonNewRule.Click += new System.EventHandler(this.OnButtonNewRule_Click);
            // 
            // gridControl1
            // 
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.MainView = this.gridViewRules;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewRules});
            // 
            // gridViewRules
            // 
            this.gridViewRules.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColSequence,
            this.gridColActive,
            this.gridColCaption,
            this.gridColField,
            this.gridColType});
            this.gridViewRules.DetailHeight = 431;
            this.gridViewRules.GridControl = this.gridControl1;
            this.gridViewRules.Name = "gridViewRules";
            this.gridViewRules.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewRules.OptionsView.ShowDetailButtons = false;
            this.gridViewRules.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridViewRules.OptionsView.ShowGroupPanel = false;
            this.gridViewRules.OptionsView.ShowIndicator = false;
            this.gridViewRules.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gridViewRules.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.OnGridViewRules_CustomDrawCell);
            this.gridViewRules.CustomDrawEmptyForeground += new DevExpress.XtraGrid.Views.Base.CustomDrawEventHandler(this.OnGridViewRules_CustomDrawEmptyForeground);
            this.gridViewRules.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.OnGridViewRules_FocusedRowChanged);
            this.gridViewRules.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.OnGridViewRules_CustomColumnDisplayText);
            this.gridViewRules.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnGridViewRules_KeyDown);
            this.gridViewRules.DoubleClick += new System.EventHandler(this.OnGridViewRules_DoubleClick);
            // 
            // gridColSequence
            // 
            this.gridColSequence.AppearanceCell.Font = ((System.Drawing.Font)(resources.GetObject("gridColSequence.AppearanceCell.Font")));
            this.gridColSequence.AppearanceCell.Options.UseFont = true;
            resources.ApplyResources(this.gridColSequence, "gridColSequence");
            this.gridColSequence.FieldName = "Sequence";
            this.gridColSequence.MinWidth = 23;
            this.gridColSequence.Name = "gridColSequence";
            this.gridColSequence.OptionsColumn.AllowEdit = false;
            this.gridColSequence.OptionsColumn.AllowFocus = false;
            this.gridColSequence.OptionsColumn.ReadOnly = true;
            this.gridColSequence.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            // 
            // gridColActive
            // 
            resources.ApplyResources(this.gridColActive, "gridColActive");
            this.gridColActive.FieldName = "Active";
            this.gridColActive.MinWidth = 23;
            this.gridColActive.Name = "gridColActive";
            this.gridColActive.OptionsColumn.AllowEdit = false;
            this.gridColActive.OptionsColumn.AllowFocus = false;
            this.gridColActive.OptionsColumn.ReadOnly = true;
            this.gridColActive.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            // 
            // gridColCaption
            // 
            resources.ApplyResources(this.gridColCaption, "gridColCaption");
            this.gridColCaption.FieldName = "Caption";
            this.gridColCaption.MinWidth = 23;
            this.gridColCaption.Name = "gridColCaption";
            this.gridColCaption.OptionsColumn.AllowEdit = false;
            this.gridColCaption.OptionsColumn.AllowFocus = false;
            this.gridColCaption.OptionsColumn.ReadOnly = true;
            this.gridColCaption.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            // 
            // gridColField
            // 
            resources.ApplyResources(this.gridColField, "gridColField");
            this.gridColField.FieldName = "LogicalFieldName";
            this.gridColField.MinWidth = 23;
            this.gridColField.Name = "gridColField";
            this.gridColField.OptionsColumn.AllowEdit = false;
            this.gridColField.OptionsColumn.AllowFocus = false;
            this.gridColField.OptionsColumn.ReadOnly = true;
            this.gridColField.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            // 
            // gridColType
            // 
            this.gridColType.AppearanceCell.Options.UseTextOptions = true;
            this.gridColType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColType, "gridColType");
            this.gridColType.FieldName = "Type";
            this.gridColType.MinWidth = 23;
            this.gridColType.Name = "gridColType";
            this.gridColType.OptionsColumn.AllowEdit = false;
            this.gridColType.OptionsColumn.AllowFocus = false;
            this.gridColType.OptionsColumn.ReadOnly = true;
            this.gridColType.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            // 
            // lblSubTitle
            // 
            this.lblSubTitle.AllowHtmlString = true;
            this.lblSubTitle.Appearance.Options.UseTextOptions = true;
            this.lblSubTitle.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.lblSubTitle, "lblSubTitle");
            this.lblSubTitle.Name = "lblSubTitle";
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblTitle.Appearance.Font")));
            this.lblTitle.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Click += new System.EventHandler(this.OnButtonClose_Click);
            // 
            // standaloneBarDockControl1
            // 
            resources.ApplyResources(this.standaloneBarDockControl1, "standaloneBarDockControl1");
            this.standaloneBarDockControl1.CausesValidation = false;
            this.standaloneBarDockControl1.Manager = this.barManager1;
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockControls.Add(this.standaloneBarDockControl1);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barStaticItem1,
            this.barTableComboBox});
            this.barManager1.MaxItemId = 5;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageComboBox1,
            this.repositoryItemButtonEdit1,
            this.barTableComboBoxRep});
            // 
            // bar1
            // 
            this.bar1.BarName = "Custom 2";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barTableComboBox)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.StandaloneBarDockControl = this.standaloneBarDockControl1;
            resources.ApplyResources(this.bar1, "bar1");
            // 
            // barStaticItem1
            // 
            resources.ApplyResources(this.barStaticItem1, "barStaticItem1");
            this.barStaticItem1.Id = 1;
            this.barStaticItem1.Name = "barStaticItem1";
            // 
            // barTableComboBox
            // 
            this.barTableComboBox.Edit = this.barTableComboBoxRep;
            resources.ApplyResources(this.barTableComboBox, "barTableComboBox");
            this.barTableComboBox.Id = 4;
            this.barTableComboBox.Name = "barTableComboBox";
            this.barTableComboBox.EditValueChanged += new System.EventHandler(this.OnBarTableComboBox_EditValueChanged);
            // 
            // barTableComboBoxRep
            // 
            resources.ApplyResources(this.barTableComboBoxRep, "barTableComboBoxRep");
            this.barTableComboBoxRep.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("barTableComboBoxRep.Buttons"))))});
            this.barTableComboBoxRep.DropDownRows = 20;
            this.barTableComboBoxRep.Name = "barTableComboBoxRep";
            this.barTableComboBoxRep.Sorted = true;
            this.barTableComboBoxRep.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Manager = this.barManager1;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Manager = this.barManager1;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Manager = this.barManager1;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Manager = this.barManager1;
            // 
            // repositoryItemImageComboBox1
            // 
            resources.ApplyResources(this.repositoryItemImageComboBox1, "repositoryItemImageComboBox1");
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox1.Buttons"))))});
            this.repositoryItemImageComboBox1.DropDownRows = 20;
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            // 
            // repositoryItemButtonEdit1
            // 
            resources.ApplyResources(this.repositoryItemButtonEdit1, "repositoryItemButtonEdit1");
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemButtonEdit1.Buttons"))))});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            // 
            // buttonActivate
            // 
            resources.ApplyResources(this.buttonActivate, "buttonActivate");
            this.buttonActivate.ImageOptions.Image = global::BririZa.Properties.Resources.checkbox;
            this.buttonActivate.Name = "buttonActivate";
            this.buttonActivate.Click += new System.EventHandler(this.OnButtonActivate_Click);
            // 
            // DlgCopyRules
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.buttonActivate);
            this.Controls.Add(this.standaloneBarDockControl1);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.lblSubTitle);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.buttonMoveDown);
            this.Controls.Add(this.buttonMoveUp);
            this.Controls.Add(this.buttonDeleteRule);
            this.Controls.Add(this.buttonEditRule);
            this.Controls.Add(this.buttonNewRule);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.HelpButton = true;
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgCopyRules";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.OnHelpButtonClicked);
            this.Load += new System.EventHandler(this.OnDlgCopyRules_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnDlgCopyRules_FormClosed);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRules)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barTableComboBoxRep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
