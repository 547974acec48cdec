// Stand-in for ASP.NET Web API OData v3 (System.Web.Http.OData), which is not served here: the query
// options $filter, $orderby, $skip and $top of the request are applied to the IQueryable an action returns,
// so that a LINQ provider (Entity Framework) runs them on the database; a $select answers each row with
// the selected properties only, under the names the request selects them by.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Web.Http.Filters;

namespace System.Web.Http.OData
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
    public class EnableQueryAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuted(HttpActionExecutedContext actionExecutedContext)
        {
            var content = actionExecutedContext.Response?.Content as ObjectContent;
            if (!(content?.Value is IQueryable queryable))
            {
                return;
            }
            var options = actionExecutedContext.Request.GetQueryNameValuePairs().ToDictionary(p => p.Key, p => p.Value, StringComparer.OrdinalIgnoreCase);
            try
            {
                content.Value = Apply(queryable, options);
                if (options.TryGetValue("$select", out var select) && !string.IsNullOrWhiteSpace(select))
                {
                    content.Value = Select((IQueryable)content.Value, select);
                }
            }
            catch (ODataException e)
            {
                actionExecutedContext.Response = actionExecutedContext.Request.CreateErrorResponse(HttpStatusCode.BadRequest, e.Message);
            }
        }

        /// <summary>Applies $filter, $orderby, $skip and $top, in that order.</summary>
        public static IQueryable Apply(IQueryable query, IDictionary<string, string> options)
        {
            var type = query.ElementType;
            var parameter = Expression.Parameter(type, "$it");
            var expression = query.Expression;
            if (options.TryGetValue("$filter", out var filter) && !string.IsNullOrWhiteSpace(filter))
            {
                var body = new FilterParser(filter, parameter).Parse();
                if (body.Type != typeof(bool))
                {
                    throw new ODataException("$filter is no condition: " + filter);
                }
                expression = Expression.Call(typeof(Queryable), "Where", new[] { type }, expression, Expression.Quote(Expression.Lambda(body, parameter)));
            }
            options.TryGetValue("$orderby", out var orderBy);
            if (string.IsNullOrWhiteSpace(orderBy) && (options.ContainsKey("$skip") || options.ContainsKey("$top")))
            {
                // Paging runs on a stable order: the key (Id or <Type>Id), as the model builder finds it.
                var key = type.GetProperties().FirstOrDefault(p => p.Name.Equals("Id", StringComparison.OrdinalIgnoreCase) || p.Name.Equals(type.Name + "Id", StringComparison.OrdinalIgnoreCase));
                orderBy = key?.Name;
            }
            if (!string.IsNullOrWhiteSpace(orderBy))
            {
                bool first = true;
                foreach (var item in orderBy.Split(','))
                {
                    var words = item.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    bool descending = words.Length > 1 && words[1].Equals("desc", StringComparison.OrdinalIgnoreCase);
                    var key = new FilterParser(words[0], parameter).Parse();
                    var method = (first ? "OrderBy" : "ThenBy") + (descending ? "Descending" : "");
                    expression = Expression.Call(typeof(Queryable), method, new[] { type, key.Type }, expression, Expression.Quote(Expression.Lambda(key, parameter)));
                    first = false;
                }
            }
            if (options.TryGetValue("$skip", out var skip) && !string.IsNullOrWhiteSpace(skip))
            {
                expression = Expression.Call(typeof(Queryable), "Skip", new[] { type }, expression, Expression.Constant(Count("$skip", skip)));
            }
            if (options.TryGetValue("$top", out var top) && !string.IsNullOrWhiteSpace(top))
            {
                expression = Expression.Call(typeof(Queryable), "Take", new[] { type }, expression, Expression.Constant(Count("$top", top)));
            }
            return query.Provider.CreateQuery(expression);
        }

        /// <summary>The rows of the query, each as its selected properties by the names in $select.</summary>
        public static List<Dictionary<string, object>> Select(IQueryable query, string select)
        {
            var properties = new List<KeyValuePair<string, PropertyInfo>>();
            foreach (var name in select.Split(',').Select(n => n.Trim()).Where(n => n.Length > 0))
            {
                var property = query.ElementType.GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
                if (property == null)
                {
                    throw new ODataException("No property " + name + " on " + query.ElementType.Name);
                }
                properties.Add(new KeyValuePair<string, PropertyInfo>(name, property));
            }
            var rows = new List<Dictionary<string, object>>();
            foreach (var item in query)
            {
                rows.Add(properties.ToDictionary(p => p.Key, p => p.Value.GetValue(item)));
            }
            return rows;
        }

        static int Count(string option, string value)
        {
            if (!int.TryParse(value, NumberStyles.None, CultureInfo.InvariantCulture, out var count))
            {
                throw new ODataException(option + " is no count: " + value);
            }
            return count;
        }
    }

    public class ODataException : Exception
    {
        public ODataException(string message) : base(message)
        {
        }
    }

    /// <summary>The $filter language: or, and, not, eq/ne/gt/ge/lt/le, add/sub/mul/div/mod, properties (a/b),
    /// literals ('text', numbers, true/false, null, datetime'...', guid'...') and the string functions
    /// substringof, startswith, endswith, tolower, toupper, trim, length.</summary>
    sealed class FilterParser
    {
        readonly string _text;
        readonly ParameterExpression _it;
        int _position;

        public FilterParser(string text, ParameterExpression it)
        {
            _text = text;
            _it = it;
        }

        public Expression Parse()
        {
            var result = ParseOr();
            SkipSpace();
            if (_position < _text.Length)
            {
                throw new ODataException("Unexpected text at " + _position + " of " + _text);
            }
            return result;
        }

        Expression ParseOr()
        {
            var left = ParseAnd();
            while (Keyword("or"))
            {
                left = Expression.OrElse(left, ParseAnd());
            }
            return left;
        }

        Expression ParseAnd()
        {
            var left = ParseNot();
            while (Keyword("and"))
            {
                left = Expression.AndAlso(left, ParseNot());
            }
            return left;
        }

        Expression ParseNot()
        {
            return Keyword("not") ? Expression.Not(ParseNot()) : ParseComparison();
        }

        Expression ParseComparison()
        {
            var left = ParseAdditive();
            foreach (var op in new[] { "eq", "ne", "gt", "ge", "lt", "le" })
            {
                if (Keyword(op))
                {
                    var right = ParseAdditive();
                    Unify(ref left, ref right);
                    if (left.Type == typeof(string) && op != "eq" && op != "ne")
                    {
                        left = Expression.Call(typeof(string).GetMethod("Compare", new[] { typeof(string), typeof(string) }), left, right);
                        right = Expression.Constant(0);
                    }
                    switch (op)
                    {
                        case "eq": return Expression.Equal(left, right);
                        case "ne": return Expression.NotEqual(left, right);
                        case "gt": return Expression.GreaterThan(left, right);
                        case "ge": return Expression.GreaterThanOrEqual(left, right);
                        case "lt": return Expression.LessThan(left, right);
                        default: return Expression.LessThanOrEqual(left, right);
                    }
                }
            }
            return left;
        }

        Expression ParseAdditive()
        {
            var left = ParsePrimary();
            while (true)
            {
                ExpressionType kind;
                if (Keyword("add")) kind = ExpressionType.Add;
                else if (Keyword("sub")) kind = ExpressionType.Subtract;
                else if (Keyword("mul")) kind = ExpressionType.Multiply;
                else if (Keyword("div")) kind = ExpressionType.Divide;
                else if (Keyword("mod")) kind = ExpressionType.Modulo;
                else return left;
                var right = ParsePrimary();
                Unify(ref left, ref right);
                left = Expression.MakeBinary(kind, left, right);
            }
        }

        Expression ParsePrimary()
        {
            SkipSpace();
            if (_position >= _text.Length)
            {
                throw new ODataException("Unexpected end of " + _text);
            }
            char c = _text[_position];
            if (c == '(')
            {
                _position++;
                var inner = ParseOr();
                Expect(')');
                return inner;
            }
            if (c == '\'')
            {
                return Expression.Constant(ReadString());
            }
            if (char.IsDigit(c) || c == '-')
            {
                int start = _position++;
                while (_position < _text.Length && (char.IsDigit(_text[_position]) || _text[_position] == '.'))
                {
                    _position++;
                }
                var number = _text.Substring(start, _position - start);
                char suffix = _position < _text.Length ? char.ToUpperInvariant(_text[_position]) : ' ';
                if (suffix == 'L' || suffix == 'M' || suffix == 'D' || suffix == 'F')
                {
                    _position++;
                }
                if (suffix == 'M') return Expression.Constant(decimal.Parse(number, CultureInfo.InvariantCulture));
                if (suffix == 'D' || suffix == 'F' || number.Contains(".")) return Expression.Constant(double.Parse(number, CultureInfo.InvariantCulture));
                if (suffix == 'L') return Expression.Constant(long.Parse(number, CultureInfo.InvariantCulture));
                return long.TryParse(number, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out var value) && value >= int.MinValue && value <= int.MaxValue
                    ? Expression.Constant((int)value) : (Expression)Expression.Constant(long.Parse(number, CultureInfo.InvariantCulture));
            }
            var name = ReadName();
            if (name.Length == 0)
            {
                throw new ODataException("Unexpected '" + c + "' at " + _position + " of " + _text);
            }
            switch (name)
            {
                case "true": return Expression.Constant(true);
                case "false": return Expression.Constant(false);
                case "null": return Expression.Constant(null);
                case "datetime":
                    return Expression.Constant(DateTime.Parse(ReadString(), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind));
                case "guid":
                    return Expression.Constant(Guid.Parse(ReadString()));
            }
            SkipSpace();
            if (_position < _text.Length && _text[_position] == '(')
            {
                _position++;
                var arguments = new List<Expression>();
                SkipSpace();
                if (_text[_position] != ')')
                {
                    do
                    {
                        arguments.Add(ParseOr());
                        SkipSpace();
                    }
                    while (_position < _text.Length && _text[_position] == ',' && _position++ >= 0);
                }
                Expect(')');
                return Function(name, arguments);
            }
            Expression member = _it;
            foreach (var part in name.Split('/'))
            {
                var property = member.Type.GetProperty(part, BindingFlags.Public | BindingFlags.Instance);
                if (property == null)
                {
                    throw new ODataException("No property " + part + " on " + member.Type.Name);
                }
                member = Expression.Property(member, property);
            }
            return member;
        }

        Expression Function(string name, List<Expression> arguments)
        {
            MethodInfo String(string method, params Type[] types) => typeof(string).GetMethod(method, types);
            switch (name)
            {
                case "substringof" when arguments.Count == 2:
                    return Expression.Call(arguments[1], String("Contains", typeof(string)), arguments[0]);
                case "startswith" when arguments.Count == 2:
                    return Expression.Call(arguments[0], String("StartsWith", typeof(string)), arguments[1]);
                case "endswith" when arguments.Count == 2:
                    return Expression.Call(arguments[0], String("EndsWith", typeof(string)), arguments[1]);
                case "tolower" when arguments.Count == 1:
                    return Expression.Call(arguments[0], String("ToLower"));
                case "toupper" when arguments.Count == 1:
                    return Expression.Call(arguments[0], String("ToUpper"));
                case "trim" when arguments.Count == 1:
                    return Expression.Call(arguments[0], String("Trim"));
                case "length" when arguments.Count == 1:
                    return Expression.Property(arguments[0], "Length");
            }
            throw new ODataException("Unknown function " + name + " with " + arguments.Count + " arguments");
        }

        /// <summary>Brings both sides to one type: a literal takes the property's type, a value type becomes nullable beside a nullable one or null.</summary>
        static void Unify(ref Expression left, ref Expression right)
        {
            if (left.Type == right.Type)
            {
                return;
            }
            if (right is ConstantExpression rc)
            {
                right = Convert(rc, left.Type);
            }
            else if (left is ConstantExpression lc)
            {
                left = Convert(lc, right.Type);
            }
            if (left.Type != right.Type)
            {
                var target = Nullable.GetUnderlyingType(left.Type) == right.Type ? left.Type
                    : Nullable.GetUnderlyingType(right.Type) == left.Type ? right.Type : null;
                if (target == null)
                {
                    throw new ODataException("Cannot compare " + left.Type.Name + " with " + right.Type.Name);
                }
                left = left.Type == target ? left : Expression.Convert(left, target);
                right = right.Type == target ? right : Expression.Convert(right, target);
            }
        }

        static Expression Convert(ConstantExpression constant, Type type)
        {
            if (constant.Value == null)
            {
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? (Expression)constant : Expression.Constant(null, type);
            }
            var target = Nullable.GetUnderlyingType(type) ?? type;
            try
            {
                object value = target == typeof(Guid) ? Guid.Parse(constant.Value.ToString())
                    : target == typeof(DateTime) && constant.Value is string text ? DateTime.Parse(text, CultureInfo.InvariantCulture)
                    : target.IsEnum ? Enum.ToObject(target, constant.Value)
                    : System.Convert.ChangeType(constant.Value, target, CultureInfo.InvariantCulture);
                return Expression.Constant(value, type);
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
            {
                return constant;
            }
        }

        bool Keyword(string word)
        {
            SkipSpace();
            int end = _position + word.Length;
            if (end <= _text.Length && string.CompareOrdinal(_text, _position, word, 0, word.Length) == 0
                && (end == _text.Length || !(char.IsLetterOrDigit(_text[end]) || _text[end] == '_' || _text[end] == '/')))
            {
                _position = end;
                return true;
            }
            return false;
        }

        string ReadName()
        {
            SkipSpace();
            int start = _position;
            while (_position < _text.Length && (char.IsLetterOrDigit(_text[_position]) || _text[_position] == '_' || _text[_position] == '/'))
            {
                _position++;
            }
            return _text.Substring(start, _position - start);
        }

        string ReadString()
        {
            Expect('\'');
            var text = new Text.StringBuilder();
            while (true)
            {
                if (_position >= _text.Length)
                {
                    throw new ODataException("Unclosed text in " + _text);
                }
                char c = _text[_position++];
                if (c == '\'')
                {
                    if (_position < _text.Length && _text[_position] == '\'')
                    {
                        _position++;
                        text.Append('\'');
                        continue;
                    }
                    return text.ToString();
                }
                text.Append(c);
            }
        }

        void Expect(char c)
        {
            SkipSpace();
            if (_position >= _text.Length || _text[_position] != c)
            {
                throw new ODataException("Expected '" + c + "' at " + _position + " of " + _text);
            }
            _position++;
        }

        void SkipSpace()
        {
            while (_position < _text.Length && char.IsWhiteSpace(_text[_position]))
            {
                _position++;
            }
        }
    }
}
