using System;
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
    }

    [CollectionDefinition("Database", DisableParallelization = true)]
    public class DatabaseCollection
    {
    }
}
