// Stand-in for Microsoft SQL Server, used only on machines without it: turns one T-SQL statement,
// parsed by ScriptDom, into PostgreSQL with SQL Server's meaning. Every name is stored lower case
// in PostgreSQL; a SQL Server database is a schema, a #temp table a PostgreSQL temp table.
using Microsoft.SqlServer.TransactSql.ScriptDom;
using Npgsql;
using NpgsqlTypes;

sealed class Translator(Session s)
{
    public const string Mark = "\u0001";      // prefixes the result column names the query itself gives
    const string Ci = "\"public\".\"ci\"";     // case-insensitive, accent-sensitive collation (like *_CI_AS)
    public readonly List<NpgsqlParameter> Params = new();
    public readonly List<string> Relations = new();     // tables named, for the spelling of * columns
    public readonly Dictionary<string, string> AliasSpell = new(), RefSpell = new(), Written = new();
    public string LastSql;
    readonly Dictionary<string, int> paramIndex = new(StringComparer.OrdinalIgnoreCase);
    readonly HashSet<string> ctes = new();
    Dictionary<string, string> outNames = new();

    public static string Q(string id) => "\"" + id.Replace("\"", "\"\"") + "\"";
    public static string Lit(string v) => "'" + v.Replace("'", "''") + "'";
    static string L(Identifier i) => i.Value.ToLowerInvariant();
    public static string Text(TSqlFragment f) =>
        string.Concat(Enumerable.Range(f.FirstTokenIndex, f.LastTokenIndex - f.FirstTokenIndex + 1).Select(i => f.ScriptTokenStream[i].Text)).Trim();
    public static TsqlException Unsupported(string what, TSqlFragment f)
    {
        string text = Text(f);
        return new(102, $"The SQL Server stand-in cannot translate {what} (line {f.StartLine}): {(text.Length > 200 ? text[..200] + "..." : text)}");
    }

    // ---- names ----
    public string Table(SchemaObjectName n)
    {
        string b = L(n.BaseIdentifier), written = string.Join(".", n.Identifiers.Select(i => i.Value));
        if (b.StartsWith('#') || (n.SchemaIdentifier == null && ctes.Contains(b)))
        {
            Written[b] = written; Relations.Add(Q(b));
            return Q(b);
        }
        if (n.SchemaIdentifier != null && !L(n.SchemaIdentifier).Equals("dbo")) throw Unsupported($"the schema {n.SchemaIdentifier.Value}", n);
        string db = n.DatabaseIdentifier != null ? L(n.DatabaseIdentifier) : s.Db, pg = Q(db) + "." + Q(b);
        Written[db + "." + b] = written; Relations.Add(pg);
        return pg;
    }

    string Column(MultiPartIdentifier m)
    {
        var ids = m.Identifiers;
        RefSpell.TryAdd(L(ids[^1]), ids[^1].Value);
        return ids.Count == 1 ? Q(L(ids[0])) : Q(L(ids[^2])) + "." + Q(L(ids[^1]));
    }

    // ---- queries ----
    public string Select(SelectStatement st, bool top) => Ctes(st.WithCtesAndXmlNamespaces) + Query(st.QueryExpression, top);

    string Ctes(WithCtesAndXmlNamespaces w)
    {
        if (w == null) return "";
        foreach (var c in w.CommonTableExpressions) ctes.Add(L(c.ExpressionName));
        return "WITH " + string.Join(", ", w.CommonTableExpressions.Select(c => Q(L(c.ExpressionName))
            + (c.Columns.Count > 0 ? "(" + string.Join(", ", c.Columns.Select(x => Q(L(x)))) + ")" : "")
            + " AS (" + Query(c.QueryExpression, false) + ")")) + " ";
    }

