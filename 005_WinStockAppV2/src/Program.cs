/*
 * Sets up a Windows Forms client: it hooks logging-only handlers for unhandled exceptions and
 * type-resolve failures, logs an environment banner, then on Win32NT or Unix runs a chain of
 * startup steps. The steps share the isLoad flag: each failure shows a message box and clears it,
 * but later steps still run, and only a true flag reaches the login stage. That stage clears a
 * "wc" folder under the user profile, checks client config, loads message and language lists,
 * registers types from the entity assembly and shows the login dialog. The main form's message
 * loop starts only after a successful login.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Reflection;
using System.IO;
using NLog;
using System.Security.Principal;
using CCWin;
using MiveDex.ClientBLLV2.USPClientDataController;
using MiveDex.UPracticalClientV2.beetlenp;

namespace WinStockAppV2
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // These are attached before any form exists, so exceptions raised during startup or
            // inside the message loop are logged rather than lost.
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            AppDomain.CurrentDomain.TypeResolve += new ResolveEventHandler(CurrentDomain_TypeResolve);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

            Console.WriteLine(int.MaxValue);
            WriteHeaderInfo();


            OperatingSystem _currentOS = System.Environment.OSVersion;

            switch (_currentOS.Platform)
            {
                // Win32NT and Unix run; every other platform only shows a message and exits.
                case PlatformID.Win32NT:
                case PlatformID.Unix:
                    {
                        // Starts true and is only ever set to false. A failed step does not return
                        // early, so the remaining checks still run and can show more message
                        // boxes.
                        bool isLoad = true;

                        //1.清理临时目录
                        string folder = MiveDex.UniversalV2.SystemFolders.GetUserProfile();

                        if (string.IsNullOrEmpty(folder))
                        {
                            folder = MiveDex.UniversalV2.SystemFolders.GetCurrentUserAppData();
                        }

                        if (string.IsNullOrEmpty(folder ))
                        {
                            MessageBoxEx.Show("检索配置文件夹失败!", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            isLoad = false;
                        }

                        folder = Path.Combine(folder, "wc");

                        // The delete is recursive and not caught. An IO or access error propagates
                        // out of Main, where only CurrentDomain_UnhandledException logs it.
                        if (Directory.Exists(folder ))
                        {
                            Directory.Delete(folder , true);
                        }


                        //2.加载配置
                        if (ClientConfigUnity.Instance.ClientPlatform == null)
                        {
                            MessageBoxEx.Show("加载配置文件出错,请重新安装应用程序!", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            isLoad = false;
                        }

                        // && binds tighter than ||, so the error-message list loads only while
                        // isLoad is true, and the ui-zhcn.xml language list is read unless that
                        // load was tried and failed.
                        if (isLoad && !ClientConfigUnity.Instance.InitErrorMessageList() || !ClientConfigUnity.Instance.InitNativeLanguageList("ui-zhcn.xml"))
                        {
                            MessageBoxEx.Show("系统缺少配置文件,请重新安装应用程序!", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            isLoad = false;
                        }



                        //3.加载登录窗口
                        if (isLoad)
                        {


                            // The path is built by plain concatenation, so it relies on
                            // BaseDirectory ending with a separator. LoadFile needs the absolute
                            // path this produces.
                            Assembly ass = Assembly.LoadFile(string.Format("{0}{1}", AppDomain.CurrentDomain.BaseDirectory, "MiveDex.UniversalEntityV2.dll"));

                            // The types are registered before either form is constructed.
                            TypesRegisterList.Instance.Register(ass);



                            // The main form is created before the login dialog, so its constructor
                            // runs even when login is cancelled. In that case the form is never
                            // shown.
                            FrmMain form = new FrmMain();


                            LoginForm dialog = new LoginForm();

                            // Any result other than OK skips Application.Run, so Main returns and
                            // the application exits.
                            if (dialog.ShowDialog() == DialogResult.OK)
                            {

                                Application.Run(form);
                            }
                        }

                    }
                    break;
                default:
                    MessageBoxEx.Show("本应用程序需要在Windows Xp以上的系统运行!", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
            }
        }


        /// <summary>
        /// Writes a framed block of startup details to the log: assembly version, start time, OS
        /// and its bitness, CLR version, cultures, user, and process bitness.
        /// </summary>
        static void WriteHeaderInfo()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            System.Version v = assembly.GetName().Version;

            bool isLoad64bit = Is64BitWindowsOS();

            string osBitness = isLoad64bit ? "64-bit" : "32-bit";
            Mlogger.Info("==============================================================================================================");
            Mlogger.Info(String.Format("\t[Version: {0}] Logging started at {1}", v.ToString(), DateTime.Now.ToString()));
            Mlogger.Info(String.Format("\tOS Version: {0}({1})\tCLR Version: {2}", Environment.OSVersion.ToString(), osBitness, System.Environment.Version.ToString()));
            Mlogger.Info(String.Format("\tLanguage: {0}\tUI Language: {1}", System.Threading.Thread.CurrentThread.CurrentCulture.DisplayName, System.Threading.Thread.CurrentThread.CurrentUICulture.DisplayName));
            Mlogger.Info(String.Format("\tUser Domain: {0}\tUsername(Local Session):   {1}", System.Environment.UserDomainName, System.Environment.UserName));

            // This is the process bitness, not the OS bitness. For example, a 32-bit build on
            // 64-bit Windows logs "64-bit" for the OS and "Mode: 32-bit".
            Mlogger.Info(string.Format("\tMode: {0}-bit", IntPtr.Size * 8));
            Mlogger.Info("==============================================================================================================");
        }

        public static bool Is64BitWindowsOS()
        {
            bool Is64BitWindowsOS = false;
            try
            {
                // Check the PROCESSOR_ARCHITECTURE environment variable 
                // if it is 'amd64' then the OS is 64bit. 
                // Also check PROCESSOR_ARCHITEW6432 variable 
                // if the PROCESSOR_ARCHITECTURE is set to 'x86' since that would mean 
                // the process is running in the WOW under 64bit OS. PROCESSOR_ARCHITEW6432 
                // variable will have the actual processor architecture of the machine 
                var architecture = Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE");
                var envArch = Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432");
                // The comparison ignores case. A 32-bit process on x64 Windows sees "x86" and
                // "AMD64", so the second test makes the result true. Where both variables are
                // missing, as on Unix, both are null and the result is false.
                if (string.Compare(architecture, "amd64", true) == 0 || string.Compare(envArch, "amd64", true) == 0)
                {
                    Is64BitWindowsOS = true;
                }
                else
                {
                    Is64BitWindowsOS = false;
                }
            }
            catch (System.Security.SecurityException)
            {
                // The result keeps its initial false when the variables cannot be read.
                Mlogger.Info("Cannot detect the process bitness");
            }
            return Is64BitWindowsOS;
        }





        /// <summary>
        /// Only logs. The handler does not keep the runtime from ending the process afterwards.
        /// </summary>
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {

            Mlogger.Error(e.ExceptionObject);

        }

        /// <summary>
        /// Returning null means this handler supplies no assembly, so the resolve still fails after
        /// the name is logged.
        /// </summary>
        static Assembly CurrentDomain_TypeResolve(object sender, ResolveEventArgs args)
        {
            Mlogger.Error(args.Name);

            return null;

        }

        /// <summary>
        /// With this handler attached, Windows Forms shows no default error dialog. The exception
        /// is logged and the message loop keeps running.
        /// </summary>
        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {

            Mlogger.Error(e.Exception);


        }



        /// <summary>
        /// Named after the Program class. It is used by every method here, including the exception
        /// handlers.
        /// </summary>
        private readonly static NLog.Logger Mlogger = LogManager.GetCurrentClassLogger();
    }
}
