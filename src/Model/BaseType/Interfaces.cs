/*
 * Collection and object-identity contracts for the model. Lists, maps and sets are all IPatchable,
 * so each carries an IMetaObject. That meta object holds an ID key, a bound object and a Binding
 * status. A second visitor covers the primitive value kinds, paths, locations and UUIDs.
 */
using Delta.Model.BaseOperation;

namespace Delta.Model.BaseType
{
    public interface IList : System.Collections.IEnumerable, IPatchable
    {
        int getCount();
        /// <summary>
        /// List elements are reached both by position (insert, elementAt, storeAt, removeAt) and by
        /// object (add, remove, indexOf).
        /// </summary>
        void insert(int pos, object obj);
        void add(object obj);
        void remove(object obj);
        object elementAt(int pos);
        int indexOf(object obj);
        void storeAt(int pos, object obj);
        void removeAt(int pos);
    }

    public interface IMap : IPatchable
    {
        void put(object key, object value);
        object get(object key);
        void remove(object key);
        bool containsKey(object key);
        /// <summary>
        /// Keys come back as a List&lt;object&gt;. Unlike IList and ISet, IMap itself is not
        /// enumerable.
        /// </summary>
        System.Collections.Generic.List<object> getKeys();
    }

    public interface IMetaObject
    {
        void bind(object obj);
        void unbind();
        ID getKey();
        void setKey(ID key);
        object getObject();
        T getObject<T>();
        System.Type getObjectType();
        bool isBound();
        Binding getStatus();
    }

    public interface IPatchable
    {
        IMetaObject getMetaObject();
        void setMetaObject(IMetaObject metaObject);
    }

    public interface ISet : System.Collections.IEnumerable, IPatchable
    {
        void remove(object obj);
        void add(object obj);
        bool contains(object obj);
    }

    public interface IVisitor
    {
        void visit(IntValue value);
        void visit(BoolValue value);
        void visit(StringValue value);
        void visit(EnumValue value);
        void visit(NullValue value);
        
        void visit(Path value);
        void visit(Location value);

        void visit(UUID value);
    }
}