    string Query(QueryExpression q, bool top)
    {
        string sql = q switch
        {
            QuerySpecification qs => Spec(qs, top),
            QueryParenthesisExpression p => "(" + Query(p.QueryExpression, top) + ")",
            BinaryQueryExpression b => Query(b.FirstQueryExpression, top) + " " + b.BinaryQueryExpressionType.ToString().ToUpperInvariant()
                + (b.All ? " ALL " : " ") + Query(b.SecondQueryExpression, false),
            _ => throw Unsupported("the query", q),
        };
        if (q.OrderByClause != null) sql += " ORDER BY " + OrderBy(q.OrderByClause, top);
        if (q is QuerySpecification { TopRowFilter: { } t })
        {
            if (t.Percent || t.WithTies) throw Unsupported("TOP PERCENT / WITH TIES", t);
            sql += " LIMIT " + Expr(t.Expression);
        }
        if (q.OffsetClause is { } o)
            sql += " OFFSET " + Expr(o.OffsetExpression) + " ROWS" + (o.FetchExpression != null ? " FETCH NEXT " + Expr(o.FetchExpression) + " ROWS ONLY" : "");
        if (q.ForClause != null) throw Unsupported("FOR XML/JSON", q.ForClause);
        return sql;
    }

    string Spec(QuerySpecification qs, bool top)
    {
        if (top) outNames = new();
        var items = qs.SelectElements.Select(el => el switch
        {
            SelectStarExpression st => st.Qualifier == null ? "*" : Q(L(st.Qualifier.Identifiers[^1])) + ".*",
            SelectScalarExpression sc => Element(sc, top),
            _ => throw Unsupported("a variable assignment in SELECT", el),
        }).ToList();
        string sql = "SELECT " + (qs.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "") + string.Join(", ", items);
        if (qs.FromClause != null) sql += " FROM " + string.Join(", ", qs.FromClause.TableReferences.Select(From));
        if (qs.WhereClause != null) sql += " WHERE " + Bool(qs.WhereClause.SearchCondition);
        if (qs.GroupByClause != null)
            sql += " GROUP BY " + string.Join(", ", qs.GroupByClause.GroupingSpecifications.Select(g =>
                g is ExpressionGroupingSpecification e ? Expr(e.Expression) : throw Unsupported("GROUP BY", g)));
        if (qs.HavingClause != null) sql += " HAVING " + Bool(qs.HavingClause.SearchCondition);
        return sql;
    }

    // A select-list item: at the top the name is passed on marked, as the query spells it.
    string Element(SelectScalarExpression sc, bool top)
    {
        string e = Expr(sc.Expression);
        string name = sc.ColumnName?.Value ?? (sc.Expression is ColumnReferenceExpression { ColumnType: ColumnType.Regular } c
            ? c.MultiPartIdentifier.Identifiers[^1].Value : null);
        if (top)
        {
            if (name != null) outNames.TryAdd(name.ToLowerInvariant(), Mark + name);
            return e + " AS " + Q(Mark + (name ?? ""));
        }
        if (name == null) return e;
        AliasSpell[name.ToLowerInvariant()] = name;
        return e + " AS " + Q(name.ToLowerInvariant());
    }

    string OrderBy(OrderByClause o, bool top) => string.Join(", ", o.OrderByElements.Select(x =>
    {
        string e = top && x.Expression is ColumnReferenceExpression { MultiPartIdentifier.Count: 1 } c
            && outNames.TryGetValue(L(c.MultiPartIdentifier.Identifiers[0]), out var n) ? Q(n) : Expr(x.Expression);
        return e + (x.SortOrder == SortOrder.Descending ? " DESC NULLS LAST" : " NULLS FIRST");   // SQL Server puts NULLs first
    }));

    string From(TableReference t) => t switch
    {
        NamedTableReference n => Named(n),
        QueryDerivedTable d => "(" + Query(d.QueryExpression, false) + ") AS " + Q(L(d.Alias))
            + (d.Columns.Count > 0 ? "(" + string.Join(", ", d.Columns.Select(c => Q(L(c)))) + ")" : ""),
        QualifiedJoin j => From(j.FirstTableReference) + j.QualifiedJoinType switch
        {
            QualifiedJoinType.Inner => " JOIN ", QualifiedJoinType.LeftOuter => " LEFT JOIN ",
            QualifiedJoinType.RightOuter => " RIGHT JOIN ", _ => " FULL JOIN ",
        } + From(j.SecondTableReference) + " ON " + Bool(j.SearchCondition),
        UnqualifiedJoin u => From(u.FirstTableReference) + u.UnqualifiedJoinType switch
        {
            UnqualifiedJoinType.CrossJoin => " CROSS JOIN " + From(u.SecondTableReference),
            UnqualifiedJoinType.CrossApply => " CROSS JOIN LATERAL " + From(u.SecondTableReference),
            _ => " LEFT JOIN LATERAL " + From(u.SecondTableReference) + " ON TRUE",
        },
        JoinParenthesisTableReference p => "(" + From(p.Join) + ")",
        _ => throw Unsupported("the table source", t),
    };

