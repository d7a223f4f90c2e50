// Stand-in for Microsoft.WindowsAPICodePack.Taskbar.TaskbarManager (Windows shell taskbar),
// which no registry serves and X11 does not have: it keeps the application id and ignores overlay icons.
using System;
using System.Drawing;

namespace Microsoft.WindowsAPICodePack.Taskbar
{
    public class TaskbarManager
    {
        private static readonly TaskbarManager instance = new TaskbarManager();

        public static TaskbarManager Instance
        {
            get { return instance; }
        }

        public string ApplicationId { get; set; }

        public void SetOverlayIcon(IntPtr windowHandle, Icon icon, string accessibilityText)
        {
        }
    }
}
