/*
 * Declares the read-only view of a control on a form. It provides an untyped pointer accessor, a
 * Type enum for the kind of control, and getters for the control's flags, texts, tab order,
 * geometry and linked descriptors. IDesignModeControlDescriptor extends it with setters.
 * CadDesignModeControlDescriptor satisfies both interfaces through the same properties.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Security;

using SolroFen.Internal.Model.Descriptor;
using SolroFen.Internal.Model.Interfaces;

using SolroFen.Internal.Frontend;
using SolroFen.Internal.Frontend.Interfaces;
using SolroFen.Internal.Frontend.Cad.Native.Enumerators;

using ClassLib;
using Enumerators = SolroFen.Internal.Frontend.Enumerators;

using Cad = SolroFen.Internal.Frontend.Cad;
using Cad_Enums = SolroFen.Internal.Frontend.Cad.Native.Enumerators;
using Cad_Descriptors = SolroFen.Internal.Frontend.Cad.Native.Descriptors;
using BootDescriptors = SolroFen.Internal.Frontend.Interfaces;
using BootInterfaces = SolroFen.Internal.Frontend.Interfaces;

using Dotnet = SolroFen.Internal.Dotnet;
using DotnetDescriptors = SolroFen.Internal.Dotnet.Descriptors;
using LogUtils;
using Logger = LogUtils.Logger;
using solroFen = SolroFen;



namespace SolroFen.Internal.Frontend.Interfaces
{
    public interface IControlDescriptor
    {
        /// <summary>
        /// Returns an untyped pointer, so a caller needs an unsafe context and a cast to use it.
        /// </summary>
        unsafe void* GetUnmanagedPtrX();

        #region Enumerations
        /// <summary>
        /// Members are grouped by kind, not ordered by value; only the explicit numbers matter.
        /// Each value from 0 to 60 is used exactly once, and VdiImage takes 1000. A cast integer
        /// from 61 to 999 yields a Type that has no name.
        /// </summary>
        public enum Type
        {
            Unknown                 =  0,
            MToNList                =  3,

            Catalog                 = 22,
            VdiImage                = 1000,
            Tree                    = 60,

            EntityIdEdit            = 10,
            FilterList              =  2,
            TimeCtrl                = 11,
            MultiLineEdit           =  9,
            PasswordEdit            =  8,
            AccessPrivilegeList     =  4,
            AutoEdit                =  7,
            UnitEdit                =  6,
            ComboBox                = 14,
            CheckBox                = 12,
            Edit                    =  5,
            EditComboBox            = 50,
            List                    =  1,
            TristateCheckBox        = 13,
            ClassComboBox           = 15,
            CadDatatypeComboBox     = 17,
            UnitComboBox            = 18,
            ControltypeComboBox     = 19,
            AcadColorComboBox       = 20,
            Reference               = 21,
            SimpleCrystalReport     = 26,
            CrystalReport           = 25,
            Web                     = 29,
            EMail                   = 28,
            PhoneNumber             = 30,
            DatatypeComboBox        = 16,

            CadId                   = 24,
            Subfilter               = 41,
            SubValuefilter          = 54,
            DynamicAttributeList    = 58,       // for Dynamic Attributes at CadControls

            Folder                  = 31,
            Viewer                  = 34,
            DwgViewer               = 33,
            Document                = 32,
            RasterImage             = 35,

            UsergroupListButton     = 37,       // User groups
            MandantListButton       = 36,       // Clients

            PrivilegeButton         = 38,       // Access rights

            ExecButton              = 39,
            FunctionButton          = 40,
            CrystalReportButton     = 27,       // Crystal report button
            CadButton               = 23,       // Executes CAD command

            GroupBox                = 43,
            StaticText              = 42,
            VLine                   = 44,
            HLine                   = 45,
            Rectangle               = 47,
            Bitmap                  = 48,
            Icon                    = 49,
            InFilterList            = 51,
            UserGroupComboBox       = 52,
            NumberEdit              = 53,
            DeleteSemanticComboBox  = 55,
            Blob                    = 56,
            AttributeList           = 57,
            DbmsComboBox            = 59,
            Frame                   = 46,

            // The names the form designer (018) uses, with values of their own (a value with two names
            // would print as either, and the designer makes a control's class from the name)
            VLineControl = 1001, HLineControl, RectangleControl, FrameControl, TreeControl, DWGViewer,
            /// <summary>
            /// These values are counted on implicitly from VLineControl = 1001: HLineControl is
            /// 1002, Text 1007, and Photo 1012. Inserting a name earlier in this line shifts every
            /// later value.
            /// </summary>
            Text, Attribute, Checkbox, Calendar, Picture, Photo


        }
        #endregion

        #region Properties
        
        Type Controltype { get; }
        /// <summary>
        /// The U1 attribute marshals the bool as one byte. Each implementation and redeclaration
        /// repeats it on its accessors.
        /// </summary>
        bool Visible { [return: MarshalAs(UnmanagedType.U1)] get; }
        /// <summary>
        /// Typed as ValueType, so the struct arrives boxed, and callers must unbox it to its
        /// concrete type.
        /// </summary>
        ValueType Coordinates { get; }

        bool ReadOnly { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool Needed { [return: MarshalAs(UnmanagedType.U1)] get; }
        String ControlName { get;  }
        String Label { get; }
        String HelpText { get; }
        /// <summary>
        /// On CadDesignModeControlDescriptor, the setter added by the design-mode interface
        /// multiplies the value by 10 before the native call.
        /// </summary>
        Int32 TabPosition { get; }

        /// <summary>
        /// In CadDesignModeControlDescriptor, each of these is read through the base class, and
        /// setting one requires a Cad wrapper instance.
        /// </summary>
        IControlDescriptor BaseControlDesc { get; }
        IControlDescriptor MainControlDesc { get; }
        IAttributeDescriptor AttributeDesc { get; }
        IPropertyPageDescriptor PropPageDesc { get; }
        UnitBase Unit { get; }
        Point Location { get; }
        Size SizeProp { get; }

        #endregion
    }

}