    string Named(NamedTableReference n)
    {
        string alias = n.Alias != null ? " AS " + Q(L(n.Alias)) : "";
        var o = n.SchemaObject;
        if (o.SchemaIdentifier != null && L(o.SchemaIdentifier) == "sys" && L(o.BaseIdentifier) == "indexes")
            return "(SELECT CAST(ic.relname AS text) COLLATE " + Ci + " AS \"name\", CAST(ix.indrelid AS int) AS \"object_id\", "
                + "CAST(ix.indexrelid AS int) AS \"index_id\" FROM pg_catalog.pg_index ix JOIN pg_catalog.pg_class ic ON ic.oid = ix.indexrelid "
                + "JOIN pg_catalog.pg_namespace ns ON ns.oid = ic.relnamespace WHERE ns.nspname = " + Lit(s.Db) + ")"
                + (alias == "" ? " AS \"indexes\"" : alias);
        return Table(o) + alias;
    }

    // ---- expressions ----
    public string Expr(ScalarExpression e) => e switch
    {
        ColumnReferenceExpression { ColumnType: ColumnType.Wildcard } => "*",
        ColumnReferenceExpression { ColumnType: ColumnType.Regular } c => Column(c.MultiPartIdentifier),
        StringLiteral l => Lit(l.Value),          // untyped, so PostgreSQL converts it as SQL Server would
        IntegerLiteral or NumericLiteral => ((Literal)e).Value,
        RealLiteral r => $"CAST({r.Value} AS float8)",
        MoneyLiteral m => m.Value.TrimStart('$'),
        NullLiteral => "NULL",
        DefaultLiteral => "DEFAULT",
        VariableReference v => Param(v.Name),
        GlobalVariableExpression g when g.Name.Equals("@@ROWCOUNT", StringComparison.OrdinalIgnoreCase) => s.RowCount.ToString(),
        FunctionCall f => Func(f),
        LeftFunctionCall l => $"left({Str(l.Parameters[0])}, {Expr(l.Parameters[1])})",
        RightFunctionCall r => $"right({Str(r.Parameters[0])}, {Expr(r.Parameters[1])})",
        CastCall c => $"CAST({Expr(c.Parameter)} AS {Type(c.DataType, false)})",
        ConvertCall c => Convert(c),
        CoalesceExpression c => "COALESCE(" + string.Join(", ", c.Expressions.Select(Expr)) + ")",
        NullIfExpression n => $"NULLIF({Expr(n.FirstExpression)}, {Expr(n.SecondExpression)})",
        IIfCall i => $"CASE WHEN {Bool(i.Predicate)} THEN {Expr(i.ThenExpression)} ELSE {Expr(i.ElseExpression)} END",
        SearchedCaseExpression c => "CASE" + string.Concat(c.WhenClauses.Select(w => $" WHEN {Bool(w.WhenExpression)} THEN {Expr(w.ThenExpression)}"))
            + (c.ElseExpression != null ? " ELSE " + Expr(c.ElseExpression) : "") + " END",
        SimpleCaseExpression c => "CASE " + Expr(c.InputExpression) + string.Concat(c.WhenClauses.Select(w => $" WHEN {Expr(w.WhenExpression)} THEN {Expr(w.ThenExpression)}"))
            + (c.ElseExpression != null ? " ELSE " + Expr(c.ElseExpression) : "") + " END",
        ScalarSubquery q => "(" + Query(q.QueryExpression, false) + ")",
        ParenthesisExpression p => "(" + Expr(p.Expression) + ")",
        UnaryExpression u => u.UnaryExpressionType switch
        {
            UnaryExpressionType.Negative => "-", UnaryExpressionType.Positive => "+", _ => "~",
        } + Expr(u.Expression),
        BinaryExpression b when b.BinaryExpressionType == BinaryExpressionType.Add && (IsString(b.FirstExpression) || IsString(b.SecondExpression))
            => $"({Str(b.FirstExpression)} || {Str(b.SecondExpression)})",
        BinaryExpression b => "(" + Expr(b.FirstExpression) + b.BinaryExpressionType switch
        {
            BinaryExpressionType.Add => " + ", BinaryExpressionType.Subtract => " - ", BinaryExpressionType.Multiply => " * ",
            BinaryExpressionType.Divide => " / ", BinaryExpressionType.Modulo => " % ", BinaryExpressionType.BitwiseAnd => " & ",
            BinaryExpressionType.BitwiseOr => " | ", BinaryExpressionType.BitwiseXor => " # ",
            _ => throw Unsupported("the operator", b),
        } + Expr(b.SecondExpression) + ")",
        ParameterlessCall { ParameterlessCallType: ParameterlessCallType.CurrentTimestamp } => Now,
        _ => throw Unsupported("the expression", e),
    };

