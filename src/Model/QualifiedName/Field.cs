/*
 * Name step that selects a member by its string name; a further step can be chained on through the
 * inherited child link.
 */
namespace Delta.Model.QualifiedName
{
    public class Field : Name
    {
        private readonly string fieldName;

        public Field(string fieldName) : base()
        {
            this.fieldName = fieldName;
        }

        public string getFieldName()
        {
            return fieldName;
        }
        
        public override void accept(IVisitor visitor)
        {
            visitor.visit(this);
        }
    }
}
