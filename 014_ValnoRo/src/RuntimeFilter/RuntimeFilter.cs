/*
 * Maps one row of the RUNTIME_FILTER table to an XPO object in the Addresses database. The filter
 * holds a principal short name, a numeric threshold, two free-text filter expressions, an active
 * flag and a target table name. Every setter goes through SetPropertyValue, so the session sees
 * each change and saves it with the object. New instances get their defaults in AfterConstruction.
 */
using System;
using System.Data;
using DevExpress.Xpo;
using log4net;

namespace ValnoRo.RuntimeFilter 
{
    [Persistent("RUNTIME_FILTER")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class RuntimeFilter : XPLiteObject 
	{
        Guid fID;        
        string fPrincipalShortName;
        double fThreshold;
        string fFilter;
        string fAdvisorFilter;
        bool fIsActive;
        string fTableName;

        /// <summary>
        /// Key(true) makes XPO generate the Guid key when a new object is saved, so callers do not
        /// assign ID themselves.
        /// </summary>
        [Key(true)]
        public Guid ID 
        {
            get { return fID; }
            set { SetPropertyValue("ID", ref fID, value); }
        }
        [Size(255)]
        public string PrincipalShortName 
        {
            get { return fPrincipalShortName; }
            set { SetPropertyValue("PrincipalShortName", ref fPrincipalShortName, value); }
        }
        public double Threshold 
        {
            get { return fThreshold; }
            set { SetPropertyValue("Threshold", ref fThreshold, value); }
        }
        /// <summary>
        /// Both filter columns are stored as nvarchar(max), so a long filter expression is not cut
        /// off at a fixed size.
        /// </summary>
        [DbType("nvarchar(max)")]
        public string Filter 
        {
            get { return fFilter; }
            set { SetPropertyValue("Filter", ref fFilter, value); }
        }
        [DbType("nvarchar(max)")]
        public string AdvisorFilter
        {
            get { return fAdvisorFilter; }
            set { SetPropertyValue("AdvisorFilter", ref fAdvisorFilter, value); }
        }
        public bool IsActive {
            get { return fIsActive; }
            set { SetPropertyValue("IsActive", ref fIsActive, value); }
        }

        public string TableName 
        {
            get { return fTableName; }
            set { SetPropertyValue("TableName", ref fTableName, value); }
        }

        public RuntimeFilter(Session session) : base(session) { }

        /// <summary>
        /// XPO runs this only for newly created objects, not for rows loaded from the database. New
        /// filters therefore target ADDRESSES, start with empty filter strings instead of null, and
        /// have a threshold of 0. IsActive keeps its default of false.
        /// </summary>
        public override void AfterConstruction()
        {
            TableName = "ADDRESSES";
            Filter = "";
            AdvisorFilter = "";
            Threshold = 0;
            base.AfterConstruction();
        }
    }
}
