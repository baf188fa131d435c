/*
 * Holds twenty-one boolean flags and reports each change through INotifyPropertyChanged, so WPF
 * bindings or other listeners can refresh. Each flag has a private backing field and a public
 * property of the same name in upper case. Every setter stores the new value first and then raises
 * PropertyChanged with that property's name. The event is raised on every assignment, even when
 * the new value equals the old one. No flag depends on any other, so flags can be set in any
 * order.
 */
using System.ComponentModel;

namespace WpfApplication13
{
    public class version : INotifyPropertyChanged
    {
        /// <summary>
        /// Raised by every setter with the exact property name ("H1" through "H21"); listeners
        /// match on that string, so it must stay identical to the property name.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Backing fields start as false because they are never initialised. They are only changed
        /// through the matching property setter, which is what raises the notification.
        /// </summary>
        private bool h1;
        private bool h2;
        private bool h3;
        private bool h4;
        private bool h5;
        private bool h6;
        private bool h7;
        private bool h8;
        private bool h9;
        private bool h10;
        private bool h11;
        private bool h12;
        private bool h13;
        private bool h14;
        private bool h15;
        private bool h16;
        private bool h17;
        private bool h18;
        private bool h19;
        private bool h20;
        private bool h21;

        public bool H1
        {
            get { return h1; }
            // The value is stored before the event fires, so a handler that reads H1 sees the new
            // value. The null check skips raising the event when no listener is attached, which
            // would otherwise throw a NullReferenceException. Example: setting H1 to true twice
            // raises two events carrying "H1".
            set { h1 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs("H1")); } }
        }
        public bool H2
        {
            get { return h2; }
            set { h2 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs("H2")); } }
        }
        public bool H3
        {
            get { return h3; }
            set { h3 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs("H3")); } }
        }
        public bool H4
        {
            get { return h4; }
            set { h4 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs("H4")); } }
        }
        public bool H5
        {
            get { return h5; }
            set { h5 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs("H5")); } }
        }
        public bool H6
        {
            get { return h6; }
            set { h6 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs("H6")); } }
        }
        public bool H7
        {
            get { return h7; }
            set { h7 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs("H7")); } }
        }
        public bool H8
        {
            get { return h8; }
            set { h8 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs("H8")); } }
        }
        public bool H9
        {
            get { return h9; }
            set { h9 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs("H9")); } }
        }
        public bool H10
        {
            get { return h10; }
            // Same pattern as H1. If this string were changed to another name, listeners bound to
            // H10 would not refresh, and listeners of that other name would refresh for no reason.
            set { h10 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs("H10")); } }
        }
        public bool H11
        {
            get { return h11; }
            set { h11 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs("H11")); } }
        }
        public bool H12
        {
            get { return h12; }
            set { h12 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs("H12")); } }
        }
        public bool H13
        {
            get { return h13; }
            set { h13 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs("H13")); } }
        }
        public bool H14
        {
            get { return h14; }
            set { h14 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs("H14")); } }
        }
        public bool H15
        {
            get { return h15; }
            set { h15 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs("H15")); } }
        }
        public bool H16
        {
            get { return h16; }
            set { h16 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs("H16")); } }
        }
        public bool H17
        {
            get { return h17; }
            set { h17 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs("H17")); } }
        }
        public bool H18
        {
            get { return h18; }
            set { h18 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs("H18")); } }
        }
        public bool H19
        {
            get { return h19; }
            set { h19 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs("H19")); } }
        }
        public bool H20
        {
            get { return h20; }
            set { h20 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs("H20")); } }
        }
        public bool H21
        {
            get { return h21; }
            // Last flag in the set. Adding a flag means adding a field, a property and a matching
            // name string in its setter.
            set { h21 = value; if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs("H21")); } }
        }
    }
}
