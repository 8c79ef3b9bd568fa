/*
 * Patchable REPL variable holding a name and an untyped value, with the meta object link that
 * IPatchable requires.
 */
using Delta.Model.BaseType;

namespace Delta.REPL.Model
{
    public class Var : IPatchable
    {
        private IMetaObject metaObject;
        private string name;
        private object value;

        public string getName()
        {
            return name;
        }

        public object getValue()
        {
            return value;
        }

        public void setMetaObject(IMetaObject metaObject)
        {
            this.metaObject = metaObject;
        }

        public IMetaObject getMetaObject()
        {
            return metaObject;
        }

        public override string ToString()
        {
            // A null value prints nothing after the colon, so a variable x with no value gives "x
            // : " and a newline.
            return name + " : " + value?.ToString() + "\n";
        }
    }
}
