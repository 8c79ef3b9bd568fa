/*
 * Effect that can hold operations like any other but names no single subject, so getSubject throws
 * NotSupportedException.
 */
using System;
using Delta.Model.BaseType;
using Delta.Runtime;

namespace Delta.Model.DesignSpace
{
    public class SnapShot : Effect
    {
        public SnapShot() : base()
        {
        }

        public override IMetaObject getSubject()
        {
            throw new NotSupportedException();
        }
    }
}
