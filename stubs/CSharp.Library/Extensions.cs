// Stand-in for CSharp.Library.Extensions of the company library (not served): CloneBySerialize, a deep copy
// of a [Serializable] object graph through binary serialization.
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace CSharp.Library.Extensions
{
    public static class ObjectExtensions
    {
        public static T CloneBySerialize<T>(this T source)
        {
            if (source == null)
                return default(T);
            var formatter = new BinaryFormatter();
            using (var stream = new MemoryStream())
            {
                formatter.Serialize(stream, source);
                stream.Position = 0;
                return (T)formatter.Deserialize(stream);
            }
        }
    }
}
