/*
 * A DevExpress user control that edits one AI settings object through WinForms data binding. Init
 * fills the provider, model and reasoning-effort combos from the view model and then binds every
 * editor to the view model's AiSettings, so each edit is written back at once. Format handlers on
 * bindings to Model, Provider and Key switch controls on and off as those values change. Changing
 * the provider refills the model list and clears the credentials. Credential edits are passed on
 * through the EditValueChanged_textKey event, and the test button sends the serialized settings
 * with a "Ping" through a command resolved from the container.
 */
using ValnoRo;
using ValnoRo.AiIntegration.DataModels;
using ValnoRo.AiIntegration.Interfaces;
using ValnoRo.AiIntegration.ViewModels;
using ValnoRo.Utilities;
using Gardatra.CommonUI.Properties;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Gardatra.CommonUI.UserContols
{
    public partial class UcAiSettingsProviderConfig : DevExpress.XtraEditors.XtraUserControl
    {
        #region --- Private Fields ---
        /// <summary>
        /// Set only by Init; the fill methods, the bindings and most handlers read it, so the
        /// control cannot be used before Init.
        /// </summary>
        private AiSettingsProviderConfigViewModel _viewModel;
        /// <summary>
        /// Backing delegate for EditValueChanged_textKey, invoked only by OnCredentialsChanged.
        /// </summary>
        private EventHandler editValueChanged_textKey;
        /// <summary>
        /// Turns AiProvider values into localized text for both display events of the provider
        /// combo, using Resources.Culture.
        /// </summary>
        readonly LocalizedEnumTypeConverter _enumToTextConverter;
        #endregion

        #region --- Public Properties ---
        /// <summary>
        /// Reads and writes the key editor's text directly. Because textKey.Text is bound with
        /// OnPropertyChanged, a value set here also reaches AiSettings.Key.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string Key
        {
            get => this.textKey.Text;
            set => this.textKey.Text = value;
        }

        /// <summary>
        /// Raised when the key, resource or deployment text changes, since the designer wires all
        /// three to OnCredentialsChanged, and again after a provider change.
        /// </summary>
        public event EventHandler EditValueChanged_textKey
        {
            add => this.editValueChanged_textKey += value;
            remove => this.editValueChanged_textKey -= value;
        }
        #endregion

        #region --- Constructor ---
        public UcAiSettingsProviderConfig()
        {
            InitializeComponent();
            _enumToTextConverter = new LocalizedEnumTypeConverter(typeof(AiProvider));
        }
        #endregion

        #region --- Public methods ---
        /// <summary>
        /// Order matters: the model list is built from the provider combo's selected item, so
        /// providers must be filled first, and bindings come last so they attach to filled lists.
        /// Selecting the saved provider already fires the provider handler once during this call.
        /// </summary>
        public void Init(AiSettingsProviderConfigViewModel viewModel)
        {
            _viewModel = viewModel;
            FillComboBoxWithProviders();
            FillComboBoxWithModels();
            FillComboBoxWithEfforts();
            SetBindings();
        }
        /// <summary>
        /// Adds bindings without removing earlier ones, so it must run only once per control;
        /// WinForms rejects a second binding to the same property. All value bindings use
        /// DataSourceUpdateMode.OnPropertyChanged, so AiSettings changes on each edit rather than
        /// on leaving the control.
        /// </summary>
        public void SetBindings()
        {
            this.comboBoxEditModels.DataBindings.Add($"{nameof(comboBoxEditModels.EditValue)}", _viewModel.AiSettings, nameof(AiSettingsModel.Model), false, DataSourceUpdateMode.OnPropertyChanged);
            this.spinFrequPenalty.DataBindings.Add($"{nameof(spinFrequPenalty.EditValue)}", _viewModel.AiSettings, nameof(AiSettingsModel.FrequencyPenalty), false, DataSourceUpdateMode.OnPropertyChanged);
            this.textKey.DataBindings.Add($"{nameof(textKey.Text)}", _viewModel.AiSettings, nameof(AiSettingsModel.Key), false, DataSourceUpdateMode.OnPropertyChanged);
            this.textResource.DataBindings.Add($"{nameof(textResource.Text)}", _viewModel.AiSettings, nameof(AiSettingsModel.AzureResource), false, DataSourceUpdateMode.OnPropertyChanged);
            this.textDeployment.DataBindings.Add($"{nameof(textDeployment.Text)}", _viewModel.AiSettings, nameof(AiSettingsModel.AzureDeployment), false, DataSourceUpdateMode.OnPropertyChanged);
            this.spinPresPenalty.DataBindings.Add($"{nameof(spinPresPenalty.EditValue)}", _viewModel.AiSettings, nameof(AiSettingsModel.PresencePenalty), false, DataSourceUpdateMode.OnPropertyChanged);
            this.spinTemperature.DataBindings.Add($"{nameof(spinTemperature.EditValue)}", _viewModel.AiSettings, nameof(AiSettingsModel.Temperature), false, DataSourceUpdateMode.OnPropertyChanged);
            this.spinTopP.DataBindings.Add($"{nameof(spinTopP.EditValue)}", _viewModel.AiSettings, nameof(AiSettingsModel.TopP), false, DataSourceUpdateMode.OnPropertyChanged);
            this.spinTokens.DataBindings.Add($"{nameof(spinTokens.EditValue)}", _viewModel.AiSettings, nameof(AiSettingsModel.MaxTokens), false, DataSourceUpdateMode.OnPropertyChanged);
            this.textPDB.DataBindings.Add($"{nameof(textPDB.EditValue)}", _viewModel.AiSettings, nameof(AiSettingsModel.PDBReason), false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkEditResubmit.DataBindings.Add($"{nameof(checkEditResubmit.EditValue)}", _viewModel.AiSettings, nameof(AiSettingsModel.AllowEditPrompt), false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBoxProvider.DataBindings.Add($"{nameof(comboBoxProvider.EditValue)}", _viewModel.AiSettings, nameof(AiSettingsModel.Provider), false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkEditPDB.DataBindings.Add($"{nameof(checkEditPDB.Checked)}", _viewModel.AiSettings, nameof(AiSettingsModel.IsPdbActivated), false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBoxReasoningEffort.DataBindings.Add($"{nameof(comboBoxReasoningEffort.EditValue)}", _viewModel.AiSettings, nameof(AiSettingsModel.ReasoningEffort), false, DataSourceUpdateMode.OnPropertyChanged);
            // The four sampling spinners get false and the effort combo gets true, which makes
            // them mutually exclusive; see CreateReasoningBinding.
            spinFrequPenalty.DataBindings.Add(CreateReasoningBinding(nameof(spinFrequPenalty.Enabled), false));
            spinTemperature.DataBindings.Add(CreateReasoningBinding(nameof(spinTemperature.Enabled), false));
            spinTopP.DataBindings.Add(CreateReasoningBinding(nameof(spinTopP.Enabled), false));
            spinPresPenalty.DataBindings.Add(CreateReasoningBinding(nameof(spinPresPenalty.Enabled), false));
            comboBoxReasoningEffort.DataBindings.Add(CreateReasoningBinding(nameof(comboBoxReasoningEffort.Enabled), true));
            // The PDB text box and its label are enabled exactly when IsPdbActivated is true; the
            // value is used unformatted.
            this.textPDB.DataBindings.Add($"{nameof(textPDB.Enabled)}", _viewModel.AiSettings, nameof(AiSettingsModel.IsPdbActivated), false, DataSourceUpdateMode.OnPropertyChanged);
            this.labelPDB.DataBindings.Add($"{nameof(labelPDB.Enabled)}", _viewModel.AiSettings, nameof(AiSettingsModel.IsPdbActivated), false, DataSourceUpdateMode.OnPropertyChanged);
            // Deployment and resource are enabled only for Azure, while the model combo below is
            // enabled only for every other provider. For example, Provider = Azure gives
            // deployment and resource true and models false.
            Binding textDeploymentAzureEnableBinding = new Binding($"{nameof(textDeployment.Enabled)}", _viewModel.AiSettings, $"{nameof(AiSettingsModel.Provider)}");
            textDeploymentAzureEnableBinding.Format += (object sender, ConvertEventArgs args) => args.Value = (AiProvider)args.Value == AiProvider.Azure;
            this.textDeployment.DataBindings.Add(textDeploymentAzureEnableBinding);

            Binding textResourceAzureEnableBinding = new Binding($"{nameof(textResource.Enabled)}", _viewModel.AiSettings, $"{nameof(AiSettingsModel.Provider)}");
            textResourceAzureEnableBinding.Format += (object sender, ConvertEventArgs args) => args.Value = (AiProvider)args?.Value == AiProvider.Azure;
            this.textResource.DataBindings.Add(textResourceAzureEnableBinding);

            Binding textModelsAzureEnableBinding = new Binding($"{nameof(comboBoxEditModels.Enabled)}", _viewModel.AiSettings, $"{nameof(AiSettingsModel.Provider)}");
            textModelsAzureEnableBinding.Format += (object sender, ConvertEventArgs args) => args.Value = (AiProvider)args.Value != AiProvider.Azure;
            this.comboBoxEditModels.DataBindings.Add(textModelsAzureEnableBinding);

            // The binding source is Key, but Format ignores the key value and asks IsConfigValid,
            // so the button state is re-evaluated whenever the Key binding formats.
            Binding buttonTestConfigEnableBinding = new Binding($"{nameof(buttonTestSettings.Enabled)}", _viewModel.AiSettings, $"{nameof(AiSettingsModel.Key)}");
            buttonTestConfigEnableBinding.Format += (object sender, ConvertEventArgs args) => args.Value = _viewModel.IsConfigValid();
            this.buttonTestSettings.DataBindings.Add(buttonTestConfigEnableBinding);
        }

        /// <summary>
        /// Binds the given property to AiSettings.Model and formats it by comparing the model's
        /// ReasoningModel flag with enable. For example, a reasoning model gives true == false,
        /// which disables a spinner, and true == true, which enables the effort combo.
        /// </summary>
        private Binding CreateReasoningBinding(string fieldName, bool enable)
        {
            Binding binding = new Binding($"{fieldName}", _viewModel.AiSettings, $"{nameof(AiSettingsModel.Model)}");
            // Controls bound with enable false are enabled only for non-reasoning models, and
            // those bound with true only for reasoning models, so sampling spinners and the effort
            // combo are never enabled together. With no model, all of them are disabled.
            binding.Format += (object sender, ConvertEventArgs args) => args.Value = (args.Value as AiModel)?.ReasoningModel == enable;
            return binding;
        }

        /// <summary>
        /// Reads the provider from AiSettings, not from the combo, so it reflects the bound value.
        /// </summary>
        public bool IsGardatraAiProviderSelected()
        {
            return _viewModel.AiSettings.Provider == AiProvider.GardatraAi;
        }
        #endregion

        #region --- Private metods ---
        /// <summary>
        /// Clears and refills the model combo for the provider currently selected in the provider
        /// combo. The cast throws if no provider is selected.
        /// </summary>
        private void FillComboBoxWithModels()
        {
            comboBoxEditModels.Properties.Items.Clear();
            var models = _viewModel.GetModelsThatBelongToTheProvider((AiProvider)this.comboBoxProvider.SelectedItem);

            comboBoxEditModels.Properties.Items.AddRange(models);

            // OpenRouter and the Gardatra provider always reset the model to the entry named "Llama
            // 3.3 70B instruct"; if no model has that name, the selection becomes null.
            if (_viewModel.AiSettings.Provider == AiProvider.OpenRouter || _viewModel.AiSettings.Provider == AiProvider.GardatraAi)
            {
                if (models != null)
                {
                    AiModel defaultModel = models.FirstOrDefault(x => x.Name == "Llama 3.3 70B instruct");
                    this.comboBoxEditModels.SelectedItem = defaultModel;
                }
            }
            else
            {
                // Other providers keep the current model if the new list holds it; otherwise the
                // first model is chosen, or null if the list is empty.
                if (!models.Contains(_viewModel.AiSettings.Model))
                {
                    this.comboBoxEditModels.SelectedItem = models.FirstOrDefault();
                }
            }
        }

        /// <summary>
        /// Adds items without clearing, so repeated calls would duplicate the list. If the saved
        /// provider is missing from the list, nothing is selected and the later model fill fails on
        /// the cast.
        /// </summary>
        private void FillComboBoxWithProviders()
        {
            AiProvider savedProvider = _viewModel.AiSettings.Provider;
            ReadOnlyCollection<AiProvider> providers = _viewModel.GetListWithProviders();

            comboBoxProvider.Properties.Items.AddRange(providers);

            // When the saved provider is in the list, it should be also selected
            if (providers.Contains(savedProvider))
            {
                comboBoxProvider.SelectedItem = savedProvider;
            }
        }

        /// <summary>
        /// A null or empty saved effort falls back to the first level, and First throws if the view
        /// model returns no levels. A saved value not in the list leaves the selection unchanged.
        /// </summary>
        private void FillComboBoxWithEfforts()
        {
            string value = _viewModel.AiSettings.ReasoningEffort;
            ReadOnlyCollection<string> efforts = _viewModel.GetReasoningEffortLevels();

            comboBoxReasoningEffort.Properties.Items.AddRange(efforts);

            if (string.IsNullOrEmpty(value))
            {
                comboBoxReasoningEffort.SelectedItem = efforts.First();
            }
            else if (comboBoxReasoningEffort.Properties.Items.Contains(value))
            {
                comboBoxReasoningEffort.SelectedItem = value;
            }
        }
        #endregion

        #region --- Event handlers ---
        /// <summary>
        /// The default parameters let the provider handler call this without arguments, in which
        /// case subscribers receive a null EventArgs.
        /// </summary>
        private void OnCredentialsChanged(object sender = null, EventArgs e = null)
        {
            editValueChanged_textKey?.Invoke(this, e);
        }

        /// <summary>
        /// The command is resolved before validation, but nothing is sent if the key is empty. A
        /// key whose last character is not '@' is encrypted and written back through Key, which
        /// updates AiSettings.Key through the binding before serialization, so the JSON carries the
        /// encrypted form. A key ending in '@' is sent unchanged. The command's result is not read
        /// here.
        /// </summary>
        private void OnClick_buttonTestSettings(object sender, EventArgs e)
        {
            IAICompletionCommand aICompletionCommand = GardatraMain.Container.ResolveType<IAICompletionCommand>();

            if (string.IsNullOrEmpty(this.Key))
            {
                XtraMessageBox.Show(this, Resources.AiApiKeyIsRequired, GardatraMain.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            
            if (this.Key.Last() != '@')
            {
                this.Key = GardatraMain.Container.ResolveType<IAiSettingsControllerUI>().EncryptKey(this.Key);
            }

            aICompletionCommand.AiCommand(JsonConvert.SerializeObject(_viewModel.AiSettings), "Ping", null, null);
        } 

        /// <summary>
        /// Each of the three clears below also raises OnCredentialsChanged through the designer
        /// wiring, and the final call raises it once more. A non-Azure provider keeps whatever
        /// token maximum the last model selection set.
        /// </summary>
        private void OnSelectedIndexChanged_comboBoxProvider(object sender, EventArgs e)
        {
            FillComboBoxWithModels();

            this.textKey.EditValue = string.Empty;
            this.textDeployment.EditValue = string.Empty;
            this.textResource.EditValue = string.Empty;

            // Unlock token if Azure provider is selected
            if (_viewModel.AiSettings.Provider == AiProvider.Azure)
            {
                this.spinTokens.Properties.MaxValue = int.MaxValue;
            }

            OnCredentialsChanged();
        }

        /// <summary>
        /// Caps the token spinner at the selected model's MaxTokens, for example 4096 for a model
        /// reporting 4096. A null model leaves the previous maximum in place.
        /// </summary>
        private void OnSelectedIndexChanged_comboBoxEditModels(object sender, EventArgs e)
        {
            // Limit the tokens by the MAX token of the selected AI model
            if (_viewModel.AiSettings.Model != null)
            {
                spinTokens.Properties.MaxValue = _viewModel.AiSettings.Model.MaxTokens;
            }
        }

        /// <summary>
        /// Supplies the localized text for each entry in the provider dropdown list.
        /// </summary>
        private void OnCustomItemDisplayText_comboBoxProvider(object sender, CustomItemDisplayTextEventArgs e)
        {
            e.DisplayText = _enumToTextConverter.ConvertTo(null, Resources.Culture, e.Item, typeof(string)) as string;
        }

        /// <summary>
        /// Supplies the localized text shown in the provider combo's edit box for the current
        /// value.
        /// </summary>
        private void OnCustomDisplayText_comboBoxProvider(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            e.DisplayText = _enumToTextConverter.ConvertTo(null, Resources.Culture, e.Value, typeof(string)) as string;
        }
        #endregion
    }
}
