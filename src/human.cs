/*
 * Describes one person for data binding: integer counts, identity and sign-in strings, a party
 * field with seven numbered variants, and a list of description strings. Each scalar setter raises
 * PropertyChanged with its property's name so bound controls refresh. The list is exposed without
 * any change notification.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Xps;
using System.Windows.Xps.Packaging;
namespace WpfApplication13
{
    public class human : INotifyPropertyChanged
    {
        /// <summary>
        /// Null until something subscribes, so every setter checks it before raising.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        int per_1;
        public int Per_1
        {
            get { return per_1; }
            // The event fires on every assignment, even of the same value, and the name string
            // must equal the property name or bindings on it are not refreshed.
            set { per_1 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Per_1")); }
        }
        int per_2;
        public int Per_2
        {
            get { return per_2; }
            set { per_2 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Per_2")); }
        }
        int per_3;
        public int Per_3
        {
            get { return per_3; }
            set { per_3 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Per_3")); }
        }
        int per_4;
        public int Per_4
        {
            get { return per_4; }
            set { per_4 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Per_4")); }
        }
        /// <summary>
        /// Sign, SignTime and the other strings start null, while the four Per counts start at 0.
        /// </summary>
        string sign;
        public string Sign 
        {
            get { return sign; }
            set { sign = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Sign")); }
        }
        string signtime;
        public string SignTime
        {
            get { return signtime; }
            set { signtime = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("SignTime")); }
        }
        string id;
        public string Id
        {
            get { return id; }
            set { id = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Id")); }
        }
        string name;
        public string Name
        {
            get { return name; }
            set { name = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Name")); }
        }
        string sex;
        public string Sex
        {
            get { return sex; }
            set { sex = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Sex")); }
        }
        string party;
        public string Party
        {
            get { return party; }
            set { party = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Party")); }
        }

        /// <summary>
        /// Starts as an empty list, so reading Desciption never gives null unless null is assigned;
        /// adding or removing entries raises no event.
        /// </summary>
        private List<string> _Desciption = new List<string>();
        public List<string> Desciption
        {
            get { return _Desciption; }
            // The comparison is by reference: assigning the same list does nothing, and assigning
            // another list replaces it without notification, so a bound control does not see the
            // new list until it reads the property again.
            set { if (_Desciption != value) _Desciption = value; }
        }
        /// <summary>
        /// Party_1 to Party_7 are fields separate from Party, and each notifies only under its own
        /// name.
        /// </summary>
        string party_1;
        public string Party_1
        {
            get { return party_1; }
            set { party_1 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Party_1")); }
        }
        string party_2;
        public string Party_2
        {
            get { return party_2; }
            set { party_2 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Party_2")); }
        }
        string party_3;
        public string Party_3
        {
            get { return party_3; }
            set { party_3 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Party_3")); }
        }
        string party_4;
        public string Party_4
        {
            get { return party_4; }
            set { party_4 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Party_4")); }
        }
        string party_5;
        public string Party_5
        {
            get { return party_5; }
            set { party_5 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Party_5")); }
        }
        string party_6;
        public string Party_6
        {
            get { return party_6; }
            set { party_6 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Party_6")); }
        }
        string party_7;
        public string Party_7
        {
            get { return party_7; }
            set { party_7 = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Party_7")); }
        }
    }
}
