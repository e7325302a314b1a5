using System;
using System.IO;
using DataAccess;
using Utility;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Elbevel.Tests
{
    /// <summary>
    /// A fresh copy of the database made by the build, in a folder of its own that becomes the
    /// current folder (the connection string names the file relative to it).
    /// </summary>
    public static class TestDb
    {
        public static DbCommon Fresh()
        {
            string dir = Path.Combine(Path.GetTempPath(), "elbevel-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Elbevel.db"), Path.Combine(dir, "Elbevel.db"));
            Environment.CurrentDirectory = dir;
            BaseInfo info = new BaseInfo();
            return new DbCommon(info.DbConnectionString, info.DbProviderName);
        }
    }
}
