/*
 * Operation that sets the triggered flag of the source node instance identified by a meta object.
 * The constructor takes the new value and tags the operation with the RTState Language type.
 * oldTriggered stays unset until setOldTriggered is called. getSubject reports the instance as the
 * operation's subject, and accept dispatches to the visitor.
 */
using Delta.Model.BaseType;
using Delta.Model.DesignSpace;
using Delta.LiveMM.RTState.Runtime;

namespace Delta.LiveMM.RTState.Operation {

    public class SourceNodeInstanceSetTriggered : Effect, IOperation {

   	private IMetaObject sni;
        private BoolValue triggered;
        private BoolValue oldTriggered;
   		
        public SourceNodeInstanceSetTriggered(IMetaObject sni, BoolValue triggered) {
   			this.languageType = typeof(Language);
   			this.sni = sni;
   			this.triggered = triggered;
   		}

   		public override IMetaObject getSubject() {
   			return this.sni;
   		}

   		public IMetaObject getSni() {
   			return this.sni;
   		}

   		public BoolValue getTriggered() {
   			return this.triggered;
   		}

   		public BoolValue getOldTriggered() {
   			return this.oldTriggered;
   		}

   		public void setSni(IMetaObject sni) {
   			this.sni = sni;
   		}

   		public void setTriggered(BoolValue triggered) {
   			this.triggered = triggered;
   		}

   		public void setOldTriggered(BoolValue oldTriggered) {
   			this.oldTriggered = oldTriggered;
   		}

   		public void accept(IVisitor visitor) {
   			visitor.visit(this);
   		}

   	}

}
