/*
 * Checks the schema script copied beside the test assembly against the program's LINQ to SQL
 * mapping attributes and enum constants. Sql is read once and parsed with regular expressions:
 * CreatedTables splits out each table body, and Rows turns INSERT statements into column-to-value
 * maps. EnumIds reads enum constants straight from the assembly file's metadata, so no types are
 * loaded. The facts then compare tables, columns, keys and foreign keys; lookup ids and their
 * localized texts; single-row settings tables and parser part order; and the seeded login user and
 * its permissions.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Metadata;
using System.Reflection.PortableExecutable;
using System.Text.RegularExpressions;
using PresetGUI;
using Xunit;

namespace PresetGUI.Tests
{
    /// <summary>
    /// database/Preset3T.sql against the entity classes' mapping attributes and the ids that the
    /// code's enums name, so that the schema and the code cannot drift apart.
    /// </summary>
    public class SchemaTests
    {
        /// <summary>
        /// Read from the test output directory, so the script must be copied there; if it is
        /// missing, the type initializer throws and every test in the class fails.
        /// </summary>
        static readonly string Sql = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Preset3T.sql"));

        /// <summary>
        /// Reflection in TableClasses and metadata reading in EnumIds both work on this assembly
        /// and its file at Location.
        /// </summary>
        static readonly Assembly Program = typeof(tbJobs).Assembly;

        /// <summary>The [Table] classes. GetTypes fails under Mono on the WPF types, which are left out.</summary>
        static IEnumerable<Type> TableClasses()
        {
            Type[] types;
            // When some types fail to load, e.Types holds null in their slots, and only the loaded
            // ones are kept.
            try { types = Program.GetTypes(); }
            catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
            // inherit is false, so only classes that carry TableAttribute themselves count.
            return types.Where(t => t.GetCustomAttributes(typeof(TableAttribute), false).Length > 0);
        }

        /// <summary>Body of "CREATE TABLE [dbo].[name] (...)" of each table, by "dbo.name".</summary>
        static Dictionary<string, string> CreatedTables()
        {
            // Singleline lets the lazy body span lines up to the first line that starts with ");",
            // and the key takes the "dbo.name" form of TableAttribute.Name; a table created twice
            // makes ToDictionary throw.
            return Regex.Matches(Sql, @"CREATE TABLE \[dbo\]\.\[(\w+)\] \((.*?)\n\);", RegexOptions.Singleline).Cast<Match>()
                .ToDictionary(m => "dbo." + m.Groups[1].Value, m => m.Groups[2].Value);
        }

        /// <summary>The rows of "INSERT INTO [dbo].[table] (columns) VALUES (...), ...;", column to value.</summary>
        static List<Dictionary<string, string>> Rows(string table)
        {
            var rows = new List<Dictionary<string, string>>();
            // Multiline makes $ an end of line, so each statement ends at the first ";" closing a
            // line, while Singleline lets its VALUES run over many lines.
            foreach (Match insert in Regex.Matches(Sql, @"INSERT INTO \[dbo\]\.\[" + table + @"\] \(([^)]*)\) VALUES(.*?);\s*$", RegexOptions.Singleline | RegexOptions.Multiline))
            {
                // A list such as "[a], [b]" gives a and b.
                string[] columns = insert.Groups[1].Value.Split(',').Select(c => c.Trim(' ', '[', ']')).ToArray();
                // Each tuple is one parenthesised group, and quoted text may hold parentheses or
                // commas: "(1, 'a,b')" is one row. An unquoted parenthesis inside a tuple would
                // cut it short.
                foreach (Match row in Regex.Matches(insert.Groups[2].Value, @"\(((?:'[^']*'|[^'()])*)\)"))
                {
                    // A quoted value yields its text without quotes, and anything else yields a
                    // run without commas or spaces: "1, 'Red', NULL" gives 1, Red and NULL; ''
                    // gives an empty string.
                    string[] values = Regex.Matches(row.Groups[1].Value, @"'([^']*)'|[^,\s]+").Cast<Match>()
                        .Select(v => v.Groups[1].Success ? v.Groups[1].Value : v.Value).ToArray();
                    // A tuple that parsed into a different number of values than the column list
                    // fails here instead of being zipped short.
                    Assert.Equal(columns.Length, values.Length);
                    rows.Add(columns.Zip(values, (c, v) => new { c, v }).ToDictionary(p => p.c, p => p.v));
                }
            }
            return rows;
        }

        /// <summary>
        /// Constants of an enum of the program, e.g. "App+Permissions", read from the assembly's
        /// metadata: App and the views derive from WPF types, which Mono cannot load.
        /// </summary>
        static SortedSet<int> EnumIds(string nestedName)
        {
            // Only one level of nesting is handled: "App+Permissions" gives the outer App and the
            // nested Permissions.
            string[] names = nestedName.Split('+');
            using (var pe = new PEReader(File.OpenRead(Program.Location)))
            {
                MetadataReader md = pe.GetMetadataReader();
                foreach (TypeDefinitionHandle handle in md.TypeDefinitions)
                {
                    TypeDefinition type = md.GetTypeDefinition(handle);
                    TypeDefinitionHandle outer = type.GetDeclaringType();
                    // Types are matched only by their own name and their declaring type's name,
                    // with no namespace, and the first match wins.
                    if (md.GetString(type.Name) != names[1] || outer.IsNil || md.GetString(md.GetTypeDefinition(outer).Name) != names[0])
                        continue;
                    var ids = new SortedSet<int>();
                    foreach (FieldDefinitionHandle f in type.GetFields())
                    {
                        FieldDefinition field = md.GetFieldDefinition(f);
                        // Only literal fields are enum constants; the instance value__ field is
                        // skipped. Each constant blob is read as four bytes, so the enum must be
                        // int-based.
                        if ((field.Attributes & FieldAttributes.Literal) != 0)
                            ids.Add(md.GetBlobReader(md.GetConstant(field.GetDefaultValue()).Value).ReadInt32());
                    }
                    return ids;
                }
            }
            // Reached when no nested type of that name exists.
            throw new InvalidOperationException(nestedName + " not found");
        }

        [Fact]
        public void SchemaDeclaresEveryMappedTableWithItsColumnsKeysAndForeignKeys()
        {
            Dictionary<string, string> created = CreatedTables();
            List<Type> classes = TableClasses().ToList();
            // The sorted name lists must be equal, so the script has neither extra nor missing
            // tables.
            Assert.Equal(classes.Select(t => t.GetCustomAttribute<TableAttribute>().Name).OrderBy(n => n), created.Keys.OrderBy(n => n));
            int foreignKeys = 0;
            foreach (Type entity in classes)
            {
                string body = created[entity.GetCustomAttribute<TableAttribute>().Name];
                // Non-public members are included because a Column attribute may sit on a private
                // field as well as a property.
                MemberInfo[] members = entity.GetMembers(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                var columns = members.Where(m => m.GetCustomAttribute<ColumnAttribute>() != null)
                    .ToDictionary(m => m.GetCustomAttribute<ColumnAttribute>().Name ?? m.Name, m => m.GetCustomAttribute<ColumnAttribute>());

                // Each column as its DbType says (type, NOT NULL, IDENTITY), and NULL where it has no NOT NULL.
                var declared = Regex.Matches(body, @"^\s*\[(\w+)\] (.+?),?\r?$", RegexOptions.Multiline).Cast<Match>()
                    .ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Value);
                // Only lines that begin with a bracketed name count as columns, so the key and
                // constraint lines stay out, and mapped and declared column names must be the same
                // set.
                Assert.Equal(columns.Keys.OrderBy(c => c), declared.Keys.OrderBy(c => c));
                foreach (var column in columns)
                {
                    string dbType = column.Value.DbType;
                    // A DbType without NOT NULL must be declared with NULL appended:
                    // "NVarChar(50)" must read "NVarChar(50) NULL", while "Int NOT NULL IDENTITY"
                    // must appear as it is, ignoring case. Every mapped column needs a DbType, or
                    // this line throws.
                    Assert.Equal(dbType.Contains("NOT NULL") ? dbType : dbType + " NULL", declared[column.Key], StringComparer.OrdinalIgnoreCase);
                }

                // Only the first PRIMARY KEY clause is read; with none, the class must mark no
                // column IsPrimaryKey.
                Match primaryKey = Regex.Match(body, @"PRIMARY KEY \(([^)]*)\)");
                Assert.Equal(columns.Where(c => c.Value.IsPrimaryKey).Select(c => c.Key).OrderBy(c => c),
                    primaryKey.Success ? primaryKey.Groups[1].Value.Split(',').Select(c => c.Trim(' ', '[', ']')).OrderBy(c => c) : Enumerable.Empty<string>());

                // The foreign keys in the associations' key order.
                foreach (MemberInfo member in members.Where(m => m.GetCustomAttribute<AssociationAttribute>()?.IsForeignKey == true))
                {
                    AssociationAttribute association = member.GetCustomAttribute<AssociationAttribute>();
                    // The cast requires each foreign-key association to sit on a property whose
                    // type is the parent table class.
                    Type parent = ((PropertyInfo)member).PropertyType;
                    Func<string, string> keys = k => string.Join(", ", k.Split(',').Select(c => "[" + c.Trim() + "]"));
                    // ThisKey "a,b" becomes "[a], [b]" and "dbo.tbX" becomes "[dbo].[tbX]", so the
                    // clause must appear with exactly this spacing and key order.
                    Assert.Contains("FOREIGN KEY (" + keys(association.ThisKey) + ") REFERENCES [" + parent.GetCustomAttribute<TableAttribute>().Name.Replace(".", "].[") + "] (" + keys(association.OtherKey) + ")", body);
                    foreignKeys++;
                }
            }
            // The total must equal every FOREIGN KEY in the script, so the script holds none that
            // no association maps.
            Assert.Equal(foreignKeys, Regex.Matches(Sql, "FOREIGN KEY").Count);
        }

        [Fact]
        public void LookupRowsCarryTheIdsTheCodeNamesAndShowResLangTexts()
        {
            // Each lookup table is paired with the enum whose constants its ids must equal.
            var lookups = new Dictionary<string, string>
            {
                { "tbColors", "App+TowerColor" },
                { "tbTowerSide", "App+TowerSide" },
                { "tbInkZoneValueTypes", "App+InkZoneValueType" },
                { "tbJobsStatus", "App+JobStatus" },
                { "tbJobPageStatus", "App+JobPageStatus" },
                { "tbScanStatus", "App+ScanStatus" },
                { "tbSectionMode", "App+SectionMode" },
                { "tbJobsFormat", "App+PrintFormat" },
                { "tbJobsPrintModes", "App+PrintMode" },
                { "tbScanParserTypes", "App+ParserType" },
                { "tbPermissions", "App+Permissions" },
                { "tbCurveType", "VcCurvesModify+CurveType" },
            };
            foreach (var lookup in lookups)
            {
                List<Dictionary<string, string>> rows = Rows(lookup.Key);
                // Each row's id is the value of its first listed column. Sets are compared, so row
                // order does not matter.
                Assert.Equal(EnumIds(lookup.Value), new SortedSet<int>(rows.Select(r => int.Parse(r.Values.First()))));
                // Every row that names a langResName must resolve to a non-empty localized text.
                foreach (var row in rows.Where(r => r.ContainsKey("langResName")))
                    Assert.NotEqual(string.Empty, Utils.getLoc(row["langResName"]));
            }

            // Read with First(): one row each.
            Assert.Single(Rows("tbMiscParams"));
            Assert.Single(Rows("tbScanParams"));
            Assert.Single(Rows("tbInfoProduct"));

            // VcJobsModify reads the parser parts in order 1..n and the one First page part.
            List<Dictionary<string, string>> parts = Rows("tbScanParser");
            // orderPart must run 1, 2, 3 … in the order the rows are inserted.
            Assert.Equal(Enumerable.Range(1, parts.Count), parts.Select(p => int.Parse(p["orderPart"])));
            Assert.Single(parts, p => p["typeID"] == "6");
        }

        [Fact]
        public void FirstUserPassesTheLoginChecksWithEveryPermission()
        {
            // Login: the user name, active > 0, groupID > 0, its group active > 0, and Utils.md5 of the password.
            Dictionary<string, string> user = Rows("tbUsers").Single();
            Assert.Equal("admin", user["userName"]);
            // The stored password is the Utils.md5 digest, so a plain text value here fails.
            Assert.Equal(Utils.md5("admin"), user["password"]);
            Assert.True(int.Parse(user["active"]) > 0 && int.Parse(user["groupID"]) > 0);
            Assert.Equal("en", user["languageCod"]);
            // Single throws if the user's group is missing or inserted twice.
            Dictionary<string, string> group = Rows("tbGroups").Single(g => g["groupID"] == user["groupID"]);
            Assert.True(int.Parse(group["active"]) > 0);
            // The group must hold exactly every Permissions constant, no fewer and no unknown ids.
            Assert.Equal(EnumIds("App+Permissions"),
                new SortedSet<int>(Rows("tbGroupsPermissions").Where(p => p["groupID"] == group["groupID"]).Select(p => int.Parse(p["permissionID"]))));
        }
    }
}
