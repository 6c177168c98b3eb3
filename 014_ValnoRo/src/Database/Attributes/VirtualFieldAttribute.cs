using System;
using DevExpress.Xpo.Metadata;

namespace ValnoRo.Database.Attributes
{
    /// <summary>
    /// This is used for the Additional Virtual Property in Dynamic.cs.
    /// It defines, that this is an autofilling property and contains Gardatra specific formula.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true, Inherited = false)]
    public class VirtualFieldAttribute : Attribute
    {
        readonly string _VirtualFieldDef;

        /// <summary>
        /// Contains Virtual Field Definition
        /// </summary>
        public string VirtualFieldDef { get { return _VirtualFieldDef; } }

        public VirtualFieldAttribute(string virtualFieldDef)
        {
            _VirtualFieldDef = virtualFieldDef;
        }
    }
}
