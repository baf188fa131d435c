/*
 * Holds seven strings for data binding and raises PropertyChanged with the property's name from
 * each setter. Every setter stores the value before notifying, so a handler that reads the
 * property during the event sees the new value.
 */
using System.ComponentModel;

namespace WpfApplication13
{
    public class BiaoJue : INotifyPropertyChanged
    {
        /// <summary>
        /// Null until something subscribes, which is why each setter checks it before raising.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private string name_qz;
        public string Name_qz
        {
            get { return name_qz; }
            set
            {
                name_qz = value;

                // No comparison with the old value is made, so assigning the same string still
                // raises the event.
                if (PropertyChanged != null)
                {
                    // The name passed must match the property exactly, since listeners such as
                    // bindings match on that string; a mismatch silently stops updates.
                    PropertyChanged(this, new PropertyChangedEventArgs("Name_qz"));
                }
            }
        }

        /// <summary>
        /// Name and Theme follow the same set-then-notify pattern as Name_qz.
        /// </summary>
        private string name;
        public string Name
        {
            get { return name; }
            set
            {
                name = value;
 
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("Name"));
                }
            }
        }

        private string theme;
        public string Theme
        {
            get { return theme; }
            set
            {
                theme = value;
 
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("Theme"));
                }
            }
        }


        /// <summary>
        /// Id_num1 to Id_num4 repeat the pattern, each with its own backing field and its own name
        /// in the event.
        /// </summary>
        private string id_num1;
        public string Id_num1
        {
            get { return id_num1; }
            set
            {
                id_num1 = value;
  
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("Id_num1"));
                }
            }
        }


        private string id_num2;
        public string Id_num2
        {
            get { return id_num2; }
            set
            {
                id_num2 = value;
   
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("Id_num2"));
                }
            }
        }

        private string id_num3;
        public string Id_num3
        {
            get { return id_num3; }
            set
            {
                id_num3 = value;
     
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("Id_num3"));
                }
            }
        }


        private string id_num4;
        public string Id_num4
        {
            get { return id_num4; }
            set
            {
                id_num4 = value;
      
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("Id_num4"));
                }
            }
        }
      
    }
}
