/*
 * Exports a small polygon layer into a fresh table on a live database server through an
 * IDbManager. The table is then reopened through the manager's provider to check listing, box and
 * id queries, updates, deletes, additions, a structure change and a failed login. The abstract
 * base holds every test; MySqlLayerTests and PostGisLayerTests supply only the manager, the port
 * variable with its default, and the exception type their driver throws. A manager comes from
 * Connect and is handed to ExportAndOpen, which points the manager's Provider at the table just
 * written. Each test instance works on its own table name, so rows from other tests never appear.
 */
using System;
using System.Linq;
using DataProvider;
using DataProvider.Features;
using DataProvider.Structure;
using DataProviderMySql;
using DataProviderPostGis;
using VectorData.Geometry;
using Xunit;

namespace Evsanex.Tests.Databases
{
    /// <summary>
    /// A polygon layer exported into a table and opened from it again, as FDbExportLayer does,
    /// against the servers `.ci/servers start` runs; EVSANEX_DB_* and the port variables say where they are.
    /// </summary>
    public abstract class DatabaseLayerTests
    {
        /// <summary>
        /// Eight hex digits of a new GUID give each instance its own table; xUnit builds a new
        /// instance for every test, so each test writes a different table.
        /// </summary>
        readonly string m_table = "layer_" + Guid.NewGuid().ToString("N").Substring(0, 8);

        protected abstract IDbManager CreateManager();
        protected abstract string PortVariable { get; }
        protected abstract string DefaultPort { get; }
        protected abstract Type ErrorType { get; }

        /// <summary>
        /// Only an unset variable, which GetEnvironmentVariable returns as null, takes the
        /// fallback.
        /// </summary>
        static string Env(string name, string fallback) { return Environment.GetEnvironmentVariable(name) ?? fallback; }

        IDbManager Connect(string password)
        {
            IDbManager manager = CreateManager();
            // The port is read from the subclass's variable; for example, with EVSANEX_MYSQL_PORT
            // unset, MySQL gets 13306. int.Parse throws before any connection if the value is not
            // a number.
            manager.SetConnectionData(Env("EVSANEX_DB_HOST", "127.0.0.1"), int.Parse(Env(PortVariable, DefaultPort)),
                Env("EVSANEX_DB_NAME", "evsanex"), Env("EVSANEX_DB_USER", "evsanex"), password, "");
            return manager;
        }

        /// <summary> Exports squares 0..5, 10..15 and 20..25 named sq0..sq2 with CODE 0, 7, 14; opens the table as a polygon layer. </summary>
        IDataProvider ExportAndOpen(IDbManager manager)
        {
            IFeatureDataTable table = FeaturesFactory.CreateFeatureDataTableInstance();
            table.Columns.AddColumn("NAME", typeof(string), 20);
            table.Columns.AddColumn("CODE", typeof(int), 0);
            for (int i = 0; i < 3; i++)
            {
                IFeatureDataRow row = table.Rows.NewRow();
                row.Geometry = Square(10 * i, 5);
                // Values are positional in column order, NAME then CODE.
                row.SetColumnsValues(new object[] { "sq" + i, 7 * i });
                table.Rows.AddRow(row);
            }
            manager.Export(table, m_table, false);

            IDbDataProvider provider = manager.Provider;
            // GeometryType and TableName are set on the provider only after Export, so the
            // provider opens the table that has just been written.
            provider.GeometryType = 1003;
            provider.TableName = m_table;
            // The same object is later cast to IDataProviderEditable for edits.
            return (IDataProvider)provider;
        }

        static XPolygon Square(double x, double size)
        {
            var square = new XPolygon();
            // Four corners counter-clockwise from (x, 0), without repeating the first; the area is
            // size squared, for example 25 for size 5.
            square.ExteriorRing.Vertices.AddRange(new[] { new XCoordinate(x, 0), new XCoordinate(x + size, 0), new XCoordinate(x + size, size), new XCoordinate(x, size) });
            return square;
        }

        [Fact]
        public void ExportedLayerIsListedAndReadByBoxAndById()
        {
            IDbManager manager = Connect(Env("EVSANEX_DB_PASSWORD", "evsanex"));
            IDataProvider layer = ExportAndOpen(manager);
            Assert.True(manager.CheckConnection());
            Assert.Contains(m_table, manager.GetTableList(), StringComparer.OrdinalIgnoreCase); // Firebird keeps names upper-cased

            // The box x 9..30, y -1..3 overlaps sq1 (x 10..15) and sq2 (x 20..25) but not sq0 (x
            // 0..5). Ordering by Id is expected to follow export order, giving sq1 then sq2.
            var found = layer.GetFeatures(new XBox(9, -1, 30, 3)).OrderBy(f => f.Id).ToList();
            Assert.Equal(new[] { "sq1", "sq2" }, found.Select(f => f.ColumnSafeValueString("NAME", null)));
            // found[1] is sq2, whose CODE is 7 * 2 = 14; -1 is only the fallback passed in.
            Assert.Equal(14, found[1].ColumnSafeValueInt("CODE", -1));
            // A 5 x 5 square has area 25, compared to 9 decimals.
            Assert.Equal(25, found[1].Geometry.Area, 9);

            IFeatureDataRow byId = layer.GetFeature(found[0].Id);
            Assert.Equal("sq1", byId.ColumnSafeValueString("NAME", null));
            // sq1 spans (10, 0) to (15, 5), so the geometry read by id comes back unshifted.
            Assert.Equal(new XCoordinate(10, 0), byId.Geometry.BoundingBox.Min);
            Assert.Equal(new XCoordinate(15, 5), byId.Geometry.BoundingBox.Max);
        }

