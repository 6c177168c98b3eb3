/*
 * Codes for the calling application, set through ISystemInfoBridge.SetApplicationCode and read
 * back with GetApplicationCode; the values are explicit, 0 to 10, so each member keeps its number.
 */
using System;
using System.Runtime.InteropServices;

namespace Gardatra.APUtil.Interfaces
{
    //NOTE Must match ValnoRo.Utils.ApApplication
    [ComVisible(true)]
	[Guid("DBBA397E-71F8-4A7F-9FEC-C0FE4E20227A")]
    public enum BridgeGardatraApplicationCode
    {
        FatClient = 0,
        ViewEditor = 1,
        AppointmentManager = 2,
        WebCrm = 3,
        OutlookSynchronizer = 4,
        Serialmailer = 5,
        DashboardDesigner = 6,
        ErpScheduler = 7,
        OutlookSynchronisation = 8,
        DBAbgleich = 9,
        WorkflowService = 10
    }
}
