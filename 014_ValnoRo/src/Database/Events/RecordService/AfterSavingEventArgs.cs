using ValnoRo.Database.Interfaces;

namespace ValnoRo.Database.Events.RecordService
{
    /// <summary>
    /// Tells handlers whether a derived service raised the event, so they can avoid handling one
    /// save twice.
    /// </summary>
    public class AfterSavingEventArgs
    {
        public bool CalledFromBaseService { get; }

        public IGardatraDataSource DataSource { get; }

        /// <summary>
        /// Constructor of AfterSavingEventArgs
        /// </summary>
        /// <param name="dataSource">the <see cref="IGardatraDataSource"/> of the current <see cref="GardatraRecordService"/></param>
        /// <param name="calledFromBaseService">true if the AfterSaving Event was fired by a derived <see cref="GardatraRecordService"/>,
        /// otherwise false</param>
        public AfterSavingEventArgs(IGardatraDataSource dataSource, bool calledFromBaseService)
        {
            DataSource = dataSource;
            CalledFromBaseService = calledFromBaseService;
        }
    }
}
