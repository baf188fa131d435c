/*
 * Holds three VisualBrush references for binding. Each property raises PropertyChanged under its
 * own name when assigned, so a target bound to VBrush, VBrush_m or VBrush_s picks up whichever
 * brush was set last.
 */
using System.ComponentModel;
using System.Windows.Media;

namespace WpfApplication13.BindMode
{
    //切换时的命令参数，，控制Visualbrush
    public class V_brush : INotifyPropertyChanged       
    {
        public event PropertyChangedEventHandler PropertyChanged; 

        /// <summary>
        /// All three start as null, so bound targets have no brush until a setter runs.
        /// </summary>
        private VisualBrush vBrush;
        private VisualBrush vBrush_m;
        private VisualBrush vBrush_s;
        /// <summary>
        /// 切换窗口时的vsibrush对象
        /// </summary>
        public VisualBrush VBrush
        {
            set 
            {
                
                // Null is accepted and notified like any other value.
                vBrush = value;
                if (PropertyChanged != null)
                {
                    //处罚事件，形成一个类似于冒泡的机制
                    //每当通过VBrush属性设置VBrush值时，都会触发该事件
                    PropertyChanged(this, new PropertyChangedEventArgs("VBrush"));
                }
            }
            get { return vBrush; }
        }

        /// <summary>
        /// 第二个窗口相关
        /// </summary>
        public VisualBrush VBrush_m
        {
            set
            {
                vBrush_m = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("VBrush_m"));
                }
            }
            get { return vBrush_m; }
        }

        /// <summary>
        /// 第三个窗口相关
        /// </summary>
        public VisualBrush VBrush_s
        {
            set
            {
                vBrush_s = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("VBrush_s"));
                }
            }
            get { return vBrush_s; }
        }

    }

}
