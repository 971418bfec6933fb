/*
 * Lists the four statement kinds: select, insert, update and delete.
 */
namespace Core
{
    public enum OperateType
    {
        Select,
        Insert,
        Update,
        Delete
    }
}
