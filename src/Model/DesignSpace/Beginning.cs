/*
 * Root juncture of a history, with neither an event nor a previous juncture.
 */
namespace Delta.Model.DesignSpace
{
    public class Beginning : Juncture
    {
        public Beginning() : base(null, null)
        {
        }
    }
}
