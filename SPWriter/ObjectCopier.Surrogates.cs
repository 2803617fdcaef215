using System;
using System.Collections;
using System.Linq;
using System.Runtime.Serialization;

namespace SPWriter
{
    /// <summary>
    /// Lets ObjectCopier copy the ConcurrentBag members of the SharePoint items (attachments, permissions):
    /// a ConcurrentBag is written as the array of its items and read back into a new bag, because Mono's
    /// ConcurrentBag cannot be serialized (its per-thread queues are not serializable).
    /// </summary>
    internal class ConcurrentBagSurrogateSelector : ISurrogateSelector, ISerializationSurrogate
    {
        private ISurrogateSelector m_Next;

        public void ChainSelector(ISurrogateSelector p_Selector)
        {
            m_Next = p_Selector;
        }

        public ISurrogateSelector GetNextSelector()
        {
            return m_Next;
        }

        public ISerializationSurrogate GetSurrogate(Type p_Type, StreamingContext p_Context, out ISurrogateSelector p_Selector)
        {
            // The selector must be returned as null whenever no surrogate is given, so it is set
            // to this only on a match.
            p_Selector = this;
            if (p_Type.IsGenericType && p_Type.GetGenericTypeDefinition() == typeof(System.Collections.Concurrent.ConcurrentBag<>))
            {
                return this;
            }
            p_Selector = null;
            return m_Next == null ? null : m_Next.GetSurrogate(p_Type, p_Context, out p_Selector);
        }

        public void GetObjectData(object p_Bag, SerializationInfo p_Info, StreamingContext p_Context)
        {
            Type l_ItemType = p_Bag.GetType().GetGenericArguments()[0];
            object[] l_Items = ((IEnumerable)p_Bag).Cast<object>().ToArray();
            // A typed T[] is stored so that SetObjectData can read it back with GetValue as that
            // exact array type.
            Array l_Array = Array.CreateInstance(l_ItemType, l_Items.Length);
            Array.Copy(l_Items, l_Array, l_Items.Length);
            p_Info.AddValue("Items", l_Array, l_Array.GetType());
        }

        public object SetObjectData(object p_Bag, SerializationInfo p_Info, StreamingContext p_Context, ISurrogateSelector p_Selector)
        {
            Type l_BagType = p_Bag.GetType();
            Type l_ArrayType = l_BagType.GetGenericArguments()[0].MakeArrayType();
            // Builds a new bag from the array. The returned object replaces the uninitialised
            // p_Bag. Item order is not kept.
            return Activator.CreateInstance(l_BagType, p_Info.GetValue("Items", l_ArrayType));
        }
    }
}
