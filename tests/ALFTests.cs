/*
 * Tests three ALF helpers: writing a list to an XML file and reading it back, running SQL against
 * a server that cannot be reached, and mapping DataSet rows onto a class by column name. Each fact
 * expects failures to come back as error text or an empty or null result, and asserts on that
 * result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using ALF.MSSQL;
using ALF.MSSQL.DataModel;
using ALF.SYSTEM;
using Xunit;

namespace EduClient.Tests
{
    public class ALFTests
    {
        /// <summary>
        /// Target type for both the XML round trip and the row mapping. count is nullable so a
        /// DBNull cell can become null, and size is a double filled from a decimal column.
        /// </summary>
        public class Item
        {
            public string itemName { get; set; }
            public string itemValue { get; set; }
            public int? count { get; set; }
            public double size { get; set; }
        }

        [Fact]
        public void XmlFilesRoundTripAndAMissingFileGivesTheErrorText()
        {
            var file = Path.GetTempFileName();
            // Starts non-empty so the next assertion proves that a successful write resets the
            // error to the empty string.
            var error = "x";
            WindowsTools.XmlSerialize(new List<Item> { new Item { itemName = "connIP", itemValue = "服务器" } }, file, ref error);
            Assert.Equal("", error);

            var read = (List<Item>)WindowsTools.XmlDeseerializer(typeof(List<Item>), file, ref error, null);
            Assert.Equal("", error);
            Assert.Equal("服务器", Assert.Single(read).itemValue);

            // The same error variable is reused: a missing file must make the read return null and
            // leave a non-empty message.
            Assert.Null(WindowsTools.XmlDeseerializer(typeof(List<Item>), file + ".missing", ref error));
            Assert.NotEqual("", error);
            File.Delete(file);
        }

        [Fact]
        public void QueriesWithoutAServerGiveTheErrorTextInsteadOfThrowing()
        {
            Tools.DataBaseType = DataBaseEngineType.RemoteOwner;
            // The comma form is SQL Server's host,port syntax, and nothing is expected to answer
            // on port 1 of the loopback address, so each call below fails to connect.
            Tools.ConnInfo = new ConnInfo { ConnIp = "127.0.0.1,1", ConnPw = "" };

            // ExecSql hands back error text, so a non-empty return means the failure was reported.
            Assert.NotEqual("", Tools.ExecSql("select 1", 5));
            var error = "";
            Assert.Empty(Tools.GetSqlListString("select 1", ref error, 5));
            Assert.NotEqual("", error);
        }

        [Fact]
        public void DataSetRowsMapToPropertiesByName()
        {
            var table = new DataTable();
            table.Columns.Add("itemName", typeof(string));
            table.Columns.Add("count", typeof(int));
            table.Columns.Add("size", typeof(decimal));
            // This column has no matching property on Item, yet the mapping still fills the other
            // properties.
            table.Columns.Add("unknown", typeof(string));
            table.Rows.Add("a", 3, 1.5m, "x");
            // In the second row, DBNull in the string column and in the nullable int column must
            // map to null.
            table.Rows.Add(DBNull.Value, DBNull.Value, 2m, "y");
            var dataSet = new DataSet();
            dataSet.Tables.Add(table);

            var list = Tools.DataSetTransferToList(new Item(), dataSet);

            Assert.Equal(2, list.Count);
            Assert.Equal("a", list[0].itemName);
            Assert.Equal(3, list[0].count);
            // 1.5m from the decimal column arrives as 1.5 in the double property, so the mapper
            // converts between the two types.
            Assert.Equal(1.5, list[0].size);
            Assert.Null(list[1].itemName);
            Assert.Null(list[1].count);
        }
    }
}
