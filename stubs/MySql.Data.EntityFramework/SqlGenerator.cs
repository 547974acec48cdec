// Stand-in for the MySQL Entity Framework 6 provider (MySql.Data.EntityFramework), which is not served here:
// the SELECT statement of a query tree. Each relational node reads its input as a derived table named after
// the node's variable; ordering is carried to the statement that returns the rows.
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Globalization;
using System.Linq;

namespace MySql.Data.EntityFramework
{
    sealed class SqlGenerator
    {
        const string NoLimit = "18446744073709551615";
        readonly IDictionary<string, string> _tables;
        readonly Dictionary<string, string> _renames = new Dictionary<string, string>();
        int _alias;

        public SqlGenerator(IDictionary<string, string> tables)
        {
            _tables = tables;
        }

        /// <summary>The values of the tree's constants, by parameter name.</summary>
        public Dictionary<string, object> Constants { get; } = new Dictionary<string, object>();

        public string Statement(DbExpression expression)
        {
            switch (expression)
            {
                case DbScanExpression scan:
                    return "SELECT * FROM " + Table(scan);
                case DbFilterExpression filter:
                    return "SELECT * FROM " + From(filter.Input) + " WHERE " + Scalar(filter.Predicate);
                case DbProjectExpression project:
                    return Project(project);
                case DbSortExpression sort:
                    return "SELECT * FROM " + From(sort.Input) + " ORDER BY " + Keys(sort.SortOrder, null, null);
                case DbSkipExpression skip:
                    return "SELECT * FROM " + From(skip.Input) + " ORDER BY " + Keys(skip.SortOrder, null, null) + " LIMIT " + NoLimit + " OFFSET " + Scalar(skip.Count);
                case DbLimitExpression limit:
                    return Limit(limit);
                case DbDistinctExpression distinct:
                    return "SELECT DISTINCT * FROM (" + Statement(distinct.Argument) + ") AS " + Name("Distinct" + ++_alias);
                default:
                    throw new NotSupportedException("The query node " + expression.ExpressionKind + " is not supported by this provider.");
            }
        }

        string Limit(DbLimitExpression limit)
        {
            var count = Scalar(limit.Limit);
            switch (limit.Argument)
            {
                case DbSortExpression sort:
                    return "SELECT * FROM " + From(sort.Input) + " ORDER BY " + Keys(sort.SortOrder, null, null) + " LIMIT " + count;
                case DbSkipExpression skip:
                    return "SELECT * FROM " + From(skip.Input) + " ORDER BY " + Keys(skip.SortOrder, null, null) + " LIMIT " + count + " OFFSET " + Scalar(skip.Count);
                default:
                    return "SELECT * FROM (" + Statement(limit.Argument) + ") AS " + Name("Limit" + ++_alias) + " LIMIT " + count;
            }
        }

        /// <summary>A projection over a sorted input orders its own rows the same way.</summary>
        string Project(DbProjectExpression project)
        {
            string columns;
            if (project.Projection is DbNewInstanceExpression row && row.ResultType.EdmType is RowType rowType)
            {
                columns = string.Join(", ", row.Arguments.Select((a, i) => Scalar(a) + " AS " + Name(rowType.Properties[i].Name)));
            }
            else if (project.Projection is DbVariableReferenceExpression variable)
            {
                columns = Variable(variable.VariableName) + ".*";
            }
            else
            {
                columns = Scalar(project.Projection) + " AS " + Name("C1");
            }
            var sql = "SELECT " + columns + " FROM " + From(project.Input);
            var input = project.Input.Expression is DbLimitExpression limited ? limited.Argument : project.Input.Expression;
            if (input is DbSortExpression sort)
            {
                sql += " ORDER BY " + Keys(sort.SortOrder, sort.Input.VariableName, project.Input.VariableName);
            }
            else if (input is DbSkipExpression skip)
            {
                sql += " ORDER BY " + Keys(skip.SortOrder, skip.Input.VariableName, project.Input.VariableName);
            }
            return sql;
        }

        string Keys(IList<DbSortClause> keys, string variable, string readAs)
        {
            if (variable != null)
            {
                _renames[variable] = readAs;
            }
            try
            {
                return string.Join(", ", keys.Select(k => Scalar(k.Expression) + (k.Ascending ? " ASC" : " DESC")));
            }
            finally
            {
                if (variable != null)
                {
                    _renames.Remove(variable);
                }
            }
        }

        string From(DbExpressionBinding binding)
        {
            var source = binding.Expression is DbScanExpression scan ? Table(scan) : "(" + Statement(binding.Expression) + ")";
            return source + " AS " + Name(binding.VariableName);
        }

        string Table(DbScanExpression scan)
        {
            var set = scan.Target;
            var table = set.MetadataProperties.TryGetValue("Table", false, out var property) && property.Value is string name ? name : set.Name;
            if (_tables != null && _tables.TryGetValue(table, out var spelled))
            {
                table = spelled;
            }
            return Name(table);
        }

        string Variable(string name)
        {
            return Name(_renames.TryGetValue(name, out var renamed) ? renamed : name);
        }

