/*
 * Holds a flat set of named values for one entry: strings, ints, two longs and a flag, each behind
 * a get/set property that reads or writes one private field. No property reads one field to
 * compute another, so they share no state and may be set in any order. Every string field starts
 * as String.Empty and each string setter calls ToString() on its value, so a string property never
 * returns null. Assigning null throws NullReferenceException instead.
 */
using System;

namespace ZenriLio
{
    /// <summary>
    /// The class declares no constructor, so a new instance starts with the field initializers
    /// below. It has no access modifier, so it is internal to its assembly.
    /// </summary>
    class PatchInfo
    {
        /// <summary>
        /// Every string field starts as String.Empty rather than null, so callers can read Length
        /// or compare without a null check before any setter has run.
        /// </summary>
        private string m_Gname = String.Empty;
        private string m_in_name = String.Empty;
        private string m_p_type = String.Empty;
        private string m_path1 = String.Empty;
        private string m_path2 = String.Empty;
        private string m_path = String.Empty;
        private string m_getpathtype = String.Empty;
        private string m_regpath = String.Empty;
        private string m_p_module = String.Empty;
        private int m_p_completetype = 0;
        private string m_p_caption = String.Empty;
        private string m_g_module = String.Empty;
        private string m_g_caption = String.Empty;
        private string m_g_lastver = String.Empty;
        private string m_id = String.Empty;
        private string m_pwd = String.Empty;
        private string m_idtag = String.Empty;
        private string m_pwdtag = String.Empty;
        private string m_loginscpt = String.Empty;
        private string m_startscpt = String.Empty;
        private string m_closetype = String.Empty;
        private int m_state = 0;
        private string m_cmpy = String.Empty;
        private string m_tuning = String.Empty;
        private string m_actx = String.Empty;
        /// <summary>
        /// ctimer is the only field whose default is neither empty nor zero, so a new instance
        /// reports 30 until a caller assigns another value.
        /// </summary>
        private int m_ctimer = 30;
        private string m_sTime = String.Empty;
        private string m_eTime = String.Empty;
        /// <summary>
        /// Size1 and Size2 are long, so values past int.MaxValue (2,147,483,647) fit, for example
        /// 3,000,000,000.
        /// </summary>
        private long m_Size1 = 0;
        private long m_Size2 = 0;
        private int m_GameChk =0;
        private int m_PCount = 0;
        private string m_FileDate = String.Empty;
        private int m_sNum = 0;
        private string m_basefolder = String.Empty;
        /// <summary>
        /// Backs the LoginOK property, whose name differs from this field's, and starts false.
        /// </summary>
        private bool m_Login = false;

        public string Gname
        {
            get { return m_Gname; }
            // Calling ToString() on a string returns that same string, so the value is stored as
            // given. A null value throws NullReferenceException before the assignment, which
            // leaves the old value in place. Every other string setter works the same way.
            set { m_Gname = value.ToString(); }
        }

        public string in_name
        {
            get { return m_in_name; }
            set { m_in_name = value.ToString(); }
        }
        public string p_type
        {
            get { return m_p_type; }
            set { m_p_type = value.ToString(); }
        }
        public string path1
        {
            get { return m_path1; }
            set { m_path1 = value.ToString(); }
        }

        /// <summary>
        /// path, path1 and path2 are three separate fields. Setting one leaves the other two
        /// untouched, and the class never joins or compares them.
        /// </summary>
        public string path
        {
            get { return m_path; }
            set { m_path = value.ToString(); }
        }

        public string path2
        {
            get { return m_path2; }
            set { m_path2 = value.ToString(); }
        }         
        public string getpathtype
        {
            get { return m_getpathtype; }
            set { m_getpathtype = value.ToString(); }
        }
        public string regpath
        {
            get { return m_regpath; }
            set { m_regpath = value.ToString(); }
        }
        public string p_module
        {
            get { return m_p_module; }
            set { m_p_module = value.ToString(); }
        }
        public int p_completetype
        {
            get { return m_p_completetype; }
            // There is no range check, so negative and zero values are stored as given. The same
            // holds for state and ctimer.
            set { m_p_completetype = value; }
        }
        public string p_caption
        {
            get { return m_p_caption; }
            set { m_p_caption = value.ToString(); }
        }
        public string g_module
        {
            get { return m_g_module; }
            set { m_g_module = value.ToString(); }
        }
        public string g_caption
        {
            get { return m_g_caption; }
            set { m_g_caption = value.ToString(); }
        }
        public string g_lastver
        {
            get { return m_g_lastver; }
            set { m_g_lastver = value.ToString(); }
        }
        public string id
        {
            get { return m_id; }
            set { m_id = value.ToString(); }
        }
        public string pwd
        {
            get { return m_pwd; }
            set { m_pwd = value.ToString(); }
        }
        public string idtag
        {
            get { return m_idtag; }
            set { m_idtag = value.ToString(); }
        }
        public string pwdtag
        {
            get { return m_pwdtag; }
            set { m_pwdtag = value.ToString(); }
        }
        public string loginscpt
        {
            get { return m_loginscpt; }
            set { m_loginscpt = value.ToString(); }
        }
        public string startscpt
        {
            get { return m_startscpt; }
            set { m_startscpt = value.ToString(); }
        }
        public string closetype
        {
            get { return m_closetype; }
            set { m_closetype = value.ToString(); }
        }
        public string cmpy
        {
            get { return m_cmpy; }
            set { m_cmpy = value.ToString(); }
        }
        public string tuning
        {
            get { return m_tuning; }
            set { m_tuning = value.ToString(); }

        }
        public string actx
        {
            get { return m_actx; }
            set { m_actx = value.ToString(); }
        }
        public string basefolder
        {
            get { return m_basefolder; }
            set { m_basefolder = value.ToString(); }
        }

        public int state
        {
            get { return m_state; }
            set { m_state = value; }
        }
        
        public int ctimer
        {
            get { return m_ctimer; }
            set { m_ctimer = value; }
        }

        /// <summary>
        /// sTime and eTime are kept as plain text, not parsed into DateTime, so any string is
        /// accepted and no order between them is enforced.
        /// </summary>
        public string sTime
        {
            get { return m_sTime; }
            set { m_sTime = value.ToString(); }
        }

        public string eTime
        {
            get { return m_eTime; }
            set { m_eTime = value.ToString(); }
        }

        public long Size1
        {
            get { return m_Size1; }
            // Negative sizes are kept.
            set { m_Size1 = value; }
        }

        public long Size2
        {
            get { return m_Size2; }
            set { m_Size2 = value; }
        }

        public int GameChk
        {
            get { return m_GameChk; }
            // Assigned directly, with no bounds, like the int setters above.
            set { m_GameChk = value; }
        }

        public int PCount
        {
            get { return m_PCount; }
            set { m_PCount = value; }
        }

        /// <summary>
        /// FileDate is likewise stored as text with no format check.
        /// </summary>
        public string FileDate
        {
            get { return m_FileDate; }
            set { m_FileDate = value.ToString(); }
        }

        /// <summary>
        /// sNum and PCount are plain int fields with no link to each other or to any other counter
        /// in the class.
        /// </summary>
        public int sNum
        {
            get { return m_sNum; }
            set { m_sNum = value; }
        }
        /// <summary>
        /// Reads and writes m_Login directly. Nothing else in the class changes it, so it stays
        /// false until a caller assigns true.
        /// </summary>
        public bool LoginOK
        {
            get { return m_Login; }
            set { m_Login = value; }
        }

    }   
}
