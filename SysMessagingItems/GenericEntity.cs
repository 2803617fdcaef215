/*
 * Declares an empty serializable abstract base class whose protected constructor does nothing, so
 * only derived types can be created.
 */
using System;
using System.Runtime.CompilerServices;


namespace TORTEZA.SysMessagingItems
{
    [Serializable]
    public abstract class GenericEntity
    {
        #region Constructor
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected GenericEntity()
        {
            // Do nothing here.
        }
        #endregion Constructor
    }
}
