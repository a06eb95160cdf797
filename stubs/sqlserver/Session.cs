// Stand-in for Microsoft SQL Server, used only on machines without it: one connection's session
// (its PostgreSQL connection, current database, transaction, batch variables) and the T-SQL
// statement interpreter that runs what Translator produces.
using Microsoft.SqlServer.TransactSql.ScriptDom;
using Npgsql;
using NpgsqlTypes;

enum VT { Str, Int, BigInt, Dec, Float, Bit, DateTime }
record Var(string Name, VT Type, object Value);

sealed class TsqlException(int number, string message, bool continues = false) : Exception(message)
{
    public int Number => number;
    public bool Continues => continues;   // statement-level errors: SQL Server goes on with the batch
}

sealed class Session(NpgsqlConnection pg)
{
    public static HashSet<string> Databases = new();
    public readonly NpgsqlConnection Pg = pg;
    public string Db;                       // current database = PostgreSQL schema, lower case
    public bool Strict;                     // loader: every error throws
    public long RowCount;
    public Dictionary<string, Var> Vars = new(StringComparer.OrdinalIgnoreCase);
    string loginDb;
    NpgsqlTransaction tx;
    Tokens w = new();
    bool rpc;
    int DoneToken => rpc ? 0xFF : 0xFD;

    public string DefaultDatabase => Databases.Order().FirstOrDefault() ?? "master";
    public bool Login(string db)
    {
        if (!Databases.Contains(db.ToLowerInvariant())) return false;
        Db = loginDb = db.ToLowerInvariant();
        return true;
    }

    // The reset bit: what sp_reset_connection does (temp tables, open transaction, database).
    public void Reset(bool keepTransaction)
    {
        if (!keepTransaction) Rollback();
        using (var c = new NpgsqlCommand("DISCARD TEMP", Pg)) c.ExecuteNonQuery();
        Db = loginDb;
    }
    public void Begin() => tx ??= Pg.BeginTransaction();
    public void Commit() { tx?.Commit(); tx = null; }
    public void Rollback() { tx?.Rollback(); tx = null; }

    // One request: a batch, or the @stmt of sp_executesql with its parameters.
    public void Run(string sql, Dictionary<string, Var> parameters, Tokens tokens, bool isRpc)
    {
        w = tokens; rpc = isRpc;
        bool failed = false;
        try { RunText(sql, parameters); }
        catch (TsqlException e) { w.Error(e.Number, e.Message); failed = true; }
        catch (PostgresException e)
        {
            var err = Errors.Map(e, new Translator(this), false, Db);
            w.Error(err.Number, err.Message); failed = true;
        }
        catch (Exception e) when (e is not OutOfMemoryException)
        {
            Console.WriteLine($"internal error: {e}");
            w.Error(50000, e.Message); failed = true;
        }
        w.Finish(rpc, failed);
    }

    public void RunText(string sql, Dictionary<string, Var> scope)
    {
        var frag = new TSql160Parser(true).Parse(new StringReader(sql), out var errors);
        if (errors.Count > 0)
            throw new TsqlException(102, $"{errors[0].Message} (line {errors[0].Line})");
        var saved = Vars; Vars = scope;
        try
        {
            foreach (var batch in ((TSqlScript)frag).Batches)
                foreach (var st in batch.Statements) Exec(st);
        }
        finally { Vars = saved; }
    }

