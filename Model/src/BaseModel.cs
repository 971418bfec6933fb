/*
 * Empty base class that bas_company and sys_role derive from.
 */
namespace Model
{
    public class BaseModel
    {
    }
}
