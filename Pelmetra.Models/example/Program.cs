using System;
using Pelmetra.Models;

namespace Pelmetra.Example
{
    public static class Program
    {
        public static void Main()
        {
            var service = new SysUserService();
            Console.WriteLine("Table: " + service.GetTableName());
            var user = service.GetModel();
            Console.WriteLine(user == null ? "No user" : "User: " + user.User_Id + " " + user.User_Code + " " + user.User_Name);
        }
    }
}
