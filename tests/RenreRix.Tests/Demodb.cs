using System.Security.Claims;
using Npgsql;

namespace RenreRix.Tests
{
    // The ERP database that the clients' DatabaseConnection names, and an identity shaped like the one ERPContext.CreateUserContext reads.
    public static class Demodb
    {
        public const string Connection = "Host=localhost;User Id=postgres;Password=<password>;Database=Demodb;Port=5432";

        // a second client's database: its own schema, searched before the shared one
        public const string TenantConnection = Connection + ";Search Path=tenant,public";
        public const string TenantUserName = "tenant-tester";

        /// <summary>
        /// LIKE ... INCLUDING ALL copies the shared table's columns, defaults and indexes, so rows
        /// inserted by sql keep its constraints. IF NOT EXISTS lets every test call this again. sql
        /// runs after the setup in the same command.
        /// </summary>
        public static void CreateTenant(string sql)
        {
            Scalar(@"CREATE SCHEMA IF NOT EXISTS tenant;
                CREATE TABLE IF NOT EXISTS tenant.""InventorySites"" (LIKE public.""InventorySites"" INCLUDING ALL);" + sql);
        }

        /// <summary>
        /// Each call opens its own connection and returns the first column of the first row, or
        /// null when the statement returns nothing.
        /// </summary>
        public static object Scalar(string sql)
        {
            using var connection = new NpgsqlConnection(Connection);
            connection.Open();
            using var command = new NpgsqlCommand(sql, connection);
            return command.ExecuteScalar();
        }

        // four rows tagged by Identifier: active, active deleted, inactive deleted, inactive
        public static void InsertFlagged(string table, string tag)
        {
            Scalar($@"INSERT INTO ""{table}"" (""ID"", ""Identifier"", ""Name"", ""IsActive"", ""IsDeleted"") VALUES
                (gen_random_uuid(), '{tag}', 'active', true, false), (gen_random_uuid(), '{tag}', 'active deleted', true, true),
                (gen_random_uuid(), '{tag}', 'inactive deleted', false, true), (gen_random_uuid(), '{tag}', 'inactive', false, false)");
        }

        /// <summary>
        /// Each call gets fresh NameIdentifier and ClientId values. DbConn points at Demodb, where
        /// the tests insert their rows.
        /// </summary>
        public static ClaimsIdentity Identity()
        {
            return new ClaimsIdentity(new[]
            {
                new Claim(ClaimTypes.Name, SignIn.UserName),
                new Claim(ClaimTypes.NameIdentifier, Guid.NewGuid().ToString()),
                new Claim("ClientId", Guid.NewGuid().ToString()),
                new Claim("DbConn", Connection),
                new Claim("AppType", "SFA")
            }, "Bearer");
        }
    }
}
