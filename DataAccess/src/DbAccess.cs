/*
 * Only enumerations live here: DbReadMode with two values, All and Limit, and DbAccessMode with
 * twelve.
 */
namespace DataAccess
{
    public enum DbReadMode
    {
        All,
        Limit
    }

    public enum DbAccessMode
    {
        ReadOnly,
        ReadOnly2,
        ReadOnly3,
        Added,
        Added2,
        Added3,
        Modified,
        Modified2,
        Modified3,
        Deleted,
        Deleted2,
        Deleted3
    }
}
