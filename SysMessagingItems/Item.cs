/*
 * Defines serializable data holders: a note identifier built on a folder identifier, and a
 * recurrence description that holds one optional pattern object for each daily, weekly, monthly,
 * yearly or custom schedule. NoteID can be turned into one underscore-joined string and parsed
 * back, and its constructors and parser write the note id into both strNoteID and the inherited
 * m_strGenericID so the two stay equal. Recurrence.Clone gives the copy its own pattern objects
 * through their Clone methods, because Dispose nulls string fields in place. Recurrence.Dispose
 * clears its own strings and then calls Dispose on each pattern that is set.
 */
using System;
using TORTEZA.Logger;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

namespace TORTEZA.SysMessagingItems
{
    #region NoteID
    /// <summary>
    /// Pairs a folder id, stored in m_objFolderID (which this class uses but does not declare),
    /// with a note id string; GetUniqueID and GetNoteIDObject convert between this pair and one
    /// string.
    /// </summary>
    [Serializable]
    public class NoteID : GenericItemID
    {
        #region Private Members
        /// <summary>
        /// Every constructor except the parameterless one, and the parser, assign the same value to
        /// m_strGenericID, so code that reads either field sees the same id.
        /// </summary>
        public string strNoteID;
        #endregion
        #region Public Methods
        public NoteID()
        {
            // Creating an empty FolderID means GetUniqueID can be called on a default instance
            // without a null folder; strNoteID stays null there, so the result ends in a bare "_".
            m_objFolderID = new FolderID();
        }
        /// <summary>
        /// Copy constructor; it dereferences both p_objNoteID and its folder id, so a null source
        /// or a source with no folder throws NullReferenceException.
        /// </summary>
        public NoteID(NoteID p_objNoteID)
        {
            m_objFolderID = new FolderID(p_objNoteID.m_objFolderID);
            // The folder type is assigned from the source's folder, so the copy keeps the source's
            // type whatever type the copied folder id was created with.
            m_objFolderID.m_FolderType = p_objNoteID.m_objFolderID.m_FolderType;
            //following line modified to initialize m_strGenericID member
            m_strGenericID = this.strNoteID = p_objNoteID.strNoteID;
        }
        /// <summary>
        /// This overload always marks the folder as FolderType.Note; use the next overload to give
        /// a different folder type.
        /// </summary>
        public NoteID(string p_strReaderID, string p_strMailboxID, string p_strFolderID, string p_strNoteID)
        {
            m_objFolderID = new FolderID(p_strReaderID, p_strMailboxID, p_strFolderID);
            m_objFolderID.m_FolderType = (int)(FolderType.Note);
            //following line modified to initialize m_strGenericID member
            m_strGenericID = this.strNoteID = p_strNoteID;
        }
        public NoteID(string p_strReaderID, string p_strMailboxID, string p_strFolderID, string p_strNoteID, FolderType p_objFolderType)
        {
            m_objFolderID = new FolderID(p_strReaderID, p_strMailboxID, p_strFolderID);
            m_objFolderID.m_FolderType = (int)(p_objFolderType);
            //following line modified to initialize m_strGenericID member
            m_strGenericID = this.strNoteID = p_strNoteID;
        }
        /// <summary>
        /// Joins the folder's unique id and the note id with "_". For example, if GetUniqueFolderID
        /// returned "A_B_C_D" and strNoteID is "N", the result is "A_B_C_D_N", which is the
        /// five-part shape GetNoteIDObject accepts.
        /// </summary>
        public string GetUniqueID()
        {
            return m_objFolderID.GetUniqueFolderID() + "_" + this.strNoteID;
        }

