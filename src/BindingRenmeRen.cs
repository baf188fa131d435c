/*
 * Holds eight strings for data binding, seven numbered BiaoJue values and StrJu, and raises
 * PropertyChanged with the property's name after each assignment so that bound controls refresh.
 */
using System.ComponentModel;
namespace WpfApplication13
{
    public class BindingRenmeRen:INotifyPropertyChanged
    {
        /// <summary>
        /// Stays null until a listener subscribes, which is why each setter checks it before
        /// raising.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        string biaoJue1;
        public string BiaoJue1
        {
            get { return biaoJue1; }
            // The event fires even when the new value equals the old one, and the name passed must
            // match the property exactly or a binding on it is not refreshed.
            set { biaoJue1 = value; if (PropertyChanged != null) this.PropertyChanged(this, new PropertyChangedEventArgs("BiaoJue1")); }
        }
    
       
        
        string biaoJue2;
        public string BiaoJue2
        {
            get { return biaoJue2; }
            set { biaoJue2 = value; if (PropertyChanged != null) this.PropertyChanged(this, new PropertyChangedEventArgs("BiaoJue2")); }
        }
               
        string biaoJue3;
        public string BiaoJue3
        {
            get { return biaoJue3; }
            set { biaoJue3 = value; if (PropertyChanged != null) this.PropertyChanged(this, new PropertyChangedEventArgs("BiaoJue3")); }
        }
        /// <summary>
        /// StrJu starts as an empty string, but the BiaoJue fields start null, so bindings show
        /// nothing for them until they are set.
        /// </summary>
        string strJu=string.Empty;
        public string StrJu
        {
            get { return strJu; }
            set { strJu = value; if (PropertyChanged != null) this.PropertyChanged(this, new PropertyChangedEventArgs("StrJu")); }
        }
        string biaoJue4;
        public string BiaoJue4
        {
            get { return biaoJue4; }
            set { biaoJue4 = value; if (PropertyChanged != null) this.PropertyChanged(this, new PropertyChangedEventArgs("BiaoJue4")); }
        }
        string biaoJue5;
        public string BiaoJue5
        {
            get { return biaoJue5; }
            set { biaoJue5 = value; if (PropertyChanged != null) this.PropertyChanged(this, new PropertyChangedEventArgs("BiaoJue5")); }
        }
        string biaoJue6;
        public string BiaoJue6
        {
            get { return biaoJue6; }
            set { biaoJue6 = value; if (PropertyChanged != null) this.PropertyChanged(this, new PropertyChangedEventArgs("BiaoJue6")); }
        }
        string biaoJue7;
        public string BiaoJue7
        {
            get { return biaoJue7; }
            set { biaoJue7 = value; if (PropertyChanged != null) this.PropertyChanged(this, new PropertyChangedEventArgs("BiaoJue7")); }
        }
    }
}
