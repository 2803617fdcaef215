/*
 * Deep-copies a serializable object by serializing it into a memory stream with a BinaryFormatter
 * and deserializing it back. The ConcurrentBagSurrogateSelector is attached to the formatter
 * during the round trip. Any error is logged and yields default(T) instead of an exception.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace SPWriter
{
    public static class ObjectCopier
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T Clone<T>(this T source)
        {
            T returnObj = default(T);
            try
            {
                // Only the static type T is checked; the ArgumentException is caught below, so the
                // caller just gets default(T).
                if (!typeof(T).IsSerializable)
                    throw new ArgumentException("The type must be serializable.", "source");
                if (ReferenceEquals(source, null)) return default(T);
                IFormatter formatter = new BinaryFormatter();
                formatter.SurrogateSelector = new ConcurrentBagSurrogateSelector();
                Stream stream = new MemoryStream();
                using (stream)
                {
                    formatter.Serialize(stream, source);
                    // Rewinds so Deserialize reads from the start of the bytes just written.
                    stream.Seek(0, SeekOrigin.Begin);
                    returnObj = (T) formatter.Deserialize(stream);
                }
            }
            catch (Exception ex)
            {
                CommonClass.ExLogger.LogError("ObjectCopier", "Clone", ex);
            }
            return returnObj;
        }
    }
}
