using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Challenge_Maze
{
    partial class Form1
    {

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            // The Help link - To have more than one menu item, change items passed into the AppendMenu.
            IntPtr sysMenu = GetSystemMenu(Handle, false);
            AppendMenu(sysMenu, 0x00000800, 0, string.Empty);
            AppendMenu(sysMenu, 0x00000000, SYSMENU_ABOUT_ID, "Launch &Help Site");
        }
    }
}