        /// <summary>
        /// Parses a string made by GetUniqueID; returns null when the string has no "_" or does not
        /// split into exactly five parts, and throws on a null argument because Contains is called
        /// on it. A note id that itself contains "_" adds a part, so such an id does not survive
        /// the round trip and parsing returns null.
        /// </summary>
        public static NoteID GetNoteIDObject(string p_strUniqueID)
        {
            NoteID objNote = null;
            char chrSeparator = '_';
            string strTemp = string.Empty;
            if (p_strUniqueID.Contains(chrSeparator.ToString()))
            {
                // StringSplitOptions.None keeps empty parts, so "A__C_D_N" still counts as five
                // parts, with an empty second part.
                string[] strArr = p_strUniqueID.Split(new char[] { chrSeparator }, StringSplitOptions.None);
                if (strArr.Length == 5)
                {
                    objNote = new NoteID();
                    // Cuts the string at the last "_" so only the folder portion goes to
                    // FolderID.GetFolderObject; for "A_B_C_D_N" this passes "A_B_C_D", and the
                    // last split part "N" becomes the note id.
                    strTemp = p_strUniqueID.Substring(0, p_strUniqueID.LastIndexOf(chrSeparator));
                    objNote.m_objFolderID = FolderID.GetFolderObject(strTemp);
                    //following line modified to initialize m_strGenericID member
                    objNote.m_strGenericID = objNote.strNoteID = strArr[strArr.Length - 1];
                }
            }
            return objNote;
        }
        #endregion
    }
    #endregion
    #region Recurrence
    /// <summary>
    /// Plain state holder for a recurrence: start and end dates, duration, the chosen pattern kind
    /// and one object per pattern kind. Nothing here checks that the set pattern object matches
    /// RecurrencePattern, so keeping them consistent is up to the callers.
    /// </summary>
    [Serializable()]
    public class Recurrence : IDisposable
    {
        private bool m_bStartFromEnd;
        private int m_intDuration;
        private string m_strRepeatDates;
        private string m_strRecurreneType;
        /// <summary>
        /// Public field that is also exposed through the RecurrencePattern property; both read and
        /// write the same storage.
        /// </summary>
        public RecType m_RecurrencePattern;
        private MoveRecurrence m_MoveRecurrence;
        /// <summary>
        /// Unset DateTime fields hold DateTime.MinValue, so an unassigned start or end date reads
        /// as that value rather than null.
        /// </summary>
        DateTime m_objRecStartDate;
        DateTime m_objRecEndDate;
        Daily m_objDaily;
        Weekly m_objWeekly;
        Monthly m_objMonthly;
        Yearly m_objYearly;
        Custom m_objCustom;
        public int Duration
        {
            get { return m_intDuration; }
            set { m_intDuration = value; }
        }
        public Daily DailyRecurrence
        {
            get { return m_objDaily; }
            set { m_objDaily = value; }
        }

        public Weekly WeeklyRecurrence
        {
            get { return m_objWeekly; }
            set { m_objWeekly = value; }
        }

        public Monthly MonthlyRecurrence
        {
            get { return m_objMonthly; }
            set { m_objMonthly = value; }
        }

        public Yearly YearlyRecurrence
        {
            get { return m_objYearly; }
            set { m_objYearly = value; }
        }

        public Custom CustomRecurrence
        {
            get { return m_objCustom; }
            set { m_objCustom = value; }
        }

        public string RepeatDates
        {
            get { return m_strRepeatDates; }
            set { m_strRepeatDates = value; }
        }

        public string RecurreneType
        {
            get { return m_strRecurreneType; }
            set { m_strRecurreneType = value; }
        }


        public MoveRecurrence MoveRecurrence
        {
            get { return m_MoveRecurrence; }
            set { m_MoveRecurrence = value; }
        }

        public DateTime RecurrenceEndDate
        {
            get { return m_objRecEndDate; }
            set { m_objRecEndDate = value; }
        }

        public bool StartFromEnd
        {
            get { return m_bStartFromEnd; }
            set { m_bStartFromEnd = value; }
        }

        public DateTime RecurrenceStartDate
        {
            get { return m_objRecStartDate; }
            set { m_objRecStartDate = value; }
        }

        public RecType RecurrencePattern
        {
            get { return m_RecurrencePattern; }
            set { m_RecurrencePattern = value; }
        }

