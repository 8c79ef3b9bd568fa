using System;

namespace Delta.Model.BaseType
{
    /// <summary>
    /// Key of a meta object. Two keys are equal when they hold the same Guid.
    /// </summary>
    public class UUID : ID
    {
        private readonly Guid value;

        public UUID() : base()
        {
            this.value = Guid.NewGuid();
        }

        public override bool Equals(object obj)
        {
            return obj is UUID other && other.value == value;
        }

        public override int GetHashCode()
        {
            return value.GetHashCode();
        }

        public override string ToString()
        {
            return value.ToString();
        }

        public override void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