    const string Now = "CAST(statement_timestamp() AS timestamp(3))";
    string Str(ScalarExpression e) => $"CAST({Expr(e)} AS text)";

    // Whether T-SQL's + means string concatenation here (decided from the operands' types).
    bool IsString(ScalarExpression e) => e switch
    {
        StringLiteral => true,
        VariableReference v => s.Vars.TryGetValue(v.Name, out var x) && x.Type == VT.Str,
        ParenthesisExpression p => IsString(p.Expression),
        BinaryExpression { BinaryExpressionType: BinaryExpressionType.Add } b => IsString(b.FirstExpression) || IsString(b.SecondExpression),
        CastCall c => VarType(c.DataType) == VT.Str,
        ConvertCall c => VarType(c.DataType) == VT.Str,
        CoalesceExpression c => c.Expressions.Any(IsString),
        LeftFunctionCall or RightFunctionCall => true,
        FunctionCall f => f.FunctionName.Value.ToUpperInvariant() is "CONCAT" or "QUOTENAME" or "UPPER" or "LOWER" or "LTRIM" or "RTRIM"
            or "SUBSTRING" or "REPLACE" || (f.FunctionName.Value.Equals("ISNULL", StringComparison.OrdinalIgnoreCase) && f.Parameters.Any(IsString)),
        SearchedCaseExpression c => c.WhenClauses.Any(w => IsString(w.ThenExpression)),
        _ => false,
    };

    string Param(string name)
    {
        if (!s.Vars.TryGetValue(name, out var v)) throw new TsqlException(137, $"Must declare the scalar variable \"{name}\".");
        if (!paramIndex.TryGetValue(name, out int i))
        {
            Params.Add(new NpgsqlParameter
            {
                Value = v.Value ?? DBNull.Value,
                NpgsqlDbType = v.Type switch
                {
                    VT.Int => NpgsqlDbType.Integer, VT.BigInt => NpgsqlDbType.Bigint, VT.Dec => NpgsqlDbType.Numeric,
                    VT.Float => NpgsqlDbType.Double, VT.Bit => NpgsqlDbType.Boolean, VT.DateTime => NpgsqlDbType.Timestamp,
                    _ => NpgsqlDbType.Unknown,   // strings: PostgreSQL converts them to what they meet, as SQL Server would
                },
            });
            paramIndex[name] = i = Params.Count;
        }
        return "$" + i;
    }

    string Func(FunctionCall f)
    {
        string n = f.FunctionName.Value.ToUpperInvariant();
        var a = f.Parameters;
        if (f.CallTarget != null || f.WithinGroupClause != null) throw Unsupported("the function call", f);
        string Args() => (f.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "") + string.Join(", ", a.Select(Expr));
        string Over() => f.OverClause == null ? "" : Window(f.OverClause);
        return n switch
        {
            "ISNULL" => $"COALESCE({Expr(a[0])}, {Expr(a[1])})",
            "GETDATE" or "SYSDATETIME" => Now,
            "YEAR" or "MONTH" or "DAY" => $"CAST(EXTRACT({n} FROM CAST({Expr(a[0])} AS timestamp)) AS int)",
            "CONCAT" => "concat(" + string.Join(", ", a.Select(Str)) + ")",
            "QUOTENAME" => $"('[' || replace({Str(a[0])}, ']', ']]') || ']')",
            "OBJECT_ID" => ObjectId(a),
            "LEN" => $"length(rtrim({Str(a[0])}))",
            "REPLACE" => $"replace({Str(a[0])} COLLATE \"default\", {Str(a[1])}, {Str(a[2])})",
            "UPPER" or "LOWER" or "LTRIM" or "RTRIM" or "SUBSTRING" or "ABS" or "FLOOR" => $"{n.ToLowerInvariant()}({Args()})",
            "CEILING" => $"ceil({Args()})",
            "ROUND" => $"round(CAST({Expr(a[0])} AS numeric), {Expr(a[1])})",
            "COUNT" => $"CAST(count({Args()}){Over()} AS int)",
            "COUNT_BIG" => $"count({Args()}){Over()}",
            "SUM" or "MIN" or "MAX" or "AVG" or "ROW_NUMBER" or "RANK" or "DENSE_RANK" => $"{n.ToLowerInvariant()}({Args()}){Over()}",
            _ => throw Unsupported($"the function {f.FunctionName.Value}", f),
        };
    }

