/*
 * Names the applications of the product family, from the desktop client to synchronizers, services
 * and the mobile server.
 */
namespace ValnoRo.Types
{
    public enum GardatraApplicationCode
    {
        FatClient,
        ViewEditor,
        AppointmentManager,
        WebCrm,
        OutlookSynchronizer,
        Serialmailer,
        DashboardDesigner,
        ErpScheduler,
		OutlookSynchronisation,
        DBAbgleich,
        WorkflowService,
        MobileServer
    }
}
