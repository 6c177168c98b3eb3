/*
 * Lets the user pick one of five schedule kinds and a start date and time, and converts between
 * that editor state and ScheduleTrigger objects. The five kinds are once, or repeating every N
 * minutes, hours, days or weeks on a weekday. SetTrigger pushes a trigger into the radio buttons
 * and spin edits, and GetTrigger reads the checked button and its interval back into a new
 * trigger. The Disable* properties hide rows of tableLayoutPanelMain through UpdateRows, which
 * collapses hidden rows and shares the height among the rest. The CheckedChanged handlers clear
 * the other four radio buttons, and Load binds each repeat row's editors to its button.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ValnoRo;
using ValnoRo.Utilities;
using ValnoRo.Utilities.Classes.ScheduleTrigger;

namespace Gardatra.CommonUI.ScheduleTriggerControl
{
    public partial class UcScheduleTrigger : DevExpress.XtraEditors.XtraUserControl
    {
        private bool _disableDailyTrigger = false;
        private bool _disableHourlyTrigger = false;
        private bool _disableMinuteTrigger = false;
        private bool _disableOnceTrigger = false;
        private bool _disableStartDate = false;
        private bool _disableStartTime = false;
        private bool _disableWeeklyTrigger = false;
        /// <summary>
        /// Set while a CheckedChanged handler clears the other radio buttons. Those buttons' own
        /// handlers fire during the clearing and see the flag, so they return at once instead of
        /// recursing into each other.
        /// </summary>
        private bool _ignoreCheckChange = false;

        public UcScheduleTrigger()
        {
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// Each Disable* setter stores its flag and calls UpdateRows immediately, so a change takes
        /// effect in the layout without a separate call.
        /// </summary>
        [DefaultValue(false)]
        public bool DisableDailyTrigger
        {
            get => _disableDailyTrigger;
            set
            {
                _disableDailyTrigger = value;
                UpdateRows();
            }
        }

        [DefaultValue(false)]
        public bool DisableHourlyTrigger
        {
            get => _disableHourlyTrigger;
            set
            {
                _disableHourlyTrigger = value;
                UpdateRows();
            }
        }

        [DefaultValue(false)]
        public bool DisableMinuteTrigger
        {
            get => _disableMinuteTrigger;
            set
            {
                _disableMinuteTrigger = value;
                UpdateRows();
            }
        }

        [DefaultValue(false)]
        public bool DisableOnceTrigger
        {
            get => _disableOnceTrigger;
            set
            {
                _disableOnceTrigger = value;
                UpdateRows();
            }
        }

        [DefaultValue(false)]
        public bool DisableStartDate
        {
            get => _disableStartDate;
            set
            {
                _disableStartDate = value;
                UpdateRows();
            }
        }

        [DefaultValue(false)]
        public bool DisableStartTime
        {
            get => _disableStartTime;
            set
            {
                _disableStartTime = value;
                UpdateRows();
            }
        }

        [DefaultValue(false)]
        public bool DisableWeeklyTrigger
        {
            get => _disableWeeklyTrigger;
            set
            {
                _disableWeeklyTrigger = value;
                UpdateRows();
            }
        }

        #endregion Properties

        #region Public Methods

        /// <summary>
        /// Buttons are tested in the order Once, Minute, Hourly, Daily, Weekly, and the first
        /// checked one decides the trigger type. If none is checked, null is returned. Spin values
        /// are decimals converted to int, e.g. 15m gives Minutes = 15. The designer limits them to
        /// minutes 5–60, hours 1–24, days 1–31 and weeks 1–7.
        /// </summary>
        public ScheduleTrigger GetTrigger()
        {
            ScheduleTrigger trigger = null;

            if (radioButtonOnce.Checked)
            {
                trigger = new OnceTrigger();
            }
            else if (radioButtonMinuteByMinute.Checked)
            {
                trigger = new MinuteByMinuteTrigger() { Minutes = Convert.ToInt32(spinEditMinutes.EditValue) };
            }
            else if (radioButtonHourly.Checked)
            {
                trigger = new HourlyTrigger() { Hours = Convert.ToInt32(spinEditHours.EditValue) };
            }
            else if (radioButtonDayly.Checked)
            {
                trigger = new DailyTrigger() { Days = Convert.ToInt32(spinEditDays.EditValue) };
            }
            else if (radioButtonWeekly.Checked)
            {
                var weeklyTrigger = new WeeklyTrigger() { Weeks = Convert.ToInt32(spinEditWeeks.EditValue) };
                // The weekday is copied only when the lookup holds a boxed DayOfWeek. An empty
                // lookup leaves the WeeklyTrigger's DayOfWeek at whatever value it was constructed
                // with.
                if (lookUpEditWeekDays.EditValue is DayOfWeek dayOfWeek)
                {
                    weeklyTrigger.DayOfWeek = dayOfWeek;
                }
                trigger = weeklyTrigger;
            }

            // Start date and time are applied only to a trigger that was built; a null result
            // carries neither.
            if (trigger != null)
            {
                trigger.StartDate = dateEditStart.DateTime;
                trigger.StartTime = timeEditStart.Time;
            }

            return trigger;
        }

        /// <summary>
        /// All five buttons are cleared first so that the one checked below is the only checked
        /// button. A trigger of none of the five types leaves every button unchecked, yet it still
        /// gets its start date and time applied. The argument must not be null, because the last
        /// two lines read its StartDate and StartTime unconditionally.
        /// </summary>
        public void SetTrigger(ScheduleTrigger trigger)
        {
            radioButtonOnce.Checked = false;
            radioButtonMinuteByMinute.Checked = false;
            radioButtonHourly.Checked = false;
            radioButtonDayly.Checked = false;
            radioButtonWeekly.Checked = false;

            if (trigger is OnceTrigger)
            {
                radioButtonOnce.Checked = true;
            }
            else if (trigger is MinuteByMinuteTrigger)
            {
                radioButtonMinuteByMinute.Checked = true;
                spinEditMinutes.EditValue = ((MinuteByMinuteTrigger)trigger).Minutes;
            }
            else if (trigger is HourlyTrigger)
            {
                radioButtonHourly.Checked = true;
                spinEditHours.EditValue = ((HourlyTrigger)trigger).Hours;
            }
            else if (trigger is DailyTrigger)
            {
                radioButtonDayly.Checked = true;
                spinEditDays.EditValue = ((DailyTrigger)trigger).Days;
            }
            else if (trigger is WeeklyTrigger)
            {
                radioButtonWeekly.Checked = true;
                spinEditWeeks.EditValue = ((WeeklyTrigger)trigger).Weeks;
                lookUpEditWeekDays.EditValue = ((WeeklyTrigger)trigger).DayOfWeek;
            }

            dateEditStart.DateTime = trigger.StartDate;
            timeEditStart.Time = trigger.StartTime;
        }

        /// <summary>
        /// Each of the seven optional rows is first set to Percent 100 if shown or to Absolute 0 if
        /// disabled. The loop then gives every non-absolute row Percent 100, which also covers the
        /// two title rows (0 and 3) that no flag controls. Visible rows therefore share the height
        /// equally. For example, with Weekly and Once disabled, seven rows remain and each gets a
        /// seventh of the height, replacing the designer's 11.11111 % styles.
        /// </summary>
        public void UpdateRows()
        {
            SetRowStyleForControl(panelControlOnce, !_disableOnceTrigger);
            SetRowStyleForControl(panelControlMinute, !_disableMinuteTrigger);
            SetRowStyleForControl(panelControlHourly, !_disableHourlyTrigger);
            SetRowStyleForControl(panelControlDaily, !_disableDailyTrigger);
            SetRowStyleForControl(panelControlWeekly, !_disableWeeklyTrigger);

            SetRowStyleForControl(panelControlStart, !_disableStartDate);
            SetRowStyleForControl(panelControlTime, !_disableStartTime);

            for (int i = 0; i < tableLayoutPanelMain.RowStyles.Count; i++)
            {
                var rowStyle = tableLayoutPanelMain.RowStyles[i];
                if (rowStyle.SizeType != SizeType.Absolute)
                {
                    rowStyle.SizeType = SizeType.Percent;
                    rowStyle.Height = 100f;
                }
            }
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// The row is found with GetRow on the main table. Making the panel invisible alone would
        /// leave an empty band, so the row is also forced to an absolute height of 0. Showing the
        /// panel restores the row to Percent 100. A null control is ignored.
        /// </summary>
        private void SetRowStyleForControl(Control c, bool enable)
        {
            if (c != null)
            {
                c.Visible = enable;
                var row = tableLayoutPanelMain.GetRow(c);
                if (!enable)
                {
                    tableLayoutPanelMain.RowStyles[row].SizeType = SizeType.Absolute;
                    tableLayoutPanelMain.RowStyles[row].Height = 0;
                }
                else
                {
                    tableLayoutPanelMain.RowStyles[row].SizeType = SizeType.Percent;
                    tableLayoutPanelMain.RowStyles[row].Height = 100f;
                }
            }
        }

        #endregion Private Methods

        #region Event-Handler

        /// <summary>
        /// This runs on every change, including unchecking. It clears the other four buttons under
        /// the _ignoreCheckChange guard so that at most this one stays checked. The other four
        /// handlers follow the same pattern for their own button.
        /// </summary>
        private void OnRadioButtonDayly_CheckedChanged(object sender, EventArgs e)
        {
            if (!_ignoreCheckChange)
            {
                _ignoreCheckChange = true;

                radioButtonHourly.Checked = false;
                radioButtonMinuteByMinute.Checked = false;
                radioButtonWeekly.Checked = false;
                radioButtonOnce.Checked = false;

                _ignoreCheckChange = false;
            }
        }

        private void OnRadioButtonHourly_CheckedChanged(object sender, EventArgs e)
        {
            if (!_ignoreCheckChange)
            {
                _ignoreCheckChange = true;

                radioButtonDayly.Checked = false;
                radioButtonMinuteByMinute.Checked = false;
                radioButtonWeekly.Checked = false;
                radioButtonOnce.Checked = false;

                _ignoreCheckChange = false;
            }
        }

        private void OnRadioButtonMinuteByMinute_CheckedChanged(object sender, EventArgs e)
        {
            if (!_ignoreCheckChange)
            {
                _ignoreCheckChange = true;

                radioButtonDayly.Checked = false;
                radioButtonHourly.Checked = false;
                radioButtonWeekly.Checked = false;
                radioButtonOnce.Checked = false;

                _ignoreCheckChange = false;
            }
        }

        private void OnRadioButtonOnce_CheckedChanged(object sender, EventArgs e)
        {
            if (!_ignoreCheckChange)
            {
                _ignoreCheckChange = true;

                radioButtonDayly.Checked = false;
                radioButtonHourly.Checked = false;
                radioButtonMinuteByMinute.Checked = false;
                radioButtonWeekly.Checked = false;

                _ignoreCheckChange = false;
            }
        }

        private void OnRadioButtonWeekly_CheckedChanged(object sender, EventArgs e)
        {
            if (!_ignoreCheckChange)
            {
                _ignoreCheckChange = true;

                radioButtonDayly.Checked = false;
                radioButtonHourly.Checked = false;
                radioButtonMinuteByMinute.Checked = false;
                radioButtonOnce.Checked = false;

                _ignoreCheckChange = false;
            }
        }

        /// <summary>
        /// Binding Enabled to Checked keeps a row's interval editors usable only while its radio
        /// button is checked. For example, spinEditHours is disabled unless radioButtonHourly is
        /// checked. The Once row has no editors, so it gets no binding. Each DataBindings.Add
        /// appends a new binding, so this code relies on running once per control.
        /// </summary>
        private void OnUcScheduleTrigger_Load(object sender, EventArgs e)
        {
            labelControlMinute1.DataBindings.Add("Enabled", radioButtonMinuteByMinute, "Checked");
            labelControlMinute2.DataBindings.Add("Enabled", radioButtonMinuteByMinute, "Checked");
            spinEditMinutes.DataBindings.Add("Enabled", radioButtonMinuteByMinute, "Checked");

            labelControlHourly1.DataBindings.Add("Enabled", radioButtonHourly, "Checked");
            labelControlHourly2.DataBindings.Add("Enabled", radioButtonHourly, "Checked");
            spinEditHours.DataBindings.Add("Enabled", radioButtonHourly, "Checked");

            labelControlDaily1.DataBindings.Add("Enabled", radioButtonDayly, "Checked");
            labelControlDaily2.DataBindings.Add("Enabled", radioButtonDayly, "Checked");
            spinEditDays.DataBindings.Add("Enabled", radioButtonDayly, "Checked");

            labelControlWeekly1.DataBindings.Add("Enabled", radioButtonWeekly, "Checked");
            labelControlWeekly2.DataBindings.Add("Enabled", radioButtonWeekly, "Checked");
            spinEditWeeks.DataBindings.Add("Enabled", radioButtonWeekly, "Checked");
            lookUpEditWeekDays.DataBindings.Add("Enabled", radioButtonWeekly, "Checked");
        }

        #endregion Event-Handler
    }
}
