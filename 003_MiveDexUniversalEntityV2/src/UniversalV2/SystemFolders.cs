/*
 * Returns the paths of the current user's profile folder and roaming application data folder, as
 * reported by the environment.
 */
using System;

namespace MiveDex.UniversalV2
{
    /// <summary>
    /// 系统文件夹
    /// </summary>
    public static class SystemFolders
    {
        /// <summary>
        /// 当前用户的个人文件夹
        /// </summary>
        public static string GetUserProfile()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
        }

        /// <summary>
        /// 当前用户的应用程序数据文件夹
        /// </summary>
        public static string GetCurrentUserAppData()
        {
            // ApplicationData is the roaming per-user folder, separate from the local application
            // data folder.
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        }
    }
}
