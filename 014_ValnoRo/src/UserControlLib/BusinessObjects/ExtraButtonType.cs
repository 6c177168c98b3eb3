using System.ComponentModel;

namespace ValnoRo.UserControlLib.BusinessObjects
{
    /// <summary>
    /// the type of the control's extra button
    /// </summary>
    [DefaultValue(ExtraButtonType.DependOnFieldtype)]
    public enum ExtraButtonType
    {
        /// <summary>
        /// automatic: depends on field type 
        /// </summary>
        DependOnFieldtype = 0,

        /// <summary>
        /// IControl has no extra button
        /// </summary>
        None = 1,

        /// <summary>
        /// IControl has a dropdown button
        /// </summary>
        DropDownButton = 2,

        /// <summary>
        /// IControl has a custom extra button, e.g.: asan PlzDialog Icon
        /// </summary>
        Custom = 3,

        /// <summary>
        /// Show a control button to call the field content as a phone number
        /// </summary>
        Phone = 4,

        /// <summary>
        /// Show a control button to call the field content as an internet link
        /// </summary>
        Internet = 5,

        /// <summary>
        /// Show a control button to call the field content as an e-Mail account, including a preview of possible surrogates
        /// </summary>
        EMail = 6,

        /// <summary>
        /// Show a control button to all the field content as a Skype account/ number
        /// </summary>
        Skype = 7,

        /// <summary>
        /// Show a control button to call the field content as an application
        /// </summary>
        RunApplication = 8,

        /// <summary>
        /// Recalculates a field
        /// </summary>
        Recalculate = 9,

        /// <summary>
        /// Shows the context sensitive help for this field
        /// </summary>
        ContextHelpButton = 10,

        /// <summary>
        /// Opens the UserControlLib plausibility dialog to handle the fieldcontent
        /// </summary>
        PlzDialog = 11,

        /// <summary>
        /// Values 12 and 13 carry no description. The numbers must stay fixed because settings may
        /// store them.
        /// </summary>
        QueryExtraValueDialog = 12,

        ExecuteMenuCommandId = 13,

		/// <summary>
        /// Shows an if then else field
        /// </summary>
        IfThenElseField = 14,

		/// <summary>
        /// Executes a additional action such as Create Task, Create Appointment
        /// </summary>
        ExecuteAdditionalAction = 15,

		/// <summary>
        /// Shows a virtual field
        /// </summary>
        CalculatedVirtualField = 16,

        /// <summary>
        /// The AI button values are 17 to 19, while the matching ProviderAction values are 10 to
        /// 12. A value cannot be cast from one enum to the other.
        /// </summary>
        AiExpand = 17,
        AiSummarize = 18,
        AiSummarizeExpand = 19
    }
}