        [Fact]
        public void FeatureIsUpdatedAndDeleted()
        {
            IDataProvider layer = ExportAndOpen(Connect(Env("EVSANEX_DB_PASSWORD", "evsanex")));
            // Ordered by Id, features[0] is sq0 and features[2] is sq2.
            var features = layer.GetFeatures().OrderBy(f => f.Id).ToList();

            features[0].SetColumnValue("NAME", "renamed");
            // The new 8 x 8 square has area 64, which tells the stored geometry apart from the
            // exported 25.
            features[0].Geometry = Square(0, 8);
            // One affected row is expected for the single updated feature.
            Assert.Equal(1, ((IDataProviderEditable)layer).UpdateFeature(features[0]));
            ((IDataProviderEditable)layer).RemoveFeature(features[2]);

            IFeatureDataRow updated = layer.GetFeature(features[0].Id);
            Assert.Equal("renamed", updated.ColumnSafeValueString("NAME", null));
            Assert.Equal(64, updated.Geometry.Area, 9);
            Assert.Null(layer.GetFeature(features[2].Id));
            // Three exported features minus the one removed leaves two.
            Assert.Equal(2, layer.GetFeatures().Count);
        }

        [Fact]
        public void AddedFeatureGetsItsIdAndExtentsCoverAllFeatures()
        {
            IDataProvider layer = ExportAndOpen(Connect(Env("EVSANEX_DB_PASSWORD", "evsanex")));
            // Before anything is added, the upper corner of the extents is sq2's top-right corner
            // (25, 5).
            Assert.Equal(new XCoordinate(25, 5), layer.GetExtents().Max);

            IFeatureDataRow added = layer.CreateEmptyFeature();
            added.Geometry = Square(40, 5);
            added.SetColumnValue("NAME", "sq3");
            added.SetColumnValue("CODE", 21);
            ((IDataProviderEditable)layer).AddFeature(added);
            // AddFeature is expected to write the new id back into the passed row, and that id is
            // then used to read the row back.
            Assert.NotEqual(0L, added.Id);
            Assert.Equal("sq3", layer.GetFeature(added.Id).ColumnSafeValueString("NAME", null));
        }

        [Fact]
        public void MixedCaseColumnsAreExportedAndFilledByAddedFeature()
        {
            IDbManager manager = Connect(Env("EVSANEX_DB_PASSWORD", "evsanex"));
            IFeatureDataTable table = FeaturesFactory.CreateFeatureDataTableInstance();
            // A mixed-case name checks that the column keeps its case through export, lookup and
            // insert.
            table.Columns.AddColumn("Name", typeof(string), 20);
            IFeatureDataRow row = table.Rows.NewRow();
            row.Geometry = Square(0, 5);
            row.SetColumnsValues(new object[] { "a" });
            table.Rows.AddRow(row);
            manager.Export(table, m_table, false);

            IDbDataProvider provider = manager.Provider;
            provider.GeometryType = 1003;
            provider.TableName = m_table;
            var editable = (IDataProviderEditable)provider;
            // Adds a nullable Note column to the table that was already exported, so the row
            // written earlier has no Note value.
            editable.ChangeStructure(new DataStructureChange(null, new FeatureDataColumn("Note", typeof(string)) { MaxLength = 20, AllowDBNull = true }));
            IFeatureDataRow added = ((IDataProvider)provider).CreateEmptyFeature();
            added.Geometry = Square(10, 5);
            added.SetColumnValue("Name", "b");
            added.SetColumnValue("Note", "c");
            editable.AddFeature(added);

            // String concatenation turns a null Note into nothing, so the exported row reads "a/"
            // whether the fallback or an empty string comes back.
            var values = ((IDataProvider)provider).GetFeatures().Select(f => f.ColumnSafeValueString("Name", null) + "/" + f.ColumnSafeValueString("Note", null));
            // The values are sorted so the provider's read order does not matter.
            Assert.Equal(new[] { "a/", "b/c" }, values.OrderBy(v => v));
        }

        [Fact]
        public void WrongPasswordGivesProviderError()
        {
            // Record.Exception returns whatever CheckConnection throws; if nothing is thrown,
            // error is null and the assertion below fails.
            Exception error = Record.Exception(() => Connect("wrong").CheckConnection());
            // IsAssignableFrom also accepts subclasses of the driver's exception type.
            Assert.IsAssignableFrom(ErrorType, error);
        }
    }

    /// <summary>
    /// Runs the shared tests on MySQL; the port defaults to 13306 when EVSANEX_MYSQL_PORT is unset.
    /// </summary>
    public class MySqlLayerTests : DatabaseLayerTests
    {
        protected override IDbManager CreateManager() { return new MySqlManager(); }
        protected override string PortVariable { get { return "EVSANEX_MYSQL_PORT"; } }
        protected override string DefaultPort { get { return "13306"; } }
        protected override Type ErrorType { get { return typeof(MySql.Data.MySqlClient.MySqlException); } }
    }

    /// <summary>
    /// Runs the shared tests on PostGIS; the port defaults to 15432 when EVSANEX_PG_PORT is unset.
    /// </summary>
    public class PostGisLayerTests : DatabaseLayerTests
    {
        protected override IDbManager CreateManager() { return new PgManager(); }
        protected override string PortVariable { get { return "EVSANEX_PG_PORT"; } }
        protected override string DefaultPort { get { return "15432"; } }
        protected override Type ErrorType { get { return typeof(Npgsql.PostgresException); } }
    }
}
