/*
 * Wraps either one keyword or one keyword set as a row for the keyword picker grid. GroupMode
 * decides which of the two objects every text property reads: Recent and Keywords rows use
 * Keyword, and KeywordSet rows use KeywordSet. The hierarchy texts are built through the injected
 * IKeywordManager on first read. They are then kept in private fields, so later reads skip the
 * manager call.
 */
using System;
using System.Linq;
using ValnoRo;
using ValnoRo.SystemInfo;
using ValnoRo.Database;
using ValnoRo.Database.Interfaces;
using DevExpress.Xpo;

namespace Gardatra.CommonUI.Keywords
{
    public class KeywordsSelectionHelper
    {
        private readonly IKeywordManager _keywordManager;
        /// <summary>
        /// Cache for KeywordHierarchy. Only a non-empty value is kept, so an empty result is
        /// computed again on every read.
        /// </summary>
        private string _hierarchy;
        private string _hierarchyToSave;

        public KeywordGroupMode GroupMode { get; set; }

        public KeywordSet KeywordSet { get; set; }

        public Keyword Keyword { get; set; }

        /// <summary>
        /// 0 when no keyword is set, as on a KeywordSet row.
        /// </summary>
        public int KeywordId => Keyword?.ID ?? 0;

        public string KeywordName => Keyword?.Name ?? "";

        /// <summary>
        /// Text of the grid group a row falls in. SelectKeywordRepositoryItem groups its rows by
        /// this value, so all rows of one mode share one heading.
        /// </summary>
        public string Group
        {
            get
            {
                switch (GroupMode)
                {
                    case KeywordGroupMode.Recent:
                        return Gardatra.CommonUI.Properties.Resources.Frequently_Used_Keywords;

                    case KeywordGroupMode.Keywords:
                        return Gardatra.CommonUI.Properties.Resources.Keyword_Stock;

                    case KeywordGroupMode.KeywordSet:
                        return Gardatra.CommonUI.Properties.Resources.Keyword_Sets;

                    default:
                        throw new NotSupportedException();
                }
            }
        }

        /// <summary>
        /// Unlike ToString, this returns null when the object for the current mode is missing.
        /// </summary>
        public string Caption
        {
            get
            {
                switch (GroupMode)
                {
                    case KeywordGroupMode.Recent:
                    case KeywordGroupMode.Keywords:
                        return Keyword?.Name;

                    case KeywordGroupMode.KeywordSet:
                        return KeywordSet?.Name;

                    default:
                        throw new NotSupportedException();
                }
            }
        }

        public string Container
        {
            get
            {
                // A set or keyword without a container reports the System resource text. A missing
                // set or keyword reports an empty string.
                if (GroupMode == KeywordGroupMode.KeywordSet)
                {
                    if (KeywordSet == null) return string.Empty;

                    return KeywordSet.KeywordContainer?.Name ?? Gardatra.CommonUI.Properties.Resources.System;
                }

                if (Keyword == null) return string.Empty;

                return Keyword.Container?.Name ?? Gardatra.CommonUI.Properties.Resources.System;
            }
        }

        public string KeywordHierarchy
        {
            get
            {
                if (!string.IsNullOrEmpty(_hierarchy))
                {
                    return _hierarchy;
                }


                // For a keyword set the hierarchy is just its container name, e.g. the System text
                // when KeywordSet.KeywordContainer is null.
                if (GroupMode == KeywordGroupMode.KeywordSet)
                {
                    if (KeywordSet == null) return string.Empty;

                    _hierarchy = Container;
                }
                else
                {
                    if (Keyword == null) return string.Empty;
                    // The second argument is true here and false in KeywordHierarchyToSave; that
                    // is the only difference between the display text and the saved text. The
                    // third argument is true whenever AppType is not its default value.
                    _hierarchy = _keywordManager.GetNameWithHierarchy(Keyword, true,
                        GardatraMain.GardatraSystemInfo.AppType != default(AppType));
                }
                return _hierarchy;

            }
        }

        public string KeywordSetKeywords
        {
            get
            {
                if (KeywordSet == null) return string.Empty;

                // Lists the names of all keywords linked to the set, e.g. links to A and B give
                // "A, B". A set with no links gives an empty string.
                return string.Join(", ", KeywordSet.KeywordSetLink.Select(l => l.Keyword.Name));
            }
        }

        public string KeywordHierarchyToSave
        {
            get
            {
                if (!string.IsNullOrEmpty(_hierarchyToSave))
                {
                    return _hierarchyToSave;
                }

                if (GroupMode == KeywordGroupMode.KeywordSet)
                {
                    if (KeywordSet == null) return string.Empty;

                    _hierarchyToSave = Container;
                }
                else
                {
                    if (Keyword == null) return string.Empty;

                    _hierarchyToSave = _keywordManager.GetNameWithHierarchy(Keyword, false,
                        GardatraMain.GardatraSystemInfo.AppType != default(AppType));
                }

                return _hierarchyToSave;

            }
        }

        /// <summary>
        /// Makes the same choice as Caption but never returns null, so a missing object prints as
        /// an empty string.
        /// </summary>
        public override string ToString()
        {
            switch (GroupMode)
            {
                case KeywordGroupMode.Recent:
                case KeywordGroupMode.Keywords:
                    return Keyword?.Name ?? string.Empty;

                case KeywordGroupMode.KeywordSet:
                    return KeywordSet?.Name ?? string.Empty;

                default:
                    throw new NotSupportedException();
            }
        }

        public KeywordsSelectionHelper(IKeywordManager keywordManager)
        {
            _keywordManager = keywordManager;
        }


        /// <summary>
        /// Every switch in this class handles exactly these three values; any other value throws
        /// NotSupportedException.
        /// </summary>
        public enum KeywordGroupMode
        {
            Recent,
            KeywordSet,
            Keywords
        }
    }
}