    string Window(OverClause o)
    {
        if (o.WindowFrameClause != null || o.WindowName != null) throw Unsupported("the window frame", o);
        var parts = new List<string>();
        if (o.Partitions.Count > 0) parts.Add("PARTITION BY " + string.Join(", ", o.Partitions.Select(Expr)));
        if (o.OrderByClause != null) parts.Add("ORDER BY " + OrderBy(o.OrderByClause, false));
        return " OVER (" + string.Join(" ", parts) + ")";
    }

    // OBJECT_ID('name'[, 'U']): looked up in the catalog now, as its argument is known before the statement runs.
    string ObjectId(IList<ScalarExpression> a)
    {
        string name = System.Convert.ToString(s.Value(a[0])), type = a.Count > 1 ? System.Convert.ToString(s.Value(a[1])) : null;
        var parts = SplitName(name ?? "");
        if (parts.Count == 0) return "CAST(NULL AS int)";
        string b = parts[^1].ToLowerInvariant();
        object oid = b.StartsWith('#')
            ? s.CatalogValue("SELECT CAST(oid AS int) FROM pg_catalog.pg_class WHERE relname = $1 AND relnamespace = pg_my_temp_schema()", b)
            : s.CatalogValue("SELECT CAST(c.oid AS int) FROM pg_catalog.pg_class c JOIN pg_catalog.pg_namespace n ON n.oid = c.relnamespace "
                + "WHERE c.relname = $1 AND n.nspname = $2 AND c.relkind::text = ANY($3)", b,
                parts.Count >= 3 && parts[^3] != "" ? parts[^3].ToLowerInvariant() : s.Db,
                type?.Trim().ToUpperInvariant() switch { "U" => new[] { "r", "p" }, "V" => new[] { "v" }, _ => new[] { "r", "p", "v" } });
        return oid == null ? "CAST(NULL AS int)" : oid.ToString();
    }

    static List<string> SplitName(string name)
    {
        var parts = new List<string>(); var cur = new System.Text.StringBuilder(); char close = '\0';
        foreach (char ch in name.Trim())
        {
            if (close != '\0') { if (ch == close) close = '\0'; else cur.Append(ch); }
            else if (ch == '[') close = ']';
            else if (ch == '"') close = '"';
            else if (ch == '.') { parts.Add(cur.ToString()); cur.Clear(); }
            else cur.Append(ch);
        }
        parts.Add(cur.ToString());
        return parts[^1] == "" ? new() : parts;
    }

    string Convert(ConvertCall c)
    {
        string x = Expr(c.Parameter), target = Type(c.DataType, false);
        if (c.Style == null) return $"CAST({x} AS {target})";
        string style = s.Value(c.Style)?.ToString();
        if (VarType(c.DataType) == VT.Str)
        {
            string fmt = style switch
            {
                "103" => "DD/MM/YYYY", "101" => "MM/DD/YYYY", "104" => "DD.MM.YYYY", "105" => "DD-MM-YYYY", "108" => "HH24:MI:SS",
                "112" => "YYYYMMDD", "23" => "YYYY-MM-DD", "120" or "20" => "YYYY-MM-DD HH24:MI:SS", "121" or "21" => "YYYY-MM-DD HH24:MI:SS.MS",
                "126" => "YYYY-MM-DD\"T\"HH24:MI:SS.MS",
                _ => throw Unsupported($"CONVERT style {style}", c),
            };
            return $"CAST(to_char(CAST({x} AS timestamp), {Lit(fmt)}) AS {target})";
        }
        if (style is "20" or "21" or "23" or "120" or "121" or "126" or "127" or "112") return $"CAST({x} AS {target})";
        throw Unsupported($"CONVERT style {style}", c);
    }

