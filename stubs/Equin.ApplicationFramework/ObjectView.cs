// Stand-in for ObjectView<T> of the Equin.ApplicationFramework library, which the NuGet registry
// does not serve: the item of a BindingListView<T>, holding one T (Object) and showing T's
// properties to data binding.
using System;
using System.ComponentModel;
using System.Linq;

namespace Equin.ApplicationFramework
{
    /// <summary>
    /// One item of a BindingListView&lt;T&gt;. A grid row bound to the view has it as its
    /// DataBoundItem; its properties, for binding, are those of T, read from Object.
    /// </summary>
    public class ObjectView<T> : ICustomTypeDescriptor
    {
        private readonly T _object;

        internal ObjectView(T obj)
        {
            _object = obj;
        }

        public T Object
        {
            get { return _object; }
        }

        public override string ToString()
        {
            return _object == null ? "" : _object.ToString();
        }

        /// <summary>
        /// T's properties, each reading and writing the T inside an ObjectView.
        /// </summary>
        internal static readonly PropertyDescriptorCollection ItemProperties = new PropertyDescriptorCollection(
            TypeDescriptor.GetProperties(typeof(T)).Cast<PropertyDescriptor>().Select(p => (PropertyDescriptor)new ObjectPropertyDescriptor(p)).ToArray(), true);

        #region ICustomTypeDescriptor

        public PropertyDescriptorCollection GetProperties() { return ItemProperties; }
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes) { return ItemProperties; }
        public object GetPropertyOwner(PropertyDescriptor pd) { return this; }
        public AttributeCollection GetAttributes() { return TypeDescriptor.GetAttributes(this, true); }
        public string GetClassName() { return TypeDescriptor.GetClassName(this, true); }
        public string GetComponentName() { return TypeDescriptor.GetComponentName(this, true); }
        public TypeConverter GetConverter() { return TypeDescriptor.GetConverter(this, true); }
        public EventDescriptor GetDefaultEvent() { return TypeDescriptor.GetDefaultEvent(this, true); }
        public PropertyDescriptor GetDefaultProperty() { return null; }
        public object GetEditor(Type editorBaseType) { return TypeDescriptor.GetEditor(this, editorBaseType, true); }
        public EventDescriptorCollection GetEvents() { return TypeDescriptor.GetEvents(this, true); }
        public EventDescriptorCollection GetEvents(Attribute[] attributes) { return TypeDescriptor.GetEvents(this, attributes, true); }

        #endregion

        /// <summary>
        /// A property of T, given an ObjectView&lt;T&gt; (or a T) as component.
        /// </summary>
        private class ObjectPropertyDescriptor : PropertyDescriptor
        {
            private readonly PropertyDescriptor _property;

            public ObjectPropertyDescriptor(PropertyDescriptor property)
                : base(property)
            {
                _property = property;
            }

            private static object Unwrap(object component)
            {
                ObjectView<T> view = component as ObjectView<T>;
                return view != null ? view.Object : component;
            }

            public override Type ComponentType { get { return typeof(ObjectView<T>); } }
            public override Type PropertyType { get { return _property.PropertyType; } }
            public override bool IsReadOnly { get { return _property.IsReadOnly; } }
            public override object GetValue(object component) { return _property.GetValue(Unwrap(component)); }
            public override void SetValue(object component, object value) { _property.SetValue(Unwrap(component), value); }
            public override bool CanResetValue(object component) { return _property.CanResetValue(Unwrap(component)); }
            public override void ResetValue(object component) { _property.ResetValue(Unwrap(component)); }
            public override bool ShouldSerializeValue(object component) { return _property.ShouldSerializeValue(Unwrap(component)); }
        }
    }
}
