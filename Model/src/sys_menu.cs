namespace Model
{
    public class sys_menu
    {
    }
}
