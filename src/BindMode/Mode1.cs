/*
 * Holds bindable view state: integer flags and selection indices, string columns for a device
 * list, a visibility string, an enable flag, a name and a list of descriptions. Each setter stores
 * the value first and then raises PropertyChanged under the property's own name, so bound controls
 * reread it. Most setters raise the event directly, while Name and Desciption go through
 * OnPropertyChanged, which also rejects an empty name. No setter skips notification for an equal
 * value, so assigning the same value still refreshes bindings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;


namespace WpfApplication13.BindMode
{
    public class Mode1 : INotifyPropertyChanged
    {
        /// <summary>
        /// Raised after the backing field is updated, so a handler that reads the property sees the
        /// new value; the null check skips the call when nothing is subscribed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Starts at 0, so bindings see that state before any setter runs.
        /// </summary>
        private int zjym_flag = 0;
        /// <summary>
        /// 是否自动选穴配方 0自动 1选穴
        /// </summary>
        public int ZJYM_FLAG
        {
            get { return zjym_flag; }
            // The setter accepts any int without a range check. Setting 1 and then 1 again raises
            // the event twice.
            set
            {
                zjym_flag = value;
                if (PropertyChanged != null)
                {
                    //处罚事件，形成一个类似于冒泡的机制
                    PropertyChanged(this, new PropertyChangedEventArgs("ZJYM_FLAG"));
                }
            }
        }

        private int zjxh_flag = 0;
        /// <summary>
        /// 是否打开自动选穴配方
        /// </summary>
        public int ZJXH_FLAG
        {
            get { return zjxh_flag; }
            set
            {
                zjxh_flag = value;
                if (PropertyChanged != null)
                {
                    //处罚事件，形成一个类似于冒泡的机制
                    PropertyChanged(this, new PropertyChangedEventArgs("ZJXH_FLAG"));
                }
            }
        }

        /// <summary>
        /// Id_Mode_1 to Id_Mode_8 and Id_H_1 to Id_H_4 share one pattern: a field that defaults to
        /// 0 and a setter that always notifies. The string passed must match the property name
        /// exactly, or bindings to that property never update.
        /// </summary>
        private int id_Mode_1 = 0;
        public int Id_Mode_1
        {
            get { return id_Mode_1; }
            set
            {
                id_Mode_1 = value;
                if (PropertyChanged != null)
                {
                    //处罚事件，形成一个类似于冒泡的机制
                    PropertyChanged(this, new PropertyChangedEventArgs("Id_Mode_1"));
                }
            }
        }

        private int id_Mode_2 = 0;
        public int Id_Mode_2
        {
            get { return id_Mode_2; }
            set
            {
                id_Mode_2 = value;
                if (PropertyChanged != null)
                {
                    //处罚事件，形成一个类似于冒泡的机制
                    PropertyChanged(this, new PropertyChangedEventArgs("Id_Mode_2"));
                }
            }
        }

        private int id_Mode_3 = 0;
        public int Id_Mode_3
        {
            get { return id_Mode_3; }
            set
            {
                id_Mode_3 = value;
                if (PropertyChanged != null)
                {
                    //处罚事件，形成一个类似于冒泡的机制
                    PropertyChanged(this, new PropertyChangedEventArgs("Id_Mode_3"));
                }
            }
        }

        private int id_Mode_4 = 0;
        public int Id_Mode_4
        {
            get { return id_Mode_4; }
            set
            {
                id_Mode_4 = value;
                if (PropertyChanged != null)
                {
                    //处罚事件，形成一个类似于冒泡的机制
                    PropertyChanged(this, new PropertyChangedEventArgs("Id_Mode_4"));
                }
            }
        }

        private int id_Mode_5 = 0;
        public int Id_Mode_5
        {
            get { return id_Mode_5; }
            set
            {
                id_Mode_5 = value;
                if (PropertyChanged != null)
                {
                    //处罚事件，形成一个类似于冒泡的机制
                    PropertyChanged(this, new PropertyChangedEventArgs("Id_Mode_5"));
                }
            }
        }

        private int id_Mode_6 = 0;
        public int Id_Mode_6
        {
            get { return id_Mode_6; }
            set
            {
                id_Mode_6 = value;
                if (PropertyChanged != null)
                {
                    //处罚事件，形成一个类似于冒泡的机制
                    PropertyChanged(this, new PropertyChangedEventArgs("Id_Mode_6"));
                }
            }
        }

        private int id_Mode_7 = 0;
        public int Id_Mode_7
        {
            get { return id_Mode_7; }
            set
            {
                id_Mode_7 = value;
                if (PropertyChanged != null)
                {
                    //处罚事件，形成一个类似于冒泡的机制
                    PropertyChanged(this, new PropertyChangedEventArgs("Id_Mode_7"));
                }
            }
        }


        private int id_Mode_8 = 0;
        public int Id_Mode_8
        {
            get { return id_Mode_8; }
            set
            {
                id_Mode_8 = value;
                if (PropertyChanged != null)
                {
                    //处罚事件，形成一个类似于冒泡的机制
                    PropertyChanged(this, new PropertyChangedEventArgs("Id_Mode_8"));
                }
            }
        }


        /// <summary>
        /// Follows the same pattern as the Mode group. Renaming a property here means changing the
        /// string in its setter too.
        /// </summary>
        private int id_H_1 = 0;
        public int Id_H_1
        {
            get { return id_H_1; }
            set
            {
                id_H_1 = value;
                if (PropertyChanged != null)
                {
                    //处罚事件，形成一个类似于冒泡的机制
                    PropertyChanged(this, new PropertyChangedEventArgs("Id_H_1"));
                }
            }
        }

        private int id_H_2 = 0;
        public int Id_H_2
        {
            get { return id_H_2; }
            set
            {
                id_H_2 = value;
                if (PropertyChanged != null)
                {
                    //处罚事件，形成一个类似于冒泡的机制
                    PropertyChanged(this, new PropertyChangedEventArgs("Id_H_2"));
                }
            }
        }

        private int id_H_3 = 0;
        public int Id_H_3
        {
            get { return id_H_3; }
            set
            {
                id_H_3 = value;
                if (PropertyChanged != null)
                {
                    //处罚事件，形成一个类似于冒泡的机制
                    PropertyChanged(this, new PropertyChangedEventArgs("Id_H_3"));
                }
            }
        }

        private int id_H_4 = 0;
        public int Id_H_4
        {
            get { return id_H_4; }
            set
            {
                id_H_4 = value;
                if (PropertyChanged != null)
                {
                    //处罚事件，形成一个类似于冒泡的机制
                    PropertyChanged(this, new PropertyChangedEventArgs("Id_H_4"));
                }
            }
        }

        /// <summary>
        /// The string column fields start as null, so bound text shows nothing until a value is
        /// set.
        /// </summary>
        private string str_address;
        /// <summary>
        /// 管理设备时的地址列
        /// </summary>
        public string Str_Address
        {
            set
            {
                str_address = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("Str_Address"));
                }
            }
            get { return str_address; }
        }

        /// <summary>
        /// 可视界面 窗体1更新时间列
        /// </summary>
        private string str_Time;
        public string Str_Time
        {
            set
            {
                str_Time = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("Str_Time"));
                }
            }
            get { return str_Time; }
        }

        /// <summary>
        /// 可视界面 窗体1 生产厂家列
        /// </summary>
        private string str_Make;
        public string Str_Make
        {
            set
            {
                str_Make = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("Str_Make"));
                }
            }
            get { return str_Make; }
        }

        /// <summary>
        /// Has no description, but uses the same set-then-notify pattern as the other columns.
        /// </summary>
        private string str_State;
        public string Str_State
        {
            set
            {
                str_State = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("Str_State"));
                }
            }
            get { return str_State; }
        }

        /// <summary>
        /// 可视界面 窗体1更新序列号
        /// </summary>
        private string str_Num;
        public string Str_Num
        {
            set
            {
                str_Num = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("Str_Num"));
                }
            }
            get { return str_Num; }
        }


        private int mid;
        /// <summary>
        /// 可视界面 窗体1更新ID序列
        /// </summary>
        public int MId
        {
            set
            {
                mid = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("MId"));
                }
            }
            get { return mid; }
        }

        /// <summary>
        /// Unlike the other strings, this one starts non-null as "Visible". When it is bound to a
        /// Visibility target, WPF converts the name, so any other value must also be a valid
        /// Visibility name for that binding.
        /// </summary>
        private string _isVis = "Visible";
        public String IsVis
        {
            set
            {
                _isVis = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("IsVis"));
                }
            }
            get { return _isVis; }
        }

        private bool isTypeEnable;
        public bool IsTypeEnable
        {
            get { return isTypeEnable; }
            // Same set-then-notify pattern written on one line; starts false.
            set { isTypeEnable = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("IsTypeEnable")); }

        }

        private string _Name;
        public string Name
        {
            get
            { return _Name; }
            set
            {
                // The comparison only skips the assignment; OnPropertyChanged below still runs on
                // every set, whether or not the value is equal.
                if (this._Name != value)
                    _Name = value;
                this.OnPropertyChanged("Name");
            }

        }


        /// <summary>
        /// Notification covers replacing the whole list. Adding or removing items in the same
        /// List&lt;string&gt; raises nothing, because List&lt;T&gt; has no change events.
        /// </summary>
        private List<string> _Desciption;
        public List<string> Desciption
        {
            get { return _Desciption; }
            set
            {
                if (this._Desciption != value)
                    _Desciption = value;
                // As with Name, the event is raised even when the same reference is assigned
                // again.
                this.OnPropertyChanged("Desciption");
            }
        }


        // 创建触发事件的方法
        protected void OnPropertyChanged(string propertyName)
        {
            // Rejects null and "", because WPF reads an empty property name as "all properties
            // changed".
            if (String.IsNullOrEmpty(propertyName)) throw new
            ArgumentNullException("propertyName");
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }
}