    void Exec(TSqlStatement st)
    {
        var t = new Translator(this);
        switch (st)
        {
            case SelectStatement s when s.Into != null:
                string into = t.Table(s.Into), q = t.Select(s, false);
                bool temp = s.Into.BaseIdentifier.Value.StartsWith('#');
                Leaf(t, st, () =>
                {
                    long n = NonQuery($"CREATE {(temp ? "TEMP " : "")}TABLE {into} AS {q}", t);
                    Comment(into, t);
                    Counted(0xC1, n);
                });
                break;
            case SelectStatement s:
                string sql = t.Select(s, true);
                Leaf(t, st, () => Query(sql, t));
                break;
            case InsertStatement or UpdateStatement or DeleteStatement:
                string dml = t.Dml((DataModificationStatement)st);
                int cmd = st is InsertStatement ? 0xC3 : st is DeleteStatement ? 0xC4 : 0xC5;
                Leaf(t, st, () => Counted(cmd, NonQuery(dml, t)));
                break;
            case CreateTableStatement c:
                var cols = new List<(string, string)>();
                string create = t.CreateTable(c, cols), table = t.Table(c.SchemaObjectName);
                Leaf(t, st, () =>
                {
                    NonQuery(create, t);
                    foreach (var (pgName, spelled) in cols)
                        NonQuery($"COMMENT ON COLUMN {table}.{Translator.Q(pgName)} IS {Translator.Lit(spelled)}", null);
                });
                break;
            case DropTableStatement or CreateIndexStatement or TruncateTableStatement:
                string ddl = t.Ddl(st);
                Leaf(t, st, () => NonQuery(ddl, t));
                break;
            case UseStatement u:
                string db = u.DatabaseName.Value;
                if (!Databases.Contains(db.ToLowerInvariant()))
                    throw new TsqlException(911, $"Database '{db}' does not exist. Make sure that the name is entered correctly.");
                Db = db.ToLowerInvariant();
                w.EnvChange(1, db, "");
                break;
            case DeclareVariableStatement d:
                foreach (var el in d.Declarations)
                {
                    var type = Translator.VarType(el.DataType);
                    Vars[el.VariableName.Value] = new Var(el.VariableName.Value, type, el.Value == null ? null : Eval(el.Value, type));
                }
                break;
            case SetVariableStatement sv when sv.AssignmentKind == AssignmentKind.Equals && sv.Expression != null:
                if (!Vars.TryGetValue(sv.Variable.Name, out var old))
                    throw new TsqlException(137, $"Must declare the scalar variable \"{sv.Variable.Name}\".");
                Vars[old.Name] = old with { Value = Eval(sv.Expression, old.Type) };
                break;
            case IfStatement i:
                string cond = $"SELECT CASE WHEN {t.Bool(i.Predicate)} THEN 1 ELSE 0 END";
                bool yes = false;
                Leaf(t, st, () => yes = Convert.ToInt32(Scalar(cond, t)) == 1);
                if (yes) Exec(i.ThenStatement);
                else if (i.ElseStatement != null) Exec(i.ElseStatement);
                break;
            case BeginEndBlockStatement b:
                foreach (var inner in b.StatementList.Statements) Exec(inner);
                break;
            case ExecuteStatement e:
                RunText(ExecText(e), new(StringComparer.OrdinalIgnoreCase));
                break;
            case BeginTransactionStatement: Begin(); break;
            case CommitTransactionStatement: Commit(); break;
            case RollbackTransactionStatement: Rollback(); break;
            case PredicateSetStatement or SetIdentityInsertStatement: break;   // session options: nothing to do
            default: throw Translator.Unsupported("the statement", st);
        }
    }

