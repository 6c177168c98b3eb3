/*
 * Holds the AI provider settings as bindable properties and raises PropertyChanged whenever one of
 * them actually changes. Every setter compares the new value with the stored one and returns early
 * on equality, so assigning the same value again raises nothing. The property name is supplied
 * through CallerMemberName. AiSettingsProviderConfigViewModel subscribes to these notifications to
 * track unsaved edits.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ValnoRo.AiIntegration.DataModels
{
    public class AiSettingsModel:INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called without arguments from each setter, so the compiler fills in the calling
        /// property's name and renaming a property needs no string change.
        /// </summary>
        private void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Backing field for Key. It has no initial value, so Key is null until set, which
        /// IsConfigValid treats as invalid.
        /// </summary>
        private string _key;

        public string ReasoningEffort
        {
            get => _reasoningEffort;
            set
            {
                if (value == _reasoningEffort) return;
                _reasoningEffort = value;
                OnPropertyChanged();
            }
        }

        public bool IsPdbActivated
        {
            get => _isPdbActivated;
            set
            {
                if (value == _isPdbActivated) return;
                _isPdbActivated = value;
                OnPropertyChanged();
            }
        }

        public string Key
        {
            get => _key;
            set
            {
                if (value == _key) return;
                _key = value;
                OnPropertyChanged();
            }
        }

        private string _azureDeployment;

        public string AzureDeployment
        {
            get => _azureDeployment;
            set
            {
                if (value == _azureDeployment) return;
                _azureDeployment = value;
                OnPropertyChanged();
            }
        }

        private string _azureResource;

        public string AzureResource
        {
            get => _azureResource;
            set
            {
                if (value == _azureResource) return;
                _azureResource = value;
                OnPropertyChanged();
            }
        }

        private AiProvider _provider;

        public AiProvider Provider
        {
            get => _provider;
            set
            {
                if (value == _provider) return;
                _provider = value;
                OnPropertyChanged();
            }
        }

        private AiModel _model;

        public AiModel Model
        {
            get => _model;
            set
            {
                // Uses object.Equals, which handles null on either side and otherwise calls
                // AiModel.Equals. A different instance with the same Id and Name therefore does
                // not count as a change.
                if (Equals(value, _model)) return;
                _model = value;
                OnPropertyChanged();
            }
        }

        private string _pdbReason;

        public string PDBReason
        {
            get => _pdbReason;
            set
            {
                if (value == _pdbReason) return;
                _pdbReason = value;
                OnPropertyChanged();
            }
        }

        private bool _allowEditPrompt;

        public bool AllowEditPrompt
        {
            get => _allowEditPrompt;
            set
            {
                if (value == _allowEditPrompt) return;
                _allowEditPrompt = value;
                OnPropertyChanged();
            }
        }

        private int _maxTokens = 500;
        private float _temperature = 0.2f;
        private float _frequencyPenalty = -0.2f;
        private float _presencePenalty;
        private float _topP = 1;
        private bool _isPdbActivated;
        private string _reasoningEffort;

        public int MaxTokens
        {
            get => _maxTokens;
            set
            {
                if (value == _maxTokens) return;
                _maxTokens = value;
                OnPropertyChanged();
            }
        }

        public float Temperature
        {
            get => _temperature;
            set
            {
                // float.Equals is used instead of ==, because for NaN Equals returns true. Storing
                // NaN twice raises only one notification, whereas == would report a change every
                // time.
                if (value.Equals(_temperature)) return;
                _temperature = value;
                OnPropertyChanged();
            }
        }

        public float FrequencyPenalty
        {
            get => _frequencyPenalty;
            set
            {
                if (value.Equals(_frequencyPenalty)) return;
                _frequencyPenalty = value;
                OnPropertyChanged();
            }
        }

        public float PresencePenalty
        {
            get => _presencePenalty;
            set
            {
                if (value.Equals(_presencePenalty)) return;
                _presencePenalty = value;
                OnPropertyChanged();
            }
        }

        public float TopP
        {
            get => _topP;
            set
            {
                if (value.Equals(_topP)) return;
                _topP = value;
                OnPropertyChanged();
            }
        }
    }
}
