// Stand-in for Npgsql's legacy Entity Framework provider (the provider model of Entity Framework 4),
// which no registry here serves: the ADO.NET work goes to Npgsql, and PostgreSQL is written for the
// query and insert command trees that this site produces, every value sent as a parameter.
using System;
using System.Data.Common;
using System.Data.Common.CommandTrees;
using System.Data.Metadata.Edm;
using System.IO;
using System.Linq;
using System.Xml;

namespace Npgsql.Legacy
{
    /// <summary>
    /// The SQL written here covers only the query and insert trees and the expression kinds named
    /// in SqlWriter. Npgsql's own provider also writes update, delete and function trees, and
    /// joins, sorts and other expressions, which in this stub end in NotSupportedException.
    /// </summary>
    public sealed class NpgsqlEntityFactory : DbProviderFactory, IServiceProvider
    {
        public static readonly NpgsqlEntityFactory Instance = new NpgsqlEntityFactory();

        static NpgsqlEntityFactory()
        {
            EdmSchemas.Install();
        }

        public override DbConnection CreateConnection() { return NpgsqlFactory.Instance.CreateConnection(); }

        public override DbCommand CreateCommand() { return NpgsqlFactory.Instance.CreateCommand(); }

        public override DbParameter CreateParameter() { return NpgsqlFactory.Instance.CreateParameter(); }

        public object GetService(Type serviceType)
        {
            return serviceType == typeof(DbProviderServices) ? NpgsqlServices.Instance : null;
        }
    }

    public sealed class NpgsqlServices : DbProviderServices
    {
        public static readonly NpgsqlServices Instance = new NpgsqlServices();

