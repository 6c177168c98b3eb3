using System;
namespace ValnoRo.Scheduler.Classes;

/// <summary>
/// Represents a delegate declaration.
/// </summary>
public delegate void DefaultSchedulerViewControlChanged(Object sender, DefaultSchedulerViewControlChangedEventArgs e);

/// <summary>
/// Represents a delegate declaration.
/// </summary>
public delegate void DefaultTMSettingChanged(Object sender, Boolean isDefaultTM);
