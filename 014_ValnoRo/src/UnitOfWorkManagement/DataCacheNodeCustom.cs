/*
 * Extends XPO's DataCacheNode so that query caching can be switched off, expires as a whole after
 * a set lifetime and covers only a fixed list of tables. The constructor enables caching with a
 * 30-minute lifetime. Every IsGoodForCache call first runs ProcessCacheLivetime, which may reset
 * the whole cache. Configure must run before ResetTableCache, because it builds from the XPO
 * dictionary both the table list handed to the nested DataCacheRoot and the smaller subset that
 * ResetTableCache marks dirty by default.
 */
using System;
using System.Linq;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.DB.Helpers;
using DevExpress.Xpo.Metadata;

namespace ValnoRo.UnitOfWorkManagement
{
	public class DataCacheNodeCustom : DataCacheNode
	{
		/// <summary>
		/// Starts at DateTime's default value, so the first ProcessCacheLivetime call always finds
		/// the lifetime elapsed and resets the cache.
		/// </summary>
		private DateTime _lastReset;
		/// <summary>
		/// Both arrays stay null until Configure runs; _tablesToReset is always a subset of
		/// _allTables.
		/// </summary>
		private string[] _allTables;
		private string[] _tablesToReset;
		/// <summary>
		/// Kept only so that GetConnectionProvider can return it; the cache logic itself does not
		/// use it.
		/// </summary>
		private IDataStore _connectionProvider;

		public DataCacheNodeCustom(ICacheToCacheCommunicationCore store, IDataStore connectionProvider) : base(store)
		{
			EnableCache = true;
			Livetime = TimeSpan.FromMinutes(30);
			_connectionProvider = connectionProvider;
		}

		public bool EnableCache { get; set; }

		public TimeSpan Livetime { get; set; }

		/// <summary>
		/// While EnableCache is false, no statement is cached. Otherwise the decision is left to
		/// the base class, after a possible lifetime reset.
		/// </summary>
		protected override bool IsGoodForCache(SelectStatement stmt)
		{
			if (!ProcessCacheLivetime())
			{
				return false;
			}

			return base.IsGoodForCache(stmt);
		}

		public IDataStore GetConnectionProvider()
		{
			return _connectionProvider;
		}

