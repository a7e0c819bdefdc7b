/*
 * Migrations configuration for DramevanContext, used by the context's migrate-to-latest
 * initializer. It turns off automatic migrations and registers a SQL Server Compact generator that
 * writes DateTime defaults in a culture-independent form. It seeds participant roles and device
 * templates once, guarded by the presence of the microphone template's type property. It also
 * holds a routine that builds dummy devices and simulations, drawing its random choices from a
 * shared, lock-guarded Random.
 */
namespace Dramevan.Repositories.Migrations
{
    using System;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.Data.Entity.Migrations;
    using System.Linq;
    using System.Globalization;
    using System.Data.Entity.Migrations.Sql;
    using Dramevan.Poco;
    using CSharp.Library.Extensions;
    using File = Dramevan.Poco.File;
    

    public sealed class Configuration : DbMigrationsConfiguration<DramevanContext>
    {
        public Configuration()
        {
            // With automatic migrations off, only explicit migration classes change the schema,
            // and a model change without a matching migration is not applied.
            AutomaticMigrationsEnabled = false;
            // The generator is used only for the provider with this invariant name, SQL Server
            // Compact 4.0.
            SetSqlGenerator("System.Data.SqlServerCe.4.0", new FixedSqlGenerator());
        }

        protected override void Seed(DramevanContext context)
        {        
            var migrator = new DbMigrator(new Configuration());

            // Seed runs after each migration pass, so this check keeps the data below from being
            // added twice. The type "mic" property exists only after the Microphone template
            // further down has been saved. Roles are saved before templates, so if the second save
            // fails, the roles stay stored and the next run adds them again.
            if (context.DeviceProperties.Where(y => y.Tag == "type" && y.Value == "mic").Count() > 0)
            {
                return;
            }


            var list = new List<ParticipantRole>
            {
                new ParticipantRole{ RoleName="Head nurse"  },
                new ParticipantRole{ RoleName="Physician"  },
                new ParticipantRole{ RoleName="Assisting nurse "  },
            };

            list.ForEach(p => context.ParticipantRoles.Add(p));

            context.SaveChanges();


            // Five templates, each created with its default DeviceProperty rows, which EF inserts
            // together with the template. The fps property also lists its allowed choices as
            // option values, and its Value of 1 is the default.
            var deviceTemplates = new List<DeviceTemplate>
            {
                new DeviceTemplate
                {
                    Name="IP Camera",
                    DeviceProperties = new List<DeviceProperty>
                    {
                        new DeviceProperty{Tag="brand_name", ReadOnly=true, Value="ipcamera", Visible=false}
                    }
                },
                new DeviceTemplate
                {
                    Name="Patient Monitor",
                    DeviceProperties = new List<DeviceProperty>
                    {                       
                        new DeviceProperty{Tag="brand_name", ReadOnly=true, Value="Patient Monitor", Visible=true},
                        new DeviceProperty{Tag="type", ReadOnly=true, Value="PM", Visible=true},
                        new DeviceProperty{Tag="mediatype", ReadOnly=true, Value="Video", Visible=false},
                        new DeviceProperty{Tag="ip", ReadOnly=false, Value="127.0.0.1", Visible=true},
                        new DeviceProperty{Tag="port", ReadOnly=false, Value="5001", Visible=true},
                        new DeviceProperty{Tag="fps", ReadOnly=false, Visible=true, DevicePropertyOptionValues= new List<DevicePropertyOptionValue>
                        {
                            new DevicePropertyOptionValue{Name="1 fps", OptionValue="1"},
                            new DevicePropertyOptionValue{Name="5 fps", OptionValue="5"},
                            new DevicePropertyOptionValue{Name="10 fps", OptionValue="10"},
                            new DevicePropertyOptionValue{Name="15 fps", OptionValue="15"},
                            new DevicePropertyOptionValue{Name="20 fps", OptionValue="20"}
                        }, Value="1" }                    
                    }
                },
                new DeviceTemplate
                {
                    Name="Web Cam",
                    DeviceProperties = new List<DeviceProperty>
                    {
                        new DeviceProperty{Tag="brand_name", ReadOnly=true, Value="Web Cam", Visible=true},
                        new DeviceProperty{Tag="type", ReadOnly=true, Value="WebCam", Visible=true},
                        new DeviceProperty{Tag="mediatype", ReadOnly=true, Value="Video", Visible=false},
                        new DeviceProperty{Tag="ptz", ReadOnly=true, Value="false", Visible=false},
                        new DeviceProperty{Tag="identifier", ReadOnly=false, Value="", Visible=true}
                    }
                },
                new DeviceTemplate
                {
                    Name="Analog Camera",
                    DeviceProperties = new List<DeviceProperty>
                    {
                        new DeviceProperty{Tag="brand_name", ReadOnly=true, Value="Analog Camera", Visible=true},
                        new DeviceProperty{Tag="type", ReadOnly=true, Value="hikvision", Visible=true},
                        new DeviceProperty{Tag="mediatype", ReadOnly=true, Value="Video", Visible=false},
                        new DeviceProperty{Tag="source", ReadOnly=true, Value="1", Visible=true},
                        new DeviceProperty{Tag="ptz", ReadOnly=true, Value="true", Visible=false}                        
                    }
                },
                new DeviceTemplate
                {
                    Name="Microphone",
                    DeviceProperties = new List<DeviceProperty>
                    {
                        new DeviceProperty{Tag="brand_name", ReadOnly=true, Value="Microphone", Visible=true},
                        new DeviceProperty{Tag="mediatype", ReadOnly=true, Value="Audio", Visible=false},
                        new DeviceProperty{Tag="type", ReadOnly=true, Value="mic", Visible=true},
                        new DeviceProperty{Tag="identifier", ReadOnly=false, Value="", Visible=true}
                    }
                }


            };

            deviceTemplates.ForEach(input => context.DeviceTemplates.Add(input));

            context.SaveChanges();
        }

