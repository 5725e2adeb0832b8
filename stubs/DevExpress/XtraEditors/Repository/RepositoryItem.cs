// Stand-in for DevExpress (not served by any registry here): the settings of an editor (its
// Properties), also given to grid and tree columns as their in-place editor.
using System;
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        bool readOnly;

        public event EventHandler PropertiesChanged;

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool AutoHeight { get; set; } = true;

        public bool ReadOnly { get => readOnly; set { readOnly = value; OnPropertiesChanged(); } }

        protected void OnPropertiesChanged() => PropertiesChanged?.Invoke(this, EventArgs.Empty);

        public void BeginInit() { }
        public void EndInit() { }
    }
}