		/// <summary>
		/// Nested must be a DataCacheRoot; otherwise the as-cast gives null and the Configure call
		/// on it throws.
		/// </summary>
		public void Configure(XPDictionary dictionary)
		{
			#region Collect Tables List

			// Takes the table name of every class in the dictionary. Null names are dropped by the
			// filters, but repeated names from several classes mapped to one table are not
			// removed.
			var alltables = dictionary.Classes.Cast<XPClassInfo>().Select(t => t.TableName).ToList();

			// Keeps only names on the fixed list, matched exactly and case-sensitively or by
			// prefix (FREE, ADDITIONAL, SUBTABLE, PERM_, SEARCHWEB_). Tables in the dictionary
			// that are not listed are never cached.
			_allTables = alltables.Where(t => t != null
			                                  && (t.Equals("Settings") || t.Equals("AP_SETTINGS")
			                                                           || t.Equals("AP_COPYRULE") || t.Equals("AP_COPYRULE_DETAIL")
			                                                           || t.Equals("AP_INPUTMASK") ||
			                                                           t.Equals("ADDRESSES")
			                                                           || t.Equals("CONTACTS")
			                                                           || t.StartsWith("FREE") ||
			                                                           t.StartsWith("ADDITIONAL")
			                                                           || t.StartsWith("SUBTABLE") ||
			                                                           t.Equals("ADDRESSLINKS")
			                                                           || t.Equals("AP_OM_PHASE") || t.Equals("AP_OM_REASON")
			                                                           || t.Equals("AP_OM_UNIT_QUANTITY") ||
			                                                           t.Equals("AP_OM_LEAD_SOURCE")
			                                                           || t.Equals("AP_OM_OPPORTUNITY")
			                                                           || t.Equals("AP_OM_OPPORTUNITY_PRODUCT")
			                                                           || t.Equals("AP_OM_PRODUCT") ||
			                                                           t.Equals("AP_OM_PRODUCT_DESCRIPTION")
			                                                           || t.Equals("AP_TABLES") ||
			                                                           t.Equals("AP_FIELDINFOS")
			                                                           || t.Equals("AP_INDEXES") ||
			                                                           t.Equals("AP_TEMPLATES")
			                                                           || t.Equals("AP_TEMPLATES_DETAILS")
			                                                           || t.Equals("KEYWORDLIST")
			                                                           || t.Equals("DMS_SETTINGS")
			                                                           || t.Equals("MANDATOR_PROJECT")
			                                                           || t.StartsWith("PERM_") ||
			                                                           t.StartsWith("SEARCHWEB_")
			                                                           || t.Equals("SM_XDB")
			                                                           || t.Equals("AP_TABLE_DISPLAYFORMATS")
			                                                           || t.Equals("RUNTIME_FILTER") ||
			                                                           t.Equals("SYMBOLLIST")
			                                                           || t.Equals("COBRATASK"))).ToArray();

			// The subset leaves out names such as AP_SETTINGS, AP_TABLES or AP_FIELDINFOS, so a
			// default reset keeps those cached.
			_tablesToReset = _allTables.Where(t => t != null
			                                  && (t.Equals("ADDRESSES") || t.Equals("CONTACTS")
			                                                            || t.StartsWith("FREE") || t.StartsWith("ADDITIONAL")
			                                                            || t.StartsWith("SUBTABLE") || t.Equals("ADDRESSLINKS")
			                                                            || t.Equals("AP_OM_OPPORTUNITY")
			                                                            || t.Equals("AP_OM_OPPORTUNITY_PRODUCT")
			                                                            || t.Equals("AP_OM_PRODUCT")
			                                                            || t.Equals("AP_OM_PRODUCT_DESCRIPTION") || t.Equals("KEYWORDLIST")
			                                                            || t.Equals("MANDATOR_PROJECT") || t.Equals("COBRATASK"))).ToArray();
			#endregion

			(this.Nested as DataCacheRoot).Configure(
				new DataCacheConfiguration(
					DataCacheConfigurationCaching.InList
					, _allTables
				)
			);
		}

		/// <summary>
		/// A given name is passed on as is, even if it is not on the cached list. Without a name,
		/// the default marks _tablesToReset dirty and false marks _allTables. E.g.
		/// ResetTableCache() invalidates cached results for ADDRESSES but keeps those for
		/// AP_SETTINGS.
		/// </summary>
		public void ResetTableCache(string tableLogicalName = null, bool resetTemporarilyCacheOnly = true)
		{
			if (!string.IsNullOrEmpty(tableLogicalName))
			{
				base.NotifyDirtyTables(new[] { tableLogicalName });
				return;
			}
			if (resetTemporarilyCacheOnly)
			{
				base.NotifyDirtyTables(_tablesToReset);
				return;
			}
			if (!resetTemporarilyCacheOnly)
			{
				base.NotifyDirtyTables(_allTables);
			}
		}

		/// <summary>
		/// Returns whether caching may proceed. When Livetime has passed since the last reset, it
		/// resets the whole cache and restarts the timer. E.g. with 30 minutes and a last reset at
		/// 10:00, a call at 10:31 resets and stores 10:31, while a call at 10:20 leaves the cache
		/// as it is.
		/// </summary>
		private bool ProcessCacheLivetime()
		{
			if (!EnableCache)
			{
				return false;
			}

			if (_lastReset.Add(Livetime) < DateTime.Now)
			{
				_lastReset = DateTime.Now;
				Reset();
			}

			return true;
		}
	}
}
