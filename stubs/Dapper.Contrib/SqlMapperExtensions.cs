// Stand-in for the Dapper.Contrib package, which NuGet does not serve here: the attributes and
// the Insert/Update extensions that the library calls. Dapper runs the SQL.
using System;
using System.Data;
using System.Linq;
using System.Reflection;

namespace Dapper.Contrib.Extensions
{
    /// <summary>Names the table an entity is written to.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TableAttribute : Attribute
    {
        public TableAttribute(string tableName)
        {
            Name = tableName;
        }

        public string Name { get; }
    }

    /// <summary>Marks the database-generated key of an entity.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class KeyAttribute : Attribute
    {
    }

    public static class SqlMapperExtensions
    {
        /// <summary>
        /// Inserts every property but the key, sets the new id on the key and returns it.
        /// </summary>
        public static long Insert<T>(this IDbConnection connection, T entityToInsert, IDbTransaction transaction = null) where T : class
        {
            var key = KeyOf(typeof(T));
            var columns = Columns(typeof(T), key);
            var sql = $"insert into {TableOf(typeof(T))} ({string.Join(", ", columns.Select(p => p.Name))}) " +
                      $"values ({string.Join(", ", columns.Select(p => "@" + p.Name))}); select SCOPE_IDENTITY() id";
            var id = connection.ExecuteScalar<long>(sql, entityToInsert, transaction);
            key?.SetValue(entityToInsert, Convert.ChangeType(id, key.PropertyType));
            return id;
        }

        /// <summary>
        /// Writes every property but the key to the row the key names; true when a row was found.
        /// </summary>
        public static bool Update<T>(this IDbConnection connection, T entityToUpdate, IDbTransaction transaction = null) where T : class
        {
            var key = KeyOf(typeof(T)) ?? throw new ArgumentException(typeof(T).Name + " has no key");
            var columns = Columns(typeof(T), key);
            var sql = $"update {TableOf(typeof(T))} set {string.Join(", ", columns.Select(p => p.Name + " = @" + p.Name))} " +
                      $"where {key.Name} = @{key.Name}";
            return connection.Execute(sql, entityToUpdate, transaction) > 0;
        }

        private static string TableOf(Type type)
        {
            return type.GetCustomAttribute<TableAttribute>()?.Name ?? type.Name;
        }

        private static PropertyInfo KeyOf(Type type)
        {
            var properties = type.GetProperties();
            return properties.FirstOrDefault(p => p.GetCustomAttribute<KeyAttribute>() != null)
                ?? properties.FirstOrDefault(p => string.Equals(p.Name, "id", StringComparison.OrdinalIgnoreCase));
        }

        private static PropertyInfo[] Columns(Type type, PropertyInfo key)
        {
            return type.GetProperties().Where(p => p.CanRead && p != key).ToArray();
        }
    }
}
