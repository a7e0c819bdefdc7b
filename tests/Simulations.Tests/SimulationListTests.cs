using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Simulations.Tests
{
    /// <summary>Simulations made once for all tests, through the server's own session service.</summary>
    public static class Made
    {
        public static readonly SimulationsServer Server = SimulationsServer.Server;
        private static readonly string EventLog = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "EventLog.xml"));
        private static Guid? _recorded;

        public static readonly byte[] Snapshot = File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Snapshot.jpeg"));

        public static Guid Create(string scenario, string student, string instructor = "Ann Smith", string manikin = "SimMan 3G", int recordSeconds = 0, byte[] snapshot = null)
        {
            return (Guid)Server.Run("CreateSimulation", EventLog, scenario, student, instructor, manikin, recordSeconds, snapshot);
        }

        /// <summary>A simulation with a camera recording.</summary>
        public static Guid Recorded
        {
            get
            {
                if (_recorded == null)
                {
                    Server.Run("AddCamera");
                    _recorded = Create("Recorded sepsis", "Rita Recorded", recordSeconds: 3);
                }
                return _recorded.Value;
            }
        }

        public static Dictionary<string, object> Row(Guid id)
        {
            return (Dictionary<string, object>)Server.Run("Row", id);
        }
    }

    public class SimulationListTests
    {
        private static readonly SimulationsServer Server = Made.Server;

        // made once: eleven simulations of a course, oldest first, so the newest are on page 0
        private static readonly Dictionary<string, Guid> Course = MakeCourse();

        private static Dictionary<string, Guid> MakeCourse()
        {
            var made = new Dictionary<string, Guid>();
            made["Asthma"] = Made.Create("Asthma", "Bob Brown", "Ann Smith", "SimMan 3G");
            made["Sepsis"] = Made.Create("Sepsis", "Cid Carter", "Dan Jones", "SimBaby");
            for (int i = 1; i <= 9; i++)
                made["Trauma " + i] = Made.Create("Trauma " + i, "Eve Evans", "Ann Smith", "SimMan 3G");
            return made;
        }

        private static KeyValuePair<List<string>, int> List(int? page, string query)
        {
            return (KeyValuePair<List<string>, int>)Server.Run("List", page, query);
        }

        [Fact]
        public void Index_ListsActiveSimulationsNewestFirstNineAPageCountingFromZero()
        {
            Assert.NotEmpty(Course);
            var first = List(null, "");
            Assert.Equal(9, first.Key.Count);
            Assert.Equal(first.Key, List(0, null).Key);
            var names = Enumerable.Range(0, first.Value).SelectMany(page => List(page, null).Key).ToList();
            Assert.True(names.Count > 9 * (first.Value - 1) && names.Count <= 9 * first.Value);
            var course = Enumerable.Range(1, 9).Reverse().Select(i => "Trauma " + i).Concat(new[] { "Sepsis", "Asthma" });
            Assert.Equal(course, names.Where(Course.ContainsKey));
        }

        [Theory]
        [InlineData("brown", "Asthma")]     // a participant, case-insensitive
        [InlineData("Dan Jones", "Sepsis")] // an instructor
        [InlineData("SimBaby", "Sepsis")]   // the simulator
        [InlineData("asthma", "Asthma")]    // the name (the scenario's)
        public void Index_SearchesFreeText(string query, string found)
        {
            Assert.NotEmpty(Course);
            var list = List(null, query);
            Assert.Equal(new[] { found }, list.Key);
            Assert.Equal(1, list.Value);
        }

        private static List<string> Advanced(string form)
        {
            var response = Server.Post("Simulation/AdvancedSearch", form);
            Assert.True(200 == response.Status, response.Text);
            return Regex.Matches(response.Text, @"<a href=""/Simulation/Details/[^""]+"">([^<]+)</a>").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
        }

        [Theory]
        [InlineData("ParticipantName=Carter", "Sepsis")]
        [InlineData("Instructor=Jones", "Sepsis")]
        [InlineData("SimTypeName=SimBaby", "Sepsis")]
        [InlineData("SimulationName=Asthma", "Asthma")]
        [InlineData("ScenarioName=sthm", "Asthma")]
        [InlineData("SimulationName=Trauma&ParticipantName=Eve&SimTypeName=3G", "Trauma 9,Trauma 8,Trauma 7,Trauma 6,Trauma 5,Trauma 4,Trauma 3,Trauma 2,Trauma 1")]
        [InlineData("SimulationName=Trauma&ParticipantName=Bob", "")]
        public void AdvancedSearch_ByEachCriterion(string form, string found)
        {
            Assert.NotEmpty(Course);
            Assert.Equal(found, string.Join(",", Advanced(form)));
        }

        [Fact]
        public void AdvancedSearch_ByRoleDatesAndFavorite()
        {
            Assert.NotEmpty(Course);
            // every participant the event log names gets the first role
            var all = Advanced("SimulationName=Sepsis");
            Assert.Equal(all, Advanced("SimulationName=Sepsis&RoleId=1"));
            Assert.Empty(Advanced("SimulationName=Sepsis&RoleId=2"));

            var today = DateTime.Now.Date;
            Assert.Equal(all, Advanced("SimulationName=Sepsis&StartDate=" + today.AddDays(-1).ToString("yyyy-MM-dd") + "&EndDate=" + today.AddDays(2).ToString("yyyy-MM-dd")));
            Assert.Empty(Advanced("SimulationName=Sepsis&StartDate=2001-01-01&EndDate=2001-01-02"));
            // a start without an end is no criterion
            Assert.Equal(all, Advanced("SimulationName=Sepsis&StartDate=2001-01-01"));

            Server.Request("GET", "Simulation/ToggleFavorite/" + Course["Trauma 3"], "favorite=true");
            Assert.Equal(new[] { "Trauma 3" }, Advanced("Favorite=true&Favorite=false"));
            Assert.Equal(9, Advanced("SimulationName=Trauma&Favorite=false").Count);
        }
    }
}
