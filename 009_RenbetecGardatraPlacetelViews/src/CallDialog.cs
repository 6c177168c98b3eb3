/*
 * Lets the user type a phone number and dial it through PlacetelFunctions, using the application
 * context and repository given to the constructor. The dial button is also the form's accept
 * button, so pressing Enter dials as well; the clear button only empties the editor. A missing
 * login opens a login notification, and any other failure is logged and shown in an error box.
 */
using System;
using DevExpress.XtraEditors;
using Renbetec.GardatraBase;
using System.Windows.Forms;
using Renbetec.GardatraPlacetel.BusinessLogic.Functions;
using Renbetec.GardatraPlacetel.Common.BusinessLogic;
using Renbetec.GardatraPlacetel.Model.Interfaces;
using Renbetec.Common.Util;

namespace Renbetec.GardatraPlacetel.Views
{
    public partial class CallDialog : XtraForm
    {
        private readonly IApplicationContext _applicationContext;
        private readonly IPlacetelServiceRepository _placetelServiceRepository;
        public CallDialog(IApplicationContext applicationContext, IPlacetelServiceRepository placetelServiceRepository)
        {
            _applicationContext = applicationContext;
            _placetelServiceRepository = placetelServiceRepository;
            InitializeComponent();
        }

        private void ClearSimpleButton_Click(object sender, EventArgs e)
        {
            NummerTextEdit.EditValue = null;
        }

        private void NummerWählenSimpleButton_Click(object sender, EventArgs e)
        {
            Dial();
        }

        /// <summary>
        /// async void so the click handler returns at the first await; failures of the dial are
        /// caught in this method, not by the caller.
        /// </summary>
        private async void Dial()
        {
            try
            {
                var numberToDial = NummerTextEdit.EditValue?.ToString(); ;
                // A cleared editor (null EditValue), an empty entry or a whitespace-only entry
                // returns here without dialing or any message.
                if (string.IsNullOrWhiteSpace(numberToDial))
                    return;
                
                // A new PlacetelFunctions is built for each dial from the injected context and
                // repository.
                var functions = new PlacetelFunctions(_applicationContext, _placetelServiceRepository);
                await functions.DialAsync(NummerTextEdit.EditValue.ToString());
            }
            catch (MissingPlacetelLoginException)
            {
                // Shown modally over this dialog, which stays open afterwards so the user can
                // retry.
                new PlacetelLoginNotification().ShowDialog(this);
            }
            catch (Exception ex)
            {
                // Logs the number as it stands in the editor when the error is caught.
                _applicationContext.Logger.Error(ex,
                    $"202007311019 Beim Anrufen ist ein Fehler aufgetreten, gewählte Nummer '{NummerTextEdit.EditValue}'.");
                XtraMessageBox.Show(this,"Beim Anrufen ist ein Fehler aufgetreten " + Environment.NewLine + ex.Message, "Fehler beim Anruf", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
