using System;
using ValnoRo.Database.Interfaces;
namespace Gardatra.CommonUI.UserContols
{
    /// <summary>
    /// Defines an CustomButton for use in Layout Builder
    /// </summary>
    public interface ICustomButton
    {
	/// <summary>
	/// Returns Meta data for the Custom Button
	/// </summary>
        CustomButtonDefinition CustomButtonDefinition { get; }
	/// <summary>
	/// Returns Text (= tag info) for the current button according to the passed on CurrentViewData. This is used by Labels and Controls.
	/// </summary>
	/// <param name="fieldLogicalName">Name of the Default Field for SQL queries</param>
        string GetValue(string fieldLogicalName);
	/// <summary>
	/// Converts a given, displayed string (userText) to the displayed-format. For example: 
	/// a currency can be displayed in "Text" as 10€ but internally, it is stored as 10.12 - 
	/// so the internally stored format (10.12) would need to be given - and 10€ will be returned.
	/// </summary>
	/// <param name="inputValue">The String to convert</param>
	/// <param name="userToLogical">If true, this method converts a userText into a logical entity, if not, it converts a logical entity into a userText.</param>
        string CustomMapperUserLogical(string inputValue, bool userToLogical);
        /// <summary>
        /// Turns a button definition into its display value, with extra context passed as an
        /// untyped object.
        /// </summary>
        string ConvertDefinitonToValue(string definition,Object additionalInformation);
    }
}
