using System.Collections.Generic;

using ValnoRo.Database.Data;
using ValnoRo.Database.BusinessObjects.Schema;
using ValnoRo.ProtocolParser.Classes;

namespace ValnoRo.ProtocolParser.Interfaces;

/// <summary>
/// Contains the different url types of a gardatra url.
/// </summary>
public enum GardatraURLType {
	/// <summary>
	/// GotoAddress gardatra url
	/// </summary>
	GotoAddress,
	/// <summary>
	/// GotoCampaignActivity gardatra url
	/// </summary>
	GotoCampaignActivity, 
	/// <summary>
	/// GotoOpportunity gardatra url
	/// </summary>
	GotoOpportunity,
	/// <summary>
	/// GotoAdditionalData gardatra url
	/// </summary>
	GotoAdditionalData,
	/// <summary>
	/// GotoContact gardatra url
	/// </summary>
	GotoContact,
	/// <summary>
	/// GotoDocument gardatra url
	/// </summary>
	GotoDocument,
	/// <summary>
	/// GotoFreeTableData gardatra url
	/// </summary>
	GotoFreeTableData,
	/// <summary>
	/// GotoUnspecified gardatra url
	/// </summary>
	GotoUnspecified,
	/// <summary>
	/// GotoGardatraTask gardatra url
	/// </summary>
	GotoGardatraTask,
	Phone
}

public interface IGardatraProtocolParser
{
	/// <summary>
	/// Builds a link that opens the record with the given ID in the given table.
	/// </summary>
	string GetGardatraURL(GardatraURLType urlType, string tableName, string ID);
	string GetGardatraURL(ReadOnlyDynamicClass dynamicClass);

	GardatraUrlItem GetGardatraURLItem(ReadOnlyDynamicClass dynamicClass);
	GardatraUrlItem GetGardatraURLItem(ReadOnlyDynamicClass dynamicClass, DisplayFormatScope scope, bool multiline);
	/// <summary>
	/// Returns whether the URL was handled.
	/// </summary>
	bool ProceedGardatraURL(string URL);
	/// <summary>
	/// Maps a table name to the link type used when building its URL.
	/// </summary>
	GardatraURLType GetUrlTypeByTableName(string tableName);
	/// <summary>
	/// The separator is placed between items, and addBodyTag chooses whether the result is wrapped
	/// in a body element.
	/// </summary>
	string ConvertGardatraURLsToHTML(IEnumerable<GardatraUrlItem> gardatraUrlItems, bool addBodyTag, string separator);
	string ConvertGardatraURLsToText(IEnumerable<GardatraUrlItem> gardatraUrlItems, string separator);
	GardatraUrlItem GetUrlItemByUrl(string url, bool multiLineDisplayName);
	/// <summary>
	/// Reads back the record that a link points to.
	/// </summary>
	ReadOnlyDynamicClass GetRODByGardatraUrl(string link);
	string GetTableLogicalNameFromGardatraUrl(string link);
	string GetRecordIdFromGardatraUrl(string link);
	void OpenHyperLink(object objectHyperlink);
}
