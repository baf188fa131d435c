/*
 * Holds two int values, Id and Id_sc, as bindable properties. Each setter stores the new value and
 * then raises PropertyChanged with that property's name, so bound targets refresh.
 */
namespace WpfApplication13
{
   public class ID_Sign: System.ComponentModel.INotifyPropertyChanged
    {
        private int id_sc;
        private int id;
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
           public int Id
            {
               get { return this.id; }
               set
               {
                    this.id = value;
                    // Raises the event even when the new value equals the old one, so bound
                    // targets convert again on every assignment.
                    if (this.PropertyChanged!=null)
                        this.PropertyChanged(this,new System.ComponentModel.PropertyChangedEventArgs("Id"));
               }
            }
            public int Id_sc
            {
               get { return this.id_sc; }
               set
               {
                    this.id_sc = value;
                    if (this.PropertyChanged!=null)
                        this.PropertyChanged(this,new System.ComponentModel.PropertyChangedEventArgs("Id_sc"));
               }
            }
    }
}
