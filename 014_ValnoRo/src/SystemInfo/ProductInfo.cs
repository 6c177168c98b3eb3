/*
 * Enumerations describing the installed product: product type, application edition, sub-type, and
 * a Flags set of feature bits.
 */
using System;
using System.Windows.Forms; 

namespace ValnoRo.SystemInfo
{
    public enum ProdType
    {
        /// <summary>
        ///    Gardatra
        /// </summary>
        Gardatra = 0,
        /// <summary>
        ///    Kundenmanager
        /// </summary>
        KundenManager = 1
    }

    /// <summary>
    /// Unknown is -1 and the named editions run 0 to 12; SPAN and Talkline have no explicit value,
    /// so they continue at 13 and 14.
    /// </summary>
    public enum AppType
    {
        Unknown = -1,
        AdressPlus = 0,
        CrmPlus = 1,
        CrmPro = 2,
        WebCrm = 3,
        CrmBi = 4,
        Base = 5,
        Essential = 6,
        Grow = 7,
        Max = 8,
        Mobile = 9,
        FrontEnd = 10,
        BackEnd = 11,
        Offline = 12,
        SPAN,
        Talkline
    }

    public enum AppSubType
    {
        Basic = 0,
        PRVersion = 1,
        Cloud = 2
    }

    /// <summary>
    /// Each feature is one power of two, so a set is a sum of its bits: WaWi | Faktura = 1 + 8 = 9,
    /// and None (0) means no bit is set.
    /// </summary>
    [Flags]
    public enum Features
    {
        None = 0,
        WaWi = 1,
        WinWare = 2,
        SelectLine = 4,
        Faktura = 8,
        FakturaPro = 16,
        IClient = 32,
        Palm = 64,
        AdditionalDataset = 128,
        EditView = 256,
        AddOrEditFields = 512,
        Project = 1024,
        DBSync = 2048,
        DocManager = 4096,
        GroupAddresses = 8192,
        PrivateAddresses = 16384,
        SyncAPAP = 65536,
        Campaign = 131072,
        ActiveDirectory = 262144,
        Filters = 524288,
        TelefonCD = 1048576,
        DocumentsTable = 2097152
    }
}
