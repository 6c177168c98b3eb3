/*
 * Base for input mask commands whose CanExecuteInternal, Execute and IsVisible all forward to an
 * ICommandController resolved from the container on each call, passing this command. SaveToString
 * packs caption, key and settings into a CommandSettings and serializes that object. GetAddressId
 * turns a command context into an address id, and Copy makes a shallow clone.
 */
using ValnoRo.Commands.InputMask.Classes;
using ValnoRo.Commands.InputMask.Interfaces;
using ValnoRo.Database.Schema;
using ValnoRo.UnitOfWorkManagement;
using ValnoRo.Utilities;
using DevExpress.Xpo;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ValnoRo.Commands.Classes
{
    [Serializable]
    public abstract class GardatraInputMaskCommandBase : IGardatraInputMaskCommand
    {
        public abstract string CommandCaption { get; }
        public abstract string CommandKey { get; }
        public abstract string CommandDescription { get; set; }

        public override string ToString()
        {
            return CommandCaption;
        }

        /// <summary>
        /// Defaults to true until a caller changes it.
        /// </summary>
        private bool _needCurrentIdBeforeExecute = true;

        protected GardatraInputMaskCommandBase()
        {
        }

        public virtual GardatraCommandScope GardatraCommandScope { get; set; }

        public virtual bool IsConfigurationSupported { get; protected set; }

        public List<GardatraCommandSetting> Settings { get; set; }

        public bool NeedValidationBeforeExecute { get; set; }

        /// <summary>
        /// Determine if this menu entry or control should be or must be active
        /// </summary>
        /// <param name="context">the context to use</param>
        /// <returns>true if active, false otherwise</returns>
        public virtual bool CanExecuteInternal(GardatraCommandContext context = null)
        {
            return GardatraMain.Container.ResolveType<ICommandController>().CanExecute(this, context);
        }

        /// <summary>
        /// Determine if this menu entry or control should be or must be active
        /// </summary>
        /// <param name="context">the context to use</param>
        /// <returns>true if active, false otherwise</returns>
        public virtual bool CanExecute(GardatraCommandContext context = null)
        {
            // Unlike CanExecuteInternal, which asks the controller, this returns false unless a
            // subclass overrides it.
            return false;
        }

        /// <summary>
        /// Create a copy of the current command
        /// </summary>
        /// <returns></returns>
        public virtual IGardatraInputMaskCommand Copy()
        {
            // The clone is shallow, so the copy and the original share the same Settings list. A
            // setting added through one shows up in the other.
            return (IGardatraInputMaskCommand)MemberwiseClone();
        }

        /// <summary>
        /// execute the command
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public virtual ReturnValue Execute(GardatraCommandContext context = null)
        {
            return GardatraMain.Container.ResolveType<ICommandController>().Execute(this, context);
        }

        public virtual bool IsVisible()
        {
            return GardatraMain.Container.ResolveType<ICommandController>().IsCommandVisible(this);
        }

        public string SaveToString()
        {
            // CommandDescription is not copied into the settings object, so it is not part of the
            // saved string.
            var commandSettings = new CommandSettings
                                  {
                                      CommandCaption = CommandCaption,
                                      CommandKey = CommandKey,
                                      Settings = Settings
                                  };
            return commandSettings.SaveToString();
        }

        public virtual void ShowConfiguration(IWin32Window callerWindow, GardatraCommandContext context = null)
        {
        }

        public virtual bool ValidateConfiguration(GardatraCommandContext context = null, bool showMessageBox = true)
        {
            return true;
        }

        /// <summary>
        /// Returns 0 when the context or its RecordId is null. With a route, it loads the record
        /// through the default unit of work and evaluates the route's criteria on it; a null result
        /// gives 0. Without a route, only table "ADDRESSES" uses the record id itself, so RecordId
        /// 42 gives 42, and any other table gives 0.
        /// </summary>
        public int GetAddressId(GardatraCommandContext context, RelationRoute routeToAddress)
        {
            var adrId = 0;

            if (context != null && context.RecordId != null)
            {
                if (routeToAddress != null)
                {
                    var member = GardatraMain.Container.ResolveType<IDynamicClassCreator>()
                        .GetTableClassInfo(context.TableLogicalName, ((Session)GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork).Dictionary);
                    // The as cast yields null when the object is not found or is not a
                    // ReadOnlyDynamicClass, and adrId then stays 0.
                    var currentObject = ((Session)GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork).GetObjectByKey(member, context.RecordId) as Database.Data.ReadOnlyDynamicClass;
                    var criteria = RelationRouteResolver.GetFilterCriteria(routeToAddress);
                    try
                    {
                        if (currentObject != null)
                        {
                            var value = currentObject.Evaluate(criteria);
                            adrId = value == null ? 0 : Convert.ToInt32(value);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception from evaluating the route is logged and not rethrown, so
                        // the method returns 0.
                        GardatraMain.Logger.Error("Error evaluating route to address", ex);
                    }
                }
                else if (context.TableLogicalName == "ADDRESSES")
                {
                    // This conversion is outside the try block, so a RecordId that cannot be
                    // converted throws to the caller.
                    adrId = Convert.ToInt32(context.RecordId);
                }
            }

            return adrId;
        }

        public bool NeedCurrentIdBeforeExecute
        {
            get => _needCurrentIdBeforeExecute;
            set => _needCurrentIdBeforeExecute = value;
        }
    }
}
