/*
 * Extends Dictionary with object-typed methods, so callers that only know the IMap interface can
 * read and write it; each key and value is cast to K and V, and a mismatched type raises
 * InvalidCastException. It also holds the IMetaObject that links it into patching through
 * IPatchable.
 */
using Delta.Model.BaseType;
using System;
using System.Collections.Generic;

namespace Delta.Model.BaseType
{
    public class Map<K, V> : Dictionary<K, V>, IMap, IPatchable
    {
        private IMetaObject metaObject;

        public void put(Object key, Object value)
        {
            K k = (K) key;
            V v;
            // A null value is stored as default(V), so on a Map<string,int> put("a", null) stores
            // 0 rather than failing the cast.
            if (value == null)
                v = default;
            else
                v = (V) value;
            this[k] = v;
        }

        public Object get(Object key)
        {
            // Uses the indexer, so a missing key throws KeyNotFoundException instead of returning
            // null.
            return this[(K) key];
        }

        public void remove(object key)
        {
            // Removing a key that is absent does nothing.
            Remove((K) key);
        }

        public bool containsKey(object key)
        {
            K k = (K) key;
            // Null keys are rejected with PatchException before Dictionary can throw its own
            // exception.
            if (k == null)
                throw new PatchException("");
            return ContainsKey(k);
        }

        public System.Collections.Generic.List<Object> getKeys()
        {
            // Copies the keys into a new list, so callers can change the map while walking the
            // result.
            System.Collections.Generic.List<Object> objects = new System.Collections.Generic.List<Object>();

            foreach (K key in Keys)
                objects.Add(key);

            return objects;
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