        static string Name(string name)
        {
            return "`" + name.Replace("`", "``") + "`";
        }

        string Scalar(DbExpression expression)
        {
            switch (expression)
            {
                case DbPropertyExpression property when property.Instance is DbVariableReferenceExpression variable:
                    return Variable(variable.VariableName) + "." + Name(property.Property.Name);
                case DbConstantExpression constant:
                    var parameter = "c__" + Constants.Count;
                    Constants[parameter] = constant.Value;
                    return "@" + parameter;
                case DbParameterReferenceExpression reference:
                    return "@" + reference.ParameterName;
                case DbNullExpression _:
                    return "NULL";
                case DbComparisonExpression comparison:
                    return "(" + Scalar(comparison.Left) + Comparison(comparison.ExpressionKind) + Scalar(comparison.Right) + ")";
                case DbAndExpression and:
                    return "(" + Scalar(and.Left) + " AND " + Scalar(and.Right) + ")";
                case DbOrExpression or:
                    return "(" + Scalar(or.Left) + " OR " + Scalar(or.Right) + ")";
                case DbNotExpression not:
                    return "(NOT " + Scalar(not.Argument) + ")";
                case DbIsNullExpression isNull:
                    return "(" + Scalar(isNull.Argument) + " IS NULL)";
                case DbLikeExpression like:
                    return "(" + Scalar(like.Argument) + " LIKE " + Scalar(like.Pattern) + (like.Escape is DbNullExpression ? "" : " ESCAPE " + Scalar(like.Escape)) + ")";
                case DbArithmeticExpression arithmetic:
                    return Arithmetic(arithmetic);
                case DbCastExpression cast:
                    return Scalar(cast.Argument);
                case DbCaseExpression @case:
                    return "(CASE" + string.Concat(@case.When.Select((w, i) => " WHEN " + Scalar(w) + " THEN " + Scalar(@case.Then[i]))) + " ELSE " + Scalar(@case.Else) + " END)";
                case DbFunctionExpression function:
                    return Function(function);
                default:
                    throw new NotSupportedException("The expression " + expression.ExpressionKind + " is not supported by this provider.");
            }
        }

        static string Comparison(DbExpressionKind kind)
        {
            switch (kind)
            {
                case DbExpressionKind.Equals: return " = ";
                case DbExpressionKind.NotEquals: return " <> ";
                case DbExpressionKind.LessThan: return " < ";
                case DbExpressionKind.LessThanOrEquals: return " <= ";
                case DbExpressionKind.GreaterThan: return " > ";
                default: return " >= ";
            }
        }

        string Arithmetic(DbArithmeticExpression arithmetic)
        {
            var arguments = arithmetic.Arguments.Select(Scalar).ToList();
            switch (arithmetic.ExpressionKind)
            {
                case DbExpressionKind.UnaryMinus: return "(-" + arguments[0] + ")";
                case DbExpressionKind.Plus: return "(" + arguments[0] + " + " + arguments[1] + ")";
                case DbExpressionKind.Minus: return "(" + arguments[0] + " - " + arguments[1] + ")";
                case DbExpressionKind.Multiply: return "(" + arguments[0] + " * " + arguments[1] + ")";
                case DbExpressionKind.Divide: return "(" + arguments[0] + " / " + arguments[1] + ")";
                default: return "(" + arguments[0] + " % " + arguments[1] + ")";
            }
        }

        /// <summary>The canonical string and date functions.</summary>
        string Function(DbFunctionExpression function)
        {
            var arguments = function.Arguments.Select(Scalar).ToList();
            string Call(string name) => name + "(" + string.Join(", ", arguments) + ")";
            switch (function.Function.Name)
            {
                case "ToLower": return Call("LOWER");
                case "ToUpper": return Call("UPPER");
                case "Trim": return Call("TRIM");
                case "LTrim": return Call("LTRIM");
                case "RTrim": return Call("RTRIM");
                case "Length": return Call("CHAR_LENGTH");
                case "Concat": return Call("CONCAT");
                case "IndexOf": return "LOCATE(" + arguments[0] + ", " + arguments[1] + ")";
                case "Substring": return Call("SUBSTRING");
                case "Left": return Call("LEFT");
                case "Right": return Call("RIGHT");
                case "Replace": return Call("REPLACE");
                case "StartsWith": return "(" + arguments[0] + " LIKE CONCAT(" + arguments[1] + ", '%'))";
                case "EndsWith": return "(" + arguments[0] + " LIKE CONCAT('%', " + arguments[1] + "))";
                case "Contains": return "(LOCATE(" + arguments[1] + ", " + arguments[0] + ") > 0)";
                case "Year": return Call("YEAR");
                case "Month": return Call("MONTH");
                case "Day": return Call("DAY");
                case "Hour": return Call("HOUR");
                case "Minute": return Call("MINUTE");
                case "Second": return Call("SECOND");
                case "CurrentDateTime": return "NOW()";
                case "CurrentUtcDateTime": return "UTC_TIMESTAMP()";
                default:
                    throw new NotSupportedException("The function " + function.Function.FullName + " is not supported by this provider.");
            }
        }
    }
}
