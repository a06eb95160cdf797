// Stand-in for Microsoft SQL Server, used only on machines without it: a TDS server on 127.0.0.1
// that runs the program's T-SQL on PostgreSQL. On start it creates the PostgreSQL database, one
// schema per SQL Server database (db/NAME.sql, run through the translator) and the sample data,
// when they are missing, their scripts changed, or --reset asks for it.
using System.Net;
using System.Net.Sockets;
using System.Text;
using Npgsql;

static class Program
{
    static int Main(string[] args)
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        string Arg(string name, string dflt = null)
        {
            int i = Array.IndexOf(args, name);
            return i >= 0 && i + 1 < args.Length ? args[i + 1] : dflt ?? throw new ArgumentException($"missing {name}");
        }
        int port = int.Parse(Arg("--port", "14330"));
        var pg = new NpgsqlConnectionStringBuilder(Arg("--pg")) { IncludeErrorDetail = true };
        string dbDir = Arg("--db-dir", "db"), sampleDir = Arg("--sample-dir", "stubs/sqlserver/sample");
        try
        {
            Setup(pg, dbDir, sampleDir, args.Contains("--reset"));
        }
        catch (Exception e)
        {
            Console.Error.WriteLine($"setup failed: {e.Message}");
            return 1;
        }

        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}, databases: {string.Join(", ", Session.Databases)}");
        int spid = 50;
        while (true)
        {
            var client = listener.AcceptTcpClient();
            int id = Interlocked.Increment(ref spid);
            new Thread(() =>
            {
                try
                {
                    using (client)
                    using (var conn = new NpgsqlConnection(pg.ConnectionString))
                    {
                        conn.Open();
                        new TdsConnection(client, new Session(conn), id).Run();
                    }
                }
                catch (Exception e) when (e is IOException or SocketException) { }
                catch (Exception e) { Console.WriteLine($"connection {id}: {e}"); }
            }) { IsBackground = true }.Start();
        }
    }

    static void Setup(NpgsqlConnectionStringBuilder pg, string dbDir, string sampleDir, bool reset)
    {
        var admin = new NpgsqlConnectionStringBuilder(pg.ConnectionString) { Database = "postgres", Pooling = false };
        using (var c = new NpgsqlConnection(admin.ConnectionString))
        {
            c.Open();
            if (Run(c, "SELECT 1 FROM pg_database WHERE datname = $1", pg.Database) == null)
                Run(c, $"CREATE DATABASE {Translator.Q(pg.Database)}");
        }
        var files = Directory.GetFiles(dbDir, "*.sql").OrderBy(f => f, StringComparer.Ordinal).ToList();
        Session.Databases = files.Select(f => Path.GetFileNameWithoutExtension(f).ToLowerInvariant()).ToHashSet();

        using var conn = new NpgsqlConnection(pg.ConnectionString);
        conn.Open();
        Run(conn, "CREATE COLLATION IF NOT EXISTS public.ci (provider = icu, locale = 'und-u-ks-level2', deterministic = false)");
        // SQL Server's bit takes integers (ok = 1, VALUES (0)): int -> boolean becomes an implicit cast here.
        Run(conn, "UPDATE pg_catalog.pg_cast SET castcontext = 'i' WHERE castsource = 'int4'::regtype AND casttarget = 'bool'::regtype");
        // ... and + joins two strings (columns too, whose types the translator does not know).
        if (Run(conn, "SELECT 1 FROM pg_operator WHERE oprname = '+' AND oprleft = 'text'::regtype AND oprright = 'text'::regtype") == null)
            Run(conn, "CREATE OPERATOR public.+ (LEFTARG = text, RIGHTARG = text, FUNCTION = pg_catalog.textcat)");
        var scripts = files.Concat(Directory.Exists(sampleDir)
            ? Directory.GetFiles(sampleDir, "*.sql").OrderBy(f => f, StringComparer.Ordinal) : Enumerable.Empty<string>()).ToList();
        // The scripts' fingerprint is kept as each schema's comment: changed scripts rebuild everything.
        string print = Convert.ToHexString(System.Security.Cryptography.SHA256.HashData(
            Encoding.UTF8.GetBytes(string.Concat(scripts.Select(f => Path.GetFileName(f) + "\0" + File.ReadAllText(f) + "\0")))));
        bool current = Session.Databases.All(d => print.Equals(Run(conn,
            "SELECT obj_description(oid, 'pg_namespace') FROM pg_namespace WHERE nspname = $1", d)));
        if (!reset && current) return;

        // All databases and the sample data are made together, in one transaction.
        using var tx = conn.BeginTransaction();
        var session = new Session(conn) { Strict = true };
        foreach (var db in Session.Databases)
            Run(conn, $"DROP SCHEMA IF EXISTS {Translator.Q(db)} CASCADE; CREATE SCHEMA {Translator.Q(db)}; "
                + $"COMMENT ON SCHEMA {Translator.Q(db)} IS {Translator.Lit(print)}");
        foreach (var file in scripts)
        {
            string name = Path.GetFileNameWithoutExtension(file).ToLowerInvariant();
            session.Db = Session.Databases.Contains(name) ? name : session.DefaultDatabase;
            try { session.RunText(File.ReadAllText(file), new(StringComparer.OrdinalIgnoreCase)); }
            catch (TsqlException e) { throw new Exception($"{file}: error {e.Number}: {e.Message}"); }
            Console.WriteLine($"loaded {file}");
        }
        // Rows inserted with explicit identity values: the next generated value follows them.
        using (var c = new NpgsqlCommand(@"SELECT format('SELECT setval(%L, COALESCE((SELECT max(%I) FROM %I.%I), 0) + 1, false)',
                pg_get_serial_sequence(format('%I.%I', n.nspname, c.relname), a.attname), a.attname, n.nspname, c.relname)
            FROM pg_attribute a JOIN pg_class c ON c.oid = a.attrelid JOIN pg_namespace n ON n.oid = c.relnamespace
            WHERE a.attidentity <> '' AND n.nspname = ANY($1)", conn))
        {
            c.Parameters.Add(new NpgsqlParameter { Value = Session.Databases.ToArray() });
            var stmts = new List<string>();
            using (var r = c.ExecuteReader()) while (r.Read()) stmts.Add(r.GetString(0));
            foreach (var s in stmts) Run(conn, s);
        }
        tx.Commit();
    }

    static object Run(NpgsqlConnection c, string sql, params object[] args)
    {
        using var cmd = new NpgsqlCommand(sql, c);
        foreach (var a in args) cmd.Parameters.Add(new NpgsqlParameter { Value = a });
        return cmd.ExecuteScalar();
    }
}
