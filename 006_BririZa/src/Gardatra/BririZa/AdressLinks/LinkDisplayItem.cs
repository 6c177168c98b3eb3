/*
 * Turns an AddressLink into flat display strings for a link list, seen from one address.
 * FillLinksFromAddress walks both directions of that address's links, keeps only links whose other
 * address passes the table filter for ADDRESSES, and builds one item per link. Each item resolves
 * user names through the user management and the long-name helper from the container, and shortens
 * notes for display.
 */
using BririZa.Properties;
using ValnoRo;
using ValnoRo.Database;
using ValnoRo.Database.Data;
using ValnoRo.UserManagement;
using DevExpress.Data.Filtering;
using System;
using ValnoRo.Database.Interfaces;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Gardatra.BririZa.AdressLinks;

public class LinkDisplayItem
{
	private IDynamicUserLongNameHelper _dynamicUserLongNameHelper;

	public int SymbolIndex { get; private set; }

	public string Link { get; private set; }

	public string Address { get; private set; }

	public bool IsSource { get; private set; }

	public AddressLink LinkObject { get; private set; }

	public string DateCreate { get; private set; }

	public string CreatedBy { get; private set; }

	public string DateModified { get; private set; }

	public string ModifiedBy { get; private set; }

	public string Notes { get; private set; }

	/// <summary>
	/// isSource true means the given address is this link's source. The item then shows the
	/// destination address, symbol 0 and the "is link from" text. When false, it shows the source
	/// address and symbol 1.
	/// </summary>
	public LinkDisplayItem(AddressLink link, bool isSource)
	{
		_dynamicUserLongNameHelper = GardatraMain.Container.ResolveType<IDynamicUserLongNameHelper>();
		IsSource = isSource;
		LinkObject = link;
		SymbolIndex = (isSource ? 0 : 1);
		Link = string.Format(isSource ? Resources.AdrLink_IsLINKFrom : Resources.AdrLink_HasLINK, (link.LinkName != null) ? link.LinkName.Name : string.Empty);
		Address addr = (isSource ? link.DestinationAddress : link.SourceAddress);
		Address = ((addr != null) ? addr.ToString() : null) ?? string.Empty;
		// A date equal to DateTime.MinValue counts as unset and is shown as an empty string.
		DateCreate = ((link.DateCreate > DateTime.MinValue) ? link.DateCreate.ToString() : string.Empty);
		DateModified = ((link.DateModified > DateTime.MinValue) ? link.DateModified.ToString() : string.Empty);
		IUserManagement userManager = GardatraMain.Container.ResolveType<IUserManagement>();
		IPrincipalUser useObjCreate = userManager.FindUser(link.CreatedBy, PrincipalFindOptions.FindByShortname);
		IPrincipalUser iPrincipal = userManager.FindUser(link.ModifiedBy, PrincipalFindOptions.FindByShortname);
		// The second argument is the property's current value, which is null at this point. It is
		// returned as is when no long-name helper was resolved.
		CreatedBy = SetNameRepresentation(link.CreatedBy, CreatedBy, useObjCreate);
		ModifiedBy = SetNameRepresentation(link.ModifiedBy, ModifiedBy, iPrincipal);
		Notes = TextNotes(link.Notes, 200);
	}

	/// <summary>
	/// When the helper exists, an empty stored name gives an empty string. Otherwise an empty
	/// UserNameSettings selects the user's short name, and any other value selects the long name.
	/// An unknown user gives an empty string.
	/// </summary>
	private string SetNameRepresentation(string sAddressLinkProp, string sLinkDisplayItem, IPrincipalUser userTarget)
	{
		if (_dynamicUserLongNameHelper != null)
		{
			if (string.IsNullOrEmpty(sAddressLinkProp))
			{
				sLinkDisplayItem = string.Empty;
			}
			else if (string.IsNullOrEmpty(_dynamicUserLongNameHelper.UserNameSettings))
			{
				IPrincipalUser iPrincipalUser = userTarget;
				sLinkDisplayItem = ((iPrincipalUser != null) ? iPrincipalUser.Shortname : null) ?? string.Empty;
			}
			else
			{
				IPrincipalUser iPrincipalUser2 = userTarget;
				sLinkDisplayItem = ((iPrincipalUser2 != null) ? iPrincipalUser2.Longname : null) ?? string.Empty;
			}
		}
		return sLinkDisplayItem;
	}

	/// <summary>
	/// Strings shorter than length are returned whole. Longer ones are cut at the first CR or LF if
	/// it comes before length, otherwise at length, and get "..." appended. For example, a
	/// 300-character note with '\n' at index 40 yields its first 40 characters plus "...".
	/// </summary>
	private string TextNotes(string textString, int length)
	{
		if (string.IsNullOrEmpty(textString))
		{
			return string.Empty;
		}
		if (textString.Length < length)
		{
			return textString;
		}
		int indexOfLineBreak = textString.IndexOfAny(new char[2] { '\r', '\n' });
		if (indexOfLineBreak >= 0 && indexOfLineBreak < length)
		{
			length = indexOfLineBreak;
		}
		return textString.Substring(0, length) + "...";
	}

	/// <summary>
	/// The list is always cleared first, so a null address yields an empty list. An exception is
	/// logged rather than thrown, and items added before it remain in the list.
	/// </summary>
	public static void FillLinksFromAddress(Address address, List<LinkDisplayItem> items)
	{
		try
		{
			items.Clear();
			if (address == null)
			{
				return;
			}
			// A null filter means no row restriction, so every link is kept.
			CriteriaOperator tableFilter = GardatraMain.Container.ResolveType<ValnoRo.Permissions.Interfaces.IPermissionController>().GetPrimaryDatabasePermissionController().GetTableFilterWhereCriteria("ADDRESSES");
			foreach (AddressLink aLink in address.LinksSource)
			{
				if (tableFilter == null || aLink.DestinationAddress.Fit(tableFilter))
				{
					items.Add(new LinkDisplayItem(isSource: true, link: aLink));
				}
			}
			foreach (AddressLink aLink2 in address.LinksDestination)
			{
				if (tableFilter == null || aLink2.SourceAddress.Fit(tableFilter))
				{
					items.Add(new LinkDisplayItem(isSource: false, link: aLink2));
				}
			}
		}
		catch (Exception ex)
		{
			GardatraMain.Logger.Error("LinkDisplayItem.FillLinksFromAddress", ex);
		}
	}
}
