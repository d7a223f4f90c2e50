// Stand-in for Infralution.Localization.CultureManager, which no registry serves: setting
// ApplicationUICulture changes the UI culture, re-applies each managed form's resources for the new
// culture (all but the excluded properties) and raises UICultureChanged.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace Infralution.Localization
{
    public class CultureManager : Component
    {
        public delegate void CultureChangedHandler(CultureInfo newCulture);

        private static readonly List<WeakReference> managers = new List<WeakReference>();

        public event CultureChangedHandler UICultureChanged;

        public List<string> ExcludeProperties { get; private set; }

        public Control ManagedControl { get; set; }

        public CultureManager(IContainer container)
        {
            ExcludeProperties = new List<string>();
            container.Add(this);
            lock (managers)
            {
                managers.Add(new WeakReference(this));
            }
        }

        public static CultureInfo ApplicationUICulture
        {
            get { return Thread.CurrentThread.CurrentUICulture; }
            set
            {
                Thread.CurrentThread.CurrentUICulture = value;
                CultureInfo.DefaultThreadCurrentUICulture = value;
                List<CultureManager> live = new List<CultureManager>();
                lock (managers)
                {
                    managers.RemoveAll(m => !m.IsAlive);
                    foreach (WeakReference m in managers)
                    {
                        CultureManager manager = m.Target as CultureManager;
                        if (manager != null) live.Add(manager);
                    }
                }
                foreach (CultureManager manager in live)
                {
                    manager.ApplyResources(value);
                    if (manager.UICultureChanged != null) manager.UICultureChanged(value);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            lock (managers)
            {
                managers.RemoveAll(m => m.Target == this);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets every "name.Property" entry of the managed control's resources, the neutral values
        /// first and then those of each more specific culture; "$this" is the control itself.
        /// </summary>
        private void ApplyResources(CultureInfo culture)
        {
            if (ManagedControl == null || ManagedControl.IsDisposed)
                return;
            Type type = ManagedControl.GetType();
            ComponentResourceManager resources = new ComponentResourceManager(type);
            List<CultureInfo> chain = new List<CultureInfo>();
            for (CultureInfo c = culture; !c.Equals(CultureInfo.InvariantCulture); c = c.Parent)
                chain.Insert(0, c);
            chain.Insert(0, CultureInfo.InvariantCulture);

            Dictionary<string, object> values = new Dictionary<string, object>();
            foreach (CultureInfo c in chain)
            {
                ResourceSet set = resources.GetResourceSet(c, true, false);
                if (set == null) continue;
                foreach (DictionaryEntry entry in set)
                    values[(string)entry.Key] = entry.Value;
            }

            ManagedControl.SuspendLayout();
            foreach (KeyValuePair<string, object> entry in values)
            {
                int dot = entry.Key.LastIndexOf('.');
                if (dot < 1 || entry.Key.StartsWith(">>")) continue;
                string propertyName = entry.Key.Substring(dot + 1);
                if (ExcludeProperties.Contains(propertyName)) continue;
                object target = FindObject(type, entry.Key.Substring(0, dot));
                if (target == null) continue;
                PropertyInfo property = target.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance);
                if (property != null && property.CanWrite && entry.Value != null && property.PropertyType.IsInstanceOfType(entry.Value))
                    property.SetValue(target, entry.Value, null);
            }
            ManagedControl.ResumeLayout();
        }

        private object FindObject(Type type, string name)
        {
            if (name == "$this") return ManagedControl;
            FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return field == null ? null : field.GetValue(ManagedControl);
        }
    }
}