    // EXEC sp_executesql @sql / EXEC (@sql): the text to run, in a scope of its own.
    string ExecText(ExecuteStatement e)
    {
        var ent = e.ExecuteSpecification.ExecutableEntity;
        if (ent is ExecutableStringList list)
            return string.Concat(list.Strings.Select(v => Convert.ToString(Value(v))));
        string proc = (ent as ExecutableProcedureReference)?.ProcedureReference.ProcedureReference?.Name.BaseIdentifier.Value;
        if (proc != null && !proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            throw new TsqlException(2812, $"Could not find stored procedure '{proc}'.");
        if (proc != null && ent.Parameters.Count == 1) return Convert.ToString(Value(ent.Parameters[0].ParameterValue));
        throw Translator.Unsupported("EXEC sp_executesql with parameters", e);
    }

    // A value known before the statement runs: a literal, a variable, or anything PostgreSQL evaluates.
    public object Value(ScalarExpression e) => e switch
    {
        StringLiteral s => s.Value,
        IntegerLiteral i => int.Parse(i.Value),
        NullLiteral => null,
        VariableReference v => Vars.TryGetValue(v.Name, out var x) ? x.Value
            : throw new TsqlException(137, $"Must declare the scalar variable \"{v.Name}\"."),
        _ => Eval(e, VT.Str),
    };

    object Eval(ScalarExpression e, VT type)
    {
        var t = new Translator(this);
        var v = Scalar($"SELECT CAST({t.Expr(e)} AS {Translator.PgType(type)})", t);
        return v is DBNull ? null : v;
    }

    // Runs one translated statement; a PostgreSQL error becomes the SQL Server error, and inside a
    // transaction a savepoint keeps the transaction usable, as a failed statement does in SQL Server.
    void Leaf(Translator t, TSqlStatement st, Action run)
    {
        tx?.Save("stmt");
        try { run(); tx?.Release("stmt"); }
        catch (PostgresException e)
        {
            tx?.Rollback("stmt");
            var err = Errors.Map(e, t, st is DropTableStatement, Db);
            Console.WriteLine($"error {err.Number}: {err.Message}\n  T-SQL: {Translator.Text(st)}\n  PG: {t.LastSql}");
            if (!err.Continues || Strict) throw err;
            w.Error(err.Number, err.Message);
            w.Done(DoneToken, Tokens.More | Tokens.Err, 0, 0);
        }
    }

    void Counted(int curCmd, long rows)
    {
        RowCount = Math.Max(rows, 0);
        w.Done(DoneToken, Tokens.More | Tokens.Count, curCmd, RowCount);
    }

    NpgsqlCommand Cmd(string sql, Translator t)
    {
        var c = new NpgsqlCommand(sql, Pg);
        if (t != null) { t.LastSql = sql; foreach (var p in t.Params) c.Parameters.Add(p); }
        return c;
    }

    long NonQuery(string sql, Translator t) { using var c = Cmd(sql, t); return c.ExecuteNonQuery(); }

    object Scalar(string sql, Translator t) { using var c = Cmd(sql, t); return c.ExecuteScalar(); }

    public object CatalogValue(string sql, params object[] args)
    {
        using var c = new NpgsqlCommand(sql, Pg);
        foreach (var a in args) c.Parameters.Add(new NpgsqlParameter { Value = a ?? DBNull.Value });
        var v = c.ExecuteScalar();
        return v is DBNull ? null : v;
    }

    // A result set: COLMETADATA, ROWs, DONE. Column names: the query's own (marked by the
    // translator) or, for columns that came from *, the spelling their CREATE TABLE gave.
    void Query(string sql, Translator t)
    {
        var names = new List<string>(); var types = new List<Type>(); var scales = new List<int?>();
        var rows = new List<object[]>();
        using (var c = Cmd(sql, t))
        using (var r = c.ExecuteReader())
        {
            var schema = r.GetColumnSchema();
            for (int i = 0; i < r.FieldCount; i++)
            {
                names.Add(r.GetName(i)); types.Add(r.GetFieldType(i)); scales.Add(schema[i].NumericScale);
            }
            while (r.Read()) { var v = new object[r.FieldCount]; r.GetValues(v); rows.Add(v); }
        }
        Dictionary<string, string> spell = names.All(n => n.StartsWith(Translator.Mark)) ? null : Spellings(t);
        var cols = new List<Tokens.Col>();
        for (int i = 0; i < names.Count; i++)
        {
            string name = names[i].StartsWith(Translator.Mark) ? names[i][1..] : spell.GetValueOrDefault(names[i], names[i]);
            Type ft = types[i];
            var kind = ft == typeof(int) || ft == typeof(short) ? Tokens.Kind.I4 : ft == typeof(long) ? Tokens.Kind.I8
                : ft == typeof(decimal) ? Tokens.Kind.Dec : ft == typeof(double) || ft == typeof(float) ? Tokens.Kind.F8
                : ft == typeof(DateTime) ? Tokens.Kind.DT : ft == typeof(bool) ? Tokens.Kind.Bit : Tokens.Kind.Str;
            int scale = 0;
            if (kind == Tokens.Kind.Dec)
                scale = Math.Min(28, scales[i] ?? rows.Select(v => v[i] is decimal d ? (int)d.Scale : 0).DefaultIfEmpty().Max());
            cols.Add(new Tokens.Col(name, kind, (byte)scale));
        }
        w.ColMetadata(cols);
        foreach (var row in rows) w.Row(cols, row);
        Counted(0xC1, rows.Count);
    }

    // lower-case column name -> spelling: the query's own names, then the tables' (kept as column
    // comments by CREATE TABLE and SELECT INTO), then other names as the query wrote them.
    Dictionary<string, string> Spellings(Translator t)
    {
        var map = new Dictionary<string, string>(t.AliasSpell);
        using (var c = new NpgsqlCommand(@"SELECT a.attname::text, d.description FROM unnest($1::text[]) WITH ORDINALITY u(rel, n)
            JOIN pg_catalog.pg_attribute a ON a.attrelid = to_regclass(u.rel)
            JOIN pg_catalog.pg_description d ON d.objoid = a.attrelid AND d.objsubid = a.attnum AND d.classoid = 'pg_catalog.pg_class'::regclass
            ORDER BY u.n, a.attnum", Pg))
        {
            c.Parameters.Add(new NpgsqlParameter { Value = t.Relations.ToArray(), NpgsqlDbType = NpgsqlDbType.Array | NpgsqlDbType.Text });
            using var r = c.ExecuteReader();
            while (r.Read()) map.TryAdd(r.GetString(0), r.GetString(1));
        }
        foreach (var kv in t.RefSpell) map.TryAdd(kv.Key, kv.Value);
        return map;
    }

    // SELECT ... INTO: the new table's columns keep the names the query gave them.
    void Comment(string table, Translator t)
    {
        var spell = Spellings(t);
        var atts = new List<string>();
        using (var c = new NpgsqlCommand("SELECT attname::text FROM pg_catalog.pg_attribute WHERE attrelid = to_regclass($1) AND attnum > 0 AND NOT attisdropped ORDER BY attnum", Pg))
        {
            c.Parameters.Add(new NpgsqlParameter { Value = table });
            using var r = c.ExecuteReader();
            while (r.Read()) atts.Add(r.GetString(0));
        }
        foreach (var a in atts)
            NonQuery($"COMMENT ON COLUMN {table}.{Translator.Q(a)} IS {Translator.Lit(spell.GetValueOrDefault(a, a))}", null);
    }
}

// PostgreSQL errors as the SQL Server errors a client expects.
static class Errors
{
    public static TsqlException Map(PostgresException e, Translator t, bool drop, string db)
    {
        string msg = e.MessageText, quoted = Between(msg, "\"", "\"");
        string obj = t.Written.GetValueOrDefault(quoted) ?? t.Written.GetValueOrDefault(db + "." + quoted) ?? quoted;
        switch (e.SqlState)
        {
            case "42P01" when drop: return new(3701, $"Cannot drop the table '{obj}', because it does not exist or you do not have permission.");
            case "42P01": return new(208, $"Invalid object name '{obj}'.");
            case "42P07": return new(2714, $"There is already an object named '{obj}' in the database.");
            case "42703" or "42702":
                string col = e.SqlState == "42702" ? quoted : Between(msg, "column ", " ").Trim('"');
                col = col[(col.LastIndexOf('.') + 1)..].Trim('"');
                col = t.RefSpell.GetValueOrDefault(col, col);
                return e.SqlState == "42703" ? new(207, $"Invalid column name '{col}'.") : new(209, $"Ambiguous column name '{col}'.");
            case "42601": return new(102, $"Incorrect syntax: {msg}");
            case "22P02": return new(245, $"Conversion failed: {msg}");
            case "22007" or "22008": return new(241, "Conversion failed when converting date and/or time from character string.");
            case "23505": return new(2627, $"Violation of PRIMARY KEY or UNIQUE constraint '{e.ConstraintName}'. Cannot insert duplicate key in object '{e.TableName}'. {e.Detail}", true);
            case "23502": return new(515, $"Cannot insert the value NULL into column '{e.ColumnName}', table '{e.TableName}'; column does not allow nulls.", true);
            case "23503": return new(547, $"The statement conflicted with the FOREIGN KEY constraint \"{e.ConstraintName}\".", true);
            case "22001": return new(2628, $"String or binary data would be truncated in table '{e.TableName}'.", true);
            case "22012": return new(8134, "Divide by zero error encountered.", true);
            default: return new(50000, msg);
        }
    }

    static string Between(string s, string a, string b)
    {
        int i = s.IndexOf(a); if (i < 0) return "";
        i += a.Length; int j = s.IndexOf(b, i);
        return j < 0 ? s[i..] : s[i..j];
    }
}
