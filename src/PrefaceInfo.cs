/*
 * Holds a name with a sort direction and a target category.
 */
namespace WpfApplication13
{
    public struct PrefaceInfo
    {
        public enum Direction { ASC, DESC };
        public enum Target { CUSTOMER, FORM, FIELD, SERVER };
        public string name;
        public Direction direction;
        public Target target;
    }
}
