// Stand-in for an EF6 provider: no EF6 provider for a database that runs here is served, so this
// one lets the database-first contexts reach SQLite through Mono's Mono.Data.Sqlite. It writes SQL
// only for the command trees the jobs produce; anything else throws NotSupportedException.
using System;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.IO;
using System.Linq;
using System.Xml;
using Mono.Data.Sqlite;

namespace stubs
{
    public class SqliteProviderServices : DbProviderServices
    {
        public static readonly SqliteProviderServices Instance = new SqliteProviderServices();

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return "3";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return new Manifest();
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var c = new SqliteCommand();
            foreach (var p in commandTree.Parameters)
                c.Parameters.Add(new SqliteParameter(p.Key));
            c.CommandText = Sql(commandTree, c);
            return CreateCommandDefinition(c);
        }

        static string Sql(DbCommandTree tree, SqliteCommand c)
        {
            var query = tree as DbQueryCommandTree;
            if (query != null)
                return Expr(query.Query, c);
            var modification = (DbModificationCommandTree)tree;
            var table = Expr(modification.Target.Expression, c);
            var insert = tree as DbInsertCommandTree;
            if (insert != null)
            {
                var sets = insert.SetClauses.Cast<DbSetClause>();
                var sql = "INSERT INTO " + table + " (" + string.Join(", ", sets.Select(s => Expr(s.Property, c)))
                    + ") VALUES (" + string.Join(", ", sets.Select(s => Expr(s.Value, c))) + ")";
                if (insert.Returning != null)
                    sql += "; SELECT " + Expr(insert.Returning, c) + " FROM " + table + " WHERE rowid = last_insert_rowid()";
                return sql;
            }
            var update = tree as DbUpdateCommandTree;
            if (update != null)
                return "UPDATE " + table + " SET " + string.Join(", ", update.SetClauses.Cast<DbSetClause>()
                    .Select(s => Expr(s.Property, c) + " = " + Expr(s.Value, c))) + " WHERE " + Expr(update.Predicate, c);
            return "DELETE FROM " + table + " WHERE " + Expr(((DbDeleteCommandTree)tree).Predicate, c);
        }

        // Column names stand unqualified: no tree the jobs produce reads from more than one source.
        static string Expr(DbExpression x, SqliteCommand c)
        {
            switch (x.ExpressionKind)
            {
                case DbExpressionKind.Project:
                    var project = (DbProjectExpression)x;
                    return "SELECT " + Expr(project.Projection, c) + " FROM " + Expr(project.Input.Expression, c);
                case DbExpressionKind.NewInstance:
                    return string.Join(", ", ((DbNewInstanceExpression)x).Arguments.Select(a => Expr(a, c)));
                case DbExpressionKind.Scan:
                    var set = ((DbScanExpression)x).Target;
                    return "\"" + (set.Table ?? set.Name) + "\"";
                case DbExpressionKind.Filter:
                    var filter = (DbFilterExpression)x;
                    return "(SELECT * FROM " + Expr(filter.Input.Expression, c) + " WHERE " + Expr(filter.Predicate, c) + ")";
                case DbExpressionKind.Limit:
                    var limit = (DbLimitExpression)x;
                    return "(SELECT * FROM " + Expr(limit.Argument, c) + " LIMIT " + Expr(limit.Limit, c) + ")";
                case DbExpressionKind.Property:
                    return "\"" + ((DbPropertyExpression)x).Property.Name + "\"";
                case DbExpressionKind.Equals:
                    return Binary(x, " = ", c);
                case DbExpressionKind.And:
                    return Binary(x, " AND ", c);
                case DbExpressionKind.Or:
                    return Binary(x, " OR ", c);
                case DbExpressionKind.Not:
                    return "(NOT " + Expr(((DbUnaryExpression)x).Argument, c) + ")";
                case DbExpressionKind.IsNull:
                    return "(" + Expr(((DbUnaryExpression)x).Argument, c) + " IS NULL)";
                case DbExpressionKind.ParameterReference:
                    return "@" + ((DbParameterReferenceExpression)x).ParameterName;
                case DbExpressionKind.Constant:
                    var name = "c" + c.Parameters.Count;
                    c.Parameters.Add(new SqliteParameter(name, ((DbConstantExpression)x).Value));
                    return "@" + name;
                case DbExpressionKind.Null:
                    return "NULL";
            }
            throw new NotSupportedException(x.ExpressionKind.ToString());
        }

        static string Binary(DbExpression x, string op, SqliteCommand c)
        {
            var b = (DbBinaryExpression)x;
            return "(" + Expr(b.Left, c) + op + Expr(b.Right, c) + ")";
        }

        class Manifest : DbXmlEnabledProviderManifest
        {
            public Manifest()
                : base(XmlReader.Create(new StringReader(
                    "<ProviderManifest Namespace='SQLite' xmlns='http://schemas.microsoft.com/ado/2006/04/edm/providermanifest'><Types>"
                    + "<Type Name='int' PrimitiveTypeKind='Int32'/><Type Name='nvarchar' PrimitiveTypeKind='String'><FacetDescriptions>"
                    + "<MaxLength Constant='true' DefaultValue='2147483647'/><Unicode Constant='true' DefaultValue='true'/>"
                    + "<FixedLength Constant='true' DefaultValue='false'/></FacetDescriptions></Type></Types></ProviderManifest>")))
            {
            }

            public override TypeUsage GetEdmType(TypeUsage storeType)
            {
                // Facets such as MaxLength are dropped, because a default type usage is built from
                // the primitive kind alone; a full provider carries the store facets across.
                return TypeUsage.CreateDefaultTypeUsage(PrimitiveType.GetEdmPrimitiveType(((PrimitiveType)storeType.EdmType).PrimitiveTypeKind));
            }

            public override TypeUsage GetStoreType(TypeUsage edmType)
            {
                // This throws for every type, unlike a full EF6 provider manifest, which returns
                // the store type matching the given EDM type.
                throw new NotSupportedException();
            }

            protected override XmlReader GetDbInformation(string informationType)
            {
                // This throws for every information type, unlike a full EF6 provider, which
                // returns its store schema definition and mapping here.
                throw new NotSupportedException();
            }
        }
    }
}
