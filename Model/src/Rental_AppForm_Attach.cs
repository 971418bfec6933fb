namespace Model
{
    public class Rental_AppForm_Attach
    {
    }
}
