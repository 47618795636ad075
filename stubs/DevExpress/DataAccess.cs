// Stand-in for DevExpress.DataAccess.Sql: an SqlDataSource that runs its custom queries through
// System.Data.SqlClient on the connection string named by ConnectionName (from the configuration
// file) into a DataSet, one table per query, related as its MasterDetailInfo entries say.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace DevExpress.DataAccess.Sql
{
    public abstract class SqlQuery
    {
        public string Name { get; set; }
    }

    public class CustomSqlQuery : SqlQuery
    {
        public string Sql { get; set; }
        public string MetaSerializable { get; set; }
    }

    public class RelationColumnInfo
    {
        public string ParentKeyColumn { get; set; }
        public string NestedKeyColumn { get; set; }
    }

    public class MasterDetailInfo
    {
        public string MasterQueryName { get; set; }
        public string DetailQueryName { get; set; }
        public List<RelationColumnInfo> KeyColumns { get; } = new List<RelationColumnInfo>();
    }

    public class SqlDataSource : Component
    {
        public SqlDataSource() { }
        public SqlDataSource(IContainer container) { container?.Add(this); }

        public string Name { get; set; }
        public string ConnectionName { get; set; }
        public List<SqlQuery> Queries { get; } = new List<SqlQuery>();
        public List<MasterDetailInfo> Relations { get; } = new List<MasterDetailInfo>();
        public string ResultSchemaSerializable { get; set; }

        /// <summary>The result of the last Fill: a table per query Name, a relation MasterQueryName+DetailQueryName.</summary>
        public DataSet DataSet { get; private set; }

        /// <summary>Raised after each Fill, so bound grids show the new result.</summary>
        internal event EventHandler Filled;

        public void Fill()
        {
            ConnectionStringSettings cs = ConfigurationManager.ConnectionStrings[ConnectionName ?? ""];
            if (cs == null) throw new InvalidOperationException("Connection string '" + ConnectionName + "' not found in the configuration file.");
            var ds = new DataSet(Name ?? "SqlDataSource") { CaseSensitive = true };
            using (var cnn = new SqlConnection(cs.ConnectionString))
            {
                cnn.Open();
                foreach (CustomSqlQuery q in Queries.OfType<CustomSqlQuery>())
                    using (var da = new SqlDataAdapter(q.Sql, cnn)) da.Fill(ds, q.Name);
            }
            // Column names are looked up case-insensitively (the server may answer them in lower case).
            foreach (MasterDetailInfo r in Relations)
            {
                DataTable master = ds.Tables[r.MasterQueryName], detail = ds.Tables[r.DetailQueryName];
                ds.Relations.Add(r.MasterQueryName + r.DetailQueryName,
                    r.KeyColumns.Select(k => master.Columns[k.ParentKeyColumn]).ToArray(),
                    r.KeyColumns.Select(k => detail.Columns[k.NestedKeyColumn]).ToArray(), false);
            }
            DataSet = ds;
            Filled?.Invoke(this, EventArgs.Empty);
        }
    }
}