        /// <summary>
        /// Changes only how DateTime default values are written into SQL Server Compact migration
        /// scripts.
        /// </summary>
        class FixedSqlGenerator : SqlCeMigrationSqlGenerator
        {
            protected override string Generate(DateTime defaultValue)
            {
                // Produces a quoted literal with a four-digit year, month, day, 24-hour time and
                // milliseconds. The invariant culture matters because ':' in a custom format
                // string is the culture's time separator, which other cultures may replace.
                return "'" + defaultValue.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "'";
            }
        }


        /// <summary>
        /// One Random shared by every RandomNumber call; System.Random is not safe for concurrent
        /// use, which is why the lock object sits beside it.
        /// </summary>
        private static readonly Random random = new Random();
        private static readonly Object syncLock = new object();
       
        /// <summary>
        /// Builds dummy data: a device whose properties come from the web-cam template, then 100
        /// simulations, each with participants, instructors, six file records and two recordings,
        /// all saved in one final SaveChanges.
        /// </summary>
        private void MakeDummyData(DramevanContext context)
        {
            
            // here is some dummy data just to get something to start with  

            var webCamProps = context.DeviceTemplates.Where(x => x.DeviceProperties.Where(y => y.Tag == "type" && y.Value == "WebCam").Count() > 0).SingleOrDefault().DeviceProperties.CloneBySerialize().Select(x =>
             {
                 // Clearing the template link keeps these properties from belonging to the
                 // template. The lookup above expects exactly one template whose properties
                 // include type WebCam; SingleOrDefault throws when there are more.
                 x.DeviceTemplateId = null;
                 return x;
             }).ToList();

            Device dev = new Device { Active = false, Name = "Web cam", DeviceProperties = webCamProps };
            context.Device.Add(dev);

            // The device is saved first, so it is stored before the simulations and their
            // recordings are added.
            context.SaveChanges();


            List<Simulation> simulations = new List<Simulation>();

            // Role ids 1 to 4 are set directly as foreign keys rather than through navigation
            // objects.
            var participants = new List<Participant>
            {
                 new Participant{Name="Feclicia Pearson", ParticipantRoleId=1},
                 new Participant{Name="Lance Reddick", ParticipantRoleId=2},
                 new Participant{Name="Seth Gilliam", ParticipantRoleId=3},
                 new Participant{Name="Feclicia Pearson", ParticipantRoleId=4},
            };

            var instructors = new List<Instructor>
            {
                 new Instructor{Name="Gilliam Seth" },
                 new Instructor{Name="Reddick Pearson" },
                 new Instructor{Name="Pearson Feclicia" }
            };

            // One simulation per iteration; Created goes back i days, so i = 0 is now and i = 99
            // is 99 days earlier.
            for (int i = 0; i < 100; i++)
            {
                // RandomNumber excludes its upper bound. RandomNumber(0, 5) gives 0 to 4,
                // GetRange(0, RandomNumber(1, 4)) takes the first one to three participants, and
                // GetRange(0, RandomNumber(1, 3)) takes the first one or two instructors; a draw
                // of 2, for example, takes the first two participants.
                simulations.Add(new Simulation { Id = Guid.NewGuid(), Created = DateTime.UtcNow.AddDays(-i), Description = "In this scenario the student is expected to initiate a respiratory assesment and intervene properly.", Name = GetRandomizedDummyTitle(RandomNumber(0, 5)), SimTypeName = GetRandomDummySimTypeName(RandomNumber(0, 5)), Active=true,
                    Participants = new List<Participant>( participants.GetRange(0, RandomNumber(1, 4))
                        .CloneBySerialize()),
                        Instructors = new List<Instructor>( instructors.GetRange(0, RandomNumber(1, 3))
                            .CloneBySerialize())
                });
            }

            foreach(var sim in simulations)
            {               
                // The collections are created here because the simulations were built without
                // them.
                sim.Files = new List<File>();
                sim.Recordings = new List<Recording>();

          
                 
                 // Every simulation gets the same six file records, all pointing into one sample
                 // folder under the application's base directory, with Created and Updated in UTC.
                 File f = new File { Created = DateTime.UtcNow, Updated = DateTime.UtcNow, OrgPath = "EventLog.xml", ServerPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data\\DummySimulationFiles\\Simulation1\\EventLog.xml") };
                 sim.Files.Add(f);
                 File f2 = new File { Created = DateTime.UtcNow, Updated = DateTime.UtcNow, OrgPath = "ScenarioInfo.xml", ServerPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data\\DummySimulationFiles\\Simulation1\\ScenarioInfo.xml") };
                    sim.Files.Add(f2);
                    File f3 = new File { Created = DateTime.UtcNow, Updated = DateTime.UtcNow, OrgPath = "Scenario.xml", ServerPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data\\DummySimulationFiles\\Simulation1\\Scenario.xml") };
                    sim.Files.Add(f3);
                    File f4 = new File { Created = DateTime.UtcNow, Updated = DateTime.UtcNow, OrgPath = "ScenarioPatient.xml", ServerPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data\\DummySimulationFiles\\Simulation1\\ScenarioPatient.xml") };
                    sim.Files.Add(f4);
                    File f5 = new File { Created = DateTime.UtcNow, Updated = DateTime.UtcNow, OrgPath = "john-gordon-462630566046917a.jpg", ServerPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data\\DummySimulationFiles\\Simulation1\\john-gordon-462630566046917a.jpg") };
                    sim.Files.Add(f5);
                    File f6 = new File { Created = DateTime.UtcNow, Updated = DateTime.UtcNow, OrgPath = "SimulationActivity.xml", ServerPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data\\DummySimulationFiles\\Simulation1\\SimulationActivity.xml") };
                    sim.Files.Add(f6);

                    // Fixed recording file names in the same folder. Both recordings reference
                    // device id 1 and use local time, with equal start and end times.
                    string fileUrl1 = "58874043-df4b-41e9-bfff-9213c7fe8eca.dramevan";
                    string fileUrl2 = "d60357ee-0064-4082-a7a3-28bb3eda3874.dramevan";
                    // SimulationId is set explicitly from the Guid assigned when the simulation
                    // was built, so it matches the simulation's Id before anything is saved.
                    Recording recording1 = new Recording { Id = Guid.NewGuid(), DeviceId = 1, Type = "video", PathAndFilename = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data\\DummySimulationFiles\\Simulation1\\" + fileUrl1),  SimulationId = sim.Id, StartTime = DateTime.Now, EndTime = DateTime.Now };
                    Recording recording2 = new Recording { Id = Guid.NewGuid(), DeviceId = 1, Type = "video", PathAndFilename = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data\\DummySimulationFiles\\Simulation1\\" + fileUrl2), SimulationId = sim.Id, StartTime = DateTime.Now, EndTime = DateTime.Now };
                    sim.Recordings.Add(recording1);
                    sim.Recordings.Add(recording2);
                   


                    // Adding the simulation also adds its participants, instructors, files and
                    // recordings.
                    context.Simulations.Add(sim);
            }



            // One SaveChanges inserts all 100 simulations and their related rows together.
            context.SaveChanges();

        }
        


        /// <summary>
        /// Maps 1 to 5 to fixed type names. Any other value, including the 0 that RandomNumber(0,
        /// 5) can return, takes the default.
        /// </summary>
        private string GetRandomDummySimTypeName(int id)
        {
            switch (id)
            {
                case 1:
                    return "SimMan 3G";
                case 2:
                    return "SimBaby";
                case 3:
                    return "ALS";
                case 4:
                    return "SimMom";
                case 5:
                    return "SimDad";
                default:
                    return "SimOld";
            }
        }

        /// <summary>
        /// Same pattern for titles: 1 to 5 select fixed titles, and every other value gets the
        /// default title.
        /// </summary>
        private string GetRandomizedDummyTitle(int id)
        {
            switch (id)
            {

                case 1:
                    return "Leg trauma - Tom Hollis";
                case 2:
                    return "CPR - Paul Allen";
                case 3:
                    return "Anaphylactic shock - Sigmund Jobs";
                case 4:
                    return "Arm trauma - Sigmund Jobs";
                case 5:
                    return "Asystole - Paul Allen";
                default:
                    return "Asystole - Peter Lund";
            }
        }


        /// <summary>
        /// Returns a value from min inclusive up to max exclusive.
        /// </summary>
        public static int RandomNumber(int min, int max)
        {
            // The lock makes calls to the shared Random run one at a time, so concurrent callers
            // cannot corrupt its state.
            lock (syncLock)
            { // synchronize
                return random.Next(min, max);
            }
        }
    }
}
