/*
 * Plain holders for InvalidTemplateState results: InvalidTemplateInfo carries an overall state
 * plus a list of per-field entries, and each entry pairs a state with the Guid of one field.
 */
using System;
using System.Collections.Generic;

namespace ValnoRo.TableTemplates
{
    public class InvalidTemplateFieldInfo
    {
        #region Properties

        private InvalidTemplateState _State;
        private Guid _Field;

        /// <summary>
        /// State and field are fixed here, since both property setters are private.
        /// </summary>
        public InvalidTemplateFieldInfo(InvalidTemplateState state, Guid field)
        {
            _State = state;
            _Field = field;
        }

        public InvalidTemplateState State
        {
            get => _State;
            private set => _State = value;
        }

        public Guid Field
        {
            get => _Field;
            private set => _Field = value;
        }

        #endregion
    }

    public class InvalidTemplateInfo
    {
        #region Properties

        private InvalidTemplateState _State;
        private List<InvalidTemplateFieldInfo> _FieldInfo;

        public InvalidTemplateInfo()
        {
        }

        public InvalidTemplateState State
        {
            get => _State;
            set => _State = value;
        }

        public List<InvalidTemplateFieldInfo> FieldInfo
        {
            // Created on first read, so FieldInfo never returns null and callers can Add to it
            // directly.
            get => _FieldInfo ?? (_FieldInfo = new List<InvalidTemplateFieldInfo>());
            private set => _FieldInfo = value;
        }

        #endregion
    }
}
