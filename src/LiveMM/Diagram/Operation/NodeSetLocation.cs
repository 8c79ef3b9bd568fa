/*
 * Records an Effect that places n at the integer coordinates x and y, with oldX and oldY kept
 * alongside. The constructor sets n, x and y. The old pair stays at its default until both old
 * setters are called.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.LiveMM.Diagram.Runtime;

namespace Delta.LiveMM.Diagram.Operation
{
    public class NodeSetLocation : Effect, IOperation {

        private IMetaObject n;
		        private IntValue x;
		        /// <summary>
		        /// Example: built with x 30 and y 40, then given setOldX(10) and setOldY(20), the
		        /// object returns 30 and 40 from getX and getY, and 10 and 20 from getOldX and
		        /// getOldY. Each coordinate is stored and read on its own.
		        /// </summary>
		        private IntValue oldX;
		        private IntValue y;
		        private IntValue oldY;

        public NodeSetLocation(IMetaObject n,
				               IntValue x,
				               IntValue y) {
            languageType = typeof(Language);
            this.n = n;
            this.x = x;
            this.y = y;
        }

        public override IMetaObject getSubject() { return n; }
        public IMetaObject getN() { return n; }
        public IntValue getX() { return x; }
        public IntValue getOldX() { return oldX; }
        public IntValue getY() { return y; }
        public IntValue getOldY() { return oldY; }

        public void setN(IMetaObject n) { this.n = n; }
        public void setX(IntValue x) { this.x = x; }
        public void setOldX(IntValue oldX) { this.oldX = oldX; }
        public void setY(IntValue y) { this.y = y; }
        public void setOldY(IntValue oldY) { this.oldY = oldY; }

        public void accept(IVisitor visitor) { visitor.visit(this); }

    }
}
