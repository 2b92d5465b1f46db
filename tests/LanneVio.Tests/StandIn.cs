using LanneVio.Models;
using System;
using System.Net;
using Xunit;

namespace LanneVio.Tests
{
    /// <summary>
    /// Starts the stand-in of stubs/AbsenceService on the port of this project's App.config. The
    /// tests share one collection, so one stand-in serves them all.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        private readonly HttpListener _listener = AbsenceService.Program.Start("http://localhost:5081/");

        public static AuthInfo Client()
        {
            return new AuthInfo { ClientId = "tests", Token = "test-assertion" };
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }

    [CollectionDefinition("stand-in")]
    public class StandInCollection : ICollectionFixture<StandIn>
    {
    }
}
