/*
 * Makes sure only one copy runs, and only with administrator rights, before the startup window is
 * set. OnStartup calls the base first, which raises Startup, so App_Startup has created the named
 * mutex before CheckAdministrator runs. CheckAdministrator needs that mutex: in a non-elevated
 * process it releases it, relaunches the executable through the shell with the runas verb, and
 * ends this process.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Threading;
namespace WpfApplication13
{
    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    
    public partial class App : Application
    {
        private Mutex mutex;

        public App()
        {
            this.Startup += new StartupEventHandler(App_Startup);
        }

        private void CheckAdministrator()
        {
            //以管理员方式重启应用程序
            var identity = System.Security.Principal.WindowsIdentity.GetCurrent();
            var principal = new System.Security.Principal.WindowsPrincipal(identity);
            var hasAdministrator = principal.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);
            if (!hasAdministrator)
            {
                //如果不是管理员则重新启动当前应用程序
                System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
                info.UseShellExecute = true;//true 则调用Shell执行
                info.Verb = "runas";//通过条用Shell执行命令 启动应用程序
                // The single-instance lock is let go first, so the elevated copy does not find it
                // still held by this process.
                mutex.ReleaseMutex();
                mutex.Close();
                try
                {
                    System.Diagnostics.Process.Start(info);
                }
                catch (Exception)
                {
                }                
                // Runs whether or not the start succeeded, so a declined elevation prompt or a
                // failed launch still ends this process without opening a window.
                Environment.Exit(0);
            }
        }
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            //StartupUri 是窗体的uri 其中第二个参数UrikKind.Relative 是关键 否则会出现打不开*.xaml的【无法解析的地址】问题            
            CheckAdministrator();
            // Reached only in an elevated process, because the other branch of CheckAdministrator
            // exits.
            this.StartupUri = new Uri("Window3.xaml", UriKind.RelativeOrAbsolute);//软件启动 首先运行第一窗口
        }

        /// <summary>
        /// 增加程序实例
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void App_Startup(object sender, StartupEventArgs e)
        {
            bool ret;
            // ret is true only when this call created the mutex. Because initiallyOwned is true,
            // the creator also owns it, and that ownership is what CheckAdministrator later
            // releases.
            mutex = new Mutex(true, "ElectronicNeedleTherapySystem", out ret);//两个参数分别为名称、out出参
            if (!ret)
            {
                MessageBox.Show("无法同时运行多个程序!");
                System.Environment.Exit(0);
            }
        }


    }
    /// <summary>
    /// Setting Id1 raises PropertyChanged every time, even when the value is unchanged.
    /// </summary>
    public class SelectIndex_win2 : INotifyPropertyChanged
    {
        //增加绑定
        public event PropertyChangedEventHandler PropertyChanged;
        private int id1;
        public int Id1
        {
            get { return id1; }
            set
            {
                id1 = value;
                if (PropertyChanged != null)
                {
                    //处罚事件，形成一个类似于冒泡的机制
                    PropertyChanged(this, new PropertyChangedEventArgs("Id1"));
                }
            }
        }


    }
}
