/*
 * Declares the contract for a web search controller that works with providers by name, tracks all
 * and active providers, and binds a browser control and a search bar.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ValnoRo.WebSearch.Classes;
using ValnoRo.WebSearch.BusinessObjects;

namespace ValnoRo.WebSearch.Interfaces.Intern
{
    public interface IWebSearchController
    {
        WebSearchUrl GetWebSearchUrl(Int32 addressId, String providerName);
        String GetUri(Int32 addressId, String providerName);
        /// <summary>
        /// ClearUrl and SetUrl take the same address id and provider name pair that GetWebSearchUrl
        /// and GetUri use for lookup.
        /// </summary>
        void ClearUrl(Int32 addressId, String providerName);
        void SetUrl(Int32 addressId, String providerName, String url);
        IEnumerable<IWebSearchProvider> GetAllProviders();
        void SetActiveProviders(IEnumerable<IWebSearchProvider> activeProviders);
        void NewProvider();
        IEnumerable<IWebSearchProvider> GetActiveProviders();
        IWebSearchProvider GetProvider(String name);
        ReadOnlyCollection<WebFieldValue> GetQuerys(IWebSearchProvider Provider);
        void SetWebBrowserToControl(string controlNAme, IWebBrowserWithZoom browser);
        void Browserrefresh(Int32 addressID, string providerName);
        IWebSearchBar GetBar();
        void SetBar(IWebSearchBar websearchBar);
    }
}
