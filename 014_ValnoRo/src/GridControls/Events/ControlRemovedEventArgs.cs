/*
 * Declares ControlRemoveEventHandler, which takes a ControlRemoveEventArgs.
 */
using ValnoRo.GridControls.Interfaces;

namespace ValnoRo.GridControls.Events;

public delegate void ControlRemoveEventHandler(object sender, ControlRemoveEventArgs e);
