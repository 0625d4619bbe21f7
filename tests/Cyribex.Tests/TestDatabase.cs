using System;
using System.Data;
using System.IO;
using Xunit;

namespace Cyribex.Tests
{
    /// <summary>
    /// Removes the database that the program's connection string names, so the stand-in makes a
    /// fresh one from Mr_Data.sql beside it on first open. Tests that use it run one at a time.
    /// </summary>
    public static class TestDatabase
    {
        public static string Fresh()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Mr_Data.mdb");
            File.Delete(file);
            return file;
        }

        /// <summary>All columns of the rows that match, read through the BLL's query.</summary>
        public static DataTable Select(string table, string where)
        {
            return new BLL.Query().SelectData("*", table, where, "");
        }
    }

    [CollectionDefinition("Database", DisableParallelization = true)]
    public class DatabaseCollection
    {
    }
}
