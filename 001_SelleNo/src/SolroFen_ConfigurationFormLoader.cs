/*
 * Opens the configuration editor for a grid description file and writes both the description and
 * the per-user layout files. All state is static: LoadConfigurationForm records the configuration
 * path and the loaded description. The close handler, the parameterless save and the per-user save
 * all depend on that path and description being set first. Saving strips time-scale columns before
 * writing, and writing an old-format file first offers to copy it to a backup beside it. Class
 * selection requests from property editors are relayed through the two public events.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace SelleNo
{
    public static class solroFen_ConfigurationFormLoader
    {
        private static solroFen_GridDescription _gridDescription = null;
        private static solroFen_ConfigurationForm _ConfigurationForm = null;
        private static string _ConfigurationFilePath = "";
        /// <summary>
        /// Folder for per-user layout files, set by the caller; a backslash is added between it and
        /// the file name when the path is built.
        /// </summary>
        private static string _UserConfigurationPath = "";

        public static string UserConfigurationPath
        {
            get
            {
                return _UserConfigurationPath;
            }
            set
            {
                _UserConfigurationPath = value;
            }
        }
        public static string ConfigurationFilePath
        {
            get {
                return _ConfigurationFilePath;
            }
            set {
                _ConfigurationFilePath = value;
            }
        }

        /// <summary>
        /// Subscribes the relays and builds the editor. Only if the file exists does it read it
        /// with the system default encoding and show the editor modally; an unreadable file yields
        /// an empty description. Always returns false, because the file is written from the close
        /// handler.
        /// </summary>
        public static bool LoadConfigurationForm(string configPath)
        {
            solroFen_PropertyAction.EvtShowSelectClassDialog -= new DelegateShowSelectClassDialog(PropertyAction_EvtShowSelectClassDialog);
            solroFen_PropertyAction.EvtShowSelectClassAttributeDialog -= new DelegateShowSelectAttributeDialog(PropertyAction_EvtShowSelectClassAttributeDialog);
            solroFen_PropertyAction.EvtShowSelectClassDialog += new DelegateShowSelectClassDialog(PropertyAction_EvtShowSelectClassDialog);
            solroFen_PropertyAction.EvtShowSelectClassAttributeDialog += new DelegateShowSelectAttributeDialog(PropertyAction_EvtShowSelectClassAttributeDialog);
            _ConfigurationFilePath = configPath;
            if (_ConfigurationForm != null)
            {
                _ConfigurationForm.Dispose();
            }
            _ConfigurationForm = new solroFen_ConfigurationForm();
            _ConfigurationForm.EvtConfigurationFormClosed += new DelegateFormClosed(_ConfigurationForm_EvtConfigurationFormClosed);
            if (System.IO.File.Exists(configPath))
            {

                _gridDescription = solroFen_GridDescription.ReadFromXml(System.IO.File.ReadAllText(configPath, System.Text.Encoding.Default), "");
                
                if (_gridDescription == null)
                {
                    _gridDescription = new solroFen_GridDescription();
                }
                _ConfigurationForm.SetConfiguration(_gridDescription);
                _ConfigurationForm.ShowDialog();
            }
            return false;
        }

        /// <summary>
        /// Writes only when the configuration file exists: a configuration named grid.xml and user
        /// folder U give U\PLANNINGBOARD_grid.xml, in the system default encoding.
        /// </summary>
        public static void SaveUserConfigurationFile(solroFen_GridUserDescription description)
        {
            if (System.IO.File.Exists(_ConfigurationFilePath))
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(_ConfigurationFilePath);

                System.IO.File.WriteAllText(_UserConfigurationPath + "\\PLANNINGBOARD_" + fi.Name, description.WriteToXml(), System.Text.Encoding.Default);
            }
        }
        /// <summary>
        /// Needs a prior LoadConfigurationForm, which sets the path and the description used here.
        /// </summary>
        public static void SaveConfigurationFile()
        {
            SaveConfigurationFile(_ConfigurationFilePath, _gridDescription);
        }

        /// <summary>
        /// Removes every time-scale column from the object list and all but the first from the data
        /// list, then writes the file. The passed description is changed in place; for example,
        /// data columns [A, T1, B, T2] become [A, T1, B].
        /// </summary>
        public static void SaveConfigurationFile( string configFile, solroFen_GridDescription gridDescription )
        {
            // Matches are collected first and removed afterwards, because removing inside the
            // index loop would shift later entries and skip one.
            List<solroFen_ColumnDescription> deleteSet = new List<solroFen_ColumnDescription>();

            for( int i = 0; i < gridDescription.ObjectColumnDescriptionList.Count; i++ )
            {
                if( gridDescription.ObjectColumnDescriptionList[i].PitAttributeType == solroFen_eAttributeType.TIMESCALE )
                {
                    deleteSet.Add( gridDescription.ObjectColumnDescriptionList[i] );
                }   
            }

            foreach( solroFen_ColumnDescription cd in deleteSet )
            {
                gridDescription.ObjectColumnDescriptionList.Remove( cd );
            }

            deleteSet.Clear();

            bool first = true;
            for( int i = 0; i < gridDescription.DataColumnDescriptionList.Count; i++ )
            {
                if( gridDescription.DataColumnDescriptionList[i].PitAttributeType == solroFen_eAttributeType.TIMESCALE )
                {
                    if( first )
                    {
                        first = false;
                    }
                    else
                    {
                        deleteSet.Add( gridDescription.DataColumnDescriptionList[i] );
                    }
                }
            }

            foreach( solroFen_ColumnDescription cd in deleteSet )
            {
                gridDescription.DataColumnDescriptionList.Remove( cd );
            }

            deleteSet.Clear();

            System.IO.File.WriteAllText( configFile, gridDescription.WriteToXml(), System.Text.Encoding.Default );
        }

        /// <summary>
        /// Always closes the editor first. On Save, it writes the current in-memory description; on
        /// Cancel, nothing is written.
        /// </summary>
        private static void _ConfigurationForm_EvtConfigurationFormClosed(bool bWriteConfigFile)
        {
            if (null != _ConfigurationForm)
            {
                _ConfigurationForm.Close();
            }

            if (bWriteConfigFile == true)
            {
                // falls es eine alte Version ist( Der Reader gibt jeweils immer die aktuelle Version zurück!), dann ist die Version 0
                if (_gridDescription.Version == 0)
                {
                    // brauch ein Backup der alten Datei
                    System.IO.FileInfo fi = new System.IO.FileInfo(_ConfigurationFilePath);

                    if (fi.Exists)
                    {
                        // For example, grid.xml is copied to backup_grid.xml in the same folder,
                        // and an existing backup of that name is overwritten.
                        string newPath = fi.Directory.FullName + "\\backup_" + fi.Name;
                        
                        if (MessageBox.Show("Es wird eine neue Version der Konfigurationsdatei geschrieben, die alte Datei wird vorher gesichert. \r\n->" + newPath + " \r\nWollen Sie fortfahren?", "", MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            // Declining leaves both the file and the version unchanged.
                            return;
                        }
                        System.IO.File.Copy(_ConfigurationFilePath, newPath, true);
                    }

                    // Set before writing so the file is saved as the current version and later
                    // saves skip the backup step.
                    _gridDescription.SetCurrentVersion();
                }

                // Writes the whole description as edited, without the time-scale stripping done by
                // SaveConfigurationFile.
                System.IO.File.WriteAllText(_ConfigurationFilePath, _gridDescription.WriteToXml(), System.Text.Encoding.Default);
            }
        }

        /// <summary>
        /// Forwards the class selection request from the property editors; nothing happens without
        /// a subscriber.
        /// </summary>
        public static event DelegateNativeWrapperShowSelectClassDialog EvtShowSelectClassDialog = null;
        private static void PropertyAction_EvtShowSelectClassDialog()
        {
            if (EvtShowSelectClassDialog != null)
            {
                EvtShowSelectClassDialog();
            }
        }

        public static event DelegateNativeWrapperShowSelectClassAttributeDialog EvtShowSelectClassAttributeDialog = null;
        /// <summary>
        /// Passes the class value for the section: the object class, the data class, or the
        /// appointment context-menu class of the time-scale column. Other sections are ignored.
        /// </summary>
        private static void PropertyAction_EvtShowSelectClassAttributeDialog(PlanControlClassSection eSection)
        {
            switch (eSection)
            {
                case PlanControlClassSection.OBJECTCLASS:
                    {
                        if (EvtShowSelectClassAttributeDialog != null)
                        {
                            EvtShowSelectClassAttributeDialog(_gridDescription.ObjectPitClass);
                        
                        }
                        break;
                    }
                case PlanControlClassSection.DATACLASS:
                    {
                        if (EvtShowSelectClassAttributeDialog != null)
                        {
                            EvtShowSelectClassAttributeDialog(_gridDescription.DataPitClass);
                        
                        }

                        break;
                    }
                case PlanControlClassSection.APPOINTCONTEXTMENUCLASS:
                    {
                        if (EvtShowSelectClassAttributeDialog != null)
                        {
                            EvtShowSelectClassAttributeDialog(_gridDescription.GetTimeScaleColumn().AppointmentContextMenuClass);
                        }
                        break;
                    }
            }
        }
    }
}
