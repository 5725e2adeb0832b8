/*
 * Models one node of a settings tree: its name, description, string value, comparison value,
 * changed and different flags, and a tree image index. Each public property routes through a
 * protected virtual Get_/Set_ pair, so subclasses can change how values are stored or shown while
 * the properties stay the same. Setting VALUE, COMPARE_VALUE, CHANGED or DIFFERENT raises
 * PropertyChanged with that property's name, so a bound view can refresh.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Valralio.SDM_V2
{
    public class NodeObj :INotifyPropertyChanged
    {
        // Declare the event
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// -2 marks "no image"; Set_Image_Index maps every negative index back to this value.
        /// </summary>
        protected int image_index = -2;
        protected bool changed;
        protected bool different;
        private ushort _ID;
        private ushort _ParentID;
        protected string group = "";
        protected string sname = "";
        protected string description = "";
        protected string svalue = "";
        protected string scomparevalue = "";
        private bool _hidden;
        // The tree's place of a setting: shown in a setting's dialog, not edited there.
        [ReadOnly(true)]
        public ushort ID { get { return _ID; } set { _ID = value; } }
        [ReadOnly(true)]
        public ushort ParentID { get { return _ParentID; } set { _ParentID = value; } }
        public int ImageIndex
        {
            get { return image_index; }
        }
        /// <summary>
        /// Returns the same index as ImageIndex, so a node looks the same whether or not it is
        /// selected.
        /// </summary>
        public int SelectImageIndex
        {
            get { return image_index; }
        }

        [ReadOnly(true)]
        public virtual string SETTING
        {
            get
            {
                return sname;
            }
            // The assigned value is ignored. The setter only calls the empty Set_Value() hook, so
            // in this class sname is set only by the constructor.
            set
            {
                Set_Value();
            }
        }
        public virtual object VALUE
        {
            get { return Get_Value(); }
            set { Set_Value(value); }
        }
        /// <summary>
        /// Read-only; the base Get_Preview returns null.
        /// </summary>
        public object PREVIEW
        {
            get { return Get_Preview(); }
        }
        public virtual string DESCRIPTION
        {
            get { return description; }
        }
        public virtual string COMPARE_VALUE
        {
            get { return Get_Compare_Value(); }
            set { Set_Compare_Value(value); }
        }
        public virtual bool CHANGED
        {
            get { return Get_Changed(); }
            set { Set_Changed(value); }
        }

        public virtual bool DIFFERENT
        {
            get { return Get_Different(); }
            set { Set_Different(value); }
        }

        [ReadOnly(true)]
        public bool HIDDEN { get { return _hidden; } set { _hidden = value; } }
        public NodeObj()
        {

        }

        public NodeObj(string _name, string _description, int _image_index)
        {
            sname = _name;
            description = _description;
            image_index = _image_index;
        }

        protected virtual bool Get_Changed()
        {
            return changed;
        }
        protected virtual void Set_Changed(bool nval)
        {
            changed = nval;
            NotifyPropertyChanged("CHANGED");
        }

        protected virtual bool Get_Different()
        {
            return different;
        }

        protected virtual void Set_Different(bool nval)
        {
            different = nval;
            NotifyPropertyChanged("DIFFERENT");
        }


        protected void Set_Value(object nvalue)
        {
            // Only strings are stored. Any other type, for example VALUE = 5, is dropped: svalue
            // stays as it was and no event is raised.
            if (nvalue is string)
            {
                svalue = (string)nvalue;
                NotifyPropertyChanged("VALUE");
            }
        }
        protected void Set_Compare_Value(string nvalue)
        {
            scomparevalue = nvalue;
            NotifyPropertyChanged("COMPARE_VALUE");
        }
        protected virtual void Set_Value()
        {

        }
        protected virtual object Get_Value()
        {
            return svalue;
        }
        protected virtual object Get_Preview()
        {
            return null;
        }
        protected virtual string Get_Compare_Value()
        {
            return scomparevalue;
        }
        /// <summary>
        /// Empty here; subclasses may override it to open an editor.
        /// </summary>
        public virtual void Edit(string description)
        {
        }
        public void Set_Image_Index(int index)
        {
            // 0 and above are kept as given, so 3 stays 3, while -7 becomes -2.
            if (index >= 0)
            {
                image_index = index;
            }
            else
            { image_index = -2; }
        }

        /// <summary>
        /// Callers here pass the property name explicitly. The CallerMemberName default applies
        /// only when the argument is omitted.
        /// </summary>
        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            // With no subscribers, nothing is raised.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
