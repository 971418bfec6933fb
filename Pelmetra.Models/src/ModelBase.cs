/*
 * Abstract model base declaring a static TableName field, empty by default.
 */
using FluentData;
using System.Linq.Expressions;

namespace Pelmetra.Models
{
    public abstract class ModelBase
    {
        public static string TableName = "";
    }
}
