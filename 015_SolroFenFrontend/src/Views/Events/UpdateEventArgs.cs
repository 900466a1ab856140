/*
 * Notification that IUserView.OnUpdate receives. It pairs an UPDATE_TYPE, which says what
 * happened, with the entity handle, entity list handle, entity class name, attribute name and font
 * that apply. The constructor sets every value once, and each value is exposed only through a
 * get-only property, so no receiver can change an instance passed to it.
 */
using System;
using System.Drawing;

namespace SolroFen.Frontend.Views.Events
{
    public class UpdateEventArgs : EventArgs
    {
        /// <summary>
        /// The members take implicit values from 0 in declaration order. Inserting a member
        /// therefore shifts the number of every later one, which matters wherever these values are
        /// stored or compared as integers.
        /// </summary>
        public enum UPDATE_TYPE
        {
            ePrepareForCommit,			    // view is forced not to have any outstanding changes
            ePrepareForRollback,
            eNewEntity,
            eEntityDeleted,
            eNewState,					    // frontend data is in new state, views should reread what they need
            eRestoreStatePass1,
            eRestoreStatePass2,
            eWantSelectionChange,			// view should prepare for selection change (user action)
            eSelectionChanged,				// view should update since a new selection was processed
            eAttributeModified,
            eEntityModified,
            eEntityListModified,			
            eDatabaseModified,
            eCommitted,
            eEntityWillDelete,
            eSortingChanged,
            eEnableCreateEntity,			// current entity set allows the action
            eEnableCopyEntity,
            eEnableDeleteEntity,
            eDisplaymodeChanged,
            eMandantChanged,
            eProgramWillEnd,
            eCanDeleteEntity,				// view can decide if deletion is to be allowed
            eFontChanged,
            eColorChanged,
            eDateRangeChanged,
            ePrivilegeModified,
            eNeedMultiSelection,
            eMultiSelectionChanged,
            eSystemColorChanged,
            eEnableMoveEntity,
            eEntityWillMove,
            eEntityMoved,
            eControlModified,
            eTimeBarMoved,
            eChronicleChanged,
            eUserRoleWillChange,
            eUserRoleChanged,
            ePropertyPageWillSetActive,
            ePropertyPageRenamed
        };

        private int _EntityHandle;
        private int _EntityListHandle;
        private string _AttributeName;
        private string _EntityClassName;
        private Font _Font;
        /// <summary>
        /// The class has only this one constructor, and it always overwrites this initializer, so
        /// no instance ever keeps eSelectionChanged by default.
        /// </summary>
        private UPDATE_TYPE _UpdateType = UPDATE_TYPE.eSelectionChanged;

        /// <summary>
        /// Nothing is validated; all arguments are stored as given, so null strings or a null font
        /// reach receivers unchanged. EntityClassName comes before AttributeName, and both are
        /// strings, so swapping them still compiles.
        /// </summary>
        public UpdateEventArgs(UPDATE_TYPE eUpdateType, int EntityHandle, int EntityListHandle, string EntityClassName, string AttributeName, Font font)
        {
            _UpdateType = eUpdateType;
            _EntityHandle = EntityHandle;
            _EntityListHandle = EntityListHandle;
            _AttributeName = AttributeName;
            _EntityClassName = EntityClassName;
            _Font = font;
        }

        public UPDATE_TYPE UpdateType
        {
            get { return _UpdateType; }
        }

        public int EntityHandle
        {
            get { return _EntityHandle; }
        }

        public int EntityListHandle
        {
            get { return _EntityListHandle; }
        }

        public String AttributeName
        {
            get { return _AttributeName; }
        }

        public String EntityClassName
        {
            get { return _EntityClassName; }
        }

        public Font Font
        {
            get { return _Font; }
        }

    };
}
