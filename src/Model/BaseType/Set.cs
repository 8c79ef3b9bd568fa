/*
 * Extends HashSet with object-typed add, remove and contains that cast to T, so callers using the
 * non-generic ISet interface can edit it, and stores the IMetaObject that IPatchable requires.
 */
using System.Collections;
using System.Collections.Generic;

namespace Delta.Model.BaseType
{
    public class Set<T> : HashSet<T>, ISet, IEnumerable, IPatchable
    {
        private IMetaObject metaObject;
        
        public void remove(object obj)
        {
            Remove((T) obj);
        }
        
        public void add(object obj)
        {
            // Adding an element already present is ignored, since HashSet.Add just returns false.
            Add((T) obj);
        }
        
        public bool contains(object obj)
        {
            return Contains((T) obj);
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
