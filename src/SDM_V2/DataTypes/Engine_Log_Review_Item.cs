namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// One row of the engine log list (Engine_LogV2): the item's name, its value as text and when
    /// the device last updated it. Custom items (11 on) are enabled, the fixed totals are not.
    /// </summary>
    public class Engine_Log_Review_Item
    {
        protected Valralio_Config_V2 parent_config;

        string item_name = "";
        string item_value = "";
        string last_update = "";

        public bool enabled = false;
        public bool changed = false;
        public bool clearable = false;
        public int log_item_index = -1;
        public int clear_group = 0;

        public Engine_Log_Review_Item(Valralio_Config_V2 cfg, string name, string value, string time, bool _enabled, bool _changed, bool _clearable, int _log_item_index, int _clear_group)
        {
            parent_config = cfg;
            item_name = name;
            item_value = value;
            last_update = time;
            enabled = _enabled;
            changed = _changed;
            clearable = _clearable;
            log_item_index = _log_item_index;
            clear_group = _clear_group;
        }

        public string Item
        {
            get { return item_name; }
        }

        public string Value
        {
            get { return item_value; }
        }

        public string Last_Update
        {
            get { return last_update; }
        }

        public bool Enabled
        {
            get { return enabled; }
        }
    }
}
