/*
 * Plain data classes shaped for JSON output: a simulation with its files, participants,
 * instructors and recordings, devices with their properties and option values, a list wrapper, and
 * an upload progress record. Every constructor is empty, so list and object properties are null
 * until a caller assigns them.
 */
namespace Dramevan.Web.JsonModel
{
    using System;
    using System.Collections.Generic;

    public class JsonSimulation
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string SimTypeName { get; set; }

        /// <summary>
        /// Like the other list properties here, null unless the code that fills the model assigns
        /// it.
        /// </summary>
        public virtual List<JsonFile> Files { get; set; }

        public virtual List<JsonParticipant> Participants { get; set; }

        public virtual List<JsonInstructor> Instructors { get; set; }

        public virtual List<JsonRecording> Recordings { get; set; }

        public bool Active { get; set; }

        public bool Favorite { get; set; }

        public DateTime Created { get; set; }

        public string CourseName { get; set; }

        public string ClassName { get; set; }

        public string ScenarioName { get; set; }

        public string ServerName { get; set; }

        public bool IsUploadedToSimMan { get; set; }

        public string CurrentServer { get; set; }

        public JsonSimulation()
        {

        }
    }

    public class JsonParticipant
    {
        public int Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Holds the role's id separately from the ParticipantRole object, so a role can be
        /// referred to even when the object is not filled in.
        /// </summary>
        public int ParticipantRoleId { get; set; }
        /// <summary>
        /// Links the participant to the JsonSimulation with this Id.
        /// </summary>
        public Guid SimulationId { get; set; }
        public virtual JsonParticipantRole ParticipantRole { get; set; }

        public JsonParticipant()
        {

        }
    }

    public class JsonParticipantRole
    {
        public int Id { get; set; }
        public string RoleName { get; set; }

        public JsonParticipantRole()
        {

        }
    }

    public class JsonFile
    {
        public int Id { get; set; }
        /// <summary>
        /// Links the file to the JsonSimulation with this Id.
        /// </summary>
        public Guid SimulationId { get; set; }
        public string OrgPath { get; set; }
        public string ServerPath { get; set; }
        public DateTime Updated { get; set; }
        public DateTime Created { get; set; }

        public JsonFile()
        {

        }
    }

    public class JsonDevice
    {
        public int Id { get; set; }
        public bool Active { get; set; }
        public string Name { get; set; }
        public virtual List<JsonDeviceProperty> DeviceProperties { get; set; }
        public bool Deleted { get; set; }

        public JsonDevice()
        {

        }
    }

    public class JsonInstructor
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public JsonInstructor()
        {

        }
    }

    public class JsonDeviceProperty
    {
        public int Id { get; set; }
        /// <summary>
        /// Both ids are nullable, so a property can be stored with either one, both or neither set.
        /// </summary>
        public int? DeviceTemplateId { get; set; }
        public int? DeviceId { get; set; }

        public bool ReadOnly { get; set; }
        public string Tag { get; set; }
        public string Value { get; set; }
        public bool Visible { get; set; }

        public virtual List<JsonDevicePropertyOptionValue> DevicePropertyOptionValues { get; set; }

        public JsonDeviceProperty()
        {

        }
    }

    public class JsonDevicePropertyOptionValue
    {
        public int Id { get; set; }
        /// <summary>
        /// Links the option to the JsonDeviceProperty whose Id matches.
        /// </summary>
        public int DevicePropertyId { get; set; }

        public string OptionValue { get; set; }
        public string Name { get; set; }

        public JsonDevicePropertyOptionValue()
        {

        }
    }

    public class JsonSimulationList
    {
        public List<JsonSimulation> Simulations { get; set; }

        public JsonSimulationList()
        {

        }
    }

    /// <summary>
    /// Uses public fields rather than properties. The flags start false and percentage starts at
    /// zero, while the text fields start as empty strings rather than null.
    /// </summary>
    public class UploadInfo
    {

        public bool done;
        public bool failed;
        public int percentage;
        public string progressText = "";
        public string redirectUrl = "";

        public UploadInfo()
        {

        }
    }
}
