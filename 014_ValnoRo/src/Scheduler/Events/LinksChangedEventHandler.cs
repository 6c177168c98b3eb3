using System;
namespace ValnoRo.Scheduler.Events;

/// <summary>
/// Represents a delegate declaration 
/// </summary>
public delegate void LinksChangedEventHandler(Object sender, LinksChangedEventArgs e);
