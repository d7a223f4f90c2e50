namespace PreVid.Resources
{
    /// <summary>
    /// Messages and labels in English (neutral) and Czech ("cs").
    /// </summary>
    internal class Texts
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("PreVid.Resources.Texts", typeof(Texts).Assembly);
                return resourceMan;
            }
        }

        internal static System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string CameraConnectionLost
        {
            get { return ResourceManager.GetString("CameraConnectionLost", resourceCulture); }
        }

        internal static string ConnectionError
        {
            get { return ResourceManager.GetString("ConnectionError", resourceCulture); }
        }

        internal static string ContinueRecordingOnConnectionError
        {
            get { return ResourceManager.GetString("ContinueRecordingOnConnectionError", resourceCulture); }
        }

        internal static string DeletPositionText
        {
            get { return ResourceManager.GetString("DeletPositionText", resourceCulture); }
        }

        internal static string DeletePositionCaption
        {
            get { return ResourceManager.GetString("DeletePositionCaption", resourceCulture); }
        }

        internal static string ExitApplication
        {
            get { return ResourceManager.GetString("ExitApplication", resourceCulture); }
        }

        internal static string ExportBreaked
        {
            get { return ResourceManager.GetString("ExportBreaked", resourceCulture); }
        }

        internal static string ExportFinished
        {
            get { return ResourceManager.GetString("ExportFinished", resourceCulture); }
        }

        internal static string File
        {
            get { return ResourceManager.GetString("File", resourceCulture); }
        }

        internal static string NoStreamError
        {
            get { return ResourceManager.GetString("NoStreamError", resourceCulture); }
        }

        internal static string PreferencesDefaultFolder
        {
            get { return ResourceManager.GetString("PreferencesDefaultFolder", resourceCulture); }
        }

        internal static string PreferencesDefaultFolderError
        {
            get { return ResourceManager.GetString("PreferencesDefaultFolderError", resourceCulture); }
        }

        internal static string RecordingInProgress
        {
            get { return ResourceManager.GetString("RecordingInProgress", resourceCulture); }
        }

        internal static string RecordingInProgressContinue
        {
            get { return ResourceManager.GetString("RecordingInProgressContinue", resourceCulture); }
        }

        internal static string RecordingInfoNotification
        {
            get { return ResourceManager.GetString("RecordingInfoNotification", resourceCulture); }
        }

        internal static string RecordingInfoStart
        {
            get { return ResourceManager.GetString("RecordingInfoStart", resourceCulture); }
        }

        internal static string RecordingStopped
        {
            get { return ResourceManager.GetString("RecordingStopped", resourceCulture); }
        }

        internal static string TrialWarning
        {
            get { return ResourceManager.GetString("TrialWarning", resourceCulture); }
        }

        internal static string UnableToStart
        {
            get { return ResourceManager.GetString("UnableToStart", resourceCulture); }
        }

        internal static string btCamera_ToolTip
        {
            get { return ResourceManager.GetString("btCamera_ToolTip", resourceCulture); }
        }

        internal static string btExport_ToolTip
        {
            get { return ResourceManager.GetString("btExport_ToolTip", resourceCulture); }
        }

        internal static string btMain_ToolTip
        {
            get { return ResourceManager.GetString("btMain_ToolTip", resourceCulture); }
        }

        internal static string btPlay_ToolTip
        {
            get { return ResourceManager.GetString("btPlay_ToolTip", resourceCulture); }
        }

        internal static string btPreferences_ToolTip
        {
            get { return ResourceManager.GetString("btPreferences_ToolTip", resourceCulture); }
        }

        internal static string Cancel
        {
            get { return ResourceManager.GetString("Cancel", resourceCulture); }
        }

        internal static string CameraPreviewCaption
        {
            get { return ResourceManager.GetString("CameraPreviewCaption", resourceCulture); }
        }

        internal static string ExportLayout
        {
            get { return ResourceManager.GetString("ExportLayout", resourceCulture); }
        }

        internal static string ExportStart
        {
            get { return ResourceManager.GetString("ExportStart", resourceCulture); }
        }

        internal static string ExportType_SideBySide
        {
            get { return ResourceManager.GetString("ExportType_SideBySide", resourceCulture); }
        }

        internal static string ExportType_SideBySideReverse
        {
            get { return ResourceManager.GetString("ExportType_SideBySideReverse", resourceCulture); }
        }

        internal static string ExportType_Pip
        {
            get { return ResourceManager.GetString("ExportType_Pip", resourceCulture); }
        }

        internal static string ExportType_PipReverse
        {
            get { return ResourceManager.GetString("ExportType_PipReverse", resourceCulture); }
        }

        internal static string ExportType_PresentationWithAudio
        {
            get { return ResourceManager.GetString("ExportType_PresentationWithAudio", resourceCulture); }
        }

        internal static string PresetPositionName
        {
            get { return ResourceManager.GetString("PresetPositionName", resourceCulture); }
        }

        internal static string PresetPositionSaveCaption
        {
            get { return ResourceManager.GetString("PresetPositionSaveCaption", resourceCulture); }
        }
    }
}