    // ---- conditions ----
    public string Bool(BooleanExpression b) => b switch
    {
        BooleanComparisonExpression c => Expr(c.FirstExpression) + c.ComparisonType switch
        {
            BooleanComparisonType.Equals => " = ", BooleanComparisonType.GreaterThan => " > ", BooleanComparisonType.LessThan => " < ",
            BooleanComparisonType.GreaterThanOrEqualTo or BooleanComparisonType.NotLessThan => " >= ",
            BooleanComparisonType.LessThanOrEqualTo or BooleanComparisonType.NotGreaterThan => " <= ",
            BooleanComparisonType.NotEqualToBrackets or BooleanComparisonType.NotEqualToExclamation => " <> ",
            _ => throw Unsupported("the comparison", c),
        } + Expr(c.SecondExpression),
        BooleanBinaryExpression x => "(" + Bool(x.FirstExpression) + (x.BinaryExpressionType == BooleanBinaryExpressionType.And ? " AND " : " OR ") + Bool(x.SecondExpression) + ")",
        BooleanNotExpression n => "NOT (" + Bool(n.Expression) + ")",
        BooleanParenthesisExpression p => "(" + Bool(p.Expression) + ")",
        BooleanIsNullExpression n => Expr(n.Expression) + (n.IsNot ? " IS NOT NULL" : " IS NULL"),
        InPredicate i => Expr(i.Expression) + (i.NotDefined ? " NOT IN (" : " IN (")
            + (i.Subquery != null ? Query(i.Subquery.QueryExpression, false) : string.Join(", ", i.Values.Select(Expr))) + ")",
        // SQL Server's default collation is case-insensitive: LIKE becomes ILIKE, and backslash is no escape.
        LikePredicate l => $"{Str(l.FirstExpression)} COLLATE \"default\"{(l.NotDefined ? " NOT" : "")} ILIKE {Str(l.SecondExpression)} ESCAPE "
            + (l.EscapeExpression != null ? Expr(l.EscapeExpression) : "''"),
        ExistsPredicate e => "EXISTS (" + Query(e.Subquery.QueryExpression, false) + ")",
        BooleanTernaryExpression t => Expr(t.FirstExpression) + (t.TernaryExpressionType == BooleanTernaryExpressionType.NotBetween ? " NOT" : "")
            + " BETWEEN " + Expr(t.SecondExpression) + " AND " + Expr(t.ThirdExpression),
        _ => throw Unsupported("the condition", b),
    };

    // ---- types ----
    public static VT VarType(DataTypeReference dt) => (dt as SqlDataTypeReference)?.SqlDataTypeOption switch
    {
        SqlDataTypeOption.Int or SqlDataTypeOption.SmallInt or SqlDataTypeOption.TinyInt => VT.Int,
        SqlDataTypeOption.BigInt => VT.BigInt,
        SqlDataTypeOption.Decimal or SqlDataTypeOption.Numeric or SqlDataTypeOption.Money or SqlDataTypeOption.SmallMoney => VT.Dec,
        SqlDataTypeOption.Float or SqlDataTypeOption.Real => VT.Float,
        SqlDataTypeOption.Bit => VT.Bit,
        SqlDataTypeOption.DateTime or SqlDataTypeOption.DateTime2 or SqlDataTypeOption.SmallDateTime or SqlDataTypeOption.Date => VT.DateTime,
        _ => VT.Str,
    };

    public static string PgType(VT t) => t switch
    {
        VT.Int => "integer", VT.BigInt => "bigint", VT.Dec => "numeric", VT.Float => "float8",
        VT.Bit => "boolean", VT.DateTime => "timestamp(3)", _ => "text",
    };

