using System;

using ValnoRo.Database;

namespace ValnoRo.Keywords
{
	/// <summary>
	/// IKeywordsDialog
	/// </summary>
	public enum DlgResult
	{
		/// <summary>
		/// The ok.
		/// </summary>
		OK,

		/// <summary>
		/// The cancel.
		/// </summary>
		CANCEL,

		/// <summary>
		/// The okand refresh.
		/// </summary>
		OKAndRefresh
	}

	/// <summary>
	/// The KeywordsDisplayHelperType enum. Performance enhancement in KeywordsDialog for special handling of 
	/// </summary>
	public enum KeywordsDisplayHelperType {
		/// <summary>
		/// The container.
		/// </summary>
		Container, 
		/// <summary>
		/// The keyword.
		/// </summary>
		Keyword, 
		/// <summary>
		/// The new hierachy.
		/// </summary>
		NewHierachy, 
		/// <summary>
		/// The all keywords.
		/// </summary>
		AllKeywords, 
		/// <summary>
		/// The keyword set.
		/// </summary>
		KeywordSet
	};

	/// <summary>
	/// The KeywordsDisplayHelper interface.
	/// </summary>
	public interface IKeywordsDisplayHelper
	{        
        /// <summary>
        /// Gets the keyword.
        /// </summary>
        Keyword Keyword{get;}

        /// <summary>
        /// Gets the container name.
        /// </summary>
        string ContainerName{get;} 

        /// <summary>
        /// Gets the type.
        /// </summary>
		KeywordsDisplayHelperType Type { get; }

	} // class end
} // ns end
