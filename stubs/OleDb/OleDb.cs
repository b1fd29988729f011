// Stand-in for Windows Search's OLE DB provider (Search.CollatorDSO): it indexes the files under
// the folder that SEARCH_INDEX_ROOT names (the current folder by default) and evaluates the
// command text against them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        private readonly string root;

        /// <summary>
        /// The connection string is ignored here, unlike the real OleDbConnection, which uses it to
        /// choose and configure the provider.
        /// </summary>
        public OleDbConnection(string connectionString)
        {
            root = Environment.GetEnvironmentVariable("SEARCH_INDEX_ROOT") ?? ".";
        }

        internal FileInfo[] Files { get; private set; }

        public void Open()
        {
            Files = new DirectoryInfo(root).GetFiles("*", SearchOption.AllDirectories);
        }

        public OleDbCommand CreateCommand()
        {
            return new OleDbCommand(this);
        }

        public void Close()
        {
            Files = null;
        }
    }

    public class OleDbCommand
    {
        /// <summary>
        /// This stub accepts only a SELECT of the listed columns from SYSTEMINDEX with at most one
        /// System.Size comparison, and System.Title always gives DBNull; the real provider accepts
        /// much fuller Windows Search SQL and can return item titles.
        /// </summary>
        private static readonly Regex Query = new Regex(
            @"^\s*SELECT\s+(.+?)\s+FROM\s+SYSTEMINDEX(?:\s+WHERE\s+System\.Size\s*([<>=])\s*(\d+))?\s*$",
            RegexOptions.IgnoreCase);

        private static readonly Dictionary<string, Func<FileInfo, object>> Columns =
            new Dictionary<string, Func<FileInfo, object>>(StringComparer.OrdinalIgnoreCase)
            {
                { "System.ItemName", f => f.Name },
                { "System.Title", f => DBNull.Value },
                { "System.Size", f => f.Length },
            };

        private readonly OleDbConnection connection;

        internal OleDbCommand(OleDbConnection connection)
        {
            this.connection = connection;
        }

        public string CommandText { get; set; }

        public OleDbDataReader ExecuteReader()
        {
            if (connection.Files == null)
                throw new InvalidOperationException("The connection is not open.");
            Match m = Query.Match(CommandText ?? "");
            if (!m.Success)
                throw new InvalidOperationException("Unsupported command text: " + CommandText);
            var select = m.Groups[1].Value.Split(',').Select(c =>
            {
                Func<FileInfo, object> column;
                if (!Columns.TryGetValue(c.Trim(), out column))
                    throw new InvalidOperationException("Unknown column: " + c.Trim());
                return column;
            }).ToArray();
            IEnumerable<FileInfo> files = connection.Files;
            if (m.Groups[2].Success)
            {
                long size = long.Parse(m.Groups[3].Value);
                int sign = m.Groups[2].Value == ">" ? 1 : m.Groups[2].Value == "<" ? -1 : 0;
                files = files.Where(f => Math.Sign(f.Length.CompareTo(size)) == sign);
            }
            return new OleDbDataReader(files.Select(f => select.Select(c => c(f)).ToArray()).ToList());
        }
    }

    public class OleDbDataReader
    {
        private readonly List<object[]> rows;
        private int current = -1;

        internal OleDbDataReader(List<object[]> rows)
        {
            this.rows = rows;
        }

        public object this[int ordinal]
        {
            get { return rows[current][ordinal]; }
        }

        public bool Read()
        {
            return ++current < rows.Count;
        }
    }
}