    // column: a CREATE TABLE column (varchar without a length is varchar(1), as in SQL Server).
    public string Type(DataTypeReference dt, bool column)
    {
        if (dt is UserDataTypeReference u && L(u.Name.BaseIdentifier) == "sysname") return "varchar(128)";
        if (dt is not SqlDataTypeReference t) throw Unsupported("the data type", dt);
        var p = t.Parameters.Select(x => x.Value).ToList();
        bool max = t.Parameters.Count > 0 && t.Parameters[0] is MaxLiteral;
        return t.SqlDataTypeOption switch
        {
            SqlDataTypeOption.BigInt => "bigint",
            SqlDataTypeOption.Int => "integer",
            SqlDataTypeOption.SmallInt or SqlDataTypeOption.TinyInt => "smallint",
            SqlDataTypeOption.Bit => "boolean",
            SqlDataTypeOption.Decimal or SqlDataTypeOption.Numeric => $"numeric({(p.Count > 0 ? p[0] : "18")},{(p.Count > 1 ? p[1] : "0")})",
            SqlDataTypeOption.Money => "numeric(19,4)",
            SqlDataTypeOption.SmallMoney => "numeric(10,4)",
            SqlDataTypeOption.Float => "float8",
            SqlDataTypeOption.Real => "real",
            SqlDataTypeOption.DateTime => "timestamp(3)",
            SqlDataTypeOption.SmallDateTime => "timestamp(0)",
            SqlDataTypeOption.DateTime2 => "timestamp(6)",
            SqlDataTypeOption.Date => "date",
            SqlDataTypeOption.Time => "time",
            SqlDataTypeOption.Char or SqlDataTypeOption.NChar => $"char({(p.Count > 0 ? p[0] : column ? "1" : "30")})",
            SqlDataTypeOption.VarChar or SqlDataTypeOption.NVarChar =>
                max ? "text" : p.Count > 0 ? $"varchar({p[0]})" : column ? "varchar(1)" : "text",
            SqlDataTypeOption.Text or SqlDataTypeOption.NText => "text",
            SqlDataTypeOption.UniqueIdentifier => "uuid",
            SqlDataTypeOption.Binary or SqlDataTypeOption.VarBinary or SqlDataTypeOption.Image => "bytea",
            _ => throw Unsupported("the data type", dt),
        };
    }

    // ---- statements ----
    public string Dml(DataModificationStatement st)
    {
        if (st.WithCtesAndXmlNamespaces != null) throw Unsupported("WITH on INSERT/UPDATE/DELETE", st);
        var spec = st switch
        {
            InsertStatement i => (DataModificationSpecification)i.InsertSpecification,
            UpdateStatement u => u.UpdateSpecification,
            _ => ((DeleteStatement)st).DeleteSpecification,
        };
        if (spec.TopRowFilter != null || spec.OutputClause != null || spec.OutputIntoClause != null)
            throw Unsupported("TOP/OUTPUT on INSERT/UPDATE/DELETE", st);
        if (spec.Target is not NamedTableReference target) throw Unsupported("the target", spec.Target);
        string table = Table(target.SchemaObject);
        switch (spec)
        {
            case InsertSpecification i:
                string cols = i.Columns.Count == 0 ? "" : " (" + string.Join(", ", i.Columns.Select(c => Q(L(c.MultiPartIdentifier.Identifiers[^1])))) + ")";
                return "INSERT INTO " + table + cols + i.InsertSource switch
                {
                    ValuesInsertSource { IsDefaultValues: true } => " DEFAULT VALUES",
                    ValuesInsertSource v => " VALUES " + string.Join(", ", v.RowValues.Select(r => "(" + string.Join(", ", r.ColumnValues.Select(Expr)) + ")")),
                    SelectInsertSource sel => " " + Query(sel.Select, false),
                    _ => throw Unsupported("the INSERT source", i.InsertSource),
                };
            case UpdateSpecification u:
                if (u.FromClause != null) throw Unsupported("UPDATE ... FROM", st);
                return "UPDATE " + table + (target.Alias != null ? " AS " + Q(L(target.Alias)) : "") + " SET " + string.Join(", ", u.SetClauses.Select(c =>
                    c is AssignmentSetClause { Variable: null, AssignmentKind: AssignmentKind.Equals } a
                        ? Q(L(a.Column.MultiPartIdentifier.Identifiers[^1])) + " = " + Expr(a.NewValue)
                        : throw Unsupported("the SET clause", c)))
                    + (u.WhereClause != null ? " WHERE " + Bool(u.WhereClause.SearchCondition) : "");
            default:
                var d = (DeleteSpecification)spec;
                if (d.FromClause != null) throw Unsupported("DELETE ... FROM", st);
                return "DELETE FROM " + table + (target.Alias != null ? " AS " + Q(L(target.Alias)) : "")
                    + (d.WhereClause != null ? " WHERE " + Bool(d.WhereClause.SearchCondition) : "");
        }
    }