        /// <summary>
        /// Copies the recurrence and its patterns, as Dispose clears them
        /// </summary>
        public Recurrence Clone()
        {
            // MemberwiseClone copies the dates, numbers, flags and string references; strings are
            // immutable, so sharing them is harmless. m_MoveRecurrence is copied as is, without a
            // Clone call, while each pattern that is set is replaced by its own Clone.
            Recurrence objCopy = (Recurrence)MemberwiseClone();
            if (m_objDaily != null)
                objCopy.m_objDaily = m_objDaily.Clone();
            if (m_objWeekly != null)
                objCopy.m_objWeekly = m_objWeekly.Clone();
            if (m_objMonthly != null)
                objCopy.m_objMonthly = m_objMonthly.Clone();
            if (m_objYearly != null)
                objCopy.m_objYearly = m_objYearly.Clone();
            if (m_objCustom != null)
                objCopy.m_objCustom = m_objCustom.Clone();
            return objCopy;
        }

        #region IDisposable Members
        /// <summary>
        /// Nulls the two string fields and disposes each pattern that is set, but keeps the pattern
        /// references, so after disposal the patterns are still attached with their strings
        /// cleared. Dates, duration and flags keep their values.
        /// </summary>
        public void Dispose()
        {
            if (this != null)
            {
                this.m_strRepeatDates = null;
                this.m_strRecurreneType = null;

                if (m_objDaily != null)
                {
                    m_objDaily.Dispose();
                }

                if (m_objWeekly != null)
                {
                    m_objWeekly.Dispose();
                }

                if (m_objMonthly != null)
                {
                    m_objMonthly.Dispose();
                }

                if (m_objYearly != null)
                {
                    m_objYearly.Dispose();
                }

                if (m_objCustom != null)
                {
                    m_objCustom.Dispose();
                }
            }

        }

        #endregion

    }

    #endregion

    #region Daily
    /// <summary>
    /// Settings for a daily schedule. NoEndDate, EndAfter and EndBy are three separate flags, and
    /// nothing in this class keeps more than one of them from being true at once.
    /// </summary>
    [Serializable()]
    public class Daily : IDisposable
    {

        private int m_intInterval; // Every <n> Day/Days recurs to regenerate
        private int m_intOccurrence;
        private string m_strRepeatforUnit;
        private bool m_bNoEndDate; // If true render new instance without ending
        private bool m_bEveryWeekDay;
        private bool m_bRegenerateNewTask;

        private bool m_bEndAfter;
        private bool m_bEndBy;
        private int m_intWeekDaysInNumber;

        public int Interval
        {
            get { return m_intInterval; }
            set { m_intInterval = value; }
        }

        public int WeekDaysInNumber
        {
            get { return m_intWeekDaysInNumber; }
            set { m_intWeekDaysInNumber = value; }
        }


        public int Occurrence
        {
            get { return m_intOccurrence; }
            set { m_intOccurrence = value; }
        }

        public string RepeatforUnit
        {
            get { return m_strRepeatforUnit; }
            set { m_strRepeatforUnit = value; }
        }


        public bool NoEndDate
        {
            get { return m_bNoEndDate; }
            set { m_bNoEndDate = value; }
        }

        public bool EndAfter
        {
            get { return m_bEndAfter; }
            set { m_bEndAfter = value; }
        }

        public bool EndBy
        {
            get { return m_bEndBy; }
            set { m_bEndBy = value; }
        }

        public bool RegenerateNewTask
        {
            get { return m_bRegenerateNewTask; }
            set { m_bRegenerateNewTask = value; }
        }

        public bool EveryWeekDay
        {
            get { return m_bEveryWeekDay; }
            set { m_bEveryWeekDay = value; }
        }


        /// <summary>
        /// A shallow copy is enough here because every field is a value type or a string, so
        /// disposing the original only clears the original's RepeatforUnit.
        /// </summary>
        public Daily Clone()
        {
            return (Daily)MemberwiseClone();
        }

        #region IDisposable Members
        /// <summary>
        /// Only RepeatforUnit is cleared; the interval, occurrence count and all flags keep their
        /// values.
        /// </summary>
        public void Dispose()
        {
            if (this != null)
            {
                m_strRepeatforUnit = null;
            }

        }

        #endregion

    }

    #endregion
    #region Weekly
    /// <summary>
    /// Settings for a weekly schedule. The days are held both as the WeekDays string and as the
    /// WeekDaysInNumber integer, and this class does not keep the two in step.
    /// </summary>
    [Serializable()]
    public class Weekly : IDisposable
    {

