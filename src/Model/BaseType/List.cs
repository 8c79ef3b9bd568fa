namespace Delta.Model.BaseType
{
    /// <summary>
    /// List with untyped accessors for code that sees items only as object, like Set and Map. An
    /// item of the wrong type throws InvalidCastException.
    /// </summary>
    public class List<T> : System.Collections.Generic.List<T>, IList, IPatchable
    {
        private IMetaObject metaObject;

        public int getCount()
        {
            return Count;
        }

        public void insert(int pos, object obj)
        {
            Insert(pos, (T) obj);
        }

        public void add(object obj)
        {
            Add((T) obj);
        }

        public void remove(object obj)
        {
            Remove((T) obj);
        }

        public object elementAt(int pos)
        {
            return this[pos];
        }

        public T ElementAt(int pos)
        {
            return this[pos];
        }

        public int indexOf(object obj)
        {
            return IndexOf((T) obj);
        }

        public void storeAt(int pos, object obj)
        {
            this[pos] = (T) obj;
        }

        public void removeAt(int pos)
        {
            RemoveAt(pos);
        }

        /// <summary>
        /// A shallow copy, so callers can iterate while the original changes.
        /// </summary>
        public List<T> copy()
        {
            List<T> list = new List<T>();
            list.AddRange(this);
            return list;
        }

        // IPatchable
        public IMetaObject getMetaObject()
        {
            return metaObject;
        }

        public void setMetaObject(IMetaObject metaObject)
        {
            this.metaObject = metaObject;
        }
    }
}
