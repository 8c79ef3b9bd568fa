using System;

namespace Delta.Model.BaseType
{
    /// <summary>
    /// Meta object of an object of type T. It is ISSUED with its key, BOUND once the object exists
    /// and RETIRED when it is deleted. The Patcher keeps the last object of a retired one, so
    /// creating it again brings back the same instance.
    /// </summary>
    public class MetaObject<T> : IMetaObject
    {
        private ID key;
        private object obj;
        private Binding status;

        public MetaObject(ID key)
        {
            this.key = key;
            this.status = Binding.ISSUED;
        }

        public void bind(object obj)
        {
            this.obj = obj;
            status = Binding.BOUND;
        }

        public void unbind()
        {
            status = Binding.RETIRED;
        }

        public ID getKey()
        {
            return key;
        }

        public void setKey(ID key)
        {
            this.key = key;
        }

        /// <summary>
        /// Null unless the meta object is bound.
        /// </summary>
        public object getObject()
        {
            return status == Binding.BOUND ? obj : null;
        }

        public T2 getObject<T2>()
        {
            return (T2) getObject();
        }

        public Type getObjectType()
        {
            return typeof(T);
        }

        public bool isBound()
        {
            return status == Binding.BOUND;
        }

        public Binding getStatus()
        {
            return status;
        }
    }
}