        private int m_intInterval;
        private int m_intOccurrence;
        private string m_strRepeatforUnit;
        private string m_strWeekDays;
        private int m_iWeekDaysInNumber;
        private bool m_bNoEndDate;
        private bool m_bRegenerateNewTask;
        private bool m_bEndAfter;
        private bool m_bEndBy;

        public string WeekDays
        {
            get { return m_strWeekDays; }
            set { m_strWeekDays = value; }
        }

        public int Interval
        {
            get { return m_intInterval; }
            set { m_intInterval = value; }
        }


        public int Occurrence
        {
            get { return m_intOccurrence; }
            set { m_intOccurrence = value; }
        }

        public string RepeatforUnit
        {
            get { return m_strRepeatforUnit; }
            set { m_strRepeatforUnit = value; }
        }


        public bool NoEndDate
        {
            get { return m_bNoEndDate; }
            set { m_bNoEndDate = value; }
        }

        public bool EndAfter
        {
            get { return m_bEndAfter; }
            set { m_bEndAfter = value; }
        }

        public bool EndBy
        {
            get { return m_bEndBy; }
            set { m_bEndBy = value; }
        }

        public bool RegenerateNewTask
        {
            get { return m_bRegenerateNewTask; }
            set { m_bRegenerateNewTask = value; }
        }

        public int WeekDaysInNumber
        {
            get { return m_iWeekDaysInNumber; }
            set { m_iWeekDaysInNumber = value; }
        }



        /// <summary>
        /// Shallow copy; all fields are value types or strings, so the copy shares no state that
        /// Dispose changes.
        /// </summary>
        public Weekly Clone()
        {
            return (Weekly)MemberwiseClone();
        }

        #region IDisposable Members
        /// <summary>
        /// Clears the two string fields, RepeatforUnit and WeekDays; WeekDaysInNumber, the interval
        /// and the flags are left as they were.
        /// </summary>
        public void Dispose()
        {
            if (this != null)
            {
                m_strRepeatforUnit = null;
                m_strWeekDays = null;
            }


        }

        #endregion

    }

    #endregion

    #region Monthly
    /// <summary>
    /// Settings for a monthly schedule. RecSubType is stored next to both DayOfMonth and the Week
    /// and Week_Day fields, and nothing here clears the fields the chosen sub-type does not use.
    /// </summary>
    [Serializable()]
    public class Monthly : IDisposable
    {

        private RecSubType m_enumRecSub;
        private int m_intInterval;
        private int m_intOccurrence;
        private string m_strRepeatforUnit;
        private string m_strDayOfMonth;
        private string m_strWeek_Day;
        private bool m_bNoEndDate;
        private bool m_bRegenerateNewTask;
        private bool m_bEndAfter;
        private bool m_bEndBy;
        private int m_intWeekDaysInNumber;

        private int m_iWeek;


        public RecSubType RecSubType
        {
            get { return m_enumRecSub; }
            set { m_enumRecSub = value; }
        }


        public int WeekDaysInNumber
        {
            get { return m_intWeekDaysInNumber; }
            set { m_intWeekDaysInNumber = value; }
        }

        public int Interval
        {
            get { return m_intInterval; }
            set { m_intInterval = value; }
        }


        public int Occurrence
        {
            get { return m_intOccurrence; }
            set { m_intOccurrence = value; }
        }

        public string RepeatforUnit
        {
            get { return m_strRepeatforUnit; }
            set { m_strRepeatforUnit = value; }
        }

        public string DayOfMonth
        {
            get { return m_strDayOfMonth; }
            set { m_strDayOfMonth = value; }
        }


        public string Week_Day
        {
            get { return m_strWeek_Day; }
            set { m_strWeek_Day = value; }
        }


        public bool NoEndDate
        {
            get { return m_bNoEndDate; }
            set { m_bNoEndDate = value; }
        }

        public bool EndAfter
        {
            get { return m_bEndAfter; }
            set { m_bEndAfter = value; }
        }

        public bool EndBy
        {
            get { return m_bEndBy; }
            set { m_bEndBy = value; }
        }

