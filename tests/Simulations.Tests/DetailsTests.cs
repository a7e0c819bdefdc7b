using System;
using Xunit;

namespace Simulations.Tests
{
    public class DetailsTests
    {
        private static readonly SimulationsServer Server = Made.Server;

        [Fact]
        public void Details_ShowsTheSimulation()
        {
            var id = Made.Create("Anaphylaxis", "Gus Green");
            Assert.Equal("Anaphylaxis", Server.Run("Details", id));
        }
    }
}
