/*
 * States a bound object can be in, as returned by IMetaObject.getStatus. ERROR is first, so it is
 * the enum's default.
 */
using Delta.Model.BaseOperation;

namespace Delta.Model.BaseType
{
    public enum Binding
    {
        ERROR, ISSUED, RETIRED, BOUND
    }
}
