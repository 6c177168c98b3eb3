/*
 * Describes one view to convert by area, view name and file name, with a Convert flag, a state and
 * info text. Only Convert raises PropertyChanged; State and the other properties change silently.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ValnoRo.DoubleOptIn.BusinessObjects.Settings.ViewConversion
{
    public class ViewConversionItem : INotifyPropertyChanged
    {
        bool _convert;
        ConversionState _state;

        public event PropertyChangedEventHandler PropertyChanged;

        public string AreaName { get; set; }
        public string ConversionInfo { get; set; }
        public bool Convert 
        { 
            get => _convert;
            set
            {
                _convert = value;
                this.OnPropertyChanged();
            }
        }
        public string FileName { get; set; }
        public ConversionState State 
        { 
            get => _state;
            set
            {
                _state = value;
            }
        }
        public string ViewName { get; set; }

        public ViewConversionItem()
        {
        }

        public ViewConversionItem(string area, string viewName, string fileName, bool convert = false)
        {
            AreaName = area;
            ViewName = viewName;
            FileName = fileName;
            Convert = convert;
        }

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so the call in Convert's setter
        /// reports "Convert". The null-conditional invoke makes it a no-op without subscribers, as
        /// when the constructor sets Convert.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
