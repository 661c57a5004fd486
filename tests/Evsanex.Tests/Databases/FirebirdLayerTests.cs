using System;
using DataProvider;
using DataProviderFirebird;

namespace Evsanex.Tests.Databases
{
    /// <summary> The database layer tests against the Firebird server `.ci/servers start` runs (port EVSANEX_FB_PORT). </summary>
    public class FirebirdLayerTests : DatabaseLayerTests
    {
        protected override IDbManager CreateManager() { return new FbManager(); }
        protected override string PortVariable { get { return "EVSANEX_FB_PORT"; } }
        protected override string DefaultPort { get { return "13050"; } }
        protected override Type ErrorType { get { return typeof(FirebirdSql.Data.FirebirdClient.FbException); } }
    }
}