        protected override string GetDbProviderManifestToken(DbConnection connection) { return "15"; }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken) { return new NpgsqlProviderManifest(); }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var command = new NpgsqlCommand();
            command.CommandText = new SqlWriter(command).Write(commandTree);
            return CreateCommandDefinition(command);
        }
    }

    /// <summary>The store types that the site's SSDL uses.</summary>
    sealed class NpgsqlProviderManifest : DbXmlEnabledProviderManifest
    {
        /// <summary>
        /// Only three store types are listed, where Npgsql's provider manifest lists many
        /// PostgreSQL types. A model column of any other type has no match in GetStoreType, whose
        /// First then throws.
        /// </summary>
        const string Xml = @"<ProviderManifest Namespace='Npgsql' xmlns='http://schemas.microsoft.com/ado/2006/04/edm/providermanifest'><Types>
  <Type Name='int4' PrimitiveTypeKind='Int32' />
  <Type Name='float8' PrimitiveTypeKind='Double' />
  <Type Name='varchar' PrimitiveTypeKind='String'><FacetDescriptions>
    <MaxLength Minimum='1' Maximum='10485760' DefaultValue='10485760' Constant='false' />
    <Unicode DefaultValue='true' Constant='true' /><FixedLength DefaultValue='false' Constant='true' />
  </FacetDescriptions></Type>
</Types></ProviderManifest>";

        public NpgsqlProviderManifest() : base(XmlReader.Create(new StringReader(Xml))) { }

        static TypeUsage Usage(PrimitiveType type)
        {
            return type.PrimitiveTypeKind == PrimitiveTypeKind.String
                ? TypeUsage.CreateStringTypeUsage(type, true, false) : TypeUsage.CreateDefaultTypeUsage(type);
        }

        static PrimitiveTypeKind Kind(TypeUsage type) { return ((PrimitiveType)type.EdmType).PrimitiveTypeKind; }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            return Usage(PrimitiveType.GetEdmPrimitiveType(Kind(storeType)));
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            return Usage(GetStoreTypes().First(t => t.PrimitiveTypeKind == Kind(edmType)));
        }

        /// <summary>
        /// Every information type throws here. Npgsql's provider manifest returns the store schema
        /// definition and mapping for these requests.
        /// </summary>
        protected override XmlReader GetDbInformation(string informationType)
        {
            throw new NotSupportedException(informationType);
        }
    }

    /// <summary>Writes PostgreSQL for query and insert trees; anything else is refused by name.</summary>
    sealed class SqlWriter
    {
        readonly DbCommand command;

        public SqlWriter(DbCommand command) { this.command = command; }

        public string Write(DbCommandTree tree)
        {
            var query = tree as DbQueryCommandTree;
            if (query != null)
            {
                foreach (var p in tree.Parameters) Add(p.Key, null);
                return Relation(query.Query);
            }
            var insert = tree as DbInsertCommandTree;
            if (insert == null) throw new NotSupportedException("Not supported by this provider: " + tree.GetType().Name);
            var clauses = insert.SetClauses.Cast<DbSetClause>().ToList();
            string sql = "INSERT INTO " + From(insert.Target)
                + " (" + string.Join(", ", clauses.Select(c => Quote(((DbPropertyExpression)c.Property).Property.Name)))
                + ") VALUES (" + string.Join(", ", clauses.Select(c => Scalar(c.Value))) + ")";
            return insert.Returning == null ? sql : sql + " RETURNING " + Columns(insert.Returning);
        }

        string Relation(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Scan:
                    return Quote(((DbScanExpression)e).Target.Name);
                case DbExpressionKind.Filter:
                    var filter = (DbFilterExpression)e;
                    return "(SELECT * FROM " + From(filter.Input) + " WHERE " + Scalar(filter.Predicate) + ")";
                case DbExpressionKind.Project:
                    var project = (DbProjectExpression)e;
                    return "(SELECT " + Columns(project.Projection) + " FROM " + From(project.Input) + ")";
                case DbExpressionKind.Limit:
                    var limit = (DbLimitExpression)e;
                    return "(SELECT * FROM " + Relation(limit.Argument) + " AS \"limit\" LIMIT " + Scalar(limit.Limit) + ")";
                default:
                    throw NotSupported(e);
            }
        }

        string From(DbExpressionBinding binding)
        {
            return Relation(binding.Expression) + " AS " + Quote(binding.VariableName);
        }

        string Columns(DbExpression e)
        {
            if (e.ExpressionKind != DbExpressionKind.NewInstance) throw NotSupported(e);
            var row = (RowType)e.ResultType.EdmType;
            return string.Join(", ", ((DbNewInstanceExpression)e).Arguments.Select((a, i) => Scalar(a) + " AS " + Quote(row.Properties[i].Name)));
        }

        string Scalar(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.VariableReference:
                    return Quote(((DbVariableReferenceExpression)e).VariableName);
                case DbExpressionKind.Property:
                    var property = (DbPropertyExpression)e;
                    return Scalar(property.Instance) + "." + Quote(property.Property.Name);
                case DbExpressionKind.Equals:
                    var equals = (DbComparisonExpression)e;
                    return "(" + Scalar(equals.Left) + " = " + Scalar(equals.Right) + ")";
                case DbExpressionKind.And:
                    var and = (DbAndExpression)e;
                    return "(" + Scalar(and.Left) + " AND " + Scalar(and.Right) + ")";
                case DbExpressionKind.ParameterReference:
                    return "@" + ((DbParameterReferenceExpression)e).ParameterName;
                case DbExpressionKind.Constant:
                    return "@" + Add("c" + command.Parameters.Count, ((DbConstantExpression)e).Value);
                case DbExpressionKind.Null:
                    return "NULL";
                default:
                    throw NotSupported(e);
            }
        }

        string Add(string name, object value)
        {
            var parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
            return name;
        }

        static string Quote(string name) { return "\"" + name.Replace("\"", "\"\"") + "\""; }

        static Exception NotSupported(DbExpression e)
        {
            return new NotSupportedException("Not supported by this provider: " + e.ExpressionKind);
        }
    }
}