        public bool RegenerateNewTask
        {
            get { return m_bRegenerateNewTask; }
            set { m_bRegenerateNewTask = value; }
        }

        /// <summary>
        /// Plain integer; no range is enforced, so any value set here is kept as given.
        /// </summary>
        public int Week
        {
            get
            {
                return m_iWeek;
            }
            set
            {
                m_iWeek = value;
            }
        }



        /// <summary>
        /// Shallow copy; the enum, integer, flag and string fields give the copy no state shared
        /// with the original that Dispose changes.
        /// </summary>
        public Monthly Clone()
        {
            return (Monthly)MemberwiseClone();
        }

        #region IDisposable Members

        /// <summary>
        /// Clears the three string fields; RecSubType, Week, Interval and the flags keep their
        /// values.
        /// </summary>
        public void Dispose()
        {
            if (this != null)
            {
                m_strRepeatforUnit = null;
                m_strDayOfMonth = null;
                m_strWeek_Day = null;
            }
        }

        #endregion

    }

    #endregion

    #region Yearly
    /// <summary>
    /// Settings for a yearly schedule. Month, week and weekday are held as enum values, while the
    /// day of the month is a string, like the Monthly class.
    /// </summary>
    [Serializable()]
    public class Yearly : IDisposable
    {

        private RecSubType m_enumRecSub;
        private int m_intInterval;
        private int m_intOccurrence;
        private string m_strRepeatforUnit;
        private string m_strDayOfMonth;
        private Months m_MonthOfYearEnum;
        private Weeks m_WeekEnum;
        private WeekDays m_WeekDaysEnum;
        private bool m_bNoEndDate;
        private bool m_bRegenerateNewTask;
        private bool m_bEndAfter;
        private bool m_bEndBy;
        private int m_intWeekDaysInNumber;


        public RecSubType RecSubType
        {
            get { return m_enumRecSub; }
            set { m_enumRecSub = value; }
        }

        public int WeekDaysInNumber
        {
            get { return m_intWeekDaysInNumber; }
            set { m_intWeekDaysInNumber = value; }
        }

        public int Interval
        {
            get { return m_intInterval; }
            set { m_intInterval = value; }
        }


        public int Occurrence
        {
            get { return m_intOccurrence; }
            set { m_intOccurrence = value; }
        }

        public string RepeatforUnit
        {
            get { return m_strRepeatforUnit; }
            set { m_strRepeatforUnit = value; }
        }

        public string DayOfMonth
        {
            get { return m_strDayOfMonth; }
            set { m_strDayOfMonth = value; }
        }

        public Months MonthOfYearEnum
        {
            get { return m_MonthOfYearEnum; }
            set { m_MonthOfYearEnum = value; }
        }

        public Weeks WeekEnum
        {
            get { return m_WeekEnum; }
            set { m_WeekEnum = value; }
        }

        public WeekDays WeekDaysEnum
        {
            get { return m_WeekDaysEnum; }
            set { m_WeekDaysEnum = value; }
        }


        public bool NoEndDate
        {
            get { return m_bNoEndDate; }
            set { m_bNoEndDate = value; }
        }

        public bool EndAfter
        {
            get { return m_bEndAfter; }
            set { m_bEndAfter = value; }
        }

        public bool EndBy
        {
            get { return m_bEndBy; }
            set { m_bEndBy = value; }
        }

        public bool RegenerateNewTask
        {
            get { return m_bRegenerateNewTask; }
            set { m_bRegenerateNewTask = value; }
        }

        /// <summary>
        /// Shallow copy; the enums are value types and the strings are immutable, so the copy is
        /// independent of the original.
        /// </summary>
        public Yearly Clone()
        {
            return (Yearly)MemberwiseClone();
        }

        #region IDisposable Members
        /// <summary>
        /// Clears only RepeatforUnit and DayOfMonth; the month, week and weekday enums, the numbers
        /// and the flags keep their values.
        /// </summary>
        public void Dispose()
        {
            if (this != null)
            {
                m_strRepeatforUnit = null;
                m_strDayOfMonth = null;
            }
        }

        #endregion

    }

    #endregion
}