    // CREATE TABLE: char columns get the case-insensitive collation; cols receives each column's spelling.
    public string CreateTable(CreateTableStatement c, List<(string, string)> cols)
    {
        if (c.Definition == null || c.SelectStatement != null) throw Unsupported("CREATE TABLE without a column list", c);
        var items = new List<string>();
        foreach (var col in c.Definition.ColumnDefinitions)
        {
            if (col.ComputedColumnExpression != null) throw Unsupported("a computed column", col);
            string name = col.ColumnIdentifier.Value, type = Type(col.DataType, true);
            cols.Add((name.ToLowerInvariant(), name));
            if (col.IdentityOptions != null && type.StartsWith("numeric")) type = "bigint";
            string sql = Q(name.ToLowerInvariant()) + " " + type;
            if (VarType(col.DataType) == VT.Str && type != "uuid" && type != "bytea") sql += " COLLATE " + Ci;
            if (col.IdentityOptions is { } id)
                sql += $" GENERATED BY DEFAULT AS IDENTITY (START WITH {(id.IdentitySeed != null ? Expr(id.IdentitySeed) : "1")} INCREMENT BY {(id.IdentityIncrement != null ? Expr(id.IdentityIncrement) : "1")})";
            if (col.DefaultConstraint != null) sql += " DEFAULT " + Expr(col.DefaultConstraint.Expression);
            foreach (var k in col.Constraints) sql += " " + Constraint(k, true);
            items.Add(sql);
        }
        items.AddRange(c.Definition.TableConstraints.Select(k => Constraint(k, false)));
        if (c.Definition.Indexes.Count > 0) throw Unsupported("an inline INDEX", c.Definition.Indexes[0]);
        bool temp = c.SchemaObjectName.BaseIdentifier.Value.StartsWith('#');
        return $"CREATE {(temp ? "TEMP " : "")}TABLE {Table(c.SchemaObjectName)} ({string.Join(", ", items)})";
    }

    string Constraint(ConstraintDefinition k, bool column)
    {
        string name = k.ConstraintIdentifier != null ? "CONSTRAINT " + Q(L(k.ConstraintIdentifier)) + " " : "";
        string Cols(IEnumerable<Identifier> ids) => "(" + string.Join(", ", ids.Select(i => Q(L(i)))) + ")";
        return k switch
        {
            NullableConstraintDefinition n => n.Nullable ? "NULL" : "NOT NULL",
            UniqueConstraintDefinition u => name + (u.IsPrimaryKey ? "PRIMARY KEY" : "UNIQUE")
                + (column ? "" : " " + Cols(u.Columns.Select(x => x.Column.MultiPartIdentifier.Identifiers[^1]))),
            DefaultConstraintDefinition d when column => "DEFAULT " + Expr(d.Expression),
            CheckConstraintDefinition ch => name + "CHECK (" + Bool(ch.CheckCondition) + ")",
            ForeignKeyConstraintDefinition f => name + (column ? "" : "FOREIGN KEY " + Cols(f.Columns) + " ")
                + "REFERENCES " + Table(f.ReferenceTableName) + (f.ReferencedTableColumns.Count > 0 ? " " + Cols(f.ReferencedTableColumns) : ""),
            _ => throw Unsupported("the constraint", k),
        };
    }

    public string Ddl(TSqlStatement st) => st switch
    {
        DropTableStatement d => "DROP TABLE " + (d.IsIfExists ? "IF EXISTS " : "") + string.Join(", ", d.Objects.Select(Table)),
        TruncateTableStatement t => "TRUNCATE TABLE " + Table(t.TableName),
        CreateIndexStatement i => "CREATE " + (i.Unique ? "UNIQUE " : "") + "INDEX " + Q(L(i.Name)) + " ON " + Table(i.OnName)
            + " (" + string.Join(", ", i.Columns.Select(c => Q(L(c.Column.MultiPartIdentifier.Identifiers[^1])) + (c.SortOrder == SortOrder.Descending ? " DESC" : ""))) + ")"
            + (i.IncludeColumns.Count > 0 ? " INCLUDE (" + string.Join(", ", i.IncludeColumns.Select(c => Q(L(c.MultiPartIdentifier.Identifiers[^1])))) + ")" : "")
            + (i.FilterPredicate != null ? " WHERE " + Bool(i.FilterPredicate) : ""),
        _ => throw Unsupported("the statement", st),
    };
}
