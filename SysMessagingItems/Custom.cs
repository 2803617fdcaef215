/*
 * Holds two repeat-date strings and a duration as a serializable value object, where Clone gives a
 * shallow copy and Dispose clears the strings.
 */
using System;
namespace TORTEZA.SysMessagingItems
{
	#region Custom
	[Serializable]
	public class Custom : IDisposable
	{
		string m_strRepeatStartDates;
		string m_strRepeatEndDates;
		int	   m_intDuration;
	
		public string RepeatStartDates
		{
			get {return m_strRepeatStartDates;}
			set {m_strRepeatStartDates = value;}
		}
	
		public string RepeatEndDates
		{
			get {return m_strRepeatEndDates;}
			set {m_strRepeatEndDates = value;}
		}

		public int Duration
		{
			get {return m_intDuration;}
			set {m_intDuration = value;}
		}
		
		public Custom Clone()
		{
			// The shallow copy holds only immutable strings and an int, so the copy shares no
			// mutable state with the original.
			return (Custom)MemberwiseClone();
		}

		#region Dispose

		public void Dispose()
		{
			if(this != null)
			{
				// Only the strings are cleared, so Duration keeps its value after Dispose.
				m_strRepeatStartDates = null;
				m_strRepeatEndDates   = null;
			}
		}
		#endregion

	}//End of class Custom
	#endregion
}//End of namespace TORTEZA.SysMessagingItems
